/*
 * Maps an Entity Framework entity that holds a fee, card details, identifiers and operation dates.
 * It is tied by required keys to a HesabM and a SamaneForushShiftInfoM, and optionally to a
 * SamaneForushFactorForushM. Rows here are what the shift's Tasvieha collection gathers through
 * ShiftInfoID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("iudfygdhjfwe")]
    public class SamaneForushNahveyeTasviehForushM : BaseM
    {
        public SamaneForushNahveyeTasviehForushM()
        {
            ID = Guid.NewGuid();
        }

        [Column("dsjh")] public Guid ID { get; set; }

        [ForeignKey("FactorForushID")] public SamaneForushFactorForushM FactorForush { get; set; }
        /// <summary>
        /// This key is nullable, so a row can be saved with no linked SamaneForushFactorForushM,
        /// unlike HesabID and ShiftInfoID, which EF treats as required.
        /// </summary>
        [Column("ewirywi")] public Int64? FactorForushID { get; set; }



        [Column("jshhhkl")]
        public decimal Fee { get; set; }



        [ForeignKey("HesabID")] public HesabM Hesab { get; set; }
        [Column("eiufhs")]
        public Int64 HesabID { get; set; }

        [Column("pdsfhjsdb")]
        public bool IsDirectPos { get; set; }
        [Column("eiufgwshfjh")]
        public string Shenase1 { get; set; }//kodMoshtari
        [Column("opfjskldjhk")]
        public string Shenase2 { get; set; }
        [Column("jdfgjhvj")]
        public string Shenase3 { get; set; }

        /// <summary>
        /// The operation date is kept twice, as a string and as a DateTime, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        [Column("sdfsdfsdg")] public string DateShamsiAmaliat { get; set; }
        [Column("djsgdghj")] public DateTime DateMiladiAmaliat { get; set; }

        [ForeignKey("ShiftInfoID")] public SamaneForushShiftInfoM ShiftInfo { get; set; }
        [Column("dsjfgjh")] public Guid ShiftInfoID { get; set; }

        [Column("skjdfdhjk")]
        public string CardNumber { get; set; }

        [Column("wqtyrqu")]
        public string RelatedSanadSanadID { get; set; }

        [Column("dofgdjij")]
        public string CardNumberHash_Sha1 { get; set; }

        [Column("sfdklgjdfkj")]
        public string CardNumberHash_Sha2 { get; set; }

        [Column("sfgsj")]
        public string SerialID { get; set; }




    }


}
