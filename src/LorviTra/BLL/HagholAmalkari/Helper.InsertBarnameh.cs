/*
 * Saves a waybill-style record (BarnamehM) from form values, either as a new row or by updating a
 * _Factor the caller passes in, and may build a linked accounting voucher (SanadM) for its
 * deductions. The record gets the de-duplicated amers, plate-matched vehicle, goods lines and
 * totals. Deductions decide whether a voucher is built, and a hard-coded date decides its debit
 * layout. The outcome comes back through the out parameters.
 */
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.HagholAmalkari
{
    public partial class Helper : IDisposable
    {
        public bool InsertBarnameh(List<System.Collections.Generic.KeyValuePair<DataAccessLib.Models.HesabM, decimal>> _AmerInfos, DataAccessLib.Models.HesabM _Namayandeh,
            decimal _PoorsantNamayandeh, DataAccessLib.Models.HesabM _HesabBestankarHagholAmalkari, decimal _PoorsantHagholAmalkari, long _Serial, string DateShamsi, int _Plak1, int _Plak2, int _Plak3, int _Plak4,
            decimal _Vazn_Mabda, decimal _Vazn_Maghsad, decimal _VaznZarf, string _Time_Vorud, IEnumerable<LorviTra.Models.NewFactorDetailM> TmpDetails, string Tozihat, string MyTozihat, out Int64 SanadID, out string ShomarehSanad, out Int64? FactorID,
            out string ShomarehBarnameh, out string ErrorMessage, out bool ShowSavedInfo, IEnumerable<Tuple<DataAccessLib.Models.HesabM, decimal, string, DataAccessLib.Models.KosuratBarnamehTitleM>> _Kosurat, DataAccessLib.Models.UserM _CurrentUser,
            DataAccessLib.Models.SanadM Sanad = null, DataAccessLib.Models.BarnamehM _Factor = null)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // The comparison is on strings, so it orders dates only when both share the same
            // padded format, which is why the date is reformatted first; a date equal to the
            // cutoff gives false.
            bool IsBedehkarBesankar = DateShamsi.CompareTo("1399/03/01") == 1;

            // Pairs are grouped by their HesabM key and the first of each group is kept, so a
            // repeated amer counts once; the list then passes through
            // CalcFeeBedehiYaBestaniAmersAccordingToZarib with amount 0, and V1 and V3 become the
            // new key and value.
            _AmerInfos = PublicMethods.CalcFeeBedehiYaBestaniAmersAccordingToZarib(_AmerInfos.GroupBy(x => x.Key).Select(x => x.Select(y => new System.Collections.Generic.KeyValuePair<HesabM, decimal>(y.Key, y.Value)).First()).ToList(), 0, db, true).Select(x => new System.Collections.Generic.KeyValuePair<HesabM, decimal>(x.V1, x.V3)).ToList();

            bool result = false;
            string temp_string;
            List<BarnamehDetailM> Details;
            try
            {
                Details = TmpDetails.Select(x => new BarnamehDetailM()
                {
                    Kala = x.Kala,
                    BasteBandi = x.BasteBandi,
                    Qty = x.Qty,
                    Naviri = x.Naviri,
                    HajmKol = x.HajmKol,
                    Vazn = x.Vazn,
                    FaceSize = x.FaceSize,
                }).ToList();

                // Only the lines already on an edited record have BarnamehTitle set to null; the
                // freshly copied lines never had one.
                if (_Factor != null)
                    _Factor.Details?.ForEach(x => x.BarnamehTitle = null);
            }
            catch (Exception)
            {
                // Any failure while copying the lines returns false with -1 ids and an empty
                // ErrorMessage; the save failure below instead returns a null FactorID and the
                // exception text.
                SanadID = -1;
                FactorID = -1;
                ErrorMessage = "";
                ShomarehSanad = ShomarehBarnameh = temp_string = "";
                ShowSavedInfo = false;
                return result;
            }

            // A transaction is begun only for a new record; when editing, Trans is null, and the
            // Commit and RejectChanges calls are skipped.
            using (DbContextTransaction Trans = _Factor == null ? db.Database.BeginTransaction() : null)
            {
                BarnamehM m = _Factor ??
                    new BarnamehM() { Details = new List<BarnamehDetailM>(), Kosurats = new ObservableCollection<KosuratBarnamehM>() };
                m.DateShamsi = DateShamsi;
                m.FormType = TypeMojudiat.Barnameh;
                m.Serial = _Serial;
                m.Amers = _AmerInfos.Select(x => new AmerAndPoorsantM { HesabID = x.Key.ID, Darsad = x.Value }).ToList();
                m.AmersName = string.Join(TextSeperatorAmers, _AmerInfos.Select(x => x.Key.Name));
                m.BazaryabID = _Namayandeh?.ID;
                // With no _Namayandeh both the ID and the percentage are cleared, so a passed
                // _PoorsantNamayandeh of 5 is stored as 0.
                m.PoorsantAfzayeshiBazaryab = _Namayandeh == null ? 0 : _PoorsantNamayandeh;
                m.HesabBedehkarOrBestankarKarayehHamlID = _HesabBestankarHagholAmalkari?.ID;
                m.DarsadKarayehHaml = _HesabBestankarHagholAmalkari == null ? 0 : _PoorsantHagholAmalkari;
                m.Tozihat = Tozihat;
                m.MyTozihat = MyTozihat;
                m.Vazn_Mabda = _Vazn_Mabda;
                m.Vazn_Maghsad = _Vazn_Maghsad;
                m.VaznZarf = _VaznZarf;
                m.Time_Vorud = _Time_Vorud;
                // DefaultIfEmpty makes an empty list sum to 0; deductions of 100 and 250 give 350.
                m.FeeTakhfif = _Kosurat.Select(x => x.Item2).DefaultIfEmpty().Sum(x => x);

                // All four plate parts at 0 mean no vehicle; otherwise an existing MashinInfos row
                // matching all four parts is reused, or a new one is created with an empty driver.
                if (_Plak1 != 0 || _Plak2 != 0 || _Plak3 != 0 || _Plak4 != 0)
                    m.Mashin = db.MashinInfos.FirstOrDefault(x => x.Plak1 == _Plak1 && x.Plak2 == _Plak2 && x.Plak3 == _Plak3 && x.Plak4 == _Plak4) ??
                        new MashinInfoM { Plak1 = _Plak1, Plak2 = _Plak2, Plak3 = _Plak3, Plak4 = _Plak4, Ranandeh = "" };
                else m.Mashin = null;

                // Lines without goods, or whose goods have ID 0, are dropped, and the rest are
                // appended to any lines m already holds.
                m.Details.AddRange(Details.Where(x => x.Kala != null && x.Kala.ID != 0));
                SanadM sanad = null;
                // Only when deductions exist is a voucher built; m is then not added to Barnamehha
                // here, and in the dated branch it is reached through the detail's Barnameh
                // reference.
                if (_Kosurat.Count() > 0)
                {
                    // Old deduction rows of an edited record are deleted and the collection
                    // cleared before new voucher lines are written.
                    if (_Factor != null)
                        db.KosuratBarnamehs.RemoveRange(_Factor.Kosurats);
                    m.Kosurats.Clear();
                    string amnames = string.Join(TextSeperatorAmers, _AmerInfos.Select(x => x.Key.Name));
                    sanad = Sanad ?? new SanadM() { FormType = FormTypeE.Barnameh, IsManual = false, Details = new ObservableCollection<SanadDetailM>(), SanadType = TypeMojudiat.Barnameh };
                    if (Sanad != null && db.Entry(Sanad).State == EntityState.Unchanged)
                    {
                        // The saved DeleteBarnameh left the reused voucher without lines, and the
                        // save took its number away: read it again and give the number back.
                        db.Entry(Sanad).Reload();
                        db.Entry(Sanad).Property(x => x.SanadID_1).IsModified = true;
                    }
                    sanad.DateShamsi = DateShamsi;
                    sanad.Tozihat = $"بابت مبلغ نقدی برنامه کارگران به حساب کارگران{amnames}";
                    sanad.MyTozihat = MyTozihat;
                    long HagholAmalkari = PublicMethods.ReadHesabVaseteHagholAmalkari(db).ID;
                    // After the cutoff, one debit line on the intermediary account carries the
                    // whole total, e.g. 350 for deductions of 100 and 250; before it, the total is
                    // split across amers and each V1 group gets its own lines.
                    if (IsBedehkarBesankar)
                        sanad.Details.Add(new SanadDetailM { HesabID = HagholAmalkari, Tozihat = "برنامه انباربری", Fee = _Kosurat.Select(x => x.Item2).DefaultIfEmpty().Sum(x => x), IsBedehkar = true, OrderID = 1, Type = TypeMojudiat.Barnameh, Barnameh = m });
                    else PublicMethods.CalcFeeBedehiYaBestaniAmersAccordingToZarib(_AmerInfos, _Kosurat.Select(x => x.Item2).DefaultIfEmpty().Sum(x => x), db, true).GroupBy(x => x.V1)
                            .ToList()
                            .ForEach(x => m.InsertSanadDetailForAmer(sanad, x));
                    _Kosurat.ToList().ForEach(x => m.InsertSanadDetailForSanad(sanad, x));
                    // A reused voucher is already tracked, so only a new one is added.
                    if (db.Entry(sanad).State == EntityState.Detached)
                        db.Sanads.Add(sanad);
                }
                else if (db.Entry(m).State == EntityState.Detached)
                    db.Barnamehha.Add(m);
                try
                {
                    // The current user's ID is passed to SaveChanges, or 0 when there is no user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    Trans?.Commit();
                    FactorID = m.ID;
                    // The record's number is read from m.SanadID, which is filled only once the
                    // save has run.
                    ShomarehBarnameh = m.SanadID;
                    SanadID = sanad?.ID ?? 0;
                    ShomarehSanad = sanad?.SanadID ?? string.Empty;
                    ErrorMessage = string.Empty;
                    ShowSavedInfo = sanad != null;
                    return true;
                }
                catch (Exception ex)
                {
                    // When editing, nothing is rolled back here and the context keeps the pending
                    // changes.
                    if (Trans != null)
                        db.RejectChanges(Trans);
                    ErrorMessage = ex.Message;
                    FactorID = null;
                    SanadID = -1;
                    ShomarehSanad = ShomarehBarnameh = temp_string = string.Empty;
                    ShowSavedInfo = false;
                    return false;
                }
            }
        }
    }
}
