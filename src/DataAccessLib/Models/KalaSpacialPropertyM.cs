/*
 * Stores the value that one KalaM, keyed by its long KalaID, has for one KalaPropertyItemM, keyed
 * by a Guid. The value is either free Value text or a nullable ListValueID pointing to a
 * KalaListPropertyItemM. The ID columns are plain auto-properties without change notification. The
 * navigation objects and Value call RaisePropertyChanged only when the new value differs from the
 * stored one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("sxasdfkjsfgjskdgj")]
    public class KalaSpacialPropertyM : BaseM
    {
        public KalaSpacialPropertyM()
        {
            // Each new row gets a fresh Guid key in code rather than waiting for storage to assign
            // one.
            this.ID = Guid.NewGuid();
        }

        [Column("cl1")]
        public Guid ID { get; set; }

        [Column("cl2")]
        public long KalaID { get; set; }

        private KalaM _Kala;
        [ForeignKey(nameof(KalaID))]
        public KalaM Kala
        {
            get { return _Kala; }
            set
            {
                if (_Kala != value)
                {
                    _Kala = value;
                    this.RaisePropertyChanged(nameof(Kala));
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


        private string _Value;
        [Column("cl4")]
        public string Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    this.RaisePropertyChanged(nameof(Value));
                }
            }
        }

        /// <summary>
        /// Null means no list entry is chosen. Setting this ID does not clear Value, and setting
        /// ListValue does not update this ID.
        /// </summary>
        [Column("cl5")]
        public Guid? ListValueID { get; set; }

        private KalaListPropertyItemM _ListValue;
        [ForeignKey(nameof(ListValueID))]
        public KalaListPropertyItemM ListValue
        {
            get { return _ListValue; }
            set
            {
                if (_ListValue != value)
                {
                    _ListValue = value;
                    this.RaisePropertyChanged(nameof(ListValue));
                }
            }
        }
    }
}
