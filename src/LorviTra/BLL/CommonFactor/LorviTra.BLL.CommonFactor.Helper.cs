/*
 * Rebuilds a saved document of one of four TypeMojudiat kinds by reading it back from db and
 * passing it through UpdateFactor again. RefreshFactor loads the header row and its detail rows
 * with their related entities, converts the details into the list UpdateFactor takes, and can
 * first replace the Fee on every detail line of one Kala. The header's stored amounts,
 * percentages, accounts, Serial, DateShamsi, notes and FormType go back unchanged, so the document
 * is saved again from its current stored data. The db field and GetString belong to the rest of
 * the partial Helper class.
 */
#nullable disable
using LorviTra.Models;
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using DataAccessLib;
using DataAccessLib.Interfaces;
using DataAccessLib.Models;

namespace LorviTra.BLL.CommonFactor;

public partial class Helper : IDisposable
{
    /// <summary>
    /// Reports the outcome as a status code: 0 when UpdateFactor returns false, 1 when it returns
    /// true, 2 when no header with _IDFactor exists for the chosen kind, and 3 when typeFactor is
    /// not one of the four handled kinds. _ErrorText comes from UpdateFactor for codes 0 and 1, and
    /// from GetString for codes 2 and 3. _CreateTransaction is only forwarded to UpdateFactor.
    /// </summary>
    public int RefreshFactor(long _IDFactor, TypeMojudiat typeFactor, out string _ErrorText, UserM _CurrentUser,
        bool _CreateTransaction = true, long _KalaID = -1, decimal _newFee = 0)
    {
        // Every case returns on each of its paths, so no case reaches the next one. The four
        // branches repeat one pattern and differ only in the tables they read and the foreign key
        // that links details to their header.
        switch (typeFactor)
        {
            case TypeMojudiat.FactorKharid:
                // A missing ID gives status 2 before any detail query runs, and the header that
                // FirstOrDefault loads below is then used without a null check.
                if (db.Buys.Any(x => x.ID == _IDFactor))
                {
                    // ToList runs the database query first, so the ordering by ID and the
                    // ToNewFactorDetail conversion happen in memory on the loaded entities.
                    // UpdateFactor therefore gets the lines in ascending ID order. Cast throws if
                    // a loaded row is not a BaseFactorDetailM.
                    var factorKharidDetails = db.BuyDetails
                        .Include(x => x.Kala.Vahed)
                        .Include(x => x.Kala.VahedhayeTarkibi)
                        .Include(x => x.Kala.PoorsantAfzayeshies)
                        .Include(x => x.Anbar)
                        .Include(x => x.BasteBandi)
                        .Include(x => x.VahedTarkibi)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle.Bazaryab)
                        .Include(x =>
                            x.RelatedBarnamehDetail.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml)
                        .Where(x => x.FactorTitleID == _IDFactor).ToList()
                        .OrderBy(x => x.ID)
                        .Cast<BaseFactorDetailM>().Select(x => x.ToNewFactorDetail()).ToList();
                    // The header is loaded with its navigation properties, because Hesab and the
                    // two nullable IDs passed below are read from them.
                    var factorKharidM = db.Buys
                        .Include(x => x.Mashin)
                        .Include(x => x.Hesab).Include(x => x.Bazaryab)
                        .Include(x => x.HesabBedehkarOrBestankarKarayehHaml)
                        .Include(x => x.Details).Include(x => x.SanadDetails)
                        .FirstOrDefault(x => x.ID == _IDFactor);
                    // The override runs only when an ID other than -1 and a nonzero fee are both
                    // given, so a _newFee of 0 leaves every line as stored. For example, _KalaID 5
                    // with _newFee 1200 sets Fee to 1200 on each detail whose Kala.ID is 5,
                    // however many there are, and leaves the other lines alone. It changes the
                    // converted list that is passed on.
                    if (_KalaID != -1 && _newFee != 0)
                        factorKharidDetails.Where(x => x.Kala.ID == _KalaID).ToList()
                            .ForEach(x => x.Fee = _newFee);
                    // The four literal zeros take the place of header values, and the three
                    // discarded outs are results this caller does not use. The ?.ID accesses pass
                    // null when the header has no HesabBedehkarOrBestankarKarayehHaml or no
                    // Bazaryab. The kind and the header's FormType are passed with _IDFactor to
                    // identify the document being saved.
                    if (!UpdateFactor(factorKharidM.Hesab, factorKharidM.FeeKarayehHaml,
                            factorKharidM.DarsadKarayehHaml,
                            factorKharidM.HesabBedehkarOrBestankarKarayehHaml?.ID,
                            factorKharidM.Bazaryab?.ID,
                            factorKharidM.PoorsantAfzayeshiBazaryab, factorKharidM.Serial, factorKharidM.DateShamsi,
                            0, 0, 0, 0, factorKharidM.FeeTakhfif, factorKharidM.FeeMaliat, factorKharidM.FeeAvarez,
                            factorKharidM.DarsadTakhfif, factorKharidM.DarsadMaliat,
                            factorKharidM.DarsadAvarez,
                            factorKharidDetails, factorKharidM.Tozihat, factorKharidM.MyTozihat,
                            out _, out _,
                            out _,
                            _IDFactor, out _ErrorText,
                            TypeMojudiat.FactorKharid, factorKharidM.FormType, _CurrentUser, _CreateTransaction))
                        return 0;
                    // On success, _ErrorText keeps whatever UpdateFactor assigned to it.
                    return 1;
                }

                // An out parameter must be assigned on every path, so the not-found branch sets it
                // from a resource string before returning 2.
                _ErrorText = GetString(792248);
                return 2;
            // Same steps as the FactorKharid branch, against Sales and SaleDetails, with details
            // still linked by FactorTitleID.
            case TypeMojudiat.FactorForush:
                if (db.Sales.Any(x => x.ID == _IDFactor))
                {
                    var factorForushDetails = db.SaleDetails
                        .Include(x => x.Kala.Vahed)
                        .Include(x => x.Kala.VahedhayeTarkibi)
                        .Include(x => x.Kala.PoorsantAfzayeshies)
                        .Include(x => x.Anbar)
                        .Include(x => x.BasteBandi)
                        .Include(x => x.VahedTarkibi)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle.Bazaryab)
                        .Include(x =>
                            x.RelatedBarnamehDetail.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml)
                        .Where(x => x.FactorTitleID == _IDFactor).ToList()
                        .OrderBy(x => x.ID).Cast<BaseFactorDetailM>()
                        .Select(x => x.ToNewFactorDetail()).ToList();
                    var factorForushM = db.Sales
                        .Include(x => x.Mashin)
                        .Include(x => x.Hesab)
                        .Include(x => x.Bazaryab)
                        .Include(x => x.HesabBedehkarOrBestankarKarayehHaml)
                        .Include(x => x.Details).Include(x => x.SanadDetails)
                        .FirstOrDefault(x => x.ID == _IDFactor);
                    // Matching on x.Kala.ID needs Kala loaded on each detail, which the Kala
                    // includes in the query above provide.
                    if (_KalaID != -1 && _newFee != 0)
                        factorForushDetails.Where(x => x.Kala.ID == _KalaID).ToList()
                            .ForEach(x => x.Fee = _newFee);
                    // Apart from the source header, the argument list is the same as in the
                    // FactorKharid branch, and the kind passed is FactorForush.
                    if (!UpdateFactor(factorForushM.Hesab, factorForushM.FeeKarayehHaml,
                            factorForushM.DarsadKarayehHaml,
                            factorForushM.HesabBedehkarOrBestankarKarayehHaml?.ID,
                            factorForushM.Bazaryab?.ID,
                            factorForushM.PoorsantAfzayeshiBazaryab, factorForushM.Serial,
                            factorForushM.DateShamsi,
                            0, 0, 0, 0, factorForushM.FeeTakhfif, factorForushM.FeeMaliat, factorForushM.FeeAvarez,
                            factorForushM.DarsadTakhfif, factorForushM.DarsadMaliat, factorForushM.DarsadAvarez,
                            factorForushDetails, factorForushM.Tozihat, factorForushM.MyTozihat, out _, out _,
                            out _,
                            _IDFactor, out _ErrorText, TypeMojudiat.FactorForush, factorForushM.FormType,
                            _CurrentUser, _CreateTransaction))
                        return 0;
                    return 1;
                }

                _ErrorText = GetString(792248);
                return 2;
            // Same steps again, but here details link to their header through
            // BargashtAzKharidTitleID instead of FactorTitleID.
            case TypeMojudiat.BargashtAzKharid:
                if (db.BargashtAzKharids.Any(x => x.ID == _IDFactor))
                {
                    var bargashtAzKharidDetails = db.BargashtAzKharidDetails
                        .Include(x => x.Kala.Vahed)
                        .Include(x => x.Kala.VahedhayeTarkibi)
                        .Include(x => x.Kala.PoorsantAfzayeshies)
                        .Include(x => x.Anbar)
                        .Include(x => x.BasteBandi)
                        .Include(x => x.VahedTarkibi)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle.Bazaryab)
                        .Include(x =>
                            x.RelatedBarnamehDetail.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml)
                        .Where(x => x.BargashtAzKharidTitleID == _IDFactor).ToList()
                        .OrderBy(x => x.ID).Cast<BaseFactorDetailM>()
                        .Select(x => x.ToNewFactorDetail()).ToList();
                    // Details and SanadDetails are included with the header here as in every
                    // branch, although this method reads neither from the header itself.
                    var bargashtAzKharidM = db.BargashtAzKharids
                        .Include(x => x.Mashin)
                        .Include(x => x.Hesab)
                        .Include(x => x.Bazaryab)
                        .Include(x => x.HesabBedehkarOrBestankarKarayehHaml)
                        .Include(x => x.Details)
                        .Include(x => x.SanadDetails)
                        .FirstOrDefault(x => x.ID == _IDFactor);
                    if (_KalaID != -1 && _newFee != 0)
                        bargashtAzKharidDetails.Where(x => x.Kala.ID == _KalaID).ToList()
                            .ForEach(x => x.Fee = _newFee);
                    // When UpdateFactor fails, _ErrorText holds its message and the method returns
                    // 0 without touching the detail list further.
                    if (!UpdateFactor(bargashtAzKharidM.Hesab, bargashtAzKharidM.FeeKarayehHaml,
                            bargashtAzKharidM.DarsadKarayehHaml,
                            bargashtAzKharidM.HesabBedehkarOrBestankarKarayehHaml?.ID,
                            bargashtAzKharidM.Bazaryab?.ID,
                            bargashtAzKharidM.PoorsantAfzayeshiBazaryab, bargashtAzKharidM.Serial,
                            bargashtAzKharidM.DateShamsi,
                            0, 0, 0, 0, bargashtAzKharidM.FeeTakhfif, bargashtAzKharidM.FeeMaliat,
                            bargashtAzKharidM.FeeAvarez, bargashtAzKharidM.DarsadTakhfif,
                            bargashtAzKharidM.DarsadMaliat, bargashtAzKharidM.DarsadAvarez,
                            bargashtAzKharidDetails, bargashtAzKharidM.Tozihat, bargashtAzKharidM.MyTozihat,
                            out _, out _,
                            out _,
                            _IDFactor, out _ErrorText,
                            TypeMojudiat.BargashtAzKharid, bargashtAzKharidM.FormType, _CurrentUser,
                            _CreateTransaction))
                        return 0;
                    return 1;
                }

                _ErrorText = GetString(792248);
                return 2;
            // Last handled kind. Its details link through BargashtAzForushTitleID.
            case TypeMojudiat.BargashtAzForush:
                if (db.BargashtAzForushs.Any(x => x.ID == _IDFactor))
                {
                    var bargashtAzForushDetails = db.BargashtAzForushDetails
                        .Include(x => x.Kala.Vahed)
                        .Include(x => x.Kala.VahedhayeTarkibi)
                        .Include(x => x.Kala.PoorsantAfzayeshies)
                        .Include(x => x.Anbar)
                        .Include(x => x.BasteBandi)
                        .Include(x => x.VahedTarkibi)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle)
                        .Include(x => x.RelatedBarnamehDetail.BarnamehTitle.Bazaryab)
                        .Include(x =>
                            x.RelatedBarnamehDetail.BarnamehTitle.HesabBedehkarOrBestankarKarayehHaml)
                        .Where(x => x.BargashtAzForushTitleID == _IDFactor).ToList()
                        .OrderBy(x => x.ID).Cast<BaseFactorDetailM>()
                        .Select(x => x.ToNewFactorDetail()).ToList();
                    var bargashtAzForushM = db.BargashtAzForushs.Include(x => x.Mashin)
                        .Include(x => x.Hesab).Include(x => x.Bazaryab)
                        .Include(x => x.HesabBedehkarOrBestankarKarayehHaml)
                        .Include(x => x.Details)
                        .Include(x => x.SanadDetails)
                        .FirstOrDefault(x => x.ID == _IDFactor);
                    // The fee override is applied the same way as in the other branches, only
                    // after the header has been loaded.
                    if (_KalaID != -1 && _newFee != 0)
                        bargashtAzForushDetails.Where(x => x.Kala.ID == _KalaID).ToList()
                            .ForEach(x => x.Fee = _newFee);
                    if (!UpdateFactor(bargashtAzForushM.Hesab, bargashtAzForushM.FeeKarayehHaml,
                            bargashtAzForushM.DarsadKarayehHaml,
                            bargashtAzForushM.HesabBedehkarOrBestankarKarayehHaml?.ID,
                            bargashtAzForushM.Bazaryab?.ID,
                            bargashtAzForushM.PoorsantAfzayeshiBazaryab, bargashtAzForushM.Serial,
                            bargashtAzForushM.DateShamsi,
                            0, 0, 0, 0, bargashtAzForushM.FeeTakhfif, bargashtAzForushM.FeeMaliat,
                            bargashtAzForushM.FeeAvarez, bargashtAzForushM.DarsadTakhfif,
                            bargashtAzForushM.DarsadMaliat, bargashtAzForushM.DarsadAvarez,
                            bargashtAzForushDetails, bargashtAzForushM.Tozihat, bargashtAzForushM.MyTozihat,
                            out _, out _, out _,
                            _IDFactor, out _ErrorText,
                            TypeMojudiat.BargashtAzForush, bargashtAzForushM.FormType, _CurrentUser,
                            _CreateTransaction))
                        return 0;
                    // Status 1 means the same here as in the other branches, so callers can handle
                    // all four kinds with one check.
                    return 1;
                }

                _ErrorText = GetString(792248);
                return 2;
        }

        // Reached for any TypeMojudiat value outside the four cases. It uses a different resource
        // string and status 3, which keeps an unsupported kind apart from a missing ID.
        _ErrorText = GetString(800060);
        return 3;
    }
}
