/*
 * Stores one allowed value of a list-type property item: the Value text, the KalaPropertyItemID
 * Guid of the KalaPropertyItemM it belongs to, and its OrderIndex among that item's values. A new
 * Guid ID is made in the constructor, so each instance is keyed before it is saved.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("sxasdfkjsfgjdsgkj")]
    public class KalaListPropertyItemM : BaseM
    {
        public KalaListPropertyItemM()
        {
            this.ID = Guid.NewGuid();
        }

        [Column("cl1")]
        public Guid ID { get; set; }

        private string _Value;
        [Column("cl2")]
        public string Value
        {
            get { return _Value; }
            set
            {
                // String inequality compares text, so assigning an equal string raises no
                // notification. Null and an empty string count as different.
                if (_Value != value)
                {
                    _Value = value;
                    this.RaisePropertyChanged(nameof(Value));
                }
            }
        }

        [Column("cl3")]
        public Guid KalaPropertyItemID { get; set; }

        private KalaPropertyItemM _KalaPropertyItem;
        [ForeignKey(nameof(KalaPropertyItemID))]
        public KalaPropertyItemM KalaPropertyItem
        {
            get { return _KalaPropertyItem; }
            set
            {
                if (_KalaPropertyItem != value)
                {
                    _KalaPropertyItem = value;
                    this.RaisePropertyChanged(nameof(KalaPropertyItem));
                }
            }
        }

        private int _OrderIndex;
        [Column("cl4")]
        public int OrderIndex
        {
            get { return _OrderIndex; }
            set
            {
                if (_OrderIndex != value)
                {
                    _OrderIndex = value;
                    this.RaisePropertyChanged(nameof(OrderIndex));
                }
            }
        }

        /// <summary>
        /// Unlike the other members, this collection has no Column or ForeignKey attribute and is
        /// not created in the constructor. It stays null until something assigns it.
        /// </summary>
        private ObservableCollection<KalaSpacialPropertyM> _KalaSpacialPropertyValues;
        public ObservableCollection<KalaSpacialPropertyM> KalaSpacialPropertyValues
        {
            get { return _KalaSpacialPropertyValues; }
            set
            {
                if (_KalaSpacialPropertyValues != value)
                {
                    _KalaSpacialPropertyValues = value;
                    RaisePropertyChanged(nameof(KalaSpacialPropertyValues));
                }
            }
        }
    }
}
