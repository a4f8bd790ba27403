/*
 * Marks a property with a default width, a double stored as given with no range check, so zero or
 * negatives pass through.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class DefaultWidthAttribute : Attribute {
        double _Width;
        public double Width {
            get { return _Width; }
            set { _Width = value; }
        }

        public DefaultWidthAttribute(double _Width) {
            this.Width = _Width;
        }
    }
}
