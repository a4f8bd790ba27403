/*
 * Holds the settings for one database entry and turns them into a SQL Server connection string on
 * demand through SqlConnectionStringBuilder.
 */
using System.Data.SqlClient;

namespace LorviTra.Models
{
    public class ConnectionStringM
    {
        public System.Guid VahedSenfiID { get; set; }

        public System.Guid DbID { get; set; }

        public string VahedSenfiTitle { get; set; }

        public string SaleMaliTitle { get; set; }

        public long VahedSenfiOrderID { get; set; }

        public long DbOrderID { get; set; }

        public string DataSource { get; set; }

        public string InitialCatalog { get; set; }

        public bool AllowMobileAccess { get; set; }

        public string UserID { get; set; }

        public string Password { get; set; }

        public bool IntegratedSecurity { get; set; }

        public bool PersistSecurityInfo { get; set; }

        public System.Nullable<System.Guid> NextID { get; set; }

        public System.Nullable<System.Guid> PrevID { get; set; }

        public bool IsEducational { get; set; }


        /// <summary>
        /// The string is built anew on each read, so changes to the source properties show at the
        /// next read with nothing cached. UserID and Password fall back to empty because the
        /// builder's string properties reject null; DataSource and InitialCatalog are passed as
        /// they are. PersistSecurityInfo is set to true here, and the property of the same name is
        /// not read.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder()
                {
                    DataSource = DataSource,
                    InitialCatalog = InitialCatalog,
                    IntegratedSecurity = IntegratedSecurity,
                    UserID = UserID ?? string.Empty,
                    Password = Password ?? string.Empty,
                    PersistSecurityInfo = true
                };
                return builder.ConnectionString;
            }
        }
        public ConnectionStringM()
        {
        }
    }
}
