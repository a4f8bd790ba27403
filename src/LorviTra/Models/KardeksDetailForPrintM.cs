/*
 * Holds one row of a kardeks printout as a bindable object. Each value sits in a private field
 * behind a property that calls RaisePropertyChanged from the MvvmLight ViewModelBase it derives
 * from. The constructor first passes the new object to CommonLib.PublicMethods.SetDefaultValues,
 * and callers then fill the properties. No property reads or changes any other, so every value
 * stays exactly as the caller set it.
 */
namespace LorviTra.Models
{
    using GalaSoft.MvvmLight;

    public class KardeksDetailForPrintM : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Several field names are short forms, so match each one to its property below. For
        /// example, _fa backs ActualFee, _fa2 backs FeeAvarez and _Preciscion backs Precision.
        /// </summary>
        private int _typeRec;
        private int _radif;
        private long _id;
        private string _namekala;
        private string _code;
        private string _date;
        private string _sharh;
        private string _tozihat;
        private string _mytozihat;
        private string _codekala;
        private string _codevazni;
        private decimal _Qty;
        private decimal _Qtbb;
        private string _basteBandiName;
        private decimal _Fee;
        private decimal _bede;
        private decimal _best;
        private decimal _albaghi;
        private byte _tash;
        private bool _isBedehkar;
        private string _vahed;
        private int _Preciscion;
        private decimal _fa;
        private decimal _dt;
        private decimal _dm;
        private decimal _da;
        private decimal _dp;
        private decimal _ft;
        private decimal _fm;
        private decimal _fa2;
        private decimal _fp;

        #endregion Fields

        #region Constructors

        public KardeksDetailForPrintM()
        {
            // This runs before any caller can set a property, so whatever it assigns is what a
            // caller sees for each property it leaves untouched.
            CommonLib.PublicMethods.SetDefaultValues(this);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Most setters compare before storing, so assigning the current value raises no
        /// PropertyChanged. NameKala, Tozihat, MyTozihat, CodeKala, CodeVazniKala, QtyBasteBandi,
        /// BasteBandiName, DarsadPoorsant and FeePoorsant skip the check and notify on every
        /// assignment.
        /// </summary>
        public int TypeRec { get => _typeRec; set { if (_typeRec != value) { _typeRec = value; RaisePropertyChanged(() => TypeRec); } } }
        public int Radif { get => _radif; set { if (_radif != value) { _radif = value; RaisePropertyChanged(() => Radif); } } }
        public long ID { get => _id; set { if (_id != value) { _id = value; RaisePropertyChanged(() => ID); } } }
        public string NameKala { get => _namekala; set { _namekala = value; RaisePropertyChanged(() => NameKala); } }
        public string Code { get => _code; set { if (_code != value) { _code = value; RaisePropertyChanged(() => Code); } } }
        /// <summary>
        /// Date is a string, and the check compares strings by content, so assigning a different
        /// string instance with the same characters raises nothing.
        /// </summary>
        public string Date { get => _date; set { if (_date != value) { _date = value; RaisePropertyChanged(() => Date); } } }
        public string Sharh { get => _sharh; set { if (_sharh != value) { _sharh = value; RaisePropertyChanged(() => Sharh); } } }
        public string Tozihat { get => _tozihat; set { _tozihat = value; RaisePropertyChanged(() => Tozihat); } }
        public string MyTozihat { get => _mytozihat; set { _mytozihat = value; RaisePropertyChanged(() => MyTozihat); } }
        public string CodeKala { get => _codekala; set { _codekala = value; RaisePropertyChanged(() => CodeKala); } }
        public string CodeVazniKala { get => _codevazni; set { _codevazni = value; RaisePropertyChanged(() => CodeVazniKala); } }
        /// <summary>
        /// Decimal equality ignores scale. With Qty at 1.0, assigning 1.00 counts as equal, so
        /// nothing is stored, nothing is raised and 1.0 is kept.
        /// </summary>
        public decimal Qty { get => _Qty; set { if (_Qty != value) { _Qty = value; RaisePropertyChanged(() => Qty); } } }
        public decimal QtyBasteBandi { get => _Qtbb; set { _Qtbb = value; RaisePropertyChanged(() => QtyBasteBandi); } }
        public string BasteBandiName { get => _basteBandiName; set { _basteBandiName = value; RaisePropertyChanged(() => BasteBandiName); } }
        public decimal Fee { get => _Fee; set { if (_Fee != value) { _Fee = value; RaisePropertyChanged(() => Fee); } } }
        /// <summary>
        /// Bedehkar, Bestankar and Albaghi are set independently. Nothing here derives Albaghi from
        /// the other two or sets IsBedehkar, so whoever fills the row must keep them consistent.
        /// </summary>
        public decimal Bedehkar { get => _bede; set { if (_bede != value) { _bede = value; RaisePropertyChanged(() => Bedehkar); } } }
        public decimal Bestankar { get => _best; set { if (_best != value) { _best = value; RaisePropertyChanged(() => Bestankar); } } }
        public decimal Albaghi { get => _albaghi; set { if (_albaghi != value) { _albaghi = value; RaisePropertyChanged(() => Albaghi); } } }
        public byte Tashkhis { get => _tash; set { if (_tash != value) { _tash = value; RaisePropertyChanged(() => Tashkhis); } } }
        public bool IsBedehkar { get => _isBedehkar; set { if (_isBedehkar != value) { _isBedehkar = value; RaisePropertyChanged(() => IsBedehkar); } } }
        public string Vahed { get => _vahed; set { if (_vahed != value) { _vahed = value; RaisePropertyChanged(() => Vahed); } } }
        /// <summary>
        /// Precision is only stored; no amount property in this class rounds by it.
        /// </summary>
        public int Precision { get => _Preciscion; set { if (_Preciscion != value) { _Preciscion = value; RaisePropertyChanged(() => Precision); } } }
        public decimal ActualFee { get => _fa; set { if (_fa != value) { _fa = value; RaisePropertyChanged(() => ActualFee); } } }
        public decimal DarsadTakhfif { get => _dt; set { if (_dt != value) { _dt = value; RaisePropertyChanged(() => DarsadTakhfif); } } }
        public decimal DarsadMaliat { get => _dm; set { if (_dm != value) { _dm = value; RaisePropertyChanged(() => DarsadMaliat); } } }
        public decimal DarsadAvarez { get => _da; set { if (_da != value) { _da = value; RaisePropertyChanged(() => DarsadAvarez); } } }
        public decimal DarsadPoorsant { get => _dp; set { _dp = value; RaisePropertyChanged(() => DarsadPoorsant); } }
        public decimal FeeTakhfif { get => _ft; set { if (_ft != value) { _ft = value; RaisePropertyChanged(() => FeeTakhfif); } } }
        public decimal FeeMaliat { get => _fm; set { if (_fm != value) { _fm = value; RaisePropertyChanged(() => FeeMaliat); } } }
        public decimal FeeAvarez { get => _fa2; set { if (_fa2 != value) { _fa2 = value; RaisePropertyChanged(() => FeeAvarez); } } }
        public decimal FeePoorsant { get => _fp; set { _fp = value; RaisePropertyChanged(() => FeePoorsant); } }

        #endregion Properties
    }
}
