/*
 * Maps an Entity Framework entity onto a table through attributes, tying it to one UserM and one
 * HesabM by non-nullable, and so required, foreign keys, and holding display, POS and limit
 * settings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace DataAccessLib.Models
{
    [Table("eqkjsfgsdhj")]
    public class SamaneForushHesabhayeMojazTasviehM : BaseM
    {
        /// <summary>
        /// When EF loads a row, it runs this constructor and then overwrites ID with the stored
        /// key, so the generated Guid is kept only for objects created in code.
        /// </summary>
        public SamaneForushHesabhayeMojazTasviehM()
        {
            ID = Guid.NewGuid();
        }

        [Column("ofgvsdi")]
        public Guid ID { get; set; }

        [ForeignKey("UserID")] public UserM User { get; set; }
        [Column("ouvjiosx")] public int UserID { get; set; }

        [ForeignKey("HesabID")] public HesabM Hesab { get; set; }
        [Column("jzkdfsj")] public Int64 HesabID { get; set; }

        [Column("ekfgwshj")] public bool IsDirectPos { get; set; }
        [Column("ekjwghkjw")] public string PosIP { get; set; }
        [Column("ifgsjkdjsk")] public string Title { get; set; }
        [Column("kjfgsdhjk")] public int OrderID { get; set; }
        [Column("hjdsgghj")] public int Icon { get; set; }

        [Column("dshfgsdh")]
        public decimal MaximumValue { get; set; }


        [Column("iuefgsdiud")] public bool IsMabdaTabadolNaghdinegi { get; set; }

        [Column("esjghd")]
        public decimal MaximumTabadolNaghdinegiValue { get; set; }
    }


}
