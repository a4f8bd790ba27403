/*
 * Keeps a row whose columns are decided at run time: values sit in a name-keyed dictionary reached
 * through dynamic member access or the string-based Try methods, and each write raises
 * PropertyChanged with the column name. GetProperties joins the class's declared properties with
 * one descriptor per stored name, so descriptor-based consumers see fixed and dynamic columns
 * together, with attributes gathered beforehand by SetAttribute. The other ICustomTypeDescriptor
 * members pass through to TypeDescriptor's default handling.
 */
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;

namespace LorviTra.Models;

public class DynamicHesabRowM : DynamicObject, ICustomTypeDescriptor, INotifyPropertyChanged
{
    #region Fields
    /// <summary>
    /// Extra attributes per dynamic column; a list only surfaces for names that also hold a value
    /// in AvailableProperties.
    /// </summary>
    Dictionary<string, List<Attribute>> Attr;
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
    public List<HesabSpacialPropertyM> HesabPropertyValues { get; set; } = new List<HesabSpacialPropertyM>();

    /// <summary>
    /// The naming formula of the row; the first one, when set, is used before the second.
    /// </summary>
    public string FormulMohasebehDynamicHesabball { get; set; }
    public string FormulMohasebehDynamicHesab { get; set; }

    #region ***** متد ها ******
    public override IEnumerable<string> GetDynamicMemberNames()
    {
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
        // An unknown name returns false, leaving the dynamic binder to handle the missing member.
        return AvailableProperties.TryGetValue(binder.Name, out result);
    }
    public bool TryGetMember(string PropertyName, out object result)
    {
        // String-keyed read; MyCustomHesabListPropertyTypeConverter uses it to fetch the
        // '<column>_ListPropertyItems' member.
        return AvailableProperties.TryGetValue(PropertyName, out result);
    }
    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
        // Adds the name on first write and overwrites it after; the event fires even when the
        // value is unchanged, and true is always returned.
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
    /// No duplicate check: adding the same attribute twice keeps both in the list.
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
        // Passing true to TypeDescriptor.GetProperties skips this object's own
        // ICustomTypeDescriptor, which would otherwise call back into this method without end; it
        // yields the declared members such as F1..F5 and the formula strings.
        List<PropertyDescriptor> rslt = new List<PropertyDescriptor>();
        //เพิ่ม properties ของ TypeDescriptor ก่อน
        foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(this, true))
        {
            rslt.Add(item);
        }
        //แล้วค่อยเพิ่ม dynamic properties
        foreach (var propName in GetDynamicMemberNames())
        {
            // A null value gives a null property type; the attribute array is null when no
            // attribute was set for the name.
            rslt.Add(new CustomPropertyDescriptor(propName, AvailableProperties[propName]?.GetType(), typeof(DynamicKalaRowM), ((Attr?.ContainsKey(propName) ?? false) ? Attr[propName]?.ToArray() : null)));
        }
        return new PropertyDescriptorCollection(rslt.ToArray());
    }

    /// <summary>
    /// A null or empty attribute array keeps every property, as All over no attributes is true.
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
    public DynamicHesabRowM()
    {
        // Every Try method and GetProperties index these dictionaries without a null check, so
        // they are created here first.
        Attr = new Dictionary<string, List<Attribute>>();
        AvailableProperties = new Dictionary<string, object>();
    }
    #endregion
}
