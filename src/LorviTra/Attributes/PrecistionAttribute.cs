/*
 * Property marker carrying a fixed flag, an integer count and an optional property name, all
 * replaceable through setters.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class PrecistionAttribute : Attribute {
        private bool _IsFixed;
        public bool IsFixed {
            get { return _IsFixed; }
            set { _IsFixed = value; }
        }

        private int _Count;
        public int Count {
            get { return _Count; }
            set { _Count = value; }
        }

        private string _PropertyName;
        public string PropertyName {
            get { return _PropertyName; }
            set { _PropertyName = value; }
        }

        /// <summary>
        /// PropertyName defaults to an empty string rather than null, so [Precistion(true, 2)]
        /// stores IsFixed true, Count 2 and PropertyName empty.
        /// </summary>
        public PrecistionAttribute(bool _IsFixed, int _Count, string _PropertyName = "") {
            this.IsFixed = _IsFixed;
            this.Count = _Count;
            this.PropertyName = _PropertyName;
        }
    }
}
