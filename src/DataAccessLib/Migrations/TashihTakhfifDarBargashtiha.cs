namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class TashihTakhfifDarBargashtiha : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources;

        public TashihTakhfifDarBargashtiha()
        {
            Resources = new System.Resources.ResourceManager(typeof(TashihTakhfifDarBargashtiha));
        }
        
        public override void Up()
        {
            Sql("   INSERT   INTO [dbo].[KalaBarcode]\r\n           ([Id],\r\n            [Barcode],\r\n            [KalaId],\r\n            [KalaTedadAmdFaktorId],\r\n            [Del],\r\n            [RowVersion])\r\n     SELECT  NEWID(),Barcode , 2946, 152, 0, cast(CONVERT(int, RowVersion) as binary(10))\t\r\n     FROM       [dbo].[Kala] where Id = 2946");
            Sql("   INSERT   INTO [dbo].[KalaBarcode]\r\n           ([Id],\r\n            [Barcode],\r\n            [KalaId],\r\n            [KalaTedadAmdFaktorId],\r\n            [Del],\r\n            [RowVersion])\r\n     SELECT  NEWID(),Barcode , 3508, 153, 0, cast(CONVERT(int, RowVersion) as binary(10))\t\r\n     FROM       [dbo].[Kala] where Id = 3508");
            Sql("   INSERT   INTO [dbo].[KalaBarcode]\r\n           ([Id],\r\n            [Barcode],\r\n            [KalaId],\r\n            [KalaTedadAmdFaktorId],\r\n            [Del],\r\n            [RowVersion])\r\n     SELECT  NEWID(),Barcode , 3509, 154, 0, cast(CONVERT(int, RowVersion) as binary(10))\t\r\n     FROM       [dbo].[Kala] where Id = 3509");
            
        }

        public override void Down()
        {
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202110240654146_TashihTakhfifDarBargashtiha"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
