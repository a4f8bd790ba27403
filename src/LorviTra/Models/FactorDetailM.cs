/*
 * Holds one detail line for data binding: item (Kala), warehouse (Anbar), quantity, unit price,
 * note, compound unit and four price levels, each setter raising PropertyChanged only when the
 * value actually changes. TotalFee is computed on every read rather than stored, so the Kala, Qty
 * and Fee setters also announce TotalFee to keep bound totals current. The constructor runs
 * PublicMethods.SetDefaultValues on the new instance before any property is used.
 */
using CommonLib;

namespace LorviTra.Models
{
    public class FactorDetailM : GalaSoft.MvvmLight.ViewModelBase
    {
        #region Fields
        int _RowNumber;
        DataAccessLib.Models.KalaM _Kala;
        DataAccessLib.Models.AnbarM _Anbar;
        decimal _Qty;
        decimal _Fee;
        string _Tozihat;
        DataAccessLib.Models.VahedTarkibiM _VahedTarkibi;
        decimal _FeeForush1;
        decimal _FeeForush2;
        decimal _FeeForush3;
        decimal _FeeForush4;
        #endregion

        #region ******* سازنده ********
        public FactorDetailM()
        {
            PublicMethods.SetDefaultValues(this);
        }
        #endregion

        #region ~~~~ پراپرتی ها ~~~~
        /// <summary>
        /// شماره ی ردیف
        /// </summary>
        public int RowNumber
        {
            get { return _RowNumber; }
            set
            {
                // The inequality check keeps reassignment of the same number from raising an
                // event.
                if (_RowNumber != value)
                {
                    _RowNumber = value;
                    RaisePropertyChanged("RowNumber");
                }
            }
        }
        /// <summary>
        /// بند
        /// </summary>
        public DataAccessLib.Models.KalaM Kala
        {
            get { return _Kala; }
            set
            {
                if (_Kala != value)
                {
                    _Kala = value;
                    // TotalFee has no field or setter, so changing the item must announce it here;
                    // the item decides both the Vahed branch and the discount sign.
                    RaisePropertyChanged("TotalFee");
                    RaisePropertyChanged("Kala");
                }
            }
        }
        /// <summary>
        /// انبار
        /// </summary>
        public DataAccessLib.Models.AnbarM Anbar
        {
            get { return _Anbar; }
            set
            {
                if (_Anbar != value)
                {
                    _Anbar = value;
                    RaisePropertyChanged("Anbar");
                }
            }
        }
        /// <summary>
        /// تعداد
        /// </summary>
        public decimal Qty
        {
            get { return _Qty; }
            set
            {
                if (_Qty != value)
                {
                    _Qty = value;
                    // Qty only affects TotalFee when Kala.Vahed is set, but the event is raised
                    // either way.
                    RaisePropertyChanged("TotalFee");
                    RaisePropertyChanged("Qty");
                }
            }
        }
        /// <summary>
        /// قیمت فروش
        /// </summary>
        public decimal Fee
        {
            get { return _Fee; }
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged("TotalFee");
                    RaisePropertyChanged("Fee");
                }
            }
        }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string Tozihat
        {
            get { return _Tozihat; }
            set
            {
                // String inequality is ordinal, so a change of letter case alone still counts as a
                // change.
                if (_Tozihat != value)
                {
                    _Tozihat = value;
                    RaisePropertyChanged("Tozihat");
                }
            }
        }
        /// <summary>
        /// مبلغ کل فروش
        /// </summary>
        public decimal TotalFee
        {
            get
            {
                // With no item the total is 0.
                if (Kala == null)
                    return 0;
                // Without a Vahed, Fee is taken as the whole amount and Qty is ignored; a Takhfif
                // item makes the total negative. decimal.Round rounds to a whole number, halves to
                // the nearest even. Example: Fee 1250.5, Qty 3, Vahed set gives 3751.5, rounded to
                // 3752; the same line as a discount gives -3752; Fee 2.5 with no Vahed gives 2.
                var numb = decimal.Round((Kala.Vahed == null ? Fee : Fee * Qty) * (LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(Kala) == DataAccessLib.Models.TypeGroupKala.Takhfif ? -1 : 1));
                return numb;
            }
        }
        /// <summary>
        /// نوع واحد شمارش کالا
        /// </summary>
        public DataAccessLib.Models.VahedTarkibiM VahedTarkibi
        {
            get { return _VahedTarkibi; }
            set
            {
                if (_VahedTarkibi != value)
                {
                    _VahedTarkibi = value;
                    // Unlike Kala, Qty and Fee, this setter does not announce TotalFee, since the
                    // total reads Kala.Vahed rather than this property.
                    RaisePropertyChanged("VahedTarkibi");
                }
            }
        }
        /// <summary>
        /// سطح قیمت فروش 1
        /// </summary>
        public decimal FeeForush1
        {
            get { return _FeeForush1; }
            set
            {
                if (_FeeForush1 != value)
                {
                    _FeeForush1 = value;
                    // The four price levels are only stored; TotalFee uses Fee, not any of them.
                    RaisePropertyChanged("FeeForush1");
                }
            }
        }
        /// <summary>
        /// سطح قیمت فروش 2
        /// </summary>
        public decimal FeeForush2
        {
            get { return _FeeForush2; }
            set
            {
                if (_FeeForush2 != value)
                {
                    _FeeForush2 = value;
                    RaisePropertyChanged("FeeForush2");
                }
            }
        }
        /// <summary>
        /// سطح قیمت فروش 3
        /// </summary>
        public decimal FeeForush3
        {
            get { return _FeeForush3; }
            set
            {
                if (_FeeForush3 != value)
                {
                    _FeeForush3 = value;
                    RaisePropertyChanged("FeeForush3");
                }
            }
        }
        /// <summary>
        /// سطح قیمت فروش 4
        /// </summary>
        public decimal FeeForush4
        {
            get { return _FeeForush4; }
            set
            {
                if (_FeeForush4 != value)
                {
                    _FeeForush4 = value;
                    RaisePropertyChanged("FeeForush4");
                }
            }
        }
        #endregion
    }
}
