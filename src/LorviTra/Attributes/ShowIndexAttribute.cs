/*
 * Property marker holding an integer index; values are stored unchecked, so gaps, duplicates and
 * negatives are kept as given.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class ShowIndexAttribute : Attribute {
        int _Index;
        public int Index {
            get { return _Index; }
            set { _Index = value; }
        }
        public ShowIndexAttribute(int _Index) {
            this.Index = _Index;
        }
    }
}
