/*
 * Defines an Entity Framework entity for a header row that owns detail lines and carries fees,
 * percentages, totals and optional account links. Most properties keep a private backing field and
 * call RaisePropertyChanged from the setter. Some setters skip that call when the value is
 * unchanged, while others call it on every assignment. Table, column and index names come from
 * attributes. The KarayehHaml members and the members that throw NotSupportedException are
 * NotMapped and are never stored.
 */
using DataAccessLib.Common;
using DataAccessLib.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The table name and every Column string below must match the database schema. A C# property
    /// can be renamed without effect, but changing one of these strings makes EF look for a
    /// different table or column.
    /// </summary>
    [Table("a1axccceee14545f7aa0lb1f")]
    public class JabejaiTitleM : BaseM, IFactorTitle, ISanadID
    {
        /// <summary>
        /// Backing fields for the properties below. Writing a field directly skips
        /// RaisePropertyChanged, so bound views are not told of the change.
        /// </summary>
        private long _SanadID_1;
        private int _SanadID_2;
        private string _SanadID;
        private string _OldSanadID;
        private HesabM _HesabBedehkarOrBestankarKarayehHaml;
        private decimal _FeeKarayehHaml;
        private decimal _DarsadKarayehHaml;
        private long _ID;
        private long? _OldID;
        private long _Serial;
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

        /// <summary>
        /// Runs SetDefaultValues for every new instance, including the ones EF creates while
        /// materializing rows. EF then overwrites the mapped properties with stored values, so on
        /// loaded rows the defaults remain only where EF sets nothing, such as the NotMapped
        /// members.
        /// </summary>
        public JabejaiTitleM()
        {
            this.SetDefaultValues();
        }

        /// <summary>
        /// Together with SanadID_2 this forms one two-column unique index (position 1 here, 2
        /// there). A pair such as (10, 3) may appear only once, although 10 may repeat with other
        /// second parts. ConcurrencyCheck makes EF put the original value into the WHERE clause of
        /// updates and deletes. If another session changed it, SaveChanges throws
        /// DbUpdateConcurrencyException. The setter notifies on every assignment, even of an equal
        /// value.
        /// </summary>
        [ConcurrencyCheck]
        [Column("elicnycu1")]
        [Index("IX_a1axccceee14545f7aa0lb1f", 1, IsUnique = true)]
        public long SanadID_1
        {
            get => _SanadID_1;
            set
            {
                _SanadID_1 = value;
                RaisePropertyChanged(() => SanadID_1);
            }
        }

        /// <summary>
        /// Second column of the composite unique index. It is also a concurrency token, so a change
        /// to either part by another session makes the save of this entity fail.
        /// </summary>
        [Index("IX_a1axccceee14545f7aa0lb1f", 2, IsUnique = true)]
        [ConcurrencyCheck]
        [Column("elicnycu2")]
        public int SanadID_2
        {
            get => _SanadID_2;
            set
            {
                _SanadID_2 = value;
                RaisePropertyChanged(() => SanadID_2);
            }
        }

        /// <summary>
        /// Marked Computed, so EF never writes it on insert or update and reads the database value
        /// back after SaveChanges. A value assigned in code lasts only in memory until then. It has
        /// its own single-column unique index, and as a concurrency token its loaded value is
        /// compared on update.
        /// </summary>
        [ConcurrencyCheck]
        [MaxLength(50)]
        [Index("IX_a1axccceee14545f7aa0lb1fmelicnycu", IsUnique = true)]
        [Column("elicnycu")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public string SanadID
        {
            get => _SanadID;
            set
            {
                _SanadID = value;
                RaisePropertyChanged(() => SanadID);
            }
        }

        /// <summary>
        /// Unlike SanadID, this column is written by EF. With EF's default validation, strings
        /// longer than 50 characters fail on SaveChanges, and a change by another session trips the
        /// concurrency check.
        /// </summary>
        [ConcurrencyCheck]
        [Column("oelicnycu")]
        [MaxLength(50)]
        public string OldSanadID
        {
            get => _OldSanadID;
            set
            {
                _OldSanadID = value;
                RaisePropertyChanged(() => OldSanadID);
            }
        }

        /// <summary>
        /// Optional link, because the Guid key is nullable. The navigation is not virtual, so it is
        /// never lazy-loaded and a query must Include it to fill it.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get; set; }

        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID { get; set; }

        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get; set; }

        [Column("jhgrtyubv")]
        public Guid? MashinID { get; set; }

        /// <summary>
        /// Virtual, so with lazy-loading proxies enabled the machine is fetched on first access.
        /// Setting MashinID alone is enough to link a row without loading it.
        /// </summary>
        [ForeignKey(nameof(MashinID))]
        public virtual MashinInfoM Mashin { get; set; }

        /// <summary>
        /// The KarayehHaml members have no column and are lost when the entity is reloaded. Nothing
        /// here keeps this ID and the HesabM object below in step, and this auto-property raises no
        /// notification.
        /// </summary>
        [NotMappedAttribute]
        public long? HesabBedehkarOrBestankarKarayehHamlID { get; set; }

        [NotMappedAttribute]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get => _HesabBedehkarOrBestankarKarayehHaml;
            set
            {
                _HesabBedehkarOrBestankarKarayehHaml = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }

        [NotMappedAttribute]
        public decimal FeeKarayehHaml
        {
            get => _FeeKarayehHaml;
            set
            {
                _FeeKarayehHaml = value;
                RaisePropertyChanged(() => FeeKarayehHaml);
            }
        }

        [NotMappedAttribute]
        public decimal DarsadKarayehHaml
        {
            get => _DarsadKarayehHaml;
            set
            {
                _DarsadKarayehHaml = value;
                RaisePropertyChanged(() => DarsadKarayehHaml);
            }
        }

        /// <summary>
        /// By EF naming convention a property called ID is the key unless configured otherwise, and
        /// an integer key defaults to store-generated, so new rows hold 0 until inserted.
        /// Notification fires only on a real change: assigning 5 twice notifies once.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f1")]
        public long ID
        {
            get => _ID;
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }
        /// <summary>
        /// Lifted != on long? treats null and 5 as different but null and null as equal. Clearing
        /// an already-null value therefore raises nothing.
        /// </summary>
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get => _OldID;
            set
            {
                if (_OldID != value)
                {
                    _OldID = value;
                    RaisePropertyChanged(nameof(OldID));
                }
            }
        }

        /// <summary>
        /// Notifies on every assignment, even of the same number, unlike ID and OldID.
        /// </summary>
        [Column("f7aa0lbadf")]
        public long Serial
        {
            get => _Serial;
            set
            {
                _Serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }

        /// <summary>
        /// String != compares contents ordinally, so an equal string from another source raises no
        /// notification. Null and an empty string count as different.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f2")]
        public string DateShamsi
        {
            get => _DateShamsi;
            set
            {
                if (_DateShamsi != value)
                {
                    _DateShamsi = value;
                    RaisePropertyChanged(nameof(DateShamsi));
                }
            }
        }

        [Column("xccceee14545f7aa0lb1f3")]
        public string Tozihat
        {
            get => _Tozihat;
            set
            {
                if (_Tozihat != value)
                {
                    _Tozihat = value;
                    RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }

        /// <summary>
        /// DefaultValue is only metadata for designers and serializers. It neither sets the field
        /// nor creates a database default, so the starting 0 comes from the decimal field itself.
        /// Decimal != compares numerically: replacing 1.0m with 1.00m raises nothing.
        /// </summary>
        [DefaultValue(0)]
        [Column("Cl1")]
        public decimal FeeTakhfif
        {
            get => _FeeTakhfif;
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
            get => _FeeMaliat;
            set
            {
                if (_FeeMaliat != value)
                {
                    _FeeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }

        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez
        {
            get => _FeeAvarez;
            set
            {
                if (_FeeAvarez != value)
                {
                    _FeeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }

        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get => _DarsadTakhfif;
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
            get => _DarsadMaliat;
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
            get => _DarsadAvarez;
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
        /// Only Tot1 skips notification when unchanged; Tot2 to Tot4 notify on every assignment.
        /// Nothing in this class derives the totals from the fees, percentages or Details.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1 { get => _Tot1; set { if (_Tot1 != value) { _Tot1 = value; RaisePropertyChanged(() => Tot1); } } }
        [Column("Axcrty2")]
        public decimal Tot2 { get => _Tot2; set { _Tot2 = value; RaisePropertyChanged(() => Tot2); } }
        [Column("Axcrty3")]
        public decimal Tot3 { get => _Tot3; set { _Tot3 = value; RaisePropertyChanged(() => Tot3); } }
        [Column("Axcrty4")]
        public decimal Tot4 { get => _Tot4; set { _Tot4 = value; RaisePropertyChanged(() => Tot4); } }

        /// <summary>
        /// A virtual collection navigation that can be lazy-loaded through proxies.
        /// ObservableCollection lets bound views see lines being added or removed, but replacing
        /// the whole collection raises no notification.
        /// </summary>
        public virtual ObservableCollection<JabejaiDetailM> Details { get; set; }

        /// <summary>
        /// Hesab through HesabID throw NotSupportedException from both accessors. NotMapped keeps
        /// EF away from them, but data binding, copying or any other code that reads or writes them
        /// fails at run time.
        /// </summary>
        [NotMapped]
        public HesabM Hesab { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        [NotMapped]
        public decimal PoorsantAfzayeshiBazaryab { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        [NotMapped]
        public long? BazaryabID { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        [NotMapped]
        public HesabM Bazaryab { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        [NotMapped]
        public long HesabID { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// A transfer has no voucher: the member is there for IFactorTitle only, is not mapped, and
        /// its getter throws. Enumerating properties through reflection or serialization will hit
        /// the exception.
        /// </summary>
        [NotMapped]
        public List<SanadDetailM> SanadDetails
        {
            get { throw new NotSupportedException(); }

            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The first of six optional account links. ForeignKey ties each navigation to its nullable
        /// ID column, so a null ID means no account. Setting only the navigation or only the ID
        /// leaves the other stale in memory until EF runs change detection. Both setters notify
        /// only when != reports a change.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get => _SpacialHesabBedehkarTakhfif;
            set
            {
                if (_SpacialHesabBedehkarTakhfif != value)
                {
                    _SpacialHesabBedehkarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                }
            }
        }
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {

            get => _SpacialHesabBedehkarTakhfifID;
            set
            {
                if (_SpacialHesabBedehkarTakhfifID != value)
                {
                    _SpacialHesabBedehkarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
                }
            }
        }

        /// <summary>
        /// Second half of the Takhfif pair, stored through column calo2. It follows the same rules
        /// as the link above.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get => _SpacialHesabBestankarTakhfif;
            set
            {
                if (_SpacialHesabBestankarTakhfif != value)
                {
                    _SpacialHesabBestankarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                }
            }
        }
        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get => _SpacialHesabBestankarTakhfifID;
            set
            {
                if (_SpacialHesabBestankarTakhfifID != value)
                {
                    _SpacialHesabBestankarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
                }
            }
        }

        /// <summary>
        /// The Maliat pair uses columns calo3 and calo4. Unlike the NotMapped KarayehHaml account,
        /// these links are saved with the row.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get => _SpacialHesabBedehkarMaliat;
            set
            {
                if (_SpacialHesabBedehkarMaliat != value)
                {
                    _SpacialHesabBedehkarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                }
            }
        }
        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get => _SpacialHesabBedehkarMaliatID;
            set
            {
                if (_SpacialHesabBedehkarMaliatID != value)
                {
                    _SpacialHesabBedehkarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
                }
            }
        }
        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get => _SpacialHesabBestankarMaliat;
            set
            {
                if (_SpacialHesabBestankarMaliat != value)
                {
                    _SpacialHesabBestankarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                }
            }
        }
        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get => _SpacialHesabBestankarMaliatID;
            set
            {
                if (_SpacialHesabBestankarMaliatID != value)
                {
                    _SpacialHesabBestankarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
                }
            }
        }

        /// <summary>
        /// The Avarez pair, columns calo5 and calo6, completes the six stored account links. Each
        /// keeps its navigation and its ID under separate backing fields and separate
        /// notifications.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get => _SpacialHesabBedehkarAvarez;
            set
            {
                if (_SpacialHesabBedehkarAvarez != value)
                {
                    _SpacialHesabBedehkarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                }
            }
        }
        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get => _SpacialHesabBedehkarAvarezID;
            set
            {
                if (_SpacialHesabBedehkarAvarezID != value)
                {
                    _SpacialHesabBedehkarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
                }
            }
        }
        /// <summary>
        /// Assigning this navigation does not touch SpacialHesabBestankarAvarezID in memory. Code
        /// that reads the ID before SaveChanges or change detection sees the previous value.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get => _SpacialHesabBestankarAvarez;
            set
            {
                if (_SpacialHesabBestankarAvarez != value)
                {
                    _SpacialHesabBestankarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                }
            }
        }
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get => _SpacialHesabBestankarAvarezID;
            set
            {
                if (_SpacialHesabBestankarAvarezID != value)
                {
                    _SpacialHesabBestankarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
                }
            }
        }
    }
}
