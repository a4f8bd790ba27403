using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
 
namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddSherakatToHagholAmali : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddSherakatToHagholAmali));

        string IMigrationMetadata.Id
        {
            get { return "202308170506240_AddSherakatToHagholAmali"; }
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
            DropForeignKey("dbo.HagholAmali", "Sherkat_Id", "dbo.Pardakhtkarkard");
            DropIndex("dbo.HagholAmali", new[] { "Sherkat_Id" });
            CreateTable(
                "dbo.HagholAmaliSherakat",
                c => new
                    {
                        Guid = c.Guid(false),
                        Code = c.Long(false),
                        Mablagh = c.Decimal(false, 25, 5),
                        Pardakhtkarkard_Code = c.Long(false),
                        BillRowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        BillDateTime = c.DateTime(false),
                        BillCreateDateTime = c.DateTime(false),
                        BillUpdateDateTime = c.DateTime(),
                        BillDeleteDateTime = c.DateTime(),
                        BillCreateUserGuidSystem = c.Int(false),
                        BillUpdateUserGuidSystem = c.Int(),
                        BillCreateComputerGuidSystem = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Code)
                .ForeignKey("dbo.HagholAmali", t => t.Guid)
                .ForeignKey("dbo.Pardakhtkarkard", t => t.Pardakhtkarkard_Code)
                .Index(t => t.Pardakhtkarkard_Code)
                .Index(t => t.Guid);
            
            AddColumn("dbo.HagholAmali", "Mablagh", c => c.String(maxLength: 500));
            AddColumn("dbo.HagholAmali", "Pardakhtkarkard_Code", c => c.Long(false));
            Sql("Update HagholAmali Set Mablagh = 1");
            Sql("Update HagholAmali Set Pardakhtkarkard_Code = Sherkat_Id");
            Sql("Update HagholAmali Set dateShamsi = DateMiladi + 1000000");
            Sql("Update HagholAmali Set DateMiladi = CreateDateTime");
            Sql("Update HagholAmali Set ProvinceGuid = (select ProvinceGuid from sherkat where HagholAmali.SherkatGuid = Sherkat.Guid)");
            Sql("Update HagholAmali Set CountyGuid = (select CountyGuid from sherkat where HagholAmali.SherkatGuid = Sherkat.Guid)");
            Sql("Update HagholAmali Set CityGuid = (select CityGuid from sherkat where HagholAmali.SherkatGuid = Sherkat.Guid)");
            CreateIndex("dbo.HagholAmali", "Pardakhtkarkard_Code");
            AddForeignKey("dbo.HagholAmali", "Pardakhtkarkard_Code", "dbo.Pardakhtkarkard", "Code");
            DropColumn("dbo.HagholAmali", "Sherkat_Id");
        }
        
        public override void Down()
        {
            AddColumn("dbo.HagholAmali", "Sherkat_Id", c => c.Long(false));
            DropForeignKey("dbo.HagholAmali", "Pardakhtkarkard_Code", "dbo.Pardakhtkarkard");
            DropForeignKey("dbo.HagholAmaliSherakat", "Pardakhtkarkard_Code", "dbo.Pardakhtkarkard");
            DropForeignKey("dbo.HagholAmaliSherakat", "Guid", "dbo.HagholAmali");
            DropIndex("dbo.HagholAmali", new[] { "Pardakhtkarkard_Code" });
            DropIndex("dbo.HagholAmaliSherakat", new[] { "Guid" });
            DropIndex("dbo.HagholAmaliSherakat", new[] { "Pardakhtkarkard_Code" });
            DropColumn("dbo.HagholAmali", "Pardakhtkarkard_Code");
            DropColumn("dbo.HagholAmali", "Mablagh");
            DropTable("dbo.HagholAmaliSherakat");
            CreateIndex("dbo.HagholAmali", "Sherkat_Id");
            AddForeignKey("dbo.HagholAmali", "Sherkat_Id", "dbo.Pardakhtkarkard", "Code");
        }
    }
}
