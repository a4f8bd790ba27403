/*
 * Property marker with no data; whether a property carries it is the whole signal.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class DigitGroupAttribute : Attribute {
        public DigitGroupAttribute() {
        }
    }
}
