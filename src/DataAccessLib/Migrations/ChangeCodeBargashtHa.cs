namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ChangeCodeBargashtHa : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public ChangeCodeBargashtHa()
        {
            Resources = new ResourceManager(typeof(ChangeCodeBargashtHa));
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202003011533301_ChangeCodeBargashtHa"; }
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
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeReverseVaznCode INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeReverseVaznError INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeReverseVaznTree INT NOT NULL DEFAULT 0 WITH VALUES;");
        }
        
        public override void Down()
        {
        }
    }
}
