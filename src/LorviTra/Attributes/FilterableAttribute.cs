/*
 * Marks a property as filterable with an integer order position; nothing is checked, so duplicate
 * or negative positions are accepted.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class FilterableAttribute : Attribute {
        int _OrderIndex;
        public int OrderIndex {
            get { return _OrderIndex; }
            set { _OrderIndex = value; }
        }
        public FilterableAttribute(int _OrderIndex) {
            this.OrderIndex = _OrderIndex;
        }
    }
}
