/*
 * Describes a numeric property definition with the same shape as the string and list ones. Each
 * instance gets a fresh ID and a hidden OrderID, and Name, Length and a decimal default are shown
 * in a property browser. ValueType is fixed at Number.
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
    public class NumericPropertyM : ViewModelBase, IPropertyM
    {
        private Guid _iD;
        private int _orderId;
        private string _name;
        private int _length;
        private decimal _DefaultDecimalValue;
        private bool _IsInDesignMode;
        private string _extraString;

        public NumericPropertyM()
        {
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
                _orderId = value;
                RaisePropertyChanged(() => OrderID);
            }
        }

        [Browsable(true)]
        [DisplayName("عنوان ویژگی")]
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
        /// Length is an int with its own Description and label here. Nothing in this class limits
        /// DefaultDecimalValue2 by it or applies it to that value.
        /// </summary>
        [Browsable(true)]
        [Description("تعیین کنندۀ دقت اعشار")]
        [DisplayName("دقت اعشار")]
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
        /// The property is named DefaultDecimalValue2 while its field is _DefaultDecimalValue, and
        /// it notifies under DefaultDecimalValue2, so bindings must use that name. Equality ignores
        /// decimal scale, so changing 2.5 to 2.50 raises nothing.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مقدار پیش فرض")]
        public decimal DefaultDecimalValue2
        {
            get => _DefaultDecimalValue;
            set
            {
                if (_DefaultDecimalValue != value)
                {
                    _DefaultDecimalValue = value;
                    RaisePropertyChanged(() => DefaultDecimalValue2);
                }
            }
        }

        [Browsable(false)]
        public bool IsInDesignMode { get => _IsInDesignMode; set => _IsInDesignMode = value; }

        /// <summary>
        /// This is expression-bodied with no setter, so every NumericPropertyM reports Number.
        /// </summary>
        [Browsable(false)]
        public PropertyTypeEnum ValueType => DataAccessLib.Models.PropertyTypeEnum.Number;

        [Browsable(true)]
        [DisplayName("پسوند")]
        public string ExtraString { get => _extraString; set => _extraString = value; }
    }
}
