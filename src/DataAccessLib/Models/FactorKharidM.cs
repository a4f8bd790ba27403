/*
 * Defines an Entity Framework code-first entity whose data annotations map each property to a
 * column of one table, and declare keys, unique indexes, concurrency checks and foreign keys by
 * attribute. Every property reads and writes its own private backing field. Nothing here derives a
 * value, so the fee, percentage and Tot amounts hold whatever was assigned or loaded. Setters
 * follow three patterns: some pass the property to BaseM's RaisePropertyChanged only when the
 * value differs, some call it on every assignment, and some never call it. Most HesabM relations
 * come as a navigation property paired with an ID column named in a ForeignKey attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Windows;
using DataAccessLib.Interfaces;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not change where rows
    /// are stored.
    /// </summary>
    [Table("colaf7aa0lbf")]
    public class FactorKharidM : BaseM, IFactorTitle, ISanadID
    {
        #region Constractor ================================================
        /// <summary>
        /// Leaves every field at its default, so lists and strings are null, decimals are 0 and
        /// nullable IDs are null. Code that adds to Details or another list on a new instance must
        /// assign a list first, or the add throws NullReferenceException.
        /// </summary>
        public FactorKharidM()
        {
        }
        #endregion 

        #region Fields -----------------------------------------------------

        /// <summary>
        /// Each property below reads and writes only its own field, so no field is shared with or
        /// derived from another.
        /// </summary>
        private long _SanadID_1;
        private int _SanadID_2;
        private string _SanadID;
        private string _OldSanadID;
        private TahvilgirandehM _Tahvilgirandeh;
        private Guid? _TahvilgirandehID;
        private TypeMojudiat _FormType;
        private Guid? _MashinID;
        private MashinInfoM _Mashin;
        private long? _HesabBedehkarOrBestankarKarayehHamlID;
        private HesabM _HesabBedehkarOrBestankarKarayehHaml;
        private decimal _FeeKarayehHaml;
        private decimal _DarsadKarayehHaml;
        private long _ID;
        private long? _OldID;
        private long _Serial;
        private HesabM _Hesab;
        private long _HesabID;
        private decimal _PoorsantAfzayeshiBazaryab;
        private long? _BazaryabID;
        private HesabM _Bazaryab;
        private string _DateShamsi;
        private string _Tozihat;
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
        /// <summary>
        /// The list fields have no initializer and stay null until their setter runs.
        /// </summary>
        private List<FactorKharidDetailM> _Details;
        private List<PishFactorKharidM> _PishFactorKharids;
        private List<HavalehAnbar_AmaniKhadamatiTitleM> _HavalehAnbar_AmaniKhadamatiTitles;
        private List<SanadDetailM> _SanadDetails;
        private HesabM _SpacialHesabBedehkarTakhfif;
        private long? _SpacialHesabBedehkarTakhfifID;
        private HesabM _SpacialHesabBestankarTakhfif;
        private long? _SpacialHesabBestankarTakhfifID;
        private HesabM _SpacialHesabBedehkarMaliat;
        private long? _SpacialHesabBedehkarMaliatID;
        private HesabM _SpacialHesabBestankarMaliat;
        private long? _SpacialHesabBestankarMaliatID;
        private HesabM _SpacialHesabBedehkarAvarez;
        private long? _SpacialHesabBedehkarAvarezID;
        private HesabM _SpacialHesabBestankarAvarez;
        private long? _SpacialHesabBestankarAvarezID;
        #endregion

        #region Properties -------------------------------------------------

        /// <summary>
        /// SanadID_1 and SanadID_2 share one unique index at positions 1 and 2, so the pair must be
        /// unique. For example, rows (5, 1) and (5, 2) can coexist, but the database rejects a
        /// second (5, 1). ConcurrencyCheck puts the loaded value into the WHERE clause of updates
        /// and deletes, so if another writer changed it first, the save matches no row and EF
        /// throws a concurrency exception.
        /// </summary>
        [Column("elicnycu1"), ConcurrencyCheck]
        [Index("IX_colaf7aa0lbf", 1, IsUnique = true)]
        public long SanadID_1
        {
            get { return this._SanadID_1; }
            set
            {
                this._SanadID_1 = value;
                RaisePropertyChanged(() => SanadID_1);
            }
        }

        /// <summary>
        /// This is the second column of the composite index. Its setter notifies on every
        /// assignment, even when the same value is assigned again.
        /// </summary>
        [Column("elicnycu2"), ConcurrencyCheck]
        [Index("IX_colaf7aa0lbf", 2, IsUnique = true)]
        public int SanadID_2
        {
            get { return this._SanadID_2; }
            set
            {
                this._SanadID_2 = value;
                RaisePropertyChanged(() => SanadID_2);
            }
        }

        /// <summary>
        /// The database computes this column, so EF leaves it out of inserts and updates and reads
        /// it back after saving; a value assigned here is not stored. It has its own unique index
        /// and a 50-character limit, and it is concurrency checked.
        /// </summary>
        [Column("elicnycu"), ConcurrencyCheck]
        [Index("IX_colaf7aa0lbfmelicnycu", IsUnique = true)]
        [MaxLength(50)]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public string SanadID
        {
            get { return this._SanadID; }
            set
            {
                this._SanadID = value;
                RaisePropertyChanged(() => SanadID);
            }
        }

        /// <summary>
        /// Unlike SanadID, this is a plain stored string of at most 50 characters. It is
        /// concurrency checked but has no index, so duplicates are allowed.
        /// </summary>
        [Column("oelicnycu"), ConcurrencyCheck]
        [MaxLength(50)]
        public string OldSanadID
        {
            get { return this._OldSanadID; }
            set
            {
                this._OldSanadID = value;
                RaisePropertyChanged(() => OldSanadID);
            }
        }

        /// <summary>
        /// This navigation is non-virtual and raises no notification, so EF proxies cannot
        /// lazy-load it; it holds a value only when loaded or assigned. Its key, TahvilgirandehID,
        /// is a Guid? rather than a long.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh
        {
            get { return this._Tahvilgirandeh; }
            set
            {
                this._Tahvilgirandeh = value;
            }
        }

        /// <summary>
        /// Null means no related row. Assigning this ID does not change the Tahvilgirandeh
        /// navigation held in this class, and neither setter raises a notification.
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get { return this._TahvilgirandehID; }
            set
            {
                this._TahvilgirandehID = value;
            }
        }
        /// <summary>
        /// The enum is stored in its own column. Its setter never calls RaisePropertyChanged, so
        /// anything listening through BaseM does not hear about changes made in code.
        /// </summary>
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            get { return this._FormType; }
            set
            {
                this._FormType = value;
            }
        }

        /// <summary>
        /// This nullable Guid key for Mashin raises no notification, and null leaves the relation
        /// empty.
        /// </summary>
        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            get { return this._MashinID; }
            set
            {
                this._MashinID = value;
            }
        }

        /// <summary>
        /// Unlike most navigations here this one is virtual, so an EF proxy can lazy-load the
        /// related MashinInfoM on first read.
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin
        {
            get { return this._Mashin; }
            set
            {
                this._Mashin = value;
            }
        }

        /// <summary>
        /// The setter of this optional key is silent, while the setter of the navigation below
        /// notifies. Listeners therefore see only changes made through the navigation.
        /// </summary>
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            get { return this._HesabBedehkarOrBestankarKarayehHamlID; }
            set
            {
                this._HesabBedehkarOrBestankarKarayehHamlID = value;
            }
        }

        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get { return this._HesabBedehkarOrBestankarKarayehHaml; }
            set
            {
                this._HesabBedehkarOrBestankarKarayehHaml = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }


        /// <summary>
        /// FeeKarayehHaml and DarsadKarayehHaml are independent stored decimals. Neither setter
        /// computes one from the other, and both notify without comparing first.
        /// </summary>
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            get { return this._FeeKarayehHaml; }
            set
            {
                this._FeeKarayehHaml = value;
                RaisePropertyChanged(() => FeeKarayehHaml);
            }
        }

        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            get { return this._DarsadKarayehHaml; }
            set
            {
                this._DarsadKarayehHaml = value;
                RaisePropertyChanged(() => DarsadKarayehHaml);
            }
        }

        /// <summary>
        /// EF code-first convention treats a property named ID as the primary key, and a long key
        /// is store-generated by convention. The setter skips notification when the value is
        /// unchanged.
        /// </summary>
        [Column("f7aa0lbf")]
        public long ID
        {
            get { return this._ID; }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                    RaisePropertyChanged(() => ID);
                }
            }
        }

        /// <summary>
        /// Because the type is long?, null is distinct from 0. The != check treats null and null as
        /// equal, so assigning null twice raises one notification.
        /// </summary>
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get { return this._OldID; }
            set
            {
                if (this._OldID != value)
                {
                    this._OldID = value;
                    RaisePropertyChanged(() => OldID);
                }
            }
        }

        /// <summary>
        /// Serial is stored apart from ID and has no unique index in this mapping, so two rows can
        /// share a Serial.
        /// </summary>
        [Column("f7aa0lbadf")]
        public long Serial
        {
            get { return this._Serial; }
            set
            {
                this._Serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }

        [Column("f7aa0lbf1")] // Hesab
        public HesabM Hesab
        {
            get { return this._Hesab; }
            set
            {
                if (this._Hesab != value)
                {
                    this._Hesab = value;
                    RaisePropertyChanged(() => Hesab);
                }
            }
        }

        /// <summary>
        /// This key is non-nullable, unlike the other HesabM keys here, so a value is always
        /// stored; a new instance holds 0 until it is assigned.
        /// </summary>
        [Column("f7aa0lbf4")]
        public long HesabID
        {
            get { return this._HesabID; }
            set
            {
                if (this._HesabID != value)
                {
                    this._HesabID = value;
                    RaisePropertyChanged(() => HesabID);
                }
            }
        }

        /// <summary>
        /// No range check is applied, so negative values are accepted, and the setter notifies on
        /// every assignment.
        /// </summary>
        [Column("fdlkghdf17v4b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            get { return this._PoorsantAfzayeshiBazaryab; }
            set
            {
                this._PoorsantAfzayeshiBazaryab = value;
                RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);
            }
        }

        /// <summary>
        /// Setting this optional key raises no notification, while the Bazaryab setter below
        /// notifies only when the value differs.
        /// </summary>
        [Column("fdlkghdf7v5b")]
        public long? BazaryabID
        {
            get { return this._BazaryabID; }
            set
            {
                this._BazaryabID = value;
            }
        }

        /// <summary>
        /// The Bazaryab setter notifies only when != reports a different value.
        /// </summary>
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            get { return this._Bazaryab; }
            set
            {
                if (this._Bazaryab != value)
                {
                    this._Bazaryab = value;
                    RaisePropertyChanged(() => Bazaryab);
                }
            }
        }

        /// <summary>
        /// The date is stored as free text rather than DateTime, so no format is enforced. The
        /// check is string inequality, so a value that differs only in padding or leading zeros
        /// counts as a change and notifies.
        /// </summary>
        [Column("f7aa0lbfa")]
        public string DateShamsi
        {
            get { return this._DateShamsi; }
            set
            {
                if (this._DateShamsi != value)
                {
                    this._DateShamsi = value;
                    RaisePropertyChanged(() => DateShamsi);
                }
            }
        }

        /// <summary>
        /// Unlike the SanadID columns there is no MaxLength, so its column length is left to EF's
        /// default string mapping.
        /// </summary>
        [Column("f7aa0lbfafb")]
        public string Tozihat
        {
            get { return this._Tozihat; }
            set
            {
                if (this._Tozihat != value)
                {
                    this._Tozihat = value;
                    RaisePropertyChanged(() => Tozihat);
                }
            }
        }

        /// <summary>
        /// FeeTakhfif, FeeMaliat and FeeAvarez carry DefaultValue(0), which is component-model
        /// metadata. The C# field already starts at 0, and the setter notifies only on a change;
        /// for example, assigning 1500 over 1500 raises nothing.
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif
        {
            get { return this._FeeTakhfif; }
            set
            {
                if (this._FeeTakhfif != value)
                {
                    this._FeeTakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }

        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get { return this._FeeMaliat; }
            set
            {
                if (this._FeeMaliat != value)
                {
                    this._FeeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }

        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez
        {
            get { return this._FeeAvarez; }
            set
            {
                if (this._FeeAvarez != value)
                {
                    this._FeeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }

        /// <summary>
        /// DarsadTakhfif, DarsadMaliat and DarsadAvarez are stored beside the Fee columns. Nothing
        /// here keeps a percentage consistent with its Fee amount, so both must be set.
        /// </summary>
        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get { return this._DarsadTakhfif; }
            set
            {
                if (this._DarsadTakhfif != value)
                {
                    this._DarsadTakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }

        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get { return this._DarsadMaliat; }
            set
            {
                if (this._DarsadMaliat != value)
                {
                    this._DarsadMaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }

        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get { return this._DarsadAvarez; }
            set
            {
                if (this._DarsadAvarez != value)
                {
                    this._DarsadAvarez = value;
                    RaisePropertyChanged(() => DarsadAvarez);
                }
            }
        }

        /// <summary>
        /// Tot1 notifies only on a change, while Tot2, Tot3 and Tot4 notify on every assignment.
        /// None of them is summed from the fees or Details here, so they keep whatever was last
        /// assigned.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1
        {
            get { return this._Tot1; }
            set
            {
                if (this._Tot1 != value)
                {
                    this._Tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                }
            }
        }

        [Column("Axcrty2")]
        public decimal Tot2
        {
            get { return this._Tot2; }
            set
            {
                this._Tot2 = value;
                RaisePropertyChanged(() => Tot2);
            }
        }

        [Column("Axcrty3")]
        public decimal Tot3
        {
            get { return this._Tot3; }
            set
            {
                this._Tot3 = value;
                RaisePropertyChanged(() => Tot3);
            }
        }

        [Column("Axcrty4")]
        public decimal Tot4
        {
            get { return this._Tot4; }
            set
            {
                this._Tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }

        /// <summary>
        /// Virtual, so an EF proxy can lazy-load the related rows on first access. Replacing the
        /// list raises no notification, and neither does adding to it, because it is a plain List.
        /// </summary>
        public virtual List<FactorKharidDetailM> Details
        {
            get { return this._Details; }
            set
            {
                this._Details = value;
            }
        }

        /// <summary>
        /// PishFactorKharids follows the same pattern: it is virtual, starts as null and is silent
        /// on assignment.
        /// </summary>
        public virtual List<PishFactorKharidM> PishFactorKharids
        {
            get { return this._PishFactorKharids; }
            set
            {
                this._PishFactorKharids = value;
            }
        }

        /// <summary>
        /// Like the other lists, this one must be assigned before items can be added to a new
        /// instance.
        /// </summary>
        public virtual List<HavalehAnbar_AmaniKhadamatiTitleM> HavalehAnbar_AmaniKhadamatiTitles
        {
            get { return this._HavalehAnbar_AmaniKhadamatiTitles; }
            set
            {
                this._HavalehAnbar_AmaniKhadamatiTitles = value;
            }
        }

        /// <summary>
        /// SanadDetails is a separate collection from Details. Changing either list raises nothing
        /// through BaseM.
        /// </summary>
        public virtual List<SanadDetailM> SanadDetails
        {
            get { return this._SanadDetails; }
            set
            {
                this._SanadDetails = value;
            }
        }

        /// <summary>
        /// Six Spacial navigations all point at HesabM. Each ForeignKey attribute names its own ID
        /// property, so each relation uses its own column, calo1 through calo6.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get { return this._SpacialHesabBedehkarTakhfif; }
            set
            {
                if (this._SpacialHesabBedehkarTakhfif != value)
                {
                    this._SpacialHesabBedehkarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                }
            }
        }

        /// <summary>
        /// Null leaves this relation unset. The ID and the navigation are set separately, and each
        /// raises its own notification only when its value differs.
        /// </summary>
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get { return this._SpacialHesabBedehkarTakhfifID; }
            set
            {
                if (this._SpacialHesabBedehkarTakhfifID != value)
                {
                    this._SpacialHesabBedehkarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
                }
            }
        }
        /// <summary>
        /// This is the other half of the Takhfif pair and follows the same rule of notifying only
        /// on a change.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get { return this._SpacialHesabBestankarTakhfif; }
            set
            {
                if (this._SpacialHesabBestankarTakhfif != value)
                {
                    this._SpacialHesabBestankarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                }
            }
        }

        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get { return this._SpacialHesabBestankarTakhfifID; }
            set
            {
                if (this._SpacialHesabBestankarTakhfifID != value)
                {
                    this._SpacialHesabBestankarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
                }
            }
        }

        /// <summary>
        /// The Maliat pair follows the Takhfif pattern: a HesabM navigation tied by ForeignKey to
        /// the nullable key declared below it.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get { return this._SpacialHesabBedehkarMaliat; }
            set
            {
                if (this._SpacialHesabBedehkarMaliat != value)
                {
                    this._SpacialHesabBedehkarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                }
            }
        }

        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get { return this._SpacialHesabBedehkarMaliatID; }
            set
            {
                if (this._SpacialHesabBedehkarMaliatID != value)
                {
                    this._SpacialHesabBedehkarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
                }
            }
        }

        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get { return this._SpacialHesabBestankarMaliat; }
            set
            {
                if (this._SpacialHesabBestankarMaliat != value)
                {
                    this._SpacialHesabBestankarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                }
            }
        }

        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get { return this._SpacialHesabBestankarMaliatID; }
            set
            {
                if (this._SpacialHesabBestankarMaliatID != value)
                {
                    this._SpacialHesabBestankarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
                }
            }
        }

        /// <summary>
        /// The Avarez pair uses the same pattern, with its key declared below.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get { return this._SpacialHesabBedehkarAvarez; }
            set
            {
                if (this._SpacialHesabBedehkarAvarez != value)
                {
                    this._SpacialHesabBedehkarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                }
            }
        }

        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get { return this._SpacialHesabBedehkarAvarezID; }
            set
            {
                if (this._SpacialHesabBedehkarAvarezID != value)
                {
                    this._SpacialHesabBedehkarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
                }
            }
        }

        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get { return this._SpacialHesabBestankarAvarez; }
            set
            {
                if (this._SpacialHesabBestankarAvarez != value)
                {
                    this._SpacialHesabBestankarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                }
            }
        }

        /// <summary>
        /// As with the other Spacial IDs, the != check on long? means a change from null to 7
        /// notifies, while assigning 7 over 7 does not.
        /// </summary>
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get { return this._SpacialHesabBestankarAvarezID; }
            set
            {
                if (this._SpacialHesabBestankarAvarezID != value)
                {
                    this._SpacialHesabBestankarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
                }
            }
        }
        #endregion Properties
    }
}
