/*
 * Entity Framework 6 database context for the data access library. It connects through a
 * caller-supplied SQL Server connection string or a fixed local one, and exposes one entity set
 * per model type through DbSet properties. Each constructor sets all eight FillWithInitial flags
 * to true, points the connection at its target, and registers a database initializer before any
 * query runs. The initializer registration is static, so the last constructor call decides it for
 * every later DataContext in the process.
 */
namespace DataAccessLib
{
    using DataAccessLib.Models;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.SqlClient;

    public partial class DataContext : DbContext
    {
        /// <summary>
        /// Eight public flags that both constructors set to true; callers can change them on an
        /// instance after construction.
        /// </summary>
        public bool FillWithInitialBanks { get; set; }
        public bool FillWithInitialUsers { get; set; }
        public bool FillWithInitialKosuratBarnameh { get; set; }
        public bool FillWithInitialMainVaheds { get; set; }
        public bool FillWithInitialMainKalas { get; set; }
        public bool FillWithInitialMainHesabs { get; set; }
        public bool FillWithInitialMainAnbars { get; set; }
        public bool FillWithInitialTanzimat { get; set; }

        /// <summary>
        /// With IgnoreUpgrade true, the null initializer stops Entity Framework from creating or
        /// changing the schema, so the database is used as it is.
        /// </summary>
        public DataContext(string _ConnectionString, bool IgnoreUpgrade = false) : base()
        {
            FillWithInitialBanks = true;
            FillWithInitialUsers = true;
            FillWithInitialKosuratBarnameh = true;
            FillWithInitialMainVaheds = true;
            FillWithInitialMainKalas = true;
            FillWithInitialMainHesabs = true;
            FillWithInitialMainAnbars = true;
            FillWithInitialTanzimat = true;

            // The value is in seconds, so 5000 lets a single command run for about 83 minutes
            // before it times out.
            Database.CommandTimeout = 5000;
            // The caller's string is parsed so that MultipleActiveResultSets can be forced on
            // whatever the string said. With it, one connection can keep several readers open at
            // once, for example while enumerating a query and lazy-loading navigation properties.
            // A malformed string makes the builder throw here.
            var connectionStringBuilder = new SqlConnectionStringBuilder(_ConnectionString);
            connectionStringBuilder.MultipleActiveResultSets = true;
            Database.Connection.ConnectionString = connectionStringBuilder.ConnectionString;

            // SetInitializer is static per context type, so this choice also holds for DataContext
            // instances created later in the same process.
            if (IgnoreUpgrade)
                Database.SetInitializer<DataContext>(null);
            else
                Database.SetInitializer(new WarrantyDBInit());
        }
        /// <summary>
        /// Unlike the other constructor, this one keeps the default command timeout and does not
        /// turn on MultipleActiveResultSets.
        /// </summary>
        public DataContext() : base()
        {
            FillWithInitialBanks = true;
            FillWithInitialUsers = true;
            FillWithInitialKosuratBarnameh = true;
            FillWithInitialMainVaheds = true;
            FillWithInitialMainKalas = true;
            FillWithInitialMainHesabs = true;
            FillWithInitialMainAnbars = true;
            FillWithInitialTanzimat = true;

            // This targets the default local SQL Server instance with Windows integrated
            // authentication.
            Database.Connection.ConnectionString = $"Server=.;Trusted_Connection=True;Database=POSDB2_1.0;initial catalog=POS2_1.0;Integrated Security=True;";
            Database.SetInitializer(new WarrantyDBInit());
        }

        /// <summary>
        /// Entity Framework maps each DbSet property to a table of its model type. Some property
        /// names differ from their types, for example Sales holds FactorForushM and Buys holds
        /// FactorKharidM.
        /// </summary>
        public DbSet<MergedSanadM> MergedSanads { get; set; }
        public DbSet<FormulTolidTitleM> FormulTolidTitles { get; set; }
        public DbSet<FormulTolidDetailM> FormulTolidDetails { get; set; }
        public DbSet<RefreshableKalasArzeshRialiM> RefreshableKalasArzeshRialis { get; set; }
        public DbSet<UserSettingM> UsersSettings { get; set; }
        public DbSet<CommonInfoM> CommonInfos { get; set; }
        public DbSet<UserM> Users { get; set; }
        public DbSet<AmerAndPoorsantM> AmerAndPoorsants { get; set; }
        public DbSet<AnbarM> Anbars { get; set; }
        public DbSet<FactorForushM> Sales { get; set; }
        public DbSet<SmsTemplateM> SmsTemplates { get; set; }
        public DbSet<PishFactorForushM> PishFactorForushs { get; set; }
        public DbSet<PishFactorKharidM> PishFactorKharids { get; set; }
        public DbSet<ResidAnbar_AmaniKhadamatiTitleM> ResidAnbar_AmaniKhadamatiTitles { get; set; }
        public DbSet<ResidAnbar_AmaniKhadamatiDetailM> ResidAnbar_AmaniKhadamatiDetails { get; set; }
        public DbSet<Anbar_Amani_KhadamatDaryaftiM> Anbar_Amani_KhadamatDaryafties { get; set; }
        public DbSet<Anbar_Amani_KhadamatPardakhtiM> Anbar_Amani_KhadamatPardakhties { get; set; }
        public DbSet<HavalehAnbar_AmaniKhadamatiTitleM> HavalehAnbar_AmaniKhadamatiTitles { get; set; }
        public DbSet<HavalehAnbar_AmaniKhadamatiDetailM> HavalehAnbar_AmaniKhadamatiDetails { get; set; }
        public DbSet<PishFactorForushDetailM> PishFactorForushDetails { get; set; }
        public DbSet<PishFactorKharidDetailM> PishFactorKharidDetails { get; set; }
        public DbSet<AnbarGardaniTitleM> AnbarGardanies { get; set; }
        public DbSet<FactorForushDetailM> SaleDetails { get; set; }
        public DbSet<AnbarGardaniDetailM> AnbarGardaniDetails { get; set; }
        public DbSet<FactorKharidDetailM> BuyDetails { get; set; }
        public DbSet<FactorKharidM> Buys { get; set; }
        public DbSet<BargashtAzForushDetailM> BargashtAzForushDetails { get; set; }
        public DbSet<BargashtAzForushM> BargashtAzForushs { get; set; }
        public DbSet<BargashtAzKharidDetailM> BargashtAzKharidDetails { get; set; }
        public DbSet<BargashtAzKharidM> BargashtAzKharids { get; set; }
        public DbSet<GroupKalaM> GroupKalas { get; set; }
        public DbSet<HesabM> Hesabs { get; set; }
        public DbSet<KalaM> Kalas { get; set; }
    }

}
