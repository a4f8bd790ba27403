/*
 * Property marker holding a grouping index; the constructor writes the field directly, and the
 * public setter allows later changes.
 */
using System;

namespace LorviTra.Attributes
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class GroupingIndexAttribute : Attribute
    {
        int _Index;
        public GroupingIndexAttribute(int _Index)
        {
            this._Index = _Index;
        }
        public int Index { get { return _Index; } set { _Index = value; } }
    }
}
