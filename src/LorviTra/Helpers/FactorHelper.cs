/*
 * Builds rendered Stimulsoft print reports for one stored trade document, chosen by document kind
 * and ID: a priced invoice layout, a warehouse-slip layout, or both. The single method loads the
 * document header and its rows through an Entity Framework context opened on the given connection
 * string. It flattens every row into one shared anonymous shape and gathers header, customer,
 * supervisor, vehicle, carrier and balance values into a string-keyed variable dictionary.
 * Templates come from per-user print settings read through PublicMethods, with bundled .mrt files
 * under the application base directory as the fallback. Each report gets the same row list and
 * dictionary, is rendered at once, and is returned in a list of tuples with a kind code and a
 * flag; a missing header yields null plus an error message.
 */
using CommonLib.NumberToWordsLib;
using System;
using System.Linq;
using System.Collections.Generic;
using Stimulsoft.Report;
using DataAccessLib;
using DataAccessLib.Models;
using DataAccessLib.Interfaces;
using LorviTra.Converters;
using LorviTra.BLL.Hesab;
using System.Windows.Controls;
using System.Windows;
using LorviTra.Enums;
using CommonLib;
using System.IO;
using System.Data.Entity;

namespace LorviTra.Helpers
{
    public partial class FactorHelper
    {
        /// <summary>
        /// Returns the rendered reports for the document with ID _ID of kind _TypeFactor. _IsFactor
        /// picks the output: 1 gives only the invoice report, 2 only the warehouse-slip report, and
        /// any other value both, invoice first. Each tuple holds the report, a kind code (1 or 3
        /// for the invoice, 2 for the slip) and a flag, and err is empty on success. Exceptions
        /// from the database or the report engine are not caught here and reach the caller.
        /// </summary>
        public List<Tuple<StiReport, int, bool>> GetPrintFactor(long _ID, TypeMojudiat _TypeFactor, int _IsFactor,
            string _ConnectionString, UserM user, out string err)
        {
            // Stays empty on every path that reaches the end; the early not-found return writes
            // err directly instead.
            string m_err = "";
            List<Tuple<StiReport, int, bool>> res = null;
            // The context must stay open until every report is rendered, because the balance
            // calculation and all the print-setting reads below use this same db instance.
            using (DataContext db = new DataContext(_ConnectionString))
            {
                // Typed as the shared interface so the rest of the method can read serial, dates,
                // totals, customer and navigation properties the same way for all nine document
                // kinds.
                IFactorTitle factorTitleM = null;
                // Variables later copied into each report. Dictionary.Add throws on a repeated
                // key, so every key is added once, except HasVisitor, which is removed before it
                // is added again for the second report.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // Each case queries a different table but finds the header by ID with
                // FirstOrDefault, so an unknown ID leaves factorTitleM null; kinds not listed here
                // also leave it null and end in the not-found return.
                switch (_TypeFactor)
                {
                    case TypeMojudiat.FactorForush:
                        // Sales invoice header. SanadDetails is included because the balance
                        // computation below takes the smallest SanadTitleID from it; the
                        // customer's Moaref, the supervisor, the vehicle and the carrier account
                        // are eager-loaded for the header variables.
                        factorTitleM = db.Sales
                            .Include(a => a.SanadDetails)
                            .Include(a => a.Hesab.Moaref)
                            .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.FactorKharid:
                        // Purchase invoice header, loaded with the same navigations as the sales
                        // case, including SanadDetails for the balance lookup.
                        factorTitleM = db.Buys
                            .Include(a => a.SanadDetails)
                            .Include(a => a.Hesab.Moaref)
                            .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.PishFactorForush:
                        // Sales pro-forma header; SanadDetails is not included because the balance
                        // is not computed for this kind.
                        factorTitleM = db.PishFactorForushs
                                                    .Include(a => a.Hesab.Moaref)
                                                    .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.PishFactorKharid:
                        // Purchase pro-forma header, loaded like the sales pro-forma without
                        // SanadDetails.
                        factorTitleM = db.PishFactorKharids
                                                    .Include(a => a.Hesab.Moaref)
                                                    .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.BargashtAzKharid:
                        // Purchase-return header; it includes SanadDetails because returns are
                        // among the kinds for which the balance is computed.
                        factorTitleM = db.BargashtAzKharids.Include(a => a.SanadDetails).Include(a => a.Hesab.Moaref)
                            .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.BargashtAzForush:
                        // Sales-return header, loaded with SanadDetails like the purchase-return
                        // case.
                        factorTitleM = db.BargashtAzForushs
                            .Include(a => a.SanadDetails)
                            .Include(a => a.Hesab.Moaref)
                            .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.SamanehForushForush:
                        // Header from the SamaneForushFactorForushs table; no SanadDetails, as
                        // this kind skips the balance.
                        factorTitleM = db.SamaneForushFactorForushs
                                                    .Include(a => a.Hesab.Moaref)
                                                    .Include(a => a.Bazaryab)
                            .Include(a => a.Mashin)
                            .Include(a => a.HesabBedehkarOrBestankarKarayehHaml)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.HavalehAmaniKhadamati:
                        // Header for this kind from the HavalehAnbar_AmaniKhadamati table. Only
                        // the customer's Moaref and the supervisor are included, so Mashin and the
                        // carrier account are read below through ?. with empty or -1 defaults when
                        // they are null.
                        factorTitleM = db.HavalehAnbar_AmaniKhadamatiTitles
                                                    .Include(a => a.Hesab.Moaref)
                                                    .Include(a => a.Bazaryab)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                    case TypeMojudiat.SafiBarnameh:
                        // SafiBarnameh is served from the ResidAnbar_AmaniKhadamati title table,
                        // loaded with the same reduced includes as the previous case.
                        factorTitleM = db.ResidAnbar_AmaniKhadamatiTitles
                                                    .Include(a => a.Hesab.Moaref)
                                                    .Include(a => a.Bazaryab)
                            .FirstOrDefault(a => a.ID == _ID);
                        break;
                }

                // Covers both an unknown ID and a kind outside the switch: the caller gets null
                // and a not-found message in err, and no report is built.
                if (factorTitleM == null)
                {
                    err = "رسید موجود نیست";
                    return null;
                }

                // Every arm must project the same property names, types and order so the compiler
                // merges them into one anonymous type; changing a single arm breaks the switch
                // expression's type. Each arm runs ToList before Select, so the projection runs in
                // memory, where the ?. operators are allowed. Rows are matched to the header
                // through FactorTitleID or the kind-specific title ID. Kinds outside the nine
                // cases have already returned at the not-found check, so the null arm is never
                // taken past that point.
                var details = _TypeFactor switch
                {
                    TypeMojudiat.FactorForush => db.SaleDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.FactorTitle)
                                                    .Where(a => a.FactorTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.FactorKharid => db.BuyDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.FactorTitle)
                                                    .Where(a => a.FactorTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.PishFactorForush => db.PishFactorForushDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.FactorTitle)
                                                    .Where(a => a.FactorTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.PishFactorKharid => db.PishFactorKharidDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.FactorTitle)
                                                    .Where(a => a.FactorTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.BargashtAzKharid => db.BargashtAzKharidDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.BargashtAzKharidTitle)
                                                    .Where(a => a.BargashtAzKharidTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.BargashtAzForush => db.BargashtAzForushDetails.Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.BargashtAzForushTitle)
                                                    .Where(a => a.BargashtAzForushTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.SamanehForushForush => db.SamaneForushFactorForushDetails
                                                .Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.FactorTitle)
                                                    .Where(a => a.FactorTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.HavalehAmaniKhadamati => db.HavalehAnbar_AmaniKhadamatiDetails
                                                .Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.HavalehAnbar_AmaniKhadamatiTitle)
                                                    .Where(a => a.HavalehAnbar_AmaniKhadamatiTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    TypeMojudiat.SafiBarnameh => db.ResidAnbar_AmaniKhadamatiDetails
                                                .Include(a => a.Kala.Vahed)
                                                .Include(a => a.Kala.Group)
                                                .Include(a => a.Kala.VahedhayeTarkibi)
                                                .Include(a => a.Anbar)
                                                .Include(a => a.VahedTarkibi)
                                                .Include(a => a.BasteBandi)
                                                .Include(a => a.ResidAnbar_AmaniKhadamatiTitle)
                                                    .Where(a => a.ResidAnbar_AmaniKhadamatiTitleID == factorTitleM.ID)
                                                    .ToList()
                                .Select(a => new
                                {
                                    RadifListDisplayID = a.OrderIndex, KalaName = a.Kala?.Name, KalaCode = a.Kala?.Code, GroupName = a.Kala?.Group?.Name, VahedName = a.Kala.Vahed?.Name, AnbarName = a.Anbar.Name,
                                    TozihKharid = string.IsNullOrEmpty(a.Tozihat) || !a.Tozihat.Contains("***Visitorcode=") ? a.Tozihat
                                    : (a.Tozihat.Substring(0, a.Tozihat.IndexOf("***Visitorcode=")) + "\r\n" + a.Tozihat.Substring(a.Tozihat.IndexOf("***Visitorcode="))),
                                    SerialNumberForooshgahi = a.Kala?.DefaultBarcode, Count = a.Qty, VahedTarkibiName = a.VahedTarkibi?.Name, CountVahedTarkibi = a.Qty / (a.VahedTarkibi?.Nesbat ?? 1), VahedCode = a.Kala.Vahed?.ID, HasBasteBandi = a.BasteBandi != null, BasteBandiName = a.BasteBandi?.Name,
                                    a.Fee, a.FeeMasrafKonandeh,
                                    CountHasPendar = a.Kala.CountHasPendar * 1000, OlaviatDarChap = a.Kala.OrderIndex, a.TakhfifVafari, a.TakhfifNaghdi, Mablagh = a.Tot1, FeeMasrafKonandehRadif = a.FeeMasrafKonandeh, FeeBadAzTakhfif = a.Tot2, FeeBadAzTakhfifBedunMasrafKonandeh = a.Tot2 - a.FeeMasrafKonandeh,
                                    a.DarsadTakhfif, FeeAfterTakhfif = a.Qty == 0 ? a.Fee : a.Tot2 / a.Qty, a.DarsadMaliat, MablaghMaliat = a.FeeMaliat, a.DarsadAvarez, MablaghAvarez = a.FeeAvarez, MablaghNahayi = a.Tot4 + a.FeeMasrafKonandeh,
                                    a.MablaghVazn, a.MablaghHajmi, MablaghGheimatHa = a.MablaghTedadGheimatHa + a.MablaghVaznGheimatHa + a.MablaghHajmiGheimatHa,
                                    CheckHasCount = a.Kala.Vahed?.IsConnectedToScale != true, a.Kala.CheckHasPrice, CheckHasWeight = a.Kala.Vahed?.IsConnectedToScale == true
                                })
                                .ToList(),
                    _ => null
                };

                // Visit is true only when the user's access string, normalised by
                // CorrectUserAccessFormat, passes HasUserAccess for the fixed codes 20, 5, 2, and
                // the customer account code does not start with the fixed prefix. This reads
                // factorTitleM.Hesab.Code, so the header's account must be loaded and must have a
                // code.
                bool hasAccess = CommonLib.PublicMethods.HasUserAccess(CommonLib.PublicMethods.CorrectUserAccessFormat(user.Access), 20, 5, 2)
                    && !factorTitleM.Hesab.Code.StartsWith("<excluded-code-prefix>");
                // The same flag also gates the balance computed next.
                dic.Add("Visit", hasAccess);
                // The balance is computed only when Visit is true and the kind is a sales or
                // purchase invoice or one of the two returns. These are the four kinds whose
                // header query includes SanadDetails; all other kinds, and users without access,
                // get 0m. CalcMandehHesab receives the customer account ID, the document's Shamsi
                // date and the smallest SanadTitleID among its accounting rows.
                dic.Add("MandeVisitor", hasAccess && _TypeFactor != TypeMojudiat.PishFactorForush && _TypeFactor != TypeMojudiat.PishFactorKharid
                    && _TypeFactor != TypeMojudiat.SamanehForushForush && _TypeFactor != TypeMojudiat.SafiBarnameh && _TypeFactor != TypeMojudiat.HavalehAmaniKhadamati
                    ? new Helper().CalcMandehHesab(factorTitleM.HesabID, null, db, "", factorTitleM.DateShamsi, true,
                            factorTitleM.SanadDetails.Min(a => a.SanadTitleID), false, false, false)
                    : 0m);
                // Always 0m in this method, whatever the document.
                dic.Add("AvarezBedehkar", 0m);
                // The kind is passed as its integer enum value, so templates compare it against
                // numbers.
                dic.Add("Type", (int)_TypeFactor);
                dic.Add("ID", factorTitleM.ID);
                dic.Add("SanadID", factorTitleM.SanadID);
                dic.Add("Serial", factorTitleM.Serial);
                dic.Add("Date", factorTitleM.DateShamsi);
                dic.Add("Tozihat_factor", factorTitleM.Tozihat);
                dic.Add("MyTozihat", factorTitleM.MyTozihat);
                // Common footer text is read from the database once per call and shared by both
                // reports.
                dic.Add("CommonTozihat", PublicMethods.ReadFactorForushCommonTozihat(db));
                // Spells out the grand total Tot4 in Persian words through NumberToText; row
                // amounts are not spelled out.
                dic.Add("Tot4Text", new CommonConverters().NumberToText(factorTitleM.Tot4, CommonLib.NumberToWordsLib.Language.Persian));
                // The _factor suffix separates these header-level discount, tax and duty values
                // from the row fields DarsadTakhfif, DarsadMaliat and DarsadAvarez registered in
                // Datas.
                dic.Add("DarsadTakhfif_factor", factorTitleM.DarsadTakhfif);
                dic.Add("DarsadMaliat_factor", factorTitleM.DarsadMaliat);
                dic.Add("DarsadAvarez_factor", factorTitleM.DarsadAvarez);
                dic.Add("FeeTakhfif_factor", factorTitleM.FeeTakhfif);
                dic.Add("FeeMaliat_factor", factorTitleM.FeeMaliat);
                dic.Add("FeeAvarez_factor", factorTitleM.FeeAvarez);
                dic.Add("Tot1", factorTitleM.Tot1);

                // CreateDateTime comes from BaseM, so every header type loaded above must derive
                // from BaseM or this cast throws InvalidCastException. The date is converted to a
                // Shamsi string here, while the next line passes the raw time of day.
                dic.Add("TimeShamsi_factor", CommonLib.DateHelper.MiladiToShamsi(((BaseM)factorTitleM).CreateDateTime));
                dic.Add("TimeOfDayFactor", ((BaseM)factorTitleM).CreateDateTime.TimeOfDay);

                // Carrier-account values fall back to "" for text and -1 for the ID when no
                // carrier account is attached or loaded, so a template sees -1 rather than null.
                dic.Add("FeeKarayehHaml", factorTitleM.FeeKarayehHaml);
                dic.Add("NameHesabBedehkarOrBestankarKarayehHaml", factorTitleM.HesabBedehkarOrBestankarKarayehHaml?.Name ?? "");
                dic.Add("CodeHesabBedehkarOrBestankarKarayehHaml", factorTitleM.HesabBedehkarOrBestankarKarayehHaml?.Code ?? "");
                dic.Add("CodeEghtesadiHesabBedehkarOrBestankarKarayehHaml", factorTitleM.HesabBedehkarOrBestankarKarayehHaml?.CodeEghtesadi ?? "");
                dic.Add("IDHesabBedehkarOrBestankarKarayehHaml", factorTitleM.HesabBedehkarOrBestankarKarayehHaml?.ID ?? -1);

                // Supervisor (Bazaryab) values follow the same fallback rule: empty strings, and
                // -1 for the ID.
                dic.Add("SarparastNameFactor", factorTitleM.Bazaryab?.Name ?? "");
                dic.Add("SarparastCodeFactor", factorTitleM.Bazaryab?.Code ?? "");
                dic.Add("SarparastIDFactor", factorTitleM.Bazaryab?.ID ?? -1);
                dic.Add("SarparastMob", factorTitleM.Bazaryab?.Mob ?? "");
                dic.Add("SarparastTel", factorTitleM.Bazaryab?.Tel ?? "");
                // Full plate number of the vehicle, or "" when there is none, as with the two
                // warehouse kinds whose headers do not include Mashin.
                dic.Add("MashinLicensePlate", factorTitleM.Mashin?.ShomarehPlakFull ?? "");

                // Only the Key of the A4 pattern setting is used here, even when the invoice is
                // later printed on A5 or label paper; the setting for the chosen page size is read
                // again below.
                var tup = PublicMethods.ReadOlguyeChapFactorA4(db, user);
                int TypeOlguye = tup.Key;

                // Pattern keys other than 4 and 5 pass straight through as TypeFish; for 4 and 5
                // the rows decide. Because CheckHasCount and CheckHasWeight are opposites for each
                // row, all counted rows give 0 and all scale rows give 1. Mixed rows give 2 when
                // every row has CheckHasPrice, else 3. Example: one scale item and one counted
                // item, both priced, give 2; add an unpriced row and it becomes 3. An empty row
                // list passes the first test and gives 0.
                dic.Add("TypeFish", TypeOlguye != 4 && TypeOlguye != 5 ? TypeOlguye
                    : details.All(a => a.CheckHasCount) && details.All(a => !a.CheckHasWeight) ? 0
                    : details.Any(a => a.CheckHasWeight) && details.All(a => !a.CheckHasCount) ? 1
                    : details.All(a => a.CheckHasPrice) && details.Any(a => a.CheckHasCount) ? 2 : 3);

                // Customer fields are copied as stored, so null phone, address or code values
                // reach the templates as null; unlike the Moaref fields below, there is no
                // fallback. Hesab is already known to be loaded, since Visit dereferenced it.
                dic.Add("Phone_customer", factorTitleM.Hesab.Tel);
                dic.Add("Name_customer", factorTitleM.Hesab.Name);
                dic.Add("Code_customer", factorTitleM.Hesab.Code);
                dic.Add("Mobile_customer", factorTitleM.Hesab.Mob);
                dic.Add("Address", factorTitleM.Hesab.Address);
                dic.Add("CodeEghtesadi_customer", factorTitleM.Hesab.CodeEghtesadi);
                dic.Add("Sahm", factorTitleM.Hesab.Sahm);
                // The customer's Moaref values use "" and -1 when the customer has none.
                dic.Add("NameMoaref", factorTitleM.Hesab.Moaref?.Name ?? "");
                dic.Add("CodeMoaref", factorTitleM.Hesab.Moaref?.Code ?? "");
                dic.Add("IDMoaref", factorTitleM.Hesab.Moaref?.ID ?? -1);
                dic.Add("MobMoaref", factorTitleM.Hesab.Moaref?.Mob ?? "");
                dic.Add("TelMoaref", factorTitleM.Hesab.Moaref?.Tel ?? "");

                // Reused for both templates; it holds whichever path was chosen last.
                string path = "";
                // Adds shared report variables for this connection and user through the ref
                // parameter. It runs before HasVisitor is added below, so it must not add that key
                // itself, or the later Add throws on the duplicate.
                PublicMethods.GetCommonReportVariables(_ConnectionString, user, ref dic);

                // Collects the invoice tuple first and then the slip tuple, so list position tells
                // them apart when both are requested.
                List<Tuple<StiReport, int, bool>> res2 = new List<Tuple<StiReport, int, bool>>();
                // Runs for every _IsFactor value except 2.
                if (_IsFactor != 2)
                {
                    // A user setting decides whether the supervisor is shown on the invoice; the
                    // slip branch replaces this key with its own setting.
                    dic.Add("HasVisitor", PublicMethods.ReadShowBazaryabInFactor(db, user));
                    // The default page size decides both which pattern setting is read and which
                    // bundled fallback template is used.
                    var typ = PublicMethods.ReadDefaultFactorForushPageSize(db, user);
                    var tup1 = typ == FactorForushSizeEnum.ISO_A4 ? PublicMethods.ReadOlguyeChapFactorA4(db, user) :
                        typ == FactorForushSizeEnum.ISO_A5 ? PublicMethods.ReadOlguyeChapFactorA5(db, user) :
                        PublicMethods.ReadOlguyeChapFactorFish(db, user);
                    // A pattern Key of 5 means the setting's Value is used as the template path.
                    // Any other Key falls back to a bundled file under res/print beneath the
                    // application base directory: the A4 file, the A5 file, or the third file for
                    // every other size.
                    path = tup1.Key == 5 ? tup1.Value :
                        AppDomain.CurrentDomain.BaseDirectory + (typ == FactorForushSizeEnum.ISO_A4 ? "res/print/definedflorrtablefactorbuy.mrt"
                        : typ == FactorForushSizeEnum.ISO_A5 ? "res/print/Float_Table_Factor_A5.mrt" : "res/print/acrosedflorrtablefactorbuy.mrt");
                    // Progress is not run in a separate thread; together with Render(false) below,
                    // no progress display is used.
                    StiReport fStiReport = new StiReport { UseProgressInThread = false };
                    // When the file is absent, the path is only stored in ReportFile and no layout
                    // is loaded from disk.
                    if (File.Exists(path))
                        fStiReport.Load(path);
                    else
                        fStiReport.ReportFile = path;

                    // Clears business objects held by the loaded template so that Datas,
                    // registered next, is the only row source.
                    fStiReport.BusinessObjectsStore.Clear();
                    // Rows are sorted by RadifListDisplayID, the detail OrderIndex. TozihKharid
                    // inserts a CRLF before the ***Visitorcode= marker, so "abc***Visitorcode=7"
                    // prints as "abc" and "***Visitorcode=7" on separate lines; null, empty or
                    // marker-free notes pass unchanged. FeeAfterTakhfif is Tot2 / Qty, so Tot2 900
                    // with Qty 3 gives 300, and it falls back to Fee when Qty is 0.
                    fStiReport.RegBusinessObject("Datas", details.OrderBy(a => a.RadifListDisplayID).ToList());
                    if (dic != null)
                        foreach (var item in dic)
                        {
                            // Removing first lets the dictionary value replace a variable the
                            // template already defines, taking the value's own type; variables the
                            // template lacks are simply added.
                            if (fStiReport.Dictionary.Variables.Contains(item.Key))
                                fStiReport.Dictionary.Variables.Remove(item.Key);
                            fStiReport.Dictionary.Variables.Add(item.Key, item.Value);
                        }
                    // Rendered now, while the context is open and before the dictionary changes
                    // for the slip, so the HasVisitor swap below does not touch this report.
                    fStiReport.Render(false);

                    // Kind code 3 with flag true for the Label_Fish page size, otherwise code 1
                    // with flag false.
                    res2.Add(new Tuple<StiReport, int, bool>(fStiReport, typ == FactorForushSizeEnum.Label_Fish ? 3 : 1,
                        typ == FactorForushSizeEnum.Label_Fish));
                }

                // Runs for every _IsFactor value except 1, so any value other than 1 and 2 builds
                // both reports from the same rows and dictionary.
                if (_IsFactor != 1)
                {
                    // Remove must come before Add when the invoice branch already added
                    // HasVisitor, because Dictionary.Add would throw on the existing key; when
                    // that branch was skipped, Remove just returns false.
                    dic.Remove("HasVisitor");
                    dic.Add("HasVisitor", PublicMethods.ReadShowBazaryabInHavaleh(db, user));
                    // The warehouse-slip pattern setting alone picks this template; the page-size
                    // setting read above is not used here.
                    var tup2 = PublicMethods.ReadOlguyeChapHavalehAnbar(db, user);
                    // Keys 2 and above take the setting's Value as the path; Key 0 uses the
                    // bundled A5 file and any other Key the bundled A4 file.
                    path = tup2.Key >= 2 ? tup2.Value : AppDomain.CurrentDomain.BaseDirectory + (tup2.Key == 0 ?
                        "res/print/FactorForushA5.mrt" : "res/print/FactorForushA4.mrt");
                    // A separate report instance, so the invoice tuple keeps its own rendered
                    // pages.
                    var fStiReport2 = new StiReport
                    {
                        UseProgressInThread = false
                    };
                    // Same load rule as the invoice: an absent file only sets ReportFile.
                    if (File.Exists(path))
                        fStiReport2.Load(path);
                    else
                        fStiReport2.ReportFile = path;

                    // Same clearing step as for the invoice, so only this method's rows feed the
                    // slip.
                    fStiReport2.BusinessObjectsStore.Clear();
                    // Same sorted rows as the invoice. CountVahedTarkibi divides Qty by the
                    // composite unit's Nesbat, so Qty 24 with Nesbat 12 gives 2, and the divisor
                    // is 1 without a composite unit. CountHasPendar is the item value times 1000.
                    // MablaghNahayi is Tot4 plus FeeMasrafKonandeh.
                    // FeeBadAzTakhfifBedunMasrafKonandeh is Tot2 minus FeeMasrafKonandeh.
                    // MablaghGheimatHa sums the count, weight and volume amounts.
                    fStiReport2.RegBusinessObject("Datas", details.OrderBy(a => a.RadifListDisplayID).ToList());
                    if (dic != null)
                        foreach (var item in dic)
                        {
                            // Same replace-or-add rule, now carrying the slip's HasVisitor value.
                            if (fStiReport2.Dictionary.Variables.Contains(item.Key))
                                fStiReport2.Dictionary.Variables.Remove(item.Key);
                            fStiReport2.Dictionary.Variables.Add(item.Key, item.Value);
                        }
                    // Rendered before the using block disposes the context.
                    fStiReport2.Render(false);
                    // Kind code 2; the flag is true only when the slip pattern Key is exactly 3,
                    // one of the keys that use a custom path.
                    res2.Add(new Tuple<StiReport, int, bool>(fStiReport2, 2, tup2.Key == 3));
                }

                // Reached only on success, so err ends up empty.
                m_err = "";
                // Holds one tuple when _IsFactor is 1 or 2, and two otherwise.
                res = res2;

            }
            // Copies the success message out after the context has been disposed.
            err = m_err;
            // Null is returned only through the earlier not-found path; otherwise this is the list
            // built above.
            return res;
        }
    }
}
