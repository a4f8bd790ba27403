/*
 * Describes one named property of a component for the System.ComponentModel type-descriptor
 * machinery. When the component type declares a public property of that name, it reads and writes
 * it through reflection. Otherwise it uses a DynamicObject's member binder.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;

namespace LorviTra.Models
{
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private Type _componentType;
        private Type _type;
        private string _propertyName;
        public CustomPropertyDescriptor(string propertyName, Type propertyType, Type componentType, Attribute[] attrs)
            : base(propertyName, attrs)
        {

            this._propertyName = propertyName;
            this._componentType = componentType;
            this._type = propertyType;
        }

        /// <summary>
        /// Every component is reported as writable and resettable, and ResetValue simply passes
        /// null to SetValue.
        /// </summary>
        public override bool IsReadOnly { get { return false; } }

        public override Type ComponentType { get { return _componentType; } }

        public override Type PropertyType { get { return _type; } }

        public override bool CanResetValue(object component) { return true; }

        public override void ResetValue(object component) { SetValue(component, null); }

        public override bool ShouldSerializeValue(object component) { return true; }

        /// <summary>
        /// Reflection is tried first. If the property is missing or its value is null, the member
        /// is looked up dynamically, which requires the component to be a DynamicObject or the cast
        /// throws. A declared property holding null therefore still reaches TryGetMember, and a
        /// failed lookup returns null.
        /// </summary>
        public override object GetValue(object component)
        {
            object objA = this._componentType.GetProperty(this._propertyName)?.GetValue(component, null);
            if (objA != null) return objA;
            else
            {
                object value;
                GetMemberBinder binder = (GetMemberBinder)Binder.GetMember(CSharpBinderFlags.None, this._propertyName, component.GetType(), new CSharpArgumentInfo[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) });
                if (!((DynamicObject)component).TryGetMember(binder, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// Mirrors GetValue: a declared property is set through reflection, otherwise TrySetMember
        /// is called. Its bool result is not checked, so a refused dynamic set passes silently.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            if (this._componentType.GetProperty(this._propertyName) != null)
            {
                this._componentType.GetProperty(this._propertyName).SetValue(component, value, null);
            }
            else
            {
                SetMemberBinder binder = (SetMemberBinder)Binder.SetMember(CSharpBinderFlags.None, this._propertyName, component.GetType(), new CSharpArgumentInfo[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) });
                ((DynamicObject)component).TrySetMember(binder, value);
            }

        }
    }
}
