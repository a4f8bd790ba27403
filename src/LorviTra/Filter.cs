/*
 * Describes a filter as a property name, an operation and a value, each a plain read-write
 * property over a private field with no validation.
 */
namespace LorviTra
{
    public class Filter<T>
    {
        private string _propertyName;

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        private Op _operation;

        public Op Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        private object _value;
        
        /// <summary>
        /// Typed as object, so any value, including null, is accepted.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    
}
