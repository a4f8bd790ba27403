namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.SqlClient;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000020 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000020));
        
        string IMigrationMetadata.Id
        {
            get { return "000000001000020_AddSettingForgetHowUserGet-"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.Settings", "IsUserSelectFactorForPeymentWithCreditSale", c => c.Boolean(nullable: false));
            AddColumn("dbo.Settings", "ApSngCredit", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            Sql("update SendWebsiteSettingProperties set IsAccepted=1 where IsAccepted is null", false, null);
            Sql("update SendWebsiteSettingProperties set IsUse=1 where IsUse is null", false, null);
            string sql3 = "update dbo.Settings set IsUserSelectFactorForPeymentWithCreditSale=0";
            Sql(sql3, false, null);
        }
        
        public override void Down()
        {
            DropColumn("dbo.Settings", "ApSngCredit");
            DropColumn("dbo.Settings", "IsUserSelectFactorForPeymentWithCreditSale");
        }
    }
}
