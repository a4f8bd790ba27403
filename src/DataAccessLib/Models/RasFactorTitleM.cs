/*
 * Maps a header record with the same shape as RasCheckTitleM. It groups RasFactorDetailM lines
 * through their RasFactorTitleID and can optionally link an HesabM account through RelatedHesabID.
 * Total, TotalKasri, Karmozd and MabNaghdi are plain stored values and are not calculated from
 * Details, so code that changes lines has to update them as well. Details stays null until it is
 * assigned or loaded.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("kjkfhjsdivnfa")]
    public class RasFactorTitleM : BaseM
    {
        private long id;
        private long? oldId;
        private string dateShamsi;
        private string tozihat;
        private HesabM relatedHesab;
        private long? relatedHesabID;
        private decimal karmozd;
        private string dateShamsiMabna;
        private decimal total;
        private decimal totalKasri;
        private string ras;
        private decimal mabNaghdi;
        private List<RasFactorDetailM> details;

        [Column("cl1")]
        public long ID
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// This is kept as a plain nullable number with no foreign key.
        /// </summary>
        [Column("cl6")]
        public long? OldID
        {
            get => oldId;
            set => oldId = value;
        }

        [Column("cl2")]
        public string DateShamsi
        {
            get => dateShamsi;
            set => dateShamsi = value;
        }

        [Column("cl3")]
        public string Tozihat
        {
            get => tozihat;
            set => tozihat = value;
        }

        /// <summary>
        /// The property is virtual for EF lazy loading, and the nullable RelatedHesabID column
        /// makes the account optional.
        /// </summary>
        [ForeignKey("RelatedHesabID")]
        public virtual HesabM RelatedHesab
        {
            get => relatedHesab;
            set => relatedHesab = value;
        }

        [Column("cl11")]
        public long? RelatedHesabID
        {
            get => relatedHesabID;
            set => relatedHesabID = value;
        }

        [Column("cl4")]
        public decimal Karmozd
        {
            get => karmozd;
            set => karmozd = value;
        }

        /// <summary>
        /// Like DateShamsi, this is free text with no format check, so any sorting or comparison on
        /// it depends on callers writing one consistent format.
        /// </summary>
        [Column("cl5")]
        public string DateShamsiMabna
        {
            get => dateShamsiMabna;
            set => dateShamsiMabna = value;
        }

        [Column("cl7")]
        public decimal Total
        {
            get => total;
            set => total = value;
        }

        [Column("cl8")]
        public decimal TotalKasri
        {
            get => totalKasri;
            set => totalKasri = value;
        }

        [Column("cl9")]
        public string Ras
        {
            get => ras;
            set => ras = value;
        }

        [Column("cl10")]
        public decimal MabNaghdi
        {
            get => mabNaghdi;
            set => mabNaghdi = value;
        }
        /// <summary>
        /// EF matches these lines to the header by RasFactorTitleID; the list is null until it is
        /// assigned or loaded.
        /// </summary>
        public virtual List<RasFactorDetailM> Details
        {
            get => details;
            set => details = value;
        }
    }
}
