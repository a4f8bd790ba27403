/*
 * Maps the boolean flag to a numeric code, calls the other GetPrintFactor overload and returns
 * only the first result's report.
 */
using Stimulsoft.Report;
using DataAccessLib.Models;


namespace LorviTra.Helpers
{
    public partial class FactorHelper
    {
        public StiReport GetPrintFactor(long _ID, TypeMojudiat _TypeFactor, bool _IsFactor, string _ConnectionString, UserM user, out string err)
        {
            // True becomes 1 and false becomes 2; Item1 of element zero is returned, and any
            // further elements are dropped.
            return GetPrintFactor(_ID,_TypeFactor,_IsFactor?1:2,_ConnectionString, user, out err)[0].Item1;
        }
    }
}
