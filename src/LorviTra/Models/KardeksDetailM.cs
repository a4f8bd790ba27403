/*
 * Holds one row of data as a bindable object built on MVVM Light's ViewModelBase: each private
 * field is exposed through a property whose setter stores the value and raises a change
 * notification, so bound views refresh. No property computes another, so amounts, percentages and
 * linked objects stay as the caller sets them, and the caller keeps them consistent. Some setters
 * skip the notification when the value is unchanged and others always notify. Some notification
 * names come from lambda expressions and others from Protection.StringTable.Get lookups by number.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    /// <summary>
    /// Inheriting ViewModelBase supplies RaisePropertyChanged and the PropertyChanged event; the
    /// class adds only storage and notification.
    /// </summary>
    public class KardeksDetailM : ViewModelBase
    {
        /// <summary>
        /// No field has an initializer, so before the constructor's call each one holds its type
        /// default: null for strings and objects, 0 for numbers and enums, false for bools.
        /// </summary>
        private TypeMojudiat _TypeRec;
        private TypeMojudiat _SanadTitleType;
        private FormTypeE _FormType;
        private int _Radif;
        private long _ID;
        private long _SanadID;
        private string _ShomarehSanad;
        private string _Code;
        private string _Date;
        private string _Sharh;
        private decimal _Qty;
        private decimal _QtyBasteBandi;
        private BasteBandiM _BasteBandi;
        private decimal _Fee;
        private decimal _Bedehkar;
        private decimal _Bestankar;
        private decimal _Albaghi;
        private Tashkhis _Tashkhis;
        private bool _IsBedehkar;
        private VahedM _Vahed;
        private long _OrderID;
        private VahedTarkibiM _VahedTarkibi;
        private decimal _ActualFee;
        private decimal _DarsadTakhfif;
        private decimal _DarsadMaliat;
        private decimal _DarsadAvarez;
        private decimal _DarsadPoorsant;
        private decimal _FeeTakhfif;
        private decimal _FeeMaliat;
        private decimal _FeeAvarez;
        private decimal _FeePoorsant;
        private KalaM _Kala;
        private HesabM _Hesab;
        private HesabM _Bazaryab;
        private string _Tozihat;
        private string _MyTozihat;
        private int _ColorIndex;
        private decimal _SumBedehiGhabl;
        private SanadM _Sanad;

        /// <summary>
        /// The constructor calls SetDefaultValues on the new instance, so an object's starting
        /// values depend on that call and not on anything declared here.
        /// </summary>
        public KardeksDetailM()
        {
            this.SetDefaultValues();
        }
        /// <summary>
        /// The guarded setters compare first and notify only on a real change, so assigning the
        /// current value again raises nothing. The name passed to RaisePropertyChanged is a string
        /// looked up by number, so renaming the property does not change what subscribers receive.
        /// </summary>
        public TypeMojudiat TypeRec
        {
            get => _TypeRec;
            set
            {
                if (_TypeRec != value)
                {
                    _TypeRec = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20236));
                }
            }
        }
        /// <summary>
        /// Unguarded setters like this one notify on every assignment, so setting FormType to the
        /// value it already has still raises a notification each time.
        /// </summary>
        public TypeMojudiat SanadTitleType { get => _SanadTitleType; set { _SanadTitleType = value; RaisePropertyChanged(() => SanadTitleType); } }
        public FormTypeE FormType { get => _FormType; set { _FormType = value; RaisePropertyChanged(() => FormType); } }
        public int Radif
        {
            get => _Radif;
            set
            {
                if (_Radif != value)
                {
                    _Radif = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19260));
                }
            }
        }
        public long ID
        {
            get => _ID;
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20254));
                }
            }
        }
        /// <summary>
        /// SanadID and the Sanad object are stored separately, so assigning one leaves the other as
        /// it was.
        /// </summary>
        public long SanadID { get => _SanadID; set { _SanadID = value; RaisePropertyChanged(() => SanadID); } }
        public string ShomarehSanad { get => _ShomarehSanad; set { _ShomarehSanad = value; RaisePropertyChanged(() => ShomarehSanad); } }
        public string Code
        {
            get => _Code;
            set
            {
                // C# compares strings by value with !=, so an equal string from another source
                // raises nothing. Going from null to an empty string counts as a change and
                // notifies.
                if (_Code != value)
                {
                    _Code = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20262));
                }
            }
        }
        public string Date
        {
            get => _Date;
            set
            {
                if (_Date != value)
                {
                    _Date = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19450));
                }
            }
        }
        public string Sharh
        {
            get => _Sharh;
            set
            {
                if (_Sharh != value)
                {
                    _Sharh = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19462));
                }
            }
        }
        public decimal Qty
        {
            get => _Qty;
            set
            {
                // Decimal != compares numeric value and ignores scale, so if 5.0 is stored,
                // assigning 5.00 is not a change: the field keeps 5.0 and ToString still shows
                // "5.0".
                if (_Qty != value)
                {
                    _Qty = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19162));
                }
            }
        }
        /// <summary>
        /// The packaging quantity and BasteBandi are independent of Qty and Vahed, so setting one
        /// does not rescale or update the others.
        /// </summary>
        public decimal QtyBasteBandi { get => _QtyBasteBandi; set { _QtyBasteBandi = value; RaisePropertyChanged(() => QtyBasteBandi); } }
        public BasteBandiM BasteBandi { get => _BasteBandi; set { _BasteBandi = value; RaisePropertyChanged(() => BasteBandi); } }
        public decimal Fee
        {
            get => _Fee;
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19210));
                }
            }
        }
        /// <summary>
        /// Bedehkar, Bestankar and Albaghi are stored independently. For example, raising Bedehkar
        /// from 100 to 150 leaves Albaghi unchanged until the caller assigns it too.
        /// </summary>
        public decimal Bedehkar
        {
            get => _Bedehkar;
            set
            {
                if (_Bedehkar != value)
                {
                    _Bedehkar = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20274));
                }
            }
        }
        public decimal Bestankar
        {
            get => _Bestankar;
            set
            {
                if (_Bestankar != value)
                {
                    _Bestankar = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20294));
                }
            }
        }
        public decimal Albaghi
        {
            get => _Albaghi;
            set
            {
                if (_Albaghi != value)
                {
                    _Albaghi = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20316));
                }
            }
        }
        public Tashkhis Tashkhis
        {
            get => _Tashkhis;
            set
            {
                if (_Tashkhis != value)
                {
                    _Tashkhis = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20334));
                }
            }
        }
        /// <summary>
        /// IsBedehkar is a separate flag and is not derived from the Bedehkar or Bestankar amounts.
        /// </summary>
        public bool IsBedehkar
        {
            get => _IsBedehkar;
            set
            {
                if (_IsBedehkar != value)
                {
                    _IsBedehkar = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20354));
                }
            }
        }
        public VahedM Vahed
        {
            get => _Vahed;
            set
            {
                // The check uses reference identity, so assigning a different VahedM instance with
                // identical contents still notifies. Reassigning the same instance, or null over
                // null, does not.
                if (!ReferenceEquals(_Vahed, value))
                {
                    _Vahed = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19948));
                }
            }
        }
        public long OrderID
        {
            get => _OrderID;
            set
            {
                if (_OrderID != value)
                {
                    _OrderID = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20400));
                }
            }
        }
        public VahedTarkibiM VahedTarkibi
        {
            get => _VahedTarkibi;
            set
            {
                if (!ReferenceEquals(_VahedTarkibi, value))
                {
                    _VahedTarkibi = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19220));
                }
            }
        }
        /// <summary>
        /// ActualFee is kept apart from Fee, and neither is computed from the other or from the
        /// discount, tax or levy fields.
        /// </summary>
        public decimal ActualFee
        {
            get => _ActualFee;
            set
            {
                if (_ActualFee != value)
                {
                    _ActualFee = value;
                    RaisePropertyChanged(() => ActualFee);
                }
            }
        }
        /// <summary>
        /// The Darsad percentages and the matching Fee amounts are not linked. For example, setting
        /// DarsadMaliat to 9 with Fee at 1000 leaves FeeMaliat at whatever was last assigned, not
        /// 90.
        /// </summary>
        public decimal DarsadTakhfif
        {
            get => _DarsadTakhfif;
            set
            {
                if (_DarsadTakhfif != value)
                {
                    _DarsadTakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }
        public decimal DarsadMaliat
        {
            get => _DarsadMaliat;
            set
            {
                if (_DarsadMaliat != value)
                {
                    _DarsadMaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }
        public decimal DarsadAvarez
        {
            get => _DarsadAvarez;
            set
            {
                if (_DarsadAvarez != value)
                {
                    _DarsadAvarez = value;
                    RaisePropertyChanged(() => DarsadAvarez);
                }
            }
        }
        /// <summary>
        /// The Poorsant pair uses unguarded setters, unlike the Takhfif, Maliat and Avarez pairs,
        /// so repeated equal assignments here notify every time.
        /// </summary>
        public decimal DarsadPoorsant { get => _DarsadPoorsant; set { _DarsadPoorsant = value; RaisePropertyChanged(() => DarsadPoorsant); } }
        public decimal FeeTakhfif { get => _FeeTakhfif; set { if (_FeeTakhfif != value) { _FeeTakhfif = value; RaisePropertyChanged(() => FeeTakhfif); } } }
        public decimal FeeMaliat { get => _FeeMaliat; set { if (_FeeMaliat != value) { _FeeMaliat = value; RaisePropertyChanged(() => FeeMaliat); } } }
        public decimal FeeAvarez { get => _FeeAvarez; set { if (_FeeAvarez != value) { _FeeAvarez = value; RaisePropertyChanged(() => FeeAvarez); } } }
        public decimal FeePoorsant { get => _FeePoorsant; set { _FeePoorsant = value; RaisePropertyChanged(() => FeePoorsant); } }
        /// <summary>
        /// These object setters notify on every assignment, including the same reference. Hesab and
        /// Bazaryab share the HesabM type but are separate fields, so assigning one leaves the
        /// other untouched.
        /// </summary>
        public KalaM Kala { get => _Kala; set { _Kala = value; RaisePropertyChanged(() => Kala); } }
        public HesabM Hesab { get => _Hesab; set { _Hesab = value; RaisePropertyChanged(() => Hesab); } }
        public HesabM Bazaryab { get => _Bazaryab; set { _Bazaryab = value; RaisePropertyChanged(() => Bazaryab); } }
        /// <summary>
        /// Tozihat and MyTozihat are two independent strings, and neither is copied from the other.
        /// </summary>
        public string Tozihat { get => _Tozihat; set { _Tozihat = value; RaisePropertyChanged(() => Tozihat); } }
        public string MyTozihat { get => _MyTozihat; set { _MyTozihat = value; RaisePropertyChanged(() => MyTozihat); } }
        /// <summary>
        /// ColorIndex is stored without any range check, so any int, including a negative one, is
        /// kept and notified.
        /// </summary>
        public int ColorIndex { get => _ColorIndex; set { _ColorIndex = value; RaisePropertyChanged(() => ColorIndex); } }
        /// <summary>
        /// The row's signed amount: the debit as a positive number, the credit as a negative one.
        /// </summary>
        public decimal SumBedehiGhabl { get => _SumBedehiGhabl; set { _SumBedehiGhabl = value; RaisePropertyChanged(() => SumBedehiGhabl); } }
        /// <summary>
        /// The voucher the row was posted by.
        /// </summary>
        public SanadM Sanad { get => _Sanad; set { _Sanad = value; RaisePropertyChanged(() => Sanad); } }
    }
}
