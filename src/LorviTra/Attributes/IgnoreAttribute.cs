/*
 * Property marker with no data; its presence on a property is the only thing it conveys.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class IgnoreAttribute : Attribute {
        public IgnoreAttribute() {
        }
    }
}
