/*
 * Entity model for a table of rows, each holding an ID, a Description and a Value. Each setter
 * stores the new value and raises a property-change notification only when it differs from the
 * current one.
 */
using System.Runtime.CompilerServices;

namespace DataAccessLib.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("f7a44acffff")]
    public class CommonInfoM : BaseM
    {
        private long _id;
        private string _description;
        private string _value;

		#region Property 

		[Column("f7a44acfff2f")]
        public long ID      {
            get => _id;
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        [Column("f7a44acfff3f")]
        public string Description      {
            get => _description;
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // raises nothing, while going from null to an empty string counts as a change.
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        [Column("f7a44acfff4f")]
        public string Value      {
            get => _value;
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged(nameof(Value));
                }
            }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// The empty constructor leaves ID at 0 and both strings null.
        /// </summary>
        public CommonInfoM()
		{
			
		}
		#endregion
	}
}
