/*
 * Declares a WCF service contract for account data, and each operation takes a connection string
 * as its last argument.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace PublicWcfService
{
    [ServiceContract]
    public interface IHesabSVC
    {
        /// <summary>
        /// Rows come back one page at a time, sized by _PageRowsCount and chosen by _PageIndex,
        /// with the _Is…InDetails flags as filters and two decimal sums plus the total row count
        /// returned as out values.
        /// </summary>
        [OperationContract]
        List<KardeksHesabM> GetKardeks(string CodeHesab, string Tarikh, bool _IsPoorsantForushInDetails, bool _IsPoorsantBargashtAzForushInDetails, bool _IsBuyInDetails, bool _IsSaleInDetails, bool _IsDaryaftInDetails, bool _IsPardakhtInDetails, bool _IsManualSanadInDetails, bool _IsBargashtAzForushInDetails, bool _IsBargashtAzKharidInDetails, bool _IsAnbarGardaniInDetails, bool _IsKosuratBarnamehInDetails, System.ComponentModel.ListSortDirection _SortDirection, string _fromDate, string _toDate, int _PageRowsCount, int _PageIndex, out decimal _SumBedehiGhabli, out decimal _SumBestaniGhabli, out int _TotalRowsCount, string _ConnectionString);

        [OperationContract]
        List<HesabPropertyItemM> GetHesabProperties(string _ConnectionString);
    }
}
