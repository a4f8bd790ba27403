/*
 * Holds one user row for search lists, with change notification on every property. It builds its
 * display text from a gender flag and the two name parts.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class SearchUserM : ViewModelBase
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                RaisePropertyChanged(() => ID);
            }
        }

        string _CodeMeli;
        public string CodeMeli
        {
            get { return _CodeMeli; }
            set
            {
                _CodeMeli = value;
                RaisePropertyChanged(() => CodeMeli);
            }
        }

        string _FName;
        public string FName
        {
            get { return _FName; }
            set
            {
                _FName = value;
                RaisePropertyChanged(() => FName);
            }
        }

        string _LName;
        public string LName
        {
            get { return _LName; }
            set
            {
                _LName = value;
                RaisePropertyChanged(() => LName);
            }
        }

        bool _IsMard;
        public bool IsMard
        {
            get { return _IsMard; }
            set
            {
                _IsMard = value;
                RaisePropertyChanged(() => IsMard);
            }
        }

        /// <summary>
        /// Only assigning an array raises PropertyChanged. Writing bytes into the current array
        /// does not notify, so a bound image will not refresh.
        /// </summary>
        byte[] _Aks;
        public byte[] Aks
        {
            get { return _Aks; }
            set
            {
                _Aks = value;
                RaisePropertyChanged(() => Aks);
            }
        }

        bool _IsSelected;
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        /// <summary>
        /// Picks one of two fixed prefixes from IsMard, then joins the prefix, FName and LName with
        /// single spaces. A null name concatenates as empty. For example, IsMard false, FName "X"
        /// and LName null gives the second prefix followed by " X ", ending in a trailing space.
        /// </summary>
        public override string ToString()
        {
            return (IsMard ? "آقای" : "خانم") + " " + FName + " " + LName;
        }
    }
}
