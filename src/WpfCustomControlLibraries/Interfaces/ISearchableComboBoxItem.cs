/*
 * ToString is already public on every object, so any implementing class satisfies it without an
 * override.
 */
namespace WpfCustomControlLibraries.Interfaces
{
    public interface ISearchableComboBoxItem
    {
        string SearchableText { get; set; }

        object Value { get; set; }

        string ToString();
    }
}
