/*
 * An Entity Framework 6 code-first migration. Up creates a Guid-keyed table with audit columns,
 * then a link table whose composite key joins that table to an existing table, and adds a
 * non-nullable boolean column to the existing table. Down removes all of this in reverse
 * dependency order. Table and column names come from m64v3r4np3Q calls, and the same integer
 * argument is used wherever the same table is meant.
 */
namespace DataAccessLib.Migrations
{
    using TrvBtDprHRQt0tWfSr;
    
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCustomReports : DbMigration
    {
        public override void Up()
        {
            // PrintOnPos_version is a fixed-length timestamp column that the database sets on each
            // insert and update, so EF can treat it as a concurrency token. CreationDate and
            // LastModificationDate get database-side defaults, so inserts that omit them still
            // succeed.
            CreateTable(
                name: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248376),
                c => new
                    {
                        qwertyuio = c.Guid(nullable: false),
                        CustomReportKindGuid = c.Guid(nullable: false),
                        PosFrom = c.Int(nullable: false),
                        PosTo = c.Int(nullable: false),
                        PrinterType = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        Title = c.String(maxLength: 100),
                        FileAddress = c.String(maxLength: 100),
                        PaperSource = c.Int(nullable: false),
                        PrintAdaptabilityText = c.Binary(),
                        PrintOnPos_version = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308510)),
                        CreationDate = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308534)),
                        LastModificationDate = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308562)),
                        RichCreationDate = c.DateTime(),
                        RichLastModificationDate = c.DateTime(),
                        ID = c.Int(nullable: false),
                        CreatorUserId = c.Int(),
                        LastModifierUserId = c.Int(),
                        CreatorComputerId = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.qwertyuio);
            
            // The composite key lets each orieuya/dfshjs pair appear at most once. Each column
            // also gets its own index to serve its foreign key.
            CreateTable(
                name: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412),
                c => new
                    {
                        orieuya = c.Guid(nullable: false),
                        dfshjs = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.orieuya, t.dfshjs })
                .ForeignKey(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248376), t => t.orieuya)
                .ForeignKey(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921738), t => t.dfshjs)
                .Index(t => t.orieuya)
                .Index(t => t.dfshjs);
            
            // The default gives existing rows a value. Without it, adding a non-nullable column to
            // a table that already holds rows would fail.
            AddColumn(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921738), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248456), c => c.Boolean(nullable: false, defaultValue: true, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(14138)));
        }
        
        public override void Down()
        {
            // The link table's foreign keys go first, because they reference both tables, and
            // dropping a referenced table while the constraint exists would fail.
            DropForeignKey(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248468), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921738));
            DropForeignKey(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248484), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248376));
            DropIndex(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412), new[] { QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248468) });
            DropIndex(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412), new[] { QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248484) });
            DropColumn(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921738), QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248456));
            // The link table must go before the table it referenced, which is dropped last.
            DropTable(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248412));
            DropTable(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248376));
        }
    }
}
