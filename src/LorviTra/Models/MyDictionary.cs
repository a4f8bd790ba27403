/*
 * A Dictionary that also reports changes for binding. Its hidden indexer returns default for a
 * missing key instead of throwing and raises PropertyChanged with "Item[]" on every write, so
 * indexed bindings refresh. IsBusy is an extra notifying flag.
 */
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.ComponentModel;

namespace LorviTra.Models
{
    public class MyDictionary<TKey, TValue> : Dictionary<TKey, TValue>, INotifyPropertyChanged
    {
        /// <summary>
        /// The new indexer applies only through a MyDictionary reference. Through a Dictionary or
        /// IDictionary reference the base indexer runs, which throws on a missing key and notifies
        /// nothing. Add and Remove notify nothing either.
        /// </summary>
        public new TValue this[TKey index]
        {
            get
            {
                if (!this.ContainsKey(index))
                {
                    return default;
                }
                return base[index];
            }
            set
            {
                base[index] = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Item[]"));
                }
            }
        }
        public bool IsBusy
        {
            get => isBusy;
            set
            {
                isBusy = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsBusy)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private bool isBusy;
    }
}
