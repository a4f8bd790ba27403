/*
 * Groups a CheckM with a BankM, a HesabBankiM, a HesabM, a SanadDetailM, a date string and two
 * numeric fields as bindable properties. Every setter compares the new value with the stored one
 * and raises PropertyChanged only when they differ, so assigning the same value again is silent.
 * The constructor only calls SetDefaultValues.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    using CommonLib;

    public class CheckViewM2 : ViewModelBase
    {
        private BankM _Bank;
        private CheckM _Check;
        private string _DateDaryaft;
        private HesabM _TarafHesab;
        private long _Radif;
        private HesabBankiM _SahebHesab;
        private SanadDetailM _sanadDetail;
        private int _TypeID;

        public CheckViewM2()
        {
            this.SetDefaultValues();
        }

        public BankM Bank
        {
            get => _Bank;
            set
            {
                // For class-typed properties such as Bank, != is reference identity unless the
                // operator is overloaded. Setting null over an object, or an object over null,
                // counts as a change and notifies.
                if (_Bank != value)
                {
                    _Bank = value;
                    this.RaisePropertyChanged(nameof(Bank));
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
        /// DateDaryaft is a plain string with no format check in this class, so any text assigned
        /// is stored and announced.
        /// </summary>
        public string DateDaryaft
        {
            get => _DateDaryaft;
            set
            {
                if (_DateDaryaft != value)
                {
                    _DateDaryaft = value;
                    this.RaisePropertyChanged(nameof(DateDaryaft));
                }
            }
        }

        public HesabM TarafHesab
        {
            get => _TarafHesab;
            set
            {
                if (_TarafHesab != value)
                {
                    _TarafHesab = value;
                    this.RaisePropertyChanged(nameof(TarafHesab));
                }
            }
        }

        /// <summary>
        /// Radif is a long here, unlike the int Radif of CheckViewM and CheckViewM3, so copying
        /// between those types needs a conversion.
        /// </summary>
        public long Radif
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

        public HesabBankiM SahebHesab
        {
            get => _SahebHesab;
            set
            {
                if (_SahebHesab != value)
                {
                    _SahebHesab = value;
                    this.RaisePropertyChanged(nameof(SahebHesab));
                }
            }
        }

        public SanadDetailM SanadDetail
        {
            get => _sanadDetail;
            set
            {
                if (_sanadDetail != value)
                {
                    _sanadDetail = value;
                    this.RaisePropertyChanged(nameof(SanadDetail));
                }
            }
        }

        /// <summary>
        /// TypeID is accepted without any range check, including 0 or negative values, and notifies
        /// only when it changes.
        /// </summary>
        public int TypeID
        {
            get => _TypeID;
            set
            {
                if (_TypeID != value)
                {
                    _TypeID = value;
                    this.RaisePropertyChanged(nameof(TypeID));
                }
            }
        }
    }
}
