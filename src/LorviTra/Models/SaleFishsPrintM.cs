/*
 * Plain data holder with five stored fields for one print row. Its setters only store values and
 * raise no change notification, and Tot is kept as assigned rather than computed here from Qty and
 * Fee.
 */
namespace LorviTra.Models
{
    public class SaleFishsPrintM
    {
        public SaleFishsPrintM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this);
        }

        private string _Kala;
        public string Kala
        {
            get => _Kala;
            set => _Kala = value;
        }

        private decimal _Qty;
        public decimal Qty
        {
            get => _Qty;
            set => _Qty = value;
        }

        private string _Vahed;
        public string Vahed
        {
            get => _Vahed;
            set => _Vahed = value;
        }

        private decimal _Fee;
        public decimal Fee
        {
            get => _Fee;
            set => _Fee = value;
        }

        private decimal _Tot;
        public decimal Tot
        {
            get => _Tot;
            set => _Tot = value;
        }
    }
}
