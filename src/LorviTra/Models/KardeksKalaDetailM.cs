/*
 * Holds one row of data as a bindable MVVM Light object: each public property reads and writes a
 * private field declared at the bottom and, in most cases, raises PropertyChanged so a bound view
 * refreshes. No method works on the values. The type only carries them: the three
 * KardeksKalaComplexColumnInfoM values Vorud, Khoruj and Mojudi sit alongside the row's item,
 * warehouse, unit, account, fee and text fields. The constructor passes the new instance to
 * PublicMethods.SetDefaultValues before any caller sets a property.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;

namespace LorviTra.Models
{
    public class KardeksKalaDetailM : ViewModelBase
    {
        /// <summary>
        /// The constructor body runs before any object initializer, so values assigned by
        /// SetDefaultValues are in place first and values from an initializer overwrite them.
        /// </summary>
        public KardeksKalaDetailM()
        {
            PublicMethods.SetDefaultValues(this);
        }

        /// <summary>
        /// Properties written in this form raise PropertyChanged on every set, even when the new
        /// value equals the old one. The lambda overload takes the property name from the
        /// expression.
        /// </summary>
        public decimal QtyBasteBandi { get => qtyBasteBandi; set { qtyBasteBandi = value; RaisePropertyChanged(() => QtyBasteBandi); } }
        public BasteBandiM BasteBandi { get => basteBandi; set { basteBandi = value; RaisePropertyChanged(() => BasteBandi); } }
        public HesabM TarafHesab { get => tarafHesab; set { tarafHesab = value; RaisePropertyChanged(() => TarafHesab); } }
        public long ShomarehBarnameh { get => shomarehBarnameh; set { shomarehBarnameh = value; RaisePropertyChanged(() => ShomarehBarnameh); } }
        public string BarnamehID { get => barnamehID; set { barnamehID = value; RaisePropertyChanged(() => BarnamehID); } }
        public string AmersName { get => amersName; set { amersName = value; RaisePropertyChanged(() => AmersName); } }
        /// <summary>
        /// Properties written in this form compare first and raise PropertyChanged only on a real
        /// change. RaisePropertyChanged with no argument uses the calling member's name, here
        /// TypeRec.
        /// </summary>
        public TypeMojudiat TypeRec { get => typeRec; set { if (typeRec != value) { typeRec = value; RaisePropertyChanged(); } } }
        public long Radif { get => radif; set { if (radif != value) { radif = value; RaisePropertyChanged(); } } }
        /// <summary>
        /// FactorID_1 and FactorID_2 raise no notification, so a view bound to them does not
        /// refresh when code changes them. The string FactorID beside them does notify.
        /// </summary>
        public long FactorID_1 { get => factorID1; set => factorID1 = value; }
        public int FactorID_2 { get => factorID2; set => factorID2 = value; }
        public string FactorID { get => factorID; set { factorID = value; RaisePropertyChanged(() => FactorID); } }
        public long ID { get => id; set { if (id != value) { id = value; RaisePropertyChanged(); } } }
        /// <summary>
        /// For reference-typed properties such as Kala and the KardeksKalaComplexColumnInfoM ones,
        /// the != test uses whatever equality the type defines, and assigning the same instance
        /// again raises nothing.
        /// </summary>
        public KalaM Kala { get => kala; set { if (kala != value) { kala = value; RaisePropertyChanged(); } } }
        public DataAccessLib.Models.AnbarM Anbar { get => anbar; set { anbar = value; RaisePropertyChanged(() => Anbar); } }
        public VahedM Vahed { get => vahed; set { vahed = value; RaisePropertyChanged(() => Vahed); } }
        public string Code { get => code; set { if (code != value) { code = value; RaisePropertyChanged(); } } }
        /// <summary>
        /// Date is held as a string, and string != compares by value, so assigning equal text
        /// raises no notification.
        /// </summary>
        public string Date { get => date; set { if (date != value) { date = value; RaisePropertyChanged(); } } }
        /// <summary>
        /// CreateUtcDateTime, like the FactorID parts, changes silently with no PropertyChanged.
        /// </summary>
        public DateTime CreateUtcDateTime { get => createUtcDateTime; set => createUtcDateTime = value; }

        public bool IsVorud { get => isVorud; set { if (isVorud != value) { isVorud = value; RaisePropertyChanged(); } } }
        public long OrderID { get => orderID; set { if (orderID != value) { orderID = value; RaisePropertyChanged(); } } }
        public KardeksKalaComplexColumnInfoM Vorud { get => vorud; set { if (vorud != value) { vorud = value; RaisePropertyChanged(); } } }
        public KardeksKalaComplexColumnInfoM Khoruj { get => khoruj; set { if (khoruj != value) { khoruj = value; RaisePropertyChanged(); } } }
        public KardeksKalaComplexColumnInfoM Mojudi { get => mojudi; set { if (mojudi != value) { mojudi = value; RaisePropertyChanged(); } } }

        public decimal FeeKhales { get => feeKhales; set { feeKhales = value; RaisePropertyChanged(() => FeeKhales); } }
        public decimal FeeNaKhales { get => feeNaKhales; set { feeNaKhales = value; RaisePropertyChanged(() => FeeNaKhales); } }
        public HesabM Bazaryab { get => bazaryab; set { bazaryab = value; RaisePropertyChanged(() => Bazaryab); } }
        public decimal ArzeshRiali { get => arzeshRiali; set { arzeshRiali = value; RaisePropertyChanged(() => ArzeshRiali); } }
        public HesabM Moaref { get => moaref; set { moaref = value; RaisePropertyChanged(() => Moaref); } }
        public decimal DarsadPoorsant { get => darsadPoorsant; set { darsadPoorsant = value; RaisePropertyChanged(() => DarsadPoorsant); } }
        public decimal FeePoorsant { get => feePoorsant; set { feePoorsant = value; RaisePropertyChanged(() => FeePoorsant); } }
        /// <summary>
        /// PoorsantAfzayeshi is the only nullable decimal here, so null stays distinct from zero.
        /// </summary>
        public decimal? PoorsantAfzayeshi { get => poorsantAfzayeshi; set { poorsantAfzayeshi = value; RaisePropertyChanged(() => PoorsantAfzayeshi); } }

        public string Tozihat { get => tozihat; set { tozihat = value; RaisePropertyChanged(() => Tozihat); } }
        public string MyTozihat { get => myTozihat; set { myTozihat = value; RaisePropertyChanged(() => MyTozihat); } }
        public string Sharh { get => sharh; set { sharh = value; RaisePropertyChanged(() => Sharh); } }
        public string PlakMashin { get => plakMashin; set { plakMashin = value; RaisePropertyChanged(() => PlakMashin); } }
        /// <summary>
        /// Backing fields follow, one per property above and in the same order.
        /// </summary>
        private decimal qtyBasteBandi;
        private BasteBandiM basteBandi;
        private HesabM tarafHesab;
        private long shomarehBarnameh;
        private string barnamehID;
        private string amersName;
        private TypeMojudiat typeRec;
        private long radif;
        private long factorID1;
        private int factorID2;
        private string factorID;
        private long id;
        private KalaM kala;
        private DataAccessLib.Models.AnbarM anbar;
        private VahedM vahed;
        private string code;
        private string date;
        private DateTime createUtcDateTime;
        private bool isVorud;
        private long orderID;
        private KardeksKalaComplexColumnInfoM vorud;
        private KardeksKalaComplexColumnInfoM khoruj;
        private KardeksKalaComplexColumnInfoM mojudi;
        private decimal feeKhales;
        private decimal feeNaKhales;
        private HesabM bazaryab;
        private decimal arzeshRiali;
        private HesabM moaref;
        private decimal darsadPoorsant;
        private decimal feePoorsant;
        private decimal? poorsantAfzayeshi;
        private string tozihat;
        private string myTozihat;
        private string sharh;
        private string plakMashin;
    }
}
