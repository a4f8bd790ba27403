namespace DataAccessLib.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000001 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000001));
        
        public override void Up()
        {
            Sql("\r\n/* fk_PaperRow*/if 1 = 2 begin    Alter table PaperRow drop constraint fk_PaperRow end\r\nALTER TABLE [dbo].[PaperRow]  WITH NOCHECK ADD  CONSTRAINT [fk_PaperRow] FOREIGN KEY([PaperId])\r\nREFERENCES [dbo].[Paper] ([Id])\r\nON UPDATE CASCADE\r\nALTER TABLE [dbo].[PaperRow] CHECK CONSTRAINT [fk_PaperRow]\r\nALTER TABLE [dbo].[PaperRow] WITH CHECK CHECK CONSTRAINT [fk_PaperRow]\r\nALTER TABLE [dbo].[PaperRow] NOCHECK CONSTRAINT [fk_PaperRow]\r\n");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905300551097_V01000001"; }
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
