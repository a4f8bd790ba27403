/*
 * Declares a WCF contract whose single Insert operation returns a bool, with the new ID, number
 * string and error message as out values.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace PublicWcfService
{
    [ServiceContract]
    public interface IManualSanadSVC
    {
        [OperationContract]
        bool Insert(string _ConnectionString, string _DateShamsi, string _Tozihat, int _UserID, List<ManualSanadM> _Items, out long _SanadID, out string _shomarehSanad, out string _ErrorMessage);
    }
}
