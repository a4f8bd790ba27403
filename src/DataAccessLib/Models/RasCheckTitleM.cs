/*
 * Maps a header record that groups RasCheckDetailM lines through their RasCheckTitleID and can
 * optionally point at an HesabM account. Total, TotalKasri, Karmozd and MabNaghdi are stored
 * exactly as assigned, and nothing here derives them from Details, so code that edits lines must
 * keep them in step. Details starts null and is filled only when it is set or loaded by EF.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("kjkifgufdivnfa")]
    public class RasCheckTitleM : BaseM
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
        private List<RasCheckDetailM> details;

        [Column("cl1")]
        public long ID
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// This is stored only; no foreign key or index ties it to another row.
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
        /// The property is virtual so EF can lazy-load the account when proxies are enabled, and
        /// because RelatedHesabID is nullable the link is optional.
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
        /// This is the inverse side of RasCheckDetailM.RasCheckTitle, and EF pairs the two through
        /// RasCheckTitleID; because it is virtual, it can be lazy-loaded.
        /// </summary>
        public virtual List<RasCheckDetailM> Details
        {
            get => details;
            set => details = value;
        }
    }
}
