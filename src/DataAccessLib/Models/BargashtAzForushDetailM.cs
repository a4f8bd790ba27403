/*
 * Defines a mapped line record of the BaseFactorDetailM kind that points to its header both
 * through an object reference and through a long ID. Both setters notify only on a real change.
 * Neither setter updates the other.
 */
namespace DataAccessLib.Models
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using System.Windows;
    using DataAccessLib.Common;

    [Table("mfkhxd5345ui")]
    public class BargashtAzForushDetailM : BaseFactorDetailM
    {
        private BargashtAzForushM bargashtAzForushTitle;
        private long bargashtAzForushTitleID;

        public BargashtAzForushDetailM()
        {
            // Unlike the other records, the constructor calls only InitializeEntityDefaultValues
            // and does not assign a Guid here.
            this.InitializeEntityDefaultValues();
        
        }

        [Column("fdklghdfk587878")]
        public BargashtAzForushM BargashtAzForushTitle
        {
            get { return this.bargashtAzForushTitle; }
            set
            {
                if (this.bargashtAzForushTitle != value)
                {
                    this.bargashtAzForushTitle = value;
                    this.RaisePropertyChanged("BargashtAzForushTitle");
                }
            }
        }
        [Column("cxvjkhgdfj9112")]
        public long BargashtAzForushTitleID
        {
            get { return this.bargashtAzForushTitleID; }
            set
            {
                // Setting the ID leaves BargashtAzForushTitle as it is, so the object and the ID
                // can differ until something reconciles them.
                if (this.bargashtAzForushTitleID != value)
                {
                    this.bargashtAzForushTitleID = value;
                    this.RaisePropertyChanged("BargashtAzForushTitleID");
                }
            }
        }
    }
}
