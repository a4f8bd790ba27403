/*
 * Disposing the helper releases its db field, and does nothing when db is null.
 */
using LorviTra.BLL.Kala;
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
			if (db != null)
			{
				db.Dispose();
			}
		}
	}
}
