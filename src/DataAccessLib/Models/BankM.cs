/*
 * Defines a mapped entity record with an integer key, a uniquely indexed name, a generated Guid,
 * its related account list and an optional default print template. The constructor runs the same
 * default-value helpers before it assigns the Guid. Only Name and DefaultTemplate raise change
 * notifications.
 */
namespace DataAccessLib.Models
{
    using DataAccessLib.Common;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Runtime.CompilerServices;

    [Table("qwweqwui")]
    public class BankM : BaseM
    {
        private int id;
        private string name;
        private Guid identifer;
        private ObservableCollection<HesabBankiM> hesabhayeBanki;
        private long? defaultTemplateID;
        private CheckPrintTemplateM defaultTemplate;

        public BankM()
        {
            this.InitializeEntityDefaultValues();
            CommonMethods.SetDefaultValues(this);
            _identifier = Guid.NewGuid();
        }

        [Column("dgpdfgdfi5")]
        public int ID
        {
            get { return this.id; }
            // Stores the value with no equality check and no PropertyChanged, so bound views are
            // not told when the ID changes.
            set
            {
                this.id = value;
            }
        }


        [Column("eruy")]
        [Index("IX_dsfjkasajc", IsUnique = true)]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [Column("edfsqmkatyz1")]
        public Guid _identifier
        {
            get { return this.identifer; }
            set { this.identifer = value; }
        }

        /// <summary>
        /// Not virtual, so Entity Framework proxies cannot override it for lazy loading; it is
        /// filled only by assignment or eager loading.
        /// </summary>
        public ObservableCollection<HesabBankiM> HesabhayeBanki
        {
            get { return this.hesabhayeBanki; }
            set
            {
                this.hesabhayeBanki = value;

            }
        }

        /// <summary>
        /// Nullable, so a record may have no default template; null leaves DefaultTemplate unset.
        /// </summary>
        [Column("qwoiweuiocvx574875454548")]
        public long? DefaultTemplateID
        {
            get { return this.defaultTemplateID; }
            set { this.defaultTemplateID = value; }

        }

        /// <summary>
        /// The ForeignKey attribute pairs this with DefaultTemplateID; the setter itself does not
        /// update that ID.
        /// </summary>
        [ForeignKey("DefaultTemplateID")]
        public CheckPrintTemplateM DefaultTemplate
        {
            get { return this.defaultTemplate; }
            set
            {
                if (this.defaultTemplate != value)
                {
                    this.defaultTemplate = value;
                    this.RaisePropertyChanged("DefaultTemplate");

                }
            }
        }



        public override string ToString()
        {
            return this.Name;
        }

    }
}
