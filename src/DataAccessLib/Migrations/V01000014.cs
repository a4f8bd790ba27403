/*
 * Entity Framework 6 migration that adds the dbo.Faktors table in Up and removes it in Down, while
 * the class's other partial supplies the migration Id and target model that EF uses to order and
 * record it.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000014 : DbMigration
    {
        public override void Up()
        {
            // The primary key is jdsf, not Id. DateSend is a rowversion column that SQL Server
            // sets on every write. InsertDate and CreateDate_Miladi get GETDATE() when an insert
            // leaves them out.
            CreateTable(
                "dbo.Faktors",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Status = c.String(maxLength: 500),
                        FaktorNum = c.Int(nullable: false),
                        Number = c.Int(nullable: false),
                        Description = c.String(maxLength: 500),
                        ID_Server = c.String(maxLength: 500),
                        ID_Client = c.String(maxLength: 500),
                        IsSendToServer = c.Boolean(nullable: false),
                        DateSend = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        InsertDate = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        CreateDate_Miladi = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        CreateDate_Shamsi = c.DateTime(),
                        LocalTime = c.DateTime(),
                        jdsf = c.Int(nullable: false),
                        jdsf0 = c.Int(),
                        jdsf1 = c.Int(),
                        AddUniqueId = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.jdsf);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every row it holds.
            DropTable("dbo.Faktors");
        }
    }
}
