/*
 * Defines a numeric property whose allowed values are a list of DecimalListPropertyItemM, with a
 * decimal precision, a default value, a suffix and a fixed ListOfNumbers value type. It implements
 * ICustomTypeDescriptor so that a property grid sees only the browsable members, ordered by their
 * OrderIndex attribute. Most of the descriptor members forward to TypeDescriptor with
 * noCustomTypeDesc set to true, which reads the class's plain reflected metadata and keeps those
 * calls from looping back into this implementation.
 */
using LorviTra.Attributes;
using LorviTra.Interfaces;
using LorviTra.Models.ReportModels;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace LorviTra.Models
{
    [DefaultProperty("Name")]
    public class ListNumericPropertyM : ViewModelBase, ICustomTypeDescriptor, IPropertyM
    {
        private Guid _ID;
        private int _OrderID;
        private string _Name;
        private int _Length;
        private ObservableCollection<DecimalListPropertyItemM> _DecimalItems;
        private Guid? _DefaultDecimalValue;
        private bool _IsInDesignMode;
        private string _ExtraString;

        /// <summary>
        /// The collection is created here, so DecimalItems is non-null unless something assigns
        /// null later.
        /// </summary>
        public ListNumericPropertyM()
        {
            ID = Guid.NewGuid();
            DecimalItems = new ObservableCollection<DecimalListPropertyItemM>();
        }
        [Browsable(false)]
        public Guid ID { get => _ID; set { _ID = value; } }
        [Browsable(false)]
        public int OrderID { get => _OrderID; set { _OrderID = value; RaisePropertyChanged(() => OrderID); } }
        [Browsable(true)]
        [OrderIndex(1, SortDirectionE.Ascending)]
        [DisplayName("عنوان ویژگی")]
        public string Name { get => _Name; set {
                if (_Name != value)
                {
                    _Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            } }
        [Browsable(true)]
        [OrderIndex(2, SortDirectionE.Ascending)]
        [DisplayName("دقت اعشار")]
        [Description("تعیین کنندۀ دقت اعشار اعداد مجاز")]
        public int Length { get => _Length; set { if (_Length != value) { _Length = value; RaisePropertyChanged(nameof(Length)); } } }
        [DisplayName("اعداد مجاز")]
        [Browsable(true)]
        [OrderIndex(3, SortDirectionE.Ascending)]
        public ObservableCollection<DecimalListPropertyItemM> DecimalItems 
        { get => _DecimalItems; set { if (_DecimalItems != value) { _DecimalItems = value; RaisePropertyChanged(nameof(DecimalItems)); } } }
        [Browsable(true)]
        [OrderIndex(4, SortDirectionE.Ascending)]
        [DisplayName("مقدار پیش فرض")]
        public Guid? DefaultDecimalValue { get => _DefaultDecimalValue; set { if (_DefaultDecimalValue != value) { _DefaultDecimalValue = value; RaisePropertyChanged(nameof(DefaultDecimalValue)); } } }
        [Browsable(false)]
        public bool IsInDesignMode { get => _IsInDesignMode; set { _IsInDesignMode = value; } }

        /// <summary>
        /// This value is fixed for the type, and there is no setter.
        /// </summary>
        [Browsable(false)]
        public PropertyTypeEnum ValueType => PropertyTypeEnum.ListOfNumbers;
        [Browsable(true)]
        [DisplayName("پسوند")]
        public string ExtraString { get => _ExtraString; set { _ExtraString = value; } }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return "";
        }

        public string GetComponentName()
        {
            return null;
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Every descriptor belongs to this instance, so the grid edits the object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// The attribute filter is ignored, so every caller gets the same browsable, ordered set.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// The built-in descriptors are copied into a list first, then filtered to the browsable
        /// ones and sorted by OrderIndex.Index. Only Index is read here, and the SortDirectionE
        /// argument has no effect on the order.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            List<PropertyDescriptor> ls = new List<PropertyDescriptor>();
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(this, true))
            {
                ls.Add(item);
            }
            // Members without OrderIndex, such as ExtraString, get a null key, and a null int?
            // sorts ahead of every number, so ExtraString comes first. The resulting order is
            // ExtraString, Name (1), Length (2), DecimalItems (3), DefaultDecimalValue (4).
            // OrderBy is stable, so entries with equal keys keep the order in which TypeDescriptor
            // returned them.
            foreach (PropertyDescriptor item in ls.Where(w1 => w1.IsBrowsable).OrderBy(o1 => (o1.Attributes[typeof(OrderIndexAttribute)] as OrderIndexAttribute)?.Index))
            {
                result.Add(item);
            }
            return result;
        }
    }
}
