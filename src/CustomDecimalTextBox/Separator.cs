/*
 * Separator members carry explicit values 88 and 89 rather than 0 and 1.
 */
namespace CustomDecimalTextBox
{
    public enum Separator { Dot = 88, Slash = 89 }
}
