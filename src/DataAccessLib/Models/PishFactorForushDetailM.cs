/*
 * Entity for detail rows that extend BaseFactorDetailM under a parent PishFactorForushM. Both the
 * parent object and its ID notify listeners when set to a new value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	using DataAccessLib.Common;
	using System.ComponentModel.DataAnnotations;
	using System.Data.Entity.Spatial;

	[Table("f7a4a4cffbnbnf")]
	public class PishFactorForushDetailM : BaseFactorDetailM
	{
		private PishFactorForushM _factorTitle;
		private long _factorTitleID;

		#region Ctor
		public PishFactorForushDetailM()
		{
		}
		#endregion

		#region Property
		/// <summary>
		/// ForeignKey marks FactorTitleID as the key column for this link; in memory, setting
		/// either one does not update the other.
		/// </summary>
		[ForeignKey("FactorTitleID")]
		public PishFactorForushM FactorTitle
		{
			get => _factorTitle;
			set
			{
				if (_factorTitle != value)
				{
					_factorTitle = value;
					RaisePropertyChanged(nameof(FactorTitle));
				}
			}
		}

		[Column("f7a44acfffbnbnbfb")]
		public long FactorTitleID
		{
			get => _factorTitleID;
			set
			{
				if (_factorTitleID != value)
				{
					_factorTitleID = value;
					RaisePropertyChanged(nameof(FactorTitleID));
				}
			}
		}
		#endregion
	}
}
