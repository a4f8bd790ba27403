using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddHesabKarmozdVosulAsnadeMoshtary : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        public override void Up()
        {
            this.Sql("IF COL_LENGTH('[dbo].[Mshasb]', 'movaghatId') IS NULL\r\n                ALTER TABLE [dbo].[Mshasb] ADD [movaghatId] INT NULL", false, null);
        }

        public override void Down()
        {
            this.Sql("DECLARE @sql NVARCHAR(MAX);\r\n                SELECT @sql = COALESCE(@sql + '; ', '') + 'ALTER TABLE [' + OBJECT_NAME(fk.parent_object_id) + '] DROP CONSTRAINT [' + fk.name + ']'\r\n                FROM sys.foreign_keys fk\r\n                WHERE OBJECT_NAME(fk.referenced_object_id) = 'Mpasa'\r\n                AND fk.parent_object_id = OBJECT_ID('[dbo].[Mshasb]')\r\n                AND EXISTS (SELECT 1 FROM sys.foreign_key_columns fkc WHERE fkc.constraint_object_id = fk.object_id AND COL_NAME(fkc.parent_object_id, fkc.parent_column_id) = 'movaghatId')\r\n                EXEC sp_executesql @sql;\r\n                IF COL_LENGTH('[dbo].[Mshasb]', 'movaghatId') IS NOT NULL\r\n                ALTER TABLE [dbo].[Mshasb] DROP COLUMN [movaghatId]", false, null);
        }

        string IMigrationMetadata.Id => "202303062250379_AddHesabKarmozdVosulAsnadeMoshtary";

        string IMigrationMetadata.Source => null;

        string IMigrationMetadata.Target => Resources.GetString("Target");

        public AddHesabKarmozdVosulAsnadeMoshtary()
        {
            Resources = new ResourceManager(typeof(AddHesabKarmozdVosulAsnadeMoshtary));
        }
    }
}
