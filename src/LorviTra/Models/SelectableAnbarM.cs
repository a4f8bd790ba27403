/*
 * Wraps a storage record with a selection flag for checkable lists. Both setters raise
 * PropertyChanged only when the value actually changes.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class SelectableAnbarM : ViewModelBase
    {
        DataAccessLib.Models.AnbarM _Anbar;
        public DataAccessLib.Models.AnbarM Anbar
        {
            get { return _Anbar; }
            set
            {
                // For AnbarM, the != test is reference inequality unless that type overloads the
                // operator. Reassigning the same object therefore raises nothing.
                if (_Anbar != value)
                {
                    _Anbar = value;
                    RaisePropertyChanged(nameof(Anbar));
                }
            }
        }

        bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }
    }
}
