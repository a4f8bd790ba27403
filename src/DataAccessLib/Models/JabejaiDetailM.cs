/*
 * Maps one detail row of the Jabejai kind. On top of BaseFactorDetailM it holds the owning
 * JabejaiTitleM with its long ID, a source AnbarM with its long FromAnbarID, and a flag that has
 * no column attribute. Setters store a value and call RaisePropertyChanged only when it differs
 * from the stored one.
 */
using DataAccessLib.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xccceee14545f7aa0lbf")]
    public class JabejaiDetailM : BaseFactorDetailM
    {
        public JabejaiDetailM() : base()
        {
            // This runs after the base constructor, so whatever SetDefaultValues assigns is
            // applied on top of base-class initialization and before any caller sets properties.
            Common.CommonMethods.SetDefaultValues(this);
        }



        private JabejaiTitleM _JabejaiTitle;
        [Column("xccceee14545f7aa0lb1f")]
        public JabejaiTitleM JabejaiTitle
        {
            get { return _JabejaiTitle; }
            set
            {
                if (_JabejaiTitle != value)
                {
                    _JabejaiTitle = value;
                    this.RaisePropertyChanged(nameof(JabejaiTitle));
                }
            }
        }

        private long _JabejaiTitleID;
        [Column("xccceee14545f7aa0lb1f1")]
        public long JabejaiTitleID
        {
            get { return _JabejaiTitleID; }
            set
            {
                if (_JabejaiTitleID != value)
                {
                    _JabejaiTitleID = value;
                    this.RaisePropertyChanged(nameof(JabejaiTitleID));
                }
            }
        }


        /// <summary>
        /// The ForeignKey attribute names FromAnbarID as the key column for this object. The two
        /// are stored separately, so changing one does not update the other.
        /// </summary>
        private AnbarM _FromAnbar;
        [Column("xccceee14545f7aa0lb1f2")]
        [ForeignKey("FromAnbarID")]
        public AnbarM FromAnbar
        {
            get { return _FromAnbar; }
            set
            {
                if (_FromAnbar != value)
                {
                    _FromAnbar = value;
                    RaisePropertyChanged(nameof(FromAnbar));
                }
            }
        }

        /// <summary>
        /// Assigning 5 twice raises one notification; the second assignment matches the stored
        /// value and is skipped.
        /// </summary>
        private long _FromAnbarID;
        [Column("clf1")]
        public long FromAnbarID
        {
            get { return _FromAnbarID; }
            set
            {
                if (_FromAnbarID != value)
                {
                    _FromAnbarID = value;
                    this.RaisePropertyChanged(() => this.FromAnbarID);
                }
            }
        }

        /// <summary>
        /// Set when the stock repair saves the line, so the change listener passes it over.
        /// </summary>
        public bool IgnoreBrokerSignal { get; set; }
    }
}
