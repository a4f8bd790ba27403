/*
 * Releases the helper's db object when the helper itself is disposed.
 */
using System;
using DataAccessLib.Models;
using DataAccessLib;

namespace LorviTra.BLL.CommonFactor
{
    public partial class Helper : IDisposable
    {
        public void Dispose()
        {
            // The null check skips disposal when db was never set.
            if (db != null)
                db.Dispose();
        }
    }
}
