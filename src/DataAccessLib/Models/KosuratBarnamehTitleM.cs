/*
 * Maps a title row with a Guid key, optional default HesabM, OrderIndex and IsHidden; Title
 * notifies on change and is also the ToString text.
 */
using DataAccessLib.Common;
using GalaSoft.MvvmLight;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("f7a44akjtplkmnbff")]
    public class KosuratBarnamehTitleM : BaseM
    {
        public KosuratBarnamehTitleM()
        {
            ID = Guid.NewGuid();
            // Runs after the ID assignment, on an instance whose other properties still hold their
            // initial values.
            Common.CommonMethods.SetDefaultValues(this);
        }

        [Column("f7a4figvd88f")]
        public Guid ID { get; set; }

        [Column("f7a44acfffbnbnbf")]
        public string Title
        {
            get => _title;
            set
            {
                // Skipping equal assignments means RaisePropertyChanged is called only on a real
                // change; strings compare here by value.
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }
        private string _title;

        [Column("jhdfgsgh")]
        public long? DefaultHesabBestankarID { get; set; }
        [ForeignKey("DefaultHesabBestankarID")]
        public HesabM DefaultHesabBestankar { get; set; }


        [Column("jsdahgjh")]
        public int OrderIndex { get; set; }

        [Column("jhcertgh")]
        public bool IsHidden { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
