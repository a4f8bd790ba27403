/*
 * Maps one detail row of a FactorKharidM to a database table, adding a parent link to the shared
 * BaseFactorDetailM fields: the FactorTitle object and its FactorTitleID key. Setters raise
 * property-changed only when the value differs.
 */
namespace DataAccessLib.Models
{
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("fuia7aa0lbf")]
    public class FactorKharidDetailM :  BaseFactorDetailM
    {
        public FactorKharidDetailM() : base()
        {
        }

        private FactorKharidM _FactorTitle;
        [Column("f7aa0lbf")]
        public FactorKharidM FactorTitle
        {
            get => _FactorTitle;
            set
            {
                if (_FactorTitle != value)
                {
                    _FactorTitle = value;
                    RaisePropertyChanged();
                }
            }
        }

        private long _FactorTitleID;
        [Column("f7aa0lbzf")]
        public long FactorTitleID
        {
            get => _FactorTitleID;
            set
            {
                // Assigning the same ID twice, say 5 then 5, stores nothing new and raises no
                // notification.
                if (_FactorTitleID != value)
                {
                    _FactorTitleID = value;
                    RaisePropertyChanged();
                }
            }
        }
    }
}
