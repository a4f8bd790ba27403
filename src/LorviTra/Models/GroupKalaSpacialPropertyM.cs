/*
 * Describes a custom property defined for a product group: its ID, name, value type and two
 * display flags. It derives from ViewModelBase, but none of its setters raise change
 * notifications. The Browsable attributes leave only IsPrintable and IsVisible, under Persian
 * captions, for a property grid to show.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;
using System.ComponentModel;
using System.Windows.Markup;

namespace LorviTra.Models
{
    public class GroupKalaSpacialPropertyM : ViewModelBase
    {
        private Guid _ID;
        private string _Name;
        private bool _IsPrintable;
        private bool _IsVisible;
        private PropertyTypeEnum _ValueType;

        private bool _IsInDesignMode;

        /// <summary>
        /// Each instance starts with a new Guid, so two freshly made properties never share an ID.
        /// </summary>
        public GroupKalaSpacialPropertyM()
        {
            ID = Guid.NewGuid();
        }
        [Browsable(false)]
        public Guid ID { get => _ID; set { _ID = value; } }
        [Browsable(false)]
        public string Name { get => _Name; set { _Name = value; } }
        [Browsable(true)]
        [DisplayName("چاپ در گزارش")]
        public bool IsPrintable { get => _IsPrintable; set { _IsPrintable = value; } }
        [Browsable(true)]
        [DisplayName("نمایش در فرم اصلی")]
        public bool IsVisible { get => _IsVisible; set { _IsVisible = value; } }
        [Browsable(false)]
        public PropertyTypeEnum ValueType { get => _ValueType; set { _ValueType = value; } }
        [Browsable(false)]
        public bool IsInDesignMode { get => _IsInDesignMode; set { _IsInDesignMode = value; } }
    }
}
