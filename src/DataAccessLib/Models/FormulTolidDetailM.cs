/*
 * Maps one detail row of a FormulTolidTitleM to a table, linked by Guid to that title and by long
 * keys to a KalaM and an AnbarM, with an optional VahedTarkibiM.
 */
using GalaSoft.MvvmLight;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("poknrbjik")]
    public class FormulTolidDetailM : BaseM
    {
        public FormulTolidDetailM()
        {
            // Each new instance gets a fresh Guid key here, so it has an identity before it is
            // ever saved.
            ID = Guid.NewGuid();
        }

        [Column("uq1")]
        public Guid FormulTolidTitleID { get; set; }
        [ForeignKey("FormulTolidTitleID")]
        public virtual FormulTolidTitleM FormulTolidTitle { get; set; }


        [Column("uq2")]
        public Guid ID { get; set; }
        [Column("uq3")]
        public int OrderID { get; set; }
        [Column("uq4")]
        public long KalaID { get; set; }
        [ForeignKey("KalaID")]
        public virtual KalaM Kala { get; set; }
        [Column("uq5")]
        public long AnbarID { get; set; }
        [ForeignKey("AnbarID")]
        public virtual AnbarM Anbar { get; set; }
        [Column("uq6")]
        public decimal Qty { get; set; }
        [Column("uq7")]
        public int?  VahedTarkibiID { get; set; }
        [ForeignKey("VahedTarkibiID")]
        public virtual VahedTarkibiM VahedTarkibi { get; set; }
        [Column("uq8")]
        public bool IsMasraf { get; set; }
        [Column("uq9")]
        public decimal ZaribMasrafMavad { get; set; }
    }
}
