/*
 * Wraps a DataContext, built from a connection string or passed in, and both constructors preload
 * the GroupKalas and Vaheds sets so the context already tracks them.
 */
using DataAccessLib;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.Windows.Media.TextFormatting;
using System.Windows;
using System.Data.Entity.Core.Objects;

namespace LorviTra.BLL.CommonFactor
{
    public partial class Helper : IDisposable
    {

        DataContext db;
        public Helper(string _ConnectionString)
        {
            db = new DataAccessLib.DataContext(_ConnectionString, false);
            FormLoaded();
        }

        private void FormLoaded()
        {
            // Load runs each query at once and attaches the rows to the context's local cache, so
            // later code can read them without another round trip.
            System.Data.Entity.QueryableExtensions.Load(db.GroupKalas);
            System.Data.Entity.QueryableExtensions.Load(db.Vaheds);
        }
        public Helper(DataContext __db)
        {
            db = __db;
            FormLoaded();
        }
    }
}
