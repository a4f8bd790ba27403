/*
 * Maps one table row, through Entity Framework data annotations, to an object that raises change
 * notifications and holds SanadID values, links to HesabM accounts, a shift, a machine and payment
 * records, fee and percentage amounts, four totals and a list of detail rows. Most mapped
 * properties keep a private backing field and call the inherited RaisePropertyChanged from their
 * setter. Some setters do so only when the value differs, some on every assignment, and a few
 * never. Two columns are computed by the database and four identifiers act as concurrency tokens,
 * so saving both writes columns and reads some back. The NotMapped members at the end stay in
 * memory and never reach the table.
 */
using DataAccessLib.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The class inherits from BaseM, which supplies the RaisePropertyChanged used by the setters,
    /// and the Table attribute fixes the stored table name whatever the class is called.
    /// </summary>
    [Table("f7a4qwac")]//فروش
    public class SamaneForushFactorForushM : BaseM, DataAccessLib.Interfaces.IFactorTitle, DataAccessLib.Interfaces.ISanadID
    {
        /// <summary>
        /// Leaves every field at its default: Details and NahveyeTasviehInfos stay null, numbers
        /// stay zero and strings stay null until EF or the caller fills them.
        /// </summary>
        public SamaneForushFactorForushM()
        {
        }



        /// <summary>
        /// SanadID_1 and SanadID_2 share one composite unique index, ordered 1 then 2, so two rows
        /// may match on one part but never on both; for example (5, 1) and (5, 2) can coexist,
        /// while a second (5, 1) fails on insert. ConcurrencyCheck makes EF add the original value
        /// to the WHERE clause of updates and deletes, so a row changed elsewhere since loading
        /// yields zero affected rows and a concurrency exception.
        /// </summary>
        [Column("elicnycu1")]
        [Index("IX_f7a4a4c5ffxbnfbac", 1, IsUnique = true)]
        [ConcurrencyCheckAttribute]
        public long SanadID_1
        {
            get { return _sanadid_1; }
            set
            {
                // Raises the notification even when the same value is assigned again, unlike
                // setters such as ID that compare first.
                _sanadid_1 = value;
                RaisePropertyChanged(() => SanadID_1);
            }

        }

        [Column("elicnycu2")]
        [Index("IX_f7a4a4c5ffxbnfbac", 2, IsUnique = true)]
        [ConcurrencyCheckAttribute]
        public int SanadID_2
        {
            get { return _sanadid_2; }
            set
            {
                _sanadid_2 = value;
                RaisePropertyChanged(() => SanadID_2);
            }

        }


        /// <summary>
        /// Because it is Computed, EF never writes this column on insert or update and reads it
        /// back after SaveChanges, so any value set here before saving is replaced by the stored
        /// one. It still has its own unique index and a 50-character limit, and as a concurrency
        /// token its loaded value guards later updates.
        /// </summary>
        [MaxLength(50)]
        [Column("elicnycu")]
        [Index("IX_f7a4a4c5ffxbnfbacmelicnycu", IsUnique = true)]
        [ConcurrencyCheckAttribute]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Computed)]
        public string SanadID
        {
            get { return _sanadid; }
            set
            {
                _sanadid = value;
                RaisePropertyChanged(() => SanadID);
            }

        }
        /// <summary>
        /// OldSanadID is stored and writable, and as a concurrency token, a change made to it by
        /// another context between load and save makes this save fail.
        /// </summary>
        [Column("oelicnycu")]
        [MaxLength(50)]
        [ConcurrencyCheckAttribute]
        public string OldSanadID
        {
            get { return _oldsanadid; }
            set
            {
                _oldsanadid = value;
                RaisePropertyChanged(() => OldSanadID);
            }

        }




        /// <summary>
        /// The relationship is optional: the nullable TahvilgirandehID lets a row exist without it,
        /// and the ForeignKey attribute names that property explicitly.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get; set; }




        [Column("xcdgbhxf")]
        public Nullable<Guid> TahvilgirandehID { get; set; }


        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get; set; }

        [Column("jhgrtyubv")]
        public Nullable<System.Guid> MashinID { get; set; }


        /// <summary>
        /// Virtual, so EF can override it in a proxy when lazy loading is on; its setter stores the
        /// value without raising any notification.
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin
        {
            get { return _mashin; }
            set
            {
                _mashin = value;
            }
        }

        /// <summary>
        /// ShiftInfoID is a non-nullable Guid, so EF treats this relationship as required and every
        /// row carries a shift identifier.
        /// </summary>
        [ForeignKey("ShiftInfoID")]
        public SamaneForushShiftInfoM ShiftInfo { get; set; }

        [Column("rfgsj")]
        public System.Guid ShiftInfoID { get; set; }

        /// <summary>
        /// Neither virtual nor initialised, so the collection stays null unless EF includes the
        /// related rows or the caller assigns a list.
        /// </summary>
        public ICollection<SamaneForushNahveyeTasviehForushM> NahveyeTasviehInfos { get; set; }

        #region Property



        /// <summary>
        /// No Key attribute appears here, so whether EF uses ID as the key follows its naming
        /// convention for a property called ID. The setter compares first, so assigning the current
        /// value raises nothing.
        /// </summary>
        [Column("f7aa0lbf")]
        public System.Int64 ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(() => ID);
                }
            }
        }

        [Column("f01aa0lbf")]
        public Nullable<Int64> OldID
        {
            get
            {
                return _oldid;
            }
            set
            {
                if (_oldid != value)
                {
                    _oldid = value;
                    RaisePropertyChanged(() => OldID);
                }
            }
        }
        /// <summary>
        /// Serial is also computed by the database; anything assigned before saving is overwritten
        /// when EF reads the stored value back.
        /// </summary>
        [Column("f7aa0lbadf")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Computed)]
        public long Serial
        {
            get { return _serial; }
            set
            {
                _serial = value;
                RaisePropertyChanged(() => Serial);
            }

        }

        [Column("f7aa0l0bf")]
        public HesabM Hesab
        {
            get
            {
                return _hesab;
            }
            set
            {
                if (_hesab != value)
                {
                    _hesab = value;
                    RaisePropertyChanged(() => Hesab);
                }
            }
        }
        /// <summary>
        /// HesabID is a non-nullable long, unlike BazaryabID, so every row holds an account
        /// identifier even when Hesab itself is not loaded.
        /// </summary>
        [Column("f7aa0l00bf")]
        public Int64 HesabID
        {
            get
            {
                return _hesabid;
            }
            set
            {
                if (_hesabid != value)
                {
                    _hesabid = value;
                    RaisePropertyChanged(() => HesabID);
                }
            }
        }
        /// <summary>
        /// Notifies only on a real change; nothing in this class ties this amount to BazaryabID or
        /// Bazaryab.
        /// </summary>
        [Column("fdlkghdf71v5b")]
        public Decimal PoorsantAfzayeshiBazaryab
        {
            get
            { return poorsantafzayeshibazaryab; }
            set
            {
                if (poorsantafzayeshibazaryab != value)
                {
                    poorsantafzayeshibazaryab = value;
                    RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);
                }
            }
        }
        /// <summary>
        /// Setting BazaryabID raises no notification, while setting Bazaryab does when the new
        /// reference differs from the held one.
        /// </summary>
        [Column("fdlkghdf8v6b")]
        public Nullable<Int64> BazaryabID
        {
            get
            {
                return bazaryabid;
            }
            set
            {
                bazaryabid = value;
            }
        }

        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            get
            {
                return _bazaryab;
            }
            set
            {
                if (_bazaryab != value)
                {
                    _bazaryab = value;
                    RaisePropertyChanged(() => Bazaryab);
                }
            }
        }

        /// <summary>
        /// This nullable ID is paired with the navigation below through its ForeignKey attribute,
        /// and like BazaryabID its setter raises nothing.
        /// </summary>
        [Column("au4")]
        public Nullable<Int64> HesabBedehkarOrBestankarKarayehHamlID
        {
            get { return hesabBedehkarOrBestankarKarayehHamlId; }
            set { hesabBedehkarOrBestankarKarayehHamlId = value; }
        }

        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get
            { return hesabBedehkarOrBestankarKarayehHaml; }
            set
            {
                hesabBedehkarOrBestankarKarayehHaml = value;
                // Uses the parameterless RaisePropertyChanged overload, as do the two fee setters
                // below, and fires on every assignment.
                RaisePropertyChanged();
            }
        }

        [Column("au3")]
        public Decimal FeeKarayehHaml
        {
            get
            { return _feeKarayehHaml; }
            set
            {
                _feeKarayehHaml = value;
                RaisePropertyChanged();
            }
        }

        [Column("au2")]
        public Decimal DarsadKarayehHaml
        {
            get
            { return _darsadKarayehHaml; }
            set
            {
                _darsadKarayehHaml = value;
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Kept as a plain string, with no length limit or format check in this class.
        /// </summary>
        [Column("f7aa10lbf")]
        public string DateShamsi
        {
            get
            {
                return dateshamsi;
            }
            set
            {
                if (dateshamsi != value)
                {
                    dateshamsi = value;
                    RaisePropertyChanged(() => DateShamsi);
                }
            }
        }

        [Column("f7aa0lbbf")]
        public string Tozihat
        {
            get
            {
                return tozihat;
            }
            set
            {
                if (tozihat != value)
                {
                    tozihat = value;
                    RaisePropertyChanged(() => Tozihat);
                }
            }
        }
        /// <summary>
        /// DefaultValue(0) is System.ComponentModel metadata and assigns nothing: the decimal field
        /// already starts at zero, and EF does not turn this attribute into a column default.
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl1")]
        public decimal FeeTakhfif
        {
            get { return _FeeTakhfif; }
            set
            {
                if (_FeeTakhfif != value)
                {
                    _FeeTakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }
        [DefaultValue(0)]
        [Column("Cl2")]
        public decimal FeeMaliat
        {
            get { return _FeeMaliat; }
            set
            {
                if (_FeeMaliat != value)
                {
                    _FeeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }
        [DefaultValue(0)]
        [Column("Cl3")]
        public decimal FeeAvarez
        {
            get { return _FeeAvarez; }
            set
            {
                if (_FeeAvarez != value)
                {
                    _FeeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }
        [DefaultValue(0)]
        [Column("Cl4")]
        public decimal DarsadTakhfif
        {
            get { return _DarsadTakhfif; }
            set
            {
                if (_DarsadTakhfif != value)
                {
                    _DarsadTakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }
        [DefaultValue(0)]
        [Column("Cl5")]
        public decimal DarsadMaliat
        {
            get { return _DarsadMaliat; }
            set
            {
                if (_DarsadMaliat != value)
                {
                    _DarsadMaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }
        [DefaultValue(0)]
        [Column("Cl6")]
        public decimal DarsadAvarez
        {
            get { return _DarsadAvarez; }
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
        /// Tot1 notifies only on a change, while Tot2, Tot3 and Tot4 notify on every assignment.
        /// Nothing in this class derives any of the four from the fee or percentage fields.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1
        {
            get { return _Tot1; }
            set
            {
                if (_Tot1 != value)
                {
                    _Tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                }
            }
        }
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get { return _Tot2; }
            set
            {
                _Tot2 = value;
                RaisePropertyChanged(() => Tot2);

            }
        }
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get { return _Tot3; }
            set
            {
                _Tot3 = value;
                RaisePropertyChanged(() => Tot3);

            }
        }
        [Column("Axcrty4")]
        public decimal Tot4
        {
            get { return _Tot4; }
            set
            {
                _Tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }
        #endregion // --Property--

        /// <summary>
        /// Virtual and initially null; this property carries no attribute, so how EF relates the
        /// detail rows is decided outside this class.
        /// </summary>
        public virtual List<SamaneForushFactorForushDetailM> Details { get; set; }

        /// <summary>
        /// Stored as a plain string with no ForeignKey attribute, so EF builds no relationship from
        /// it here.
        /// </summary>
        [Column("jkdsfjhh")]
        public string RelatedFactorForushSanadID { get; set; }

        /// <summary>
        /// Both flags are stored as bit columns. IsBaygani notifies on every assignment, while
        /// TasviehNashodeh is an auto-property that never notifies.
        /// </summary>
        [Column("tycvbsqwer")]
        public bool TasviehNashodeh { get; set; }

        [Column("dfsjghdf")]
        public bool IsBaygani
        {
            get { return isbaygani; }
            set
            {
                isbaygani = value;
                RaisePropertyChanged(() => IsBaygani);
            }
        }

        #region NotMapped properties
        /// <summary>
        /// EF ignores every property in this region, so their values live only in memory and are
        /// lost on reload. No code here keeps each HesabM property in step with its matching long?
        /// ID property.
        /// </summary>
        [NotMappedAttribute]
        public virtual List<FactorForushM> FactorForushs { get; set; }
        [NotMappedAttribute]
        public virtual List<SanadDetailM> SanadDetails { get; set; }

        [NotMappedAttribute]
        public HesabM SpacialHesabBedehkarTakhfif { get; set; }


        [NotMappedAttribute]
        public long? SpacialHesabBedehkarTakhfifID { get; set; }


        [NotMappedAttribute]
        public HesabM SpacialHesabBestankarTakhfif { get; set; }


        [NotMappedAttribute]
        public long? SpacialHesabBestankarTakhfifID { get; set; }


        [NotMappedAttribute]
        public HesabM SpacialHesabBedehkarMaliat { get; set; }


        [NotMappedAttribute]
        public long? SpacialHesabBedehkarMaliatID { get; set; }


        [NotMappedAttribute]
        public HesabM SpacialHesabBestankarMaliat { get; set; }


        [NotMappedAttribute]
        public long? SpacialHesabBestankarMaliatID { get; set; }


        [NotMappedAttribute]
        public HesabM SpacialHesabBedehkarAvarez { get; set; }


        [NotMappedAttribute]
        public long? SpacialHesabBedehkarAvarezID { get; set; }

        [NotMappedAttribute]
        public HesabM SpacialHesabBestankarAvarez { get; set; }

        [NotMappedAttribute]
        public long? SpacialHesabBestankarAvarezID { get; set; }
        #endregion

        #region Variable
        /// <summary>
        /// Backing fields for the properties with explicit accessors; auto-properties such as
        /// TahvilgirandehID and ShiftInfoID need none.
        /// </summary>
        private long _sanadid_1;
        private int _sanadid_2;
        private string _sanadid;
        private string _oldsanadid;
        private MashinInfoM _mashin;
        private System.Int64 _id;
        private Nullable<Int64> _oldid;
        private System.Int64 _serial;
        private HesabM _hesab;
        private Int64 _hesabid;
        private decimal poorsantafzayeshibazaryab;
        private Nullable<Int64> bazaryabid;
        private HesabM _bazaryab;
        private Nullable<Int64> hesabBedehkarOrBestankarKarayehHamlId;
        private HesabM hesabBedehkarOrBestankarKarayehHaml;
        private decimal _feeKarayehHaml;
        private decimal _darsadKarayehHaml;
        private string dateshamsi;
        private string tozihat;
        private decimal _FeeTakhfif;
        private decimal _FeeMaliat;
        private decimal _FeeAvarez;
        private decimal _DarsadTakhfif;
        private decimal _DarsadMaliat;
        private decimal _DarsadAvarez;
        private decimal _Tot1;
        private decimal _Tot2;
        private decimal _Tot3;
        private decimal _Tot4;
        private bool isbaygani;
        #endregion
    }
}
