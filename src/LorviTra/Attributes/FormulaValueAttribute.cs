/*
 * Attaches formula strings to a property: one for the value itself and one each for sum, average,
 * minimum, maximum, first and last. It also carries a flag about converting the returned value to
 * a string. The attribute only stores these values and evaluates none of them; they are plain
 * strings for whatever code reads the attribute.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class FormulaValueAttribute : Attribute {
        string _FormulaValue;
        public string FormulaValue {
            get { return _FormulaValue; }
            set { _FormulaValue = value; }
        }

        string _SumFormulaValue;
        public string SumFormulaValue {
            get { return _SumFormulaValue; }
            set { _SumFormulaValue = value; }
        }

        string _AvgFormulaValue;
        public string AvgFormulaValue {
            get { return _AvgFormulaValue; }
            set { _AvgFormulaValue = value; }
        }

        string _MinFormulaValue;
        public string MinFormulaValue {
            get { return _MinFormulaValue; }
            set { _MinFormulaValue = value; }
        }

        string _MaxFormulaValue;
        public string MaxFormulaValue {
            get { return _MaxFormulaValue; }
            set { _MaxFormulaValue = value; }
        }

        string _FirstFormulaValue;
        public string FirstFormulaValue {
            get { return _FirstFormulaValue; }
            set { _FirstFormulaValue = value; }
        }

        string _LastFormulaValue;
        public string LastFormulaValue {
            get { return _LastFormulaValue; }
            set { _LastFormulaValue = value; }
        }

        /// <summary>
        /// Stored for readers of the attribute; nothing inside the class examines it.
        /// </summary>
        bool _ReturnedValueConvertedToString;
        public bool ReturnedValueConvertedToString {
            get { return _ReturnedValueConvertedToString; }
            set { _ReturnedValueConvertedToString = value; }
        }

        /// <summary>
        /// All eight arguments are required and the first seven are strings, so swapping two of
        /// them still compiles. Null or empty strings are stored as they are. The public setters
        /// also allow named arguments, but only alongside this full positional list.
        /// </summary>
        public FormulaValueAttribute(string _FormulaValue, string _SumFormulaValue, string _AvgFormulaValue, string _MinFormulaValue, string _MaxFormulaValue, string _FirstFormulaValue, string _LastFormulaValue, bool _ReturnedValueConvertedToString) {
            this.FormulaValue = _FormulaValue;
            this.SumFormulaValue = _SumFormulaValue;
            this.AvgFormulaValue = _AvgFormulaValue;
            this.MinFormulaValue = _MinFormulaValue;
            this.MaxFormulaValue = _MaxFormulaValue;
            this.FirstFormulaValue = _FirstFormulaValue;
            this.LastFormulaValue = _LastFormulaValue;
            this.ReturnedValueConvertedToString = _ReturnedValueConvertedToString;
        }
    }
}
