/*
 * Defines an Entity Framework entity whose attributes map each property to a column of one table,
 * with composite and single-column unique indexes, foreign-key navigations and
 * optimistic-concurrency checks on the SanadID fields. Most setters store the value and then call
 * RaisePropertyChanged, so a bound view refreshes on edits. Some setters raise only when the value
 * actually changes, some raise on every assignment, and some never raise. The Details and
 * FactorForushs collections link this row to child and related rows. The NotMapped properties at
 * the end carry extra HesabM choices in memory only.
 */
using DataAccessLib.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    /// <summary>
    /// Besides mapping to the named table, the class exposes its SanadID members through ISanadID
    /// and its other members through IFactorTitle, so code typed to those interfaces works on this
    /// entity too.
    /// </summary>
    [Table("f7a4a4c5ffxbnfbac")]
    public class PishFactorForushM : BaseM, IFactorTitle, ISanadID
    {
        /// <summary>
        /// These are backing fields for the properties below. The list fields start as null, so
        /// Details, FactorForushs and SanadDetails stay null until EF loads them or a caller
        /// assigns them.
        /// </summary>
        private long sanadID_1;
        private int sanadID_2;
        private string sanadID;
        private string oldSanadID;
        private TahvilgirandehM tahvilgirandeh;
        private Nullable<Guid> tahvilgirandehID;
        private TypeMojudiat formType;
        private Nullable<Guid> mashinID;
        private MashinInfoM mashin;
        private long id;
        private Nullable<long> oldID;
        private long serial;
        private HesabM hesab;
        private long hesabID;
        private decimal poorsantAfzayeshiBazaryab;
        private Nullable<long> bazaryabID;
        private HesabM bazaryab;
        private Nullable<long> hesabBedehkarOrBestankarKarayehHamlID;
        private HesabM hesabBedehkarOrBestankarKarayehHaml;
        private decimal feeKarayehHaml;
        private decimal darsadKarayehHaml;
        private string dateShamsi;
        private string tozihat;
        private decimal feeTakhfif;
        private decimal feeMaliat;
        private decimal feeAvarez;
        private decimal darsadTakhfif;
        private decimal darsadMaliat;
        private decimal darsadAvarez;
        private decimal tot1;
        private decimal tot2;
        private decimal tot3;
        private decimal tot4;
        private List<PishFactorForushDetailM> details;
        private bool isBaygani;
        private List<FactorForushM> factorForushs;
        private List<SanadDetailM> sanadDetails;
        private HesabM specialHesabBedehkarTakhfif;
        private Nullable<long> specialHesabBedehkarTakhfifID;
        private HesabM specialHesabBestankarTakhfif;
        private Nullable<long> specialHesabBestankarTakhfifID;
        private HesabM specialHesabBedehkarMaliat;
        private Nullable<long> specialHesabBedehkarMaliatID;
        private HesabM specialHesabBestankarMaliat;
        private Nullable<long> specialHesabBestankarMaliatID;
        private HesabM specialHesabBedehkarAvarez;
        private Nullable<long> specialHesabBedehkarAvarezID;
        private HesabM specialHesabBestankarAvarez;
        private Nullable<long> specialHesabBestankarAvarezID;

        /// <summary>
        /// The constructor only chains to BaseM and sets nothing. Every decimal starts at 0, every
        /// Nullable starts empty, and every reference starts as null.
        /// </summary>
        public PishFactorForushM() : base()
        {
        }

        #region مشخصات
        /// <summary>
        /// This value is position 1 of a composite unique index, so two rows may share SanadID_1
        /// only if their SanadID_2 values differ. ConcurrencyCheck makes EF add the original value
        /// to the WHERE clause of each UPDATE and DELETE, so a change made by someone else makes
        /// the save fail with a concurrency exception.
        /// </summary>
        [ConcurrencyCheck]
        [Column("elicnycu1")]
        [Index("IX_f7a4a4c5ffxbnfbac", 1, IsUnique = true)]
        public long SanadID_1 { get => sanadID_1; set { sanadID_1 = value; RaisePropertyChanged(() => SanadID_1); } }

        /// <summary>
        /// This is position 2 of the same unique index. For example, rows (5, 1) and (5, 2) can
        /// both exist, but a second (5, 1) is rejected by the database.
        /// </summary>
        [Column("elicnycu2")]
        [ConcurrencyCheck]
        [Index("IX_f7a4a4c5ffxbnfbac", 2, IsUnique = true)]
        public int SanadID_2 { get => sanadID_2; set { sanadID_2 = value; RaisePropertyChanged(() => SanadID_2); } }

        /// <summary>
        /// The database computes this value, so EF never writes it and reads it back after each
        /// insert or update. Anything assigned here before saving is not stored. It also has its
        /// own unique index, so no two rows may share the computed value.
        /// </summary>
        [MaxLength(50)]
        [Column("elicnycu")]
        [Index("IX_f7a4a4c5ffxbnfbacmelicnycu", IsUnique = true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [ConcurrencyCheck]
        public string SanadID { get => sanadID; set { sanadID = value; RaisePropertyChanged(() => SanadID); } }

        /// <summary>
        /// This property is written normally and, unlike SanadID, is not unique. ConcurrencyCheck
        /// makes EF compare its original value on update and delete.
        /// </summary>
        [MaxLength(50)]
        [Column("oelicnycu")]
        [ConcurrencyCheck]
        public string OldSanadID { get => oldSanadID; set { oldSanadID = value; RaisePropertyChanged(() => OldSanadID); } }

        /// <summary>
        /// This setter raises no change notification, so bindings are not told when the key
        /// changes. Its paired navigation is Tahvilgirandeh.
        /// </summary>
        [Column("xcdgbhxf")]
        public Nullable<Guid> TahvilgirandehID { get => tahvilgirandehID; set => tahvilgirandehID = value; }

        /// <summary>
        /// This navigation is not virtual, so EF proxies cannot lazy-load it. It is filled only
        /// when a query includes it or loads it explicitly.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get => tahvilgirandeh; set => tahvilgirandeh = value; }
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get => formType; set => formType = value; }

        [Column("jhgrtyubv")]
        public Nullable<Guid> MashinID { get => mashinID; set => mashinID = value; }

        /// <summary>
        /// This navigation is virtual, so with proxies enabled EF can load it lazily on first
        /// access. A null MashinID leaves it null.
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin { get => mashin; set => mashin = value; }

        #region سازگاری
        /// <summary>
        /// The property is named ID and has no [Key] attribute, so EF's naming convention picks it
        /// as the key. The setter raises only when the value really changes.
        /// </summary>
        [Column("f7aa0lbf")]
        public long ID { get { return id; } set { if (id != value) { id = value; RaisePropertyChanged(nameof(ID)); } } }


        /// <summary>
        /// This key is nullable, so an empty value is stored as NULL.
        /// </summary>
        [Column("f01aa0lbf")]
        public Nullable<long> OldID { get => oldID; set { if (oldID != value) { oldID = value; RaisePropertyChanged(nameof(OldID)); } } }

        [Column("f7aa0lbadf")]
        public long Serial { get => serial; set { serial = value;RaisePropertyChanged(()=>Serial); } }

        /// <summary>
        /// The setter compares by reference, so assigning the same HesabM instance again raises no
        /// notification.
        /// </summary>
        [Column("f7aa0l0bf")]
        public HesabM Hesab { get { return hesab; } set { if (hesab != value) { hesab = value;RaisePropertyChanged(nameof(Hesab)); } } }
        /// <summary>
        /// HesabID is a non-nullable long, so a row always holds a value here. If nothing is
        /// assigned, that value is 0.
        /// </summary>
        [Column("f7aa0l00bf")]
        public long HesabID { get { return hesabID; } set { if (hesabID != value) { hesabID = value; RaisePropertyChanged(nameof(HesabID)); } } }
        [Column("fdlkghdf71v5b")]
        public decimal PoorsantAfzayeshiBazaryab { get => poorsantAfzayeshiBazaryab; set { poorsantAfzayeshiBazaryab = value; RaisePropertyChanged(()=>PoorsantAfzayeshiBazaryab); } }
        [Column("fdlkghdf8v6b")]
        public Nullable<long> BazaryabID { get => bazaryabID; set => bazaryabID = value; }
        /// <summary>
        /// This is an optional link through the nullable BazaryabID. The setter raises when the
        /// reference changes, but setting BazaryabID alone does not.
        /// </summary>
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab { get => bazaryab; set { if (bazaryab != value) { bazaryab = value; RaisePropertyChanged(nameof(Bazaryab)); } } }
        /// <summary>
        /// This nullable key backs the HesabBedehkarOrBestankarKarayehHaml navigation below. Its
        /// setter raises no notification.
        /// </summary>
        [Column("au4")]
        public Nullable<long> HesabBedehkarOrBestankarKarayehHamlID { get => hesabBedehkarOrBestankarKarayehHamlID; set => hesabBedehkarOrBestankarKarayehHamlID = value; }
        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml { get => hesabBedehkarOrBestankarKarayehHaml; set { hesabBedehkarOrBestankarKarayehHaml = value;RaisePropertyChanged(()=>HesabBedehkarOrBestankarKarayehHaml); } }
        [Column("au3")]
        public decimal FeeKarayehHaml { get => feeKarayehHaml; set { feeKarayehHaml = value; RaisePropertyChanged(()=>FeeKarayehHaml); } }
        [Column("au2")]
        public decimal DarsadKarayehHaml { get => darsadKarayehHaml; set { darsadKarayehHaml = value; RaisePropertyChanged(()=>DarsadKarayehHaml); } }
        [Column("f7aa10lbf")]
        public string DateShamsi { get { return dateShamsi; } set { if (dateShamsi != value) { dateShamsi = value; RaisePropertyChanged(nameof(DateShamsi)); } } }

       
        [Column("f7aa0lbbf")]
        public string Tozihat { get { return tozihat; } set { if (tozihat != value) { tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } } }

        #endregion

        /// <summary>
        /// DefaultValue(0) does not set the field and does not create a database default. A new
        /// instance reads 0 only because decimal fields start at 0.
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif { get => feeTakhfif; set { if (feeTakhfif != value) { feeTakhfif = value; RaisePropertyChanged(()=>FeeTakhfif); } } }
        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat { get => feeMaliat; set { if (feeMaliat != value) { feeMaliat = value; RaisePropertyChanged(() => FeeMaliat); } } }
        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez { get => feeAvarez; set { if (feeAvarez != value) { feeAvarez = value; RaisePropertyChanged(() => FeeAvarez); } } }
        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif { get => darsadTakhfif; set { if (darsadTakhfif != value) { darsadTakhfif = value; RaisePropertyChanged(() => DarsadTakhfif); } } }
        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat { get => darsadMaliat; set { if (darsadMaliat != value) { darsadMaliat = value; RaisePropertyChanged(() => DarsadMaliat); } } }
        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez { get => darsadAvarez; set { if (darsadAvarez != value) { darsadAvarez = value; RaisePropertyChanged(() => DarsadAvarez); } } }
        /// <summary>
        /// Tot1 raises only when the value changes. Tot2 to Tot4 below raise on every assignment,
        /// even when the value is the same.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1 { get => tot1; set { if (tot1 != value) { tot1 = value; RaisePropertyChanged(nameof(Tot1)); } } }
        [Column("Axcrty2")]
        public decimal Tot2 { get => tot2; set { tot2 = value; RaisePropertyChanged(nameof(Tot2)); } }
        [Column("Axcrty3")]
        public decimal Tot3 { get => tot3; set { tot3 = value; RaisePropertyChanged(nameof(Tot3)); } }
        [Column("Axcrty4")]
        public decimal Tot4 { get => tot4; set { tot4 = value; RaisePropertyChanged(nameof(Tot4)); } }

        /// <summary>
        /// This list is virtual with no attribute, so EF finds the relationship to
        /// PishFactorForushDetailM by convention and can lazy-load it through a proxy. It stays
        /// null until loaded or set, so check for null before iterating.
        /// </summary>
        public virtual List<PishFactorForushDetailM> Details { get => details; set => details = value; }

        [Column("dfsjghdf")]
        public bool IsBaygani { get => isBaygani; set { isBaygani = value;RaisePropertyChanged(()=>IsBaygani); } }

        /// <summary>
        /// FactorForushs works the same way: it is virtual and found by convention, and it is null
        /// until EF loads it or code assigns it.
        /// </summary>
        public virtual List<FactorForushM> FactorForushs { get => factorForushs; set => factorForushs = value; }

        #endregion

        /// <summary>
        /// NotMapped means EF never reads or writes this list. It holds only what code puts in it
        /// during the object's lifetime.
        /// </summary>
        [NotMapped]
        public virtual List<SanadDetailM> SanadDetails { get => sanadDetails; set => sanadDetails = value; }

        #region تخفیفات و مالیات های اهرم مالی خصوصی 
        /// <summary>
        /// Every Spacial property in this region is NotMapped, so none of it is saved or reloaded.
        /// After a fresh query these references are null and the IDs are empty. None of them raise
        /// change notifications. Each ID is stored separately from its HesabM, so setting one does
        /// not update the other.
        /// </summary>
        [NotMapped]
        public HesabM SpacialHesabBedehkarTakhfif { get => specialHesabBedehkarTakhfif; set => specialHesabBedehkarTakhfif = value; }
        [NotMapped]
        public Nullable<long> SpacialHesabBedehkarTakhfifID { get => specialHesabBedehkarTakhfifID; set => specialHesabBedehkarTakhfifID = value; }
        [NotMapped]
        public HesabM SpacialHesabBestankarTakhfif { get => specialHesabBestankarTakhfif; set => specialHesabBestankarTakhfif = value; }
        [NotMapped]
        public Nullable<long> SpacialHesabBestankarTakhfifID { get => specialHesabBestankarTakhfifID; set => specialHesabBestankarTakhfifID = value; }
        [NotMapped]
        public HesabM SpacialHesabBedehkarMaliat { get => specialHesabBedehkarMaliat; set => specialHesabBedehkarMaliat = value; }
        [NotMapped]
        public Nullable<long> SpacialHesabBedehkarMaliatID { get => specialHesabBedehkarMaliatID; set => specialHesabBedehkarMaliatID = value; }
        [NotMapped]
        public HesabM SpacialHesabBestankarMaliat { get => specialHesabBestankarMaliat; set => specialHesabBestankarMaliat = value; }
        [NotMapped]
        public Nullable<long> SpacialHesabBestankarMaliatID { get => specialHesabBestankarMaliatID; set => specialHesabBestankarMaliatID = value; }
        [NotMapped]
        public HesabM SpacialHesabBedehkarAvarez { get => specialHesabBedehkarAvarez; set => specialHesabBedehkarAvarez = value; }
        [NotMapped]
        public Nullable<long> SpacialHesabBedehkarAvarezID { get => specialHesabBedehkarAvarezID; set => specialHesabBedehkarAvarezID = value; }
        [NotMapped]
        public HesabM SpacialHesabBestankarAvarez { get => specialHesabBestankarAvarez; set => specialHesabBestankarAvarez = value; }
        /// <summary>
        /// This is the last in-memory-only pairing. Code that needs it after a reload must assign
        /// it again.
        /// </summary>
        [NotMapped]
        public Nullable<long> SpacialHesabBestankarAvarezID { get => specialHesabBestankarAvarezID; set => specialHesabBestankarAvarezID = value; }
        #endregion



    }
}
