/*
 * Describes a text property definition in the same layout as its numeric and list siblings, with a
 * string default and ValueType fixed at String.
 */
namespace LorviTra.Models
{
    using LorviTra.Attributes;
    using LorviTra.Interfaces;
    using DataAccessLib.Models;
    using GalaSoft.MvvmLight;
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [DefaultProperty("Name")]
    public class StringPropertyM : ViewModelBase, IPropertyM
    {
        private Guid _iD;
        private int _orderId;
        private string _name;
        private int _length;
        private string _DefaultStringValue;
        private bool _IsInDesignMode;
        private string _extraString;

        public StringPropertyM()
        {
            // Each new instance draws its own Guid. The setter, which raises nothing, is the only
            // way to replace it.
            ID = Guid.NewGuid();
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
            set
            {
                // There is no equality check here, so every assignment notifies, even one that
                // repeats the current order.
                _orderId = value;
                RaisePropertyChanged(() => OrderID);
            }
        }

        [DisplayName("عنوان ویژگی")]
        [Browsable(true)]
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

        /// <summary>
        /// Length is only stored; the class never trims DefaultStringValue2 or checks it against
        /// this length.
        /// </summary>
        [DisplayName("طول متن")]
        [Description("تعیین کنندۀ حداکثر طول مجاز برای متن")]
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

        /// <summary>
        /// This is named DefaultStringValue2 over the field _DefaultStringValue and notifies under
        /// that name. Strings are compared by content, so assigning an equal string raises nothing,
        /// while null and an empty string count as different.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مقدار پیش فرض")]
        public string DefaultStringValue2
        {
            get => _DefaultStringValue;
            set
            {
                if (_DefaultStringValue != value)
                {
                    _DefaultStringValue = value;
                    RaisePropertyChanged(() => DefaultStringValue2);
                }
            }
        }

        [Browsable(false)]
        public bool IsInDesignMode { get => _IsInDesignMode; set => _IsInDesignMode = value; }

        [Browsable(false)]
        public PropertyTypeEnum ValueType => DataAccessLib.Models.PropertyTypeEnum.String;

        /// <summary>
        /// This has a plain setter with no change notification.
        /// </summary>
        [Browsable(true)]
        [DisplayName("پسوند")]
        public string ExtraString { get => _extraString; set => _extraString = value; }
    }
}
