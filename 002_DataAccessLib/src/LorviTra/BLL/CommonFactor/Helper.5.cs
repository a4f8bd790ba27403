using System;

namespace LorviTra.BLL.CommonFactor
{
	public partial class Helper : IDisposable
	{
	}
}
