using LorviTra.BLL.Kala;
using LorviTra.BLL.Tafsili;
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;

namespace LorviTra.BLL.HagholAmalkari
{
	public partial class Helper : IDisposable
	{
		public void Dispose()
		{
			if (xixDxI250a != null)
			{
				xixDxI250a.Dispose();
			}
		}
	}
}
