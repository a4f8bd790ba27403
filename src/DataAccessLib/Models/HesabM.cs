/*
 * Maps one HesabM row for Entity Framework. It holds scalar columns under explicit column names, a
 * tree built from Parent, ParentID and HesabChilds, and many navigation collections that link the
 * row to title and detail models such as FactorKharid, FactorForush, AnbarGardani, Tolid and
 * Jabejai. Scalar setters report changes through RaisePropertyChanged inherited from BaseM. Most
 * of them compare first and stay silent on an unchanged value, a few notify on every assignment,
 * and MoarefID never notifies. Collection properties are bare holders that stay null until loaded
 * or assigned. Clone returns a shallow copy that shares references and forces CanEdit and
 * CanDelete to true.
 */
namespace DataAccessLib.Models {
    using GalaSoft.MvvmLight;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// The table name here, and the Column name on each mapped property, replace the names Entity
    /// Framework would derive from the C# identifiers, so raw SQL and reports must use the stored
    /// names. Renaming a C# property leaves the schema as it is. Editing one of these strings
    /// changes the model and needs a matching schema change.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("zxcvbnmf7aa0lbf")]
    public class HesabM : BaseM, System.ICloneable {

        /// <summary>
        /// Every backing field starts at its type default, because neither the declarations nor the
        /// constructor assign anything. That means zero for ID, the decimals and
        /// DefaultFeeForushIndex; false for the flags; and null for strings, object references and
        /// every collection.
        /// </summary>
        private long _ID;

        private string _Code;

        /// <summary>
        /// The parent link lives in two fields: this object reference and _ParentID. No code in
        /// this class copies one into the other, so the two can disagree in memory until Entity
        /// Framework reconciles them for a tracked entity. The same holds for _Moaref with
        /// _MoarefID and for the three Related pairs further down.
        /// </summary>
        private HesabM _Parent;

        private System.Nullable<long> _ParentID;

        private bool _HiddenInSearch;

        private decimal _Sahm;

        private System.Nullable<long> _MoarefID;

        private HesabM _Moaref;

        private string _Name;

        private string _CodeEghtesadi;

        private decimal _Albaghi;

        private Tashkhis _Tashkhis;

        private string _Tel;

        private string _Mob;

        private string _Address;

        private decimal _SaghfeEtebar;

        private GoruhSarfasl _GoruhSarfasl;

        private MahiatHesab _MahiatHesab;

        private MahaleErae _MahaleErae;

        private bool _CanEdit;

        private bool _CanDelete;

        private AnbarM _RelatedAnbar;

        private System.Nullable<long> _RelatedAnbarID;

        private GroupKalaM _RelatedGroupKala;

        private System.Nullable<long> _RelatedGroupKalaID;

        private HesabBankiM _RelatedHesabBanki;

        private System.Nullable<long> _RelatedHesabBankiID;

        /// <summary>
        /// The collection fields from here on come in repeating families. Seven document kinds
        /// (FactorKharid, AnbarGardani, FactorForush, BargashtAzKharid, BargashtAzForush, Tolid and
        /// Jabejai) each get six title-level collections: Bedehkar and Bestankar for each of
        /// Takhfif, Maliat and Avarez. Each also gets eight detail-level collections, which are the
        /// same six plus MarkazHazineh and MarkazDaramad. KalaM gets the eight as well.
        /// </summary>
        private ICollection<ForushKhatiKalaDetailM> _ForushKhatiKalaDetails;

        private ObservableCollection<FactorKharidM> _FactorKharids;

        private ObservableCollection<ResidAnbar_AmaniKhadamatiTitleM> _ResidAnbar_AmaniKhadamatiTitles;

        private ObservableCollection<HavalehAnbar_AmaniKhadamatiTitleM> _HavalehAnbar_AmaniKhadamatiTitles;

        /// <summary>
        /// There are seven Bazaryabies fields, for FactorKharid, FactorForush, PishFactorForush,
        /// PishFactorKharid, SamaneForushFactorForush, BargashtAzKharid and BargashtAzForush. All
        /// are declared as ICollection rather than ObservableCollection, so whether adds and
        /// removes raise change events depends on the instance that Entity Framework or a caller
        /// assigns.
        /// </summary>
        private ICollection<FactorKharidM> _FactorKharidBazaryabies;

        private ObservableCollection<FactorKharidM> _BedehkarTakhfifFactorKharids;

        private ObservableCollection<FactorKharidM> _BestankarTakhfifFactorKharids;

        private ObservableCollection<FactorKharidM> _BedehkarMaliatFactorKharids;

        private ObservableCollection<FactorKharidM> _BestankarMaliatFactorKharids;

        private ObservableCollection<FactorKharidM> _BedehkarAvarezFactorKharids;

        private ObservableCollection<FactorKharidM> _BestankarAvarezFactorKharids;

        private ObservableCollection<FactorKharidDetailM> _MarkazHazinehFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _MarkazDaramadFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BedehkarTakhfifFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BestankarTakhfifFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BedehkarMaliatFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BestankarMaliatFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BedehkarAvarezFactorKharidDetails;

        private ObservableCollection<FactorKharidDetailM> _BestankarAvarezFactorKharidDetails;

        private ObservableCollection<AnbarGardaniTitleM> _BedehkarTakhfifAnbarGardanis;

        private ObservableCollection<AnbarGardaniTitleM> _BestankarTakhfifAnbarGardanis;

        private ObservableCollection<AnbarGardaniTitleM> _BedehkarMaliatAnbarGardanis;

        private ObservableCollection<AnbarGardaniTitleM> _BestankarMaliatAnbarGardanis;

        private ObservableCollection<AnbarGardaniTitleM> _BedehkarAvarezAnbarGardanis;

        private ObservableCollection<AnbarGardaniTitleM> _BestankarAvarezAnbarGardanis;

        private ObservableCollection<AnbarGardaniDetailM> _MarkazHazinehAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _MarkazDaramadAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BedehkarTakhfifAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BestankarTakhfifAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BedehkarMaliatAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BestankarMaliatAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BedehkarAvarezAnbarGardaniDetails;

        private ObservableCollection<AnbarGardaniDetailM> _BestankarAvarezAnbarGardaniDetails;

        private ObservableCollection<FactorForushM> _FactorForushs;

        private ICollection<FactorForushM> _FactorForushBazaryabies;

        private ObservableCollection<FactorForushM> _BedehkarTakhfifFactorForushs;

        private ObservableCollection<FactorForushM> _BestankarTakhfifFactorForushs;

        private ObservableCollection<FactorForushM> _BedehkarMaliatFactorForushs;

        private ObservableCollection<FactorForushM> _BestankarMaliatFactorForushs;

        private ObservableCollection<FactorForushM> _BedehkarAvarezFactorForushs;

        private ObservableCollection<FactorForushM> _BestankarAvarezFactorForushs;

        private ObservableCollection<FactorForushDetailM> _MarkazHazinehFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _MarkazDaramadFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BedehkarTakhfifFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BestankarTakhfifFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BedehkarMaliatFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BestankarMaliatFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BedehkarAvarezFactorForushDetails;

        private ObservableCollection<FactorForushDetailM> _BestankarAvarezFactorForushDetails;

        private ObservableCollection<PishFactorForushM> _PishFactorForushs;

        private ObservableCollection<PishFactorKharidM> _PishFactorKharids;

        private ICollection<PishFactorForushM> _PishFactorForushBazaryabies;

        private ICollection<PishFactorKharidM> _PishFactorKharidBazaryabies;

        private ICollection<SamaneForushFactorForushM> _SamaneForushFactorForushs;

        private ICollection<SamaneForushFactorForushM> _SamaneForushFactorForushBazaryabies;

        private ObservableCollection<BargashtAzKharidM> _BargashtAzKharids;

        private ICollection<BargashtAzKharidM> _BargashtAzKharidBazaryabies;

        private ObservableCollection<BargashtAzKharidM> _BedehkarTakhfifBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidM> _BestankarTakhfifBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidM> _BedehkarMaliatBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidM> _BestankarMaliatBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidM> _BedehkarAvarezBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidM> _BestankarAvarezBargashtAzKharids;

        private ObservableCollection<BargashtAzKharidDetailM> _MarkazHazinehBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _MarkazDaramadBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BedehkarTakhfifBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BestankarTakhfifBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BedehkarMaliatBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BestankarMaliatBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BedehkarAvarezBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzKharidDetailM> _BestankarAvarezBargashtAzKharidDetails;

        private ObservableCollection<BargashtAzForushM> _BargashtAzForushs;

        private ICollection<BargashtAzForushM> _BargashtAzForushBazaryabies;

        private ObservableCollection<BargashtAzForushM> _BedehkarTakhfifBargashtAzForushs;

        private ObservableCollection<BargashtAzForushM> _BestankarTakhfifBargashtAzForushs;

        private ObservableCollection<BargashtAzForushM> _BedehkarMaliatBargashtAzForushs;

        private ObservableCollection<BargashtAzForushM> _BestankarMaliatBargashtAzForushs;

        private ObservableCollection<BargashtAzForushM> _BedehkarAvarezBargashtAzForushs;

        private ObservableCollection<BargashtAzForushM> _BestankarAvarezBargashtAzForushs;

        private ObservableCollection<BargashtAzForushDetailM> _MarkazHazinehBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _MarkazDaramadBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BedehkarTakhfifBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BestankarTakhfifBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BedehkarMaliatBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BestankarMaliatBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BedehkarAvarezBargashtAzForushDetails;

        private ObservableCollection<BargashtAzForushDetailM> _BestankarAvarezBargashtAzForushDetails;

        private decimal _PoorsantAfzayeshi;

        private bool _HasChild;

        private int _DefaultFeeForushIndex;

        private ICollection<HesabM> _HesabChilds;

        private ObservableCollection<SanadDetailM> _SanadDetails;

        private ObservableCollection<KalaM> _MarakezHazinehs;

        private ObservableCollection<KalaM> _MarakezDaramads;

        private ObservableCollection<KalaM> _BedehkarTakhfifs;

        private ObservableCollection<KalaM> _BestankarTakhfifs;

        private ObservableCollection<KalaM> _BedehkarMaliats;

        private ObservableCollection<KalaM> _BestankarMaliats;

        private ObservableCollection<KalaM> _BedehkarAvarezs;

        private ObservableCollection<KalaM> _BestankarAvarezs;

        /// <summary>
        /// RasChecks, RasFactors, Amers and LinkedBazaryabiUsers are List&lt;T&gt;, which raises no
        /// CollectionChanged event. A view bound to one of them does not see items added or removed
        /// after binding. The ObservableCollection fields do raise that event for each add and
        /// remove on the instance they hold.
        /// </summary>
        private List<RasCheckTitleM> _RasChecks;

        private List<RasFactorTitleM> _RasFactors;

        private List<AmerAndPoorsantM> _Amers;

        private List<UserM> _LinkedBazaryabiUsers;

        private ICollection<UserAccesableHesabM> _ViewerUsers;

        private ObservableCollection<TolidTitleM> _BedehkarTakhfifTolids;

        private ObservableCollection<TolidTitleM> _BestankarTakhfifTolids;

        private ObservableCollection<TolidTitleM> _BedehkarMaliatTolids;

        private ObservableCollection<TolidTitleM> _BestankarMaliatTolids;

        private ObservableCollection<TolidTitleM> _BedehkarAvarezTolids;

        private ObservableCollection<TolidTitleM> _BestankarAvarezTolids;

        private ObservableCollection<TolidDetailM> _MarkazHazinehTolidDetails;

        private ObservableCollection<TolidDetailM> _MarkazDaramadTolidDetails;

        private ObservableCollection<TolidDetailM> _BedehkarTakhfifTolidDetails;

        private ObservableCollection<TolidDetailM> _BestankarTakhfifTolidDetails;

        private ObservableCollection<TolidDetailM> _BedehkarMaliatTolidDetails;

        private ObservableCollection<TolidDetailM> _BestankarMaliatTolidDetails;

        private ObservableCollection<TolidDetailM> _BedehkarAvarezTolidDetails;

        private ObservableCollection<TolidDetailM> _BestankarAvarezTolidDetails;

        private ObservableCollection<JabejaiTitleM> _BedehkarTakhfifJabejais;

        private ObservableCollection<JabejaiTitleM> _BestankarTakhfifJabejais;

        private ObservableCollection<JabejaiTitleM> _BedehkarMaliatJabejais;

        private ObservableCollection<JabejaiTitleM> _BestankarMaliatJabejais;

        private ObservableCollection<JabejaiTitleM> _BedehkarAvarezJabejais;

        private ObservableCollection<JabejaiTitleM> _BestankarAvarezJabejais;

        private ObservableCollection<JabejaiDetailM> _MarkazHazinehJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _MarkazDaramadJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BedehkarTakhfifJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BestankarTakhfifJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BedehkarMaliatJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BestankarMaliatJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BedehkarAvarezJabejaiDetails;

        private ObservableCollection<JabejaiDetailM> _BestankarAvarezJabejaiDetails;

        /// <summary>
        /// This is the only collection field whose property is not virtual and whose setter raises
        /// PropertyChanged. Clone hands the copy this same instance.
        /// </summary>
        private ObservableCollection<HesabSpacialPropertyM> _SpacialProperties;
        /// <summary>
        /// The new object has every navigation collection null. Code that builds a new HesabM and
        /// calls Add on, say, FactorKharids or HesabChilds gets a NullReferenceException unless it
        /// assigns a collection first.
        /// </summary>
        public HesabM() {

        }

        /// <summary>
        /// Entity Framework treats a property named ID as the key by convention, so this is the
        /// row's identity. The setter accepts zero or negative numbers without any check.
        /// </summary>
        [Column("f7aa0lbf")]
        public long ID {
            get {
                return this._ID;
            }

            set {
                // Most scalar setters use this compare-then-store pattern. Assigning 7 over 7
                // leaves the field alone and sends no PropertyChanged, so a bound control does not
                // receive a notification for its own echoed value.
                if ((this._ID != value)) {
                    this._ID = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The unique index named in the attribute makes the database reject a second row with the
        /// same Code when it is saved; the setter itself only compares the old and new values.
        /// String inequality compares content, so re-assigning equal text raises nothing, while
        /// "A1" over "a1" counts as a change here whatever the database collation later decides.
        /// </summary>
        [Column("f7aa0lbfsd")]
        [Index("IX_dfbsdaj", IsUnique = true)]
        public string Code {
            get {
                return this._Code;
            }

            set {
                if ((this._Code != value)) {
                    this._Code = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }

        /// <summary>
        /// ForeignKey("ParentID") ties this navigation to ParentID, and HesabChilds is its inverse
        /// through InverseProperty("Parent"). The setter takes any HesabM, this same instance
        /// included, and makes no cycle check.
        /// </summary>
        [ForeignKey("ParentID")][Column("f7aa0lbvxbvcf")]
        public HesabM Parent {
            get {
                return this._Parent;
            }

            set {
                if ((this._Parent != value)) {
                    this._Parent = value;
                    this.RaisePropertyChanged("Parent");
                }
            }
        }

        /// <summary>
        /// Nullable comparison is lifted. Null over null and 5 over 5 raise nothing, while null
        /// over 5 or 5 over null store the value and notify. A null value leaves the row without a
        /// parent key.
        /// </summary>
        [Column("clxo8")]
        public System.Nullable<long> ParentID {
            get {
                return this._ParentID;
            }

            set {
                if ((this._ParentID != value)) {
                    this._ParentID = value;
                    // The lambda overload takes the property name from the expression. Unlike the
                    // string-name calls used elsewhere in this class, it follows a property rename
                    // automatically.
                    this.RaisePropertyChanged(() => this.ParentID);
                }
            }
        }

        /// <summary>
        /// Unlike the compared setters, this one stores and notifies on every assignment, so
        /// setting false when the flag is already false still raises PropertyChanged.
        /// SearchableText does not look at this flag, so hiding a row from search is up to whoever
        /// reads it.
        /// </summary>
        [Column("jdafgsjhsfouasofcl")]
        public bool HiddenInSearch {
            get {
                return this._HiddenInSearch;
            }

            set {
                this._HiddenInSearch = value;
                this.RaisePropertyChanged(() => this.HiddenInSearch);
            }
        }

        /// <summary>
        /// This setter also notifies on every assignment. The decimal is stored as given with no
        /// range check, so negative values are accepted here, and Clone copies whatever is stored.
        /// </summary>
        [Column("itrfdghnbv")]
        public decimal Sahm {
            get {
                return this._Sahm;
            }

            set {
                this._Sahm = value;
                this.RaisePropertyChanged(() => this.Sahm);
            }
        }

        /// <summary>
        /// ForeignKey("Moaref") names the navigation this key belongs to. The setter stores the
        /// value without raising PropertyChanged, so a view bound to MoarefID is not refreshed when
        /// it changes. Only assignments to Moaref are announced, and those do not write this key.
        /// </summary>
        [Column("jsfwgyafkg")][ForeignKey("Moaref")]
        public System.Nullable<long> MoarefID {
            get {
                return this._MoarefID;
            }

            set {
                this._MoarefID = value;
            }
        }

        /// <summary>
        /// Navigation for MoarefID. Clone shares the entity behind this navigation rather than
        /// copying it; see Clone.
        /// </summary>
        public HesabM Moaref {
            get {
                return this._Moaref;
            }

            // Stores and notifies on every assignment without comparing, even when the same object
            // is set again.
            set {
                this._Moaref = value;
                this.RaisePropertyChanged(() => this.Moaref);
            }
        }

        /// <summary>
        /// Compared before storing. Name is the first part of the ToString output and part of
        /// SearchableText, but this setter raises only "Name", so a binding to SearchableText is
        /// not told that its text changed.
        /// </summary>
        [Column("f7aa54540lbfsfxcvxgvd")]
        public string Name {
            get {
                return this._Name;
            }

            set {
                if ((this._Name != value)) {
                    this._Name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Held and compared like the other strings, but not included in SearchableText, so text
        /// matching built on that property never finds a row by this value.
        /// </summary>
        [Column("f7aa0lbfsa")]
        public string CodeEghtesadi {
            get {
                return this._CodeEghtesadi;
            }

            set {
                if ((this._CodeEghtesadi != value)) {
                    this._CodeEghtesadi = value;
                    this.RaisePropertyChanged("CodeEghtesadi");
                }
            }
        }

        /// <summary>
        /// Decimal inequality compares numeric value, not scale. Assigning 1.00m when the field
        /// holds 1.0m counts as equal, so nothing is stored or raised and the field keeps 1.0m;
        /// because decimal formatting keeps scale, it still prints as "1.0".
        /// </summary>
        [Column("f7aa0lbfvcx545")]
        public decimal Albaghi {
            get {
                return this._Albaghi;
            }

            set {
                if ((this._Albaghi != value)) {
                    this._Albaghi = value;
                    this.RaisePropertyChanged("Albaghi");
                }
            }
        }

        /// <summary>
        /// Compared and raised by name like the other scalars. Clone copies it in its last
        /// initializer entry, after every other copied property.
        /// </summary>
        [Column("f7aa0lbfdxfv45")]
        public Tashkhis Tashkhis {
            get {
                return this._Tashkhis;
            }

            set {
                if ((this._Tashkhis != value)) {
                    this._Tashkhis = value;
                    this.RaisePropertyChanged("Tashkhis");
                }
            }
        }

        /// <summary>
        /// Tel, Mob and Address are free text with no format or length check here. All three feed
        /// SearchableText, in that order after Code and Name, and each setter raises only its own
        /// name.
        /// </summary>
        [Column("f7aa0lbfdgsf545")]
        public string Tel {
            get {
                return this._Tel;
            }

            set {
                if ((this._Tel != value)) {
                    this._Tel = value;
                    this.RaisePropertyChanged("Tel");
                }
            }
        }

        [Column("f7aa0lb1df")]
        public string Mob {
            get {
                return this._Mob;
            }

            set {
                if ((this._Mob != value)) {
                    this._Mob = value;
                    this.RaisePropertyChanged("Mob");
                }
            }
        }

        [Column("f7aa0lbfvxv1252")]
        public string Address {
            get {
                return this._Address;
            }

            set {
                if ((this._Address != value)) {
                    this._Address = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Compared before storing and accepted without a range check, so zero and negative values
        /// are stored as given. No code in this class compares it with Albaghi or any other amount.
        /// </summary>
        [Column("f7aa0lbffsd4155")]
        public decimal SaghfeEtebar {
            get {
                return this._SaghfeEtebar;
            }

            set {
                if ((this._SaghfeEtebar != value)) {
                    this._SaghfeEtebar = value;
                    this.RaisePropertyChanged("SaghfeEtebar");
                }
            }
        }

        /// <summary>
        /// GoruhSarfasl, MahiatHesab and MahaleErae follow the same compare-then-notify pattern
        /// with no validation, and Clone copies all three.
        /// </summary>
        [Column("f7aa0lbf12gdf5")]
        public GoruhSarfasl GoruhSarfasl {
            get {
                return this._GoruhSarfasl;
            }

            set {
                if ((this._GoruhSarfasl != value)) {
                    this._GoruhSarfasl = value;
                    this.RaisePropertyChanged("GoruhSarfasl");
                }
            }
        }

        [Column("f7aa0lbfgdf245")]
        public MahiatHesab MahiatHesab {
            get {
                return this._MahiatHesab;
            }

            set {
                if ((this._MahiatHesab != value)) {
                    this._MahiatHesab = value;
                    this.RaisePropertyChanged("MahiatHesab");
                }
            }
        }

        [Column("f7aa0lbf145df4sgd")]
        public MahaleErae MahaleErae {
            get {
                return this._MahaleErae;
            }

            set {
                if ((this._MahaleErae != value)) {
                    this._MahaleErae = value;
                    this.RaisePropertyChanged("MahaleErae");
                }
            }
        }

        /// <summary>
        /// CanEdit and CanDelete are stored columns that no code in this class reads or enforces.
        /// Setting either one to false does not, by itself, stop an edit or a delete of this
        /// object.
        /// </summary>
        [Column("f7aa0lbf1")]
        public bool CanEdit {
            get {
                return this._CanEdit;
            }

            set {
                if ((this._CanEdit != value)) {
                    this._CanEdit = value;
                    this.RaisePropertyChanged("CanEdit");
                }
            }
        }

        [Column("f7aa0lbf2")]
        public bool CanDelete {
            get {
                return this._CanDelete;
            }

            set {
                if ((this._CanDelete != value)) {
                    this._CanDelete = value;
                    this.RaisePropertyChanged("CanDelete");
                }
            }
        }

        /// <summary>
        /// ForeignKey("RelatedAnbarID") ties this navigation to RelatedAnbarID. The same
        /// arrangement holds for RelatedGroupKala and RelatedHesabBanki below. Clone copies none of
        /// these three pairs, so a clone starts with all of them null.
        /// </summary>
        [ForeignKey("RelatedAnbarID")][Column("f7aa0lbf3")]
        public AnbarM RelatedAnbar {
            get {
                return this._RelatedAnbar;
            }

            set {
                if ((this._RelatedAnbar != value)) {
                    this._RelatedAnbar = value;
                    this.RaisePropertyChanged("RelatedAnbar");
                }
            }
        }

        /// <summary>
        /// A nullable key compared with lifted inequality, as for ParentID. Setting it neither
        /// loads nor replaces RelatedAnbar.
        /// </summary>
        [Column("clxo9")]
        public System.Nullable<long> RelatedAnbarID {
            get {
                return this._RelatedAnbarID;
            }

            set {
                if ((this._RelatedAnbarID != value)) {
                    this._RelatedAnbarID = value;
                    this.RaisePropertyChanged(() => this.RelatedAnbarID);
                }
            }
        }

        /// <summary>
        /// Same pairing as RelatedAnbar, with RelatedGroupKalaID as the key. Setting the key leaves
        /// the navigation untouched, and setting the navigation leaves the key untouched.
        /// </summary>
        [ForeignKey("RelatedGroupKalaID")][Column("f7aa0lbf4")]
        public GroupKalaM RelatedGroupKala {
            get {
                return this._RelatedGroupKala;
            }

            set {
                if ((this._RelatedGroupKala != value)) {
                    this._RelatedGroupKala = value;
                    this.RaisePropertyChanged("RelatedGroupKala");
                }
            }
        }

        [Column("clxo10")]
        public System.Nullable<long> RelatedGroupKalaID {
            get {
                return this._RelatedGroupKalaID;
            }

            set {
                if ((this._RelatedGroupKalaID != value)) {
                    this._RelatedGroupKalaID = value;
                    this.RaisePropertyChanged(() => this.RelatedGroupKalaID);
                }
            }
        }

        /// <summary>
        /// The attributes appear in the reverse order from the two pairs above, which changes
        /// nothing; RelatedHesabBankiID is the key.
        /// </summary>
        [Column("f7aa0lbf5")][ForeignKey("RelatedHesabBankiID")]
        public HesabBankiM RelatedHesabBanki {
            get {
                return this._RelatedHesabBanki;
            }

            set {
                if ((this._RelatedHesabBanki != value)) {
                    this._RelatedHesabBanki = value;
                    this.RaisePropertyChanged("RelatedHesabBanki");
                }
            }
        }

        [Column("clxo11")]
        public System.Nullable<long> RelatedHesabBankiID {
            get {
                return this._RelatedHesabBankiID;
            }

            set {
                if ((this._RelatedHesabBankiID != value)) {
                    this._RelatedHesabBankiID = value;
                    this.RaisePropertyChanged(() => this.RelatedHesabBankiID);
                }
            }
        }

        /// <summary>
        /// InverseProperty("Hesab") pairs this collection with the Hesab navigation on
        /// ForushKhatiKalaDetailM. Like every collection setter in this class except
        /// SpacialProperties, it stores the new instance silently, so replacing the whole
        /// collection is never announced to bindings.
        /// </summary>
        [InversePropertyAttribute("Hesab")]
        public virtual ICollection<ForushKhatiKalaDetailM> ForushKhatiKalaDetails {
            get {
                return this._ForushKhatiKalaDetails;
            }

            set {
                this._ForushKhatiKalaDetails = value;
            }
        }

        /// <summary>
        /// Declared virtual, like the other navigation collections apart from SpacialProperties, so
        /// a lazy-loading proxy created by Entity Framework can load it on first read. On a plain
        /// new HesabM, or with lazy loading off, it stays null until a query includes it or code
        /// assigns it.
        /// </summary>
        public virtual ObservableCollection<FactorKharidM> FactorKharids {
            get {
                return this._FactorKharids;
            }

            set {
                this._FactorKharids = value;
            }
        }

        /// <summary>
        /// ResidAnbar_AmaniKhadamati and HavalehAnbar_AmaniKhadamati appear only as these plain
        /// title collections. This class has no Bazaryabies, role or detail-level counterparts for
        /// them.
        /// </summary>
        public virtual ObservableCollection<ResidAnbar_AmaniKhadamatiTitleM> ResidAnbar_AmaniKhadamatiTitles {
            get {
                return this._ResidAnbar_AmaniKhadamatiTitles;
            }

            set {
                this._ResidAnbar_AmaniKhadamatiTitles = value;
            }
        }

        public virtual ObservableCollection<HavalehAnbar_AmaniKhadamatiTitleM> HavalehAnbar_AmaniKhadamatiTitles {
            get {
                return this._HavalehAnbar_AmaniKhadamatiTitles;
            }

            set {
                this._HavalehAnbar_AmaniKhadamatiTitles = value;
            }
        }

        /// <summary>
        /// This class holds several collections of FactorKharidM, so Entity Framework cannot pair
        /// them with navigations on FactorKharidM by convention alone. InverseProperty("Bazaryab")
        /// binds this one to the Bazaryab reference, and the other Bazaryabies collections use the
        /// same attribute for their own document types.
        /// </summary>
        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<FactorKharidM> FactorKharidBazaryabies {
            get {
                return this._FactorKharidBazaryabies;
            }

            set {
                this._FactorKharidBazaryabies = value;
            }
        }

        /// <summary>
        /// This is the first of the six title-level role collections for FactorKharid. They run in
        /// the order Takhfif, Maliat, Avarez, with Bedehkar before Bestankar, and the same order
        /// repeats for the other document kinds and for KalaM.
        /// </summary>
        public virtual ObservableCollection<FactorKharidM> BedehkarTakhfifFactorKharids {
            get {
                return this._BedehkarTakhfifFactorKharids;
            }

            set {
                this._BedehkarTakhfifFactorKharids = value;
            }
        }

        public virtual ObservableCollection<FactorKharidM> BestankarTakhfifFactorKharids {
            get {
                return this._BestankarTakhfifFactorKharids;
            }

            set {
                this._BestankarTakhfifFactorKharids = value;
            }
        }

        public virtual ObservableCollection<FactorKharidM> BedehkarMaliatFactorKharids {
            get {
                return this._BedehkarMaliatFactorKharids;
            }

            set {
                this._BedehkarMaliatFactorKharids = value;
            }
        }

        public virtual ObservableCollection<FactorKharidM> BestankarMaliatFactorKharids {
            get {
                return this._BestankarMaliatFactorKharids;
            }

            set {
                this._BestankarMaliatFactorKharids = value;
            }
        }

        public virtual ObservableCollection<FactorKharidM> BedehkarAvarezFactorKharids {
            get {
                return this._BedehkarAvarezFactorKharids;
            }

            set {
                this._BedehkarAvarezFactorKharids = value;
            }
        }

        public virtual ObservableCollection<FactorKharidM> BestankarAvarezFactorKharids {
            get {
                return this._BestankarAvarezFactorKharids;
            }

            set {
                this._BestankarAvarezFactorKharids = value;
            }
        }

        /// <summary>
        /// The detail-level collections start with MarkazHazineh and MarkazDaramad, then repeat the
        /// six roles. They hold FactorKharidDetailM rows, so a HesabM can be reached from a
        /// document both through its title and through individual detail rows.
        /// </summary>
        public virtual ObservableCollection<FactorKharidDetailM> MarkazHazinehFactorKharidDetails {
            get {
                return this._MarkazHazinehFactorKharidDetails;
            }

            set {
                this._MarkazHazinehFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> MarkazDaramadFactorKharidDetails {
            get {
                return this._MarkazDaramadFactorKharidDetails;
            }

            set {
                this._MarkazDaramadFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BedehkarTakhfifFactorKharidDetails {
            get {
                return this._BedehkarTakhfifFactorKharidDetails;
            }

            set {
                this._BedehkarTakhfifFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BestankarTakhfifFactorKharidDetails {
            get {
                return this._BestankarTakhfifFactorKharidDetails;
            }

            set {
                this._BestankarTakhfifFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BedehkarMaliatFactorKharidDetails {
            get {
                return this._BedehkarMaliatFactorKharidDetails;
            }

            set {
                this._BedehkarMaliatFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BestankarMaliatFactorKharidDetails {
            get {
                return this._BestankarMaliatFactorKharidDetails;
            }

            set {
                this._BestankarMaliatFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BedehkarAvarezFactorKharidDetails {
            get {
                return this._BedehkarAvarezFactorKharidDetails;
            }

            set {
                this._BedehkarAvarezFactorKharidDetails = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> BestankarAvarezFactorKharidDetails {
            get {
                return this._BestankarAvarezFactorKharidDetails;
            }

            set {
                this._BestankarAvarezFactorKharidDetails = value;
            }
        }

        /// <summary>
        /// AnbarGardani has only role collections, at title and detail level. This class has no
        /// plain AnbarGardanis or Bazaryabies collection for it.
        /// </summary>
        public virtual ObservableCollection<AnbarGardaniTitleM> BedehkarTakhfifAnbarGardanis {
            get {
                return this._BedehkarTakhfifAnbarGardanis;
            }

            set {
                this._BedehkarTakhfifAnbarGardanis = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniTitleM> BestankarTakhfifAnbarGardanis {
            get {
                return this._BestankarTakhfifAnbarGardanis;
            }

            set {
                this._BestankarTakhfifAnbarGardanis = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniTitleM> BedehkarMaliatAnbarGardanis {
            get {
                return this._BedehkarMaliatAnbarGardanis;
            }

            set {
                this._BedehkarMaliatAnbarGardanis = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniTitleM> BestankarMaliatAnbarGardanis {
            get {
                return this._BestankarMaliatAnbarGardanis;
            }

            set {
                this._BestankarMaliatAnbarGardanis = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniTitleM> BedehkarAvarezAnbarGardanis {
            get {
                return this._BedehkarAvarezAnbarGardanis;
            }

            set {
                this._BedehkarAvarezAnbarGardanis = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniTitleM> BestankarAvarezAnbarGardanis {
            get {
                return this._BestankarAvarezAnbarGardanis;
            }

            set {
                this._BestankarAvarezAnbarGardanis = value;
            }
        }

        /// <summary>
        /// Detail-level AnbarGardani roles, in the same eight-member order as for FactorKharid.
        /// </summary>
        public virtual ObservableCollection<AnbarGardaniDetailM> MarkazHazinehAnbarGardaniDetails {
            get {
                return this._MarkazHazinehAnbarGardaniDetails;
            }

            set {
                this._MarkazHazinehAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> MarkazDaramadAnbarGardaniDetails {
            get {
                return this._MarkazDaramadAnbarGardaniDetails;
            }

            set {
                this._MarkazDaramadAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BedehkarTakhfifAnbarGardaniDetails {
            get {
                return this._BedehkarTakhfifAnbarGardaniDetails;
            }

            set {
                this._BedehkarTakhfifAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BestankarTakhfifAnbarGardaniDetails {
            get {
                return this._BestankarTakhfifAnbarGardaniDetails;
            }

            set {
                this._BestankarTakhfifAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BedehkarMaliatAnbarGardaniDetails {
            get {
                return this._BedehkarMaliatAnbarGardaniDetails;
            }

            set {
                this._BedehkarMaliatAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BestankarMaliatAnbarGardaniDetails {
            get {
                return this._BestankarMaliatAnbarGardaniDetails;
            }

            set {
                this._BestankarMaliatAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BedehkarAvarezAnbarGardaniDetails {
            get {
                return this._BedehkarAvarezAnbarGardaniDetails;
            }

            set {
                this._BedehkarAvarezAnbarGardaniDetails = value;
            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> BestankarAvarezAnbarGardaniDetails {
            get {
                return this._BestankarAvarezAnbarGardaniDetails;
            }

            set {
                this._BestankarAvarezAnbarGardaniDetails = value;
            }
        }

        /// <summary>
        /// FactorForush has the full set, matching FactorKharid: this plain collection, a
        /// Bazaryabies collection, six title roles and eight detail roles.
        /// </summary>
        public virtual ObservableCollection<FactorForushM> FactorForushs {
            get {
                return this._FactorForushs;
            }

            set {
                this._FactorForushs = value;
            }
        }

        /// <summary>
        /// The plain FactorForushs collection is an ObservableCollection, while this one is an
        /// ICollection paired through Bazaryab. The two are therefore filled by different
        /// relationships and can hold different rows.
        /// </summary>
        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<FactorForushM> FactorForushBazaryabies {
            get {
                return this._FactorForushBazaryabies;
            }

            set {
                this._FactorForushBazaryabies = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BedehkarTakhfifFactorForushs {
            get {
                return this._BedehkarTakhfifFactorForushs;
            }

            set {
                this._BedehkarTakhfifFactorForushs = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BestankarTakhfifFactorForushs {
            get {
                return this._BestankarTakhfifFactorForushs;
            }

            set {
                this._BestankarTakhfifFactorForushs = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BedehkarMaliatFactorForushs {
            get {
                return this._BedehkarMaliatFactorForushs;
            }

            set {
                this._BedehkarMaliatFactorForushs = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BestankarMaliatFactorForushs {
            get {
                return this._BestankarMaliatFactorForushs;
            }

            set {
                this._BestankarMaliatFactorForushs = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BedehkarAvarezFactorForushs {
            get {
                return this._BedehkarAvarezFactorForushs;
            }

            set {
                this._BedehkarAvarezFactorForushs = value;
            }
        }

        public virtual ObservableCollection<FactorForushM> BestankarAvarezFactorForushs {
            get {
                return this._BestankarAvarezFactorForushs;
            }

            set {
                this._BestankarAvarezFactorForushs = value;
            }
        }

        /// <summary>
        /// Detail-level roles typed to FactorForushDetailM. As with FactorKharid, MarkazHazineh and
        /// MarkazDaramad exist only at detail level; the FactorForushM title collections have no
        /// such role.
        /// </summary>
        public virtual ObservableCollection<FactorForushDetailM> MarkazHazinehFactorForushDetails {
            get {
                return this._MarkazHazinehFactorForushDetails;
            }

            set {
                this._MarkazHazinehFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> MarkazDaramadFactorForushDetails {
            get {
                return this._MarkazDaramadFactorForushDetails;
            }

            set {
                this._MarkazDaramadFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BedehkarTakhfifFactorForushDetails {
            get {
                return this._BedehkarTakhfifFactorForushDetails;
            }

            set {
                this._BedehkarTakhfifFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BestankarTakhfifFactorForushDetails {
            get {
                return this._BestankarTakhfifFactorForushDetails;
            }

            set {
                this._BestankarTakhfifFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BedehkarMaliatFactorForushDetails {
            get {
                return this._BedehkarMaliatFactorForushDetails;
            }

            set {
                this._BedehkarMaliatFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BestankarMaliatFactorForushDetails {
            get {
                return this._BestankarMaliatFactorForushDetails;
            }

            set {
                this._BestankarMaliatFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BedehkarAvarezFactorForushDetails {
            get {
                return this._BedehkarAvarezFactorForushDetails;
            }

            set {
                this._BedehkarAvarezFactorForushDetails = value;
            }
        }

        public virtual ObservableCollection<FactorForushDetailM> BestankarAvarezFactorForushDetails {
            get {
                return this._BestankarAvarezFactorForushDetails;
            }

            set {
                this._BestankarAvarezFactorForushDetails = value;
            }
        }

        /// <summary>
        /// PishFactorForush and PishFactorKharid each have only a plain collection and a
        /// Bazaryabies collection. This class has no role collections for either.
        /// </summary>
        public virtual ObservableCollection<PishFactorForushM> PishFactorForushs {
            get {
                return this._PishFactorForushs;
            }

            set {
                this._PishFactorForushs = value;
            }
        }

        public virtual ObservableCollection<PishFactorKharidM> PishFactorKharids {
            get {
                return this._PishFactorKharids;
            }

            set {
                this._PishFactorKharids = value;
            }
        }

        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<PishFactorForushM> PishFactorForushBazaryabies {
            get {
                return this._PishFactorForushBazaryabies;
            }

            set {
                this._PishFactorForushBazaryabies = value;
            }
        }

        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<PishFactorKharidM> PishFactorKharidBazaryabies {
            get {
                return this._PishFactorKharidBazaryabies;
            }

            set {
                this._PishFactorKharidBazaryabies = value;
            }
        }

        /// <summary>
        /// SamaneForushFactorForush uses ICollection for both its plain and its Bazaryabies
        /// collection, unlike the ObservableCollection used for the plain FactorForush collection.
        /// </summary>
        public virtual ICollection<SamaneForushFactorForushM> SamaneForushFactorForushs {
            get {
                return this._SamaneForushFactorForushs;
            }

            set {
                this._SamaneForushFactorForushs = value;
            }
        }

        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<SamaneForushFactorForushM> SamaneForushFactorForushBazaryabies {
            get {
                return this._SamaneForushFactorForushBazaryabies;
            }

            set {
                this._SamaneForushFactorForushBazaryabies = value;
            }
        }

        /// <summary>
        /// BargashtAzKharid repeats the full FactorKharid layout: a plain collection, a Bazaryabies
        /// collection, six title roles and eight detail roles.
        /// </summary>
        public virtual ObservableCollection<BargashtAzKharidM> BargashtAzKharids {
            get {
                return this._BargashtAzKharids;
            }

            set {
                this._BargashtAzKharids = value;
            }
        }

        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<BargashtAzKharidM> BargashtAzKharidBazaryabies {
            get {
                return this._BargashtAzKharidBazaryabies;
            }

            set {
                this._BargashtAzKharidBazaryabies = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BedehkarTakhfifBargashtAzKharids {
            get {
                return this._BedehkarTakhfifBargashtAzKharids;
            }

            set {
                this._BedehkarTakhfifBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BestankarTakhfifBargashtAzKharids {
            get {
                return this._BestankarTakhfifBargashtAzKharids;
            }

            set {
                this._BestankarTakhfifBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BedehkarMaliatBargashtAzKharids {
            get {
                return this._BedehkarMaliatBargashtAzKharids;
            }

            set {
                this._BedehkarMaliatBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BestankarMaliatBargashtAzKharids {
            get {
                return this._BestankarMaliatBargashtAzKharids;
            }

            set {
                this._BestankarMaliatBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BedehkarAvarezBargashtAzKharids {
            get {
                return this._BedehkarAvarezBargashtAzKharids;
            }

            set {
                this._BedehkarAvarezBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidM> BestankarAvarezBargashtAzKharids {
            get {
                return this._BestankarAvarezBargashtAzKharids;
            }

            set {
                this._BestankarAvarezBargashtAzKharids = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> MarkazHazinehBargashtAzKharidDetails {
            get {
                return this._MarkazHazinehBargashtAzKharidDetails;
            }

            set {
                this._MarkazHazinehBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> MarkazDaramadBargashtAzKharidDetails {
            get {
                return this._MarkazDaramadBargashtAzKharidDetails;
            }

            set {
                this._MarkazDaramadBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BedehkarTakhfifBargashtAzKharidDetails {
            get {
                return this._BedehkarTakhfifBargashtAzKharidDetails;
            }

            set {
                this._BedehkarTakhfifBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BestankarTakhfifBargashtAzKharidDetails {
            get {
                return this._BestankarTakhfifBargashtAzKharidDetails;
            }

            set {
                this._BestankarTakhfifBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BedehkarMaliatBargashtAzKharidDetails {
            get {
                return this._BedehkarMaliatBargashtAzKharidDetails;
            }

            set {
                this._BedehkarMaliatBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BestankarMaliatBargashtAzKharidDetails {
            get {
                return this._BestankarMaliatBargashtAzKharidDetails;
            }

            set {
                this._BestankarMaliatBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BedehkarAvarezBargashtAzKharidDetails {
            get {
                return this._BedehkarAvarezBargashtAzKharidDetails;
            }

            set {
                this._BedehkarAvarezBargashtAzKharidDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzKharidDetailM> BestankarAvarezBargashtAzKharidDetails {
            get {
                return this._BestankarAvarezBargashtAzKharidDetails;
            }

            set {
                this._BestankarAvarezBargashtAzKharidDetails = value;
            }
        }

        /// <summary>
        /// BargashtAzForush repeats the same layout on its own types. Because the element types
        /// differ, assigning a BargashtAzKharid collection to one of these properties does not
        /// compile.
        /// </summary>
        public virtual ObservableCollection<BargashtAzForushM> BargashtAzForushs {
            get {
                return this._BargashtAzForushs;
            }

            set {
                this._BargashtAzForushs = value;
            }
        }

        [InversePropertyAttribute("Bazaryab")]
        public virtual ICollection<BargashtAzForushM> BargashtAzForushBazaryabies {
            get {
                return this._BargashtAzForushBazaryabies;
            }

            set {
                this._BargashtAzForushBazaryabies = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BedehkarTakhfifBargashtAzForushs {
            get {
                return this._BedehkarTakhfifBargashtAzForushs;
            }

            set {
                this._BedehkarTakhfifBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BestankarTakhfifBargashtAzForushs {
            get {
                return this._BestankarTakhfifBargashtAzForushs;
            }

            set {
                this._BestankarTakhfifBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BedehkarMaliatBargashtAzForushs {
            get {
                return this._BedehkarMaliatBargashtAzForushs;
            }

            set {
                this._BedehkarMaliatBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BestankarMaliatBargashtAzForushs {
            get {
                return this._BestankarMaliatBargashtAzForushs;
            }

            set {
                this._BestankarMaliatBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BedehkarAvarezBargashtAzForushs {
            get {
                return this._BedehkarAvarezBargashtAzForushs;
            }

            set {
                this._BedehkarAvarezBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushM> BestankarAvarezBargashtAzForushs {
            get {
                return this._BestankarAvarezBargashtAzForushs;
            }

            set {
                this._BestankarAvarezBargashtAzForushs = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> MarkazHazinehBargashtAzForushDetails {
            get {
                return this._MarkazHazinehBargashtAzForushDetails;
            }

            set {
                this._MarkazHazinehBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> MarkazDaramadBargashtAzForushDetails {
            get {
                return this._MarkazDaramadBargashtAzForushDetails;
            }

            set {
                this._MarkazDaramadBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BedehkarTakhfifBargashtAzForushDetails {
            get {
                return this._BedehkarTakhfifBargashtAzForushDetails;
            }

            set {
                this._BedehkarTakhfifBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BestankarTakhfifBargashtAzForushDetails {
            get {
                return this._BestankarTakhfifBargashtAzForushDetails;
            }

            set {
                this._BestankarTakhfifBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BedehkarMaliatBargashtAzForushDetails {
            get {
                return this._BedehkarMaliatBargashtAzForushDetails;
            }

            set {
                this._BedehkarMaliatBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BestankarMaliatBargashtAzForushDetails {
            get {
                return this._BestankarMaliatBargashtAzForushDetails;
            }

            set {
                this._BestankarMaliatBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BedehkarAvarezBargashtAzForushDetails {
            get {
                return this._BedehkarAvarezBargashtAzForushDetails;
            }

            set {
                this._BedehkarAvarezBargashtAzForushDetails = value;
            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BestankarAvarezBargashtAzForushDetails {
            get {
                return this._BestankarAvarezBargashtAzForushDetails;
            }

            set {
                this._BestankarAvarezBargashtAzForushDetails = value;
            }
        }

        /// <summary>
        /// [NotMapped] keeps this property out of the table, and Entity Framework cannot translate
        /// it inside a LINQ to Entities query, so filtering on it has to run in memory after
        /// loading. No setter raises "SearchableText", so bindings to it do not refresh when the
        /// parts change.
        /// </summary>
        [NotMapped]
        public string SearchableText {
            get {
                // Null parts concatenate as empty strings. Code "101", Name "X1" and the other
                // three null give "101 X1" followed by three spaces.
                return this.Code + " " + this.Name + " " + this.Tel + " " + this.Mob + " " + this.Address;
            }
        }

        /// <summary>
        /// DefaultValue(0) from System.ComponentModel assigns nothing; the field begins at zero
        /// only because that is the default for decimal. The setter notifies on every assignment
        /// and accepts any value, negatives included.
        /// </summary>
        [Column("f7aa0lbfrfa1")][DefaultValue(0)]
        public decimal PoorsantAfzayeshi {
            get {
                return this._PoorsantAfzayeshi;
            }

            set {
                this._PoorsantAfzayeshi = value;
                this.RaisePropertyChanged(() => PoorsantAfzayeshi);
            }
        }

        /// <summary>
        /// Notifies on every assignment. The stored flag is independent of HesabChilds and nothing
        /// here updates it, so a row whose HesabChilds holds three children can still read false
        /// until something assigns true.
        /// </summary>
        [Column("dshgshh")]
        public bool HasChild {
            get {
                return this._HasChild;
            }

            set {
                this._HasChild = value;
                this.RaisePropertyChanged(() => HasChild);
            }
        }

        /// <summary>
        /// Any int is stored, whether negative or large, with no bounds check here. Every
        /// assignment notifies, even of the same value.
        /// </summary>
        [Column("xuikre")]
        public int DefaultFeeForushIndex {
            get {
                return this._DefaultFeeForushIndex;
            }

            set {
                this._DefaultFeeForushIndex = value;
                this.RaisePropertyChanged(() => this.DefaultFeeForushIndex);
            }
        }

        /// <summary>
        /// InverseProperty("Parent") makes this the child side of the self-reference: once loaded,
        /// it holds the rows whose Parent points here. Clone gives the copy this same collection
        /// instance, so adding a child through a clone also adds it to the source's collection.
        /// </summary>
        [InverseProperty("Parent")]
        public virtual ICollection<HesabM> HesabChilds {
            get {
                return this._HesabChilds;
            }

            set {
                // Replacing the collection only swaps the instance. It changes neither HasChild
                // nor any child's Parent.
                this._HesabChilds = value;
            }
        }

        public virtual ObservableCollection<SanadDetailM> SanadDetails {
            get {
                return this._SanadDetails;
            }

            set {
                this._SanadDetails = value;
            }
        }

        /// <summary>
        /// The KalaM collections use Marakez in the plural and carry no document suffix. They
        /// follow the same eight-role order as the detail collections, with MarakezHazinehs and
        /// MarakezDaramads first.
        /// </summary>
        public virtual ObservableCollection<KalaM> MarakezHazinehs {
            get {
                return this._MarakezHazinehs;
            }

            set {
                this._MarakezHazinehs = value;
            }
        }

        public virtual ObservableCollection<KalaM> MarakezDaramads {
            get {
                return this._MarakezDaramads;
            }

            set {
                this._MarakezDaramads = value;
            }
        }

        public virtual ObservableCollection<KalaM> BedehkarTakhfifs {
            get {
                return this._BedehkarTakhfifs;
            }

            set {
                this._BedehkarTakhfifs = value;
            }
        }

        public virtual ObservableCollection<KalaM> BestankarTakhfifs {
            get {
                return this._BestankarTakhfifs;
            }

            set {
                this._BestankarTakhfifs = value;
            }
        }

        public virtual ObservableCollection<KalaM> BedehkarMaliats {
            get {
                return this._BedehkarMaliats;
            }

            set {
                this._BedehkarMaliats = value;
            }
        }

        public virtual ObservableCollection<KalaM> BestankarMaliats {
            get {
                return this._BestankarMaliats;
            }

            set {
                this._BestankarMaliats = value;
            }
        }

        public virtual ObservableCollection<KalaM> BedehkarAvarezs {
            get {
                return this._BedehkarAvarezs;
            }

            set {
                this._BedehkarAvarezs = value;
            }
        }

        public virtual ObservableCollection<KalaM> BestankarAvarezs {
            get {
                return this._BestankarAvarezs;
            }

            set {
                this._BestankarAvarezs = value;
            }
        }

        /// <summary>
        /// These four properties are typed List&lt;T&gt;, so any assigned value must be a
        /// List&lt;T&gt; or derive from it. An ObservableCollection cannot be assigned here because
        /// it does not derive from List&lt;T&gt;.
        /// </summary>
        public virtual List<RasCheckTitleM> RasChecks {
            get {
                return this._RasChecks;
            }

            set {
                this._RasChecks = value;
            }
        }

        public virtual List<RasFactorTitleM> RasFactors {
            get {
                return this._RasFactors;
            }

            set {
                this._RasFactors = value;
            }
        }

        public virtual List<AmerAndPoorsantM> Amers {
            get {
                return this._Amers;
            }

            set {
                this._Amers = value;
            }
        }

        public virtual List<UserM> LinkedBazaryabiUsers {
            get {
                return this._LinkedBazaryabiUsers;
            }

            set {
                this._LinkedBazaryabiUsers = value;
            }
        }

        /// <summary>
        /// Holds UserAccesableHesabM rows, unlike LinkedBazaryabiUsers, which holds UserM entities
        /// directly.
        /// </summary>
        public virtual ICollection<UserAccesableHesabM> ViewerUsers {
            get {
                return this._ViewerUsers;
            }

            set {
                this._ViewerUsers = value;
            }
        }

        /// <summary>
        /// Tolid has only role collections: six at title level on TolidTitleM and eight at detail
        /// level on TolidDetailM, with no plain or Bazaryabies collection.
        /// </summary>
        public virtual ObservableCollection<TolidTitleM> BedehkarTakhfifTolids {
            get {
                return this._BedehkarTakhfifTolids;
            }

            set {
                this._BedehkarTakhfifTolids = value;
            }
        }

        public virtual ObservableCollection<TolidTitleM> BestankarTakhfifTolids {
            get {
                return this._BestankarTakhfifTolids;
            }

            set {
                this._BestankarTakhfifTolids = value;
            }
        }

        public virtual ObservableCollection<TolidTitleM> BedehkarMaliatTolids {
            get {
                return this._BedehkarMaliatTolids;
            }

            set {
                this._BedehkarMaliatTolids = value;
            }
        }

        public virtual ObservableCollection<TolidTitleM> BestankarMaliatTolids {
            get {
                return this._BestankarMaliatTolids;
            }

            set {
                this._BestankarMaliatTolids = value;
            }
        }

        public virtual ObservableCollection<TolidTitleM> BedehkarAvarezTolids {
            get {
                return this._BedehkarAvarezTolids;
            }

            set {
                this._BedehkarAvarezTolids = value;
            }
        }

        public virtual ObservableCollection<TolidTitleM> BestankarAvarezTolids {
            get {
                return this._BestankarAvarezTolids;
            }

            set {
                this._BestankarAvarezTolids = value;
            }
        }

        /// <summary>
        /// The Tolid detail collections carry MarkazHazineh and MarkazDaramad, which the
        /// TolidTitleM collections lack.
        /// </summary>
        public virtual ObservableCollection<TolidDetailM> MarkazHazinehTolidDetails {
            get {
                return this._MarkazHazinehTolidDetails;
            }

            set {
                this._MarkazHazinehTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> MarkazDaramadTolidDetails {
            get {
                return this._MarkazDaramadTolidDetails;
            }

            set {
                this._MarkazDaramadTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BedehkarTakhfifTolidDetails {
            get {
                return this._BedehkarTakhfifTolidDetails;
            }

            set {
                this._BedehkarTakhfifTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BestankarTakhfifTolidDetails {
            get {
                return this._BestankarTakhfifTolidDetails;
            }

            set {
                this._BestankarTakhfifTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BedehkarMaliatTolidDetails {
            get {
                return this._BedehkarMaliatTolidDetails;
            }

            set {
                this._BedehkarMaliatTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BestankarMaliatTolidDetails {
            get {
                return this._BestankarMaliatTolidDetails;
            }

            set {
                this._BestankarMaliatTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BedehkarAvarezTolidDetails {
            get {
                return this._BedehkarAvarezTolidDetails;
            }

            set {
                this._BedehkarAvarezTolidDetails = value;
            }
        }

        public virtual ObservableCollection<TolidDetailM> BestankarAvarezTolidDetails {
            get {
                return this._BestankarAvarezTolidDetails;
            }

            set {
                this._BestankarAvarezTolidDetails = value;
            }
        }

        /// <summary>
        /// Jabejai uses the same role-only layout as Tolid, on JabejaiTitleM and JabejaiDetailM.
        /// </summary>
        public virtual ObservableCollection<JabejaiTitleM> BedehkarTakhfifJabejais {
            get {
                return this._BedehkarTakhfifJabejais;
            }

            set {
                this._BedehkarTakhfifJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiTitleM> BestankarTakhfifJabejais {
            get {
                return this._BestankarTakhfifJabejais;
            }

            set {
                this._BestankarTakhfifJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiTitleM> BedehkarMaliatJabejais {
            get {
                return this._BedehkarMaliatJabejais;
            }

            set {
                this._BedehkarMaliatJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiTitleM> BestankarMaliatJabejais {
            get {
                return this._BestankarMaliatJabejais;
            }

            set {
                this._BestankarMaliatJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiTitleM> BedehkarAvarezJabejais {
            get {
                return this._BedehkarAvarezJabejais;
            }

            set {
                this._BedehkarAvarezJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiTitleM> BestankarAvarezJabejais {
            get {
                return this._BestankarAvarezJabejais;
            }

            set {
                this._BestankarAvarezJabejais = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> MarkazHazinehJabejaiDetails {
            get {
                return this._MarkazHazinehJabejaiDetails;
            }

            set {
                this._MarkazHazinehJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> MarkazDaramadJabejaiDetails {
            get {
                return this._MarkazDaramadJabejaiDetails;
            }

            set {
                this._MarkazDaramadJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BedehkarTakhfifJabejaiDetails {
            get {
                return this._BedehkarTakhfifJabejaiDetails;
            }

            set {
                this._BedehkarTakhfifJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BestankarTakhfifJabejaiDetails {
            get {
                return this._BestankarTakhfifJabejaiDetails;
            }

            set {
                this._BestankarTakhfifJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BedehkarMaliatJabejaiDetails {
            get {
                return this._BedehkarMaliatJabejaiDetails;
            }

            set {
                this._BedehkarMaliatJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BestankarMaliatJabejaiDetails {
            get {
                return this._BestankarMaliatJabejaiDetails;
            }

            set {
                this._BestankarMaliatJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BedehkarAvarezJabejaiDetails {
            get {
                return this._BedehkarAvarezJabejaiDetails;
            }

            set {
                this._BedehkarAvarezJabejaiDetails = value;
            }
        }

        public virtual ObservableCollection<JabejaiDetailM> BestankarAvarezJabejaiDetails {
            get {
                return this._BestankarAvarezJabejaiDetails;
            }

            set {
                this._BestankarAvarezJabejaiDetails = value;
            }
        }

        /// <summary>
        /// Not virtual, so no lazy-loading proxy can fill it. It stays null unless a query includes
        /// it or code assigns it.
        /// </summary>
        public ObservableCollection<HesabSpacialPropertyM> SpacialProperties {
            get {
                return this._SpacialProperties;
            }

            set {
                // A reference check. Assigning the same collection again raises nothing, while
                // assigning a different collection with identical items still notifies.
                if ((value != this._SpacialProperties)) {
                    this._SpacialProperties = value;
                    this.RaisePropertyChanged("SpacialProperties");
                }

            }
        }

        /// <summary>
        /// Produces Name, a spaced hyphen, then Code: Name "X1" and Code "101" give "X1 - 101". A
        /// null Name gives " - 101", because interpolation turns null into an empty string.
        /// </summary>
        public override string ToString()
        {
            return $"{Name} - {Code}";
        }

        /// <summary>
        /// Returns object, as ICloneable requires, so callers must cast. The copy is shallow:
        /// scalar columns are copied, while Parent, HesabChilds and SpacialProperties end up as the
        /// very instances the source holds. A change made through those shared objects is therefore
        /// visible from both.
        /// </summary>
        public object Clone() {
            // Each initializer entry runs through its property setter in the written order, all
            // before any listener can be attached. ID is copied, so the copy carries the source's
            // key. Not copied are the three Related pairs, every other collection, and any BaseM
            // member besides ConfirmedUserID, CreateDateTime and CreateUserID. For example, a
            // source with ID 7, CanEdit false and RelatedAnbarID 3 yields a copy with ID 7,
            // CanEdit true and RelatedAnbarID null.
            return new HesabM() {
                Code = this.Code, Parent = this.Parent, GoruhSarfasl = this.GoruhSarfasl, MahaleErae = this.MahaleErae, CanEdit = true, CanDelete = true, HesabChilds = this.HesabChilds, SpacialProperties = this.SpacialProperties,
                Name = this.Name, Sahm = this.Sahm,
                CodeEghtesadi = this.CodeEghtesadi,
                PoorsantAfzayeshi = this.PoorsantAfzayeshi,
                Address = this.Address,
                Mob = this.Mob, Tel = this.Tel, Moaref = this.Moaref, MoarefID = this.MoarefID, SaghfeEtebar = this.SaghfeEtebar,
                MahiatHesab = this.MahiatHesab, ID = this.ID, HiddenInSearch = this.HiddenInSearch, HasChild = this.HasChild, ParentID = this.ParentID, Albaghi = this.Albaghi,
                ConfirmedUserID = this.ConfirmedUserID, CreateDateTime = this.CreateDateTime, CreateUserID = this.CreateUserID,
                DefaultFeeForushIndex =this.DefaultFeeForushIndex,
                Tashkhis = this.Tashkhis
            };
        }
    }
}
