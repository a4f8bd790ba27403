/*
 * One row of a document that moves a Kala between two AnbarM values, FromAnbar and Anbar, kept as
 * a bindable object with quantity, Fee and notes. Most setters skip the notification when the
 * value is unchanged. MyTozihat notifies on every assignment, and the four FeeForush values store
 * without any notification. TotalFee is not stored but computed on each read from Kala, Fee and
 * Qty, which is why the setters of those three also raise it.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public class SanadJabejaiKalaInAnbarsM : ViewModelBase
    {
        #region Constructors
        public SanadJabejaiKalaInAnbarsM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this);
        }
        #endregion

        #region Properties
        private int _RowNumber;
        public int RowNumber
        {
            get => _RowNumber;
            set
            {
                if (_RowNumber != value)
                {
                    _RowNumber = value;
                    RaisePropertyChanged(() => RowNumber);
                }
            }
        }

        private KalaM _Kala;
        public KalaM Kala
        {
            get => _Kala;
            set
            {
                if (_Kala != value)
                {
                    _Kala = value;
                    RaisePropertyChanged(() => Kala);
                    // TotalFee depends on Kala, so its binding is refreshed here too.
                    RaisePropertyChanged(() => TotalFee);
                }
            }
        }

        /// <summary>
        /// FromAnbar and Anbar are separate fields with independent notification, and nothing here
        /// checks that they differ.
        /// </summary>
        private AnbarM _FromAnbar;
        public AnbarM FromAnbar
        {
            get => _FromAnbar;
            set
            {
                if (_FromAnbar != value)
                {
                    _FromAnbar = value;
                    RaisePropertyChanged(() => FromAnbar);
                }
            }
        }

        private AnbarM _Anbar;
        public AnbarM Anbar
        {
            get => _Anbar;
            set
            {
                if (_Anbar != value)
                {
                    _Anbar = value;
                    RaisePropertyChanged(() => Anbar);
                }
            }
        }

        private decimal _Qty;
        public decimal Qty
        {
            get => _Qty;
            set
            {
                if (_Qty != value)
                {
                    _Qty = value;
                    RaisePropertyChanged(() => Qty);
                    RaisePropertyChanged(() => TotalFee);
                }
            }
        }

        private string _Tozihat;
        public string Tozihat
        {
            get => _Tozihat;
            set
            {
                if (_Tozihat != value)
                {
                    _Tozihat = value;
                    RaisePropertyChanged(() => Tozihat);
                }
            }
        }


        /// <summary>
        /// Unlike Tozihat, this setter raises PropertyChanged even when the same text is assigned
        /// again.
        /// </summary>
        private string _MyTozihat;
        public string MyTozihat
        {
            get => _MyTozihat;
            set
            {
                _MyTozihat = value;
                RaisePropertyChanged(() => MyTozihat);
            }
        }

        private decimal _Fee;
        public decimal Fee
        {
            get => _Fee;
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged(() => Fee);
                    RaisePropertyChanged(() => TotalFee);
                }
            }
        }


        public decimal TotalFee
        {
            get
            {
                // Kala, Fee and Qty changes all raise TotalFee, so a binding shows the new total at once.
                if (Kala == null)
                    return 0;
                // For a Kala with no Vahed, Fee alone is the total, and otherwise it is Fee times
                // Qty. decimal.Round with no mode rounds to a whole number and sends midpoints to
                // the even neighbour: Fee 12.5 with Qty 3 gives 37.5, shown as 38, while 2.5 times
                // 1 gives 2.
                return decimal.Round(Kala?.Vahed == null ? Fee : Fee * Qty, 0);
            }
        }

        /// <summary>
        /// Changing VahedTarkibi does not raise TotalFee, because the total reads only Kala, Fee
        /// and Qty.
        /// </summary>
        private VahedTarkibiM _VahedTarkibi;
        public VahedTarkibiM VahedTarkibi
        {
            get => _VahedTarkibi;
            set
            {
                if (_VahedTarkibi != value)
                {
                    _VahedTarkibi = value;
                    RaisePropertyChanged(() => VahedTarkibi);
                }
            }
        }

        /// <summary>
        /// The four FeeForush values store without notification, so bindings miss later
        /// assignments, and none of them enters TotalFee.
        /// </summary>
        private decimal _FeeForush1;
        public decimal FeeForush1
        {
            get => _FeeForush1;
            set => _FeeForush1 = value;
        }
        private decimal _FeeForush2;
        public decimal FeeForush2
        {
            get => _FeeForush2;
            set => _FeeForush2 = value;
        }

        private decimal _FeeForush3;
        public decimal FeeForush3
        {
            get => _FeeForush3;
            set => _FeeForush3 = value;
        }

        private decimal _FeeForush4;
        public decimal FeeForush4
        {
            get => _FeeForush4;
            set => _FeeForush4 = value;
        }
        #endregion
    }
}
