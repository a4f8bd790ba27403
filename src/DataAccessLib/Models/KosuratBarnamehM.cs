/*
 * Maps one row linked by Guid to a KosuratBarnamehTitleM and by long key to a BarnamehM, with a
 * decimal Fee, Sharh text and two HesabM links.
 */
using GalaSoft.MvvmLight;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("f7a44aktjplmknbff")]
    public class KosuratBarnamehM : BaseM
    {
        public KosuratBarnamehM()
        {
            // A fresh Guid key is set on construction, before any save.
            ID = Guid.NewGuid();
        }
        [Column("krjegfjsa")]
        public Guid ID { get; set; }
        [Column("kjdgsjh")]
        public Guid KosuratBarnamehTitleID { get; set; }
        [ForeignKey("KosuratBarnamehTitleID")]
        public KosuratBarnamehTitleM KosuratBarnamehTitle { get; set; }

        [Column("sdjfhgsh")]
        public decimal Fee { get; set; }
        /// <summary>
        /// With two HesabM links on this type, the ForeignKey attributes are what tell EF which
        /// column backs each navigation.
        /// </summary>
        [Column("wduhs")]
        public long HesabBestankarID { get; set; }
        [ForeignKey("HesabBestankarID")]
        public virtual HesabM HesabBestankar { get; set; }
        
        [Column("jdewhgvc")]
        public string Sharh { get; set; }

        [ForeignKey("HesabID")]
        public HesabM Hesab { get; set; }
        [Column("hsdeafgsjh")]
        public long HesabID { get; set; }

        [Column("ikjuhgfc")]
        public long BarnamehID { get; set; }
        [ForeignKey("BarnamehID")]
        public BarnamehM Barnameh { get; set; }
    }
}
