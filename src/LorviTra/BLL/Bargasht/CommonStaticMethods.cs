/*
 * Static helpers that take a date string and a DataContext and return a SanadM; both methods
 * return null without reading either argument.
 */
#region

using LorviTra.BLL;
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight.Helpers;
using SanadM = DataAccessLib.Models.SanadM;

#endregion

namespace LorviTra.BLL.Bargasht
{
    public static class CommonStaticMethods
    {
        #region find

        /// <summary>
        /// Callers must handle a null result, since null comes back for every date.
        /// </summary>
        public static SanadM FindSanadBargashtAzKharidByDate(string _DateShamsi, DataContext _db)
        {
            return null;
        }

        public static SanadM FindSanadBargashtAzForushByDate(string _DateShamsi, DataContext _db)
        {
            return null;
        }

        #endregion

    }
}
