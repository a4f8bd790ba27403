/*
 * Extends BaseFactorDetailM with the link from one detail row to its SamaneForushFactorForushM
 * title row, stored in its own table. FactorTitleID holds the key and FactorTitle the related
 * object. Both setters skip equal values and otherwise notify.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("f9lsakhjinf")]
    public class SamaneForushFactorForushDetailM : BaseFactorDetailM
    {
        public SamaneForushFactorForushDetailM()
        {
        }

        /// <summary>
        /// The attribute pairs this reference with FactorTitleID. Assigning either one here leaves
        /// the other unchanged.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("FactorTitleID")]
        public SamaneForushFactorForushM FactorTitle
        {
            get
            {
                return FactorTitle_private;
            }
            set
            {
                if (FactorTitle_private != value)
                {
                    this.FactorTitle_private = value;
                    this.RaisePropertyChanged("FactorTitle");
                }
            }
        }
        private SamaneForushFactorForushM FactorTitle_private;




        /// <summary>
        /// Non-nullable, so every detail row must refer to a title. Long values compare by value,
        /// so reassigning the same key raises nothing.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("pklfffbnbnbfb")]
        public long FactorTitleID
        {
            get
            {
                return FactorTitleID_private;
            }
            set
            {
                if (FactorTitleID_private != value)
                {
                    this.FactorTitleID_private = value;
                    this.RaisePropertyChanged("FactorTitleID");
                }
            }
        }
        private long FactorTitleID_private;

    }
}
