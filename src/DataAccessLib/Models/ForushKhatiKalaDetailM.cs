/*
 * Maps a detail row of a ForushKhatiKalaTitleM, adding to the BaseFactorDetailM columns a long
 * link to its title and a long link to a HesabM.
 */
using GalaSoft.MvvmLight;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xjcbjhsdewu")]
    public class ForushKhatiKalaDetailM : BaseFactorDetailM
    {
        [ForeignKey("ForushKhatiKalaTitleID")]
        public virtual ForushKhatiKalaTitleM ForushKhatiKalaTitle { get; set; }
        [Column("usfghusegfj")]
        public long ForushKhatiKalaTitleID { get; set; }

        [ForeignKey("HesabID")]
        public HesabM Hesab { get; set; }
        [Column("ufsghusegfj")]
        public long HesabID { get; set; }
    }
}
