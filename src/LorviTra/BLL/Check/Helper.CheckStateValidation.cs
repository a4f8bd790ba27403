/*
 * Decides whether a check may take a new receive, pay, return, cash or collection step, by reading
 * its earlier SanadDetail rows. IsValidCheckTransactions tests where the new date sits in the
 * check's history, using its own short-lived DataContext. GetStateOfCheck and IsInCash then
 * classify the latest action, looked up against account lists from CommonStaticMethods and the
 * helper's shared DataContext. Most Can* methods first apply an IsMySelf rule, then run the
 * history test, fetch the last action with FindLastActionOfCheck, and classify it. They return a
 * bool and set ErrorMsg, which is empty on success and a message naming the check's serial and
 * bank on failure.
 */
using DataAccessLib.Models;
using System.Linq;
using LorviTra;
using DataAccessLib;


namespace LorviTra.BLL.Check
{
    public partial class Helper : System.IDisposable
    {
        #region Constructors
        #endregion


        #region Methods

        #region GetStateOfCheck

        /// <summary>
        /// برگرداندن وضعیت چک در یک سند خاص
        /// </summary>
        public CheckState GetStateOfCheck(CheckM _Check, SanadDetailM _LastAction)
        {
            #region Validate
            // With no prior action there is nothing to classify, so the check counts as having no
            // special state.
            if (_LastAction == null)
                return CheckState.None;
            #endregion

            //ایجاد متغیرهای موقت
            var _checksPayee = _Check.SahebHesab;
            // The last action's account decides the state below, together with whether the check's
            // SahebHesab IsMySelf and whether that action is a debit.
            var _lastActionHesab = _LastAction.Hesab;

            // Own checks are judged only against the ledger account tied to the check's bank;
            // other checks are judged against the bargashty account and account codes.
            if (_checksPayee.IsMySelf)
            {
                var _userBank = _checksPayee.Bank;
                var _userBankName = _userBank.Name;
                // These are candidate accounts, each linked to a bank through RelatedHesabBanki;
                // the one whose bank name equals the check's bank name is picked below.
                var _bothHesabhayeMoienBankha = CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext);

                // Bank names are matched as strings; First throws if no account in the list has a
                // bank with that name. A hit on the own bank account with a credit means Naghd,
                // and with a debit means None.
                if (_lastActionHesab.ID == _bothHesabhayeMoienBankha.First(i => i.RelatedHesabBanki.Bank.Name == _userBankName).ID)
                {
                    if (_LastAction.IsBedehkar)
                        return CheckState.None;
                    else
                        return CheckState.Naghd;
                }
            }
            else
            {
                // For another party's check, a debit to the bargashty account means Bargasht. A
                // debit to any account whose Code starts with "111" means Naghd. Every other case,
                // credits included, falls through to None.
                var _bargashtyAccount = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext);
                // The bargashty test runs first, so a bargashty account whose code also starts
                // with "111" still yields Bargasht.
                if (_lastActionHesab.ID == _bargashtyAccount.ID && _LastAction.IsBedehkar)
                    return CheckState.Bargasht;

                else if (_LastAction.IsBedehkar && _lastActionHesab.Code.StartsWith("111"))
                    return CheckState.Naghd;
            }

            // Reached when an own check's last action used a different account, or when another
            // party's check matched neither rule.
            return CheckState.None;
        }

        #endregion

        #region IsValidCheckTransactions
        /// <summary>
        /// بررسی اینکه می توانیم یک دریافت/پرداخت جدیدی انجام دهیم یا خیر
        /// اگر می خواهیم عمل جدیدی ثبت کنیم که بین سند موجود در تاریخچه می باشد 
        /// می بایست SanadID را برابر با صفر بفرستیم
        /// در غیر اینصورت می بایست SanadID سند مورد نظر را بفرستیم
        /// </summary>
        public bool IsValidCheckTransactions(
            CheckM _Check, string _DateShamsi, bool _IsBedehkar, long SanadID, string _ConnectionString)
        {
            // Opens a separate context from the given connection string instead of using the
            // helper's DataContext. Every caller passes the helper's own connection string.
            using (DataContext context = new DataContext(_ConnectionString))
            {
                // Builds one entry per sanad that touches this check: Distinct merges several
                // detail rows of the same sanad. Entries are sorted by date and then by
                // SanadTitleID, so the history has a fixed order even when dates tie. Dates are
                // compared as strings, so the order follows their text form.
                var transactions =
                    context.SanadDetails.Where(s => s.CheckID == _Check.ID).Select(s => new
                    {
                        DateShamsi = s.SanadTitle.DateShamsi,
                        SanadTitleID = s.SanadTitleID
                    }).Distinct().OrderBy(c => c.DateShamsi).ThenBy(c => c.SanadTitleID).ToList();
                // A SanadID of zero or less means a brand-new sanad, so only its place before or
                // after the history is checked, not its neighbours.
                if (SanadID <= 0)
                {
                    // A check with no history may only start on one side. An own check (IsMySelf
                    // true) needs a debit as its first entry, and another party's check needs a
                    // credit. For example, an IsMySelf check with _IsBedehkar false returns false
                    // here.
                    if (transactions.Count == 0)
                    {
                        return _Check.SahebHesab.IsMySelf == _IsBedehkar;
                    }
                    else
                    {
                        // Once the check has history, a new sanad is accepted unless its date
                        // compares as -1 against the earliest recorded date.
                        return _DateShamsi.CompareTo(transactions.FirstOrDefault().DateShamsi) != -1;
                    }
                }

                // Locates the sanad in the sorted history, inserting it first if needed, so its
                // neighbours can be compared with the new date.
                int index;
                while (true)
                {
                    // When no entry matches, FirstOrDefault yields null and IndexOf returns -1,
                    // which triggers the insert. A sanad already in the history keeps its stored
                    // date in the list.
                    index = transactions.IndexOf(transactions.Where(t => t.SanadTitleID == SanadID).FirstOrDefault());
                    if (index != -1)
                        break;

                    // The new entry carries the proposed date. After the list is re-sorted, the
                    // next loop pass finds it at its date-ordered position and ends the loop.
                    transactions.Add(new { DateShamsi = _DateShamsi, SanadTitleID = SanadID });
                    transactions = transactions.OrderBy(t => t.DateShamsi).ThenBy(t => t.SanadTitleID).ToList();
                }

                // The new date must not fall before the previous entry. On an equal date, the
                // sanad ID must not be smaller. Index 0 has no predecessor and passes.
                bool HistoryBefore = (index == 0 || _DateShamsi.CompareTo(transactions[index - 1].DateShamsi) > 0 ||
                (_DateShamsi.CompareTo(transactions[index - 1].DateShamsi) == 0 && SanadID >= transactions[index - 1].SanadTitleID));
                // The mirror rule for the following entry. For example, with history [(1400/01/10,
                // 5), (1400/02/01, 8)], moving sanad 5 to 1400/03/01 keeps it at index 0. Its next
                // entry's date is earlier than 1400/03/01, so HistoryAfter is false and the move
                // is rejected.
                bool HistoryAfter = (index == (transactions.Count - 1) || _DateShamsi.CompareTo(transactions[index + 1].DateShamsi) < 0 ||
                (_DateShamsi.CompareTo(transactions[index + 1].DateShamsi) == 0 && SanadID <= transactions[index + 1].SanadTitleID));

                // Both neighbours must agree; a lone entry passes both tests trivially.
                return HistoryBefore && HistoryAfter;
            }
        }
        #endregion

        #region CanPardakhtCheck
        /// <summary>
        /// بررسی می کند که آیا چک می تواند واگذار شود یا خیر
        /// در صورت عدم وجود پیغام خطا ، نوع خطا  را باز می گرداند
        /// </summary>

        public bool CanPardakhtCheck(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // The date is normalised before both the history test and the later string comparisons
            // with stored sanad dates.
            _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            // Payment is checked as a debit step in the history ordering.
            if (IsValidCheckTransactions(_Check, _DateShamsi, true, SanadID, DataContext.Database.Connection.ConnectionString))
            {
                // Unlike the later methods, this one passes the actual SanadID to
                // FindLastActionOfCheck rather than -1.
                SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, SanadID);

                // With no prior action, only an own check may be paid out; another party's check
                // is rejected.
                if (lastAction == null)
                {
                    if (_Check.SahebHesab.IsMySelf)
                    {
                        ErrorMsg = "";
                        return true;
                    }
                    else
                    {
                        ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به سند دیگری برده شده است";
                        return false;
                    }
                }
                else
                {
                    // The bargashty account is looked up on every call; its ID lets a returned
                    // check be paid on.
                    long bargashtyID = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext).ID;

                    // A last action on the bargashty account, or one that IsInCash accepts, is the
                    // only way to payment. Any other last action falls through to the rejection
                    // below.
                    if (lastAction.HesabID == bargashtyID || IsInCash(_Check, lastAction))
                    {
                        // A check already in the Naghd state cannot be paid again.
                        if (GetStateOfCheck(_Check, lastAction) != CheckState.Naghd)
                        {
                            // The date rule shared by the Can* methods. The last action's date
                            // must not be later than the new date. When editing an existing sanad
                            // (SanadID > 0) on the same date, that sanad must not have a smaller
                            // ID than the last action. For example, a last action on 1400/05/10 in
                            // sanad 12 rejects an edit of sanad 9 on 1400/05/10, but accepts a new
                            // sanad (SanadID 0) on that date.
                            if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                lastAction.SanadTitleID > SanadID))
                            {
                                ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت پرداخت چک {_Check.Serial}" +
                                      $" بانک {_Check.SahebHesab.Bank.Name} وجود ندارد";
                                return false;
                            }
                            ErrorMsg = "";
                            return true;
                        }
                        else
                        {
                            ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به حالت نقدی تغییر یافته است";
                            return false;
                        }
                    }
                    // Reached when the last action was neither on the bargashty account nor
                    // accepted by IsInCash.
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به سند دیگری برده شده است";
                    return false;
                }
            }
            else
            {
                // The history ordering failed, so the date or chosen side does not fit the check's
                // existing sanads.
                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                    " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                return false;
            }
        }

        #endregion

        #region CanDaryaftCheck

        /// <summary>
        /// بررسی می کند که آیا چک می تواند به بانک خود واگذار شود یا خیر
        /// در صورت عدم وجود پیغام خطا ، نوع خطا  را باز می گرداند
        /// </summary>

        public bool CanDaryaftCheck(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Same normalisation as in CanPardakhtCheck, done before any comparison.
            _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            // Receipt is checked as a credit step, the reverse of CanPardakhtCheck.
            if (IsValidCheckTransactions(_Check, _DateShamsi, false, SanadID, DataContext.Database.Connection.ConnectionString))
            {
                SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, SanadID);
                // With no prior action, only another party's check may be received; an own check
                // is rejected.
                if (lastAction == null)
                {
                    if (_Check.SahebHesab.IsMySelf)
                    {
                        ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} نمی تواند به حالت بانکی تغییر یابد";
                        return false;
                    }
                    else
                    {
                        ErrorMsg = "";
                        return true;
                    }
                }
                else
                {
                    // Receipt needs a last action that IsInCash rejects; a check IsInCash accepts
                    // falls to the rejection at the end of this branch.
                    if (!IsInCash(_Check, lastAction))
                    {
                        // Only state None qualifies; a Naghd or Bargasht state is reported as an
                        // earlier state change.
                        if (GetStateOfCheck(_Check, lastAction) == CheckState.None)
                        {
                            // Same date and same-day SanadTitleID ordering rule as in
                            // CanPardakhtCheck.
                            if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                (lastAction.SanadTitleID > SanadID)))
                            {
                                ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت دریافت چک {_Check.Serial}" +
                                       $" بانک {_Check.SahebHesab.Bank.Name} وجود ندارد";
                                return false;
                            }
                            ErrorMsg = "";
                            return true;
                        }
                        else
                        {
                            ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به حالت بانکی تغییر یافته است";
                            return false;
                        }
                    }

                    // Reached when IsInCash accepted the last action.
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به سند دیگری برده شده است";
                    return false;
                }
            }
            else
            {
                // Same history-ordering failure message as the other Can* methods.
                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                    " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                return false;
            }
        }

        #endregion

        #region IsInCash

        /// <summary>
        /// اصلی / بر می گرداند، اگر در وضعیت نقدی باشد، درست
        /// </summary>
        public bool IsInCash(CheckM _Check, SanadDetailM _LastAction)
        {
            // No action means not in cash, so callers that test IsInCash before GetStateOfCheck
            // fall to their rejection branch.
            if (_LastAction == null)
                return false;

            // For an own check, true only when the last action is a credit to an account other
            // than the check's own bank account. That pairing is the one GetStateOfCheck reports
            // as Naghd, so the two differ on purpose. For another party's check, true on any
            // credit. The bank lookup uses First, which throws if no bank name matches.
            return (_Check.SahebHesab.IsMySelf) ? 
                ((_LastAction.Hesab.ID != CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext).First(i => i.RelatedHesabBanki.Bank.Name == _Check.SahebHesab.Bank.Name).ID) && (!_LastAction.IsBedehkar)) : (!_LastAction.IsBedehkar);
        }

        #endregion

        #region CanSetCheckToBargasht
        /// <summary>
        /// بررسی می کند که آیا چک می تواند واگذار شود یا خیر
        /// در صورت عدم وجود پیغام خطا ، نوع خطا  را باز می گرداند
        /// </summary>

        public bool CanSetCheckToBargasht(CheckM _Check, long Hesab_Bedehkar_BestankarID, string _DateAmaliat, long SanadID, out string ErrorMsg)
        {
            // The side passed to the history test follows ownership: a credit for an own check and
            // a debit for another party's check, mirroring the first-entry rule in
            // IsValidCheckTransactions.
            if (IsValidCheckTransactions(_Check, _DateAmaliat, !_Check.SahebHesab.IsMySelf, SanadID, DataContext.Database.Connection.ConnectionString))
            {
                // -1 is passed here, as in the methods below, instead of the caller's SanadID. The
                // result is dereferenced at once, so this path expects the check to have a prior
                // action.
                SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);

                // The return date must not sort before the last action's date; equal dates pass.
                if (_DateAmaliat.CompareTo(lastAction.SanadTitle.DateShamsi) < 0)
                {
                    ErrorMsg = "حداقل زمان موجود در سند شماره " + lastAction.SanadTitle.DateShamsi + " - " + lastAction.SanadTitle.SanadID.ToString() +
                        " میباشد، این زمان باید کمتر از " + _DateAmaliat;
                    return false;
                }
                else if (!_Check.SahebHesab.IsMySelf)
                {
                    // Both lookups are needed only for another party's check, so they run inside
                    // this branch.
                    HesabM[] bothHesabhayeDarJary = CommonStaticMethods.FindHesabhayeDarJaryaneVosuleBankha(DataContext);
                    long bargashtyID = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext).ID;
                    // A credit as the last action needs no further check and is accepted.
                    if (lastAction.IsBedehkar)
                    {
                        // A received cheque last debited to an account other than returned
                        // cheques can only bounce back from a bank's in-collection account.
                        if (lastAction.HesabID != bargashtyID || Hesab_Bedehkar_BestankarID == bargashtyID)
                        {
                            // The debited account must be one of the listed accounts; the message
                            // names the last action's account.
                            if (bothHesabhayeDarJary.Where(h => h.ID == lastAction.HesabID).Count() == 0)
                            {
                                ErrorMsg = "حسابی که انتخاب کرده اید باید شامل به حساب " + lastAction.Hesab.Name + " باشد";
                                return false;
                            }
                        }
                    }

                    // Reached for another party's check when the last action was a credit, or a
                    // debit that passed the checks above.
                    ErrorMsg = "";
                    return true;
                }
                else
                {
                    // For an own check, the last action must have been a debit to allow a return.
                    if (!lastAction.IsBedehkar)
                    {
                        ErrorMsg = "حسابی که انتخاب کرده اید باید بدهکار باشد";
                        return false;
                    }
                    else
                    {
                        ErrorMsg = "";
                        return true;
                    }
                }
            }
            else
            {
                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                    " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                return false;
            }
        }

        #endregion

        #region CanSetOtherCheckToMyBank

        /// <summary>
        /// بررسی می کند که آیا چک پرداخت شده یا خیر
        /// </summary>
        /// <returns>در صورت عدم موجود بودن خطا ، خالی باز می گرداند</returns>

        public bool CanSetOtherCheckToMyBank(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Only another party's check can be placed in the own bank, so own checks are rejected
            // before any database work.
            if (_Check.SahebHesab.IsMySelf)
            {
                ErrorMsg = $"چک پرداخت بانک {_Check.SahebHesab.Bank.Name} نمی تواند به بانک خود ثبت شود";
                return false;
            }
            else
            {
                // Checked as a debit step in the history ordering.
                if (IsValidCheckTransactions(_Check, _DateShamsi, true, SanadID, DataContext.Database.Connection.ConnectionString))
                {
                    // The date is normalised after the history test here, so
                    // IsValidCheckTransactions receives it as the caller passed it.
                    SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);
                    _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
                    // A check with no prior sanad cannot take this step.
                    if (lastAction == null)
                    {
                        ErrorMsg = $"چک دریافت بانک {_Check.SahebHesab.Bank.Name} قبلا در هیچ سندی ثبت نشده است. امکان ثبت آن در حالت سابقه وجود ندارد";
                        return false;
                    }
                    else
                    {
                        // The acceptance path mirrors CanPardakhtCheck: a bargashty or in-cash
                        // last action that is not Naghd, with the date ordering rule.
                        long bargashtyID = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext).ID;

                        if (lastAction.HesabID == bargashtyID || IsInCash(_Check, lastAction))
                        {
                            if (GetStateOfCheck(_Check, lastAction) != CheckState.Naghd)
                            {
                                if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                    ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                    lastAction.SanadTitleID > SanadID))
                                {
                                    ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت دریافت چک {_Check.Serial}" +
                                          $" بانک {_Check.SahebHesab.Bank.Name} به حالت سابقه وجود ندارد";
                                    return false;
                                }
                                ErrorMsg = "";
                                return true;
                            }
                            else
                            {
                                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به حالت نقدی تغییر یافته است";
                                return false;
                            }
                        }
                        // Reached when the last action was neither bargashty nor accepted by
                        // IsInCash.
                        ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به سند دیگری برده شده است";
                        return false;
                    }
                }
                else
                {
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                        " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                    return false;
                }
            }
        }

        #endregion

        #region CanSetOtherCheckToNaghd

        /// <summary>
        /// بررسی می کند که آیا چک حالت نقدی پیدا می کند یا خیر
        /// </summary>
        /// <returns>در صورت عدم موجود بودن خطا ، خالی باز می گرداند</returns>

        public bool CanSetOtherCheckToNaghd(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Mirrors CanSetOtherCheckToMyBank step for step: own checks are rejected first, and
            // only the messages differ.
            if (_Check.SahebHesab.IsMySelf)
            {
                ErrorMsg = $"چک دریافت بانک {_Check.SahebHesab.Bank.Name} نمی تواند به حالت نقدی ثبت شود";
                return false;
            }
            else
            {
                // Checked as a debit step, with the date normalised only after this test.
                if (IsValidCheckTransactions(_Check, _DateShamsi, true, SanadID, DataContext.Database.Connection.ConnectionString))
                {
                    SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);
                    _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
                    if (lastAction == null)
                    {
                        ErrorMsg = $"چک دریافت بانک {_Check.SahebHesab.Bank.Name} قبلا در هیچ سندی ثبت نشده است. امکان ثبت آن در حالت سابقه وجود ندارد";
                        return false;
                    }
                    else
                    {
                        // A bargashty or in-cash last action that is not yet Naghd may move on,
                        // subject to the date rule.
                        long bargashtyID = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext).ID;

                        if (lastAction.HesabID == bargashtyID || IsInCash(_Check, lastAction))
                        {
                            if (GetStateOfCheck(_Check, lastAction) != CheckState.Naghd)
                            {
                                if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                    ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                    lastAction.SanadTitleID > SanadID))
                                {
                                    ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت دریافت چک {_Check.Serial}" +
                                          $" بانک {_Check.SahebHesab.Bank.Name} به حالت سابقه وجود ندارد";
                                    return false;
                                }
                                ErrorMsg = "";
                                return true;
                            }
                            else
                            {
                                // The message embeds the last action's sanad number, date and
                                // account.
                                ErrorMsg = $"چک شهریه به بانک {_Check.SahebHesab.Bank.Name} که در سند شماره {lastAction.SanadTitle.SanadID} با تاریخ {lastAction.SanadTitle.DateShamsi} به بدهکار {lastAction.Hesab} ثبت شده است قبلا به حالت نقدی تغییر یافته است";
                                return false;
                            }
                        }
                        // Reached when the last action was neither bargashty nor accepted by
                        // IsInCash; the message names the sanad, date and account involved.
                        ErrorMsg = $"چک شهریه به بانک {_Check.SahebHesab.Bank.Name} که در سند شماره {lastAction.SanadTitle.SanadID} با تاریخ {lastAction.SanadTitle.DateShamsi} به بدهکار {lastAction.Hesab.Name}  ثبت شده است، اولا به حالت بانکی تبدیل شده تا بعد مجددا ثبت نماید ";
                        return false;
                    }
                }
                else
                {
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                        " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                    return false;
                }
            }
        }

        #endregion

        #region CanSetMyCheckToNaghd

        /// <summary>
        /// بررسی می کند که آیا چک می تواند واگذار شود یا خیر
        /// در صورت عدم وجود پیغام خطا ، نوع خطا  را باز می گرداند
        /// </summary>

        public bool CanSetMyCheckToNaghd(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Only own checks qualify; others fall to the final rejection.
            if (_Check.SahebHesab.IsMySelf)
            {
                // Checked as a debit step in the history ordering.
                if (IsValidCheckTransactions(_Check, _DateShamsi, true, SanadID, DataContext.Database.Connection.ConnectionString))
                {
                    SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);
                    _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
                    // An own check with no prior action may be set to cash directly.
                    if (lastAction == null)
                    {
                        ErrorMsg = "";
                        return true;
                    }
                    else
                    {
                        // For an own check, IsInCash means a credit to an account other than its
                        // bank account, and GetStateOfCheck then reports None, so the state test
                        // below passes for such a last action.
                        if (IsInCash(_Check, lastAction))
                        {
                            if (GetStateOfCheck(_Check, lastAction) == CheckState.None)
                            {
                                if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                   ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                    (lastAction.SanadTitleID > SanadID)))
                                {
                                    ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت دریافت چک {_Check.Serial}" +
                                          $" بانک {_Check.SahebHesab.Bank.Name} به حالت سابقه وجود ندارد";
                                    return false;
                                }
                                ErrorMsg = "";
                                return true;
                            }
                            else
                            {
                                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} قبلا به حالت بانکی تغییر یافته است";
                                return false;
                            }
                        }

                        // Reached when IsInCash rejected the last action.
                        ErrorMsg = $"چک شهریه به بانک {_Check.SahebHesab.Bank.Name} که در سند شماره {lastAction.SanadTitle.SanadID} با تاریخ {lastAction.SanadTitle.DateShamsi} به بدهکار {lastAction.Hesab.Name}  ثبت شده است، اولا به حالت بانکی تبدیل شده تا بعد مجددا ثبت نماید ";
                        return false;
                    }
                }
                else
                {
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                        " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                    return false;
                }
            }
            else
            {
                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} شما در واقع چک پرداخت خود را در اختیار دارید";
                return false;
            }
        }

        #endregion

        #region CanPassMyCheck
        /// <summary>
        /// بررسی می کند که آیا چک پرداخت را می تواند واگذار شود یا خیر
        /// در صورت عدم وجود پیغام خطا ، نوع خطا  را باز می گرداند
        /// </summary>

        public bool CanPassMyCheck(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Only own checks can be passed this way.
            if (_Check.SahebHesab.IsMySelf)
            {
                // Checked as a credit step in the history ordering.
                if (IsValidCheckTransactions(_Check, _DateShamsi, false, SanadID, DataContext.Database.Connection.ConnectionString))
                {
                    SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);
                    // Passing needs an earlier recorded action; an unrecorded own check is
                    // rejected.
                    if (lastAction == null)
                    {
                        ErrorMsg = $"چک شهریه به بانک {_Check.SahebHesab.Bank.Name} قبلا در هیچ سندی ثبت نشده است " +
                            "و نمی تواند وضعیت دریافت پیدا کند";
                        return false;
                    }
                    else
                    {
                        // Any state other than None blocks the change. For an own check that means
                        // the last action was a credit to its bank account.
                        if (GetStateOfCheck(_Check, lastAction) != CheckState.None)
                        {
                            ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} در حالت نقدی نمی تواند تغییر وضعیت ثبت نماید";
                            return false;
                        }
                        else if (!lastAction.IsBedehkar)
                        {
                            ErrorMsg = $"آخرین عملیات ثبت شده چک شهریه {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} مربوط به" +
                                $" تاریخ {lastAction.SanadTitle.DateShamsi}" +
                                $" با حساب {lastAction.Hesab.Name}" +
                                $" می باشد، پس نمی تواند دیگر وضعیت دریافت پیدا کند";
                            return false;
                        }
                        else
                        {
                            // Only debit last actions in state None reach the date rule.
                            if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                                ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                                lastAction.SanadTitleID > SanadID))
                            {
                                ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت پرداخت چک {_Check.Serial}" +
                                  $" بانک {_Check.SahebHesab.Bank.Name} وجود ندارد";
                                return false;
                            }
                            ErrorMsg = "";
                            return true;
                        }
                    }
                }
                else
                {
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                        " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                    return false;
                }
            }
            else
            {
                ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} چک دریافت می باشد و نمی تواند به عنوان چک پرداخت تغییر وضعیت ثبت نماید";
                return false;
            }
        }

        #endregion

        #region CanVosulOtherCheck

        /// <summary>
        /// بررسی می کند که آیا چک می تواند واگذار شود یا خیر
        /// وصول چک دریافت از درون بانکها
        /// </summary>

        public bool CanVosulOtherCheck(CheckM _Check, string _DateShamsi, long SanadID, out string ErrorMsg)
        {
            // Collection applies only to another party's check.
            if (_Check.SahebHesab.IsMySelf)
            {
                ErrorMsg = $"چک خودم بانک {_Check.SahebHesab.Bank.Name} نمی تواند به عنوان چک دریافت چک ثبت شود.";
                return false;
            }
            else
            {
                // Checked as a debit step in the history ordering.
                if (IsValidCheckTransactions(_Check, _DateShamsi, true, SanadID, DataContext.Database.Connection.ConnectionString))
                {
                    SanadDetailM lastAction = this.FindLastActionOfCheck(_Check.ID, -1);

                    if (lastAction == null)
                    {
                        ErrorMsg = $"چک دریافت بانک {_Check.SahebHesab.Bank.Name} هنوز در هیچ سندی ثبت نشده است. ابتدا می بایست ثبت شود " +
                            "و بعد به عنوان چک وصول شده ثبت گردد";
                        return false;
                    }
                    else
                    {
                        // Here the date rule runs before the state test, so an out-of-order date
                        // is reported even for a Naghd or Bargasht check.
                        if (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 1 ||
                            ((SanadID > 0) && (lastAction.SanadTitle.DateShamsi.CompareTo(_DateShamsi) == 0) &&
                            lastAction.SanadTitleID > SanadID))
                        {
                            ErrorMsg = $"قبل از تاریخ {lastAction.SanadTitle.DateShamsi} سند شماره {lastAction.SanadTitle.SanadID} امکان ثبت وصول چک {_Check.Serial}" +
                                  $" بانک {_Check.SahebHesab.Bank.Name} وجود ندارد";
                            return false;
                        }

                        // Any state other than None stops collection.
                        if (GetStateOfCheck(_Check, lastAction) != CheckState.None)
                        {
                            ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} در حالت نقدی نمی تواند تغییر وضعیت ثبت نماید";
                            return false;
                        }

                        // The last action must be a debit to one of the accounts returned by
                        // FindHesabhayeDarJaryaneVosuleBankha. Membership uses Contains on the
                        // HesabM objects, not an ID comparison.
                        if (!lastAction.IsBedehkar || (!CommonStaticMethods.FindHesabhayeDarJaryaneVosuleBankha(DataContext).Contains(lastAction.Hesab)))
                        {
                            ErrorMsg = $"چک شهریه به بانک {_Check.SahebHesab.Bank.Name} می بایست به عنوان حساب بدهکار در جریان وصول شده باشد، " +
                                "تا توسط این فرم قابل وصول شدن باشد";
                            return false;
                        }

                        // All checks passed, so the caller may record the collection.
                        ErrorMsg = "";
                        return true;
                    }
                }
                else
                {
                    ErrorMsg = $"چک {_Check.Serial} بانک {_Check.SahebHesab.Bank.Name} ابتدا باید به بانک یا بدهکار خود و در نهایت باز به بانک یا بستانکار خود برگردد." +
                        " تاریخ با حساب انتخاب شده با تاریخچه چک مطابقت ندارد";
                    return false;
                }
            }
        }

        #endregion
        #endregion
    }
}
