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
    public sealed class V01000021 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000021));
        
        string IMigrationMetadata.Id
        {
            get { return "000000001000021_fixId"; }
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
            AlterColumn("dbo.FactorLogInfos", "DestinationId", c => c.Long(nullable: false, defaultValueSql: "null"));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.FactorLogInfos", "DestinationId", c => c.Long(nullable: false));
        }
    }
}
