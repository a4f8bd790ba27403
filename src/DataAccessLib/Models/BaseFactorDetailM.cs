/*
 * Stores one detail row as an entity whose properties map to named columns. It holds a Kala link
 * with KalaID, Anbar, VahedTarkibi and BasteBandi links with their keys, Qty, the Fee and Darsad
 * amounts, Tot1 to Tot4, eight HesabM links with long? keys, a related BarnamehDetailM reference
 * with two keys, OrderIndex and two unmapped lists. Each mapped property keeps its value in a
 * private backing field. Most setters pass the property's name to the inherited
 * RaisePropertyChanged: some only when the value differs, some on every assignment, and a few
 * never. CloneNewOfType copies the writable public properties by name into a new object of another
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The class adds only storage and the reflective copy to BaseM. No setter here validates a
    /// value or derives one property from another. Qty, the Fee and Darsad values and Tot1 to Tot4
    /// are each stored as given, so any relationship between them has to be kept by the code that
    /// assigns them.
    /// </summary>
    public class BaseFactorDetailM : BaseM
    {
        /// <summary>
        /// Leaves every field at its language default. Numbers start at 0, nullable keys at null,
        /// and object links and both lists at null. Code that reads _OrginalKhadamatDaryafties or
        /// _OrginalKhadamatPardakhties must assign them first.
        /// </summary>
        public BaseFactorDetailM()
        {
        }

        /// <summary>
        /// Activator.CreateInstance builds a T through its public parameterless constructor and
        /// throws if T has none. The properties to copy come from this.GetType(), so a derived
        /// instance also contributes its own extra properties. Each value is read here and written
        /// to the same-named property of T, so the copy is shallow: Kala, Anbar, every HesabM link
        /// and both lists end up as the same references in both objects. A matching property on T
        /// must accept the source value's type, or SetValue throws. Properties of T with no
        /// counterpart here keep their defaults.
        /// </summary>
        public T CloneNewOfType<T>()
        {
            var _newObject = (T)Activator.CreateInstance(typeof(T));
            var _type1 = this.GetType();
            var _type2 = _newObject.GetType();
            // Skipping ID and SysID leaves the new object's identifiers as its constructor set
            // them. When T is this class, a copy of a row with ID 42 starts with ID 0. The
            // NotMapped lists and the auto-properties are not filtered out and are copied like the
            // rest.
            var properties = _type1.GetProperties().Where(w => w.CanWrite && w.Name != "ID" && w.Name != "SysID");
            foreach (var property in properties)
            {
                // The lookup on T is by name only. A property that T lacks is passed over
                // silently, with no error.
                var prop2 = _type2.GetProperty(property.Name);
                if (prop2 != null)
                {
                    // The value is written through T's setter, so whatever notification that
                    // setter raises fires on the new object during the copy.
                    prop2.SetValue(_newObject, property.GetValue(this, null), null);
                }
            }
            return _newObject;
        }
        /// <summary>
        /// Backing fields for the properties below. Reading or writing them directly bypasses the
        /// setters' change checks and RaisePropertyChanged calls.
        /// </summary>
        private long _ID;

        private long _KalaID;

        private KalaM _Kala;

        private AnbarM _Anbar;

        /// <summary>
        /// A null value means no key is set for the Anbar link. The other Nullable key fields below
        /// work the same way.
        /// </summary>
        private Nullable<long> _AnbarID;

        private decimal _Qty;

        private decimal _Fee;

        private decimal _FeeKardeksKala;

        private string _Tozihat;

        private VahedTarkibiM _VahedTarkibi;

        private Nullable<int> _VahedTarkibiID;

        private decimal _ArzeshRialiKala;

        private decimal _FeeTakhfif;

        private decimal _FeeMaliat;

        private decimal _FeePoorsant;

        private decimal _FeeAvarez;

        private decimal _DarsadTakhfif;

        private decimal _DarsadMaliat;

        private decimal _DarsadAvarez;

        private decimal _DarsadPoorsant;

        private decimal _Tot1;

        private decimal _Tot2;

        private decimal _Tot3;

        private decimal _Tot4;

        private decimal _QtyBasteBandi;

        private Nullable<Guid> _BasteBandiID;

        private BasteBandiM _BasteBandi;

        private HesabM _SpacialMarkazHazineh;

        private Nullable<long> _SpacialMarkazHazinehID;

        private HesabM _SpacialMarkazDaramad;

        private Nullable<long> _SpacialMarkazDaramadID;

        private HesabM _SpacialHesabBedehkarTakhfif;

        private Nullable<long> _SpacialHesabBedehkarTakhfifID;

        private HesabM _SpacialHesabBestankarTakhfif;

        private Nullable<long> _SpacialHesabBestankarTakhfifID;

        private HesabM _SpacialHesabBedehkarMaliat;

        private Nullable<long> _SpacialHesabBedehkarMaliatID;

        private HesabM _SpacialHesabBestankarMaliat;

        private Nullable<long> _SpacialHesabBestankarMaliatID;

        private HesabM _SpacialHesabBedehkarAvarez;

        private Nullable<long> _SpacialHesabBedehkarAvarezID;

        private HesabM _SpacialHesabBestankarAvarez;

        private Nullable<long> _SpacialHesabBestankarAvarezID;

        private BarnamehDetailM _RelatedBarnamehDetail;

        private Nullable<long> _RelatedBarnamehDetailID;

        private Nullable<Guid> _RelatedBarnamehDetailIdentifier;

        private int _OrderIndex;

        private List<Anbar_Amani_KhadamatDaryaftiM> _KhadamatDaryaftiM;

        private List<Anbar_Amani_KhadamatPardakhtiM> _KhadamatPardakhtiM;
        /// <summary>
        /// This is the guarded setter pattern used by most properties below. The field is written,
        /// and RaisePropertyChanged gets the property name, only when != reports a difference.
        /// Assigning 42 over a stored 42 neither writes nor notifies.
        /// </summary>
        [Column("mfkvcebn98kjfg75ui7")]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// This setter writes on every assignment and never calls RaisePropertyChanged, so
        /// listeners on this object are not told of KalaID changes. No ForeignKey attribute in this
        /// class ties KalaID to Kala, and neither setter changes the other.
        /// </summary>
        [Column("mfkvvi")]
        public long KalaID
        {
            get
            {
                return this._KalaID;
            }
            set
            {
                this._KalaID = value;
            }
        }

        /// <summary>
        /// Setting Kala leaves KalaID as it was, and setting KalaID leaves Kala as it was.
        /// </summary>
        [Column("mfkvcnbvbn985475u7i")]
        public KalaM Kala
        {
            get
            {
                return this._Kala;
            }
            set
            {
                if ((this._Kala != value))
                {
                    this._Kala = value;
                    this.RaisePropertyChanged("Kala");
                }
            }
        }

        /// <summary>
        /// The ForeignKey attribute names AnbarID as the scalar key for this link. Neither setter
        /// writes the other, so after assigning Anbar here, AnbarID still holds its old value until
        /// something outside this class brings the pair into line.
        /// </summary>
        [Column("mfkvcnbv885475ui")]
        [ForeignKey("AnbarID")]
        public AnbarM Anbar
        {
            get
            {
                return this._Anbar;
            }
            set
            {
                if ((this._Anbar != value))
                {
                    this._Anbar = value;
                    this.RaisePropertyChanged("Anbar");
                }
            }
        }

        /// <summary>
        /// The comparison is the lifted != on long?. Null over null counts as equal and raises
        /// nothing, while null to 5, or 5 to null, counts as a change and notifies.
        /// </summary>
        [Column("clxo3")]
        public Nullable<long> AnbarID
        {
            get
            {
                return this._AnbarID;
            }
            set
            {
                if ((this._AnbarID != value))
                {
                    this._AnbarID = value;
                    this.RaisePropertyChanged("AnbarID");
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value, not scale. Assigning 2.50 over a stored 2.5 counts as
        /// no change, so the field keeps 2.5 and no notification is raised.
        /// </summary>
        [Column("mff5ui")]
        public decimal Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                    this.RaisePropertyChanged("Qty");
                }
            }
        }

        [Column("mfkvva5475ui")]
        public decimal Fee
        {
            get
            {
                return this._Fee;
            }
            set
            {
                if ((this._Fee != value))
                {
                    this._Fee = value;
                    this.RaisePropertyChanged("Fee");
                }
            }
        }

        /// <summary>
        /// Writes and notifies on every assignment, even when the value is unchanged. Tot2, Tot3,
        /// Tot4, QtyBasteBandi, BasteBandi, SpacialMarkazHazineh, SpacialMarkazDaramad and
        /// OrderIndex behave the same way.
        /// </summary>
        [Column("ahdg")]
        public decimal FeeKardeksKala
        {
            get
            {
                return this._FeeKardeksKala;
            }
            set
            {
                this._FeeKardeksKala = value;
                this.RaisePropertyChanged("FeeKardeksKala");
            }
        }

        /// <summary>
        /// String != compares contents, so assigning an equal string held in a different object
        /// raises nothing. Going from null to any string, or back to null, counts as a change.
        /// </summary>
        [Column("lfkv85475ui")]
        public string Tozihat
        {
            get
            {
                return this._Tozihat;
            }
            set
            {
                if ((this._Tozihat != value))
                {
                    this._Tozihat = value;
                    this.RaisePropertyChanged("Tozihat");
                }
            }
        }

        /// <summary>
        /// The ForeignKey attribute pairs this link with VahedTarkibiID, whose type is int? rather
        /// than the long? used by the Anbar and HesabM keys. As with Anbar, the link and its key
        /// are set independently.
        /// </summary>
        [Column("m4i")]
        [ForeignKey("VahedTarkibiID")]
        public VahedTarkibiM VahedTarkibi
        {
            get
            {
                return this._VahedTarkibi;
            }
            set
            {
                if ((this._VahedTarkibi != value))
                {
                    this._VahedTarkibi = value;
                    this.RaisePropertyChanged("VahedTarkibi");
                }
            }
        }

        [Column("clxo4")]
        public Nullable<int> VahedTarkibiID
        {
            get
            {
                return this._VahedTarkibiID;
            }
            set
            {
                if ((this._VahedTarkibiID != value))
                {
                    this._VahedTarkibiID = value;
                    this.RaisePropertyChanged("VahedTarkibiID");
                }
            }
        }

        [Column("mfkvcOi")]
        public decimal ArzeshRialiKala
        {
            get
            {
                return this._ArzeshRialiKala;
            }
            set
            {
                if ((this._ArzeshRialiKala != value))
                {
                    this._ArzeshRialiKala = value;
                    this.RaisePropertyChanged("ArzeshRialiKala");
                }
            }
        }

        /// <summary>
        /// DefaultValue(0) is metadata that tools can read. It does not initialise the field, which
        /// already starts at 0 because a decimal field defaults to zero. The same holds for the
        /// other seven properties marked with it.
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl1")]
        public decimal FeeTakhfif
        {
            get
            {
                return this._FeeTakhfif;
            }
            set
            {
                if ((this._FeeTakhfif != value))
                {
                    this._FeeTakhfif = value;
                    this.RaisePropertyChanged("FeeTakhfif");
                }
            }
        }

        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get
            {
                return this._FeeMaliat;
            }
            set
            {
                if ((this._FeeMaliat != value))
                {
                    this._FeeMaliat = value;
                    this.RaisePropertyChanged("FeeMaliat");
                }
            }
        }

        [Column("Cla2")]
        [DefaultValue(0)]
        public decimal FeePoorsant
        {
            get
            {
                return this._FeePoorsant;
            }
            set
            {
                if ((this._FeePoorsant != value))
                {
                    this._FeePoorsant = value;
                    this.RaisePropertyChanged("FeePoorsant");
                }
            }
        }

        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez
        {
            get
            {
                return this._FeeAvarez;
            }
            set
            {
                if ((this._FeeAvarez != value))
                {
                    this._FeeAvarez = value;
                    this.RaisePropertyChanged("FeeAvarez");
                }
            }
        }

        /// <summary>
        /// Stored separately from FeeTakhfif and Qty. Nothing in this class computes one from
        /// another, so changing DarsadTakhfif leaves FeeTakhfif as it was.
        /// </summary>
        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get
            {
                return this._DarsadTakhfif;
            }
            set
            {
                if ((this._DarsadTakhfif != value))
                {
                    this._DarsadTakhfif = value;
                    this.RaisePropertyChanged("DarsadTakhfif");
                }
            }
        }

        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get
            {
                return this._DarsadMaliat;
            }
            set
            {
                if ((this._DarsadMaliat != value))
                {
                    this._DarsadMaliat = value;
                    this.RaisePropertyChanged("DarsadMaliat");
                }
            }
        }

        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get
            {
                return this._DarsadAvarez;
            }
            set
            {
                if ((this._DarsadAvarez != value))
                {
                    this._DarsadAvarez = value;
                    this.RaisePropertyChanged("DarsadAvarez");
                }
            }
        }

        [Column("Cla5")]
        [DefaultValue(0)]
        public decimal DarsadPoorsant
        {
            get
            {
                return this._DarsadPoorsant;
            }
            set
            {
                if ((this._DarsadPoorsant != value))
                {
                    this._DarsadPoorsant = value;
                    this.RaisePropertyChanged("DarsadPoorsant");
                }
            }
        }

        /// <summary>
        /// Tot1 is the only one of the four totals whose setter checks for an equal value. Tot2 to
        /// Tot4 notify on every assignment.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1
        {
            get
            {
                return this._Tot1;
            }
            set
            {
                if ((this._Tot1 != value))
                {
                    this._Tot1 = value;
                    this.RaisePropertyChanged("Tot1");
                }
            }
        }

        [Column("Axcrty2")]
        public decimal Tot2
        {
            get
            {
                return this._Tot2;
            }
            set
            {
                this._Tot2 = value;
                this.RaisePropertyChanged("Tot2");
            }
        }

        [Column("Axcrty3")]
        public decimal Tot3
        {
            get
            {
                return this._Tot3;
            }
            set
            {
                this._Tot3 = value;
                this.RaisePropertyChanged("Tot3");
            }
        }

        [Column("Axcrty4")]
        public decimal Tot4
        {
            get
            {
                return this._Tot4;
            }
            set
            {
                this._Tot4 = value;
                this.RaisePropertyChanged("Tot4");
            }
        }

        /// <summary>
        /// Kept apart from Qty: neither setter reads or updates the other.
        /// </summary>
        [Column("qasdfplmnbv")]
        public decimal QtyBasteBandi
        {
            get
            {
                return this._QtyBasteBandi;
            }
            set
            {
                this._QtyBasteBandi = value;
                this.RaisePropertyChanged("QtyBasteBandi");
            }
        }

        /// <summary>
        /// This key is a Guid?, unlike the long keys elsewhere. Its setter never notifies, while
        /// BasteBandi notifies on every assignment, so a listener sees the linked object change but
        /// not its key.
        /// </summary>
        [Column("uyhcdcvb")]
        public Nullable<Guid> BasteBandiID
        {
            get
            {
                return this._BasteBandiID;
            }
            set
            {
                this._BasteBandiID = value;
            }
        }

        [ForeignKey("BasteBandiID")]
        public BasteBandiM BasteBandi
        {
            get
            {
                return this._BasteBandi;
            }
            set
            {
                this._BasteBandi = value;
                this.RaisePropertyChanged("BasteBandi");
            }
        }

        /// <summary>
        /// Of the eight HesabM links, this one and SpacialMarkazDaramad notify on every assignment.
        /// The six Bedehkar and Bestankar links below notify only when the reference differs. The
        /// key property SpacialMarkazHazinehID uses the guarded pattern, so a link and its key can
        /// differ in when they report changes.
        /// </summary>
        [ForeignKey("SpacialMarkazHazinehID")]
        public HesabM SpacialMarkazHazineh
        {
            get
            {
                return this._SpacialMarkazHazineh;
            }
            set
            {
                this._SpacialMarkazHazineh = value;
                this.RaisePropertyChanged("SpacialMarkazHazineh");
            }
        }

        [Column("nmo2")]
        public Nullable<long> SpacialMarkazHazinehID
        {
            get
            {
                return this._SpacialMarkazHazinehID;
            }
            set
            {
                if ((this._SpacialMarkazHazinehID != value))
                {
                    this._SpacialMarkazHazinehID = value;
                    this.RaisePropertyChanged("SpacialMarkazHazinehID");
                }
            }
        }

        [ForeignKey("SpacialMarkazDaramadID")]
        public HesabM SpacialMarkazDaramad
        {
            get
            {
                return this._SpacialMarkazDaramad;
            }
            set
            {
                this._SpacialMarkazDaramad = value;
                this.RaisePropertyChanged("SpacialMarkazDaramad");
            }
        }

        [Column("nmo1")]
        public Nullable<long> SpacialMarkazDaramadID
        {
            get
            {
                return this._SpacialMarkazDaramadID;
            }
            set
            {
                if ((this._SpacialMarkazDaramadID != value))
                {
                    this._SpacialMarkazDaramadID = value;
                    this.RaisePropertyChanged("SpacialMarkazDaramadID");
                }
            }
        }

        /// <summary>
        /// The six links from here down come in Bedehkar and Bestankar pairs for Takhfif, Maliat
        /// and Avarez. Each HesabM is tied by ForeignKey to its own long? key, which carries the
        /// Column attribute. Within each pair the link and its key are set independently.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get
            {
                return this._SpacialHesabBedehkarTakhfif;
            }
            set
            {
                if ((this._SpacialHesabBedehkarTakhfif != value))
                {
                    this._SpacialHesabBedehkarTakhfif = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarTakhfif");
                }
            }
        }

        [Column("calo1")]
        public Nullable<long> SpacialHesabBedehkarTakhfifID
        {
            get
            {
                return this._SpacialHesabBedehkarTakhfifID;
            }
            set
            {
                if ((this._SpacialHesabBedehkarTakhfifID != value))
                {
                    this._SpacialHesabBedehkarTakhfifID = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarTakhfifID");
                }
            }
        }

        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get
            {
                return this._SpacialHesabBestankarTakhfif;
            }
            set
            {
                if ((this._SpacialHesabBestankarTakhfif != value))
                {
                    this._SpacialHesabBestankarTakhfif = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarTakhfif");
                }
            }
        }

        [Column("calo2")]
        public Nullable<long> SpacialHesabBestankarTakhfifID
        {
            get
            {
                return this._SpacialHesabBestankarTakhfifID;
            }
            set
            {
                if ((this._SpacialHesabBestankarTakhfifID != value))
                {
                    this._SpacialHesabBestankarTakhfifID = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarTakhfifID");
                }
            }
        }

        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get
            {
                return this._SpacialHesabBedehkarMaliat;
            }
            set
            {
                if ((this._SpacialHesabBedehkarMaliat != value))
                {
                    this._SpacialHesabBedehkarMaliat = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarMaliat");
                }
            }
        }

        [Column("calo3")]
        public Nullable<long> SpacialHesabBedehkarMaliatID
        {
            get
            {
                return this._SpacialHesabBedehkarMaliatID;
            }
            set
            {
                if ((this._SpacialHesabBedehkarMaliatID != value))
                {
                    this._SpacialHesabBedehkarMaliatID = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarMaliatID");
                }
            }
        }

        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get
            {
                return this._SpacialHesabBestankarMaliat;
            }
            set
            {
                if ((this._SpacialHesabBestankarMaliat != value))
                {
                    this._SpacialHesabBestankarMaliat = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarMaliat");
                }
            }
        }

        [Column("calo4")]
        public Nullable<long> SpacialHesabBestankarMaliatID
        {
            get
            {
                return this._SpacialHesabBestankarMaliatID;
            }
            set
            {
                if ((this._SpacialHesabBestankarMaliatID != value))
                {
                    this._SpacialHesabBestankarMaliatID = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarMaliatID");
                }
            }
        }

        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get
            {
                return this._SpacialHesabBedehkarAvarez;
            }
            set
            {
                if ((this._SpacialHesabBedehkarAvarez != value))
                {
                    this._SpacialHesabBedehkarAvarez = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarAvarez");
                }
            }
        }

        [Column("calo5")]
        public Nullable<long> SpacialHesabBedehkarAvarezID
        {
            get
            {
                return this._SpacialHesabBedehkarAvarezID;
            }
            set
            {
                if ((this._SpacialHesabBedehkarAvarezID != value))
                {
                    this._SpacialHesabBedehkarAvarezID = value;
                    this.RaisePropertyChanged("SpacialHesabBedehkarAvarezID");
                }
            }
        }

        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get
            {
                return this._SpacialHesabBestankarAvarez;
            }
            set
            {
                if ((this._SpacialHesabBestankarAvarez != value))
                {
                    this._SpacialHesabBestankarAvarez = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarAvarez");
                }
            }
        }

        [Column("calo6")]
        public Nullable<long> SpacialHesabBestankarAvarezID
        {
            get
            {
                return this._SpacialHesabBestankarAvarezID;
            }
            set
            {
                if ((this._SpacialHesabBestankarAvarezID != value))
                {
                    this._SpacialHesabBestankarAvarezID = value;
                    this.RaisePropertyChanged("SpacialHesabBestankarAvarezID");
                }
            }
        }

        /// <summary>
        /// The property is virtual, so a derived type can override it. This setter, like those of
        /// RelatedBarnamehDetailID and RelatedBarnamehDetailIdentifier, stores the value without
        /// notifying.
        /// </summary>
        [ForeignKey("RelatedBarnamehDetailID")]
        public virtual BarnamehDetailM RelatedBarnamehDetail
        {
            get
            {
                return this._RelatedBarnamehDetail;
            }
            set
            {
                this._RelatedBarnamehDetail = value;
            }
        }

        [Column("dshajfghs")]
        public Nullable<long> RelatedBarnamehDetailID
        {
            get
            {
                return this._RelatedBarnamehDetailID;
            }
            set
            {
                this._RelatedBarnamehDetailID = value;
            }
        }

        /// <summary>
        /// A Guid? kept alongside the long? key. Nothing here checks that it identifies the same
        /// row as RelatedBarnamehDetailID or RelatedBarnamehDetail.
        /// </summary>
        [Column("ksdfgffqweks")]
        public Nullable<Guid> RelatedBarnamehDetailIdentifier
        {
            get
            {
                return this._RelatedBarnamehDetailIdentifier;
            }
            set
            {
                this._RelatedBarnamehDetailIdentifier = value;
            }
        }

        /// <summary>
        /// No range check is made: negative values, and the same index on several rows, are stored
        /// as given.
        /// </summary>
        [Column("OI_1")]
        public int OrderIndex
        {
            get
            {
                return this._OrderIndex;
            }
            set
            {
                this._OrderIndex = value;
                this.RaisePropertyChanged("OrderIndex");
            }
        }

        /// <summary>
        /// The line's consumer-price fee, its volume and cash discounts, and its amounts priced by
        /// weight, by volume and by the count, weight and volume price tiers, as the invoice print
        /// shows them.
        /// </summary>
        public decimal FeeMasrafKonandeh { get; set; }
        /// <summary>
        /// Like FeeMasrafKonandeh, these seven auto-properties carry no Column attribute and never
        /// call RaisePropertyChanged. They start at 0 and change only when code outside the class
        /// assigns them.
        /// </summary>
        public decimal TakhfifVafari { get; set; }
        public decimal TakhfifNaghdi { get; set; }
        public decimal MablaghVazn { get; set; }
        public decimal MablaghHajmi { get; set; }
        public decimal MablaghTedadGheimatHa { get; set; }
        public decimal MablaghVaznGheimatHa { get; set; }
        public decimal MablaghHajmiGheimatHa { get; set; }

        /// <summary>
        /// NotMapped keeps this list out of the column mapping. The getter hands out the private
        /// list itself, so callers can change it in place or replace it. CloneNewOfType passes the
        /// same list to the copy, so adding an item through one object shows up in the other.
        /// </summary>
        [NotMapped]
        public virtual List<Anbar_Amani_KhadamatDaryaftiM> _OrginalKhadamatDaryafties
        {
            get
            {
                return this._KhadamatDaryaftiM;
            }
            set
            {
                this._KhadamatDaryaftiM = value;
            }
        }

        /// <summary>
        /// Works like _OrginalKhadamatDaryafties: the list is unmapped, null until assigned, and
        /// shared rather than duplicated when the object is cloned.
        /// </summary>
        [NotMapped]
        public virtual List<Anbar_Amani_KhadamatPardakhtiM> _OrginalKhadamatPardakhties
        {
            get
            {
                return this._KhadamatPardakhtiM;
            }
            set
            {
                this._KhadamatPardakhtiM = value;
            }
        }
    }
}
