/*
 * Serves an account's ledger and the account property definitions over a service contract, opening
 * a fresh DataContext from the caller's connection string on each call and disposing it before
 * returning, so no state is shared between calls. GetKardeks finds the account by code and asks
 * Helper for its detail rows, filtered by the document-type flags and the date range, along with
 * the debit and credit totals from before the range. It then walks the rows from oldest to newest
 * to fill in each row's running balance and side, and returns one page of them as KardeksHesabM.
 * GetHesabProperties returns every property definition with its list values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLib;
using DataAccessLib.Models;
using System.ServiceModel;
using LorviTra.BLL.Hesab;
using LorviTra.Models;
using System.ComponentModel;
using System.Data.Entity;
using System.Runtime.Serialization;
using System.Linq.Expressions;

namespace PublicWcfService
{
    public class HesabSVC : IHesabSVC
    {
        /// <summary>
        /// The out totals come from Helper and are the sums before the range. _TotalRowsCount is
        /// the full row count before paging, so a caller can work out the page count.
        /// </summary>
        public List<KardeksHesabM> GetKardeks(string CodeHesab, string Tarikh, bool _IsPoorsantForushInDetails,
                                 bool _IsPoorsantBargashtAzForushInDetails,
                                 bool _IsBuyInDetails,
                                 bool _IsSaleInDetails,
                                 bool _IsDaryaftInDetails,
                                 bool _IsPardakhtInDetails,
                                 bool _IsManualSanadInDetails,
                                 bool _IsBargashtAzForushInDetails,
                                 bool _IsBargashtAzKharidInDetails,
                                 bool _IsAnbarGardaniInDetails,
                                 bool _IsKosuratBarnamehInDetails,
                                 ListSortDirection _SortDirection,
                                 string _fromDate, string _toDate, int _PageRowsCount, int _PageIndex,
                                 out decimal _SumBedehiGhabli, out decimal _SumBestaniGhabli,
                                 out int _TotalRowsCount, string _ConnectionString)
        {
            using (DataContext ctx = new DataContext(_ConnectionString, false))
            {
                Helper HesabHlp = new Helper();

                // The account ID is looked up by its code, and the detail query is given a
                // one-element ID list.
                var idHesab = ctx.Hesabs.FirstOrDefault(x => x.Code == CodeHesab).ID;
                var kardeksDetail = HesabHlp.GetKardeksDetailOfHesab(ctx, new List<long>() { idHesab },
                    _IsPoorsantForushInDetails, _IsPoorsantBargashtAzForushInDetails, _IsBuyInDetails,
                    _IsSaleInDetails, _IsDaryaftInDetails, _IsPardakhtInDetails, _IsManualSanadInDetails,
                    _IsBargashtAzForushInDetails, _IsBargashtAzKharidInDetails, _IsAnbarGardaniInDetails, _IsKosuratBarnamehInDetails,
                    _SortDirection, out _SumBedehiGhabli, out _SumBestaniGhabli, _fromDate, _toDate).ToList();


                // The opening balance is credit minus debit, so a positive value means a creditor
                // balance. For example, prior credits of 500 and prior debits of 200 give 300.
                decimal rialbalanceBeforeDeta = _SumBestaniGhabli - _SumBedehiGhabli;
                _TotalRowsCount = kardeksDetail.Count();
                // The balance runs from the oldest row: the last one when descending, the first one when ascending.
                for (int j = 0; j < _TotalRowsCount; j++)
                {
                    // This maps the loop counter to a list index. For 3 rows sorted descending, j
                    // = 0, 1, 2 visits i = 2, 1, 0.
                    int i = _SortDirection == ListSortDirection.Descending ? _TotalRowsCount - 1 - j : j;
                    KardeksDetailM item = kardeksDetail.ElementAt(i);
                    // A debit row lowers the balance and any other row raises it by its credit.
                    // For example, an opening 300 followed by a debit of 450 gives -150.
                    rialbalanceBeforeDeta = rialbalanceBeforeDeta + ((item.IsBedehkar == true) ? -item.Bedehkar : item.Bestankar);
                    // Mandeh stores only the magnitude, here 150, because the sign is carried by
                    // Tashkhis instead.
                    item.Albaghi = Math.Abs(rialbalanceBeforeDeta);
                    // A balance of exactly zero is marked Tasvieh rather than either side.
                    item.Tashkhis = rialbalanceBeforeDeta > 0 ? Tashkhis.Bestankar : rialbalanceBeforeDeta < 0 ? Tashkhis.Bedehkar : Tashkhis.Tasvieh;
                }
                // Balances are filled in over all rows before paging, so a later page still
                // carries the correct running balance. Page numbers start at 1, and an index of 0
                // or below is treated as page 1. For example, _PageIndex 3 with 10 rows per page
                // skips 20 and takes 10. Tasvieh maps to an empty Tashkhis label.
                return kardeksDetail.ToList().Skip((Math.Max(_PageIndex - 1, 0)) * _PageRowsCount).Take(_PageRowsCount).ToList().Select(x => new KardeksHesabM
                {
                    Radif = x.Radif,
                    Shenaseh = x.Code,
                    ShomarehSanad = x.ShomarehSanad,
                    Tarikh = x.Date,
                    CodeHesab = x.Hesab.Code,
                    NameHesab = x.Hesab.Name,
                    Bedehkar = x.Bedehkar,
                    Bestankar = x.Bestankar,
                    Mandeh = x.Albaghi,
                    Sharh = x.Sharh,
                    Tozihat = x.Tozihat,
                    Tashkhis = x.Tashkhis == Tashkhis.Bestankar ? "بستانکار" : x.Tashkhis == Tashkhis.Bedehkar ? "بدهکار" : "",
                    Tel = x.Hesab.Tel,
                    Mob = x.Hesab.Mob
                }).ToList();
            }
        }

        public List<HesabPropertyItemM> GetHesabProperties(string _ConnectionString)
        {
            using (DataContext ctx = new DataContext(_ConnectionString, false))
            {
                // Each property is projected with its list items nested in it. ValueType is
                // narrowed to a byte for the contract.
                return ctx.HesabPropertyItems.Include(x => x.Items).Select(x => new HesabPropertyItemM
                {
                      ID = x.ID,
                      DefaultListValueID= x.DefaultListValueID,
                      DefaultValue=x.DefaultValue,
                      ExtraString=x.ExtraString,
                      Length=x.Length,
                      MyTozihat=x.MyTozihat,
                      Name=x.Name,
                      OrderIndex=x.OrderIndex,
                      ValueType=(byte)x.ValueType,
                      Items=x.Items.Select(t=> new HesabListPropertyItemM
                      {
                           ID=t.ID,
                           MyTozihat=t.MyTozihat,
                           OrderIndex=t.OrderIndex,
                           Value=t.Value
                      }).ToList()
                }).ToList();
            }
        }
    }

    /// <summary>
    /// This is one ledger row as it is sent to the client, carrying the account's code, name and
    /// phone numbers on every row.
    /// </summary>
    [DataContract()]
    public class KardeksHesabM
    {
        [DataMember]
        public int Radif { get; set; }

        [DataMember]
        public string Shenaseh { get; set; }

        [DataMember]
        public string ShomarehSanad { get; set; }

        [DataMember]
        public string Tarikh { get; set; }

        [DataMember]
        public decimal Bedehkar { get; set; }

        [DataMember]
        public decimal Bestankar { get; set; }

        /// <summary>
        /// Mandeh is the absolute running balance after this row, and Tashkhis gives its side.
        /// </summary>
        [DataMember]
        public decimal Mandeh { get; set; }

        /// <summary>
        /// Tashkhis holds the side label, or an empty string when the balance is zero.
        /// </summary>
        [DataMember]
        public string Tashkhis { get; set; }

        [DataMember]
        public string Sharh { get; set; }

        [DataMember]
        public string Tozihat { get; set; }

        [DataMember]
        public string NameHesab { get; set; }

        [DataMember]
        public string CodeHesab { get; set; }
        [DataMember]
        public string Tel { get; set; }
        [DataMember]
        public string Mob { get; set; }
    }

    /// <summary>
    /// This is the serialized form of an account property definition, together with its allowed
    /// list values.
    /// </summary>
    [DataContract()]
    public class HesabPropertyItemM
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public Guid? DefaultListValueID { get; set; }

        [DataMember]
        public string DefaultValue { get; set; }

        [DataMember]
        public string ExtraString { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public string MyTozihat { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int OrderIndex { get; set; }

        /// <summary>
        /// ValueType holds the source ValueType cast to a byte.
        /// </summary>
        [DataMember]
        public byte ValueType { get; set; }

        [DataMember]
        public List<HesabListPropertyItemM> Items { get; set; }
    }

    /// <summary>
    /// This is one selectable value of a list-type property, ordered by OrderIndex.
    /// </summary>
    [DataContract()]
    public class HesabListPropertyItemM
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string MyTozihat { get; set; }

        [DataMember]
        public int OrderIndex { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
