/*
 * A combo item holds object-typed Value and DisplayObject plus string SearchableText.
 */
namespace LorviTra.Interfaces
{
    public interface ISearchableComboBoxItem
    {
        object Value { get; set; }

        object DisplayObject { get; set; }

        string SearchableText { get; set; }
    }
}
