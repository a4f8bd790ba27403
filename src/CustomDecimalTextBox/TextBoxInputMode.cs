/*
 * Three input modes for the text box, with None as the default 0.
 */
namespace CustomDecimalTextBox
{
    public enum TextBoxInputMode { None, DecimalInput, DigitInput }
}
