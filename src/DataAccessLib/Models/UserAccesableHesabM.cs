/*
 * Join entity that gives a user access to one Hesab row; UserID and HesabID together form the
 * composite key, so each pair occurs once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DataAccessLib.Models
{
    [Table("idrtrdud")]
    public class UserAccesableHesabM : BaseM
    {
        public UserAccesableHesabM() { }

        [ForeignKey("HesabID")]
        public HesabM Hesab { get; set; }

        /// <summary>
        /// Order 0 and 1 set the key order: UserID first, then HesabID.
        /// </summary>
        [Key, Column("rpeoh5idfj", Order = 0)]
        public int UserID { get; set; }
        [ForeignKey("UserID")]
        public UserM User { get; set; }

        [Key, Column("wqt7hehfj", Order = 1)]
        public long HesabID { get; set; }
    }
}
