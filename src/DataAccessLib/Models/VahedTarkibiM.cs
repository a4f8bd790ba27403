/*
 * Holds one row of a database table, tying a unit record to a KalaM through both the Kala
 * reference and the KalaID key. It stores a ratio, four FeeForush amounts, and three
 * OlguyeTakhfifMaliatAvarez settings, each paired with a decimal percentage. Most setters compare
 * the new value with the backing field and call RaisePropertyChanged, inherited from BaseM, only
 * when the value differs, so bound views see one notification per real change. The constructor
 * sets ID to -1 and a fresh Guid before any data is assigned. The virtual collection properties
 * expose detail rows of other models, and ToString returns Name for display.
 */
using DataAccessLib.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DataAccessLib.Models
{
    /// <summary>
    /// Maps the class to the named table; the attribute values are used as they stand.
    /// </summary>
    [Table("xlcpaawe14545f7aa0lbg1f")]
    public class VahedTarkibiM : BaseM, IVahed, IFeeForushs
    {
        /// <summary>
        /// Backing fields, one per public property; each property reads and writes only its own
        /// field.
        /// </summary>
        private int _ID;
        private string _Name;
        private decimal _Nesbat;
        private string _Tozihat;
        private decimal _Fee_Forush_1;
        private decimal _Fee_Forush_2;
        private decimal _Fee_Forush_3;
        private decimal _Fee_Forush_4;
        private KalaM _Kala;
        private long _KalaID;
        private OlguyeTakhfifMaliatAvarez _OlguyeTakhfif;
        private decimal _DarsadTakhfif;
        private OlguyeTakhfifMaliatAvarez _OlguyeMaliat;
        private decimal _DarsadMaliat;
        private OlguyeTakhfifMaliatAvarez _OlguyeAvarez;
        private decimal _DarsadAvarez;
        private bool _IsDefault;
        private bool _HiddenInSearch;
        private Guid __identifier;
        private ObservableCollection<FactorKharidDetailM> _FactorKharidDetails;
        private ObservableCollection<AnbarGardaniDetailM> _AnbarGardaniDetails;
        private ObservableCollection<FactorForushDetailM> _FactorForushDetails;
        private ObservableCollection<PishFactorForushDetailM> _PishFactorForushDetails;
        private ObservableCollection<BargashtAzForushDetailM> _BargashtAzForushDetails;
        private ObservableCollection<BargashtAzKharidDetailM> _BargashtAzKharidDetails;
        private ObservableCollection<TolidDetailM> _TolidDetails;
        private ObservableCollection<JabejaiDetailM> _JabejaiDetails;
        /// <summary>
        /// Unlike the other collections this is a plain List, so adding or removing barcodes raises
        /// no collection-changed event.
        /// </summary>
        private List<KalaBarcodeM> _Barcodes;

        /// <summary>
        /// Assigning ID through the property rather than the field raises a PropertyChanged for ID,
        /// because -1 differs from the default 0.
        /// </summary>
        public VahedTarkibiM()
        {
            ID = -1;
            // Each new instance gets its own Guid here; the public setter can overwrite it later.
            _identifier = System.Guid.NewGuid();
        }

        /// <summary>
        /// شماره سریال یا ردیف ثبت شده در برنامه
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0")]
        public int ID
        {
            set
            {
                // The equality guard means that assigning the current value again changes nothing
                // and raises no event.
                if (this._ID != value)
                {
                    this._ID = value;
                    RaisePropertyChanged("ID");
                }
            }

            get
            {
                return this._ID;
            }
        }

        /// <summary>
        /// Order 2 of the unique index IX_dsjkuewfajc, with KalaID as order 1, so uniqueness
        /// applies to the pair. For example, (KalaID 5, "a") and (KalaID 6, "a") may both exist,
        /// but a second (KalaID 5, "a") is rejected by the database.
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f"), Index("IX_dsjkuewfajc", 2, IsUnique = true)]
        public string Name
        {
            set
            {
                // String inequality compares characters, not references, so an equal new string
                // raises nothing, while changing null to an empty string does raise an event.
                if (this._Name != value)
                {
                    this._Name = value;
                    this.RaisePropertyChanged("Name");
                }
            }

            get
            {
                return this._Name;
            }
        }

        /// <summary>
        /// Nesbat
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f1")]
        public decimal Nesbat
        {
            set
            {
                // Decimal comparison ignores scale: 1.0 and 1.00 are equal, so setting 1.00 over
                // 1.0 raises no event and keeps the old scale in the field.
                if (this._Nesbat != value)
                {
                    this._Nesbat = value;
                    this.RaisePropertyChanged("Nesbat");
                }
            }
            get
            {
                return this._Nesbat;
            }
        }

        /// <summary>
        /// توضیحات
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f2")]
        public string Tozihat
        {
            set
            {
                if (this._Tozihat != value)
                {
                    this._Tozihat = value;
                    this.RaisePropertyChanged("Tozihat");
                }
            }
            get
            {
                return this._Tozihat;
            }
        }


        /// <summary>
        /// مبلغ در فروش تعدد مبالغ
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0aa4")]
        public decimal FeeForush1
        {
            // FeeForush1 to FeeForush4 follow the same guarded pattern, each stored in its own
            // column with no link between the four values.
            set
            {
                if (this._Fee_Forush_1 != value)
                {
                    this._Fee_Forush_1 = value;
                    this.RaisePropertyChanged("FeeForush1");
                }
            }
            get
            {
                return this._Fee_Forush_1;
            }
        }

        /// <summary>
        /// مبلغ در فروش تعدد مبالغ
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0aa114")]
        public decimal FeeForush2
        {
            set
            {
                if (this._Fee_Forush_2 != value)
                {
                    this._Fee_Forush_2 = value;
                    this.RaisePropertyChanged("FeeForush2");
                }
            }
            get
            {
                return this._Fee_Forush_2;
            }
        }

        /// <summary>
        /// مبلغ در فروش تعدد مبالغ
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0fs445")]
        public decimal FeeForush3
        {
            set
            {
                if (this._Fee_Forush_3 != value)
                {
                    this._Fee_Forush_3 = value;
                    this.RaisePropertyChanged("FeeForush3");
                }
            }
            get
            {
                return this._Fee_Forush_3;
            }
        }

        /// <summary>
        /// مبلغ در فروش تعدد مبالغ
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1sff")]
        public decimal FeeForush4
        {
            set
            {
                if (this._Fee_Forush_4 != value)
                {
                    this._Fee_Forush_4 = value;
                    this.RaisePropertyChanged("FeeForush4");
                }
            }
            get
            {
                return this._Fee_Forush_4;
            }
        }


        /// <summary>
        /// کالا
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1esfs7f")]
        public KalaM Kala
        {
            set
            {
                // Setting Kala leaves KalaID untouched, and setting KalaID leaves Kala untouched;
                // keeping the two consistent is up to the caller.
                if (this._Kala != value)
                {
                    this._Kala = value;
                    this.RaisePropertyChanged("Kala");
                }
            }
            get
            {
                return this._Kala;
            }
        }


        /// <summary>
        /// Order 1 of the composite unique index shared with Name.
        /// </summary>
        [Column("mfkvvi"), Index("IX_dsjkuewfajc", 1, IsUnique = true)]
        public long KalaID
        {
            get { return _KalaID; }
            set { if (_KalaID != value) { _KalaID = value; RaisePropertyChanged("KalaID"); } }
        }


        [Column("cl6")]
        public OlguyeTakhfifMaliatAvarez OlguyeTakhfif
        {
            get { return _OlguyeTakhfif; }
            // This and the following Olguye and Darsad setters pass the property as an expression
            // instead of a string literal to RaisePropertyChanged.
            set { if (_OlguyeTakhfif != value) { _OlguyeTakhfif = value; RaisePropertyChanged(()=>OlguyeTakhfif); } }
        }

        /// <summary>
        /// No range check is made, so negative percentages or values above 100 are stored as given.
        /// </summary>
        [Column("cl5")]
        public decimal DarsadTakhfif
        {
            get { return _DarsadTakhfif; }
            set { if (_DarsadTakhfif != value) { _DarsadTakhfif = value; RaisePropertyChanged(() => DarsadTakhfif); } }
        }

        [Column("cl4")]
        public OlguyeTakhfifMaliatAvarez OlguyeMaliat
        {
            get { return _OlguyeMaliat; }
            set { if (_OlguyeMaliat != value) { _OlguyeMaliat = value; RaisePropertyChanged(() => OlguyeMaliat); } }
        }

        [Column("cl3")]
        public decimal DarsadMaliat
        {
            get { return _DarsadMaliat; }
            set { if (_DarsadMaliat != value) { _DarsadMaliat = value; RaisePropertyChanged(() => DarsadMaliat); } }
        }

        [Column("cl2")]
        public OlguyeTakhfifMaliatAvarez OlguyeAvarez
        {
            get { return _OlguyeAvarez; }
            set { if (_OlguyeAvarez != value) { _OlguyeAvarez = value; RaisePropertyChanged(() => OlguyeAvarez); } }
        }

        [Column("cl1")]
        public decimal DarsadAvarez
        {
            get { return _DarsadAvarez; }
            set { if (_DarsadAvarez != value) { _DarsadAvarez = value; RaisePropertyChanged(() => DarsadAvarez); } }
        }

        /// <summary>
        /// Nothing in this class clears IsDefault on other units of the same KalaM when it is set
        /// to true here.
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1fsdfs8578f")]
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { if (_IsDefault != value) { _IsDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// Unlike the other setters this one has no equality guard, so every assignment raises
        /// PropertyChanged, even when the value is unchanged.
        /// </summary>
        [Column("jdafgsjhsfouasofcl")]
        public bool HiddenInSearch { get => _HiddenInSearch; set { _HiddenInSearch = value; RaisePropertyChanged(() => HiddenInSearch); } }

        /// <summary>
        /// Mapped to its own column; its setter raises no change notification.
        /// </summary>
        [Column("edfsqmkatyz1")]
        public Guid _identifier { get => __identifier; set => __identifier = value; }

        /// <summary>
        /// None of these collections is created in the constructor, so they stay null until
        /// assigned, and callers must check before enumerating. Their setters raise no
        /// notifications, and being virtual they can be overridden by a derived type.
        /// </summary>
        public virtual ObservableCollection<FactorKharidDetailM> FactorKharidDetails { get => _FactorKharidDetails; set => _FactorKharidDetails = value; }
        public virtual ObservableCollection<AnbarGardaniDetailM> AnbarGardaniDetails { get => _AnbarGardaniDetails; set => _AnbarGardaniDetails = value; }
        public virtual ObservableCollection<FactorForushDetailM> FactorForushDetails { get => _FactorForushDetails; set => _FactorForushDetails = value; }
        public virtual ObservableCollection<PishFactorForushDetailM> PishFactorForushDetails { get => _PishFactorForushDetails; set => _PishFactorForushDetails = value; }
        public virtual ObservableCollection<BargashtAzForushDetailM> BargashtAzForushDetails { get => _BargashtAzForushDetails; set => _BargashtAzForushDetails = value; }
        public virtual ObservableCollection<BargashtAzKharidDetailM> BargashtAzKharidDetails { get => _BargashtAzKharidDetails; set => _BargashtAzKharidDetails = value; }
        public virtual ObservableCollection<TolidDetailM> TolidDetails { get => _TolidDetails; set => _TolidDetails = value; }
        public virtual ObservableCollection<JabejaiDetailM> JabejaiDetails { get => _JabejaiDetails; set => _JabejaiDetails = value; }
        public virtual List<KalaBarcodeM> Barcodes { get => _Barcodes; set => _Barcodes = value; }

        /// <summary>
        /// Returns null when Name has never been set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
