/*
 * Maps one header record of a stock-dispatch style form to a database table through Entity
 * Framework attributes, while also serving as a change-notifying object for data binding. Every
 * column is a property with a private backing field. Setters differ in how they notify: some raise
 * RaisePropertyChanged only when the value actually changes, some raise it on every assignment,
 * and some raise nothing. Foreign-key ID properties are paired with navigation properties through
 * ForeignKey attributes, and the line-item details, sales receipts and purchase receipts hang off
 * the header as collection navigations. SanadID_1 and SanadID_2 form a composite unique key, and
 * the database computes SanadID itself.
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
    /// Header/Title model of 'HavalehAnbar AmaniKhadamati' form
    /// </summary>
    [Table("jolafuefdhvdfgelbf")]
    public class HavalehAnbar_AmaniKhadamatiTitleM : BaseM, IFactorTitle, ISanadID
    {
        /// <summary>
        /// First half of the two-part document number. The composite unique index on SanadID_1 and
        /// SanadID_2 rejects a second record with the same pair, so (5, 1) and (5, 2) can coexist
        /// but two (5, 1) rows cannot.
        /// </summary>
        private long _sanadID_1;
        private int _sanadID_2;
        /// <summary>
        /// Combined document number. The property is marked Computed, so Entity Framework never
        /// writes this value on insert or update and reads it back from the database after a save
        /// instead.
        /// </summary>
        private string _sanadID;
        private string _oldSanadID;
        /// <summary>
        /// Navigation object for the TahvilgirandehID key. Neither it nor the ID raises change
        /// notifications, so bound views will not refresh when either is reassigned.
        /// </summary>
        private TahvilgirandehM _tahvilgirandeh;
        private Guid? _tahvilgirandehID;
        private TypeMojudiat _formType;
        /// <summary>
        /// Nullable, so a header without a linked Mashin record stores null here.
        /// </summary>
        private Guid? _mashinID;
        private MashinInfoM _mashin;
        private VaziatHavalehAnbarEnum _vaziat;
        /// <summary>
        /// Nullable account key for the freight charge; null leaves
        /// HesabBedehkarOrBestankarKarayehHaml unlinked.
        /// </summary>
        private long? _hesabBedehkarOrBestankarKarayehHamlID;
        private HesabM _hesabBedehkarOrBestankarKarayehHaml;
        private decimal _feeKarayehHaml;
        private decimal _darsadKarayehHaml;
        /// <summary>
        /// Entity Framework's naming convention treats a property called ID as the primary key, so
        /// this field carries the row identity.
        /// </summary>
        private long _id;
        /// <summary>
        /// Nullable, so a record with no earlier identifier keeps null here rather than zero.
        /// </summary>
        private long? _oldID;
        private long _serial;
        private HesabM _hesab;
        /// <summary>
        /// Non-nullable, so an unassigned account key reads as 0 instead of null.
        /// </summary>
        private long _hesabID;
        private decimal _poorsantAfzayeshiBazaryab;
        /// <summary>
        /// Nullable key for the Bazaryab navigation; null means no such account is attached.
        /// </summary>
        private long? _bazaryabID;
        private HesabM _bazaryab;
        private string _dateShamsi;
        private string _tozihat;
        /// <summary>
        /// The three fee fields below pair with the three percentage fields after them, one pair
        /// each for discount, tax and duties. All six setters notify only on an actual change.
        /// </summary>
        private decimal _feeTakhfif;
        private decimal _feeMaliat;
        private decimal _feeAvarez;
        private decimal _darsadTakhfif;
        private decimal _darsadMaliat;
        private decimal _darsadAvarez;
        /// <summary>
        /// Four stored totals. Only Tot1 suppresses notifications for unchanged values; Tot2 to
        /// Tot4 notify on every set.
        /// </summary>
        private decimal _tot1;
        private decimal _tot2;
        private decimal _tot3;
        private decimal _tot4;
        /// <summary>
        /// Line items of this header. The Details property is virtual, so Entity Framework can
        /// lazy-load it through a proxy. The field stays null until it is assigned or loaded.
        /// </summary>
        private List<HavalehAnbar_AmaniKhadamatiDetailM> _details;
        /// <summary>
        /// Six nullable account keys, each paired with its own navigation, for the debit and credit
        /// sides of discount, tax and duties. A null key leaves that side unlinked.
        /// </summary>
        private HesabM _spacialHesabBedehkarTakhfif;
        private long? _spacialHesabBedehkarTakhfifID;
        private HesabM _spacialHesabBestankarTakhfif;
        private long? _spacialHesabBestankarTakhfifID;
        private HesabM _spacialHesabBedehkarMaliat;
        private long? _spacialHesabBedehkarMaliatID;
        private HesabM _spacialHesabBestankarMaliat;
        private long? _spacialHesabBestankarMaliatID;
        private HesabM _spacialHesabBedehkarAvarez;
        private long? _spacialHesabBedehkarAvarezID;
        private HesabM _spacialHesabBestankarAvarez;
        private long? _spacialHesabBestankarAvarezID;
        /// <summary>
        /// Receipt collections behind virtual navigation properties. Like Details, they are null
        /// until loaded or assigned.
        /// </summary>
        private List<FactorForushM> _factorForushs;
        private List<FactorKharidM> _factorKharids;

        /// <summary>
        /// Shomare sanad alaf
        /// </summary>
        [Index("IX_jolafuefdhvdfgelbf", 1, IsUnique = true)]
        [Column("elicnycu1")]
        [ConcurrencyCheck]
        public long SanadID_1
        {
            get => _sanadID_1;
            // Raises the notification on every assignment, even when the same number is assigned
            // again, through the expression-based overload.
            set { _sanadID_1 = value; RaisePropertyChanged(() => SanadID_1); }
        }

        /// <summary>
        /// Shomare sanad do
        /// </summary>
        [ConcurrencyCheck]
        [Index("IX_jolafuefdhvdfgelbf", 2, IsUnique = true)]
        [Column("elicnycu2")]
        public int SanadID_2
        {
            get => _sanadID_2;
            // Same unconditional notification as SanadID_1, so setting either half of the key
            // always signals listeners.
            set { _sanadID_2 = value; RaisePropertyChanged(() => SanadID_2); }
        }

        /// <summary>
        /// Shomare sanad, Alaf_Do
        /// </summary>
        [MaxLength(50)]
        [Index("IX_jolafuefdhvdfgelbfmelicnycu", IsUnique = true)]
        [Column("elicnycu")]
        [ConcurrencyCheck]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public string SanadID
        {
            get => _sanadID;
            // The setter still notifies when Entity Framework materializes or refreshes the
            // computed value after a save.
            set { _sanadID = value; RaisePropertyChanged(() => SanadID); }
        }

        /// <summary>
        /// Shomare sanad ghadimi
        /// </summary>
        [MaxLength(50)]
        [ConcurrencyCheck]
        [Column("oelicnycu")]
        public string OldSanadID
        {
            get => _oldSanadID;
            // Notifies unconditionally. The MaxLength attribute limits the stored text to 50
            // characters.
            set { _oldSanadID = value; RaisePropertyChanged(() => OldSanadID); }
        }

        /// <summary>
        /// Tahvilgir header model
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh
        {
            get => _tahvilgirandeh;
            // Plain assignment with no notification. Changing the navigation object does not
            // update TahvilgirandehID here.
            set { _tahvilgirandeh = value; }
        }

        /// <summary>
        /// Shenase Tahvilgirande
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get => _tahvilgirandehID;
            // No notification, so binding to this key will not observe updates.
            set { _tahvilgirandehID = value; }
        }

        /// <summary>
        /// Type of sanad Khadamat
        /// </summary>
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            get => _formType;
            // Enum-typed column with a silent setter. Entity Framework stores the enum's
            // underlying numeric value.
            set { _formType = value; }
        }

        /// <summary>
        /// Shenase Mashin
        /// </summary>
        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            get => _mashinID;
            // Silent setter. Reassigning the key does not refresh the Mashin navigation object in
            // memory.
            set { _mashinID = value; }
        }

        /// <summary>
        /// Mashin
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin
        {
            get => _mashin;
            set { _mashin = value; }
        }

        /// <summary>
        /// Vaziat havaleh
        /// </summary>
        [Column("uytghnbvsaq")]
        public VaziatHavalehAnbarEnum Vaziat
        {
            get => _vaziat;
            // No notification is raised when the state changes.
            set { _vaziat = value; }
        }

        /// <summary>
        /// Shenase hesab karayeh haml
        /// </summary>
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            get => _hesabBedehkarOrBestankarKarayehHamlID;
            // Silent, unlike the matching navigation property below, which does notify.
            set { _hesabBedehkarOrBestankarKarayehHamlID = value; }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get => _hesabBedehkarOrBestankarKarayehHaml;
            // Notifies unconditionally whenever the account object is assigned.
            set { _hesabBedehkarOrBestankarKarayehHaml = value; RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml); }
        }

        /// <summary>
        /// Fi karayeh
        /// </summary>
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            get => _feeKarayehHaml;
            // Unconditional notification, even when the same amount is assigned again.
            set { _feeKarayehHaml = value; RaisePropertyChanged(() => FeeKarayehHaml); }
        }

        /// <summary>
        /// Darsad karayeh
        /// </summary>
        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            get => _darsadKarayehHaml;
            set { _darsadKarayehHaml = value; RaisePropertyChanged(() => DarsadKarayehHaml); }
        }

        /// <summary>
        /// Shenase
        /// </summary>
        [Column("f7aa0lbf")]
        public long ID
        {
            get => _id;
            // Compares before assigning, so setting ID to its current value raises nothing. The
            // notification uses the nameof string overload.
            set { if (_id != value) { _id = value; RaisePropertyChanged(nameof(ID)); } }
        }

        /// <summary>
        /// Shenase ghadimi
        /// </summary>
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get => _oldID;
            // Nullable comparison: null to null raises nothing, while null to 7 or 7 to null does
            // notify.
            set { if (_oldID != value) { _oldID = value; RaisePropertyChanged(nameof(OldID)); } }
        }

        /// <summary>
        /// Serial
        /// </summary>
        [Column("f7aa0lbadf")]
        public long Serial
        {
            get => _serial;
            set { _serial = value; RaisePropertyChanged(() => Serial); }
        }

        /// <summary>
        /// Hesab
        /// </summary>
        [Column("f7aa0lbf1")]
        public HesabM Hesab
        {
            get => _hesab;
            // Compares with != before assigning, so assigning the same object again does not
            // notify.
            set { if (_hesab != value) { _hesab = value; RaisePropertyChanged(nameof(Hesab)); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("f7aa0lbf4")]
        public long HesabID
        {
            get => _hesabID;
            // Guarded notification. Writing 0 over an unassigned key also raises nothing, because
            // the default is already 0.
            set { if (_hesabID != value) { _hesabID = value; RaisePropertyChanged(nameof(HesabID)); } }
        }

        /// <summary>
        /// Darsad afzayesh arzeshe bazaryabi
        /// </summary>
        [Column("fdlkghdf17v4b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            get => _poorsantAfzayeshiBazaryab;
            // Unconditional notification through the explicit this-qualified call.
            set { _poorsantAfzayeshiBazaryab = value; this.RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab); }
        }

        /// <summary>
        /// Shenas  bazaryab
        /// </summary>
        [Column("fdlkghdf7v5b")]
        public long? BazaryabID
        {
            get => _bazaryabID;
            // Silent setter, while the paired Bazaryab navigation notifies on change.
            set { _bazaryabID = value; }
        }

        /// <summary>
        /// Bazaryab
        /// </summary>
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            get => _bazaryab;
            // Notifies only when a different object is assigned, as compared by !=.
            set { if (_bazaryab != value) { _bazaryab = value; RaisePropertyChanged(nameof(Bazaryab)); } }
        }

        /// <summary>
        /// Date shamsi sanad
        /// </summary>
        [Column("f7aa0lbfa")]
        public string DateShamsi
        {
            get => _dateShamsi;
            // String != compares text by value, so assigning an equal string from another source
            // does not raise a notification.
            set { if (_dateShamsi != value) { _dateShamsi = value; RaisePropertyChanged(nameof(DateShamsi)); } }
        }

        /// <summary>
        /// Tozihat
        /// </summary>
        [Column("f7aa0lbfafb")]
        public string Tozihat
        {
            get => _tozihat;
            // Same value comparison for strings. Changing from null to an empty string counts as a
            // change and notifies.
            set { if (_tozihat != value) { _tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } }
        }

        /// <summary>
        /// FeeTakhfif
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif
        {
            get => _feeTakhfif;
            // Decimal equality ignores scale, so replacing 1.0m with 1.00m compares equal and
            // raises no notification, even though the stored representation differs.
            set { if (_feeTakhfif != value) { _feeTakhfif = value; RaisePropertyChanged(() => FeeTakhfif); } }
        }

        /// <summary>
        /// FeeMaliat
        /// </summary>
        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get => _feeMaliat;
            // Guarded like FeeTakhfif. Only a numerically different value notifies.
            set { if (_feeMaliat != value) { _feeMaliat = value; RaisePropertyChanged(() => FeeMaliat); } }
        }

        /// <summary>
        /// Fee Avarez
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl3")]
        public decimal FeeAvarez
        {
            get => _feeAvarez;
            // Guarded notification. The DefaultValue attribute of 0 matches the field's own
            // default.
            set { if (_feeAvarez != value) { _feeAvarez = value; RaisePropertyChanged(() => FeeAvarez); } }
        }

        /// <summary>
        /// DarsadTakhfif
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl4")]
        public decimal DarsadTakhfif
        {
            get => _darsadTakhfif;
            // Notifies only on a numerically different percentage.
            set { if (_darsadTakhfif != value) { _darsadTakhfif = value; RaisePropertyChanged(() => DarsadTakhfif); } }
        }

        /// <summary>
        /// Darsad maliat
        /// </summary>
        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get => _darsadMaliat;
            // Notifies only on a numerically different percentage.
            set { if (_darsadMaliat != value) { _darsadMaliat = value; RaisePropertyChanged(() => DarsadMaliat); } }
        }

        /// <summary>
        /// Darsad avaez
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl6")]
        public decimal DarsadAvarez
        {
            get => _darsadAvarez;
            // Notifies only on a numerically different percentage.
            set { if (_darsadAvarez != value) { _darsadAvarez = value; RaisePropertyChanged(() => DarsadAvarez); } }
        }

        /// <summary>
        /// Tot1
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1
        {
            get => _tot1;
            // The only total with an equality guard. Setting Tot1 to its current value raises
            // nothing.
            set { if (_tot1 != value) { _tot1 = value; RaisePropertyChanged(() => Tot1); } }
        }

        /// <summary>
        /// Tot2
        /// </summary>
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get => _tot2;
            // Unconditional notification, so recalculating Tot2 to an unchanged value still
            // signals listeners.
            set { _tot2 = value; RaisePropertyChanged(() => Tot2); }
        }

        /// <summary>
        /// Tot3
        /// </summary>
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get => _tot3;
            // Unconditional notification on every assignment.
            set { _tot3 = value; RaisePropertyChanged(() => Tot3); }
        }

        /// <summary>
        /// Tot4
        /// </summary>
        [Column("Axcrty4")]
        public decimal Tot4
        {
            get => _tot4;
            // Unconditional notification on every assignment.
            set { _tot4 = value; RaisePropertyChanged(() => Tot4); }
        }

        /// <summary>
        /// Detail kalaha
        /// </summary>
        public virtual List<HavalehAnbar_AmaniKhadamatiDetailM> Details 
        { 
            get => _details;
            // Replacing the list raises no notification, and adding or removing items in a plain
            // List is not observed by listeners either.
            set { _details = value; }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get => _spacialHesabBedehkarTakhfif;
            // Guarded by !=, so reassigning the same account object is ignored.
            set { if (_spacialHesabBedehkarTakhfif != value) { _spacialHesabBedehkarTakhfif = value; RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get => _spacialHesabBedehkarTakhfifID;
            // Nullable guard. Moving from null to an ID notifies, and assigning null again when
            // already null does not.
            set { if (_spacialHesabBedehkarTakhfifID != value) { _spacialHesabBedehkarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID); } }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get => _spacialHesabBestankarTakhfif;
            // Notifies only when a different account object is assigned.
            set { if (_spacialHesabBestankarTakhfif != value) { _spacialHesabBestankarTakhfif = value; RaisePropertyChanged(() => SpacialHesabBestankarTakhfif); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get => _spacialHesabBestankarTakhfifID;
            // Notifies only when the nullable key actually changes, including to or from null.
            set { if (_spacialHesabBestankarTakhfifID != value) { _spacialHesabBestankarTakhfifID = value; RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID); } }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get => _spacialHesabBedehkarMaliat;
            // Same guarded pattern as the other special-account navigations.
            set { if (_spacialHesabBedehkarMaliat != value) { _spacialHesabBedehkarMaliat = value; RaisePropertyChanged(() => SpacialHesabBedehkarMaliat); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get => _spacialHesabBedehkarMaliatID;
            // Nullable guard on the debit-side tax account key.
            set { if (_spacialHesabBedehkarMaliatID != value) { _spacialHesabBedehkarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID); } }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get => _spacialHesabBestankarMaliat;
            // Notifies only on a different object.
            set { if (_spacialHesabBestankarMaliat != value) { _spacialHesabBestankarMaliat = value; RaisePropertyChanged(() => SpacialHesabBestankarMaliat); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get => _spacialHesabBestankarMaliatID;
            // Nullable guard on the credit-side tax account key.
            set { if (_spacialHesabBestankarMaliatID != value) { _spacialHesabBestankarMaliatID = value; RaisePropertyChanged(() => SpacialHesabBestankarMaliatID); } }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get => _spacialHesabBedehkarAvarez;
            // Notifies only on a different object.
            set { if (_spacialHesabBedehkarAvarez != value) { _spacialHesabBedehkarAvarez = value; RaisePropertyChanged(() => SpacialHesabBedehkarAvarez); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get => _spacialHesabBedehkarAvarezID;
            // Nullable guard on the debit-side duties account key.
            set { if (_spacialHesabBedehkarAvarezID != value) { _spacialHesabBedehkarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID); } }
        }

        /// <summary>
        /// HesabM
        /// </summary>
        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get => _spacialHesabBestankarAvarez;
            // Notifies only on a different object.
            set { if (_spacialHesabBestankarAvarez != value) { _spacialHesabBestankarAvarez = value; RaisePropertyChanged(() => SpacialHesabBestankarAvarez); } }
        }

        /// <summary>
        /// Shenase hesab
        /// </summary>
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get => _spacialHesabBestankarAvarezID;
            // Nullable guard on the credit-side duties account key. null to null raises nothing.
            set { if (_spacialHesabBestankarAvarezID != value) { _spacialHesabBestankarAvarezID = value; RaisePropertyChanged(() => SpacialHesabBestankarAvarezID); } }
        }


        /// <summary>
        ///  Details of sanad
        /// </summary>
        [NotMapped]
        public List<SanadDetailM> SanadDetails { get; set; }


        /// <summary>
        /// Ghabz forush list
        /// </summary>
        public virtual List<FactorForushM> FactorForushs 
        {
            // Silent setter. Replacing the collection does not notify bound views.
            get => _factorForushs;
            set { _factorForushs = value; }
        }

        /// <summary>
        /// Ghabz kharid list
        /// </summary>
        public virtual List<FactorKharidM> FactorKharids
        {
            // Silent setter, mirroring FactorForushs.
            get => _factorKharids;
            set { _factorKharids = value; }
        }

    }
}
