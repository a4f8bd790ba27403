/*
 * Entity for detail rows that extend BaseFactorDetailM, tied to a parent FactorForushM and
 * optionally to a ForushKhatiKalaDetailM row through a nullable key. Only the FactorTitle setter
 * compares values and raises a change notification; the other three setters assign directly.
 */
namespace DataAccessLib.Models
{
	using DataAccessLib.Common;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.Entity.Spatial;

	[Table("f7a44acfffbnbnbf")]
	public class FactorForushDetailM : BaseFactorDetailM
	{
		private long _factorTitleID;
		private FactorForushM _factorTitle;
		private ForushKhatiKalaDetailM _forushKhatiKalaDetail;
		private long? _forushKhatiKalaDetailID;

		#region Ctor
		public FactorForushDetailM()
		{
		}
		#endregion

		#region Property
		/// <summary>
		/// Assigns without comparing or notifying, so bound listeners are not told when this ID
		/// changes.
		/// </summary>
		[Column("f7a44acfffbnbnbfb")]
		public long FactorTitleID
		{
			get => _factorTitleID;
			set
			{
				_factorTitleID = value;
			}
		}

		[Column("f7a44acfffbnbnbaf")]
		public FactorForushM FactorTitle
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

		/// <summary>
		/// ForeignKey names ForushKhatiKalaDetailID as the stored key for this link; a null key
		/// means no linked row. Being virtual lets Entity Framework override it in a lazy-loading
		/// proxy.
		/// </summary>
		[ForeignKey("ForushKhatiKalaDetailID")]
		public virtual ForushKhatiKalaDetailM ForushKhatiKalaDetail
		{
			get => _forushKhatiKalaDetail;
			set
			{
				_forushKhatiKalaDetail = value;
			}
		}

		[Column("usfgeuhjgsf")]
		public long? ForushKhatiKalaDetailID
		{
			get => _forushKhatiKalaDetailID;
			set
			{
				_forushKhatiKalaDetailID = value;
			}
		}
		#endregion
	}
}
