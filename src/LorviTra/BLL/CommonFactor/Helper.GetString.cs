using System;

namespace LorviTra.BLL.CommonFactor
{
	public partial class Helper : IDisposable
	{
		/// <summary>
		/// Messages are kept in the hidden string table under their numeric IDs.
		/// </summary>
		private static string GetString(int _ID)
		{
			return Protection.StringTable.Get(_ID);
		}
	}
}
