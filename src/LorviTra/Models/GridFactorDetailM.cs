/*
 * Holds one bindable row of an invoice grid, with a product, a warehouse, a quantity, a unit fee,
 * a note and a composite unit. Setting Qty or Fee raises TotalFee ahead of its own notification.
 * TotalFee is computed on each read and turns negative for products whose group is a discount
 * type.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using LorviTra.Models;
using System;

namespace LorviTra.Models
{
    public class GridFactorDetailM : ViewModelBase
    {
        private int _RowNumber;
        private KalaM _Kala;
        private AnbarM _Anbar;
        private decimal _Qty;
        private decimal _Fee;
        private string _Tozihat;
        private VahedTarkibiM _Vahed;

        public GridFactorDetailM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this);
        }

        public int RowNumber { get => _RowNumber; set { if (_RowNumber != value) { _RowNumber = value; RaisePropertyChanged(nameof(RowNumber)); } } }
        public KalaM Kala { get => _Kala; set { if (_Kala != value) { _Kala = value; RaisePropertyChanged(nameof(Kala)); } } }
        public AnbarM Anbar { get => _Anbar; set { if (_Anbar != value) { _Anbar = value; RaisePropertyChanged(nameof(Anbar)); } } }
        public decimal Qty { get => _Qty; set { if (_Qty != value) { _Qty = value; RaisePropertyChanged(nameof(TotalFee)); RaisePropertyChanged(nameof(Qty)); } } }
        public decimal Fee { get => _Fee; set { if (_Fee != value) { _Fee = value; RaisePropertyChanged(nameof(TotalFee)); RaisePropertyChanged(nameof(Fee)); } } }
        public string Tozihat { get => _Tozihat; set { if (_Tozihat != value) { _Tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } } }
        /// <summary>
        /// The total is recomputed on every read and never cached.
        /// </summary>
        public decimal TotalFee
        {
            get
            {
                if (Kala == null)
                {
                    return 0;
                }

                // This assumes that a non-null Kala always has a non-null Group, otherwise the
                // read throws NullReferenceException.
                if(Kala.Group.Type == TypeGroupKala.Takhfif)
                {
                    // Discount rows count against the invoice. Fee 500 with Qty 3 gives -1500, or
                    // -500 when the product has no Vahed and the quantity is ignored.
                    return (Kala.Vahed == null) ? Fee * -1 : Fee * Qty * -1;
                }
                else
                {
                    // For ordinary products a missing Vahed means a flat Fee, and otherwise the
                    // Fee is multiplied by Qty, so Fee 500 with Qty 3 gives 1500.
                    return (Kala.Vahed == null) ? Fee : Fee * Qty;
                }
            }
        }
        public VahedTarkibiM Vahed { get => _Vahed; set { if (_Vahed != value) { _Vahed = value; RaisePropertyChanged(nameof(Vahed)); } } }
    }
}
