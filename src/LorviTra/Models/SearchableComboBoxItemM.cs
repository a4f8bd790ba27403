/*
 * Wraps one combo box entry as a Value, a DisplayObject shown for it and a SearchableText. The
 * same members satisfy both ISearchableComboBoxItem interfaces.
 */
namespace LorviTra.Models
{
    using LorviTra.Interfaces;
    using System.Linq.Expressions;
    using GalaSoft.MvvmLight;

    public class SearchableComboBoxItemM : ViewModelBase, ISearchableComboBoxItem, WpfCustomControlLibraries.Interfaces.ISearchableComboBoxItem
    {
        private object _value;
        private object _displayObject;
        private string _searchableText;

        public object Value { get => _value; set { _value = value; RaisePropertyChanged(() => Value); } }

        public object DisplayObject { get => _displayObject; set { _displayObject = value; RaisePropertyChanged(() => DisplayObject); } }

        public string SearchableText { get => _searchableText; set => _searchableText = value; }

        /// <summary>
        /// DisplayObject must be set first, because this calls ToString on it directly.
        /// </summary>
        public override string ToString() => DisplayObject.ToString();
    }
}
