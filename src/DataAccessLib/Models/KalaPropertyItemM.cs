/*
 * Defines a property item: a named attribute with a PropertyTypeEnum value type, a Length, an
 * OrderIndex, and an optional default given either as DefaultValue text or as DefaultListValue.
 * Items holds the allowed KalaListPropertyItemM values, each pointing back through its
 * KalaPropertyItemID. GroupKalaSpacialProperties and KalaSpacialProperties collect the
 * GroupKalaSpacialPropertyM and KalaSpacialPropertyM rows that refer to this item. The Browsable,
 * DisplayName and Description attributes decide which members a property grid shows and with what
 * captions; ID, ValueType and DefaultListValueID are hidden from it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("sxasdfkjsfgjsdkgj")]
    public class KalaPropertyItemM : BaseM
    {
        public KalaPropertyItemM()
        {
            // Items starts as an empty collection so callers can add allowed values at once. The
            // two virtual collections get no such start and remain null until they are assigned or
            // loaded.
            this.Items = new ObservableCollection<KalaListPropertyItemM>();
            this.ID = Guid.NewGuid();
        }

        private Guid _ID;
        [Column("cl1")]
        [Browsable(false)]
        public Guid ID
        {
            get { return _ID; }
            // Unlike the other setters, this one raises no change notification.
            set { _ID = value; }
        }

        private string _Name;
        [Column("cl2")]
        [Browsable(true)]

        [DisplayName("عنوان ویژگی")]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        private PropertyTypeEnum _ValueType;
        [Column("cl3")]
        [Browsable(false)]
        public PropertyTypeEnum ValueType
        {
            get { return _ValueType; }
            set
            {
                if (_ValueType != value)
                {
                    _ValueType = value;
                    RaisePropertyChanged(nameof(ValueType));
                }
            }
        }

        private int _Length;
        [Description("تعیین کنندۀ دقت اعشار برای نوع عددی و طول رشته برای نوع متنی")]
        [Column("cl4")]
        [DisplayName("طول/دقت اعشار")]
        [Browsable(true)]
        public int Length
        {
            get { return _Length; }
            set
            {
                if (_Length != value)
                {
                    _Length = value;
                    RaisePropertyChanged(nameof(Length));
                }
            }
        }

        /// <summary>
        /// Replacing the whole collection raises a notification here. Adding or removing entries is
        /// reported by the ObservableCollection itself, not by this setter.
        /// </summary>
        private ObservableCollection<KalaListPropertyItemM> _Items;
        [Browsable(true)]
        [DisplayName("مقادیر مجاز")]
        public ObservableCollection<KalaListPropertyItemM> Items
        {
            get { return _Items; }
            set
            {
                if (_Items != value)
                {
                    _Items = value;
                    RaisePropertyChanged(nameof(Items));
                }
            }
        }

        private string _DefaultValue;
        [DisplayName("مقدار پیش فرض")]
        [Browsable(true)]
        [Column("cl5")]
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set
            {
                if (_DefaultValue != value)
                {
                    _DefaultValue = value;
                    RaisePropertyChanged(nameof(DefaultValue));
                }
            }
        }

        /// <summary>
        /// This is nullable, so an item with no list default stores null here. DefaultValue and
        /// DefaultListValue share one display caption, so a grid shows both under the same label.
        /// </summary>
        [Column("cl6")]
        [Browsable(false)]
        public Guid? DefaultListValueID { get; set; }

        private KalaListPropertyItemM _DefaultListValue;
        [DisplayName("مقدار پیش فرض")]
        [Browsable(true)]
        [ForeignKey("DefaultListValueID")]
        public KalaListPropertyItemM DefaultListValue
        {
            get { return _DefaultListValue; }
            set
            {
                if (_DefaultListValue != value)
                {
                    _DefaultListValue = value;
                    RaisePropertyChanged(nameof(DefaultListValue));
                }
            }
        }

        private string _ExtraString;
        [Column("cl7")]
        public string ExtraString
        {
            get => this._ExtraString;
            // This setter notifies on every assignment, even of an unchanged string, unlike the
            // comparing setters around it.
            set
            {
                this._ExtraString = value;
                this.RaisePropertyChanged(() => this.ExtraString);
            }
        }

        private int _OrderIndex;
        [Column("cl8")]
        public int OrderIndex
        {
            get { return _OrderIndex; }
            set
            {
                if (_OrderIndex != value)
                {
                    _OrderIndex = value;
                    this.RaisePropertyChanged(nameof(OrderIndex));
                }
            }
        }

        /// <summary>
        /// These are declared virtual and left uninitialized. An EF lazy-loading proxy, if enabled,
        /// can override these getters to load the related rows on first access.
        /// </summary>
        [Browsable(false)]
        public virtual ObservableCollection<GroupKalaSpacialPropertyM> GroupKalaSpacialProperties { get; set; }

        [Browsable(false)]
        public virtual ObservableCollection<KalaSpacialPropertyM> KalaSpacialProperties { get; set; }
    }
}
