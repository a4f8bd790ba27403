/*
 * Class-level attribute holding an integer indent plus two property names given as plain strings,
 * one for the key and one for the parent key. Unlike the property markers beside it, it targets
 * classes.
 */
using System;

namespace LorviTra.Attributes {
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class HierarchicalModelAttribute : Attribute {
        private int _Indent;
        private string _KeyPropertyName;
        private string _ParentKeyPropertyName;
        /// <summary>
        /// Neither name is checked against the class, so a typo or a renamed property goes
        /// unnoticed here; nameof keeps them in step.
        /// </summary>
        public HierarchicalModelAttribute(int _Indent, string _KeyPropertyName, string _ParentKeyPropertyName) {
            this.Indent = _Indent;
            this.KeyPropertyName = _KeyPropertyName;
            this.ParentKeyPropertyName = _ParentKeyPropertyName;
        }

        public int Indent {
            get { return _Indent; }
            set { _Indent = value; }
        }

        public string KeyPropertyName {
            get { return _KeyPropertyName; }
            set { _KeyPropertyName = value; }
        }

        public string ParentKeyPropertyName {
            get { return _ParentKeyPropertyName; }
            set { _ParentKeyPropertyName = value; }
        }
    }
}
