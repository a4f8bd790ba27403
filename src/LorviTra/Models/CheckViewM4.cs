/*
 * Carries the same fields as CheckViewM2, plus an IsSelected flag and a SharhAmaliat string, as
 * bindable properties that raise PropertyChanged through MvvmLight. Every setter except
 * SharhAmaliat checks for a real change before notifying. IsSelected gives each row a bindable
 * flag that views can set and code can read back from a list of rows.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    using CommonLib;

    public class CheckViewM4 : ViewModelBase
    {
        /// <summary>
        /// No constructor line sets IsSelected, so its starting value is whatever SetDefaultValues
        /// leaves or the bool default.
        /// </summary>
        private bool _IsSelected;
        private BankM _Bank;
        private CheckM _Check;
        private string _DateDaryaft;
        private HesabM _TarafHesab;
        private long _Radif;
        private HesabBankiM _SahebHesab;
        private SanadDetailM _sanadDetail;
        private int _TypeID;
        private string sharhAmaliat;

        public CheckViewM4()
        {
            this.SetDefaultValues();
        }

        public bool IsSelected
        {
            get => _IsSelected;
            set
            {
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    this.RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        public BankM Bank
        {
            get => _Bank;
            set
            {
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
        /// Radif is a long, as in CheckViewM2, so values copy between the two types without
        /// conversion.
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

        /// <summary>
        /// SanadDetail notifies only when != reports a different reference, including a change to
        /// or from null.
        /// </summary>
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
        /// TypeID accepts any int without a range check and notifies only when the value changes.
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

        /// <summary>
        /// SharhAmaliat has no equality guard, so it raises on every assignment, even with the same
        /// text. It uses the expression overload, so the raised name is taken from the lambda.
        /// </summary>
        public string SharhAmaliat 
        {
            get => sharhAmaliat;
            set 
            {
                sharhAmaliat = value;
                RaisePropertyChanged(() => SharhAmaliat);
            } 
        }
    }
}
