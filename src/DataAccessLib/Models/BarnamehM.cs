/*
 * Defines the persisted entity for table "corghybf": one header record with a two-part identifier
 * and its database-computed string form, nullable foreign keys to accounts (HesabM), a vehicle, a
 * receiver and a user, money amounts and percentages, weights, time and date strings, and child
 * collections. Data annotations carry the whole mapping, including column names, unique indexes
 * and concurrency checks. Most setters notify bound views through the inherited
 * RaisePropertyChanged; some notify only when the value actually changes, and a few never notify.
 */
namespace DataAccessLib.Models
{
    #region Using
    using DataAccessLib.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    #endregion
    /// <summary>
    /// Inherits change notification from BaseM and implements IFactorTitle and ISanadID. Their
    /// members are expected to be satisfied by the public properties below.
    /// </summary>
    [Table("corghybf")]
    public class BarnamehM : BaseM, IFactorTitle, ISanadID
    {
        #region Fields

        /// <summary>
        /// Backing fields for the identifier parts. sanadID_1_2 backs OldSanadID, not a third part
        /// of SanadID.
        /// </summary>
        long sanadID_1;
        int sanadID_2;
        string sanadID_;
        string sanadID_1_2;
        /// <summary>
        /// Navigation fields and their key fields are stored independently. Setting one does not
        /// update the other inside this class.
        /// </summary>
        TahvilgirandehM tahvilgirandeh;
        Guid? tahvilgirandehId;

        TypeMojudiat formType;
        Guid? mashinId;
        MashinInfoM mashin;

        long? hesabBedehkarOrBestankarKarayehHamlID;
        HesabM hesabBedehkarOrBestankarKarayehHaml;
        decimal feeKarayehHaml;
        decimal darsadKarayehHaml;
        /// <summary>
        /// Backing field for the ID property; OldID uses iD_Old.
        /// </summary>
        long ID_;
        long? iD_Old;
        long serial;
        List<AmerAndPoorsantM> amers;
        string amersName;

        /// <summary>
        /// Backs HesabID, which is excluded from mapping, so its value exists only in memory.
        /// </summary>
        private long hesabID;
        HesabM hesab;

        decimal poorsantAfzayeshiBazaryab;
        long? bazaryabId;
        HesabM bazaryab;

        string dateShamsi;
        string tozihat;
        decimal feeTakhfif;

        decimal feeMaliat;
        decimal feeAvarez;
        decimal darsadTakhfif;
        decimal darsadMaliat;
        decimal darsadAvarez;
        decimal tot1;
        decimal tot2;
        decimal tot3;
        decimal tot4;
        decimal vazn_zarf;
        string time_Vorud;
        string time_Safi;
        bool hasSafi;
        string dateSafi;
        int? userSafiId;
        UserM userSafi;
        decimal vazn_Mabda;
        decimal vazn_Maghsad;

        /// <summary>
        /// Child collections start as null because the constructor does not create them. Code that
        /// adds items must assign a list first unless the entity was loaded with them.
        /// </summary>
        List<BarnamehDetailM> details;

        List<SanadDetailM> sanadDetails;

        ObservableCollection<KosuratBarnamehM> kosurats;

        HesabM spacialHesabBedehkarTakhfif;
        long? spacialHesabBedehkarTakhfifId;
        HesabM spacialHesabBestankarTakhfif;
        long? spacialHesabBestankarTakhfifId;
        HesabM spacialHesabBedehkarMaliat;
        long? spacialHesabBedehkarMaliatId;
        HesabM spacialHesabBestankarMaliat;
        long? spacialHesabBestankarMaliatId;
        HesabM spacialHesabBedehkarAvarez;
        long? spacialHesabBedehkarAvarezId;
        HesabM spacialHesabBestankarAvarez;
        long? spacialHesabBestankarAvarezId;
        #endregion
        /// <summary>
        /// A parameterless constructor lets the ORM materialize rows. It leaves every field at its
        /// default: 0 for numbers, false for HasSafi, and null for strings, references and
        /// collections.
        /// </summary>
        public BarnamehM()
        {
            
        }

        #region Properties

        /// <summary>
        /// Order 1 in the composite unique index "IX_corghybf", paired with SanadID_2 at order 2.
        /// The pair must be unique together, so (5, 1) and (5, 2) can coexist but a second (5, 1)
        /// is rejected by the database. ConcurrencyCheck adds the originally loaded value to the
        /// WHERE clause of updates and deletes. If another writer changed it, no row matches and
        /// the save fails with a concurrency exception.
        /// </summary>
        [Column("elicnycu1")]
        [Index("IX_corghybf", 1, IsUnique = true)]
        [ConcurrencyCheck]
        public long SanadID_1
        {
            get { return sanadID_1; }
            set
            {
                sanadID_1 = value;
                // Raises a notification on every assignment, even when the value is unchanged.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Second key part; an int, unlike SanadID_1 which is a long.
        /// </summary>
        [Column("elicnycu2")]
        [Index("IX_corghybf", 2, IsUnique = true)]
        [ConcurrencyCheck]
        public int SanadID_2
        {
            get { return sanadID_2; }
            set
            {
                sanadID_2 = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Computed by the database, so the ORM never writes this value on insert or update and
        /// reads it back after saving. Anything assigned here in memory is replaced by the stored
        /// value. It has its own unique index, separate from the two-part index. Together with
        /// ConcurrencyCheck, a change made in the database by another writer causes this entity's
        /// save to fail.
        /// </summary>
        [Column("elicnycu")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [MaxLength(50)]
        [Index("IX_corghybfmelicnycu", IsUnique = true)]
        [ConcurrencyCheck]
        public string SanadID
        {
            get { return sanadID_; }
            set
            {
                sanadID_ = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Limited to 50 characters like SanadID, but it is an ordinary writable column and carries
        /// no index.
        /// </summary>
        [Column("oelicnycu")]
        [MaxLength(50)]
        [ConcurrencyCheck]
        public string OldSanadID
        {
            get { return sanadID_1_2; }
            set
            {
                sanadID_1_2 = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Linked by name to TahvilgirandehID. Neither the navigation nor the key raises change
        /// notifications, so bound views do not refresh when they are set.
        /// </summary>
        [ForeignKey(nameof(TahvilgirandehID))]
        public TahvilgirandehM Tahvilgirandeh
        {
            get { return tahvilgirandeh; }
            set { tahvilgirandeh = value; }
        }

        /// <summary>
        /// The nullable Guid makes the relationship optional; null means no receiver.
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get { return tahvilgirandehId; }
            set { tahvilgirandehId = value; }
        }

        /// <summary>
        /// Stored in its own column; the setter neither validates the value nor notifies.
        /// </summary>
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            get { return formType; }
            set { formType = value; }
        }

        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            get { return mashinId; }
            set { mashinId = value; }
        }

        /// <summary>
        /// virtual lets the ORM substitute a lazy-loading proxy, so reading Mashin may trigger a
        /// database query when MashinID is set.
        /// </summary>
        [ForeignKey(nameof(MashinID))]
        public virtual MashinInfoM Mashin
        {
            get { return mashin; }
            set { mashin = value; }
        }

        /// <summary>
        /// The key has no notification, but its navigation property below does.
        /// </summary>
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            get { return hesabBedehkarOrBestankarKarayehHamlID; }
            set { hesabBedehkarOrBestankarKarayehHamlID = value; }
        }

        [ForeignKey(nameof(HesabBedehkarOrBestankarKarayehHamlID))]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get { return hesabBedehkarOrBestankarKarayehHaml; }
            set
            {
                hesabBedehkarOrBestankarKarayehHaml = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Stored as a plain amount. The class does not recompute it from DarsadKarayehHaml, so
        /// keeping the two consistent is up to the caller.
        /// </summary>
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            get { return feeKarayehHaml; }
            set
            {
                feeKarayehHaml = value;
                RaisePropertyChanged();
            }
        }

        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            get { return darsadKarayehHaml; }
            set
            {
                darsadKarayehHaml = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Notifies only when the value differs. Assigning the same value, for example 0 to a new
        /// entity, raises nothing.
        /// </summary>
        [Column(("f7aa0lbf"))]
        public long ID
        {
            get { return ID_; }
            set
            {
                if (ID_ != value)
                {
                    ID_ = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("f01aa0lbf"))]
        public long? OldID
        {
            get { return iD_Old; }
            // Compares nullable values, so null to null is no change and null to 7 is a change
            // that raises a notification.
            set
            {
                long? before = iD_Old;
                long? after = value;
                if (before != after)
                {
                    iD_Old = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Unlike ID, this setter raises on every assignment.
        /// </summary>
        [Column(("f7aa0lbadf"))]
        public long Serial
        {
            get { return serial; }
            set
            {
                serial = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A virtual collection with no column of its own, so the ORM treats it as a lazily
        /// loadable related set. AmersName is a separate stored string and is not derived from this
        /// list.
        /// </summary>
        public virtual List<AmerAndPoorsantM> Amers
        {
            get
            {
                return amers;
            }
            set
            {
                amers = value;
            }
        }

        [Column(("kjhegafjhfgjh"))]
        public string AmersName
        {
            get
            {
                return amersName;
            }
            set
            {
                amersName = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// NotMapped on both Hesab and HesabID keeps them out of the schema. The ForeignKey link
        /// and the Column name on HesabID therefore have no database effect, and these values are
        /// lost when the entity is reloaded.
        /// </summary>
        [ForeignKey(nameof(HesabID)), NotMapped]
        public HesabM Hesab
        {
            get { return hesab; }
            set { hesab = value; }
        }

        [NotMapped]
        [Column(("f7aa0lbf4"))]
        public long HesabID
        {
            get { return hesabID; }
            set { hesabID = value; }
        }

        /// <summary>
        /// Stored amount; the class never applies it to any total.
        /// </summary>
        [Column(("fdlkghdf17v4b"))]
        public decimal PoorsantAfzayeshiBazaryab
        {
            get { return poorsantAfzayeshiBazaryab; }
            set
            {
                poorsantAfzayeshiBazaryab = value;
                RaisePropertyChanged();
            }
        }

        [Column(("fdlkghdf7v5b"))]
        public long? BazaryabID
        {
            get { return bazaryabId; }
            set { bazaryabId = value; }
        }

        /// <summary>
        /// The setter compares with != and raises only when the new value compares unequal.
        /// BazaryabID is not changed here, so code that sets only the navigation relies on the ORM
        /// to fix up the key on save.
        /// </summary>
        [ForeignKey(nameof(BazaryabID))]
        public HesabM Bazaryab
        {
            get
            {
                return bazaryab;
            }
            set
            {
                if (bazaryab != value)
                {
                    bazaryab = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The date is kept as text, so no date validation or parsing happens here. The string
        /// comparison is by value, so setting equal text raises nothing.
        /// </summary>
        [Column(("f7aa0lbfa"))]
        public string DateShamsi
        {
            get { return dateShamsi; }
            set
            {
                if (dateShamsi != value)
                {
                    dateShamsi = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("f7aa0lbfafb"))]
        public string Tozihat
        {
            get { return tozihat; }
            set
            {
                if (tozihat != value)
                {
                    tozihat = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// DefaultValue only informs designers and serializers. It assigns nothing, and the field
        /// is already 0 when created.
        /// </summary>
        [Column(("Cl1")), DefaultValue(0)]
        public decimal FeeTakhfif
        {
            get { return feeTakhfif; }
            set
            {
                if (feeTakhfif != value)
                {
                    feeTakhfif = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The setter notifies only on a real change; amounts are not derived from DarsadMaliat
        /// here.
        /// </summary>
        [Column(("Cl2")), DefaultValue(0)]
        public decimal FeeMaliat
        {
            get { return feeMaliat; }
            set
            {
                if (feeMaliat != value)
                {
                    feeMaliat = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("Cl3")), DefaultValue(0)]
        public decimal FeeAvarez
        {
            get { return feeAvarez; }
            set
            {
                if (feeAvarez != value)
                {
                    feeAvarez = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Percentage columns are plain stored values. No range is enforced, so negatives or values
        /// above 100 are accepted as given.
        /// </summary>
        [Column(("Cl4")), DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get { return darsadTakhfif; }
            set
            {
                if (darsadTakhfif != value)
                {
                    darsadTakhfif = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("Cl5")), DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get { return darsadMaliat; }
            set
            {
                if (darsadMaliat != value)
                {
                    darsadMaliat = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("Cl6")), DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get { return darsadAvarez; }
            set
            {
                if (darsadAvarez != value)
                {
                    darsadAvarez = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Only Tot1 guards against unchanged values; Tot2, Tot3 and Tot4 raise on every
        /// assignment. None of the totals is computed in this class.
        /// </summary>
        [Column(("Axcrty"))]
        public decimal Tot1
        {
            get { return tot1; }
            set
            {
                if (tot1 != value)
                {
                    tot1 = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("Axcrty2"))]
        public decimal Tot2
        {
            get { return tot2; }
            set { tot2 = value;
                RaisePropertyChanged();
            }
        }

        [Column(("Axcrty3"))]
        public decimal Tot3
        {
            get { return tot3; }
            set { tot3 = value;
                RaisePropertyChanged();
            }
        }

        [Column(("Axcrty4"))]
        public decimal Tot4
        {
            get { return tot4; }
            set { tot4 = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Stored weight with no relation enforced to Vazn_Mabda or Vazn_Maghsad.
        /// </summary>
        [Column(("qszasd"))]
        public decimal VaznZarf
        {
            get {
                return vazn_zarf;
            }
            set {
                vazn_zarf = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Time values are kept as free text, so the format is whatever the caller supplies.
        /// </summary>
        [Column(("iijnmk"))]
        public string Time_Vorud
        {
            get { return time_Vorud; }
            set
            {
                time_Vorud = value;
                RaisePropertyChanged();
            }
        }

        [Column(("iijmnk"))]
        public string Time_Safi
        {
            get { return time_Safi; }
            set { time_Safi = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// HasSafi, DateSafi, Time_Safi and UserSafiID are set independently. Nothing here forces
        /// them to agree, for example a date without the flag.
        /// </summary>
        [Column(("iinjmk"))]
        public bool HasSafi
        {
            get { return hasSafi; }
            set
            {
                hasSafi = value;
                RaisePropertyChanged();
            }
        }

        [Column(("ngfllkj"))]
        public string DateSafi
        {
            get { return dateSafi; }
            set
            {
                dateSafi = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The key has no notification, while its UserSafi navigation does.
        /// </summary>
        [Column(("shjfjhsvfghs"))]
        public int? UserSafiID
        {
            get { return userSafiId; }
            set { userSafiId = value; }
        }

        [ForeignKey(nameof(UserSafiID))]
        public UserM UserSafi
        {
            get { return userSafi; }
            set { userSafi = value;
                RaisePropertyChanged();
            }
        }

        [Column(("ikjuh"))]
        public decimal Vazn_Mabda
        {
            get { return vazn_Mabda; }
            set { vazn_Mabda = value;
                RaisePropertyChanged();
            }
        }

        [Column(("ikujh"))]
        public decimal Vazn_Maghsad
        {
            get { return vazn_Maghsad; }
            set { vazn_Maghsad = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Virtual so the ORM can load the related BarnamehDetailM rows lazily. The property itself
        /// has no foreign-key attribute here.
        /// </summary>
        public virtual List<BarnamehDetailM> Details
        {
            get
            { return details; }
            set { details = value; }
        }

        public virtual List<SanadDetailM> SanadDetails
        {
            get
            {
                return sanadDetails;
            }
            set
            {
                sanadDetails = value;
            }
        }

        /// <summary>
        /// ObservableCollection raises collection-change events on add and remove. Replacing the
        /// whole collection through this setter raises no property notification.
        /// </summary>
        public virtual ObservableCollection<KosuratBarnamehM> Kosurats
        {
            get
            {
                return kosurats;
            }
            set
            {
                kosurats = value;
            }
        }

        /// <summary>
        /// The six Spacial pairs follow one pattern: a HesabM navigation linked through ForeignKey
        /// to a nullable long key in columns calo1 to calo6. Because each key is nullable, each
        /// account is optional. The navigation and key setters each notify only on change and never
        /// update each other.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarTakhfifID))]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get
            {
                return spacialHesabBedehkarTakhfif;
            }
            set
            {
                if (spacialHesabBedehkarTakhfif != value)
                {
                    spacialHesabBedehkarTakhfif = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("calo1"))]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get
            {
                return spacialHesabBedehkarTakhfifId;
            }
            set
            {
                // Copies both sides into nullable locals before comparing, the same comparison
                // used for OldID. Null to 12 raises a notification, and 12 to 12 does not.
                long? before = spacialHesabBedehkarTakhfifId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBedehkarTakhfifId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [ForeignKey(nameof(SpacialHesabBestankarTakhfifID))]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get
            {
                return spacialHesabBestankarTakhfif;
            }
            set
            {
                if (spacialHesabBestankarTakhfif != value)
                {
                    spacialHesabBestankarTakhfif = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("calo2"))]
        public long? SpacialHesabBestankarTakhfifID
        {
            get
            {
                return spacialHesabBestankarTakhfifId;
            }
            set
            {
                long? before = spacialHesabBestankarTakhfifId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBestankarTakhfifId = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same navigation pattern for the tax accounts, linked to SpacialHesabBedehkarMaliatID.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarMaliatID))]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get
            {
                return spacialHesabBedehkarMaliat;
            }
            set
            {
                if (spacialHesabBedehkarMaliat != value)
                {
                    spacialHesabBedehkarMaliat = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored in calo3; null clears the link without any further check.
        /// </summary>
        [Column(("calo3"))]
        public long? SpacialHesabBedehkarMaliatID
        {
            get
            {
                return spacialHesabBedehkarMaliatId;
            }
            set
            {
                long? before = spacialHesabBedehkarMaliatId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBedehkarMaliatId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [ForeignKey(nameof(SpacialHesabBestankarMaliatID))]
        public HesabM SpacialHesabBestankarMaliat
        {
            get
            {
                return spacialHesabBestankarMaliat;
            }
            set
            {
                if (spacialHesabBestankarMaliat != value)
                {
                    spacialHesabBestankarMaliat = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("calo4"))]
        public long? SpacialHesabBestankarMaliatID
        {
            get
            {
                return spacialHesabBestankarMaliatId;
            }
            set
            {
                long? before = spacialHesabBestankarMaliatId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBestankarMaliatId = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same pattern for the levy accounts, whose keys sit in calo5 and calo6.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarAvarezID))]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get
            {
                return spacialHesabBedehkarAvarez;
            }
            set
            {
                if (spacialHesabBedehkarAvarez != value)
                {
                    spacialHesabBedehkarAvarez = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column(("calo5"))]
        public long? SpacialHesabBedehkarAvarezID
        {
            get
            {
                return spacialHesabBedehkarAvarezId;
            }
            set
            {
                long? before = spacialHesabBedehkarAvarezId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBedehkarAvarezId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [ForeignKey(nameof(SpacialHesabBestankarAvarezID))]
        public HesabM SpacialHesabBestankarAvarez
        {
            get
            {
                return spacialHesabBestankarAvarez;
            }
            set
            {
                if (spacialHesabBestankarAvarez != value)
                {
                    spacialHesabBestankarAvarez = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The last key in the series, stored in calo6, with the same change-only notification as
        /// the other keys.
        /// </summary>
        [Column(("calo6"))]
        public long? SpacialHesabBestankarAvarezID
        {
            get
            {
                return spacialHesabBestankarAvarezId;
            }
            set
            {
                long? before = spacialHesabBestankarAvarezId;
                long? after = value;
                if (before != after)
                {
                    spacialHesabBestankarAvarezId = value;
                    RaisePropertyChanged();
                }
            }
        }
        #endregion
    }
}
