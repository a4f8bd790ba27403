/*
 * Maps a row that ties one KalaM and one AnbarM to a Gregorian date and carries an IsBusy flag.
 * The IX_dfjj attributes combine KalaID, AnbarID and DateMialdi into one unique composite index,
 * so each product, warehouse and date triple can appear only once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("adewf")]
    public class RefreshableKalasArzeshRialiM : BaseM
    {
        private Guid id;
        private DateTime dateMialdi;
        private KalaM kala;
        private long kalaId;
        private AnbarM anbarM;
        private long anbarId;
        private bool isBusy;

        /// <summary>
        /// The key is marked explicitly, and no constructor here assigns it, so callers must set a
        /// distinct Guid before saving.
        /// </summary>
        [Column("clsbjgh"),Key]
        public Guid ID
        {
            get => id;
            set => id = value;
        }

        [Column("clsbgjh")]
        [Index("IX_dfjj", 3, IsUnique = true)]
        public DateTime DateMialdi
        {
            get => dateMialdi;
            set => dateMialdi = value;
        }

        [ForeignKey("KalaID")]
        public KalaM Kala
        {
            get => kala;
            set => kala = value;
        }

        [Column("clsgdjh")]
        [Index("IX_dfjj", 1, IsUnique = true)]
        public long KalaID
        {
            get => kalaId;
            set => kalaId = value;
        }

        [ForeignKey("AnbarID")]
        public AnbarM Anbar
        {
            get => anbarM;
            set => anbarM = value;
        }

        /// <summary>
        /// Unlike MojudiKalaInfoM.AnbarID, this is non-nullable, so every row needs a warehouse.
        /// </summary>
        [Column("clsdjgh")]
        [Index("IX_dfjj", 2, IsUnique = true)]
        public long AnbarID
        {
            get => anbarId;
            set => anbarId = value;
        }

        [Column("clsdgjh")]
        public bool IsBusy
        {
            get => isBusy;
            set => isBusy = value;
        }
    }
}
