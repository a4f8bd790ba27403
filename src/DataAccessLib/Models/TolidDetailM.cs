/*
 * Maps one detail row under a TolidTitleM to a database table, extending BaseFactorDetailM with a
 * parent link (the TolidTitle object and its TolidTitleID key), an IsMasraf flag and a decimal
 * ZaribMasrafeMavad. Each setter raises property-changed only when the stored value actually
 * changes.
 */
namespace DataAccessLib.Models
{
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("atrxccceee14545f7aa0lb1f")]
    public class TolidDetailM : Models.BaseFactorDetailM
    {
        public TolidDetailM() : base()
        {
            // Runs after the base constructor, so whatever it sets is in place before any caller
            // or object initializer assigns properties.
            DataAccessLib.Common.CommonMethods.SetDefaultValues(this);
        }

        private TolidTitleM _TolidTitle;
        public TolidTitleM TolidTitle
        {
            get => _TolidTitle;
            set
            {
                if (_TolidTitle != value)
                {
                    _TolidTitle = value;
                    RaisePropertyChanged();
                }
            }
        }

        private long _TolidTitleID;
        [Column("xccceee14545f7aa0lb1f1")]
        public long TolidTitleID
        {
            get => _TolidTitleID;
            set
            {
                if (_TolidTitleID != value)
                {
                    _TolidTitleID = value;
                    RaisePropertyChanged();
                }
            }
        }

        private bool _IsMasraf;
        [Column("xccceee14545f7aa0lb1f2")]
        public bool IsMasraf
        {
            get => _IsMasraf;
            set
            {
                if (_IsMasraf != value)
                {
                    _IsMasraf = value;
                    RaisePropertyChanged();
                }
            }
        }

        private decimal _ZaribMasrafeMavad;
        [Column("xccceee14545f7aa0lb1f3")]
        public decimal ZaribMasrafeMavad
        {
            get => _ZaribMasrafeMavad;
            set
            {
                // Decimal comparison is by value, so setting 1.00 when 1.0 is stored counts as no
                // change and raises no notification.
                if (_ZaribMasrafeMavad != value)
                {
                    _ZaribMasrafeMavad = value;
                    RaisePropertyChanged();
                }
            }
        }
    }
}
