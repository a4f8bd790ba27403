/*
 * Persists one stock snapshot row per product, warehouse and Gregorian date, holding a quantity
 * (Mojudi), a rial value (ArzeshRiali) and two broker-signal flags. The constructor gives each new
 * instance a fresh Guid key. Three Index attributes share one name, which combines DateMiladi,
 * KalaID and AnbarID into a single unique index, so saving a second row for the same triple fails.
 * Only the Shamsi date, navigation and amount setters raise change notifications through BaseM;
 * the keys, the Gregorian date and the flags change silently.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("mncbzx")]
    public class MojudiKalaInfoM : BaseM
    {
        private Guid id;
        private DateTime dateMiladi;
        private string dateShamsi;
        private long kalaId;
        private KalaM kala;
        private long? anbarId;
        private AnbarM anbar;
        private decimal mojudi;
        private decimal arzeshRiali;
        private bool ignoreBrokerSignal;
        private bool forceSignalBroker;

        /// <summary>
        /// Assigning a new Guid here means the key exists before the row is saved; EF overwrites it
        /// with the stored value when it loads a row.
        /// </summary>
        public MojudiKalaInfoM()
        {
            ID = Guid.NewGuid();
        }

        [Column("az1")]
        public Guid ID
        {
            get => id;
            set => id = value;
        }

        [Column("az2")]
        [Index("IX_dsjfsakjhvfcgksajc", 1, IsUnique = true)]
        public DateTime DateMiladi
        {
            get => dateMiladi;
            set => dateMiladi = value;
        }

        [Column("az3")]
        public string DateShamsi
        {
            get => dateShamsi;
            set
            {
                dateShamsi = value;
                RaisePropertyChanged(()=>DateShamsi);
            }
        }

        [Column("az4")]
        [Index("IX_dsjfsakjhvfcgksajc", 2, IsUnique = true)]
        [ForeignKey("Kala")]
        public long KalaID
        {
            get => kalaId;
            set => kalaId = value;
        }

        public KalaM Kala
        {
            get => kala;
            set
            {
                kala = value;
                RaisePropertyChanged(()=>Kala);
            }
        }

        /// <summary>
        /// This is nullable, so a snapshot can exist without a warehouse, while KalaID is required.
        /// </summary>
        [Column("az5")]
        [Index("IX_dsjfsakjhvfcgksajc", 3, IsUnique = true)]
        [ForeignKey("Anbar")]
        public long? AnbarID
        {
            get => anbarId;
            set => anbarId = value;
        }

        public AnbarM Anbar
        {
            get => anbar;
            set
            {
                anbar = value;
                RaisePropertyChanged(()=>Anbar);
            }
        }

        [Column("az6")]
        public decimal Mojudi
        {
            get => mojudi;
            set
            {
                mojudi = value;
                RaisePropertyChanged(()=>Mojudi);
            }
        }

        [Column("az7")]
        public decimal ArzeshRiali
        {
            get => arzeshRiali;
            set
            {
                arzeshRiali = value;
                RaisePropertyChanged(()=>ArzeshRiali);
            }
        }

        /// <summary>
        /// This is a plain stored flag with no change notification, so bound views do not refresh
        /// when code sets it.
        /// </summary>
        [Column("fbghcv")]
        public bool IgnoreBrokerSignal
        {
            get => ignoreBrokerSignal;
            set => ignoreBrokerSignal = value;
        }

        [Column("fbhgcv")]
        public bool ForceSignalBroker
        {
            get => forceSignalBroker;
            set => forceSignalBroker = value;
        }
    }
}
