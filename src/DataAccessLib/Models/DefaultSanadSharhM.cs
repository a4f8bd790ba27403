/*
 * Entity holding one text column with a long ID; its constructor applies shared defaults and its
 * string form is the text itself.
 */
using DataAccessLib.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	[Table("f7a44acfgdgdfffff")]
	public class DefaultSanadSharhM : BaseM
	{
		private string _sharh;

		public DefaultSanadSharhM()
		{	
			// This runs before any object-initializer assignments, so values set by the caller
			// override the defaults.
			Common.CommonMethods.SetDefaultValues(this);
		}

		/// <summary>
		/// Auto-property, so changes to ID raise no notification, unlike Sharh.
		/// </summary>
		[Column("f7a4figvd88f")]
		public long ID { get; set; }

        [Column("f7a44acfffbnbnbf")]
        public string Sharh
        {
            get => _sharh;
            set
            {
                if (_sharh != value)
                {
					_sharh = value;
                    RaisePropertyChanged(nameof(Sharh));
                }
            }
        }

        public override string ToString()
        {
            return this.Sharh;
        }

    }

}
