/*
 * Maps one row of the poyttiohg table as an Entity Framework 6 entity that also notifies bound
 * views when its values change. Mapped columns hold identifier strings and numbers, a date string,
 * notes, fee and percentage amounts, totals and the keys of linked rows. NotMapped members hold
 * working values that exist only in memory. Each navigation property is paired with a nullable
 * foreign-key ID, and two virtual collections hold child rows. Several columns carry concurrency
 * checks, so an update fails if another save changed them after this object was loaded.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System;
using System.Collections.ObjectModel;
using DataAccessLib.Interfaces;
using System.Windows;


namespace DataAccessLib.Models
{
    /// <summary>
    /// Maps the class to the table named here rather than to the class name; the index names below
    /// reuse that table name.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("poyttiohg")]
    public class AnbarGardaniTitleM : BaseM, IFactorTitle, ISanadID
    {
        /// <summary>
        /// Sets nothing of its own, so every reference and collection starts as null; code that
        /// adds to Details or SanadDetails on a new instance must create the collection first.
        /// </summary>
        public AnbarGardaniTitleM() : base()
        {
        }

        /// <summary>
        /// SanadID_1 and SanadID_2 form one composite unique index, with Order giving column order:
        /// rows (5, 1) and (5, 2) can coexist, but a second (5, 1) is rejected by the database.
        /// ConcurrencyCheck puts the loaded value into the WHERE clause of each UPDATE. If another
        /// save changed it meanwhile, no row matches and EF6 throws DbUpdateConcurrencyException.
        /// </summary>
        [Index("IX_poyttiohg", IsUnique = true, Order = 1), ConcurrencyCheck, Column("elicnycu1")]
        public Int64 SanadID_1 { get { return _SanadID_1;} set { _SanadID_1 = value; RaisePropertyChanged(()=> SanadID_1); } } 
        private Int64 _SanadID_1 = default(Int64);
        /// <summary>
        /// Like SanadID_1, this setter raises PropertyChanged on every assignment, even when the
        /// value is unchanged, unlike the change-checked setters further down.
        /// </summary>
        [ConcurrencyCheck, Column("elicnycu2"), Index("IX_poyttiohg", IsUnique = true, Order = 2)]
        public Int32 SanadID_2 { get { return _SanadID_2;} set { _SanadID_2 = value; RaisePropertyChanged(()=> SanadID_2); } } 
        private Int32 _SanadID_2 = default(Int32);
        /// <summary>
        /// شماره سند حسابداری که خودبخود تولید می شود ومنحصر بفرد می باشد
        /// </summary>
        [Column("elicnycu"), Index("IX_poyttiohgmelicnycu", IsUnique = true), DatabaseGenerated(DatabaseGeneratedOption.Computed), ConcurrencyCheck, MaxLength(50)]
        public string SanadID { get { return _SanadID;} set { _SanadID = value; RaisePropertyChanged(()=> SanadID); } } 
        /// <summary>
        /// SanadID is computed by the database: EF6 leaves it out of INSERT and UPDATE statements
        /// and reads it back after SaveChanges. A value set in code is therefore not stored and is
        /// replaced after saving. Its own unique index forbids two rows with the same string.
        /// </summary>
        private string _SanadID = default(string);
        /// <summary>
        /// OldSanadID is an ordinary writable column, but it is concurrency-checked like the three
        /// above, so it also takes part in detecting conflicting saves.
        /// </summary>
        [Column("oelicnycu"), MaxLength(50), ConcurrencyCheck]
        public string OldSanadID { get { return _OldSanadID;} set { _OldSanadID = value; RaisePropertyChanged(()=> OldSanadID); } } 
        private string _OldSanadID = default(string);
        /// <summary>
        /// Tahvilgirandeh is not virtual, so EF6 cannot lazy-load it; it stays null unless loaded
        /// with Include or explicitly. The Guid? key makes the link optional. Neither member raises
        /// PropertyChanged, so bound views do not refresh when code sets them.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get { return _Tahvilgirandeh;} set { _Tahvilgirandeh = value; } }
        private TahvilgirandehM _Tahvilgirandeh = default(TahvilgirandehM);
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID { get { return _TahvilgirandehID;} set { _TahvilgirandehID = value; } }
        private Guid? _TahvilgirandehID = default(Guid?);
        /// <summary>
        /// The enum is stored as its underlying integer value, and its setter raises no change
        /// event.
        /// </summary>
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get { return _FormType;} set { _FormType = value; } }
        private TypeMojudiat _FormType = default(TypeMojudiat);
        [Column("jhgrtyubv")]
        public Guid? MashinID { get { return _MashinID;} set { _MashinID = value; } }
        private Guid? _MashinID = default(Guid?);
        /// <summary>
        /// Mashin is virtual, so with lazy-loading proxies enabled it loads on first access;
        /// otherwise it stays null until loaded.
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin { get { return _Mashin;} set { _Mashin = value; } }
        private MashinInfoM _Mashin = default(MashinInfoM);
        /// <summary>
        /// The NotMapped members from here to Bazaryab are not columns. EF6 neither saves nor loads
        /// them, so they reset to null or zero whenever the row is loaded fresh. This ID raises no
        /// event, while the account and decimal members below do.
        /// </summary>
        [NotMapped()]
        public Int64? HesabBedehkarOrBestankarKarayehHamlID { get { return _HesabBedehkarOrBestankarKarayehHamlID;} set { _HesabBedehkarOrBestankarKarayehHamlID = value; } }
        private Int64? _HesabBedehkarOrBestankarKarayehHamlID = default(Int64?);
        [NotMapped()]
        public HesabM HesabBedehkarOrBestankarKarayehHaml { get { return _HesabBedehkarOrBestankarKarayehHaml;} set { _HesabBedehkarOrBestankarKarayehHaml = value; RaisePropertyChanged(()=> HesabBedehkarOrBestankarKarayehHaml); } }
        private HesabM _HesabBedehkarOrBestankarKarayehHaml = default(HesabM);
        [NotMapped()]
        public decimal FeeKarayehHaml { get { return _FeeKarayehHaml;} set { _FeeKarayehHaml = value; RaisePropertyChanged(()=> FeeKarayehHaml); } }
        private decimal _FeeKarayehHaml = default(decimal);
        [NotMapped()]
        public decimal DarsadKarayehHaml { get { return _DarsadKarayehHaml;} set { _DarsadKarayehHaml = value; RaisePropertyChanged(()=> DarsadKarayehHaml); } }
        private decimal _DarsadKarayehHaml = default(decimal);
         /// <summary>
         /// These three auto-properties raise no change events, unlike the NotMapped members just
         /// above.
         /// </summary>
         [NotMapped()]
         public Int64? BazaryabID { get; set; }
         [NotMapped()]
         public decimal PoorsantAfzayeshiBazaryab { get; set; }
         [NotMapped()]
         public HesabM Bazaryab { get; set; }

         /// <summary>
         /// ID has no [Key], so EF6's naming convention treats a property named ID as the key. This
         /// setter, like those of OldID, DateShamsi and Tozihat, raises only on an actual change.
         /// It passes a null name, which by the INotifyPropertyChanged convention tells listeners
         /// that every property may have changed.
         /// </summary>
         [Column("fdjdgh")] public Int64 ID { get { return _ID; } set { if (_ID!= value) { _ID = value; RaisePropertyChanged(null); } } }
         private Int64 _ID;

         /// <summary>
         /// OldID is nullable, and the lifted != treats two nulls as equal, so assigning null over
         /// null raises nothing.
         /// </summary>
         [Column("f01aa0lbf")] public Int64? OldID { get { return _OldID; } set { if (_OldID!= value) { _OldID = value; RaisePropertyChanged(null); } } }
         private Int64? _OldID;

         /// <summary>
         /// Serial raises PropertyChanged on every assignment, with no equality check.
         /// </summary>
         [Column("f7aa0lbadf")]
         public Int64 Serial { get { return _Serial; } set { _Serial = value; RaisePropertyChanged(() => Serial); } }
        private Int64 _Serial = default(Int64);
         /// <summary>
         /// Hesab and HesabID are memory-only. HesabID is non-nullable, so it reads 0 until set.
         /// </summary>
         [NotMapped()]
         public HesabM Hesab { get; set; }
         [NotMapped()]
         public Int64 HesabID { get; set; }

         /// <summary>
         /// The string != operator compares contents, so assigning an equal string to DateShamsi or
         /// Tozihat raises no event.
         /// </summary>
         [Column("opyhufgiouhfg")] public string DateShamsi { get { return _DateShamsi; } set { if (_DateShamsi!= value) { _DateShamsi = value; RaisePropertyChanged(null); } } }
         private string _DateShamsi;
        [Column("origuif65964")] public string Tozihat { get { return _Tozihat; } set { if (_Tozihat!= value) { _Tozihat = value; RaisePropertyChanged(null); } } }
         private string _Tozihat;
         
         /// <summary>
         /// System.ComponentModel.DefaultValue is component metadata; EF6 does not turn it into a
         /// column default, so a new object holds 0 through the field initializer. The six fee and
         /// percentage setters raise only on an actual change.
         /// </summary>
         [Column("Cl1"), System.ComponentModel.DefaultValue(0)]
         public decimal FeeTakhfif { get { return _FeeTakhfif; } set { if (_FeeTakhfif != value) { _FeeTakhfif = value; RaisePropertyChanged(() => FeeTakhfif); } } }
         private decimal _FeeTakhfif = default(decimal);

         [Column("Cl2"), System.ComponentModel.DefaultValue(0)]
         public decimal FeeMaliat { get { return _FeeMaliat; } set { if (_FeeMaliat != value) { _FeeMaliat = value; RaisePropertyChanged(() => FeeMaliat); } } }
         private decimal _FeeMaliat = default(decimal);

         [Column("Cl3"), System.ComponentModel.DefaultValue(0)]
         public decimal FeeAvarez { get { return _FeeAvarez; } set { if (_FeeAvarez != value) { _FeeAvarez = value; RaisePropertyChanged(() => FeeAvarez); } } }
         private decimal _FeeAvarez = default(decimal);

         [Column("Cl4"), System.ComponentModel.DefaultValue(0)]
         public decimal DarsadTakhfif { get { return _DarsadTakhfif; } set { if (_DarsadTakhfif != value) { _DarsadTakhfif = value; RaisePropertyChanged(() => DarsadTakhfif); } } }
         private decimal _DarsadTakhfif = default(decimal);

         [Column("Cl5"), System.ComponentModel.DefaultValue(0)]
         public decimal DarsadMaliat { get { return _DarsadMaliat; } set { if (_DarsadMaliat != value) { _DarsadMaliat = value; RaisePropertyChanged(() => DarsadMaliat); } } }
         private decimal _DarsadMaliat = default(decimal);

         [Column("Cl6"), System.ComponentModel.DefaultValue(0)]
         public decimal DarsadAvarez { get { return _DarsadAvarez; } set { if (_DarsadAvarez != value) { _DarsadAvarez = value; RaisePropertyChanged(() => DarsadAvarez); } } }
         private decimal _DarsadAvarez = default(decimal);

         /// <summary>
         /// Tot1 checks for a change before raising, while Tot2 to Tot4 raise on every set.
         /// Assigning 10 twice raises one Tot1 event but two Tot2 events.
         /// </summary>
         [Column("Axcrty")]
         public decimal Tot1 { get { return _Tot1; } set { if (_Tot1 != value) { _Tot1 = value; RaisePropertyChanged(() => Tot1); } } }
         private decimal _Tot1 = default(decimal);

         [Column("Axcrty2")]
         public decimal Tot2 { get { return _Tot2; } set { _Tot2 = value; RaisePropertyChanged(() => Tot2); } }
         private decimal _Tot2 = default(decimal);

         [Column("Axcrty3")]
         public decimal Tot3 { get { return _Tot3; } set { _Tot3 = value; RaisePropertyChanged(() => Tot3); } }
         private decimal _Tot3 = default(decimal);

         [Column("Axcrty4")]
         public decimal Tot4 { get { return _Tot4; } set { _Tot4 = value; RaisePropertyChanged(() => Tot4); } }
         private decimal _Tot4 = default(decimal);
         /// <summary>
         /// Details and SanadDetails are virtual collection navigations, so with lazy loading they
         /// fill on first access. Details is an ObservableCollection, so a bound view sees items
         /// added and removed; SanadDetails is a plain List and signals nothing. Replacing either
         /// collection through its setter raises no event.
         /// </summary>
         public virtual ObservableCollection<AnbarGardaniDetailM> Details { get { return _Details;} set { _Details = value; } }
        private ObservableCollection<AnbarGardaniDetailM> _Details = default(ObservableCollection<AnbarGardaniDetailM>);
        public virtual System.Collections.Generic.List<SanadDetailM> SanadDetails { get { return _SanadDetails;} set { _SanadDetails = value; } }
        private System.Collections.Generic.List<SanadDetailM> _SanadDetails = default(System.Collections.Generic.List<SanadDetailM>);
         #region Special Hesab

         /// <summary>
         /// Each of the six pairs in this region links a HesabM navigation to a nullable Int64 key
         /// column through ForeignKey, so every link is optional. Setting the navigation does not
         /// update the ID in this class, or the reverse; EF6 reconciles the pair during change
         /// detection. Both setters raise only when != reports a change, which for HesabM is a
         /// reference comparison unless that type overloads the operator.
         /// </summary>
         [ForeignKey("SpacialHesabBedehkarTakhfifID")]
         public HesabM SpacialHesabBedehkarTakhfif
         {
             get { return _SpacialHesabBedehkarTakhfif; }
             set
             {
                 if (_SpacialHesabBedehkarTakhfif != value)
                 {
                     _SpacialHesabBedehkarTakhfif = value; RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                 }
             }
         }
         private HesabM _SpacialHesabBedehkarTakhfif = default(HesabM);
         /// <summary>
         /// A null key leaves the row without this account link; two nulls compare equal, so
         /// assigning null again raises no event.
         /// </summary>
         [Column("calo1")]
         public Int64? SpacialHesabBedehkarTakhfifID
         {
             get { return _SpacialHesabBedehkarTakhfifID; }
             set { if (_SpacialHesabBedehkarTakhfifID != value) { _SpacialHesabBedehkarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID); } }
         }
         private Int64? _SpacialHesabBedehkarTakhfifID = default(Int64?);
         [ForeignKey("SpacialHesabBestankarTakhfifID")]
         public HesabM SpacialHesabBestankarTakhfif
         {
             get { return _SpacialHesabBestankarTakhfif; }
             set
             {
                 if (_SpacialHesabBestankarTakhfif != value)
                 {
                     _SpacialHesabBestankarTakhfif = value; RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                 }
             }
         }
         private HesabM _SpacialHesabBestankarTakhfif = default(HesabM);
         [Column("calo2")]
         public Int64? SpacialHesabBestankarTakhfifID
         {
             get { return _SpacialHesabBestankarTakhfifID; }
             set { if (_SpacialHesabBestankarTakhfifID != value) { _SpacialHesabBestankarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID); } }
         }
         private Int64? _SpacialHesabBestankarTakhfifID = default(Int64?);
         [ForeignKey("SpacialHesabBedehkarMaliatID")]
         public HesabM SpacialHesabBedehkarMaliat
         {
             get { return _SpacialHesabBedehkarMaliat; }
             set
             {
                 if (_SpacialHesabBedehkarMaliat != value)
                 {
                     _SpacialHesabBedehkarMaliat = value; RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                 }
             }
         }
         private HesabM _SpacialHesabBedehkarMaliat = default(HesabM);
         [Column("calo3")]
         public Int64? SpacialHesabBedehkarMaliatID
         {
             get { return _SpacialHesabBedehkarMaliatID; }
             set { if (_SpacialHesabBedehkarMaliatID != value) { _SpacialHesabBedehkarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID); } }
         }
         private Int64? _SpacialHesabBedehkarMaliatID = default(Int64?);
         [ForeignKey("SpacialHesabBestankarMaliatID")]
         public HesabM SpacialHesabBestankarMaliat
         {
             get { return _SpacialHesabBestankarMaliat; }
             set
             {
                 if (_SpacialHesabBestankarMaliat != value)
                 {
                     _SpacialHesabBestankarMaliat = value; RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                 }
             }
         }
         private HesabM _SpacialHesabBestankarMaliat = default(HesabM);
         [Column("calo4")]
         public Int64? SpacialHesabBestankarMaliatID
         {
             get { return _SpacialHesabBestankarMaliatID; }
             set { if (_SpacialHesabBestankarMaliatID != value) { _SpacialHesabBestankarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBestankarMaliatID); } }
         }
         private Int64? _SpacialHesabBestankarMaliatID = default(Int64?);
         [ForeignKey("SpacialHesabBedehkarAvarezID")]
         public HesabM SpacialHesabBedehkarAvarez
         {
             get { return _SpacialHesabBedehkarAvarez; }
             set
             {
                 if (_SpacialHesabBedehkarAvarez != value)
                 {
                     _SpacialHesabBedehkarAvarez = value; RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                 }
             }
         }
         private HesabM _SpacialHesabBedehkarAvarez = default(HesabM);
         [Column("calo5")]
         public Int64? SpacialHesabBedehkarAvarezID
         {
             get { return _SpacialHesabBedehkarAvarezID; }
             set { if (_SpacialHesabBedehkarAvarezID != value) { _SpacialHesabBedehkarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID); } }
         }
         private Int64? _SpacialHesabBedehkarAvarezID = default(Int64?);
         /// <summary>
         /// The last pair follows the same pattern. Each ForeignKey string must exactly match the
         /// name of an ID property in this class, or EF6 rejects the model when it is built.
         /// </summary>
         [ForeignKey("SpacialHesabBestankarAvarezID")]
         public HesabM SpacialHesabBestankarAvarez
         {
             get { return _SpacialHesabBestankarAvarez; }
             set
             {
                 if (_SpacialHesabBestankarAvarez != value)
                 {
                     _SpacialHesabBestankarAvarez = value; RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                 }
             }
         }
         private HesabM _SpacialHesabBestankarAvarez = default(HesabM);
         [Column("calo6")]
         public Int64? SpacialHesabBestankarAvarezID
         {
             get { return _SpacialHesabBestankarAvarezID; }
             set { if (_SpacialHesabBestankarAvarezID != value) { _SpacialHesabBestankarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBestankarAvarezID); } }
         }
         private Int64? _SpacialHesabBestankarAvarezID = default(Int64?);
         #endregion

    }
}
