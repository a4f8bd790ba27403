/*
 * Pairs a CheckM with a row number, a note and a HesabM in Sandogh, all bindable and notifying
 * only on changed values. Construction only runs SetDefaultValues.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    using CommonLib;

    public class CheckViewM3 : ViewModelBase
    {
        private int _Radif;
        private CheckM _Check;
        private string _tozihat;
        private HesabM _Sandogh;

        public CheckViewM3()
        {
            this.SetDefaultValues();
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
                if (_Check != value)
                {
                    _Check = value;
                    this.RaisePropertyChanged(nameof(Check));
                }
            }
        }

        /// <summary>
        /// Tozihat compares strings by content, so an equal string from another source raises
        /// nothing.
        /// </summary>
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

        /// <summary>
        /// Assigning null over an account counts as a change and notifies; assigning the same
        /// instance again does not.
        /// </summary>
        public HesabM Sandogh
        {
            get => _Sandogh;
            set
            {
                if (_Sandogh != value)
                {
                    _Sandogh = value;
                    this.RaisePropertyChanged(nameof(Sandogh));
                }
            }
        }
    }
}
