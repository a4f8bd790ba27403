/*
 * Maps a detail row of BaseFactorDetailM to its parent PishFactorKharidM, exposing both the
 * navigation object and the raw long key. The ForeignKey attribute ties the two together through
 * FactorTitleID.
 */
using GalaSoft.MvvmLight;
using System.Security.AccessControl;

namespace DataAccessLib.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("f7a4a4cfkbnbnf")]
    public class PishFactorKharidDetailM : BaseFactorDetailM
    {
        public PishFactorKharidDetailM()
        {

        }

        private PishFactorKharidM _FactorTitle;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("FactorTitleID")]
        public PishFactorKharidM FactorTitle
        {
            get { return _FactorTitle; }
            set
            {
                // Casting to object compares references and bypasses any overloaded ==, so
                // notification fires only when a different instance is assigned.
                if ((object)_FactorTitle != (object)value)
                {
                    _FactorTitle = value;
                    RaisePropertyChanged(() => FactorTitle);
                }
            }
        }

        private long _FactorTitleID;

        [System.ComponentModel.DataAnnotations.Schema.Column("f7a44acfffbnbnbfb")]
        public long FactorTitleID
        {
            get { return _FactorTitleID; }
            set
            {
                // Assigning the same key raises no notification.
                if (_FactorTitleID != value)
                {
                    _FactorTitleID = value;
                    RaisePropertyChanged(() => FactorTitleID);
                }
            }
        }
    }
}
