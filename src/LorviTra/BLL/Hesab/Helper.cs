/*
 * Gives the Helper class a public parameterless constructor that performs no setup.
 */
namespace LorviTra.BLL.Hesab
{
    public partial class Helper
    {
        #region Constructor

        public Helper()
        {
        }

        #endregion
    }
}
