/*
 * Maps one detail row of the BargashtAzKharid kind onto its own table. It adds to
 * BaseFactorDetailM a reference to a BargashtAzKharidM parent object and a long
 * BargashtAzKharidTitleID. Each setter stores the value and calls RaisePropertyChanged only when
 * it differs from the stored one.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("fdklghdfk587878")]
    public class BargashtAzKharidDetailM : BaseFactorDetailM
    {
        public BargashtAzKharidDetailM()
        {
      
        }

        private BargashtAzKharidM _BargashtAzKharidTitle;
        [Column("mfkvcnbvbn985475ui")]
        public BargashtAzKharidM BargashtAzKharidTitle
        {
            get { return _BargashtAzKharidTitle; }
            set
            {
                if (_BargashtAzKharidTitle != value)
                {
                    _BargashtAzKharidTitle = value;
                    this.RaisePropertyChanged(nameof(BargashtAzKharidTitle));
                }
            }
        }

        /// <summary>
        /// This ID is stored apart from the BargashtAzKharidTitle object. Assigning one setter
        /// leaves the other unchanged, so both must be set when the parent changes.
        /// </summary>
        private long _BargashtAzKharidTitleID;
        [Column("mfkvcnbvbn985475u4i")]
        public long BargashtAzKharidTitleID
        {
            get { return _BargashtAzKharidTitleID; }
            set
            {
                if (_BargashtAzKharidTitleID != value)
                {
                    _BargashtAzKharidTitleID = value;
                    this.RaisePropertyChanged(nameof(BargashtAzKharidTitleID));
                }
            }
        }
    }
}
