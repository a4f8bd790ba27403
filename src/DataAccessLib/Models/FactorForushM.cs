/*
 * Maps one persisted record to a database table through Entity Framework data annotations: each
 * property has a private backing field and a renamed column, and account, vehicle and other links
 * come in pairs of a navigation property and a scalar key joined by ForeignKey. Most setters pass
 * the property to RaisePropertyChanged from BaseM. Some do so only when the value really changes,
 * some on every assignment, and a few never do. Two unique indexes and several ConcurrencyCheck
 * columns set rules that the database and Entity Framework enforce at save time. Nothing here
 * computes one amount from another; every value is stored exactly as assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Interfaces;

namespace DataAccessLib.Models
{
    /// <summary>
    /// Entity Framework uses this name for the table instead of one derived from the class name, so
    /// queries and migrations depend on this exact string.
    /// </summary>
    [Table("f7a44ac5fffbxnbnbfac")]
    public class FactorForushM : BaseM, IFactorTitle, ISanadID
    {
        #region parametr/Constractor
        /// <summary>
        /// The constructor's only step is a static call; no field or collection is initialized
        /// here, so every list property starts as null until it is assigned or loaded.
        /// </summary>
        public FactorForushM()
        {
            TrvBtDprHRQt0tWfSr.P6BKD1OZYq7asmieTM.XaiPimlzJuto8();
        }
        #endregion

        #region SanadID_1
        private long _sanadID1;

        /// <summary>
        /// Both SanadID_1 and SanadID_2 name the same index, with orders 1 and 2, which makes one
        /// composite unique index. Only the pair must be unique: rows (5, 1) and (5, 2) can
        /// coexist, but a second (5, 1) fails when saved. ConcurrencyCheck puts the originally
        /// loaded value into the WHERE clause of updates and deletes, so a row changed elsewhere
        /// since it was loaded raises a concurrency exception.
        /// </summary>
        [Column("elicnycu1"), Index("IX_f7a44ac5fffbxnbnbfac", 1, IsUnique = true), ConcurrencyCheck]
        public long SanadID_1
        {
            get { return _sanadID1; }
            set { _sanadID1 = value; RaisePropertyChanged(() => SanadID_1); }
        }

        #endregion

        #region SanadID_2
        private int _sanadID2;

        /// <summary>
        /// Second column of the composite unique index that starts at SanadID_1. It is an int while
        /// SanadID_1 is a long.
        /// </summary>
        [Column("elicnycu2"), Index("IX_f7a44ac5fffbxnbnbfac", 2, IsUnique = true), ConcurrencyCheck]
        public int SanadID_2
        {
            get { return _sanadID2; }
            set { _sanadID2 = value; RaisePropertyChanged(() => SanadID_2); }
        }

        #endregion

        #region SanadID

        private string _sanadID;

        /// <summary>
        /// DatabaseGeneratedOption.Computed means Entity Framework never writes this column on
        /// insert or update and reads it back after saving, so any value assigned in code is
        /// replaced by the database's value. It has its own unique index and, because of
        /// ConcurrencyCheck, is also compared on update.
        /// </summary>
        [Column("elicnycu"), Index("IX_f7a44ac5fffbxnbnbfacmelicnycu", IsUnique = true), ConcurrencyCheck, MaxLength(50), DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public string SanadID
        {
            get { return _sanadID; }
            set { _sanadID = value; RaisePropertyChanged(() => SanadID); }
        }

        #endregion

        #region OldSanadID

        private string _oldSanadID;

        /// <summary>
        /// Unlike SanadID, this is an ordinary writable column: it is saved as assigned, limited to
        /// 50 characters, and its loaded value is also checked for concurrency.
        /// </summary>
        [Column("oelicnycu"), ConcurrencyCheck, MaxLength(50)]
        public string OldSanadID
        {
            get { return _oldSanadID; }
            set { _oldSanadID = value; RaisePropertyChanged(() => OldSanadID); }
        }

        #endregion

        #region Tahvilgirandeh
        private TahvilgirandehM _tahvilgirandeh;


        /// <summary>
        /// The navigation is not virtual, so Entity Framework cannot lazy-load it. It stays null
        /// unless it is included in the query, loaded explicitly, or assigned.
        /// </summary>
        [ForeignKey(nameof(TahvilgirandehID))]
        public TahvilgirandehM Tahvilgirandeh
        {
            get { return _tahvilgirandeh; }
            set
            {
                _tahvilgirandeh = value;
            }
        }

        private Guid? _tahvilgirandehID;

        /// <summary>
        /// Nullable key for Tahvilgirandeh, so the link is optional: null means no related row.
        /// Neither this setter nor the navigation setter raises a change notification.
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get
            {
                return _tahvilgirandehID;
            }
            set
            {
                _tahvilgirandehID = value;
            }
        }

        #endregion


        #region FormType

        private TypeMojudiat _formType;

        /// <summary>
        /// The setter assigns without notifying, so UI bindings do not see changes made in code.
        /// </summary>
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            get
            {
                return _formType;
            }
            set
            {
                _formType = value;
            }
        }

        #endregion

        #region Mashin

        private Guid? _mashinID;

        private MashinInfoM _mashin;

        /// <summary>
        /// Optional key that the Mashin navigation resolves through its ForeignKey attribute. Null
        /// leaves Mashin unresolved.
        /// </summary>
        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            get
            {
                return _mashinID;
            }
            set
            {
                _mashinID = value;
            }
        }

        /// <summary>
        /// Virtual, unlike Tahvilgirandeh, so when proxies are enabled Entity Framework can
        /// lazy-load it on first access while the context is still open.
        /// </summary>
        [ForeignKey(nameof(MashinID))]
        public virtual MashinInfoM Mashin
        {
            get { return _mashin; }
            set { _mashin = value; }
        }

        #endregion

        #region ID
        long _id;

        [Column("f7aa0lbf")]
        public long ID
        {
            get
            {
                return _id;
            }
            set
            {
                // The guard skips both the assignment's notification and redundant work when the
                // same number is assigned again. The notification passes the value returned by a
                // static call instead of a lambda.
                if (_id != value)
                {
                    _id = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(20254));
                }
            }
        }
        #endregion

        #region OldID

        long? _oldID;
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get
            {
                return _oldID;
            }
            set
            {
                // The lifted comparison on long? treats null and 0 as different, so going from
                // null to 0 notifies.
                if (_oldID != value)
                {
                    _oldID = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(919096));
                }
            }
        }

        #endregion

        #region Serial
        long _serial;
        [Column("f7aa0lbadf")]
        public long Serial
        {
            get
            {
                return _serial;
            }
            set
            {
                // No equality guard here: every assignment raises a notification, even with an
                // unchanged value.
                _serial = value; RaisePropertyChanged(() => Serial);
            }
        }

        #endregion

        #region Hesab
        HesabM _hesab;
        [Column("f7aa0l0bf")]
        public HesabM Hesab
        {
            get
            {
                return _hesab;
            }

            set
            {
                // For a class, != compares references unless HesabM overloads the operator, so
                // assigning a different instance that represents the same account still notifies.
                if (_hesab != value)
                {
                    _hesab = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(19476));
                }
            }
        }
        long _hesabID;
        /// <summary>
        /// A non-nullable long, so a new instance holds 0 until it is set, and the guard means
        /// assigning 0 then raises nothing.
        /// </summary>
        [Column("f7aa0l00bf")]
        public long HesabID
        {
            get
            {
                return _hesabID;
            }
            set
            {
                if (_hesabID != value)
                {
                    _hesabID = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(919110));
                }
            }
        }
        #endregion

        #region PoorsantAfzayeshiBazaryab

        decimal _poorsantAfzayeshiBazaryab;

        /// <summary>
        /// Notifies on every assignment, whether or not the value changed.
        /// </summary>
        [Column("fdlkghdf71v5b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            get { return _poorsantAfzayeshiBazaryab; }
            set { _poorsantAfzayeshiBazaryab = value; RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab); }
        }
        #endregion

        #region BazaryabID

        private long? _bazaryabID;

        /// <summary>
        /// Optional key for Bazaryab. Several properties here point to HesabM, and each pair is
        /// tied together by its own ForeignKey attribute so that Entity Framework can tell the
        /// relationships apart.
        /// </summary>
        [Column("fdlkghdf8v6b")]
        public long? BazaryabID
        {
            get { return _bazaryabID; }
            set
            {
                _bazaryabID = value;
            }
        }
        #endregion

        #region Bazaryab

        HesabM _bazaryab;

        /// <summary>
        /// Notifies only when a different reference is assigned, while its key property BazaryabID
        /// never notifies.
        /// </summary>
        [ForeignKey(nameof(BazaryabID))]
        public HesabM Bazaryab
        {
            get { return _bazaryab; }

            set
            {
                if (_bazaryab != value)
                {
                    _bazaryab = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(919128));
                }
            }
        }
        #endregion




        #region HesabBedehkarOrBestankarKarayehHamlID

        private long? _hesabBedehkarOrBestankarKarayehHamlID;

        /// <summary>
        /// Nullable key for HesabBedehkarOrBestankarKarayehHaml. Null means no account is linked,
        /// and the setter raises nothing.
        /// </summary>
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            get { return _hesabBedehkarOrBestankarKarayehHamlID; }
            set
            {
                _hesabBedehkarOrBestankarKarayehHamlID = value;
            }
        }
        #endregion

        #region HesabBedehkarOrBestankarKarayehHaml

        HesabM _hesabBedehkarOrBestankarKarayehHaml;

        [ForeignKey(nameof(HesabBedehkarOrBestankarKarayehHamlID))]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get { return _hesabBedehkarOrBestankarKarayehHaml; }
            // Unlike most navigations in this class, this setter notifies on every assignment
            // without comparing.
            set
            {
                _hesabBedehkarOrBestankarKarayehHaml = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }
        #endregion

        #region FeeKarayehHaml

        decimal _feeKarayehHaml;
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            get { return _feeKarayehHaml; }
            set { _feeKarayehHaml = value; RaisePropertyChanged(() => FeeKarayehHaml); }
        }

        #endregion

        #region DarsadKarayehHaml

        decimal _darsadKarayehHaml;
        /// <summary>
        /// Stored independently of FeeKarayehHaml: nothing in this class derives one from the
        /// other, so changing the percent leaves the fee as it was.
        /// </summary>
        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            get { return _darsadKarayehHaml; }
            set { _darsadKarayehHaml = value; RaisePropertyChanged(() => DarsadKarayehHaml); }
        }

        #endregion

        #region DateShamsi
        string _dateShamsi;
        /// <summary>
        /// A plain string with no length limit or format check here; whatever text is assigned is
        /// saved.
        /// </summary>
        [Column("f7aa10lbf")]

        public string DateShamsi
        {
            get
            {
                return _dateShamsi;
            }
            set
            {
                // String != compares values ordinally, so null and an empty string count as
                // different and either change notifies.
                if (_dateShamsi != value)
                {
                    _dateShamsi = value;
                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(919148));
                }
            }
        }
        #endregion

        #region Tozihat
        string _tozihat;
        [Column("f7aa0lbbf")]
        public string Tozihat
        {
            get
            {
                return _tozihat;
            }
            set
            {
                if (_tozihat != value)
                {
                    _tozihat = value;

                    RaisePropertyChanged(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(19192));

                }
            }
        }
        #endregion

        #region FeeTakhfif
        decimal _feeTakhfif;

        /// <summary>
        /// DefaultValue is component-model metadata and does not initialize the field; the value is
        /// 0 only because a decimal field starts at zero.
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif
        {
            get
            {
                return _feeTakhfif;
            }
            set
            {
                // Decimal equality is numeric, so with 1.0 stored, assigning 1.00 compares equal.
                // Nothing is stored or notified, and the stored scale stays 1.0.
                if (_feeTakhfif != value)
                {
                    _feeTakhfif = value; RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }
        #endregion

        #region FeeMaliat
        decimal _feeMaliat;

        /// <summary>
        /// Same pattern as FeeTakhfif: DefaultValue is metadata only, and notification happens only
        /// when the numeric value differs.
        /// </summary>
        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get
            {
                return _feeMaliat;
            }
            set
            {
                if (_feeMaliat != value)
                {
                    _feeMaliat = value;

                    RaisePropertyChanged(() => FeeMaliat);

                }
            }
        }
        #endregion

        #region FeeAvarez
        decimal _feeAvarez;

        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez
        {
            get
            {
                return _feeAvarez;
            }
            set
            {
                if (_feeAvarez != value)
                {
                    _feeAvarez = value;

                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }
        #endregion

        #region DarsadTakhfif

        decimal _darsadTakhfif;

        /// <summary>
        /// Percent value kept apart from FeeTakhfif; no code here keeps the two consistent.
        /// </summary>
        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get { return _darsadTakhfif; }
            set
            {
                if (_darsadTakhfif != value)
                {
                    _darsadTakhfif = value;

                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }
        #endregion

        #region DarsadMaliat

        decimal _darsadMaliat;

        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get { return _darsadMaliat; }
            set
            {
                if (_darsadMaliat != value)
                {
                    _darsadMaliat = value;

                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }
        #endregion

        #region DarsadAvarez

        decimal _darsadAvarez;

        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get { return _darsadAvarez; }
            set
            {
                if (_darsadAvarez != value)
                {
                    _darsadAvarez = value;

                    RaisePropertyChanged(() => DarsadAvarez);
                }
            }
        }
        #endregion

        #region Tot1
        decimal _tot1;

        [Column("Axcrty")]
        public decimal Tot1
        {
            get
            {
                return _tot1;
            }
            set
            {
                // Tot1 notifies only on a real change, while Tot2 through Tot4 notify on every
                // assignment.
                if (_tot1 != value)
                {
                    _tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                }
            }
        }
        #endregion

        #region Tot2

        decimal _tot2;
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get { return _tot2; }
            set { _tot2 = value; RaisePropertyChanged(() => Tot2); }
        }

        #endregion

        #region Tot3

        decimal _tot3;
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get { return _tot3; }
            set { _tot3 = value; RaisePropertyChanged(() => Tot3); }
        }

        #endregion

        #region Tot4

        decimal _tot4;

        [Column("Axcrty4")]
        public decimal Tot4
        {
            get { return _tot4; }
            set { _tot4 = value; RaisePropertyChanged(() => Tot4); }
        }
        #endregion



        #region Details
        List<FactorForushDetailM> _details;

        /// <summary>
        /// Virtual, so it can be lazy-loaded, but it is null on a new instance. Add items only
        /// after assigning a list.
        /// </summary>
        public virtual List<FactorForushDetailM> Details
        {
            get { return _details; }
            set
            {
                _details = value;
            }
        }
        #endregion

        #region PishFactorForushs
        List<PishFactorForushM> _pishFactorForushs;

        /// <summary>
        /// Same loading rules as Details: virtual and null until it is loaded or assigned.
        /// </summary>
        public virtual List<PishFactorForushM> PishFactorForushs
        {
            get { return _pishFactorForushs; }
            set
            {
                _pishFactorForushs = value;
            }
        }
        #endregion

        #region HavalehAnbar_AmaniKhadamatiTitles

        List<HavalehAnbar_AmaniKhadamatiTitleM> _havalehAnbar_AmaniKhadamatiTitles;

        public virtual List<HavalehAnbar_AmaniKhadamatiTitleM> HavalehAnbar_AmaniKhadamatiTitles
        {
            get { return _havalehAnbar_AmaniKhadamatiTitles; }
            set
            {
                _havalehAnbar_AmaniKhadamatiTitles = value;
            }
        }
        #endregion

        #region SanadDetails
        List<SanadDetailM> _sanadDetails;

        /// <summary>
        /// Not virtual, so it is never lazy-loaded; it needs an explicit include or load, or it
        /// stays null.
        /// </summary>
        public List<SanadDetailM> SanadDetails
        {
            get
            {
                return _sanadDetails;
            }
            set
            {
                _sanadDetails = value;
            }
        }

        #endregion


        #region NewSanad
        #region ---------------جدید-----------

        #region SpacialHesabBedehkarTakhfif

        private HesabM _spacialHesabBedehkarTakhfif;

        /// <summary>
        /// From here on, six account links follow one pattern: a HesabM navigation and a long? key
        /// joined by ForeignKey, with both setters guarded and notifying. Setting one side does not
        /// update the other in this class. Entity Framework syncs them during change detection.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarTakhfifID))]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get { return _spacialHesabBedehkarTakhfif; }
            set
            {
                if (_spacialHesabBedehkarTakhfif != value)
                {
                    _spacialHesabBedehkarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                }
            }
        }

        private long? _spacialHesabBedehkarTakhfifID;

        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get { return _spacialHesabBedehkarTakhfifID; }
            set
            {
                // The lifted comparison makes null versus a number count as a change, so clearing
                // the key notifies.
                if (_spacialHesabBedehkarTakhfifID != value)
                {
                    _spacialHesabBedehkarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
                }
            }
        }


        #endregion
        #region SpacialHesabBestankarTakhfif
        private HesabM _spacialHesabBestankarTakhfif;

        /// <summary>
        /// Second of the six guarded pairs, mapped to column calo2.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBestankarTakhfifID))]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get { return _spacialHesabBestankarTakhfif; }
            set
            {
                if (_spacialHesabBestankarTakhfif != value)
                {
                    _spacialHesabBestankarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                }
            }
        }


        private long? _spacialHesabBestankarTakhfifID;

        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get { return _spacialHesabBestankarTakhfifID; }
            set
            {
                if (_spacialHesabBestankarTakhfifID != value)
                {
                    _spacialHesabBestankarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
                }
            }
        }


        #endregion


        #region SpacialHesabBedehkarMaliat
        private HesabM _spacialHesabBedehkarMaliat;

        /// <summary>
        /// The Maliat pair uses the same guarded pattern, with keys in columns calo3 and calo4.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarMaliatID))]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get { return _spacialHesabBedehkarMaliat; }
            set
            {
                if (_spacialHesabBedehkarMaliat != value)
                {
                    _spacialHesabBedehkarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                }
            }
        }


        private long? _spacialHesabBedehkarMaliatID;

        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get { return _spacialHesabBedehkarMaliatID; }
            set
            {
                if (_spacialHesabBedehkarMaliatID != value)
                {
                    _spacialHesabBedehkarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
                }
            }
        }



        #endregion

        #region SpacialHesabBestankarMaliat
        private HesabM _spacialHesabBestankarMaliat;

        [ForeignKey(nameof(SpacialHesabBestankarMaliatID))]
        public HesabM SpacialHesabBestankarMaliat
        {
            get { return _spacialHesabBestankarMaliat; }
            set
            {
                if (_spacialHesabBestankarMaliat != value)
                {
                    _spacialHesabBestankarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                }
            }
        }


        private long? _spacialHesabBestankarMaliatID;

        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get { return _spacialHesabBestankarMaliatID; }
            set
            {
                if (_spacialHesabBestankarMaliatID != value)
                {
                    _spacialHesabBestankarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
                }
            }
        }


        #endregion

        #region SpacialHesabBedehkarAvarez
        private HesabM _spacialHesabBedehkarAvarez;

        /// <summary>
        /// The Avarez pair completes the six links, with keys in columns calo5 and calo6.
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarAvarezID))]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get { return _spacialHesabBedehkarAvarez; }
            set
            {
                if (_spacialHesabBedehkarAvarez != value)
                {
                    _spacialHesabBedehkarAvarez = value;

                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                }
            }
        }


        private long? _spacialHesabBedehkarAvarezID;

        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get { return _spacialHesabBedehkarAvarezID; }
            set
            {
                if (_spacialHesabBedehkarAvarezID != value)
                {
                    _spacialHesabBedehkarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
                }
            }
        }



        #endregion

        #region SpacialHesabBestankarAvarez
        private HesabM _spacialHesabBestankarAvarez;

        [ForeignKey(nameof(SpacialHesabBestankarAvarezID))]
        public HesabM SpacialHesabBestankarAvarez
        {
            get { return _spacialHesabBestankarAvarez; }
            set
            {
                if (_spacialHesabBestankarAvarez != value)
                {
                    _spacialHesabBestankarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                }
            }
        }


        private long? _spacialHesabBestankarAvarezID;

        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get { return _spacialHesabBestankarAvarezID; }
            set
            {
                // As with the other keys, null means no account is linked for this entry, and the
                // relationship is optional.
                if (_spacialHesabBestankarAvarezID != value)
                {
                    _spacialHesabBestankarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
                }
            }
        }

        #endregion

        #region ---------------پایان-----------
        #endregion
        #endregion

        #endregion
    }
}
