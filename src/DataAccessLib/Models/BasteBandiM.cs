/*
 * Entity for a named item with a hidden flag and a sort position, keyed by a Guid. Its setters
 * notify bound views; Name does so only when the value actually changes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	[Table("yhmnbvfre")]
    public class BasteBandiM : BaseM
    {
        private string _Name;
        private bool _IsHidden;
        private int _OrderIndex;

        /// <summary>
        /// The unique index makes saving a second row with the same Name fail in the database.
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0")]
        [Index("IX_rgvbbbj", IsUnique = true)]
        public string Name
        {
            get => _Name;
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Column("edfsqmkatyz1")]
        public Guid ID
        {
            get;
            set;
        }

        [Column("wedfghjnbvc")]
        public bool IsHidden
        {
            get => _IsHidden;
            set
            {
                _IsHidden = value;
                RaisePropertyChanged(() => IsHidden);
            }
        }

        [Column("ijhvdc")]
        public int OrderIndex
        {
            get => _OrderIndex;
            set
            {
                _OrderIndex = value;
                RaisePropertyChanged(() => OrderIndex);
            }
        }


        public BasteBandiM()
        {
            // EF6 does not generate Guid keys by default, so each new instance gets its key here.
            // When loading, EF overwrites it with the stored ID.
            ID = Guid.NewGuid();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
