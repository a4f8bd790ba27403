/*
 * Defines a row whose columns are decided at run time, plus two drop-down converters. The row
 * keeps its columns in a name-keyed dictionary, raises PropertyChanged on each write, and through
 * GetProperties shows declared and dynamic columns together to descriptor-based consumers, with
 * attributes added per column by SetAttribute. Each converter offers a fixed, exclusive list of
 * choices for one column by reading the row's '<column>_ListPropertyItems' member, so that list
 * must be stored on the row under that name before the column's choices are requested. The Hesab
 * converter does the same against DynamicHesabRowM.
 */
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;

namespace LorviTra.Models;

public class DynamicKalaRowM : DynamicObject, ICustomTypeDescriptor, INotifyPropertyChanged
{
    #region Fields
    /// <summary>
    /// Extra attributes per dynamic column; they only appear for names that also hold a value.
    /// </summary>
    Dictionary<string, List<Attribute>> Attr;
    /// <summary>
    /// Dynamic column values keyed by member name; null values are allowed.
    /// </summary>
    Dictionary<string, object> AvailableProperties;
    #endregion

    /// <summary>
    /// The five fixed fields of a production-formula name ([F1]..[F5]) and the row's special
    /// property values ([S..]).
    /// </summary>
    public int? F1 { get; set; }
    public int? F2 { get; set; }
    public int? F3 { get; set; }
    public int? F4 { get; set; }
    public int? F5 { get; set; }
    public List<KalaSpacialPropertyM> KalaPropertyValues { get; set; } = new List<KalaSpacialPropertyM>();

    #region ***** متد ها ******
    public override IEnumerable<string> GetDynamicMemberNames()
    {
        // Returns a copy of the keys rather than a live view of the dictionary.
        return AvailableProperties.Select((s1) => s1.Key).ToList();
    }
    protected void OnPropertyChanged(string PropName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(PropName));
    }
    #endregion

    #region ******* رویداد ******
    /// <summary>
    /// رویدادی که بعد ا تغیر فیلدی از لیست آیتم باعث ایجاد آن می شود
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region Tryies
    public override bool TryGetMember(GetMemberBinder binder, out object result)
    {
        // Returning false for an unknown name leaves the dynamic binder to handle the missing
        // member.
        return AvailableProperties.TryGetValue(binder.Name, out result);
    }
    /// <summary>
    /// String-keyed read used by MyCustomKalaListPropertyTypeConverter, where the member name is
    /// built at run time.
    /// </summary>
    public bool TryGetMember(string PropertyName, out object result)
    {
        return AvailableProperties.TryGetValue(PropertyName, out result);
    }
    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
        // Adds or overwrites the entry, then notifies; the event is raised even when the value is
        // unchanged, and true is always returned.
        AvailableProperties[binder.Name] = value;
        OnPropertyChanged(binder.Name);
        return true;
    }
    public bool TrySetMember(string PropertyName, object value)
    {
        AvailableProperties[PropertyName] = value;
        OnPropertyChanged(PropertyName);
        return true;
    }
    #endregion

    #region ~~~ سایر متد ها ~~~

    /// <summary>
    /// No duplicate check: the same attribute can end up in the list twice.
    /// </summary>
    public void SetAttribute(string PropertyName, Attribute _Attribute)
    {
        if (Attr.ContainsKey(PropertyName))
        {
            Attr[PropertyName].Add(_Attribute);
        }
        else
        {
            Attr[PropertyName] = new List<Attribute>() { { _Attribute } };
        }
    }
    #endregion

    #region ICustomTypeDescriptor
    public PropertyDescriptorCollection GetProperties()
    {
        // TypeDescriptor.GetProperties with true bypasses this class's own ICustomTypeDescriptor,
        // so the call does not re-enter this method; it returns the declared members F1..F5 and
        // KalaPropertyValues.
        List<PropertyDescriptor> rslt = new List<PropertyDescriptor>();
        //เพิ่ม properties ของ TypeDescriptor ก่อน
        foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(this, true))
        {
            rslt.Add(item);
        }
        //แล้วค่อยเพิ่ม dynamic properties
        foreach (var propName in GetDynamicMemberNames())
        {
            // The type comes from the current value, so a null value gives a null type and the
            // reported type follows whatever was last stored; attributes are null when none were
            // set.
            rslt.Add(new CustomPropertyDescriptor(propName, AvailableProperties[propName]?.GetType(), typeof(DynamicKalaRowM), ((Attr?.ContainsKey(propName) ?? false) ? Attr[propName]?.ToArray() : null)));
        }
        return new PropertyDescriptorCollection(rslt.ToArray());
    }

    /// <summary>
    /// A null or empty attribute array keeps every property.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
        // Declared and dynamic properties, kept when they carry every requested attribute.
        return new PropertyDescriptorCollection(GetProperties().Cast<PropertyDescriptor>()
            .Where(p => attributes == null || attributes.All(a => p.Attributes.Contains(a))).ToArray());
    }

    public AttributeCollection GetAttributes()
    {
        return TypeDescriptor.GetAttributes(this, true);
    }

    public string GetClassName()
    {
        return TypeDescriptor.GetClassName(this, true);
    }

    public string GetComponentName()
    {
        return TypeDescriptor.GetComponentName(this, true);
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
        return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }

    public EventDescriptorCollection GetEvents()
    {
        return TypeDescriptor.GetEvents(this, true);
    }

    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
        return TypeDescriptor.GetEvents(this, attributes, true);
    }

    public object GetPropertyOwner(PropertyDescriptor pd)
    {
        return this;
    }
    #endregion

    #region ******* سازنده ********
    public DynamicKalaRowM()
    {
        Attr = new Dictionary<string, List<Attribute>>();
        // Both dictionaries are used without null checks, so they are created before anything else
        // can touch the row.
        AvailableProperties = new Dictionary<string, object>();
    }
    #endregion
}
/// <summary>
/// The converter
/// </summary>
public class MyCustomKalaListPropertyTypeConverter : TypeConverter
{
    #region Fields
    string SelectedProperty;
    #endregion

    #region ******* سازنده ********
    /// <summary>
    /// Initializes a new instance of the <see cref="MyCustomKalaListPropertyTypeConverter"/> class.
    /// </summary>
    public MyCustomKalaListPropertyTypeConverter()
    {
        SelectedProperty = string.Empty;


    }
    #endregion

    #region overrides
    /// <summary>
    /// True tells consumers that only the listed values are valid, not free text.
    /// </summary>
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;
    }
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        object tmpRow;
        // Example: for a column named Color the choices are read from the row member
        // Color_ListPropertyItems. If that member is missing or is not a
        // List<KalaListPropertyItemM>, a null collection is passed on; if context.Instance is not
        // a DynamicKalaRowM the as-cast gives null and the call throws.
        var a1 = (context.Instance as DynamicKalaRowM).TryGetMember(context.PropertyDescriptor.Name + "_ListPropertyItems", out tmpRow) ? tmpRow : null;
        return new StandardValuesCollection(a1 as System.Collections.Generic.List<KalaListPropertyItemM>);
    }
    #endregion
}
/// <summary>
/// The converter
/// </summary>
public class MyCustomHesabListPropertyTypeConverter : TypeConverter
{
    #region Fields
    string SelectedProperty;
    #endregion

    #region ******* سازنده ********
    /// <summary>
    /// Initializes a new instance of the <see cref="MyCustomHesabListPropertyTypeConverter"/> class.
    /// </summary>
    public MyCustomHesabListPropertyTypeConverter()
    {
        SelectedProperty = string.Empty;


    }
    #endregion

    #region overrides
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;
    }
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        object tmpRow;
        // Same lookup as the Kala converter, but the instance must be a DynamicHesabRowM and the
        // stored value a List<HesabListPropertyItemM>, else a null collection results.
        var a1 = (context.Instance as DynamicHesabRowM).TryGetMember(context.PropertyDescriptor.Name + "_ListPropertyItems", out tmpRow) ? tmpRow : null;
        return new StandardValuesCollection(a1 as System.Collections.Generic.List<HesabListPropertyItemM>);
    }
    #endregion
}
