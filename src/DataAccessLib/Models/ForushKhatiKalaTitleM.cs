/*
 * Maps a header row with a long ID and Serial, a required KalaM link, an optional BarnamehDetailM
 * link and DateShamsi and Tozihat strings, owning ForushKhatiKalaDetailM rows that carry
 * ForushKhatiKalaTitleID; IsBaygani, DateBaygani and an optional UserBaygani form a separate
 * group.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xjcbjhsdweu")]
    public class ForushKhatiKalaTitleM : BaseM
    {
        [Column("jbhfskjc")]
        public long ID { get; set; }
        [Column("jbhfjskc")]
        public long Serial { get; set; }
        [Column("jbhsfjkc")]
        public long? OldID { get; set; }
        [ForeignKey("KalaID")]
        public KalaM Kala { get; set; }
        [Column("jbhfsjkc")]
        public long KalaID { get; set; }
        [ForeignKey("BarnamehDetailID")]
        public BarnamehDetailM BarnamehDetail { get; set; }
        [Column("jbfhsjkc")]
        public long? BarnamehDetailID { get; set; }
        [Column("jfbhsjkc")]
        public string DateShamsi { get; set; }
        [Column("jbfhsjck")]
        public string Tozihat { get; set; }
        public virtual List<ForushKhatiKalaDetailM> Details { get; set; }
        public ForushKhatiKalaTitleM()
        {
            

            // The list starts empty rather than null, so callers can add details to a new header
            // without a null check.
            Details = new List<ForushKhatiKalaDetailM>();
        }

        [Column("jfbhscjk")]
        public bool IsBaygani { get; set; }
        [Column("jfbhcsjk")]
        public string DateBaygani { get; set; }
        [ForeignKey("UserBayganiID")]
        public UserM UserBaygani { get; set; }
        [Column("jfbshjck")]
        public int? UserBayganiID { get; set; }
    }
}
