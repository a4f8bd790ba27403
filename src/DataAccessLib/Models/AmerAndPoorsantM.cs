/*
 * Entity Framework entity that links one Hesab row to one Barnameh row by long foreign keys and
 * stores a decimal Darsad for the pair. Its Guid key, found through the ID naming convention, is
 * made in the constructor.
 */
namespace DataAccessLib.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("sjdhfgjyhskjas")]
    public  class AmerAndPoorsantM : BaseM
    {
        public AmerAndPoorsantM()
        {
            this.ID = Guid.NewGuid();
        }
       
        [Column("dfjsjhdgfjsh")]
        public long HesabID { get; set; }
        [ForeignKey("HesabID")]
        public HesabM Hesab { get; set; }

        [Column("sjhgtrf")]
        public Guid ID { get; set; }

        [Column("dfgskdfjgdk")]
        public decimal Darsad { get; set; }
        
      
        [ForeignKey("BarnamehID")]
        public BarnamehM Barnameh { get; set; }

        [Column("kjadfghjd")]
        public long BarnamehID { get; set; }
    }
}
