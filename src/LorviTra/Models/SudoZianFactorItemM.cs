/*
 * Pairs one factor detail line with four groups of five decimals each, for a per-line result row.
 * Each setter compares with != before storing, so assigning an equal value raises no
 * PropertyChanged. Nothing is initialized, so all five properties start null until the caller
 * fills them.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class SudoZianFactorItemM : ViewModelBase
    {
        /// <summary>
        /// The empty constructor leaves every property null. Bindings to nested members therefore
        /// show nothing until each property is assigned.
        /// </summary>
        public SudoZianFactorItemM()
        {

        }

        FactorDetailM _FactorDetail;
        public FactorDetailM FactorDetail
        {
            get { return _FactorDetail; }
            set
            {
                if (_FactorDetail != value)
                {
                    _FactorDetail = value;
                    RaisePropertyChanged(nameof(FactorDetail));
                }
            }
        }

        FiveColumnM<decimal, decimal, decimal, decimal, decimal> _ArzeshRiali;
        public FiveColumnM<decimal, decimal, decimal, decimal, decimal> ArzeshRiali
        {
            get { return _ArzeshRiali; }
            set
            {
                // FiveColumnM is compared with !=, which is reference inequality unless
                // FiveColumnM overloads it. Replacing the value with a new instance holding the
                // same numbers still raises the event. Changing a value inside the current
                // instance raises nothing here, and the same applies to MaxBuy, MinBuy and
                // MianginBuy.
                if (_ArzeshRiali != value)
                {
                    _ArzeshRiali = value;
                    RaisePropertyChanged(nameof(ArzeshRiali));
                }
            }
        }

        FiveColumnM<decimal, decimal, decimal, decimal, decimal> _MaxBuy;
        public FiveColumnM<decimal, decimal, decimal, decimal, decimal> MaxBuy
        {
            get { return _MaxBuy; }
            set
            {
                if (_MaxBuy != value)
                {
                    _MaxBuy = value;
                    RaisePropertyChanged(nameof(MaxBuy));
                }
            }
        }

        FiveColumnM<decimal, decimal, decimal, decimal, decimal> _MinBuy;
        public FiveColumnM<decimal, decimal, decimal, decimal, decimal> MinBuy
        {
            get { return _MinBuy; }
            set
            {
                if (_MinBuy != value)
                {
                    _MinBuy = value;
                    RaisePropertyChanged(nameof(MinBuy));
                }
            }
        }

        FiveColumnM<decimal, decimal, decimal, decimal, decimal> _MianginBuy;
        public FiveColumnM<decimal, decimal, decimal, decimal, decimal> MianginBuy
        {
            get { return _MianginBuy; }
            set
            {
                if (_MianginBuy != value)
                {
                    _MianginBuy = value;
                    RaisePropertyChanged(nameof(MianginBuy));
                }
            }
        }

    }
}
