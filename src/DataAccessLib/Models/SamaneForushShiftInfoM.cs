/*
 * Maps an Entity Framework entity for a shift record that has three UserM relationships: a
 * required owner through UserID, and nullable CloseUserID and ErsalKonandeBeHesabdariID keys. Each
 * time point is stored both as a DateTime and as a string. The two collections list the sale and
 * Tasvieha rows whose keys point back at this shift.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("dsnffrbgyehw")]
    public class SamaneForushShiftInfoM : BaseM
    {
        public SamaneForushShiftInfoM()
        {
            ID = Guid.NewGuid();
        }

        [Column("kjsdf")]
        public Guid ID { get; set; }

        [Column("uygwue")]
        public int UserID { get; set; } //کد کاربر مسئول شیفت

        [ForeignKey("UserID")]
        public UserM User { get; set; }

        [Column("ewiurfyhd")]
        public DateTime DateMiladiStart { get; set; }//زمان
        
        /// <summary>
        /// DateMiladiEnd is nullable while DateMiladiStart is not, so a shift can be saved with a
        /// start time but no end time.
        /// </summary>
        [Column("kjdfhbsd")]
        public DateTime? DateMiladiEnd { get; set; }//زمان

        [Column("oiewurih")]
        public string DateShamsiStart { get; set; }//تاریخ و زمان
        
        [Column("skjdfg")]
        public string DateShamsiEnd { get; set; }//تاریخ و زمان

        [Column("uifgjgj")]
        public bool Closed { get; set; } //بسته شده

        [ForeignKey("CloseUserID")]
        public UserM CloseUser { get; set; }

        [Column("urefhdsjkx")]
        public int? CloseUserID { get; set; } //اپراتوری که بسته

        [Column("weuifhbjds")]
        public bool ErsalBeHesabdariShode { get; set; } //ارسال به حسابداری شده

        [ForeignKey("ErsalKonandeBeHesabdariID")]
        public UserM ErsalKonandeBeHesabdari { get; set; }

        [Column("jcxbvjhgdhs")]
        public int? ErsalKonandeBeHesabdariID { get; set; } //ارسال کننده به حسابداری

        [Column("vcxjvgjh")]
        public DateTime? DateMiladiErsalBeHesabdari { get; set; }//زمان ارسال به حسابداری

        [Column("kmdgbhji")]
        public string DateShamsiErsalBeHesabdari { get; set; }//زمان ارسال به حسابداری

        /// <summary>
        /// These collections are virtual, so EF6 proxies can lazy-load them on first access. The
        /// single-object navigations in this class are not virtual and stay null unless they are
        /// loaded with Include or an explicit load.
        /// </summary>
        public virtual ICollection<SamaneForushFactorForushM> Forushs { get; set; }
        public virtual ICollection<SamaneForushNahveyeTasviehForushM> Tasvieha { get; set; }

    }


}
