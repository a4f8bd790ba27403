namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class Add_HagholAmalKari : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.HagholAmalKaris",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        CustumerCode = c.Int(nullable: false),
                        Bedehy = c.Int(nullable: false),
                        Bestankar = c.Int(nullable: false),
                        Mande = c.Int(nullable: false),
                        Mablagh = c.String(maxLength: 100),
                        Mandehy = c.String(maxLength: 100),
                        Facture = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "timestamp"),
                        RegDate = c.DateTime(nullable: false, defaultValueSql: ""),
                        RegTime = c.DateTime(nullable: false, defaultValueSql: ""),
                        ModifyDate = c.DateTime(),
                        ModifyTime = c.DateTime(),
                        CreatorCode = c.Int(nullable: false),
                        RecordStatus = c.Int(),
                        CreatorExtentionGuid = c.Int(),
                        ConsumerGuid = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Guid)
                .ForeignKey("dbo.Custumers", t => t.CustumerCode, cascadeDelete: true)
                .Index(t => t.CustumerCode);
            
            }
        
        public override void Down()
        {
            DropForeignKey("dbo.HagholAmalKaris", "CustumerCode", "dbo.Custumers");
            DropIndex("dbo.HagholAmalKaris", new[] { "CustumerCode" });
            DropTable("dbo.HagholAmalKaris");
        }
    }
}
