/*
 * Holds one bindable row of a production document, with a product (Kala), a warehouse (Anbar),
 * consumed and produced quantities, and a unit fee. Each setter raises change notifications, and
 * the ones feeding the computed TotalFee also raise TotalFee so bound totals refresh. TotalFee is
 * never stored; it is worked out on each read from Kala, Fee and the two quantities.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class FactorTolidDetailM : ViewModelBase
    {
        private int _RowNumber;
        private KalaM _Kala;
        private AnbarM _Anbar;
        private decimal _QtyMasraf;
        private decimal _QtyTolid;
        private decimal _Fee;
        private string _Tozihat;
        private string _MyTozihat;
        private decimal _Zarib;
        private bool _IsMasraf;
        private VahedTarkibiM _VahedTarkibi;

        /// <summary>
        /// Zarib is assigned after SetDefaultValues, so whatever that call leaves in Zarib, a new
        /// row ends up with a multiplier of 1.
        /// </summary>
        public FactorTolidDetailM()
        {
            PublicMethods.SetDefaultValues(this);
            Zarib = 1;
        }

        public int RowNumber { get => _RowNumber; set { if (_RowNumber != value) { _RowNumber = value; RaisePropertyChanged(nameof(RowNumber)); } } }
        public KalaM Kala { get => _Kala; set { if (_Kala != value) { _Kala = value; RaisePropertyChanged(nameof(Kala)); } } }
        public AnbarM Anbar { get => _Anbar; set { if (_Anbar != value) { _Anbar = value; RaisePropertyChanged(nameof(Anbar)); } } }
        /// <summary>
        /// TotalFee reads this quantity, so its notification is raised too.
        /// </summary>
        public decimal QtyMasraf { get => _QtyMasraf; set { if (_QtyMasraf != value) { _QtyMasraf = value; RaisePropertyChanged(nameof(QtyMasraf));RaisePropertyChanged(nameof(TotalFee)); } } }
        public decimal QtyTolid { get => _QtyTolid; set { if (_QtyTolid != value) { _QtyTolid = value; RaisePropertyChanged(nameof(QtyTolid)); RaisePropertyChanged(nameof(TotalFee)); } } }
        /// <summary>
        /// Fee, TotalFee and "Forush" notifications are raised here, so bindings to Fee
        /// itself refresh when it is set from code.
        /// </summary>
        public decimal Fee { get => _Fee; set { if (_Fee != value) { _Fee = value; RaisePropertyChanged(nameof(Fee)); RaisePropertyChanged(nameof(TotalFee)); RaisePropertyChanged("Forush"); } } }
        public string Tozihat { get => _Tozihat; set { if (_Tozihat != value) { _Tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } } }
        /// <summary>
        /// Unlike the other setters there is no equality check, so assigning the same text still
        /// raises a notification.
        /// </summary>
        public string MyTozihat { get => _MyTozihat; set { _MyTozihat = value; RaisePropertyChanged(() => MyTozihat); } }
        /// <summary>
        /// With no Kala the total is 0, and a Kala without a Vahed yields the plain Fee. Otherwise
        /// Fee is multiplied by QtyMasraf, or by QtyTolid when QtyMasraf is 0. The result is
        /// rounded to whole units with decimal.Round's default to-even rule: Fee 2.5 with QtyTolid
        /// 3 gives 7.5, which becomes 8, while QtyTolid 1 gives 2.5, which becomes 2.
        /// </summary>
        public decimal TotalFee { get => (Kala == null) ? 0 : decimal.Round((Kala.Vahed == null) ? Fee : (Fee * ((QtyMasraf == 0) ? QtyTolid : QtyMasraf)), 0); }
        public decimal Zarib { get => _Zarib; set { if (_Zarib != value) { _Zarib = value; RaisePropertyChanged(nameof(Zarib)); } } }
        public bool IsMasraf { get => _IsMasraf; set { if (_IsMasraf != value) { _IsMasraf = value; RaisePropertyChanged(nameof(IsMasraf)); } } }
        public VahedTarkibiM VahedTarkibi { get => _VahedTarkibi; set { if (_VahedTarkibi != value) { _VahedTarkibi = value; RaisePropertyChanged(nameof(VahedTarkibi)); } } }

        /// <summary>
        /// The four FeeForush values are plain auto-properties, so changing them raises no
        /// notification.
        /// </summary>
        public decimal FeeForush1 { get; set; }

        public decimal FeeForush2 { get; set; }

        public decimal FeeForush3 { get; set; }

        public decimal FeeForush4 { get; set; }

        /// <summary>
        /// The stored TolidDetailM's ID (0 for a new row).
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// A row whose Zarib shares out the production cost (CalcFeeTolidAccordingToZaribMasraf),
        /// and whether such a row carries a fee of its own.
        /// </summary>
        public bool IsZaribMasraf { get; set; }

        public bool IsFee { get; set; }
    }
}
