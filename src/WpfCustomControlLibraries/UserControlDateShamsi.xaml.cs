/*
 * Edits a Shamsi date as three text boxes for day, month and year, and keeps them in step with one
 * Date string in yyyy/MM/dd form. A new Date is checked and normalized through DateHelper, then
 * split into Day, Month and Year. A change to any part is clamped and joined back into Date, which
 * stays empty until all three parts are set. The copy_is_allowed flag stops these cross-updates
 * from re-running each other's callbacks. Key handlers limit input, move between boxes and step
 * values; focus-loss and Loaded handlers fill blanks from the current Shamsi date, and
 * IDataErrorInfo reports range errors for each part.
 */
using CommonLib;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace WpfCustomControlLibraries
{
    /// <summary>
    /// Interaction logic for UserControlDateShamsi.xaml
    /// </summary>
    public partial class UserControlDateShamsi : Border, IDataErrorInfo
    {
        /// <summary>
        /// Reentrancy guard shared by the Date, Year, Month and Day change callbacks. Each callback
        /// returns at once while it is false, and sets it false while it writes the other
        /// properties, so those writes are stored as given and not normalized again. Each callback
        /// sets it back to true when it finishes.
        /// </summary>
        bool copy_is_allowed = true;

        #region vars

        #region VarFillBehaviorOnLoad
        /// <summary>
        /// Decides what main_brd_Loaded does with an invalid Date. The default
        /// FillWithDateShamsiOfAccounting acts the same as FillWithCurrentShamsiDate there.
        /// </summary>
        public static readonly DependencyProperty FillBehaviorOnLoadProperty = DependencyProperty.Register(nameof(FillBehaviorOnLoad), typeof(DateShamsiFillBehaviorOnLoad), typeof(UserControlDateShamsi), new PropertyMetadata(DateShamsiFillBehaviorOnLoad.FillWithDateShamsiOfAccounting));
        public DateShamsiFillBehaviorOnLoad FillBehaviorOnLoad
        {
            get { return (DateShamsiFillBehaviorOnLoad)GetValue(FillBehaviorOnLoadProperty); }
            set { SetValue(FillBehaviorOnLoadProperty, value); }
        }
        #endregion

        #region VarFillBehaviorOnLostFocus
        /// <summary>
        /// Decides how the part boxes are completed when they lose focus, and how the Year error
        /// check expands a short year. Both fill modes use the current Shamsi date; NoFill keeps
        /// the typed text.
        /// </summary>
        public static readonly DependencyProperty FillBehaviorOnLostFocusProperty = DependencyProperty.Register(nameof(FillBehaviorOnLostFocus), typeof(DateShamsiFillBehaviorOnLostFocus), typeof(UserControlDateShamsi), new PropertyMetadata(DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting));
        public DateShamsiFillBehaviorOnLostFocus FillBehaviorOnLostFocus
        {
            get { return (DateShamsiFillBehaviorOnLostFocus)GetValue(FillBehaviorOnLostFocusProperty); }
            set { SetValue(FillBehaviorOnLostFocusProperty, value); }
        }
        #endregion

        #region VarForeground
        /// <summary>
        /// Border has no Foreground of its own, so this is a new property on this control with a
        /// black default, not an override.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register(nameof(Foreground), typeof(Brush), typeof(UserControlDateShamsi), new PropertyMetadata(Brushes.Black));
        [TypeConverter(typeof(System.Windows.Media.BrushConverter))]
        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }
        #endregion

        #region VarFontFamily
        /// <summary>
        /// Like Foreground, the font properties are declared here because Border has none. Their
        /// defaults are a fixed font name, size 12 and bold weight.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register(nameof(FontFamily), typeof(FontFamily), typeof(UserControlDateShamsi), new PropertyMetadata(new FontFamily("Shaghayegh Nastaligh")));
        [Localizability(LocalizationCategory.Font)]
        [TypeConverter(typeof(System.Windows.Media.FontFamilyConverter))]
        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        #endregion

        #region VarFontSize
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register(nameof(FontSize), typeof(double), typeof(UserControlDateShamsi), new PropertyMetadata(double.Parse("12")));
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        #endregion

        #region VarFontWeight
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register(nameof(FontWeight), typeof(FontWeight), typeof(UserControlDateShamsi), new PropertyMetadata(FontWeights.Bold));
        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }
        #endregion

        #region VarDate
        /// <summary>
        /// Full date as a yyyy/MM/dd string, two-way by default. DateValidationCallback accepts
        /// every value, null included, so normalization happens only in OnDatePropertyChanged.
        /// </summary>
        public static readonly DependencyProperty DateProperty = DependencyProperty.Register(nameof(Date), typeof(string), typeof(UserControlDateShamsi), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnDatePropertyChanged)), new ValidateValueCallback(DateValidationCallback));
        public string Date
        {
            get { return (string)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }
        /// <summary>
        /// Normalizes a new Date and spreads it into Day, Month and Year. An invalid or empty value
        /// becomes empty. If normalizing changed the text, the guard is reopened and Date is set
        /// again, so the nested call does the work. Otherwise the parts are read from fixed
        /// offsets, the year is clamped, and the date is rebuilt and checked again.
        /// </summary>
        private static void OnDatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A Date write made by another callback while the guard is closed is stored without
            // passing through this method again.
            if (!((d as UserControlDateShamsi).copy_is_allowed)) { return; }
            (d as UserControlDateShamsi).copy_is_allowed = false;

            string temp_string = e.NewValue?.ToString();
            // Empty stays empty, text that IsValidShamsiDate rejects becomes empty, and a valid
            // date goes through CorrectShamsiDateFormat.
            temp_string = string.IsNullOrEmpty(temp_string) ? string.Empty : (DateHelper.IsValidShamsiDate(temp_string) ? DateHelper.CorrectShamsiDateFormat(temp_string) : string.Empty);
            // The comparison shows whether normalizing changed anything. Null counts as empty, so
            // a null or empty value does not start a second round.
            if ((e.NewValue?.ToString() ?? string.Empty) != temp_string)
            {
                (d as UserControlDateShamsi).copy_is_allowed = true;

                (d as UserControlDateShamsi).Date = temp_string;

                // The nested assignment has already split the value, pushed it to the source and
                // reopened the guard, so nothing is left to do here.
                return;
            }
            else
            {
                // An empty Date clears all three parts. The guard is closed, so these writes do
                // not send Date back through the part callbacks.
                if (string.IsNullOrEmpty(temp_string))
                {
                    (d as UserControlDateShamsi).Day = (d as UserControlDateShamsi).Month = (d as UserControlDateShamsi).Year = string.Empty;
                }
                else
                {
                    // Fixed offsets assume the yyyy/MM/dd layout: the year starts at 0, the month
                    // at 5 and the day at 8.
                    int temp_int;

                    // An unparseable day or month falls back to 1.
                    temp_int = int.TryParse(temp_string.Substring(8, 2), out temp_int) ? temp_int : 1;
                    var day = temp_int;

                    temp_int = int.TryParse(temp_string.Substring(5, 2), out temp_int) ? temp_int : 1;
                    var month = temp_int;

                    // An unparseable year falls back to the current Shamsi year.
                    temp_int = int.TryParse(temp_string.Substring(0, 4), out temp_int) ? temp_int : int.Parse(DateHelper.GetCurrentDateShamsi().Substring(0, 4));
                    // Clamps the year to MinYear..MaxYear. With the defaults 0 and 1999, a year of
                    // 2005 becomes 1999 and 1400 is kept.
                    var year = Math.Max(Math.Min((d as UserControlDateShamsi).MaxYear, temp_int), (d as UserControlDateShamsi).MinYear);

                    // Example: year 1400, month 7 and day 5 give "1400/07/05".
                    temp_string = year.ToString("0000") + "/" + month.ToString("00") + "/" + day.ToString("00");
                    // If the rebuilt date fails IsValidShamsiDate after clamping, Date becomes
                    // empty.
                    temp_string = string.IsNullOrEmpty(temp_string) ? string.Empty : (DateHelper.IsValidShamsiDate(temp_string) ? DateHelper.CorrectShamsiDateFormat(temp_string) : string.Empty);
                    (d as UserControlDateShamsi).Date = temp_string;
                    // The parts are refreshed only for a non-empty result. On an empty result the
                    // earlier part values stay as they were.
                    if (!string.IsNullOrWhiteSpace(temp_string))
                    {
                        (d as UserControlDateShamsi).Day = temp_string.Substring(8, 2);
                        (d as UserControlDateShamsi).Month = temp_string.Substring(5, 2);
                        (d as UserControlDateShamsi).Year = temp_string.Substring(0, 4);
                    }
                }
            }


            System.Windows.Data.BindingExpression binding_check;
            object binded_object;
            // When Date is bound and the source resolves, the final Date is written straight into
            // the source property by reflection. Date may have been reassigned above while the
            // guard was closed, so this makes the source get the value computed here. If
            // GetProperty finds no such property, nothing is written.
            if ((binding_check = (d as UserControlDateShamsi).GetBindingExpression(DateProperty)) != null && (binded_object = binding_check.ResolvedSource) != null && !string.IsNullOrWhiteSpace(binding_check.ResolvedSourcePropertyName))
            {
                (binded_object.GetType().GetProperty(binding_check.ResolvedSourcePropertyName))?.SetValue(binded_object, (d as UserControlDateShamsi).Date);
            }

            (d as UserControlDateShamsi).copy_is_allowed = true;
        }
        /// <summary>
        /// Accepts any value. Bad dates are turned into empty strings by OnDatePropertyChanged, not
        /// rejected here.
        /// </summary>
        private static bool DateValidationCallback(object value)
        {
            return true;
        }
        #endregion

        #region VarMaxYear
        /// <summary>
        /// Upper year bound, default 1999. It is applied when Date changes, when the year box is
        /// unfocused or loses focus, by the Up key and by the Year error check.
        /// </summary>
        public static readonly DependencyProperty MaxYearProperty = DependencyProperty.Register(nameof(MaxYear), typeof(int), typeof(UserControlDateShamsi), new PropertyMetadata(1999));
        public int MaxYear
        {
            get { return (int)GetValue(MaxYearProperty); }
            set { SetValue(MaxYearProperty, value); }
        }
        #endregion

        #region VarMinYear
        /// <summary>
        /// Lower year bound, default 0, applied at the same points as MaxYear, with the Down key in
        /// place of Up.
        /// </summary>
        public static readonly DependencyProperty MinYearProperty = DependencyProperty.Register(nameof(MinYear), typeof(int), typeof(UserControlDateShamsi), new PropertyMetadata(0));
        public int MinYear
        {
            get { return (int)GetValue(MinYearProperty); }
            set { SetValue(MinYearProperty, value); }
        }
        #endregion

        #region VarYear
        /// <summary>
        /// Year part as text. YearValidationCallback rejects non-numeric text, so the int.Parse
        /// calls on Year below can rely on a number.
        /// </summary>
        public static readonly DependencyProperty YearProperty = DependencyProperty.Register(nameof(Year), typeof(string), typeof(UserControlDateShamsi), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnYearPropertyChanged)), new ValidateValueCallback(YearValidationCallback));
        public string Year
        {
            get { return (string)GetValue(YearProperty); }
            set { SetValue(YearProperty, value); }
        }
        /// <summary>
        /// Joins a new year back into Date. An empty year empties Date. Date is built only when
        /// Month and Day are both set; otherwise it becomes empty.
        /// </summary>
        private static void OnYearPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!((d as UserControlDateShamsi).copy_is_allowed)) { return; }
            (d as UserControlDateShamsi).copy_is_allowed = false;

            if (e.NewValue == null || string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                (d as UserControlDateShamsi).Date = string.Empty;
            }
            else
            {
                string temp_string = e.NewValue?.ToString();

                // While the year box has keyboard focus the typed value is not clamped, so partial
                // input such as "14" is kept as typed. Unfocused, it is clamped and written back
                // without re-entering this method.
                if (!string.IsNullOrEmpty(temp_string) && !((d as UserControlDateShamsi).txt_year.IsKeyboardFocusWithin))
                {
                    (d as UserControlDateShamsi).Year = temp_string = Math.Max(Math.Min((d as UserControlDateShamsi).MaxYear, int.Parse(temp_string.ToString())), (d as UserControlDateShamsi).MinYear).ToString();
                }

                (d as UserControlDateShamsi).Date = string.IsNullOrEmpty((d as UserControlDateShamsi).Month) || string.IsNullOrEmpty((d as UserControlDateShamsi).Day) ? string.Empty :
                    (int.Parse(temp_string).ToString("0000") + "/" + int.Parse((d as UserControlDateShamsi).Month).ToString("00") + "/" + int.Parse((d as UserControlDateShamsi).Day).ToString("00"));
            }

            (d as UserControlDateShamsi).copy_is_allowed = true;
        }
        /// <summary>
        /// Null or empty is allowed and clears Date. Any other text must parse as an int, or WPF
        /// rejects the value when it is set.
        /// </summary>
        private static bool YearValidationCallback(object value)
        {
            if (value != null && value.ToString() != string.Empty)
            {
                return int.TryParse(value.ToString(), out int i);
            }
            return true;
        }
        #endregion

        #region VarMonth
        public static readonly DependencyProperty MonthProperty = DependencyProperty.Register(nameof(Month), typeof(string), typeof(UserControlDateShamsi), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnMonthPropertyChanged)), new ValidateValueCallback(MonthValidationCallback));
        public string Month
        {
            get { return (string)GetValue(MonthProperty); }
            set { SetValue(MonthProperty, value); }
        }
        /// <summary>
        /// Clamps a new month and joins it into Date. A month of 7 or more with a day above 30 is
        /// pulled down to 6, the same rule the Day error check uses for months above 6. Examples:
        /// day "31" with month "9" gives "06"; day "10" with month "15" gives "12".
        /// </summary>
        private static void OnMonthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!((d as UserControlDateShamsi).copy_is_allowed)) { return; }
            (d as UserControlDateShamsi).copy_is_allowed = false;

            if (e.NewValue == null || string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                (d as UserControlDateShamsi).Date = string.Empty;
            }
            else
            {
                int temp_int;
                int day_int;
                // MonthValidationCallback keeps non-numeric text out. The 0 fallback would be
                // clamped to "01".
                temp_int = int.TryParse(e.NewValue.ToString(), out temp_int) ? temp_int : 0;
                // An unparseable Day counts as 1 here, so it never forces the month down.
                temp_int = temp_int < 7 || (int.TryParse((d as UserControlDateShamsi).Day, out day_int) ? day_int : 1) <= 30 ? temp_int : 6;

                // The clamp goes to 1..12 and pads to two digits: 3 becomes "03", 0 becomes "01".
                var temp_string = int.Parse(temp_int < 1 ? "01" : temp_int > 12 ? "12" : temp_int.ToString()).ToString("00");
                (d as UserControlDateShamsi).Month = int.Parse(temp_string) != (int.TryParse(e.NewValue.ToString(), out temp_int) ? temp_int : 0) ? temp_string : (d as UserControlDateShamsi).Month;

                (d as UserControlDateShamsi).Date = string.IsNullOrEmpty((d as UserControlDateShamsi).Year) || string.IsNullOrEmpty((d as UserControlDateShamsi).Day) ? string.Empty : (int.Parse((d as UserControlDateShamsi).Year).ToString("0000") + "/" + int.Parse(temp_string).ToString("00") + "/" + int.Parse((d as UserControlDateShamsi).Day).ToString("00"));
            }

            (d as UserControlDateShamsi).copy_is_allowed = true;
        }
        /// <summary>
        /// Same rule as YearValidationCallback: empty allowed, otherwise the value must parse as an
        /// int.
        /// </summary>
        private static bool MonthValidationCallback(object value)
        {
            if (value != null && value.ToString() != string.Empty)
            {
                return int.TryParse(value.ToString(), out int i);
            }
            return true;
        }
        #endregion

        #region VarDay
        public static readonly DependencyProperty DayProperty = DependencyProperty.Register(nameof(Day), typeof(string), typeof(UserControlDateShamsi), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnDayPropertyChanged)), new ValidateValueCallback(DayValidationCallback));
        public string Day
        {
            get { return (string)GetValue(DayProperty); }
            set { SetValue(DayProperty, value); }
        }
        /// <summary>
        /// Clamps a new day to 1..31 and joins it into Date. The day text is rewritten only when
        /// clamping changed its number, so "5" stays "5" but "40" becomes "31" and "0" becomes
        /// "01". A day above 30 with a month of 7 or more moves the month to "06". For example, day
        /// 31 in month 8 with year 1400 gives Date "1400/06/31".
        /// </summary>
        private static void OnDayPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!((d as UserControlDateShamsi).copy_is_allowed)) { return; }
            (d as UserControlDateShamsi).copy_is_allowed = false;

            if (e.NewValue == null || string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                (d as UserControlDateShamsi).Date = string.Empty;
            }
            else
            {
                int temp_int;
                temp_int = int.TryParse(e.NewValue.ToString(), out temp_int) ? temp_int : 0;
                var temp_string = temp_int < 1 ? "01" : temp_int > 31 ? "31" : temp_int.ToString();
                (d as UserControlDateShamsi).Day = int.Parse(temp_string) != temp_int ? temp_string : (d as UserControlDateShamsi).Day;
                // int.Parse is safe here because DayValidationCallback only admits numeric text,
                // and Day has just been clamped to 1..31.
                if (!string.IsNullOrWhiteSpace((d as UserControlDateShamsi).Month) && int.Parse((d as UserControlDateShamsi).Day) > 30)
                {
                    // An unparseable month counts as 1 and is left alone. "06" is written while
                    // the guard is closed, so OnMonthPropertyChanged does not run for it.
                    if ((int.TryParse((d as UserControlDateShamsi).Month, out temp_int) ? temp_int : 1) >= 7)
                    {
                        (d as UserControlDateShamsi).Month = "06";
                    }
                }

                (d as UserControlDateShamsi).Date = string.IsNullOrEmpty((d as UserControlDateShamsi).Year) || string.IsNullOrEmpty((d as UserControlDateShamsi).Month) ? string.Empty : (int.Parse((d as UserControlDateShamsi).Year).ToString("0000") + "/" + int.Parse((d as UserControlDateShamsi).Month).ToString("00") + "/" + int.Parse(temp_string).ToString("00"));
            }

            (d as UserControlDateShamsi).copy_is_allowed = true;
        }
        /// <summary>
        /// Same rule as YearValidationCallback: empty allowed, otherwise the value must parse as an
        /// int.
        /// </summary>
        private static bool DayValidationCallback(object value)
        {
            if (value != null && value.ToString() != string.Empty)
            {
                return int.TryParse(value.ToString(), out int i);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Joins the three part messages with no separator. It is empty when every part passes.
        /// </summary>
        public string Error
        {
            get { return this[nameof(Day)] + this[nameof(Month)] + this[nameof(Year)]; }
        }

        /// <summary>
        /// Range check for each part, used by WPF validation. An empty part or an unknown name
        /// yields no error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;

                if (columnName == nameof(Day))
                {
                    if (!string.IsNullOrEmpty(Day))
                    {
                        // The day must be 1..31 when the month is empty or 1..6, and 1..30
                        // otherwise. Day 31 with month 8 fails; day 31 with month 6 passes.
                        if ((string.IsNullOrEmpty(Month) ? int.Parse(Day) <= 31 && int.Parse(Day) >= 1 : int.Parse(Month) <= 6 ? int.Parse(Day) <= 31 && int.Parse(Day) >= 1 : int.Parse(Day) <= 30 && int.Parse(Day) >= 1))
                        {
                            result = string.Empty;
                        }
                        else
                            result = "Day is not valid.";
                    }
                    else
                        result = string.Empty;
                }
                else if (columnName == nameof(Month))
                {
                    if (!string.IsNullOrEmpty(Month))
                    {
                        // The month must be 1..12.
                        if (int.Parse(Month) > 12 || int.Parse(Month) < 1)
                            result = "Month is not valid.";
                        else
                            result = string.Empty;
                    }
                    else
                        result = string.Empty;
                }
                else if (columnName == nameof(Year))
                {
                    if (!string.IsNullOrEmpty(Year))
                    {
                        // Unless FillBehaviorOnLostFocus is NoFill, a short year is first
                        // completed with the leading digits of the current Shamsi year, as
                        // txt_year_LostKeyboardFoucs does. If the current year were 1402, "3"
                        // would become 1403. The result is then compared with MaxYear and MinYear.
                        if (int.Parse((FillBehaviorOnLostFocus == DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting ? DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) : (FillBehaviorOnLostFocus == DateShamsiFillBehaviorOnLostFocus.FillWithCurrentShamsiDate ? DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) : string.Empty)) + Year) > MaxYear || int.Parse((FillBehaviorOnLostFocus == DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting ? DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) : (FillBehaviorOnLostFocus == DateShamsiFillBehaviorOnLostFocus.FillWithCurrentShamsiDate ? DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) : string.Empty)) + Year) < MinYear)
                            result = "Year is not valid.";
                        else
                            result = string.Empty;
                    }
                    else
                        result = string.Empty;

                }

                return result;
            }
        }

        #endregion

        /// <summary>
        /// Creates the XAML parts, including txt_day, txt_month and txt_year, which the handlers
        /// below use.
        /// </summary>
        public UserControlDateShamsi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Key filter shared by the three boxes; the sender decides which part is acted on. Digits,
        /// Delete, Back, Tab, Return, Escape, function keys, System keys and Ctrl-only shortcuts
        /// such as paste go on to the box. Among unmodified keys, the four arrows are handled here
        /// and any other key is swallowed. A non-digit key with any modifier set other than Ctrl
        /// alone is swallowed too.
        /// </summary>
        private void txt_day_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key >= Key.D0 && e.Key <= Key.D9)
            { }
            else if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
            { }
            else if (e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Tab || e.Key == Key.Return || e.Key == Key.Escape)
            { }
            else if (e.Key >= Key.F1 && e.Key <= Key.F24)
            { }
            else if (e.Key == Key.System || e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            { }//ctrl+v
            else if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                if (e.Key == Key.Left)
                {
                    // Left with the caret at the start moves focus from day to month and from
                    // month to year. If the whole text is selected, the key is left to the box.
                    if ((sender as WatermarkTextBox).SelectionStart == 0 && (sender as WatermarkTextBox).SelectedText != (sender as WatermarkTextBox).Text)
                    {
                        if (sender == txt_day)
                        {
                            e.Handled = true;
                            // The target's text is selected so the next digit replaces it.
                            Keyboard.Focus(txt_month);
                            (txt_month as TextBox).SelectionStart = 0;
                            (txt_month as TextBox).SelectionLength = (txt_month as TextBox).Text.Length;
                        }
                        else if (sender == txt_month)
                        {
                            e.Handled = true;
                            Keyboard.Focus(txt_year);
                            (txt_year as TextBox).SelectionStart = 0;
                            (txt_year as TextBox).SelectionLength = (txt_year as TextBox).Text.Length;
                        }
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right with the caret at the end moves focus from year to month and from
                    // month to day, again selecting the target's text.
                    if ((sender as WatermarkTextBox).SelectionStart == (sender as WatermarkTextBox).Text.Length && (sender as WatermarkTextBox).SelectedText != (sender as WatermarkTextBox).Text)
                    {
                        if (sender == txt_year)
                        {
                            e.Handled = true;
                            Keyboard.Focus(txt_month);
                            (txt_month as TextBox).SelectionStart = 0;
                            (txt_month as TextBox).SelectionLength = (txt_month as TextBox).Text.Length;
                        }
                        else if (sender == txt_month)
                        {
                            e.Handled = true;
                            Keyboard.Focus(txt_day);
                            (txt_day as TextBox).SelectionStart = 0;
                            (txt_day as TextBox).SelectionLength = (txt_day as TextBox).Text.Length;
                        }
                    }
                }
                else if (e.Key == Key.Up)
                {

                    // Up adds one to the focused part, capped at 31, 12 or MaxYear. An empty part
                    // starts from the current Shamsi value plus one. The write runs the part's
                    // change callback; day 30 in month 8 stepped up becomes 31 and moves the month
                    // to "06".
                    if (sender == txt_day)
                    {
                        Day = string.IsNullOrWhiteSpace(Day) ? Math.Min(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(8, 2)) + 1, 31).ToString("00") : Math.Min(int.Parse(Day) + 1, 31).ToString("00");
                        (txt_day as TextBox).SelectAll();
                    }
                    else if (sender == txt_month)
                    {
                        Month = string.IsNullOrWhiteSpace(Month) ? Math.Min(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(5, 2)) + 1, 12).ToString("00") : Math.Min(int.Parse(Month) + 1, 12).ToString("00");
                        (txt_month as TextBox).SelectAll();
                    }
                    else
                    {
                        // Any sender other than the day and month boxes is treated as the year
                        // box.
                        Year = string.IsNullOrWhiteSpace(Year) ? Math.Min(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(0, 4)) + 1, MaxYear).ToString("0000") : Math.Min(int.Parse(Year) + 1, MaxYear).ToString("0000");
                        (txt_year as TextBox).SelectAll();
                    }
                    // Marked handled so the arrow key goes no further.
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    if (sender == txt_day)
                    {
                        // Down subtracts one, floored at 1, 1 or MinYear. An empty part starts
                        // from the current Shamsi value minus one.
                        Day = string.IsNullOrWhiteSpace(Day) ? Math.Max(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(8, 2)) - 1, 1).ToString("00") : Math.Max(int.Parse(Day) - 1, 1).ToString("00");
                        (txt_day as TextBox).SelectAll();
                    }
                    else if (sender == txt_month)
                    {
                        Month = string.IsNullOrWhiteSpace(Month) ? Math.Max(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(5, 2)) - 1, 1).ToString("00") : Math.Max(int.Parse(Month) - 1, 1).ToString("00");
                        (txt_month as TextBox).SelectAll();
                    }
                    else
                    {
                        Year = string.IsNullOrWhiteSpace(Year) ? Math.Max(int.Parse(DateHelper.GetCurrentDateShamsi().Substring(0, 4)) - 1, MinYear).ToString("0000") : Math.Max(int.Parse(Year) - 1, MinYear).ToString("0000");
                        (txt_year as TextBox).SelectAll();
                    }
                    e.Handled = true;
                }
                else
                    e.Handled = true;
            }
            else
                e.Handled = true;

        }

        /// <summary>
        /// Completes the day when its box loses focus. A blank day takes the current Shamsi day;
        /// otherwise it is padded to two digits, so "5" becomes "05". Both fill modes do the same,
        /// and the write runs OnDayPropertyChanged, which joins the day into Date.
        /// </summary>
        private void txt_day_LostKeyboardFoucs(object sender, KeyboardFocusChangedEventArgs e)
        {
            switch (FillBehaviorOnLostFocus)
            {
                case DateShamsiFillBehaviorOnLostFocus.FillWithCurrentShamsiDate:
                    Day = string.IsNullOrWhiteSpace(Day) ? DateHelper.GetCurrentDateShamsi().Substring(8, 2) : int.Parse(Day).ToString("00");
                    break;
                case DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting:
                    Day = string.IsNullOrWhiteSpace(Day) ? DateHelper.GetCurrentDateShamsi().Substring(8, 2) : int.Parse(Day).ToString("00");
                    break;
                case DateShamsiFillBehaviorOnLostFocus.NoFill:
                    break;
            }
        }

        /// <summary>
        /// Same completion for the month. A blank month takes the current Shamsi month; otherwise
        /// it is padded, so "3" becomes "03".
        /// </summary>
        private void txt_month_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            switch (FillBehaviorOnLostFocus)
            {
                case DateShamsiFillBehaviorOnLostFocus.FillWithCurrentShamsiDate:
                    Month = string.IsNullOrWhiteSpace(Month) ? DateHelper.GetCurrentDateShamsi().Substring(5, 2) : int.Parse(Month).ToString("00");
                    break;
                case DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting:
                    Month = string.IsNullOrWhiteSpace(Month) ? DateHelper.GetCurrentDateShamsi().Substring(5, 2) : int.Parse(Month).ToString("00");
                    break;
                case DateShamsiFillBehaviorOnLostFocus.NoFill:
                    break;
            }
        }

        /// <summary>
        /// Completes a short year with the leading digits of the current Shamsi year. If the
        /// current year were 1402, "3" would become "1403", "99" would become "1499", and a blank
        /// year would become "1402".
        /// </summary>
        private void txt_year_LostKeyboardFoucs(object sender, KeyboardFocusChangedEventArgs e)
        {
            switch (FillBehaviorOnLostFocus)
            {
                case DateShamsiFillBehaviorOnLostFocus.FillWithCurrentShamsiDate:
                    Year = DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) + Year.ToString().Trim();
                    break;
                case DateShamsiFillBehaviorOnLostFocus.FillWithDateShamsiOfAccounting:
                    Year = DateHelper.GetCurrentDateShamsi().Substring(0, 4 - Year.ToString().Trim().Length) + Year.ToString().Trim();
                    break;
                case DateShamsiFillBehaviorOnLostFocus.NoFill:
                    break;
            }
            // Clamping to MinYear..MaxYear runs for every fill mode, NoFill included, once the
            // year is non-blank.
            if (!string.IsNullOrWhiteSpace(Year))
            {
                Year = Math.Max(Math.Min(MaxYear, int.Parse(Year)), MinYear).ToString();
            }

        }

        /// <summary>
        /// Selects the whole text on focus so that typing replaces the part.
        /// </summary>
        private void txt_OnSelection_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            (sender as WatermarkTextBox).SelectAll();
        }

        /// <summary>
        /// Applies FillBehaviorOnLoad once the control has loaded. Both fill modes replace a Date
        /// that IsValidShamsiDate rejects with the current Shamsi date. OnDatePropertyChanged then
        /// splits that date into the parts and clamps the year.
        /// </summary>
        private void main_brd_Loaded(object sender, RoutedEventArgs e)
        {
            switch (FillBehaviorOnLoad)
            {
                case DateShamsiFillBehaviorOnLoad.NoFill:
                    if (string.IsNullOrWhiteSpace(Date))
                    {
                        // The chained assignment runs right to left: Year, Month, Day, then Date.
                        // Each emptied part also empties Date through its callback.
                        Date = Day = Month = Year = string.Empty;
                    }
                    break;
                case DateShamsiFillBehaviorOnLoad.FillWithCurrentShamsiDate:
                    if (!DateHelper.IsValidShamsiDate(Date))
                    {
                        Date = DateHelper.GetCurrentDateShamsi();
                    }
                    break;
                case DateShamsiFillBehaviorOnLoad.FillWithDateShamsiOfAccounting:
                    if (!DateHelper.IsValidShamsiDate(Date))
                    {
                        Date = DateHelper.GetCurrentDateShamsi();
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts keyboard focus in the day box, the part the Left key moves away from first.
        /// </summary>
        public void GoFocus()
        {
            Keyboard.Focus(txt_day);
        }
    }
}
