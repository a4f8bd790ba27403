/*
 * Extension and static helpers that convert between the program's model types and read single
 * settings from the database. SplitSanadID turns a document id such as "123.4" into a (code,
 * index) pair. The Read* methods each fetch one ValueInfo row from dbo.DatabaseTableQueries by a
 * fixed ID, opening a new connection per call, and apply their own default. The ToNewFactorDetail,
 * ToFactorKhatiDetail and ToKardeksDetailForPrint methods copy a stored detail row into a display
 * or print row, rescaling quantity and price by the composite unit's ratio. The Find* methods look
 * up fixed closing, opening and profit-and-loss accounts by code through a DataContext.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using DataAccessLib.Interfaces;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// Splits on '.' when the text has one, otherwise on '/', and parses the first two parts; a
        /// missing or empty part becomes 0. Examples: "123.4" and "123/4" give (123, 4), "123"
        /// gives (123, 0), null or "" gives (0, 0), and "1.2.3" gives (1, 2) because parts after
        /// the second are ignored. A part that is not a whole number makes long.Parse or int.Parse
        /// throw.
        /// </summary>
        public static Tuple<long, int> SplitSanadID(this string sanadID)
        {
            sanadID = sanadID ?? "" ;
            char[] splitChars = sanadID.Contains('.') ? new[] { '.' } : new[] { '/' };
            string[] splittedID = sanadID.Split(splitChars);
            long sanadCode = long.Parse(splittedID.Length > 0 && !string.IsNullOrEmpty(splittedID[0]) ? splittedID[0] : "0");
            int electeronicFileIndex = int.Parse(splittedID.Length > 1 && !string.IsNullOrEmpty(splittedID[1]) ? splittedID[1] : "0");
            return new Tuple<long, int>(sanadCode, electeronicFileIndex);
        }

        public static Tuple<long, int> SplitSanadID(this decimal sanadID)
        {
            // decimal.ToString keeps trailing zeros and uses the current culture, so 123.40m
            // yields "123.40" and therefore (123, 40), not (123, 4).
            return SplitSanadID(sanadID.ToString());
        }
        
        /// <summary>
        /// Returns ValueInfo as text for the given ID, or null when no row matches. ExecuteScalar
        /// returns null for an empty result but DBNull for a NULL column, and DBNull's ToString
        /// gives "", so a row with a NULL value yields an empty string rather than null. The using
        /// blocks dispose the command and connection even if the query throws.
        /// </summary>
        private static string ReadDatabaseTableQueriesRecord(this string _ConnectionString, long idMahal)
        {
            using (SqlConnection cn = new SqlConnection(_ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(@"SELECT ValueInfo FROM dbo.DatabaseTableQueries WHERE ID = @ID", cn))
                {
                    cmd.Parameters.AddWithValue("@ID", idMahal);
                    cn.Open();
                    string value = cmd.ExecuteScalar()?.ToString();
                    cn.Close();
                    return value;
                }
            }
        }
        public static string ReadVahedSenfiIdentity(string _ConnectionString)
        {
            // When row 49 is missing, a new random GUID string is returned, so separate calls give
            // different values until the row exists.
            var value = _ConnectionString.ReadDatabaseTableQueriesRecord(49);
            if (value == null)
                value = Guid.NewGuid().ToString();
            return value;
        }
        public static string ReadDbIdentity(string _ConnectionString)
        {
            // Same fallback as ReadVahedSenfiIdentity, but for row 46: a missing row gives a fresh
            // GUID on every call.
            var value = _ConnectionString.ReadDatabaseTableQueriesRecord(46);
            if (value == null)
                value = Guid.NewGuid().ToString();
            return value;
        }
        public static string ReadVahedSenfiTitle(string _ConnectionString)
        {
            return _ConnectionString.ReadDatabaseTableQueriesRecord(1) ?? string.Empty;
        }
        public static long ReadDbOrderID(string _ConnectionString)
        {
            // Falls back to 1 when row 50 is missing, empty or not a valid long.
            return long.TryParse(_ConnectionString.ReadDatabaseTableQueriesRecord(50), out long value) ? value : 1;
        }        
        public static string ReadSaleMaliTitle(string _ConnectionString)
        {
            return _ConnectionString.ReadDatabaseTableQueriesRecord(51) ?? string.Empty;
        }
        public static bool ReadIsEducational(string _ConnectionString)
        {
            // bool.TryParse accepts only "true" or "false" in any letter case, so values such as
            // "1" or "yes" read as false, as does a missing row.
            return bool.TryParse(_ConnectionString.ReadDatabaseTableQueriesRecord(53), out bool value) ? value : false;
        }
        public static string ReadPreviousDbIdentity(string _ConnectionString)
        {
            // No fallback here or in ReadNextDbIdentity: a missing row of ID 47 (or 48 below) is
            // returned as null, and a NULL value as "".
            return _ConnectionString.ReadDatabaseTableQueriesRecord(47);
        }
        public static string ReadNextDbIdentity(string _ConnectionString)
        {
            return _ConnectionString.ReadDatabaseTableQueriesRecord(48);
        }

        public static TypeMojudiat ConvertIFactorToTypeMojudiat(this IFactorTitle _IFatorTitle)
        {
            // Type patterns are tried in order and the first match wins, so if one of these models
            // derives from another, the earlier case decides. A null argument matches no type
            // pattern and yields TypeMojudiat.None, as does any unlisted implementation.
            switch (_IFatorTitle)
            {
                case FactorKharidM _:return TypeMojudiat.FactorKharid;
                case FactorForushM _: return TypeMojudiat.FactorForush;
                case BargashtAzForushM _: return TypeMojudiat.BargashtAzForush;
                case BargashtAzKharidM _: return TypeMojudiat.BargashtAzKharid;
                case TolidTitleM _: return TypeMojudiat.Tolid;
                case JabejaiTitleM _: return TypeMojudiat.JabejaiKalaBeineAnbars;
                case AnbarGardaniTitleM _: return TypeMojudiat.AnbarGardani;
                case PishFactorForushM _: return TypeMojudiat.PishFactorForush;
                case PishFactorKharidM _: return TypeMojudiat.PishFactorKharid;
                case BarnamehM _: return TypeMojudiat.Barnameh;
                default: return TypeMojudiat.None;
            }
        }

        //اگر متد باز گرداندن جزئیات قبض انبار و حواله انبار در ردیف راندن تغییر کند باید این متد را نیز تغییر دهید
        //در این متد هر نوع فاکتور فروش و خرید و خدماتی هم داخل کردم
        public static NewFactorDetailM ToNewFactorDetail(this BaseFactorDetailM _BaseFactorDetail)
        {
            // Qty is divided by the composite unit's Nesbat and FeeKardeksKala is multiplied by
            // it, so quantities and unit values are shown in the chosen unit. For example, Qty 24
            // with a Nesbat of 12 shows 2, and an ArzeshRialiKala of 500 gives a FeeKardeksKala of
            // 6000. Without a composite unit the ratio is 1 and the Kala's own Vahed is used. For
            // FeeForush1 to 4, a BarnamehDetailM uses its own prices; any other row uses the
            // related Barnameh detail's price and falls back to the Kala's price when that detail
            // or price is null. _Identifier is copied only from BarnamehDetailM or
            // ResidAnbar_AmaniKhadamatiDetailM rows.
            NewFactorDetailM NewFactorDetail = new NewFactorDetailM
            {
                OrderIndex = _BaseFactorDetail.OrderIndex,
                ID = _BaseFactorDetail.ID,

                Kala = _BaseFactorDetail.Kala,
                Sharh = _BaseFactorDetail.Tozihat,
                MyTozihat = _BaseFactorDetail.MyTozihat,
                Anbar = _BaseFactorDetail.Anbar,

                Vahed = (IVahed)_BaseFactorDetail.VahedTarkibi ?? _BaseFactorDetail.Kala.Vahed,
                Qty = _BaseFactorDetail.Qty / (_BaseFactorDetail.VahedTarkibi == null ? 1 : _BaseFactorDetail.VahedTarkibi.Nesbat),
                Fee = _BaseFactorDetail.Fee,
                Tot1 = _BaseFactorDetail.Tot1,

                DarsadTakhfif = _BaseFactorDetail.DarsadTakhfif,
                FeeTakhfif = _BaseFactorDetail.FeeTakhfif,

                DarsadMaliat = _BaseFactorDetail.DarsadMaliat,
                FeeMaliat = _BaseFactorDetail.FeeMaliat,

                DarsadAvarez = _BaseFactorDetail.DarsadAvarez,
                FeeAvarez = _BaseFactorDetail.FeeAvarez,

                DarsadPoorsant = _BaseFactorDetail.DarsadPoorsant,
                FeePoorsant = _BaseFactorDetail.FeePoorsant,

                FeeForush1 = _BaseFactorDetail is BarnamehDetailM forush1 ? forush1.FeeForush1 : _BaseFactorDetail.RelatedBarnamehDetail?.FeeForush1 ?? _BaseFactorDetail.Kala.FeeForush1,
                FeeForush2 = _BaseFactorDetail is BarnamehDetailM forush2 ? forush2.FeeForush2 : _BaseFactorDetail.RelatedBarnamehDetail?.FeeForush2 ?? _BaseFactorDetail.Kala.FeeForush2,
                FeeForush3 = _BaseFactorDetail is BarnamehDetailM forush3 ? forush3.FeeForush3 : _BaseFactorDetail.RelatedBarnamehDetail?.FeeForush3 ?? _BaseFactorDetail.Kala.FeeForush3,
                FeeForush4 = _BaseFactorDetail is BarnamehDetailM forush4 ? forush4.FeeForush4 : _BaseFactorDetail.RelatedBarnamehDetail?.FeeForush4 ?? _BaseFactorDetail.Kala.FeeForush4,

                ArzeshRialiInMianginMouzun = _BaseFactorDetail.ArzeshRialiKala,
                FeeKardeksKala = _BaseFactorDetail.ArzeshRialiKala * (_BaseFactorDetail.VahedTarkibi == null ? 1 : _BaseFactorDetail.VahedTarkibi.Nesbat),

                QtyBasteBandi = _BaseFactorDetail.QtyBasteBandi,
                BasteBandi = _BaseFactorDetail.BasteBandi,

                _Identifier = _BaseFactorDetail is BarnamehDetailM bi ? bi._Identifier : _BaseFactorDetail is ResidAnbar_AmaniKhadamatiDetailM residDetail ? residDetail._Identifier : new Guid?(),
            };

            // Service lines of receipt and dispatch rows are converted recursively with this same
            // method, each into the received or paid list of the new row; null lists are skipped.
            if (_BaseFactorDetail is ResidAnbar_AmaniKhadamatiDetailM residAnbar_AmaniKhadamatiDetailM)
            {
                //دریافتی ها
                residAnbar_AmaniKhadamatiDetailM.KhadamatDaryafties?.ForEach(r => NewFactorDetail._OrginalKhadamat_Daryafti.Add(r.ToNewFactorDetail()));
                //پرداختی ها
                residAnbar_AmaniKhadamatiDetailM.KhadamatPardakhties?.ForEach(r => NewFactorDetail._OrginalKhadamat_Pardakhti.Add(r.ToNewFactorDetail()));
            }
            else if (_BaseFactorDetail is HavalehAnbar_AmaniKhadamatiDetailM havalehAnbar_AmaniKhadamatiDetailM)
            {
                //دریافتی ها
                havalehAnbar_AmaniKhadamatiDetailM.KhadamatDaryafties?.ForEach(r => NewFactorDetail._OrginalKhadamat_Daryafti.Add(r.ToNewFactorDetail()));
                //پرداختی ها
                havalehAnbar_AmaniKhadamatiDetailM.KhadamatPardakhties?.ForEach(r => NewFactorDetail._OrginalKhadamat_Pardakhti.Add(r.ToNewFactorDetail()));
            }

            return NewFactorDetail;
        }      
        //اگر متد باز گرداندن جزئیات قبض انبار و حواله انبار در ردیف راندن تغییر کند باید این متد را نیز تغییر دهید
        public static NewFactorDetailM ToNewFactorDetail(this BaseFactorDetailM _BaseFactorDetail, KalaM kala, BaseFactorDetailM RelatedDetail)
        {
            // The base conversion runs first with the row's own Kala, so values it derived from
            // that Kala, such as the fallback Vahed and FeeForush prices, stay as computed; only
            // the Kala reference is then replaced.
            NewFactorDetailM NewFactorDetail = _BaseFactorDetail.ToNewFactorDetail();
            NewFactorDetail.Kala = kala;
            //اگر دیتیل فاکتور از دیتیل های برنامه می اید که ارتباط میان همین محصول و برنامه
            //را نشان میدهد واگر نمی اید فقط اطلاعات مشترک را ریخته که در فاکتورهای قبلی چنین
            //ارتباطی موجود نیست
            if (RelatedDetail != null)
            {
                // A related row of any type other than the two handled below leaves every related
                // field at the value the base conversion produced.
                if (RelatedDetail is BarnamehDetailM relatedDetailM)
                {
                    //فاکتور و خطوط مربوط به آن که از مسیر برنامه ثبت شده اند
                    NewFactorDetail.RelatedBarnamehDetailID = relatedDetailM.ID;
                    NewFactorDetail.RelatedBarnamehDetail_Identifier = relatedDetailM._Identifier;
                    NewFactorDetail.RelatedHagholAmalkar = relatedDetailM.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml;
                    // The commission percent is taken only when a commission account exists;
                    // otherwise it is forced to 0. The same rule applies to the marketer's percent
                    // two lines below.
                    NewFactorDetail.PoorsantHagholAmalkar = NewFactorDetail.RelatedHagholAmalkar == null ? 0 : relatedDetailM.BarnamehTitle.DarsadKarayehHaml;
                    NewFactorDetail.RelatedNamayandehHagholAmalkar = relatedDetailM.BarnamehTitle.Bazaryab;
                    NewFactorDetail.PoorsantNamayandehHagholAmalkar = NewFactorDetail.RelatedNamayandehHagholAmalkar == null ? 0 : relatedDetailM.BarnamehTitle.PoorsantAfzayeshiBazaryab;
                    NewFactorDetail.AmersName = relatedDetailM.BarnamehTitle.AmersName;
                    NewFactorDetail.SerialBarnameh = relatedDetailM.BarnamehTitle.Serial;
                    NewFactorDetail.DateBarnameh = relatedDetailM.BarnamehTitle.DateShamsi;
                    NewFactorDetail.ShomarehBarnameh = relatedDetailM.BarnamehTitleID;
                    NewFactorDetail.BarnamehSanadID = relatedDetailM.BarnamehTitle.SanadID;
                    NewFactorDetail.BarnamehHasSafi = relatedDetailM.BarnamehTitle.HasSafi;
                }
                else if (RelatedDetail is ResidAnbar_AmaniKhadamatiDetailM relatedDetailM2)
                {
                    //فاکتور و خطوط مربوط به آن که از مسیر برنامه ثبت شده اند
                    NewFactorDetail.RelatedBarnamehDetailID = relatedDetailM2.ID;
                    // This branch fills the same fields from the receipt title, using the
                    // account's ToString for AmersName. BarnamehHasSafi is not set here.
                    NewFactorDetail.RelatedBarnamehDetail_Identifier = relatedDetailM2._Identifier;
                    NewFactorDetail.RelatedHagholAmalkar = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.HesabBedehkarOrBestankarKarayehHaml;
                    NewFactorDetail.PoorsantHagholAmalkar = NewFactorDetail.RelatedHagholAmalkar == null ? 0 : relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.DarsadKarayehHaml;
                    NewFactorDetail.RelatedNamayandehHagholAmalkar = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.Bazaryab;
                    NewFactorDetail.PoorsantNamayandehHagholAmalkar = NewFactorDetail.RelatedNamayandehHagholAmalkar == null ? 0 : relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.PoorsantAfzayeshiBazaryab;
                    NewFactorDetail.AmersName = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.Hesab.ToString();
                    NewFactorDetail.SerialBarnameh = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.Serial;
                    NewFactorDetail.DateBarnameh = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.DateShamsi;
                    NewFactorDetail.ShomarehBarnameh = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitleID;
                    NewFactorDetail.BarnamehSanadID = relatedDetailM2.ResidAnbar_AmaniKhadamatiTitle.SanadID;
                }
            }
            return NewFactorDetail;
        }
        //این متد برای باز گرداندن ردیفی جدید هست که آماده نمایش در فاکتور هست
        public static FactorKhatiDetailM ToFactorKhatiDetail(this ForushKhatiKalaDetailM _BaseFactorDetail, KalaM kala, BarnamehDetailM RelatedBarnamehDetail)
        {
            // Builds the row from the supplied kala rather than the detail's own Kala, using that
            // kala for the fallback unit and for the FeeForush prices when no Barnameh detail is
            // given. Qty and FeeKardeksKala are rescaled by Nesbat as in ToNewFactorDetail. With a
            // null RelatedBarnamehDetail, every related field is null and both commission percents
            // are 0. When one is given, the percents are copied whether or not the related
            // accounts are set.
            return new FactorKhatiDetailM
            {
                OrderIndex = _BaseFactorDetail.OrderIndex,
                ID = _BaseFactorDetail.ID,
                Hesab = _BaseFactorDetail.Hesab,

                Kala = kala,
                Sharh = _BaseFactorDetail.Tozihat,
                MyTozihat = _BaseFactorDetail.MyTozihat,
                Anbar = _BaseFactorDetail.Anbar,

                Vahed = (BaseM)_BaseFactorDetail.VahedTarkibi ?? kala.Vahed,
                Qty = _BaseFactorDetail.Qty / (_BaseFactorDetail.VahedTarkibi == null ? 1 : _BaseFactorDetail.VahedTarkibi.Nesbat),
                Fee = _BaseFactorDetail.Fee,
                Tot1 = _BaseFactorDetail.Tot1,

                DarsadTakhfif = _BaseFactorDetail.DarsadTakhfif,
                FeeTakhfif = _BaseFactorDetail.FeeTakhfif,

                DarsadMaliat = _BaseFactorDetail.DarsadMaliat,
                FeeMaliat = _BaseFactorDetail.FeeMaliat,

                DarsadAvarez = _BaseFactorDetail.DarsadAvarez,
                FeeAvarez = _BaseFactorDetail.FeeAvarez,

                DarsadPoorsant = _BaseFactorDetail.DarsadPoorsant,
                FeePoorsant = _BaseFactorDetail.FeePoorsant,

                FeeForush1 = RelatedBarnamehDetail?.FeeForush1 ?? kala.FeeForush1,
                FeeForush2 = RelatedBarnamehDetail?.FeeForush2 ?? kala.FeeForush2,
                FeeForush3 = RelatedBarnamehDetail?.FeeForush3 ?? kala.FeeForush3,
                FeeForush4 = RelatedBarnamehDetail?.FeeForush4 ?? kala.FeeForush4,

                ArzeshRialiInMianginMouzun = _BaseFactorDetail.ArzeshRialiKala,
                FeeKardeksKala = _BaseFactorDetail.ArzeshRialiKala * (_BaseFactorDetail.VahedTarkibi == null ? 1 : _BaseFactorDetail.VahedTarkibi.Nesbat),

                QtyBasteBandi = _BaseFactorDetail.QtyBasteBandi,
                BasteBandi = _BaseFactorDetail.BasteBandi,

                PoorsantHagholAmalkar = RelatedBarnamehDetail?.BarnamehTitle.DarsadKarayehHaml ?? decimal.Zero,
                PoorsantNamayandehHagholAmalkar = RelatedBarnamehDetail?.BarnamehTitle.PoorsantAfzayeshiBazaryab ?? decimal.Zero,

                AmersName = RelatedBarnamehDetail?.BarnamehTitle.AmersName,

                RelatedBarnamehDetailID = RelatedBarnamehDetail?.ID,
                RelatedBarnamehDetail_Identifier = RelatedBarnamehDetail?._Identifier,
                RelatedHagholAmalkar = RelatedBarnamehDetail?.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml,
                RelatedNamayandehHagholAmalkar = RelatedBarnamehDetail?.BarnamehTitle.Bazaryab,               
                SerialBarnameh = RelatedBarnamehDetail?.BarnamehTitle.Serial,
                DateBarnameh = RelatedBarnamehDetail?.BarnamehTitle.DateShamsi,
                ShomarehBarnameh = RelatedBarnamehDetail?.BarnamehTitle.ID,
            };
        }

        public static KardeksDetailForPrintM ToKardeksDetailForPrint(this KardeksDetailM _KardeksDetailM)
        {
            // Fee is multiplied and Qty divided by the composite unit's Nesbat, so their product
            // stays the same. For example, Fee 10 and Qty 120 with a Nesbat of 12 print as Fee 120
            // and Qty 10. Vahed prints the composite unit's name, then the base unit's, then "".
            // Precision always comes from the base unit, and a null Kala leaves the three Kala
            // fields null.
            return new KardeksDetailForPrintM()
            {
                NameKala = _KardeksDetailM.Kala?.Name,
                CodeKala = _KardeksDetailM.Kala?.Code,
                CodeVazniKala = _KardeksDetailM.Kala?.CodeKalaVazni,
                Date = _KardeksDetailM.Date,
                Sharh = _KardeksDetailM.Sharh,
                Tozihat = _KardeksDetailM.Tozihat,
                MyTozihat = _KardeksDetailM.MyTozihat,
                Bedehkar = _KardeksDetailM.Bedehkar,
                Bestankar = _KardeksDetailM.Bestankar,
                Code = _KardeksDetailM.Code,
                ID = _KardeksDetailM.ID,
                IsBedehkar = _KardeksDetailM.IsBedehkar,
                Fee = _KardeksDetailM.Fee * (_KardeksDetailM.VahedTarkibi?.Nesbat ?? 1),
                Qty = _KardeksDetailM.Qty / (_KardeksDetailM.VahedTarkibi?.Nesbat ?? 1),
                TypeRec = (int)_KardeksDetailM.TypeRec,
                Vahed = _KardeksDetailM.VahedTarkibi?.Name ?? _KardeksDetailM.Vahed?.Name ?? string.Empty,
                Precision = _KardeksDetailM.Vahed?.Precision ?? 0,
                ActualFee = _KardeksDetailM.ActualFee,
                DarsadAvarez = _KardeksDetailM.DarsadAvarez,
                DarsadTakhfif = _KardeksDetailM.DarsadTakhfif,
                DarsadMaliat = _KardeksDetailM.DarsadMaliat,
                DarsadPoorsant = _KardeksDetailM.DarsadPoorsant,
                FeeAvarez = _KardeksDetailM.FeeAvarez,
                FeeMaliat = _KardeksDetailM.FeeMaliat,
                FeeTakhfif = _KardeksDetailM.FeeTakhfif,
                FeePoorsant = _KardeksDetailM.FeePoorsant,
                QtyBasteBandi = _KardeksDetailM.QtyBasteBandi,
                BasteBandiName = _KardeksDetailM.BasteBandi?.Name ?? string.Empty,
            };
        }

        /// <summary>
        /// تبدیل دیکشنری دات نت به یک دیکشنری که بر اساس متن مرتب شده است
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static MyDictionary<TKey, TValue> ToMyDictionary<TKey, TValue>(this Dictionary<TKey, TValue> dic)
        {
            // Entries are added one by one through MyDictionary.Add in the source dictionary's
            // enumeration order; any ordering comes from MyDictionary itself. A null dic throws at
            // ToList.
            var new_dic = new MyDictionary<TKey, TValue>();
            dic.ToList().ForEach(r => new_dic.Add(r.Key, r.Value));

            return new_dic;
        }

        public static HesabM FindHesabSanadEkhtetamieh(DataContext _db)
        {
            // First throws InvalidOperationException when no account has this code. With several
            // matches, the one returned depends on the query's unspecified order. The same holds
            // for the other Find methods.
            return _db.Hesabs.Where(r => r.Code == PublicItemsConst.HesabLocalSanadEkhtetamieh).First();
        }

        public static HesabM FindHesabSanadEftetahieh(DataContext _db)
        {
            return _db.Hesabs.Where(r => r.Code == PublicItemsConst.HesabLocalSanadEftetahieh).First();
        }

        public static HesabM FindHesabSudOZianSanavati(DataContext _db)
        {
            return _db.Hesabs.Where(r => r.Code == PublicItemsConst.HesabLocalSudOZianSanavati).First();
        }

        public static HesabM FindHesabMojudiKalaPayanDorehAnbar(DataContext _db, long _AnbarID)
        {
            // Matches a child account whose parent has the stock-at-period-end code and which is
            // linked to the given warehouse; an account with no parent or no linked warehouse
            // never matches.
            return _db.Hesabs.Where(r => r.Parent != null && r.Parent.Code == PublicItemsConst.HesabLocalMojudiKalaPayanDorehAnbar && r.RelatedAnbar != null && r.RelatedAnbar.ID == _AnbarID).First();
        }
    }
}
