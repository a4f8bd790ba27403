/*
 * One editable row bound to a list, holding a factor detail ID, a row number, an ID, date text, an
 * account, a quantity, a fee and a completion flag. Every notifying setter stores the value and
 * raises PropertyChanged only when it differs from the current one.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class TaghireGheymateGoruhiItemM : ViewModelBase
    {
        public TaghireGheymateGoruhiItemM()
        {
            // Date starts as an empty string instead of null, so bindings and string code that
            // read Date get "" before any date is assigned.
            Date = string.Empty;
        }

        /// <summary>
        /// This is a plain auto-property, so changing it raises no notification; set it before the
        /// row is shown.
        /// </summary>
        public long FactorDetailID { get; set; }


        long _Radif;
        public long Radif
        {
            get { return _Radif; }
            set
            {
                if (_Radif != value)
                {
                    _Radif = value;
                    RaisePropertyChanged(nameof(Radif));
                }
            }
        }

        long _ID;
        public long ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        string _Date;
        public string Date
        {
            get { return _Date; }
            set
            {
                // String != compares by value, so assigning an equal string held in another
                // instance raises nothing.
                if (_Date != value)
                {
                    _Date = value;
                    RaisePropertyChanged(nameof(Date));
                }
            }
        }

        HesabM _Hesab;
        public HesabM Hesab
        {
            get { return _Hesab; }
            set
            {
                if (_Hesab != value)
                {
                    _Hesab = value;
                    RaisePropertyChanged(nameof(Hesab));
                }
            }
        }

        decimal _Qty;
        public decimal Qty
        {
            get { return _Qty; }
            set
            {
                // Decimal != compares numeric value and ignores scale. With Qty at 1.0m, assigning
                // 1.00m counts as equal, so the stored value keeps its 1.0 scale and no event is
                // raised. Fee behaves the same way.
                if (_Qty != value)
                {
                    _Qty = value;
                    RaisePropertyChanged(nameof(Qty));
                }
            }
        }

        decimal _Fee;
        public decimal Fee
        {
            get { return _Fee; }
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged(nameof(Fee));
                }
            }
        }

        bool _Completed;
        public bool Completed
        {
            get { return _Completed; }
            set
            {
                if (_Completed != value)
                {
                    _Completed = value;
                    RaisePropertyChanged(nameof(Completed));
                }
            }
        }
    }
}
