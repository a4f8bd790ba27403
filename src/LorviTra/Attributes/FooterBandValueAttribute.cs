/*
 * Attaches a footer-band string to a property; the value is stored unchanged, null included, and
 * the setter can replace it.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class FooterBandValueAttribute : Attribute {
        string _Value;
        public string Value {
            get { return _Value; }
            set { _Value = value; }
        }

        public FooterBandValueAttribute(string _Value) {
            this.Value = _Value;
        }
    }
}
