/*
 * Entity Framework entity that ties a Kala row through the required KalaID, and optionally a
 * VahedTarkibi row, to two decimal values, AzTedad and PoorsantAfzayeshi. Its key is a Guid made
 * in the constructor. Setters of the mapped values and of the VahedTarkibi navigation call BaseM's
 * RaisePropertyChanged so bound views update, but VahedTarkibiID has a plain setter and notifies
 * nothing.
 */
namespace DataAccessLib.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("kjhytghjyutr")]
    public class AfzayeshPelleiiPoorsantKalaM : BaseM
    {
        private decimal _azTedad;
        private int? _vahedTarkibiID;
        private VahedTarkibiM _vahedTarkibi;
        private decimal _poorsantAfzayeshi;

        public AfzayeshPelleiiPoorsantKalaM()
        {
            // A fresh Guid gives each new object its key before it is saved; for rows loaded from
            // the database, Entity Framework sets the stored ID after the constructor runs.
            this.ID = Guid.NewGuid();
        }

        [Column("a0")]
        public Guid ID { get; set; }
        public KalaM Kala { get; set; }

        /// <summary>
        /// A non-nullable long marked Required, so every row must point at a Kala.
        /// </summary>
        [Required]
        [ForeignKey("Kala")]
        [Column("a1")]
        public long KalaID { get; set; }

        [Column("a2")]
        public decimal AzTedad
        {
            get => _azTedad;
            set
            {
                _azTedad = value;
                this.RaisePropertyChanged(() => this.AzTedad);
            }
        }

        [Column("a5")]
        public int? VahedTarkibiID
        {
            get { return _vahedTarkibiID; }
            // Changing only the foreign key raises no change notification, unlike the navigation
            // setter below.
            set { _vahedTarkibiID = value; }
        }

        [Column("a3")]
        [ForeignKey("VahedTarkibiID")]
        public VahedTarkibiM VahedTarkibi
        {
            get => _vahedTarkibi;
            set
            {
                _vahedTarkibi = value;
                this.RaisePropertyChanged(() => this.VahedTarkibi);
            }
        }

        [Column("a4")]
        public decimal PoorsantAfzayeshi
        {
            get => _poorsantAfzayeshi;
            set
            {
                _poorsantAfzayeshi = value;
                this.RaisePropertyChanged(() => this.PoorsantAfzayeshi);
            }
        }
    }
}
