/*
 * Marker with no data, allowed on any kind of element but at most once per element.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = false)]
    public class IsDateShamsiAttribute : Attribute {
        public IsDateShamsiAttribute() {
        }
    }
}
