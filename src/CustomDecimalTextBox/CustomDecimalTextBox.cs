/*
 * A WPF text box for decimal numbers that keeps a two-way bindable Decimal Value in step with its
 * Text, limited to MinimumValue..MaximumValue and rounded to Precision fractional digits.
 * Keystrokes are screened first: OnPreviewKeyDown and OnPreviewTextInput build the text that would
 * result with handleSpecialCurrent and reject it through IsAllowed. Accepted edits reach
 * OnTextChanged, which parses Text into Value and writes Text back in display form. A Value set
 * from code passes coercevalue, then valuechanged, which rewrites Text and raises ValueChanged.
 * The fields _selectionindex and _editmode carry the caret position from key-down to text-changed
 * so the caret survives reformatting.
 */
using SafeFarsiTextBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#nullable disable
namespace CustomDecimalTextBox
{
  public class CustomDecimalTextBox : SafeFarsiTextBox.SafeFarsiTextBox
  {
    /// <summary>
    /// Selects the rule IsAllowed applies; defaults to DecimalInput.
    /// </summary>
    public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register("InputMode", typeof (TextBoxInputMode), typeof (CustomDecimalTextBox), new PropertyMetadata((object) TextBoxInputMode.DecimalInput));
    /// <summary>
    /// When true (the default), IsAllowed rejects any text containing '-'.
    /// </summary>
    public static readonly DependencyProperty JustPositivDecimalInputProperty = DependencyProperty.Register("JustPositivDecimalInput", typeof (bool), typeof (CustomDecimalTextBox), (PropertyMetadata) new FrameworkPropertyMetadata((object) true));
    /// <summary>
    /// Chooses "#,##0" or "0" in OnTextChanged and decides whether IsAllowed accepts typed commas.
    /// </summary>
    public static readonly DependencyProperty WithThousandSeparatorProperty = DependencyProperty.Register("WithThousandSeparator", typeof (bool), typeof (CustomDecimalTextBox), new PropertyMetadata((object) true));
    /// <summary>
    /// Decimal mark shown in Text, mapped to '.' or '/' by SeparatorChar; defaults to Slash.
    /// </summary>
    public static readonly DependencyProperty SeparatorProperty = DependencyProperty.Register("Separator", typeof (global::CustomDecimalTextBox.Separator), typeof (CustomDecimalTextBox), new PropertyMetadata((object) global::CustomDecimalTextBox.Separator.Slash));
    /// <summary>
    /// Stays false until valuechanged first runs; OnPrecisionPropertyChangedCallback does not
    /// reformat Text before then.
    /// </summary>
    protected bool initializedValue = false;
    /// <summary>
    /// Maximum fractional digits; Value is rounded to it, and at 0 IsAllowed rejects any decimal
    /// mark.
    /// </summary>
    public static readonly DependencyProperty PrecisionProperty = DependencyProperty.Register("Precision", typeof (int), typeof (CustomDecimalTextBox), new PropertyMetadata((object) 0, new PropertyChangedCallback(CustomDecimalTextBox.OnPrecisionPropertyChangedCallback)));
    /// <summary>
    /// Upper bound for Value, default 999999999999999; coerced so it never drops below
    /// MinimumValue.
    /// </summary>
    public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register("MaximumValue", typeof (Decimal), typeof (CustomDecimalTextBox), (PropertyMetadata) new FrameworkPropertyMetadata((object) Decimal.Parse("999999999999999"), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(CustomDecimalTextBox.MaximumValueChanged), new CoerceValueCallback(CustomDecimalTextBox.CoerceMaximumValue)), new ValidateValueCallback(CustomDecimalTextBox.IsValidMaximumValue));
    /// <summary>
    /// These constructor arguments (all bits set, negative, scale 0) give Decimal.MinValue, so by
    /// default there is no lower limit.
    /// </summary>
    public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register("MinimumValue", typeof (Decimal), typeof (CustomDecimalTextBox), (PropertyMetadata) new FrameworkPropertyMetadata((object) new Decimal(-1, -1, -1, true, (byte) 0), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(CustomDecimalTextBox.MinimumValueChanged), new CoerceValueCallback(CustomDecimalTextBox.CoerceMinimumValue)), new ValidateValueCallback(CustomDecimalTextBox.IsValidMinimumValue));
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof (Decimal), typeof (CustomDecimalTextBox), (PropertyMetadata) new FrameworkPropertyMetadata((object) Decimal.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(CustomDecimalTextBox.valuechanged), new CoerceValueCallback(CustomDecimalTextBox.coercevalue)), new ValidateValueCallback(CustomDecimalTextBox.isvalidvalue));
    /// <summary>
    /// Number of characters after the selection end, recorded at key-down; OnTextChanged turns it
    /// back into an index so the caret keeps its distance from the end when commas are added or
    /// removed.
    /// </summary>
    private int _selectionindex;
    private bool _wasDotOrSlash;
    /// <summary>
    /// Reset at key-down and set after the first OnTextChanged, so the caret is restored only once
    /// per keystroke even though OnTextChanged re-enters when it rewrites Text.
    /// </summary>
    private bool _editmode;

    public TextBoxInputMode InputMode
    {
      get => (TextBoxInputMode) this.GetValue(CustomDecimalTextBox.InputModeProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.InputModeProperty, (object) value);
    }

    public bool JustPositivDecimalInput
    {
      get => (bool) this.GetValue(CustomDecimalTextBox.JustPositivDecimalInputProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.JustPositivDecimalInputProperty, (object) value);
    }

    public bool WithThousandSeparator
    {
      get => (bool) this.GetValue(CustomDecimalTextBox.WithThousandSeparatorProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.WithThousandSeparatorProperty, (object) value);
    }

    public global::CustomDecimalTextBox.Separator Separator
    {
      get => (global::CustomDecimalTextBox.Separator) this.GetValue(CustomDecimalTextBox.SeparatorProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.SeparatorProperty, (object) value);
    }

    public int Precision
    {
      get => (int) this.GetValue(CustomDecimalTextBox.PrecisionProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.PrecisionProperty, (object) value);
    }

    private static void OnPrecisionPropertyChangedCallback(
      DependencyObject dp,
      DependencyPropertyChangedEventArgs e)
    {
      CustomDecimalTextBox customDecimalTextBox = dp as CustomDecimalTextBox;
      if (!customDecimalTextBox.initializedValue)
        return;
      // One optional '#' per precision digit drops trailing zeros: Value 1234.50 with Precision 2
      // shows "1,234.5".
      customDecimalTextBox.Text = (dp as CustomDecimalTextBox).Value.ToString("#,##0" + ((int) e.NewValue == 0 ? "" : "." + new string('#', (int) e.NewValue)));
    }

    [Description("Maximum Value For this field")]
    [Category("CustomDecimalTextBox")]
    public Decimal MaximumValue
    {
      get => (Decimal) this.GetValue(CustomDecimalTextBox.MaximumValueProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.MaximumValueProperty, (object) value);
    }

    public static void MaximumValueChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
    {
      CustomDecimalTextBox customDecimalTextBox = s as CustomDecimalTextBox;
      Decimal newValue = (Decimal) e.NewValue;
      // Value is lowered only when it is above the new maximum; a smaller Value is left alone.
      if (!(customDecimalTextBox.Value > newValue))
        return;
      customDecimalTextBox.Value = newValue;
    }

    public static bool IsValidMaximumValue(object value)
    {
      Decimal result;
      // Any value whose ToString parses back as a decimal passes validation.
      return Decimal.TryParse(value.ToString(), out result);
    }

    public static object CoerceMaximumValue(DependencyObject s, object value)
    {
      Decimal num = (Decimal) value;
      Decimal minimumValue = (s as CustomDecimalTextBox).MinimumValue;
      // A maximum below the current minimum is raised to it, keeping MaximumValue >= MinimumValue.
      return !(num < minimumValue) ? value : (object) minimumValue;
    }

    [Description("Minimum Value For this field")]
    [Category("CustomDecimalTextBox")]
    public Decimal MinimumValue
    {
      get => (Decimal) this.GetValue(CustomDecimalTextBox.MinimumValueProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.MinimumValueProperty, (object) value);
    }

    public static void MinimumValueChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
    {
      CustomDecimalTextBox customDecimalTextBox = s as CustomDecimalTextBox;
      Decimal newValue = (Decimal) e.NewValue;
      // Mirrors MaximumValueChanged: Value is raised only when it is below the new minimum.
      if (!(customDecimalTextBox.Value < newValue))
        return;
      customDecimalTextBox.Value = newValue;
    }

    public static bool IsValidMinimumValue(object value)
    {
      Decimal result;
      return Decimal.TryParse(value.ToString(), out result);
    }

    public static object CoerceMinimumValue(DependencyObject s, object value)
    {
      Decimal num = (Decimal) value;
      Decimal maximumValue = (s as CustomDecimalTextBox).MaximumValue;
      // A minimum above the current maximum is lowered to it.
      return !(num > maximumValue) ? value : (object) maximumValue;
    }

    /// <summary>
    /// Raised from valuechanged with the (old, new) pair of Value.
    /// </summary>
    public event Action<CustomDecimalTextBox, ValueTuple<Decimal, Decimal>> ValueChanged;

    public Decimal Value
    {
      get => (Decimal) this.GetValue(CustomDecimalTextBox.ValueProperty);
      set => this.SetCurrentValue(CustomDecimalTextBox.ValueProperty, (object) value);
    }

    public static void valuechanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      CustomDecimalTextBox customDecimalTextBox = o as CustomDecimalTextBox;
      customDecimalTextBox.initializedValue = true;
      // An empty box stays empty when the new value is zero, so clearing the field does not show
      // "0"; otherwise Value 12.5 with Separator Slash becomes "12/5".
      customDecimalTextBox.Text = customDecimalTextBox.Text.Length == 0 && (Decimal) e.NewValue == Decimal.Zero ? customDecimalTextBox.Text : Decimal.Parse(e.NewValue.ToString()).ToString().Replace(customDecimalTextBox.SeparatorChar(global::CustomDecimalTextBox.Separator.Dot), customDecimalTextBox.SeparatorChar(customDecimalTextBox.Separator)).Replace(customDecimalTextBox.SeparatorChar(global::CustomDecimalTextBox.Separator.Slash), customDecimalTextBox.SeparatorChar(customDecimalTextBox.Separator));
      Action<CustomDecimalTextBox, ValueTuple<Decimal, Decimal>> valueChanged = customDecimalTextBox.ValueChanged;
      if (valueChanged == null)
        return;
      valueChanged(customDecimalTextBox, new ValueTuple<Decimal, Decimal>((Decimal) e.OldValue, (Decimal) e.NewValue));
    }

    public static object coercevalue(DependencyObject o, object value)
    {
      CustomDecimalTextBox customDecimalTextBox = o as CustomDecimalTextBox;
      // Rounds to Precision with Decimal.Round's default to-even midpoint rule: 2.345 with
      // Precision 2 becomes 2.34. An out-of-range result is not clamped; it returns the current
      // Value, so with MaximumValue 100 and Value 50, setting 150 leaves 50.
      Decimal d = Decimal.Round(Decimal.Parse(value.ToString()), customDecimalTextBox.Precision);
      Decimal maximumValue = customDecimalTextBox.MaximumValue;
      if (d > maximumValue)
        return (object) customDecimalTextBox.Value;
      Decimal minimumValue = customDecimalTextBox.MinimumValue;
      return d < minimumValue ? (object) customDecimalTextBox.Value : (object) d;
    }

    public static bool isvalidvalue(object value)
    {
      Decimal result;
      return Decimal.TryParse(value.ToString(), out result);
    }

    protected override void OnLostFocus(RoutedEventArgs e)
    {
      base.OnLostFocus(e);
      // Always groups thousands here, whatever WithThousandSeparator says, and drops trailing
      // fractional zeros.
      this.Text = this.Value.ToString("#,##0" + (this.Precision == 0 ? "" : "." + new string('#', this.Precision)));
    }

    protected override void OnGotFocus(RoutedEventArgs e)
    {
      // Whole text is selected on focus, so the first keystroke replaces it.
      this.SelectAll();
      base.OnGotFocus(e);
    }

    protected override void OnTextChanged(TextChangedEventArgs e)
    {
      if (e != null)
        base.OnTextChanged(e);
      Decimal num;
      // Empty text means zero, '/' is turned into '.' before parsing, and text that does not parse
      // keeps the previous Value.
      this.Value = this.Text.Length == 0 ? Decimal.Zero : (Decimal.TryParse(this.Text.Replace(this.SeparatorChar(global::CustomDecimalTextBox.Separator.Slash), this.SeparatorChar(global::CustomDecimalTextBox.Separator.Dot)), out num) ? Decimal.Round(num, this.Precision) : this.Value);
      int num1 = this.Text.IndexOf(this.SeparatorChar(this.Separator));
      string str = this.WithThousandSeparator ? "#,##0" : "0";
      // With a mark in Text, the fraction shows as many zeros as digits typed after it, capped at
      // Precision; otherwise Value's own fractional digits are used. Text "1234/5" with Precision
      // 2 gives format "#,##0.0", shown as "1,234/5".
      string format = num1 != -1 ? str + "." + new string('0', Math.Min(this.Text.Substring(num1 + 1).Length, this.Precision)) : str + (this.Value.ToString().IndexOf(".") >= 0 ? "." + new string('0', Math.Min(this.Value.ToString().Substring(this.Value.ToString().IndexOf(".") + 1).Length, this.Precision)) : "");
      // Writing Text here raises OnTextChanged again whenever the formatted string differs.
      this.Text = this.Text.Length == 0 && this.Value == Decimal.Zero ? this.Text : this.Value.ToString(format).Replace(this.SeparatorChar(global::CustomDecimalTextBox.Separator.Dot), this.SeparatorChar(this.Separator)).Replace(this.SeparatorChar(global::CustomDecimalTextBox.Separator.Slash), this.SeparatorChar(this.Separator));
      if (!this._editmode)
      {
        // Turns distance-from-end back into an index: "1234" with caret at the end (distance 0)
        // becomes "12,345", and the caret goes to 6. Negative results are clamped to 0.
        this._selectionindex = this.Text.Length - this._selectionindex;
        this.SelectionStart = this._selectionindex < 0 ? 0 : this._selectionindex;
      }
      this._editmode = true;
    }

    protected override void OnPreviewTextInput(TextCompositionEventArgs e)
    {
      // Checks the whole text that would result, not just the typed characters; a rejected input
      // beeps and is marked handled so it is not inserted.
      if (!this.IsAllowed(this.handleSpecialCurrent(e.Text)))
      {
        SystemSounds.Beep.Play();
        e.Handled = true;
      }
      base.OnPreviewTextInput(e);
    }

    /// <summary>
    /// Clamps selection start and length to the text, removes the selected span, then inserts
    /// newText at the caret clamped to the shortened text. Text "123" with "2" selected and "9"
    /// typed gives "193". '/' becomes '.' so IsAllowed counts a single kind of decimal mark.
    /// </summary>
    private string handleSpecialCurrent(string newText)
    {
      CustomDecimalTextBox customDecimalTextBox = this;
      int selectionStart1 = customDecimalTextBox.SelectionStart;
      int length1 = customDecimalTextBox.Text.Length;
      if (length1 < selectionStart1)
        selectionStart1 = length1;
      int selectionLength = customDecimalTextBox.SelectionLength;
      int length2 = customDecimalTextBox.Text.Length;
      int num1 = selectionStart1 + selectionLength;
      if (length2 < num1)
        selectionLength = customDecimalTextBox.Text.Length - selectionStart1;
      string str1 = customDecimalTextBox.Text.Remove(selectionStart1, selectionLength);
      int caretIndex = customDecimalTextBox.CaretIndex;
      int length3 = str1.Length;
      if (length3 < caretIndex)
        caretIndex = str1.Length;
      int index = caretIndex;
      string str2 = newText;
      return str1.Insert(index, str2).Replace(this.SeparatorChar(global::CustomDecimalTextBox.Separator.Slash), this.SeparatorChar(global::CustomDecimalTextBox.Separator.Dot));
    }

    private bool IsAllowed(string newText)
    {
      switch (this.InputMode)
      {
        case TextBoxInputMode.None:
          return true;
        case TextBoxInputMode.DigitInput:
          return this.IsDigitsOnly(newText);
        case TextBoxInputMode.DecimalInput:
          // Commas are accepted only when thousand grouping is on.
          if (((IEnumerable<char>) newText.ToCharArray()).Where<char>((Func<char, bool>) (x => x == ',')).Count<char>() > 0 && !this.WithThousandSeparator)
            return false;
          Decimal result;
          // At most one decimal mark ('.' or '/'), and none when Precision is 0.
          int num1 = ((IEnumerable<char>) newText.ToCharArray()).Where<char>((Func<char, bool>) (x => x == '.' || x == '/')).Count<char>();
          if (num1 > 1 || num1 == 1 && this.Precision == 0)
            return false;
          if (newText.Contains('-'))
          {
            // A minus is allowed only when negatives are enabled, only at index 0 and only once.
            if (this.JustPositivDecimalInput || newText.IndexOf("-", StringComparison.Ordinal) > 0 || ((IEnumerable<char>) newText.ToCharArray()).Where<char>((Func<char, bool>) (x => x == '-')).Count<char>() > 1)
              return false;
            // A lone "-" passes so a negative number can be started before any digit exists.
            if (newText.Length == 1)
              return true;
          }
          // Final test parses with sign, decimal point and group separators of the current
          // culture; any other character fails it.
          return Decimal.TryParse(newText, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, (IFormatProvider) CultureInfo.CurrentCulture, out result);
        default:
          // Any InputMode outside the three handled values throws.
          throw new ArgumentException();
      }
    }

    private char SeparatorChar(global::CustomDecimalTextBox.Separator separator)
    {
      switch (separator)
      {
        case global::CustomDecimalTextBox.Separator.Dot:
          return '.';
        case global::CustomDecimalTextBox.Separator.Slash:
          return '/';
        default:
          // Unknown Separator values fall back to '.'.
          return '.';
      }
    }

    private bool IsDigitsOnly(string str)
    {
      // Empty text passes, since All is true for no characters; char.IsDigit also accepts
      // non-Latin decimal digits.
      return ((IEnumerable<char>) str.ToCharArray()).All<char>(new Func<char, bool>(char.IsDigit));
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      // Captured before any change so OnTextChanged can restore the caret; _editmode is cleared so
      // that restore runs.
      this._selectionindex = this.Text.Length - this.SelectionStart - this.SelectionLength;
      this._wasDotOrSlash = ((IEnumerable<char>) this.Text).Contains<char>(this.SeparatorChar(this.Separator));
      this._editmode = false;
      // The space key is put through the same IsAllowed test as typed text.
      if (e.Key == Key.Space)
      {
        if (!this.IsAllowed(this.handleSpecialCurrent(" ")))
        {
          SystemSounds.Beep.Play();
          e.Handled = true;
        }
      }
      else
      {
        // Pressing '.' or '/' with Precision above 0 never inserts a character. With no mark yet,
        // commas are stripped, the caret moves left by the commas before it, and the digits after
        // the caret are cut to Precision and padded with zeros. For "1,234" with the caret at the
        // end and Precision 2 this builds "1234/00", which OnTextChanged then regroups.
        if ((KeyHelper.GetCharFromKey(e.Key) == '.' || KeyHelper.GetCharFromKey(e.Key) == '/') && this.Precision > 0)
        {
          if (!((IEnumerable<char>) this.Text).Contains<char>(this.SeparatorChar(this.Separator)))
          {
            string str = this.Text.Replace(",", string.Empty);
            this.SelectionStart -= ((IEnumerable<char>) this.Text.Substring(0, this.SelectionStart)).Count<char>((Func<char, bool>) (p => p == ','));
            this.Text = str.Substring(0, this.SelectionStart) + this.SeparatorChar(this.Separator).ToString() + (this.SelectionStart + this.SelectionLength >= str.Length ? string.Empty : str.Substring(this.SelectionStart + this.SelectionLength, str.Substring(this.SelectionStart + this.SelectionLength).Length > this.Precision ? this.Precision : str.Substring(this.SelectionStart + this.SelectionLength).Length)) + new string('0', this.Precision - str.Substring(this.SelectionStart + this.SelectionLength).Length < 0 ? 0 : this.Precision - str.Substring(this.SelectionStart + this.SelectionLength).Length);
          }
          // Whether or not the mark was just added, the fractional digits are selected so typing
          // overwrites them.
          this.SelectionStart = this.Text.IndexOf(this.SeparatorChar(this.Separator)) + 1;
          this.SelectionLength = this.Precision;
          e.Handled = true;
        }
        else if (char.IsNumber(KeyHelper.GetCharFromKey(e.Key)) && ((IEnumerable<char>) this.Text).Contains<char>(this.SeparatorChar(this.Separator)) && (this._selectionindex == 0 && this.Text.Substring(this.Text.IndexOf(this.SeparatorChar(this.Separator)) + 1).Length >= this.Precision) && this.SelectionLength == 0)
          e.Handled = true;
        else if (char.IsNumber(KeyHelper.GetCharFromKey(e.Key)) && ((IEnumerable<char>) this.Text).Contains<char>(this.SeparatorChar(this.Separator)) && (this.SelectionStart > this.Text.IndexOf(this.SeparatorChar(this.Separator)) && this.SelectionStart < this.Text.Length && this.SelectionLength == 0))
        {
          // A digit typed inside the fraction with no selection overwrites the next character, so
          // the fraction length holds; the previous branch already swallows digits when the caret
          // is at the end of a full fraction. The counter drops by one because the replaced
          // character no longer sits after the caret.
          this.SelectionLength = 1;
          --this._selectionindex;
        }
        else if (KeyHelper.GetCharFromKey(e.Key) == '-')
        {
          // '-' is inserted by hand at SelectionStart when the result is allowed; the key is then
          // marked handled either way.
          if (this.IsAllowed(this.handleSpecialCurrent("-")))
            this.Text = this.Text.Insert(this.SelectionStart, "-");
          else
            SystemSounds.Beep.Play();
          e.Handled = true;
        }
        else if (KeyHelper.GetCharFromKey(e.Key) == '+')
        {
          // '+' is treated like '-'; the decimal parse in IsAllowed accepts a leading plus sign.
          if (this.IsAllowed(this.handleSpecialCurrent("+")))
            this.Text = this.Text.Insert(this.SelectionStart, "+");
          else
            SystemSounds.Beep.Play();
          e.Handled = true;
        }
      }
      // The base handler runs even when the key was marked handled above.
      base.OnPreviewKeyDown(e);
    }
  }
}
