/*
 * Property marker holding an item header name, a group header name and a group index; the
 * constructor sets only the item header.
 */
using System;

namespace LorviTra.Attributes
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class TitleAttribute : Attribute {
        String _ItemHeaderName;
        String _GroupHeaderName;
        int _GroupIndex;

        public String ItemHeaderName {
            get { return _ItemHeaderName; }
            set { _ItemHeaderName = value; }
        }

        public String GroupHeaderName
        {
            get { return _GroupHeaderName; }
            set { _GroupHeaderName = value; }
        }

        public int GroupIndex
        {
            get { return _GroupIndex; }
            set { _GroupIndex = value; }
        }

        public TitleAttribute(String _ItemHeaderName) {
            // GroupIndex starts at -1 rather than 0, so a title with no group set can be told
            // apart from group 0; GroupHeaderName stays null unless assigned by name.
            this.GroupIndex = -1;
            this.ItemHeaderName = _ItemHeaderName;
        }
    }
}
