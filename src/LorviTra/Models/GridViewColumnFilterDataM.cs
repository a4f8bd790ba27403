/*
 * Pairs a key of any type with an integer value for filtering a grid column. Both setters raise a
 * notification on every assignment.
 */
using CommonLib;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class GridViewColumnFilterDataM<TKey> : ViewModelBase
    {
        private TKey _key;
        private int _Value;
        /// <summary>
        /// Value is set after SetDefaultValues, so every new entry starts at 1.
        /// </summary>
        public GridViewColumnFilterDataM()
        {
            PublicMethods.SetDefaultValues(this);
            Value = 1;
        }

        public TKey Key { get => _key; set {_key = value; RaisePropertyChanged(nameof(Key)); } }
        public int Value { get => _Value; set { _Value = value; RaisePropertyChanged(nameof(Value)); } }
    }
}
