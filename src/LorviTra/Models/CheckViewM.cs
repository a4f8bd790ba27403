/*
 * Wraps a CheckM with a row number, a note and a CanDelete flag as bindable properties, raising
 * PropertyChanged only when a value really changes.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    using CommonLib;

    public class CheckViewM : ViewModelBase
    {
        private int _Radif;
        private CheckM _Check;
        private string _tozihat;
        private bool _CanDelete;

        /// <summary>
        /// CanDelete is set after SetDefaultValues, so every new instance starts with it true. A
        /// caller must set it to false to change that.
        /// </summary>
        public CheckViewM()
        {
            this.SetDefaultValues();
            this.CanDelete = true;
        }

        public int Radif
        {
            get => _Radif;
            set
            {
                if (_Radif != value)
                {
                    _Radif = value;
                    this.RaisePropertyChanged(nameof(Radif));
                }
            }
        }

        public CheckM Check
        {
            get => _Check;
            set
            {
                // Check is compared with !=, which is reference identity unless CheckM overloads
                // it. So a different object with equal contents still notifies.
                if (_Check != value)
                {
                    _Check = value;
                    this.RaisePropertyChanged(nameof(Check));
                }
            }
        }

        public string Tozihat
        {
            get => _tozihat;
            set
            {
                if (_tozihat != value)
                {
                    _tozihat = value;
                    this.RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }

        public bool CanDelete
        {
            get => _CanDelete;
            set
            {
                if (_CanDelete != value)
                {
                    _CanDelete = value;
                    this.RaisePropertyChanged(nameof(CanDelete));
                }
            }
        }
    }
}
