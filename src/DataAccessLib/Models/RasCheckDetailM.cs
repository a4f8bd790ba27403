/*
 * Maps one dated fee line that belongs to a RasCheckTitleM header through the non-nullable
 * RasCheckTitleID, so each line must point at an existing header.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("kjsdfhusdhfjdbgasdscfa")]
    public class RasCheckDetailM : BaseM
    {
        private long id;
        private string dateShamsi;
        private decimal fee;
        private long? checkId;
        private RasCheckTitleM rasCheckTitleM;
        private long rasCheckTitleId;
        [Column("cl4")]
        public long ID
        {
            get => id;
            set => id = value;
        }

        [Column("cl3")]
        public string DateShamsi
        {
            get => dateShamsi;
            set => dateShamsi = value;
        }

        [Column("cl2")]
        public decimal Fee
        {
            get => fee;
            set => fee = value;
        }

        /// <summary>
        /// This is nullable and has no foreign-key attribute, so it is stored as a plain number and
        /// nothing in the model ties it to another table.
        /// </summary>
        [Column("cl1")]
        public long? CheckID
        {
            get => checkId;
            set => checkId = value;
        }

        /// <summary>
        /// The attribute names RasCheckTitleID as this navigation's key column, so the link can be
        /// set by id without loading the header.
        /// </summary>
        [ForeignKey("RasCheckTitleID")]
        public RasCheckTitleM RasCheckTitle
        {
            get => rasCheckTitleM;
            set => rasCheckTitleM = value;
        }
        [Column("cl5")]
        public long RasCheckTitleID
        {
            get => rasCheckTitleId;
            set => rasCheckTitleId = value;
        }
    }
}
