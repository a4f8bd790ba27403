/*
 * Describes a list-of-strings property definition for a property browser. Name, Length,
 * StringItems and DefaultStringValue carry DisplayName labels and OrderIndex numbers 1 to 4, while
 * ID, OrderID, IsInDesignMode and ValueType are hidden with Browsable(false). A new instance gets
 * a fresh ID and an empty StringItems collection, and ValueType always reports ListOfStrings.
 */
namespace LorviTra.Models
{
    using LorviTra.Attributes;
    using LorviTra.Interfaces;
    using DataAccessLib.Models;
    using GalaSoft.MvvmLight;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [DefaultProperty("Name")]
    public class ListStringPropertyM : ViewModelBase, IPropertyM
    {
        private Guid _iD;
        private int _orderId;
        private string _name;
        private int _length;
        private ObservableCollection<StringListPropertyItemM> _StringItems;
        private Guid? _DefaultStringValue;
        private bool _IsInDesignMode;
        private string _extraString;

        public ListStringPropertyM()
        {
            // Each instance gets its own Guid, so two new definitions never share an ID. A caller
            // can overwrite it through the setter, which raises no notification.
            ID = Guid.NewGuid();
            StringItems = new ObservableCollection<StringListPropertyItemM>();
        }

        [Browsable(false)]
        public System.Guid ID
        {
            get => _iD;
            set => _iD = value;
        }

        [Browsable(false)]
        public int OrderID
        {
            get => _orderId;
            // Unlike Name, this setter has no equality check, so reassigning the same OrderID
            // still raises PropertyChanged.
            set
            {
                _orderId = value;
                RaisePropertyChanged(() => OrderID);
            }
        }

        [DisplayName("عنوان ویژگی")]
        [Browsable(true)]
        [OrderIndex(1)]
        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        [Description("تعیین کنندۀ حداکثر طول مجاز برای مقادیر لیست")]
        [DisplayName("طول متن")]
        [OrderIndex(2)]
        [Browsable(true)]
        public int Length
        {
            get => _length;
            set
            {
                if (_length != value)
                {
                    _length = value;
                    RaisePropertyChanged(() => Length);
                }
            }
        }

        [DisplayName("مقادیر مجاز")]
        [OrderIndex(3)]
        [Browsable(true)]
        public ObservableCollection<StringListPropertyItemM> StringItems
        {
            get => _StringItems;
            set
            {
                // This compares references, so assigning the same collection raises nothing.
                // Adding or removing items never passes through here, because the
                // ObservableCollection reports those changes itself.
                if (_StringItems != value)
                {
                    _StringItems = value;
                    RaisePropertyChanged(() => StringItems);
                }
            }
        }

        /// <summary>
        /// This is typed as Guid?, the same type as each StringListPropertyItemM ID except that it
        /// may be null. With lifted equality, null to null raises nothing, while null to any Guid
        /// notifies.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DisplayName("مقدار پیش فرض")]
        [OrderIndex(4)]
        public Guid? DefaultStringValue
        {
            get => _DefaultStringValue;
            set
            {
                if (_DefaultStringValue != value)
                {
                    _DefaultStringValue = value;
                    RaisePropertyChanged(() => DefaultStringValue);
                }
            }
        }

        [Browsable(false)]
        public bool IsInDesignMode { get => _IsInDesignMode; set => _IsInDesignMode = value; }

        [Browsable(false)]
        public PropertyTypeEnum ValueType => DataAccessLib.Models.PropertyTypeEnum.ListOfStrings;

        /// <summary>
        /// ExtraString, like ID and IsInDesignMode, has a plain setter, so a change made in code
        /// raises no PropertyChanged.
        /// </summary>
        [Browsable(true)]
        [DisplayName("پسوند")]
        public string ExtraString { get => _extraString; set => _extraString = value; }
    }
}
