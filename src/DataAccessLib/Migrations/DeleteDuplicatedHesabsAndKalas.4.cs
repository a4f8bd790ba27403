using System; using System.CodeDom.Compiler; using System.Collections.Generic; using System.Data.Entity; using System.Data.Entity.ModelConfiguration.Conventions; using System.Data.Entity.Migrations; using System.Data.Entity.Migrations.Infrastructure; using System.Linq; using System.Resources;
namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeleteDuplicatedHesabsAndKalas : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.hesabs",
                c => new
                    {
                        HesabID = c.Guid(nullable: false),
                        Date = c.DateTime(nullable: false),
                        Time = c.String(maxLength: 10),
                        Serial_No = c.Long(nullable: false),
                        TDeleted = c.Long(nullable: false),
                        FDeleted = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "timestamp"),
                        DateModified = c.DateTime(nullable: false, defaultValueSql: "<default_sql>"),
                        DateDeleted = c.DateTime(nullable: false, defaultValueSql: "<default_sql>"),
                        DateDeletedLocal = c.DateTime(),
                        SourceIp = c.String(),
                        CreatorUserId = c.Int(nullable: false),
                        ModifierUserId = c.Int(),
                        DeleterUserId = c.Int(),
                    })
                .PrimaryKey(t => t.HesabID)
                .Index(t => new { t.Date, t.Serial_No }, unique: true, name: "IX_UQ_NotDel_date_OpName");
            
            CreateIndex("dbo.hesabs", new[] { "Serial_No", "TDeleted", "FDeleted" }, unique: true, name: "IX_UQ_NotDel_SerialNo_TDeleted");
        }
        
        public override void Down()
        {
            DropIndex("dbo.hesabs", "IX_UQ_NotDel_SerialNo_TDeleted");
            DropIndex("dbo.hesabs", "IX_UQ_NotDel_date_OpName");
            DropTable("dbo.hesabs");
        }
    }
}
