/*
 * Property marker with no data; code reading it checks only whether it is present.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class IsCheckedAttribute : Attribute {
        public IsCheckedAttribute() {
        }
    }
}
