/*
 * Entity Framework migration that adds the dbo.HagholAmalKari table, linked to dbo.RouyeshHesab,
 * and removes it again. Up creates the table, key, foreign key and index, and Down undoes them in
 * reverse order.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_HagholAmalKari : DbMigration
    {
        public override void Up()
        {
            // The fromRouyeshHesabGuid foreign key uses cascade delete, so removing a RouyeshHesab
            // row removes its rows here. jamMaliat is a rowversion the database fills itself, and
            // workDate and efectiveDate fall back to the given SQL defaults.
            CreateTable(
                "dbo.HagholAmalKari",
                c => new
                    {
                        guid = c.Guid(nullable: false),
                        shomarehHesab = c.String(maxLength: 100),
                        mablagh = c.Boolean(nullable: false),
                        jamKol = c.Int(nullable: false),
                        jamMaliat = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        workDate = c.DateTime(nullable: false, defaultValueSql: "WORK_DATE_DEFAULT_SQL"),
                        efectiveDate = c.DateTime(nullable: false, defaultValueSql: "EFECTIVE_DATE_DEFAULT_SQL"),
                        modifyDate = c.DateTime(),
                        startDate = c.DateTime(),
                        fromRouyeshHesabGuid = c.Int(nullable: false),
                        scale = c.Int(),
                        unRegisterStock = c.Int(),
                        MabhaghConsts = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.guid)
                .ForeignKey("dbo.RouyeshHesab", t => t.fromRouyeshHesabGuid, cascadeDelete: true)
                .Index(t => t.fromRouyeshHesabGuid);
            
        }
        
        public override void Down()
        {
            // The constraint is removed before its index and table, reversing the order in which
            // Up created them.
            DropForeignKey("dbo.HagholAmalKari", "fromRouyeshHesabGuid", "dbo.RouyeshHesab");
            DropIndex("dbo.HagholAmalKari", new[] { "fromRouyeshHesabGuid" });
            DropTable("dbo.HagholAmalKari");
        }
    }
}
