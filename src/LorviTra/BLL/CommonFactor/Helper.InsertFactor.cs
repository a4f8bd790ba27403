/*
 * Turns a header and its grid lines into a stored sale, purchase, return, pro-forma or service
 * document. It creates or reuses the header entity, sets its fields and vehicle, and turns each
 * grid line into a detail of the matching type. For invoices and returns, each line also updates
 * its warehouse's moving average and quantity as it is added. Header totals are summed from the
 * new lines plus the invoice-level amounts, and for those same four kinds a voucher is built from
 * the totals. A single SaveChanges writes everything; when the method opens its own transaction it
 * also rebuilds the kardex of the touched goods before committing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using CommonLib;
using LorviTra.Models;
using DataAccessLib.Interfaces;
using DataAccessLib.Models;

namespace LorviTra.BLL.CommonFactor
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// ثبت فاکتور جدید با ردیف ها، سند حسابداری و گردش موجودی کالا
        /// Saves a sale, purchase, sale return, purchase return, pro-forma, service receipt or service
        /// issue with its lines. Only invoices and returns get a balanced voucher and move stock:
        /// purchases and sales returns add to the warehouse, sales and purchase returns take from it.
        /// With _Factor and Sanad passed in (an edit, after Delete removed their lines) the header
        /// and voucher are reused; with _CreateTransaction false the caller owns the transaction and
        /// the kardex rebuild of RefreshableKalaMojudi.
        /// </summary>
        /// <param name="SanadSabtShod">true when a voucher was written for the document</param>
        /// <param name="_HavalehAnbar_AmaniKhadamatiTitles">issue slips linked to the invoice</param>
        /// <param name="_IsEdit">the call comes from UpdateFactor: a null receiver keeps the stored one</param>
        public bool InsertFactor(HesabM _Hesab, TahvilgirandehM _Tahvilgirandeh, decimal _FeeKarayehHaml, decimal _DarsadKarayehHaml, long? _HesabBedehkarOrBestankarKarayehHamlID, long? _BazaryabID, decimal _PoorsantAfzayeshiBazaryab
            , long _Serial, string DateShamsi, int _Plak1, int _Plak2, int _Plak3, int _Plak4, decimal _FeeTakhfif, decimal _FeeMaliat, decimal _FeeAvarez, decimal _DarsadTakhfif, decimal _DarsadMaliat, decimal _DarsadAvarez
            , IEnumerable<NewFactorDetailM> TmpDetails, string Tozihat, string MyTozihat
            , out long SanadID, out string ShomarehSanad, out string ShomarehFactor, out long? FactorID, out string ErrorMessage, out bool SanadSabtShod
            , TypeMojudiat _TypeFactor, TypeMojudiat _FormType, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi = null, SanadM Sanad = null, IFactorTitle _Factor = null
            , bool _CreateTransaction = true, IEnumerable<HavalehAnbar_AmaniKhadamatiTitleM> _HavalehAnbar_AmaniKhadamatiTitles = null, bool _IsEdit = false)
        {
            // The date is normalised first so the header, the voucher text and the stock repair
            // all use the padded form. An invalid date is left unchanged here and fails at the
            // ShamsiToMiladi call below.
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // A null list is replaced so pairs can always be added below. A list passed in by the
            // caller is filled in place, so a caller that owns the transaction can rebuild those
            // goods itself afterwards.
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            LorviTra.BLL.Kala.Helper Helper_Kala = new LorviTra.BLL.Kala.Helper();

            // Invoices and returns carry a voucher and a kardex; the other kinds only store lines.
            bool hasSanad = _TypeFactor == TypeMojudiat.FactorForush || _TypeFactor == TypeMojudiat.FactorKharid || _TypeFactor == TypeMojudiat.BargashtAzForush || _TypeFactor == TypeMojudiat.BargashtAzKharid;
            // Purchases and sales returns bring goods in.
            bool vorudi = _TypeFactor == TypeMojudiat.FactorKharid || _TypeFactor == TypeMojudiat.BargashtAzForush;
            // The account of the invoice is debited on sales and purchase returns, credited otherwise.
            bool hesabIsBedehkar = _TypeFactor == TypeMojudiat.FactorForush || _TypeFactor == TypeMojudiat.BargashtAzKharid;
            // Sales and sales returns: their lines are valued at the stock's value, and their
            // discount has its own account.
            bool forushi = _TypeFactor == TypeMojudiat.FactorForush || _TypeFactor == TypeMojudiat.BargashtAzForush;

            // With _CreateTransaction false, trans is null: nothing is committed, rolled back or
            // rebuilt here.
            using (var trans = _CreateTransaction ? db.Database.BeginTransaction() : null)
            {
                SanadM sanad = null;
                IFactorTitle factor = _Factor;
                try
                {
                    // ShamsiToMiladi also writes the formatted date back into DateShamsi. For an
                    // invalid date it returns null, .Value throws, and the catch turns that into a
                    // false result carrying the exception's message.
                    DateTime DateMiladi = DateHelper.ShamsiToMiladi(DateShamsi, out DateShamsi).Value;

                    // A passed-in header keeps its ID and its collections. Only a new header gets
                    // empty Details and link collections, whose types depend on the kind.
                    if (factor == null)
                    {
                        switch (_TypeFactor)
                        {
                            case TypeMojudiat.FactorForush: factor = new FactorForushM { Details = new List<FactorForushDetailM>(), HavalehAnbar_AmaniKhadamatiTitles = new List<HavalehAnbar_AmaniKhadamatiTitleM>(), PishFactorForushs = new List<PishFactorForushM>(), SanadDetails = new List<SanadDetailM>() }; break;
                            case TypeMojudiat.FactorKharid: factor = new FactorKharidM { Details = new List<FactorKharidDetailM>(), HavalehAnbar_AmaniKhadamatiTitles = new List<HavalehAnbar_AmaniKhadamatiTitleM>(), PishFactorKharids = new List<PishFactorKharidM>(), SanadDetails = new List<SanadDetailM>() }; break;
                            case TypeMojudiat.BargashtAzForush: factor = new BargashtAzForushM { Details = new List<BargashtAzForushDetailM>(), SanadDetails = new List<SanadDetailM>() }; break;
                            case TypeMojudiat.BargashtAzKharid: factor = new BargashtAzKharidM { Details = new List<BargashtAzKharidDetailM>(), SanadDetails = new List<SanadDetailM>() }; break;
                            case TypeMojudiat.PishFactorForush: factor = new PishFactorForushM { Details = new List<PishFactorForushDetailM>() }; break;
                            case TypeMojudiat.PishFactorKharid: factor = new PishFactorKharidM { Details = new List<PishFactorKharidDetailM>() }; break;
                            case TypeMojudiat.SafiBarnameh: factor = new ResidAnbar_AmaniKhadamatiTitleM { Details = new List<ResidAnbar_AmaniKhadamatiDetailM>() }; break;
                            case TypeMojudiat.HavalehAmaniKhadamati: factor = new HavalehAnbar_AmaniKhadamatiTitleM { Details = new List<HavalehAnbar_AmaniKhadamatiDetailM>() }; break;
                            // Any TypeMojudiat other than these eight throws, and the catch
                            // returns false with this message.
                            default: throw new Exception("این نوع فاکتور پشتیبانی نمی شود");
                        }
                    }

                    factor.HesabID = _Hesab.ID;
                    factor.Serial = _Serial;
                    factor.DateShamsi = DateShamsi;
                    factor.FormType = _FormType;
                    factor.Tozihat = Tozihat;
                    factor.MyTozihat = MyTozihat;
                    factor.FeeKarayehHaml = _FeeKarayehHaml;
                    factor.DarsadKarayehHaml = _DarsadKarayehHaml;
                    factor.HesabBedehkarOrBestankarKarayehHamlID = _HesabBedehkarOrBestankarKarayehHamlID;
                    factor.BazaryabID = _BazaryabID;
                    factor.PoorsantAfzayeshiBazaryab = _PoorsantAfzayeshiBazaryab;
                    factor.FeeTakhfif = _FeeTakhfif;
                    factor.FeeMaliat = _FeeMaliat;
                    factor.FeeAvarez = _FeeAvarez;
                    factor.DarsadTakhfif = _DarsadTakhfif;
                    factor.DarsadMaliat = _DarsadMaliat;
                    factor.DarsadAvarez = _DarsadAvarez;
                    // On a new document a null receiver still writes null into TahvilgirandehID.
                    if (_Tahvilgirandeh != null || !_IsEdit)
                        factor.TahvilgirandehID = _Tahvilgirandeh?.ID;

                    // If any plate part is non-zero, the vehicle whose four parts all match is
                    // reused, or a new one with an empty driver is created. When all parts are
                    // zero, both the navigation property and the foreign key are cleared so the
                    // vehicle is detached.
                    if (_Plak1 != 0 || _Plak2 != 0 || _Plak3 != 0 || _Plak4 != 0)
                        factor.Mashin = db.MashinInfos.FirstOrDefault(x => x.Plak1 == _Plak1 && x.Plak2 == _Plak2 && x.Plak3 == _Plak3 && x.Plak4 == _Plak4) ??
                            new MashinInfoM { Plak1 = _Plak1, Plak2 = _Plak2, Plak3 = _Plak3, Plak4 = _Plak4, Ranandeh = "" };
                    else
                    {
                        factor.Mashin = null;
                        factor.MashinID = null;
                    }

                    if (_HavalehAnbar_AmaniKhadamatiTitles != null)
                    {
                        // Only sales and purchase invoices hold issue-slip links. For other kinds
                        // linkedTitles is null and the passed slips are ignored; the Contains
                        // check stops a slip from being linked twice.
                        var linkedTitles = factor is FactorForushM ? (factor as FactorForushM).HavalehAnbar_AmaniKhadamatiTitles : (factor as FactorKharidM)?.HavalehAnbar_AmaniKhadamatiTitles;
                        foreach (var havaleh in _HavalehAnbar_AmaniKhadamatiTitles.ToList())
                            if (linkedTitles != null && !linkedTitles.Contains(havaleh))
                                linkedTitles.Add(havaleh);
                    }

                    // Lines keep their quantity in the base unit: 2 of a unit of 12 is stored as 24.
                    int orderIndex = 0;
                    // details holds only the lines added in this call. The totals and the voucher
                    // lines are computed from it.
                    var details = new List<BaseFactorDetailM>();
                    foreach (var x in TmpDetails)
                    {
                        // The detail is created with the header's own detail type and added to its
                        // Details before it is filled.
                        BaseFactorDetailM d = NewFactorDetailOfType(factor, _TypeFactor, x);
                        FillFactorDetail(d, x, ++orderIndex);
                        details.Add(d);

                        if (hasSanad)
                        {
                            // Goods coming in raise the moving average with their value: a purchase
                            // its net unit cost, a sale return the stock value at the invoice's date,
                            // which a sale also keeps; goods going out only lower the quantity.
                            if (_TypeFactor == TypeMojudiat.FactorKharid)
                                d.FeeKardeksKala = d.Qty == 0 ? 0 : d.Tot2 / d.Qty;
                            // The callback adjusts the stock row q_MojudiAnbar without saving.
                            // When the call returns true, the goods-warehouse pair is queued for a
                            // kardex rebuild. AnbarID.Value throws for a line with no warehouse,
                            // which fails the whole save.
                            if (!Helper_Kala.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, DateShamsi, DateMiladi, d.KalaID, d.AnbarID.Value, q_MojudiAnbar =>
                            {
                                // Sales and sales returns copy the stock's current average value
                                // onto the line, but only when the row has a warehouse.
                                if (q_MojudiAnbar.AnbarID != null && forushi)
                                    d.ArzeshRialiKala = q_MojudiAnbar.ArzeshRiali;
                                // A purchase enters at its net unit cost; for example, Tot2 1200
                                // over Qty 24 gives 50. A sales return enters at the stock value
                                // just copied onto the line.
                                decimal feeVorud = _TypeFactor == TypeMojudiat.FactorKharid ? d.FeeKardeksKala : d.ArzeshRialiKala;
                                if (vorudi)
                                {
                                    // Weighted average example: 10 in stock at 100, plus 5 coming
                                    // in at 130, gives (1000 + 650) / 15 = 110. With zero or
                                    // negative stock, the incoming value becomes the average.
                                    q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi <= 0m ? feeVorud : ((q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali) + (d.Qty * feeVorud)) / (q_MojudiAnbar.Mojudi + d.Qty);
                                    q_MojudiAnbar.Mojudi += d.Qty;
                                }
                                else
                                    q_MojudiAnbar.Mojudi -= d.Qty;
                            }))
                            {
                                // Each goods-warehouse pair is queued only once, however many
                                // lines use it.
                                if (RefreshableKalaMojudi.Count(m => m.Key == d.KalaID && m.Value == d.AnbarID.Value) == 0)
                                    RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(d.KalaID, d.AnbarID.Value));
                            }
                        }
                    }

                    // Invoice-level discount, tax and levy come on top of the lines' own.
                    decimal takhfif = details.Sum(d => d.FeeTakhfif) + _FeeTakhfif;
                    decimal maliat = details.Sum(d => d.FeeMaliat) + _FeeMaliat;
                    decimal avarez = details.Sum(d => d.FeeAvarez) + _FeeAvarez;
                    // Worked example: lines with Tot1 1000 and line discounts of 50, plus an
                    // invoice discount of 50, tax of 90 and levy of 30, give Tot2 900, Tot3 990
                    // and Tot4 1020.
                    factor.Tot1 = details.Sum(d => d.Tot1);
                    factor.Tot2 = factor.Tot1 - takhfif;
                    factor.Tot3 = factor.Tot2 + maliat;
                    factor.Tot4 = factor.Tot3 + avarez;

                    if (hasSanad)
                    {
                        // A reused voucher keeps its ID and number. A new one is created as
                        // automatic and balanced, with the form type that matches the kind.
                        sanad = Sanad ?? new SanadM
                        {
                            FormType = _TypeFactor == TypeMojudiat.FactorForush ? FormTypeE.Forush : _TypeFactor == TypeMojudiat.FactorKharid ? FormTypeE.Kharid : _TypeFactor == TypeMojudiat.BargashtAzForush ? FormTypeE.BargashtAzForush : FormTypeE.BargashtAzKharid,
                            IsManual = false,
                            IsMovazeneh = true,
                            Details = new ObservableCollection<SanadDetailM>()
                        };
                        // Only an Unchanged voucher is reloaded; one already modified or added
                        // keeps its in-memory values.
                        if (Sanad != null && db.Entry(Sanad).State == EntityState.Unchanged)
                        {
                            // The saved Delete left the reused voucher without lines, and the save
                            // took its number away: read it again and give the number back.
                            db.Entry(Sanad).Reload();
                            db.Entry(Sanad).Property(m => m.SanadID_1).IsModified = true;
                        }
                        string onvan = _TypeFactor == TypeMojudiat.FactorForush ? "فاکتور فروش" : _TypeFactor == TypeMojudiat.FactorKharid ? "فاکتور خرید" : _TypeFactor == TypeMojudiat.BargashtAzForush ? "برگشت از فروش" : "برگشت از خرید";
                        sanad.SanadType = _TypeFactor;
                        sanad.DateShamsi = DateShamsi;
                        sanad.Tozihat = "بابت " + onvan + " " + _Hesab.Name + " به تاریخ " + DateShamsi;
                        sanad.MyTozihat = MyTozihat;
                        // OrderID continues after any lines already on the voucher, or is 1 when
                        // it has none. Every invoice line shares this OrderID, and freight uses
                        // the next one.
                        int OrderID = sanad.Details.Count == 0 ? 1 : sanad.Details.Max(p => p.OrderID) + 1;

                        // The goods side: one line per warehouse on that warehouse's account.
                        var hesabhayeAnbar = _TypeFactor == TypeMojudiat.FactorForush ? Anbar.CommonStaticMethods.FindHesabhayeForushAnbarha(db)
                            : _TypeFactor == TypeMojudiat.FactorKharid ? Anbar.CommonStaticMethods.FindHesabhayeKharidAnbarha(db)
                            : _TypeFactor == TypeMojudiat.BargashtAzForush ? Anbar.CommonStaticMethods.FindHesabhayeBargashtAzForushAnbarha(db)
                            : Anbar.CommonStaticMethods.FindHesabhayeBargashtAzKharidAnbarha(db);
                        // Example: a sale with 600 in warehouse 1 and 400 in warehouse 2 gives two
                        // credit lines of 600 and 400. First throws when a warehouse has no
                        // account of the needed kind.
                        foreach (var anbar in details.GroupBy(d => d.AnbarID.Value))
                            sanad.Details.Add(NewFactorSanadDetail(factor, hesabhayeAnbar.First(h => h.RelatedAnbar.ID == anbar.Key).ID, anbar.Sum(d => d.Tot1), !hesabIsBedehkar, _TypeFactor, onvan, OrderID));

                        // Discount sits opposite the goods, tax and levy beside them; a special
                        // account of the invoice replaces the fixed one.
                        if (takhfif != 0)
                            sanad.Details.Add(NewFactorSanadDetail(factor, (hesabIsBedehkar ? factor.SpacialHesabBedehkarTakhfifID : factor.SpacialHesabBestankarTakhfifID)
                                ?? (forushi ? FactorForush.CommonStaticMethods.FindHesabTakhfifDarForush(db) : FactorKharid.CommonStaticMethods.FindHesabTakhfifDarKharid(db)).ID, takhfif, hesabIsBedehkar, TypeMojudiat.Takhfif, "تخفیف " + onvan, OrderID));
                        // Tax without a special account goes to the account
                        // FindHesabMaliatDarForush returns, on every kind. Which special account
                        // is used depends on the side the invoice account takes.
                        if (maliat != 0)
                            sanad.Details.Add(NewFactorSanadDetail(factor, (hesabIsBedehkar ? factor.SpacialHesabBestankarMaliatID : factor.SpacialHesabBedehkarMaliatID)
                                ?? FactorForush.CommonStaticMethods.FindHesabMaliatDarForush(db).ID, maliat, !hesabIsBedehkar, TypeMojudiat.None, "مالیات " + onvan, OrderID));
                        if (avarez != 0)
                            sanad.Details.Add(NewFactorSanadDetail(factor, (hesabIsBedehkar ? factor.SpacialHesabBestankarAvarezID : factor.SpacialHesabBedehkarAvarezID)
                                ?? FactorForush.CommonStaticMethods.FindHesabAvarezDarForush(db).ID, avarez, !hesabIsBedehkar, TypeMojudiat.None, "عوارض " + onvan, OrderID));
                        // The invoice account takes Tot4, which balances the voucher. On a sale
                        // with Tot1 1000, discount 100, tax 90 and levy 30, the debits 1020 + 100
                        // equal the credits 1000 + 90 + 30.
                        sanad.Details.Add(NewFactorSanadDetail(factor, _Hesab.ID, factor.Tot4, hesabIsBedehkar, _TypeFactor, onvan + " " + Tozihat, OrderID));

                        // Freight is charged to the invoice's account against the freight account.
                        if (_FeeKarayehHaml != 0 && _HesabBedehkarOrBestankarKarayehHamlID.HasValue)
                        {
                            // Freight adds an equal pair of lines, so the balance holds. Both
                            // lines are skipped when the fee is zero or no freight account is
                            // given.
                            sanad.Details.Add(NewFactorSanadDetail(factor, _Hesab.ID, _FeeKarayehHaml, hesabIsBedehkar, _TypeFactor, "کرایه حمل " + onvan, OrderID + 1));
                            sanad.Details.Add(NewFactorSanadDetail(factor, _HesabBedehkarOrBestankarKarayehHamlID.Value, _FeeKarayehHaml, !hesabIsBedehkar, TypeMojudiat.None, "کرایه حمل " + onvan, OrderID + 1));
                        }

                        // Detached means the voucher is new; a reused voucher is already tracked
                        // and is not added again.
                        if (db.Entry(sanad).State == EntityState.Detached)
                            db.Sanads.Add(sanad);
                    }

                    // db.Set(factor.GetType()) picks the entity set of the header's runtime type.
                    if (db.Entry(factor).State == EntityState.Detached)
                        db.Set(factor.GetType()).Add(factor);

                    // One SaveChanges writes the header, lines, voucher and stock rows together,
                    // passing the user's ID, or 0 when there is no user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (trans != null)
                    {
                        // The kardex rebuild runs only when this method owns the transaction,
                        // after the save and before the commit, so both commit or roll back
                        // together.
                        if (RefreshableKalaMojudi.Count > 0)
                            Helper_Kala.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, false, _CurrentUser, DateShamsi);
                        trans.Commit();
                    }

                    FactorID = factor.ID;
                    // ShomarehFactor takes the header's SanadID, not the voucher's number.
                    ShomarehFactor = factor.SanadID;
                    // Documents without a voucher report -1 and an empty number.
                    SanadID = sanad?.ID ?? -1;
                    ShomarehSanad = sanad?.SanadID ?? string.Empty;
                    SanadSabtShod = sanad != null;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // RejectChanges is called only for a transaction opened here. A caller's
                    // transaction is left for the caller to handle.
                    if (trans != null)
                        db.RejectChanges(trans);
                    ErrorMessage = ex.Message;
                    FactorID = null;
                    SanadID = -1;
                    ShomarehSanad = ShomarehFactor = string.Empty;
                    SanadSabtShod = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// A new line of the document's own detail type, added to its Details.
        /// </summary>
        private static BaseFactorDetailM NewFactorDetailOfType(IFactorTitle _Factor, TypeMojudiat _TypeFactor, NewFactorDetailM x)
        {
            // Each cast matches its case, so the header must be of the type InsertFactor creates
            // for the same kind. From InsertFactor the default branch is reached only by
            // HavalehAmaniKhadamati, because other kinds throw earlier.
            switch (_TypeFactor)
            {
                case TypeMojudiat.FactorForush:
                    // Sales lines also carry their link to a waybill line.
                    var forush = new FactorForushDetailM { RelatedBarnamehDetailID = x.RelatedBarnamehDetailID, RelatedBarnamehDetailIdentifier = x.RelatedBarnamehDetail_Identifier };
                    ((FactorForushM)_Factor).Details.Add(forush);
                    return forush;
                case TypeMojudiat.FactorKharid:
                    var kharid = new FactorKharidDetailM();
                    ((FactorKharidM)_Factor).Details.Add(kharid);
                    return kharid;
                case TypeMojudiat.BargashtAzForush:
                    var bargashtAzForush = new BargashtAzForushDetailM();
                    ((BargashtAzForushM)_Factor).Details.Add(bargashtAzForush);
                    return bargashtAzForush;
                case TypeMojudiat.BargashtAzKharid:
                    var bargashtAzKharid = new BargashtAzKharidDetailM();
                    ((BargashtAzKharidM)_Factor).Details.Add(bargashtAzKharid);
                    return bargashtAzKharid;
                case TypeMojudiat.PishFactorForush:
                    var pishForush = new PishFactorForushDetailM();
                    ((PishFactorForushM)_Factor).Details.Add(pishForush);
                    return pishForush;
                case TypeMojudiat.PishFactorKharid:
                    var pishKharid = new PishFactorKharidDetailM();
                    ((PishFactorKharidM)_Factor).Details.Add(pishKharid);
                    return pishKharid;
                case TypeMojudiat.SafiBarnameh:
                    // A line without an identifier gets a new Guid. Each received or paid service
                    // line is filled through FillFactorDetail and keeps its own OrderIndex.
                    var resid = new ResidAnbar_AmaniKhadamatiDetailM
                    {
                        _Identifier = x._Identifier ?? Guid.NewGuid(),
                        KhadamatDaryafties = x._OrginalKhadamat_Daryafti.Select(k => FillFactorDetail(new Anbar_Amani_KhadamatDaryaftiM(), k, k.OrderIndex)).ToList(),
                        KhadamatPardakhties = x._OrginalKhadamat_Pardakhti.Select(k => FillFactorDetail(new Anbar_Amani_KhadamatPardakhtiM(), k, k.OrderIndex)).ToList()
                    };
                    ((ResidAnbar_AmaniKhadamatiTitleM)_Factor).Details.Add(resid);
                    return resid;
                default:
                    var havaleh = new HavalehAnbar_AmaniKhadamatiDetailM
                    {
                        KhadamatDaryafties = x._OrginalKhadamat_Daryafti.Select(k => FillFactorDetail(new Anbar_Amani_KhadamatDaryaftiM(), k, k.OrderIndex)).ToList(),
                        KhadamatPardakhties = x._OrginalKhadamat_Pardakhti.Select(k => FillFactorDetail(new Anbar_Amani_KhadamatPardakhtiM(), k, k.OrderIndex)).ToList()
                    };
                    ((HavalehAnbar_AmaniKhadamatiTitleM)_Factor).Details.Add(havaleh);
                    return havaleh;
            }
        }

        /// <summary>
        /// Copies a grid line onto a stored line; the quantity goes to the base unit.
        /// </summary>
        private static T FillFactorDetail<T>(T d, NewFactorDetailM x, int _OrderIndex) where T : BaseFactorDetailM
        {
            VahedTarkibiM vahedTarkibi = x.Vahed as VahedTarkibiM;
            d.KalaID = x.Kala.ID;
            // The explicit AnbarID takes precedence over the Anbar object's ID.
            d.AnbarID = x.AnbarID ?? x.Anbar?.ID;
            d.VahedTarkibiID = vahedTarkibi?.ID;
            // Example: Qty 2 in a compound unit with Nesbat 12 is stored as 24; a plain unit
            // multiplies by 1.
            d.Qty = x.Qty * (vahedTarkibi == null ? 1 : vahedTarkibi.Nesbat);
            d.Fee = x.Fee;
            d.FeeKardeksKala = x.FeeKardeksKala;
            d.ArzeshRialiKala = x.ArzeshRialiInMianginMouzun;
            d.Tozihat = x.Sharh;
            d.MyTozihat = x.MyTozihat;
            d.DarsadTakhfif = x.DarsadTakhfif;
            d.FeeTakhfif = x.FeeTakhfif;
            d.DarsadMaliat = x.DarsadMaliat;
            d.FeeMaliat = x.FeeMaliat;
            d.DarsadAvarez = x.DarsadAvarez;
            d.FeeAvarez = x.FeeAvarez;
            d.DarsadPoorsant = x.DarsadPoorsant;
            d.FeePoorsant = x.FeePoorsant;
            d.Tot1 = x.Tot1;
            d.Tot2 = x.Tot2;
            d.Tot3 = x.Tot3;
            d.Tot4 = x.Tot4;
            d.QtyBasteBandi = x.QtyBasteBandi;
            d.BasteBandiID = x.BasteBandi?.ID;
            d.OrderIndex = _OrderIndex;
            return d;
        }

        /// <summary>
        /// A voucher line tied to the invoice or return it belongs to.
        /// </summary>
        private static SanadDetailM NewFactorSanadDetail(IFactorTitle _Factor, long _HesabID, decimal _Fee, bool _IsBedehkar, TypeMojudiat _Type, string _Tozihat, int _OrderID)
        {
            // Each as-cast is null except for the header's own type, so the line links to exactly
            // one document of the four kinds.
            return new SanadDetailM
            {
                HesabID = _HesabID,
                Fee = _Fee,
                IsBedehkar = _IsBedehkar,
                Type = _Type,
                Tozihat = _Tozihat,
                OrderID = _OrderID,
                FactorForush = _Factor as FactorForushM,
                FactorKharid = _Factor as FactorKharidM,
                BargashtAzForush = _Factor as BargashtAzForushM,
                BargashtAzKharid = _Factor as BargashtAzKharidM
            };
        }
    }
}
