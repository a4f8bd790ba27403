/*
 * Helpers that look up fixed accounts and documents, split a fee pool across rows by weight, and
 * read or write single-value settings kept as strings in CommonInfos. Each setter finds its row by
 * enum key, reloads it from the database, overwrites Value and saves with the current user's ID,
 * or 0 when there is no user. Each reader returns that string or converts it back, as a number, a
 * Base64 byte array or the account with that code. Both fee splitters hand any rounding gap to one
 * final row so that the parts add up to the whole.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// First throws InvalidOperationException when no account whose parent has code "777" is
        /// linked to the given warehouse, so callers get an exception rather than null.
        /// </summary>
        public static HesabM FindHesabMojudiKalaAvalDorehAnbar(DataContext _db, long _AnbarID)
        {
            return _db.Hesabs.First(q => q.Parent != null &&
            q.Parent.Code == "777" &&
            q.RelatedAnbar != null &&
            q.RelatedAnbar.ID == _AnbarID);
        }

        public static SanadM FindSanadMojudiKalaAvaleDoreh(DataContext _db)
        {
            // The enum properties are compared as ints with 13 and 1, and the method returns null
            // when no such document exists.
            return _db.Sanads.Where(q => (int)q.SanadType == 13 && (int)q.FormType == 1).FirstOrDefault();
        }

        public static HesabM FindHesabSarmayehAvalDoreh(DataContext _db)
        {
            // Throws InvalidOperationException if no account has this code.
            return _db.Hesabs.First(q => q.Code == "3030001");
        }

        public static HesabM[] FindHesabhayeSandoghha(DataContext _db)
        {
            // Returns every account directly under the parent with code "30303", or an empty array
            // when there are none.
            return _db.Hesabs.Where(q => q.Parent != null &&
            q.Parent.Code == "30303").ToArray();
        }

        /// <summary>
        /// A stored production line as the row that Tolid.Helper.InsertFactor/UpdateFactor take: the
        /// quantity goes to QtyMasraf or QtyTolid by IsMasraf, and ZaribMasrafeMavad to Zarib.
        /// </summary>
        public static FactorTolidDetailM ToFactorTolidDetail(this TolidDetailM _TolidDetail)
        {
            return new FactorTolidDetailM
            {
                ID = _TolidDetail.ID,
                Kala = _TolidDetail.Kala,
                Anbar = _TolidDetail.Anbar,
                IsMasraf = _TolidDetail.IsMasraf,
                QtyMasraf = _TolidDetail.IsMasraf ? _TolidDetail.Qty : 0,
                QtyTolid = _TolidDetail.IsMasraf ? 0 : _TolidDetail.Qty,
                Fee = _TolidDetail.Fee,
                Zarib = _TolidDetail.ZaribMasrafeMavad,
                VahedTarkibi = _TolidDetail.VahedTarkibi,
                Tozihat = _TolidDetail.Tozihat,
                MyTozihat = _TolidDetail.MyTozihat
            };
        }

        /// <summary>
        /// Weight rows (IsZaribMasraf true) supply both the weights and the cost pool, and every
        /// other row gets a unit Fee from that pool in proportion to its Zarib. For example, with a
        /// pool of 1000, a total weight of 10, and a row with Zarib 4 and QtyTolid 2, the row's Fee
        /// is 1000 / 10 * 4 / 2 = 200. Decimal division throws DivideByZeroException if the total
        /// weight or a produced row's QtyTolid is 0.
        /// </summary>
        public static void CalcFeeTolidAccordingToZaribMasraf(IEnumerable<FactorTolidDetailM> Details)
        {
            // The total weight sums Zarib over all weight rows, including those with IsFee true,
            // while the pool below takes Fee only from rows with IsFee false.
            decimal TotalZarib = Details.Where(q => q.IsZaribMasraf == true).Select(q => q.Zarib).DefaultIfEmpty(0).Sum();
            foreach (FactorTolidDetailM Detail in Details.Where(q => q.IsZaribMasraf == false))
            {
                // The pool is summed again for each produced row, and the Fee is a unit price: the
                // row's share of the pool divided by its quantity.
                Detail.Fee = Details.Where(q => q.IsZaribMasraf == true && q.IsFee == false).Select(q => q.Fee).DefaultIfEmpty(0).Sum() / TotalZarib *
                    Detail.Zarib / Detail.QtyTolid;
            }
            // The produced row with the highest ID absorbs the rounding gap. It must run after the
            // loop, because it reads the Fee values the loop has just written.
            FactorTolidDetailM LastDetail = Details.Where(q => q.IsZaribMasraf == false).OrderByDescending(q => q.ID).FirstOrDefault();
            // When there are no produced rows, nothing needs adjusting. Otherwise, continuing the
            // example, with a pool of 1000, other rows holding 200 * 2 = 400, and a last row with
            // QtyTolid 3, the last row gets (1000 - 400) / 3 = 200.
            if (LastDetail != null)
            {
                // The Fee here is the loop's pool minus what the other produced rows already
                // received (their Fee times their quantity), divided by this row's quantity.
                LastDetail.Fee =
                    (
                    Details.Where(q => q.IsZaribMasraf == true && q.IsFee == false).Select(q => q.Fee).DefaultIfEmpty(0).Sum() -
                    Details.Where(q => q.IsZaribMasraf == false && q != LastDetail).Select(q => q.Fee * q.QtyTolid).DefaultIfEmpty(0).Sum()
                    )
                    /
                    LastDetail.QtyTolid;
            }
        }

        /// <summary>
        /// Splits _TotalFee over the accounts by their weights and returns rows of (account,
        /// rounded amount, weight, "", ""). With _IncreaseTo100Percent the weights are treated as
        /// percentages of 100, and any part below 100 goes to the account from
        /// ReadHesabVaseteHagholAmalkari. Without it, the weights are divided by their own sum, so
        /// they always cover the whole fee.
        /// </summary>
        public static List<FiveColumnM<HesabM, decimal, decimal, string, string>> CalcFeeBedehiYaBestaniAmersAccordingToZarib(
            List<KeyValuePair<HesabM, decimal>> AmerInfos, decimal _TotalFee, DataContext _db
            , bool _IncreaseTo100Percent = true)
        {
            decimal TotalFee = _TotalFee;
            // For example, weights 30 and 50 with TotalFee 1000 and the flag set give 300 and 500,
            // and the remaining weight of 20 adds a row of 200. With the flag cleared and all
            // weights zero, the divisor is 0 and the Select throws DivideByZeroException.
            decimal _TotalZarib = _IncreaseTo100Percent ? 100 : AmerInfos.Select(q => q.Value).DefaultIfEmpty(0).Sum();
            List<FiveColumnM<HesabM, decimal, decimal, string, string>> Results = AmerInfos.Select(q =>
            new FiveColumnM<HesabM, decimal, decimal, string, string>
                (
                    q.Key,
                    Math.Round(TotalFee * q.Value / _TotalZarib, 0),
                    q.Value,
                    "",
                    ""
                )
            ).ToList();

            // This is 0 when the flag is cleared. It is negative when the weights add up to more
            // than 100, and in that case no extra row is added.
            decimal RemainedZarib = _TotalZarib - AmerInfos.Select(q => q.Value).DefaultIfEmpty(0).Sum();
            if (RemainedZarib > 0)
            {
                Results.Add(new FiveColumnM<HesabM, decimal, decimal, string, string>
                    (
                        ReadHesabVaseteHagholAmalkari(_db),
                        Math.Round(TotalFee * RemainedZarib / _TotalZarib, 0),
                        RemainedZarib,
                        "",
                        ""
                    )
                );
            }

            // The variable is reused here to hold the sum of the rounded amounts.
            RemainedZarib = Results.Select(q => q.V2).DefaultIfEmpty(0).Sum();
            // The last row takes the rounding gap. For example, weights 1, 1 and 1 over 100 round
            // to 33 each, totalling 99, so the last row becomes 34. If the flag is cleared and
            // AmerInfos is empty, Results is empty and this index throws
            // ArgumentOutOfRangeException.
            Results[Results.Count - 1].V2 += (TotalFee - RemainedZarib);

            return Results;
        }

        /// <summary>
        /// The settings row must already exist, because nothing here creates it. Reload replaces
        /// any unsaved local changes on the tracked entity with the database values, so only Value
        /// changes before the save.
        /// </summary>
        public static void SetCustomerCompanyName(string CompanyName, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyName);
            _db.Entry(Comm).Reload();
            Comm.Value = CompanyName;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }


        public static string ReadCustomerCompanyName(DataContext _db)
        {
            // DbSet.Find returns an entity the context already tracks without querying, so this
            // reads the context's copy of the row.
            return _db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyName).Value;
        }

        public static void SetCustomerCompanyCodeEghtesadi(string CodeEghtesadi, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyCodeEghtesadi);
            _db.Entry(Comm).Reload();
            Comm.Value = CodeEghtesadi;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static string ReadCustomerCompanyCodeEghtesadi(DataContext _db)
        {
            return _db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyCodeEghtesadi).Value;
        }

        public static void SetPrintHeader(string PrintHeader, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.PrintHeader);
            _db.Entry(Comm).Reload();
            Comm.Value = PrintHeader;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static string ReadPrintHeader(DataContext _db)
        {
            return _db.CommonInfos.Find((int)CommonInfoEnum.PrintHeader).Value;
        }

        public static void SetPrintFooter(string PrintFooter, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.PrintFooter);
            _db.Entry(Comm).Reload();
            Comm.Value = PrintFooter;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static string ReadPrintFooter(DataContext _db)
        {
            return _db.CommonInfos.Find((int)CommonInfoEnum.PrintFooter).Value;
        }

        public static void SetFactorForushCommonTozihat(string FactorForushCommonTozihat, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.FactorForushCommonTozihat);
            _db.Entry(Comm).Reload();
            Comm.Value = FactorForushCommonTozihat;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static string ReadFactorForushCommonTozihat(DataContext _db)
        {
            return _db.CommonInfos.Find((int)CommonInfoEnum.FactorForushCommonTozihat).Value;
        }

        public static void SetCustomerCompanyLogo(byte[] CompanyLogo, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyLogo);
            _db.Entry(Comm).Reload();
            // A null logo is stored as an empty string rather than null.
            Comm.Value = CompanyLogo == null ? string.Empty : Convert.ToBase64String(CompanyLogo);
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static byte[] ReadCustomerCompanyLogo(DataContext _db)
        {
            // The stored value is decoded as Base64, so anything written by other means must be
            // valid Base64 or FormatException is thrown.
            return Convert.FromBase64String(_db.CommonInfos.Find((int)CommonInfoEnum.CustomerCompanyLogo).Value);
        }

        public static void SetDefaultIDSanadGenerationTypeIndex(int _DefaultAutoSanadMergeTypeIndex, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)(CommonInfoEnum.DefaultIDSanadGenerationType));
            _db.Entry(Comm).Reload();
            // The index is stored as its decimal text, which the matching reader parses with
            // Int32.Parse.
            Comm.Value = _DefaultAutoSanadMergeTypeIndex.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static int ReadDefaultIDSanadGenerationTypeIndex(DataContext _db)
        {
            return Int32.Parse(_db.CommonInfos.Find((int)(CommonInfoEnum.DefaultIDSanadGenerationType)).Value);
        }

        public static decimal ReadDefaultKarmozdForushAghsati(DataContext _db)
        {
            // Decimal.Parse uses the current culture, just as the setter's ToString does, and it
            // throws FormatException on text that is not a number.
            return Decimal.Parse(_db.CommonInfos.Find((int)CommonInfoEnum.KarmozdForushAghsatiDarsad).Value);
        }

        public static void SetDefaultKarmozdForushAghsati(decimal _Value, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.KarmozdForushAghsatiDarsad);
            _db.Entry(Comm).Reload();
            Comm.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static void SetDarsadPublicTakhfif(decimal _DarsadPublicTakhfif, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicTakhfif);
            _db.Entry(Comm).Reload();
            Comm.Value = _DarsadPublicTakhfif.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static decimal ReadDarsadPublicTakhfif(DataContext _db)
        {
            return Decimal.Parse(_db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicTakhfif).Value);
        }

        public static void SetDarsadPublicMaliat(decimal _DarsadPublicMaliat, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicMaliat);
            _db.Entry(Comm).Reload();
            Comm.Value = _DarsadPublicMaliat.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static decimal ReadDarsadPublicMaliat(DataContext _db)
        {
            return Decimal.Parse(_db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicMaliat).Value);
        }

        public static void SetDarsadPublicAvarez(decimal _DarsadPublicAvarez, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicAvarez);
            _db.Entry(Comm).Reload();
            Comm.Value = _DarsadPublicAvarez.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static decimal ReadDarsadPublicAvarez(DataContext _db)
        {
            return Decimal.Parse(_db.CommonInfos.Find((int)CommonInfoEnum.DarsadPublicAvarez).Value);
        }

        /// <summary>
        /// The setting stores the account Code rather than its ID, and the reader resolves that
        /// code back to an account.
        /// </summary>
        public static void SetSpacialHesabBedehkarTakhfif(string _CodeHesab, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.HesabBedehkarTakhfifKharid);
            _db.Entry(Comm).Reload();
            Comm.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static HesabM ReadSpacialHesabBedehkarTakhfif(DataContext _db)
        {
            string Code = _db.CommonInfos.Find((int)CommonInfoEnum.HesabBedehkarTakhfifKharid).Value;
            // Returns null when no account carries the stored code.
            return _db.Hesabs.FirstOrDefault(q => q.Code == Code);
        }

        public static void SetSpacialHesabBestankarTakhfif(string _CodeHesab, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.HesabBestankarTakhfifForush);
            _db.Entry(Comm).Reload();
            Comm.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static HesabM ReadSpacialHesabBestankarTakhfif(DataContext _db)
        {
            string Code = _db.CommonInfos.Find((int)CommonInfoEnum.HesabBestankarTakhfifForush).Value;
            return _db.Hesabs.FirstOrDefault(q => q.Code == Code);
        }

        /// <summary>
        /// Follows the same pattern, storing the account code under the HesabBedehkarMaliatKharid
        /// key.
        /// </summary>
        public static void SetSpacialHesabBedehkarMaliat(string _CodeHesab, DataContext _db, UserM _CurrentUser)
        {
            CommonInfoM Comm = _db.CommonInfos.Find((int)CommonInfoEnum.HesabBedehkarMaliatKharid);
            _db.Entry(Comm).Reload();
            Comm.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
    }
}
