/*
 * Bindable record of an ID, a Sharh text and an IsFavorite flag, each raising PropertyChanged only
 * on a real change. Unlike the other models here, it skips SetDefaultValues.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ManualSanadSharhM : ViewModelBase
    {
        public ManualSanadSharhM()
        {
        }
        public long ID { get => id; set { if (id != value) { id = value; RaisePropertyChanged(); } } }
        public string Sharh { get => sharh; set { if (sharh != value) { sharh = value; RaisePropertyChanged(); } } }
        public bool IsFavorite { get => isFavorite; set { if (isFavorite != value) { isFavorite = value; RaisePropertyChanged(); } } }

        private long id;
        private string sharh;
        private bool isFavorite;
    }
}
