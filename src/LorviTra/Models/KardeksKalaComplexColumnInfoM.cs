/*
 * Holds quantity, packaging, unit and fee values as a bindable object. Total is read-only and
 * recomputed as Qty times Fee on each read. The Qty and Fee setters raise a second notification
 * with a shared name, alongside their own.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class KardeksKalaComplexColumnInfoM : ViewModelBase
    {
        private decimal _QtyBasteBandi;
        private string _BasteBandi;
        private decimal _Qty;
        private string _Vahed;
        private decimal _Fee;
        public decimal QtyBasteBandi { get => _QtyBasteBandi; set { _QtyBasteBandi = value; RaisePropertyChanged(() => QtyBasteBandi); } }
        public string BasteBandi { get => _BasteBandi; set { _BasteBandi = value; RaisePropertyChanged(() => BasteBandi); } }
        public decimal Qty
        {
            get => _Qty;
            set
            {
                if (_Qty != value)
                {
                    _Qty = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19162));
                    RaisePropertyChanged(Protection.StringTable.Get(20418));
                }
            }
        }
        public string Vahed { get => _Vahed; set { _Vahed = value; RaisePropertyChanged(() => Vahed); } }
        public decimal Fee
        {
            get => _Fee;
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19210));
                    RaisePropertyChanged(Protection.StringTable.Get(20418));
                }
            }
        }

        /// <summary>
        /// The value is computed each time from the current fields, e.g. Qty 3 and Fee 2.5 give
        /// 7.5. A product beyond decimal range throws OverflowException when read.
        /// </summary>
        public decimal Total { get => Qty * Fee; }
    }
}
