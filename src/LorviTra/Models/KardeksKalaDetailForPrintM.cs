/*
 * Holds one row of data for printing as a bindable object: the row number, date, form and voucher
 * identifiers, an in/out flag and a type label. Two quantity–fee–total triples (Act and Mojudi)
 * follow, each stored exactly as assigned. Most setters notify only on a real change, using names
 * looked up in Protection.StringTable by number. The class derives nothing, so the code that
 * builds rows is responsible for consistent figures.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class KardeksKalaDetailForPrintM : ViewModelBase
    {
        private int _Radif;
        private string _Date;
        private long _ShomarehForm;
        /// <summary>
        /// Here SanadID is a string and TypeRec an int, while the matching properties of
        /// KardeksDetailM are long and TypeMojudiat. Copying between the two classes needs explicit
        /// conversion or a cast.
        /// </summary>
        private string _SanadID;
        private bool _IsVorud;
        private string _NoeGardesh;
        /// <summary>
        /// The Act fields and the Mojudi fields are two independent triples, and setting ActQty
        /// changes neither the Mojudi values nor ActTotal.
        /// </summary>
        private decimal _ActQty;
        private decimal _ActFee;
        private decimal _ActTotal;
        private decimal _MojudiQty;
        private decimal _MojudiFee;
        private decimal _MojudiTotal;
        private int _TypeRec;

        public int Radif
        {
            get => _Radif;
            set
            {
                if (_Radif != value)
                {
                    _Radif = value;
                    // The notification name comes from a numbered table lookup, so renaming the
                    // property does not change the name subscribers receive.
                    RaisePropertyChanged(Protection.StringTable.Get(19260));
                }
            }
        }
        public string Date
        {
            get => _Date;
            set
            {
                if (_Date != value)
                {
                    _Date = value;
                    RaisePropertyChanged(Protection.StringTable.Get(19450));
                }
            }
        }
        public long ShomarehForm
        {
            get => _ShomarehForm;
            set
            {
                if (_ShomarehForm != value)
                {
                    _ShomarehForm = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20432));
                }
            }
        }
        /// <summary>
        /// SanadID is the only unguarded setter in this class, so it notifies even when the same
        /// string is assigned again.
        /// </summary>
        public string SanadID { get => _SanadID; set { _SanadID = value; RaisePropertyChanged(() => SanadID); } }
        public bool IsVorud
        {
            get => _IsVorud;
            set
            {
                if (_IsVorud != value)
                {
                    _IsVorud = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20460));
                }
            }
        }
        public string NoeGardesh
        {
            get => _NoeGardesh;
            set
            {
                if (_NoeGardesh != value)
                {
                    _NoeGardesh = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20478));
                }
            }
        }
        public decimal ActQty
        {
            get => _ActQty;
            set
            {
                if (_ActQty != value)
                {
                    _ActQty = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20502));
                }
            }
        }
        public decimal ActFee
        {
            get => _ActFee;
            set
            {
                if (_ActFee != value)
                {
                    _ActFee = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20518));
                }
            }
        }
        /// <summary>
        /// ActTotal is stored, not computed. With ActQty 4 and ActFee 25, ActTotal stays at its
        /// last assigned value unless the caller also sets it to 100.
        /// </summary>
        public decimal ActTotal
        {
            get => _ActTotal;
            set
            {
                if (_ActTotal != value)
                {
                    _ActTotal = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20534));
                }
            }
        }
        public decimal MojudiQty
        {
            get => _MojudiQty;
            set
            {
                if (_MojudiQty != value)
                {
                    _MojudiQty = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20554));
                }
            }
        }
        public decimal MojudiFee
        {
            get => _MojudiFee;
            set
            {
                if (_MojudiFee != value)
                {
                    _MojudiFee = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20576));
                }
            }
        }
        /// <summary>
        /// MojudiTotal is likewise stored as given and not checked against MojudiQty times
        /// MojudiFee.
        /// </summary>
        public decimal MojudiTotal
        {
            get => _MojudiTotal;
            set
            {
                if (_MojudiTotal != value)
                {
                    _MojudiTotal = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20598));
                }
            }
        }
        public int TypeRec
        {
            get => _TypeRec;
            set
            {
                // The int comparison means assigning the same TypeRec raises no notification.
                if (_TypeRec != value)
                {
                    _TypeRec = value;
                    RaisePropertyChanged(Protection.StringTable.Get(20236));
                }
            }
        }
    }
}
