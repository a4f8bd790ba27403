namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddBarcodeVazni : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public AddBarcodeVazni()
        {
            Resources = new ResourceManager(typeof(AddBarcodeVazni));
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201903252125028_AddBarcodeVazni"; }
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
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznLenConteyner INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznLenKala INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznPishvand INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznPasvand INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznCodeKalaEzafiStart INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznCodeKalaEzafiLen INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznRaqamEshareyStart INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] ADD BarcodeVaznRaqamEshareyLen INT NOT NULL DEFAULT 0 WITH VALUES;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] DROP COLUMN BarcodeVaznStartPosition;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] DROP COLUMN BarcodeVaznLength;");
            Sql("ALTER TABLE [dbo].[AutomationNetSetting] DROP COLUMN BarcodeVaznCount;");
        }
        
        public override void Down()
        {
        }
    }
}
