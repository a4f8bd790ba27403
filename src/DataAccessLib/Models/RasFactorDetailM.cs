/*
 * Maps one dated fee line under a RasFactorTitleM header, linked through the required
 * RasFactorTitleID. A line identifies its document twice, as a nullable number in FID and as text
 * in FactorID, and FactorType gives its TypeMojudiat kind; none of these three carries a foreign
 * key.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("kjsdfhusdknksdscfa")]
    public class RasFactorDetailM : BaseM
    {
        private long id;
        private string dateShamsi;
        private decimal fee;
        /// <summary>
        /// The backing fields factorId and factorID differ only in case: the first feeds FID and
        /// the second feeds FactorID.
        /// </summary>
        private long? factorId;
        private string factorID;
        private TypeMojudiat factorType;
        private long rasFactorTitleId;
        private RasFactorTitleM rasFactorTitleM;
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

        [Column("cl1")]
        public long? FID
        {
            get => factorId;
            set => factorId = value;
        }
        [Column("cl1df")]
        public string FactorID
        {
            get => factorID;
            set => factorID = value;
        }
        /// <summary>
        /// EF stores the enum as its underlying integer, so reordering the TypeMojudiat members
        /// changes the meaning of rows already saved.
        /// </summary>
        [Column("cl6")]
        public TypeMojudiat FactorType
        {
            get => factorType;
            set => factorType = value;
        }
        [ForeignKey("RasFactorTitleID")]
        public RasFactorTitleM RasFactorTitle
        {
            get => rasFactorTitleM;
            set => rasFactorTitleM = value;
        }
        [Column("cl5")]
        public long RasFactorTitleID
        {
            get => rasFactorTitleId;
            set => rasFactorTitleId = value;
        }
    }
}
