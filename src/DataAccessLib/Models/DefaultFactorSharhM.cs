/*
 * Maps one row of a database table to an object holding a long ID and a single text column, Sharh,
 * with table and column names taken from the attributes. The constructor applies default values
 * before any property is set.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("f7a44acfggdfdffff")]
    public class DefaultFactorSharhM : BaseM
    {
        public DefaultFactorSharhM()
        {
            DataAccessLib.Common.CommonMethods.SetDefaultValues(this);
        }

        private long _ID;
        [Column("f7a4figvd88f")]
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        #region Columns

        private string _Sharh;
        [Column("f7a44acfffbnbnbf")]
        public string Sharh
        {
            get
            {
                return _Sharh;
            }
            set
            {
                // Only a real change stores the value and raises the notification.
                if (_Sharh != value)
                {
                    _Sharh = value;
                    RaisePropertyChanged("Sharh");
                }
            }
        }
        #endregion Columns

        #region Ignore Columns

        public override string ToString()
        {
            // The object's text form is its Sharh value.
            return this.Sharh;
        }
        #endregion Ignore Columns

    }
}
