namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class AddForushKhatiHagholAmali : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        public AddForushKhatiHagholAmali()
        {
            Resources = new ResourceManager(typeof(AddForushKhatiHagholAmali));
        }

        string IMigrationMetadata.Id
        {
            get { return "202004051442266_AddForushKhatiHagholAmali"; }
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
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ForushKhatiHagh", "HghubatHagholAmali", "dbo.ForushKhatiHagholAmali");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "ForushKhatID", "dbo.ForushKhatis");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode1", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode3", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode5", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode7", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode2", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode4", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode6", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "SanadType", "dbo.SanadTypes");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "Makan", "dbo.KalaGheimatHas");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "PersonCode8", "dbo.People");
            DropForeignKey("dbo.ForushKhatiHagholAmaliDetails", "InOut_Type", "dbo.InOut_Types");
            DropForeignKey("dbo.ForushKhatiHagholAmaliDetails", "DetailMakan", "dbo.KalaGheimatHas");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "ForushKhatiHagholAmaliDetailID", "dbo.ForushKhatiHagholAmaliDetails");
            DropForeignKey("dbo.ForushKhatiHagholAmaliDetails", "DetailSanadType", "dbo.SanadTypes");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "AssignType", "dbo.AssignTypes");
            DropForeignKey("dbo.ForushKhatiHagholAmali", "GTIN", "dbo.GoodTotalIdentificationNumber");
            DropIndex("dbo.ForushKhatiHagholAmaliDetails", new[] { "InOut_Type" });
            DropIndex("dbo.ForushKhatiHagholAmaliDetails", new[] { "DetailSanadType" });
            DropIndex("dbo.ForushKhatiHagholAmaliDetails", new[] { "DetailMakan" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "SanadType" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode7" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode6" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode5" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode4" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode3" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode2" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode1" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "AssignType" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "ForushKhatID" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "GTIN" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "Makan" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "PersonCode8" });
            DropIndex("dbo.ForushKhatiHagholAmali", new[] { "ForushKhatiHagholAmaliDetailID" });
            DropIndex("dbo.ForushKhatiHagh", new[] { "HghubatHagholAmali" });
            DropColumn("dbo.ForushKhatiHagh", "HghubatHagholAmali");
            DropTable("dbo.ForushKhatiHagholAmaliDetails");
            DropTable("dbo.ForushKhatiHagholAmali");
        }
    }
}
