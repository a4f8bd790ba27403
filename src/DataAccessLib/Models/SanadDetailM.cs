/*
 * An entity mapped through data annotations to a table; each instance is one line of a SanadM,
 * joined through SanadTitleID, posting an amount (Fee) against a HesabM with the IsBedehkar flag.
 * Each line can also point to one or more source records (AnbarGardani, FactorKharid,
 * FactorForush, BargashtAzKharid, BargashtAzForush, Barnameh, Check, SanadTolid,
 * MergedSanadTitle). Each of these links is a nullable ID column plus a navigation property tied
 * to it by ForeignKey. Most setters report changes through BaseM's RaisePropertyChanged, by name
 * string or by lambda, so bound views refresh when a field changes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace DataAccessLib.Models
{
    [Table("x7zxccceee14545f7aa0lb1f")]
    public class SanadDetailM : BaseM
    {
        /// <summary>
        /// Sets the non-default starting state: no TypeMojudiat classification and position 1
        /// within the SanadM. Both assignments go through the property setters, so their change
        /// checks and notifications run.
        /// </summary>
        public SanadDetailM()
        {
            Type = TypeMojudiat.None;
            // The backing field starts at 0, so this assignment always differs and raises an
            // OrderID notification during construction.
            OrderID = 1;
        }

        /// <summary>
        /// ID is the row key. Like most properties here, it raises a notification only when the new
        /// value differs from the stored one, so reassigning the same ID is silent.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f01")]
        public long ID
        {
            get => id;
            set
            {
                if (id != value)
                {
                    id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }
        private long id;

        /// <summary>
        /// Non-nullable, so by Entity Framework convention the link to HesabM is required. This is
        /// a plain auto-property and raises no change notification, unlike the Hesab navigation
        /// below.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f03")]
        public long HesabID { get; set; }
        /// <summary>
        /// ForeignKey names HesabID as the scalar key behind this navigation, so Entity Framework
        /// fills Hesab from that column and does not create a key column of its own.
        /// </summary>
        [ForeignKey("HesabID")]
        public HesabM Hesab
        {
            get => hesab;
            set
            {
                if (hesab != value)
                {
                    hesab = value;
                    RaisePropertyChanged(nameof(Hesab));
                }
            }
        }
        private HesabM hesab;

        /// <summary>
        /// Decimal inequality compares numeric value, not scale. Setting 1.00m over 1.0m counts as
        /// equal, so no notification is raised.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f04")]
        public decimal Fee
        {
            get => fee;
            set
            {
                if (fee != value)
                {
                    fee = value;
                    RaisePropertyChanged(nameof(Fee));
                }
            }
        }
        private decimal fee;

        /// <summary>
        /// IsBedehkar selects which side of the entry Fee is posted to. False is the field's
        /// default, so a new line starts on the other side until this is set.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f05")]
        public bool IsBedehkar
        {
            get => isBedehkar;
            set
            {
                if (isBedehkar != value)
                {
                    isBedehkar = value;
                    RaisePropertyChanged(nameof(IsBedehkar));
                }
            }
        }
        private bool isBedehkar;

        /// <summary>
        /// Non-nullable like HesabID, so every line must belong to a SanadM. Assigning it raises no
        /// notification.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f07")]
        public long SanadTitleID { get; set; }
        [ForeignKey("SanadTitleID")]
        public SanadM SanadTitle
        {
            get => sanadTitle;
            set
            {
                if (sanadTitle != value)
                {
                    sanadTitle = value;
                    RaisePropertyChanged(nameof(SanadTitle));
                }
            }
        }
        private SanadM sanadTitle;

        /// <summary>
        /// String inequality compares contents. Replacing null with an empty string still counts as
        /// a change and raises a notification.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f09")]
        public string Tozihat
        {
            get => tozihat;
            set
            {
                if (tozihat != value)
                {
                    tozihat = value;
                    RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }
        private string tozihat;

        [Column("xccceee14545f8ba0lb1f09")]
        public string FullSharh
        {
            get => fullSharh;
            set
            {
                // This setter has no equality check, so it raises FullSharh on every assignment,
                // even when the same text is set again.
                fullSharh = value;
                RaisePropertyChanged(() => FullSharh);
            }
        }
        private string fullSharh;

        /// <summary>
        /// The setter compares the enum value, so reassigning the current TypeMojudiat raises
        /// nothing.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f1")]
        public TypeMojudiat Type
        {
            get => type;
            set
            {
                if (type != value)
                {
                    type = value;
                    RaisePropertyChanged(nameof(Type));
                }
            }
        }
        private TypeMojudiat type;

        /// <summary>
        /// The optional document links from here on share one pattern. A nullable long ID holds the
        /// key, and a navigation property names that ID in its ForeignKey. A null ID means the line
        /// has no such source.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f2")]
        [ForeignKey("AnbarGardaniID")]
        public AnbarGardaniTitleM AnbarGardani
        {
            get => anbarGardani;
            set
            {
                if (anbarGardani != value)
                {
                    anbarGardani = value;
                    RaisePropertyChanged(nameof(AnbarGardani));
                }
            }
        }
        private AnbarGardaniTitleM anbarGardani;
        /// <summary>
        /// Nullable, so the AnbarGardaniTitleM relationship is optional. This setter uses the
        /// lambda overload of RaisePropertyChanged, while the navigation above passes a name
        /// string.
        /// </summary>
        [ColumnAttribute("cli9")]
        public long? AnbarGardaniID
        {
            get => anbarGardaniID;
            set
            {
                if (anbarGardaniID != value)
                {
                    anbarGardaniID = value;
                    RaisePropertyChanged(() => AnbarGardaniID);
                }
            }
        }
        private long? anbarGardaniID;

        /// <summary>
        /// Same optional-link pattern, tied to FactorKharidID.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f3")]
        [ForeignKey("FactorKharidID")]
        public FactorKharidM FactorKharid
        {
            get => factorKharid;
            set
            {
                if (factorKharid != value)
                {
                    factorKharid = value;
                    RaisePropertyChanged(nameof(FactorKharid));
                }
            }
        }
        private FactorKharidM factorKharid;
        [ColumnAttribute("cli8")]
        public long? FactorKharidID
        {
            get => factorKharidID;
            set
            {
                if (factorKharidID != value)
                {
                    factorKharidID = value;
                    RaisePropertyChanged(() => FactorKharidID);
                }
            }
        }
        private long? factorKharidID;

        /// <summary>
        /// Same optional-link pattern, tied to FactorForushID.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f4")]
        [ForeignKey("FactorForushID")]
        public FactorForushM FactorForush
        {
            get => factorForush;
            set
            {
                if (factorForush != value)
                {
                    factorForush = value;
                    RaisePropertyChanged(nameof(FactorForush));
                }
            }
        }
        private FactorForushM factorForush;
        [ColumnAttribute("cli7")]
        public long? FactorForushID
        {
            get => factorForushID;
            set
            {
                if (factorForushID != value)
                {
                    factorForushID = value;
                    RaisePropertyChanged(() => FactorForushID);
                }
            }
        }
        private long? factorForushID;

        /// <summary>
        /// Same optional-link pattern, tied to BargashtAzKharidID.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f5")]
        [ForeignKey("BargashtAzKharidID")]
        public BargashtAzKharidM BargashtAzKharid
        {
            get => bargashtAzKharid;
            set
            {
                if (bargashtAzKharid != value)
                {
                    bargashtAzKharid = value;
                    RaisePropertyChanged(nameof(BargashtAzKharid));
                }
            }
        }
        private BargashtAzKharidM bargashtAzKharid;
        [ColumnAttribute("cli6")]
        public long? BargashtAzKharidID
        {
            get => bargashtAzKharidID;
            set
            {
                if (bargashtAzKharidID != value)
                {
                    bargashtAzKharidID = value;
                    RaisePropertyChanged(() => BargashtAzKharidID);
                }
            }
        }
        private long? bargashtAzKharidID;

        /// <summary>
        /// Same optional-link pattern, tied to BargashtAzForushID.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f5")]
        [ForeignKey("BargashtAzForushID")]
        public BargashtAzForushM BargashtAzForush
        {
            get => bargashtAzForush;
            set
            {
                if (bargashtAzForush != value)
                {
                    bargashtAzForush = value;
                    RaisePropertyChanged(nameof(BargashtAzForush));
                }
            }
        }
        private BargashtAzForushM bargashtAzForush;
        [ColumnAttribute("cli5")]
        public long? BargashtAzForushID
        {
            get => bargashtAzForushID;
            set
            {
                if (bargashtAzForushID != value)
                {
                    bargashtAzForushID = value;
                    RaisePropertyChanged(() => BargashtAzForushID);
                }
            }
        }
        private long? bargashtAzForushID;

        /// <summary>
        /// The optional Barnameh key is an auto-property, so only the navigation below raises
        /// notifications.
        /// </summary>
        [Column("ejwhdgfh")]
        public long? BarnamehID { get; set; }
        [ForeignKey("BarnamehID")]
        public BarnamehM Barnameh
        {
            get => barnameh;
            set
            {
                // Assigned and announced with no comparison, so every set raises Barnameh, whether
                // or not the value changes.
                barnameh = value;
                RaisePropertyChanged(() => Barnameh);
            }
        }
        private BarnamehM barnameh;

        /// <summary>
        /// Links a CheckM through CheckID. A null key means the line has no check behind it.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f545")]
        [ForeignKey("CheckID")]
        public CheckM Check
        {
            get => check;
            set
            {
                if (check != value)
                {
                    check = value;
                    RaisePropertyChanged(nameof(Check));
                }
            }
        }
        private CheckM check;
        [ColumnAttribute("cli4")]
        public long? CheckID
        {
            get => checkID;
            set
            {
                if (checkID != value)
                {
                    checkID = value;
                    RaisePropertyChanged(() => CheckID);
                }
            }
        }
        private long? checkID;

        /// <summary>
        /// Position of the line within its SanadM. The constructor starts it at 1, not 0.
        /// </summary>
        [Column("xccceee14545f7aa0lb11f")]
        public int OrderID
        {
            get => orderID;
            set
            {
                if (orderID != value)
                {
                    orderID = value;
                    RaisePropertyChanged(nameof(OrderID));
                }
            }
        }
        private int orderID;

        /// <summary>
        /// Links a TolidTitleM through SanadTolidID under the same optional pattern.
        /// </summary>
        [Column("xccceee14545f7aa0lb1014f")]
        [ForeignKey("SanadTolidID")]
        public TolidTitleM SanadTolid
        {
            get => sanadTolid;
            set
            {
                if (sanadTolid != value)
                {
                    sanadTolid = value;
                    RaisePropertyChanged(nameof(SanadTolid));
                }
            }
        }
        private TolidTitleM sanadTolid;
        [ColumnAttribute("cli1")]
        public long? SanadTolidID
        {
            get => sanadTolidID;
            set
            {
                if (sanadTolidID != value)
                {
                    sanadTolidID = value;
                    RaisePropertyChanged(() => SanadTolidID);
                }
            }
        }
        private long? sanadTolidID;


        /// <summary>
        /// Like FullSharh, this setter raises ColorIndex on every assignment with no equality
        /// check.
        /// </summary>
        [Column("uyhn")]
        public int ColorIndex
        {
            get => colorIndex;
            set
            {
                colorIndex = value;
                RaisePropertyChanged(() => ColorIndex);
            }
        }
        private int colorIndex;


        /// <summary>
        /// Navigation to a MergedSanadM with no backing field or notification. It is filled through
        /// MergedSanadTitleID.
        /// </summary>
        [ForeignKey("MergedSanadTitleID")]
        public MergedSanadM MergedSanadTitle { get; set; }

        /// <summary>
        /// Nullable, so this line needs no MergedSanadM. Changing it raises no notification.
        /// </summary>
        [Column("dshfg")]
        public long? MergedSanadTitleID { get; set; }
    }
}
