/*
 * Tags any element with a string ID; AllowMultiple is false, so a second identifier on the same
 * element fails to compile.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = false)]
    public class IdentifierAttribute : Attribute {
        string _ID;
        public string ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public IdentifierAttribute(string _ID) {
            this.ID = _ID;
        }
    }
}
