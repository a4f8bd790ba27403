using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class UpdateCheckHistory : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        public override void Up()
        {
            this.Sql("UPDATE dbo.CheckHistory SET StatusId = 2 WHERE StatusId = 1 AND ExpireDate <= GETDATE()", false, null);
            this.Sql("IF OBJECT_ID('[dbo].[HistoryStatus]') IS NULL\r\n\t\t\t    BEGIN\r\n\t\t\t    CREATE TABLE [dbo].[HistoryStatus](\r\n                [Id] INT NOT NULL PRIMARY KEY IDENTITY,\r\n                [Name] NVARCHAR(50) NOT NULL\r\n                )\r\n                END", false, null);
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id => "202303022259457_UpdateCheckHistory";

        string IMigrationMetadata.Source => null;

        string IMigrationMetadata.Target => Resources.GetString("Target");

        public UpdateCheckHistory()
        {
            Resources = new ResourceManager(typeof(UpdateCheckHistory));
        }
    }
}
