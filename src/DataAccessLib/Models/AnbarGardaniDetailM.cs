/*
 * Entity model mapped to a database table through data-annotation attributes, adding to
 * BaseFactorDetailM a parent title link (as both an object and an ID), a boolean flag and two
 * decimal columns. Every setter compares the incoming value with the stored field and calls
 * RaisePropertyChanged only when they differ, so listeners hear only real changes. The title
 * object and AnbarGardaniTitleID are stored in separate fields, and neither setter updates the
 * other.
 */
namespace DataAccessLib.Models
{
	using DataAccessLib.Common;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.Entity.Spatial;

	[Table("dsjkfhsdjkh")]
    public class AnbarGardaniDetailM : BaseFactorDetailM
	{
		private AnbarGardaniTitleM _anbarGardaniTitle;
		private long _anbarGardaniTitleID;
		private bool _isKasriAnbar;
		private decimal _mojudiSystem;
		private decimal _mojudiVaghei;

		#region Ctor
		public AnbarGardaniDetailM()
		{
			
		}
        #endregion

        #region Property
     
        /// <summary>
        /// Unlike the scalar properties below, this one has no Column attribute.
        /// </summary>
        public AnbarGardaniTitleM AnbarGardaniTitle
        {
            get => _anbarGardaniTitle;
            set
            {
                if (_anbarGardaniTitle != value)
                {
                    _anbarGardaniTitle = value;
                    RaisePropertyChanged(nameof(AnbarGardaniTitle));
                }
            }
        }

		[Column("fdghdfhfgd")]
        public long AnbarGardaniTitleID      {
            get => _anbarGardaniTitleID;
            set
            {
                if (_anbarGardaniTitleID != value)
                {
                    _anbarGardaniTitleID = value;
                    RaisePropertyChanged(nameof(AnbarGardaniTitleID));
                }
            }
        }

        [Column("kjlkh")]
        public bool IsKasriAnbar      {
            get => _isKasriAnbar;
            set
            {
                if (_isKasriAnbar != value)
                {
                    _isKasriAnbar = value;
                    RaisePropertyChanged(nameof(IsKasriAnbar));
                }
            }
        }

		[Column("hgjdfjkh")]
		public decimal MojudiSystem
		{
			get => _mojudiSystem;
			set
			{
				// Decimal inequality compares numeric value and ignores scale, so assigning 1.00m
				// over a stored 1.0m raises no event and keeps the old 1.0m.
				if (_mojudiSystem != value)
				{
					_mojudiSystem = value;
					RaisePropertyChanged(nameof(MojudiSystem));
				}
			}
		}

		[Column("lkrgjdfk")]
		public decimal MojudiVaghei
		{
			get => _mojudiVaghei;
			set
			{
				if (_mojudiVaghei != value)
				{
					_mojudiVaghei = value;
					RaisePropertyChanged(nameof(MojudiVaghei));
				}
			}
		}

		#endregion

	}
}
