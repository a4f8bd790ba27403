/*
 * Empty MvvmLight view-model base that passes on change-notification support from ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models.ReportModels
{
    public class Base_RPT_M : ViewModelBase
    {
        public Base_RPT_M()
        {
        }
    }
}
