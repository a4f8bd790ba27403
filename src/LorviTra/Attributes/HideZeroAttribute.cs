/*
 * Property marker with no data; only its presence on a property matters.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class HideZeroAttribute : Attribute {
        public HideZeroAttribute() {
        }
    }
}
