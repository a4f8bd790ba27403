namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddTakhfifMaliatAvarezMarkazHazineDaramad : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.TakhfifMaliatAvarezMarkazHazineDaramad",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        FactorNo = c.Long(),
                        Date = c.String(),
                        Time = c.String(),
                        TotalMablaghTakhfifFactor = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TotalMablaghMaliatFactor = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TotalMablaghAvarezFactor = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TotalMablaghHazineDarmadFactor = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TotalMablaghKhadamatFaniFactor = c.Decimal(nullable: false, precision: 25, scale: 5),
                        GhabzNo = c.Long(),
                        EtebarTxt = c.String(),
                        Sanads_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Sanads", t => t.Sanads_Id)
                .Index(t => t.Sanads_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TakhfifMaliatAvarezMarkazHazineDaramad", "Sanads_Id", "dbo.Sanads");
            DropIndex("dbo.TakhfifMaliatAvarezMarkazHazineDaramad", new[] { "Sanads_Id" });
            DropTable("dbo.TakhfifMaliatAvarezMarkazHazineDaramad");
        }
    }
}
