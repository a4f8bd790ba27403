/*
 * Links a GroupKalaM, by its long GroupKalaID, to a KalaPropertyItemM, by its Guid
 * KalaPropertyItemID, and stores per-link settings: an OrderIndex and the IsPrintable and
 * IsVisible flags. The two ID columns are plain auto-properties that raise no change notification.
 * The ForeignKey attributes tie each navigation object to its ID column for the mapping, but
 * neither setter copies a value into the other.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("sxasdfkjsfgjsdgkj")]
    public class GroupKalaSpacialPropertyM : BaseM
    {
        public GroupKalaSpacialPropertyM()
        {
            // Every new instance gets its own key before it is saved, so a row built in code needs
            // no ID assignment. A value read from storage replaces it through the setter.
            this.ID = Guid.NewGuid();
        }

        [Column("cl1")]
        public Guid ID { get; set; }

        [Column("cl2")]
        public long GroupKalaID { get; set; }

        private GroupKalaM _GroupKala;
        [ForeignKey(nameof(GroupKalaID))]
        public GroupKalaM GroupKala
        {
            get => this._GroupKala;
            // Unlike the KalaPropertyItem and OrderIndex setters, this setter and those of
            // IsPrintable and IsVisible notify on every assignment, even when the value is
            // unchanged. They also use the expression overload of RaisePropertyChanged.
            set
            {
                this._GroupKala = value;
                this.RaisePropertyChanged(() => this.GroupKala);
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

        private bool _IsPrintable;
        [Column("cl5")]
        public bool IsPrintable
        {
            get => this._IsPrintable;
            set
            {
                this._IsPrintable = value;
                this.RaisePropertyChanged(() => this.IsPrintable);
            }
        }

        private bool _IsVisible;
        [Column("cl6")]
        public bool IsVisible
        {
            get => this._IsVisible;
            set
            {
                this._IsVisible = value;
                this.RaisePropertyChanged(() => this.IsVisible);
            }
        }

        
    }
}
