/*
 * Property marker with one integer index that cannot change after construction; AllowMultiple lets
 * one property carry several indexes.
 */
using System;

namespace LorviTra.Attributes
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class DefaultSMSMobNumberAttribute : Attribute
    {
        int _index;
        public DefaultSMSMobNumberAttribute(int _index)
        {
            this._index = _index;
        }
        public int Index { get { return _index; } }

        
    }
}
