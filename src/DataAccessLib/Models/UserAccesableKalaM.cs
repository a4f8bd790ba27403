/*
 * Join entity that gives a user access to one Kala row; UserID and KalaID together form the
 * composite key, so each pair occurs once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DataAccessLib.Models
{
    [Table("sdlkhdssd")]
    public class UserAccesableKalaM : BaseM
    {
        public UserAccesableKalaM() { }

        [ForeignKey("KalaID")]
        public KalaM Kala { get; set; }

        /// <summary>
        /// Order 0 and 1 set the key order: UserID first, then KalaID.
        /// </summary>
        [Key, Column("arpeoidfj", Order = 0)]
        public int UserID { get; set; }
        [ForeignKey("UserID")]
        public UserM User { get; set; }

        [Key, Column("wqtedehfj", Order = 1)]
        public long KalaID { get; set; }
    }
}
