/*
 * Maps one stored record to a database table through Entity Framework 6 table, column, index and
 * key attributes. It holds identifiers, several account and other entity links, fee and percentage
 * amounts, four totals and child collections. Each property stores its value in a private backing
 * field. Many setters then call the inherited RaisePropertyChanged so bound views can follow
 * edits, some only when the value actually differs, while most navigation and key setters store
 * silently. Members marked NotMapped live only in memory and never reach the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using DataAccessLib.Interfaces;
using System.ComponentModel;

namespace DataAccessLib.Models
{
    /// <summary>
    /// RaisePropertyChanged, which the setters call, is not declared in this class, so it comes
    /// from BaseM.
    /// </summary>
    [Table("f7a4a4c5fkxbnfbac")]
    public class PishFactorKharidM : BaseM, IFactorTitle, ISanadID
    {
        //ctor                0
        public PishFactorKharidM()
        {
        }

        //SanadID_1                1
        [Column("elicnycu1")]
        [ConcurrencyCheck]
        [Index("IX_f7a4a4c5fkxbnfbac", 1, IsUnique = true)]
        public long SanadID_1
        {
            // This is key 1 of a unique composite index, with SanadID_2 as key 2. Two rows may
            // share SanadID_1 only if their SanadID_2 differs: (1400, 3) and (1400, 4) both
            // insert, but a second (1400, 3) is rejected. ConcurrencyCheck makes EF put the loaded
            // value in the WHERE clause of UPDATE and DELETE, so a row changed elsewhere makes the
            // save fail with a concurrency exception.
            get { return _sanadId1; }
            set
            {
                _sanadId1 = value;
                // Notifies on every assignment, even when the value is unchanged, unlike the
                // guarded setters further down.
                RaisePropertyChanged(() => SanadID_1);
            }
        }
        //SanadID_2                2
        [ConcurrencyCheck]
        [Column("elicnycu2")]
        [Index("IX_f7a4a4c5fkxbnfbac", 2, IsUnique = true)]
        public int SanadID_2
        {
            get { return _sanadId2; }
            set
            {
                // Also concurrency-checked, so a save compares the originally loaded value against
                // the current row.
                _sanadId2 = value;
                RaisePropertyChanged(() => SanadID_2);
            }
        }
        //sanadid                3
        [ConcurrencyCheck]
        [MaxLength(50)]
        [Column("elicnycu")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [Index("IX_f7a4a4c5fkxbnfbacmelicnycu", IsUnique = true)]
        public string SanadID
        {
            // Computed by the database, so EF leaves it out of INSERT and UPDATE statements and
            // reads it back after SaveChanges. A value assigned in code is not stored and is
            // replaced by the database's value. It also has its own unique index, separate from
            // the composite one.
            get
            {
                return _sanadId;
            }

            set
            {
                _sanadId = value;
                RaisePropertyChanged(nameof(SanadID));
            }
        }
        //oldsanadid                4
        [Column("oelicnycu")]
        [MaxLength(50)]
        [ConcurrencyCheck]
        public string OldSanadID
        {
            // An ordinary stored column of at most 50 characters that EF writes as assigned,
            // unlike the computed SanadID. It is concurrency-checked like the other identifiers.
            get
            {
                return _oldSanadId;
            }

            set
            {
                _oldSanadId = value;
                RaisePropertyChanged(nameof(OldSanadID));
            }
        }
        //Tahvilgirandeh                5
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh
        {
            // An optional link through the nullable Guid TahvilgirandehID. It is not virtual, so
            // EF6 never lazy-loads it: it is filled only by Include or by fixup when the related
            // entity is already tracked.
            get
            {
                return _tahvilgirandeh;
            }

            set
            {
                // Neither this setter nor TahvilgirandehID's raises a notification, so a bound
                // view does not refresh when either is assigned in code.
                _tahvilgirandeh = value;
            }
        }
        //TahvilgirandehID                6
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get
            {
                return _tahvilgirandehId;
            }

            set
            {
                _tahvilgirandehId = value;
            }
        }
        //FormType                7
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            // EF6 stores the TypeMojudiat enum as its underlying integer, so renumbering the
            // enum's members changes the meaning of rows already saved.
            get
            {
                return _formType;
            }

            set
            {
                _formType = value;
            }
        }
        //MashinID                8
        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            get
            {
                return _mashinId;
            }

            set
            {
                // A null key leaves the record without a Mashin link when saved.
                _mashinId = value;
            }
        }
        //Mashin                9
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin
        {
            // Virtual, so it can load on first access when EF6 proxies and lazy loading are on. No
            // notification is raised when it is set.
            get
            {
                return _mashin;
            }

            set
            {
                _mashin = value;
            }
        }
        //ID                10
        [Column("f7aa0lbf")]
        public long ID
        {
            // There is no Key attribute, so Code First convention takes the property named ID as
            // the key. As a long, it is store-generated identity by default unless fluent
            // configuration says otherwise.
            get { return _id; }
            set
            {
                // Guarded: setting ID from 5 to 5 raises nothing, while setting it from 5 to 6
                // stores the value and notifies.
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }
        //OldID                11
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get { return _oldId; }
            set
            {
                // A lifted comparison on long?: null to null counts as equal and stays silent,
                // while null to 0 differs and notifies.
                if (_oldId != value)
                {
                    _oldId = value;
                    RaisePropertyChanged(nameof(OldID));
                }
            }
        }
        //Serial                12
        [Column("f7aa0lbadf")]
        public long Serial
        {
            // Not guarded like ID, so every assignment notifies.
            get { return _serial; }
            set
            {
                _serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }
        //Hesab                13
        [Column("f7aa0l0bf")]
        public HesabM Hesab
        {
            get { return _hesab; }
            set
            {
                // Reassigning the same HesabM object raises nothing.
                if (_hesab != value)
                {
                    _hesab = value;
                    RaisePropertyChanged(nameof(Hesab));
                }
            }
        }
        //HesabID                14
        [Column("f7aa0l00bf")]
        public long HesabID
        {
            // Non-nullable, so every stored row carries an account key, which is 0 if it was never
            // set.
            get { return _hesabId; }
            set
            {
                if (_hesabId != value)
                {
                    _hesabId = value;
                    RaisePropertyChanged(nameof(HesabID));
                }
            }
        }
        //PoorsantAfzayeshiBazaryab                15
        [Column("fdlkghdf71v5b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            // No range check, so any decimal, including a negative one, is stored and notified as
            // given.
            get { return _poorsantAfzayeshiBazaryab; }
            set
            {
                _poorsantAfzayeshiBazaryab = value;
                RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);
            }
        }
        //BazaryabID                16
        [Column("fdlkghdf8v6b")]
        public long? BazaryabID
        {
            get
            {
                return _bazaryabId;
            }

            set
            {
                // Stores without notification, unlike the Bazaryab navigation below.
                _bazaryabId = value;
            }
        }
        //Bazaryab                17
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            // HesabM is also the type of Hesab and HesabBedehkarOrBestankarKarayehHaml. The
            // ForeignKey attribute ties this navigation to BazaryabID, so EF keeps the
            // relationships apart. The nullable key makes the link optional.
            get { return _bazaryab; }
            set
            {
                if (_bazaryab != value)
                {
                    _bazaryab = value;
                    RaisePropertyChanged(nameof(Bazaryab));
                }
            }
        }
        //HesabBedehkarOrBestankarKarayehHamlID                18
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            get
            {
                return _hesabKarayehHamlId;
            }

            set
            {
                // No notification here, although the matching navigation below does notify.
                _hesabKarayehHamlId = value;
            }
        }
        //HesabBedehkarOrBestankarKarayehHaml                19
        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get
            {
                return _hesabKarayehHaml;
            }

            set
            {
                _hesabKarayehHaml = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }
        //FeeKarayehHaml                20
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            // Stored independently of DarsadKarayehHaml; nothing in this class derives one from
            // the other, so callers keep them consistent.
            get
            {
                return _feeKarayehHaml;
            }

            set
            {
                _feeKarayehHaml = value;
                RaisePropertyChanged(() => FeeKarayehHaml);
            }
        }
        //DarsadKarayehHaml                21
        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            // Like the other percentage columns, it accepts any decimal with no range check.
            get
            {
                return _darsadKarayehHaml;
            }

            set
            {
                _darsadKarayehHaml = value;
                RaisePropertyChanged(() => DarsadKarayehHaml);
            }
        }
        //DateShamsi                22
        [Column("f7aa10lbf")]
        public string DateShamsi
        {
            // Free text with no format check, so null, empty or any other string is accepted.
            // String != compares contents, so assigning an equal but distinct string is silent.
            get { return _dateShamsi; }
            set
            {
                if (_dateShamsi != value)
                {
                    _dateShamsi = value;
                    RaisePropertyChanged(nameof(DateShamsi));
                }
            }
        }
        //Tozihat                23
        [Column("f7aa0lbbf")]
        public string Tozihat
        {
            // With no MaxLength, EF6 maps this and DateShamsi to an unbounded string column on SQL
            // Server.
            get { return _tozihat; }
            set
            {
                if (_tozihat != value)
                {
                    _tozihat = value;
                    RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }
        //FeeTakhfif                24
        [DefaultValue(0)]
        [Column("Cl1")]
        public decimal FeeTakhfif
        {
            // DefaultValue is only component-model metadata: it neither initializes the field nor
            // creates a database default. The field starts at 0 because that is decimal's default.
            get { return _feeTakhfif; }
            set
            {
                // Decimal != compares numeric value, so changing 2.0 to 2.00 is silent even though
                // the scale differs.
                if (_feeTakhfif != value)
                {
                    _feeTakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }
        //FeeMaliat                25
        [DefaultValue(0)]
        [Column("Cl2")]
        public decimal FeeMaliat
        {
            get
            {
                return _feeMaliat;
            }

            set
            {
                // Same value guard as FeeTakhfif: assigning an equal amount raises no
                // notification.
                if (_feeMaliat != value)
                {
                    _feeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }
        //FeeAvarez                26
        [DefaultValue(0)]
        [Column("Cl3")]
        public decimal FeeAvarez
        {
            get { return _feeAvarez; }
            set
            {
                if (_feeAvarez != value)
                {
                    _feeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }
        //DarsadTakhfif                27
        [DefaultValue(0)]
        [Column("Cl4")]
        public decimal DarsadTakhfif
        {
            get
            {
                return _darsadTakhfif;
            }

            set
            {
                // The percentage and amount columns for Takhfif, Maliat and Avarez are separate.
                // Setting a percentage here does not recompute the matching fee.
                if (_darsadTakhfif != value)
                {
                    _darsadTakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }
        //DarsadMaliat                28
        [DefaultValue(0)]
        [Column("Cl5")]
        public decimal DarsadMaliat
        {
            get
            {
                return _darsadMaliat;
            }

            set
            {
                if (_darsadMaliat != value)
                {
                    _darsadMaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }
        //DarsadAvarez                29
        [DefaultValue(0)]
        [Column("Cl6")]
        public decimal DarsadAvarez
        {
            get { return _darsadAvarez; }
            set
            {
                if (_darsadAvarez != value)
                {
                    _darsadAvarez = value;
                    RaisePropertyChanged(nameof(DarsadAvarez));
                }
            }
        }
        //Tot1                30
        [Column("Axcrty")]
        public decimal Tot1
        {
            get { return _tot1; }
            set
            {
                // Tot1 is guarded, so assigning an unchanged total is silent.
                if (_tot1 != value)
                {
                    _tot1 = value;
                    RaisePropertyChanged(nameof(Tot1));
                }
            }
        }
        //Tot2                31
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get
            {
                return _tot2;
            }

            set
            {
                // Unlike Tot1, Tot2, Tot3 and Tot4 notify on every assignment, including unchanged
                // values.
                _tot2 = value;
                RaisePropertyChanged(() => Tot2);
            }
        }
        //Tot3                32
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get
            {
                return _tot3;
            }

            set
            {
                _tot3 = value;
                RaisePropertyChanged(() => Tot3);
            }
        }
        //Tot4                33
        [Column("Axcrty4")]
        public decimal Tot4
        {
            get
            {
                return _tot4;
            }

            set
            {
                _tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }
        //Details                34
        public virtual List<PishFactorKharidDetailM> Details
        {
            // A virtual child collection that EF6 proxies can lazy-load. It is null on a new
            // instance, and replacing the list raises no notification.
            get
            {
                return _details;
            }

            set
            {
                _details = value;
            }
        }
        //IsBaygani                35
        [Column("dfsjghdf")]
        public bool IsBaygani
        {
            get
            {
                return _isBaygani;
            }

            // False on a new instance until set; every assignment notifies.
            set
            {
                _isBaygani = value;
                RaisePropertyChanged(() => IsBaygani);
            }
        }
        //FactorKharids                36
        public virtual List<FactorKharidM> FactorKharids
        {
            // Null until loaded or assigned, like Details; no notification on replacement.
            get
            {
                return _factorKharids;
            }

            set
            {
                _factorKharids = value;
            }
        }
        //SanadDetails                37
        [NotMapped]
        public virtual List<SanadDetailM> SanadDetails
        {
            // NotMapped, so EF neither saves nor loads it. It only carries SanadDetailM rows in
            // memory and stays null unless a caller fills it.
            get
            {
                return _sanadDetails;
            }

            set
            {
                _sanadDetails = value;
            }
        }
        //SpacialHesabBedehkarTakhfif                38
        [NotMapped]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            // Each unmapped HesabM and long? pair is independent: setting the object does not
            // update its ID property or the reverse, and neither value is persisted.
            get
            {
                return _spacialHesabBedehkarTakhfif;
            }

            set
            {
                _spacialHesabBedehkarTakhfif = value;
            }
        }
        //SpacialHesabBedehkarTakhfifID                39
        [NotMapped]
        public long? SpacialHesabBedehkarTakhfifID
        {
            // Null is allowed and is the starting value for every special account ID here.
            get
            {
                return _spacialHesabBedehkarTakhfifId;
            }

            set
            {
                _spacialHesabBedehkarTakhfifId = value;
            }
        }
        //SpacialHesabBestankarTakhfif                40
        [NotMapped]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get
            {
                return _spacialHesabBestankarTakhfif;
            }

            set
            {
                _spacialHesabBestankarTakhfif = value;
            }
        }
        //SpacialHesabBestankarTakhfifID                41
        [NotMapped]
        public long? SpacialHesabBestankarTakhfifID
        {
            get
            {
                return _spacialHesabBestankarTakhfifId;
            }

            set
            {
                _spacialHesabBestankarTakhfifId = value;
            }
        }
        //SpacialHesabBedehkarMaliat                42
        [NotMapped]
        public HesabM SpacialHesabBedehkarMaliat
        {
            // The Maliat pair follows the same in-memory rules as the Takhfif pair above.
            get
            {
                return _spacialHesabBedehkarMaliat;
            }

            set
            {
                _spacialHesabBedehkarMaliat = value;
            }
        }
        //SpacialHesabBedehkarMaliatID                43
        [NotMapped]
        public long? SpacialHesabBedehkarMaliatID
        {
            get
            {
                return _spacialHesabBedehkarMaliatId;
            }

            set
            {
                _spacialHesabBedehkarMaliatId = value;
            }
        }
        //SpacialHesabBestankarMaliat                44
        [NotMapped]
        public HesabM SpacialHesabBestankarMaliat
        {
            get
            {
                return _spacialHesabBestankarMaliat;
            }

            set
            {
                _spacialHesabBestankarMaliat = value;
            }
        }
        //SpacialHesabBestankarMaliatID                45
        [NotMapped]
        public long? SpacialHesabBestankarMaliatID
        {
            get
            {
                return _spacialHesabBestankarMaliatId;
            }

            set
            {
                _spacialHesabBestankarMaliatId = value;
            }
        }
        //SpacialHesabBedehkarAvarez                46
        [NotMapped]
        public HesabM SpacialHesabBedehkarAvarez
        {
            // The Avarez pair likewise lives only on this instance and raises no notification.
            get
            {
                return _spacialHesabBedehkarAvarez;
            }

            set
            {
                _spacialHesabBedehkarAvarez = value;
            }
        }
        //SpacialHesabBedehkarAvarezID                47
        [NotMapped]
        public long? SpacialHesabBedehkarAvarezID
        {
            get
            {
                return _spacialHesabBedehkarAvarezId;
            }

            set
            {
                _spacialHesabBedehkarAvarezId = value;
            }
        }
        //SpacialHesabBestankarAvarez                48
        [NotMapped]
        public HesabM SpacialHesabBestankarAvarez
        {
            get
            {
                return _spacialHesabBestankarAvarez;
            }

            set
            {
                _spacialHesabBestankarAvarez = value;
            }
        }
        //SpacialHesabBestankarAvarezID                49
        [NotMapped]
        public long? SpacialHesabBestankarAvarezID
        {
            get
            {
                return _spacialHesabBestankarAvarezId;
            }

            set
            {
                _spacialHesabBestankarAvarezId = value;
            }
        }


        /// <summary>
        /// Backing fields, in property order. Writing a field directly skips RaisePropertyChanged
        /// and the equality guards.
        /// </summary>
        long _sanadId1;
        int _sanadId2;
        string _sanadId;
        string _oldSanadId;
        TahvilgirandehM _tahvilgirandeh;
        Guid? _tahvilgirandehId;
        TypeMojudiat _formType;
        Guid? _mashinId;
        MashinInfoM _mashin;
        long _id;
        long? _oldId;
        long _serial;
        HesabM _hesab;
        long _hesabId;
        decimal _poorsantAfzayeshiBazaryab;
        long? _bazaryabId;
        HesabM _bazaryab;
        long? _hesabKarayehHamlId;
        HesabM _hesabKarayehHaml;
        decimal _feeKarayehHaml;
        decimal _darsadKarayehHaml;
        string _dateShamsi;
        string _tozihat;
        decimal _feeTakhfif;
        decimal _feeMaliat;
        decimal _feeAvarez;
        decimal _darsadTakhfif;
        decimal _darsadMaliat;
        decimal _darsadAvarez;
        decimal _tot1;
        decimal _tot2;
        decimal _tot3;
        decimal _tot4;
        /// <summary>
        /// _details and _factorKharids start null; nothing in the class creates them.
        /// </summary>
        List<PishFactorKharidDetailM> _details;
        bool _isBaygani;
        List<FactorKharidM> _factorKharids;
        /// <summary>
        /// Runtime-only state for the NotMapped properties. A fresh instance loaded from the
        /// database starts with all of it null.
        /// </summary>
        List<SanadDetailM> _sanadDetails;
        HesabM _spacialHesabBedehkarTakhfif;
        long? _spacialHesabBedehkarTakhfifId;
        HesabM _spacialHesabBestankarTakhfif;
        long? _spacialHesabBestankarTakhfifId;
        HesabM _spacialHesabBedehkarMaliat;
        long? _spacialHesabBedehkarMaliatId;
        HesabM _spacialHesabBestankarMaliat;
        long? _spacialHesabBestankarMaliatId;
        HesabM _spacialHesabBedehkarAvarez;
        long? _spacialHesabBedehkarAvarezId;
        HesabM _spacialHesabBestankarAvarez;
        long? _spacialHesabBestankarAvarezId;
    }
}
