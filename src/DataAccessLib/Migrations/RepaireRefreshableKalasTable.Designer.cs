namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed class RepaireRefreshableKalasTable : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public RepaireRefreshableKalasTable()
        {
            Resources = new ResourceManager(typeof(RepaireRefreshableKalasTable));
        }
        
        public override void Up()
        {
            this.AlterColumn("dbo.RecieptKalaTable", "T", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            this.AlterColumn("dbo.RecieptKalaTable", "T1", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202201051520072_RepaireRefreshableKalasTable"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
