/*
 * Up replaces the two older type link tables, dbo.FixedExpenseGroupTypes and
 * dbo.FixedExpenseTypes1, with dbo.FixedExpenseTypeGroups and dbo.FixedExpenseTypeExpenses, which
 * keep the same composite keys but add audit and concurrency columns. The existing pairs are
 * copied across with raw SQL before the old tables are dropped. Up also adds a Boolean column to
 * dbo.FixedExpenseGroups. Down drops the new tables and column and rebuilds the two-column tables
 * with their indexes and foreign keys.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FixedExpenseFixes : DbMigration
    {
        /// <summary>
        /// The steps must run in this order: free the old tables, create the new ones, copy the
        /// rows, and only then drop the old tables.
        /// </summary>
        public override void Up()
        {
            // Only the constraints and indexes are removed here; the old tables themselves stay
            // until their rows have been copied at the end of Up.
            DropForeignKey("dbo.FixedExpenseGroupTypes", "FixedExpenseTypeId", "dbo.FixedExpenseTypes");
            DropForeignKey("dbo.FixedExpenseGroupTypes", "FixedExpenseGroupId", "dbo.FixedExpenseGroups");
            DropForeignKey("dbo.FixedExpenseTypes1", "FixedExpenseTypeId", "dbo.FixedExpenseTypes");
            DropForeignKey("dbo.FixedExpenseTypes1", "FixedExpenseId", "dbo.FixedExpenses");
            DropIndex("dbo.FixedExpenseGroupTypes", new[] { "FixedExpenseTypeId" });
            DropIndex("dbo.FixedExpenseGroupTypes", new[] { "FixedExpenseGroupId" });
            DropIndex("dbo.FixedExpenseTypes1", new[] { "FixedExpenseTypeId" });
            DropIndex("dbo.FixedExpenseTypes1", new[] { "FixedExpenseId" });
            // Each row is keyed by the type and group pair, so a pair can appear only once. The
            // RowVersion column is a SQL Server rowversion that the server fills in itself, so
            // inserts never supply it.
            CreateTable(
                "dbo.FixedExpenseTypeGroups",
                c => new
                    {
                        FixedExpenseTypeId = c.Int(nullable: false),
                        FixedExpenseGroupId = c.Long(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Date = c.DateTime(nullable: false, storeType: "date"),
                        RegisterLocalDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        UpdateDate = c.DateTime(),
                        DeleteDate = c.DateTime(),
                        RegisterUserId = c.Int(nullable: false),
                        UpdateUserId = c.Int(),
                        DeleteUserId = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => new { t.FixedExpenseTypeId, t.FixedExpenseGroupId })
                .ForeignKey("dbo.FixedExpenseGroups", t => t.FixedExpenseGroupId)
                .ForeignKey("dbo.FixedExpenseTypes", t => t.FixedExpenseTypeId)
                .Index(t => t.FixedExpenseTypeId)
                .Index(t => t.FixedExpenseGroupId);
            
            // This has the same layout as the group link table, but it pairs a type with a fixed
            // expense whose Id is a long.
            CreateTable(
                "dbo.FixedExpenseTypeExpenses",
                c => new
                    {
                        FixedExpenseTypeId = c.Int(nullable: false),
                        FixedExpenseId = c.Long(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Date = c.DateTime(nullable: false, storeType: "date"),
                        RegisterLocalDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        UpdateDate = c.DateTime(),
                        DeleteDate = c.DateTime(),
                        RegisterUserId = c.Int(nullable: false),
                        UpdateUserId = c.Int(),
                        DeleteUserId = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => new { t.FixedExpenseTypeId, t.FixedExpenseId })
                .ForeignKey("dbo.FixedExpenses", t => t.FixedExpenseId)
                .ForeignKey("dbo.FixedExpenseTypes", t => t.FixedExpenseTypeId)
                .Index(t => t.FixedExpenseTypeId)
                .Index(t => t.FixedExpenseId);
            
            // Both copies must run after the CreateTable calls and before the DropTable calls.
            // Each copied row gets the server's current time for Date and RegisterLocalDate and
            // user 1 as the registering user. The nullable update, delete and description columns
            // stay NULL.
            Sql("INSERT INTO dbo.FixedExpenseTypeGroups (FixedExpenseTypeId, FixedExpenseGroupId, Date, RegisterLocalDate, RegisterUserId) SELECT FixedExpenseTypeId, FixedExpenseGroupId, GETDATE(), GETDATE(), 1 FROM dbo.FixedExpenseGroupTypes");
            Sql("INSERT INTO dbo.FixedExpenseTypeExpenses (FixedExpenseTypeId, FixedExpenseId, Date, RegisterLocalDate, RegisterUserId) SELECT FixedExpenseTypeId, FixedExpenseId, GETDATE(), GETDATE(), 1 FROM dbo.FixedExpenseTypes1");
            // The column is non-nullable, so rows already in dbo.FixedExpenseGroups need a value
            // when it is added. The column name is spelled exactly as written here, and any
            // mapping must use the same spelling.
            AddColumn("dbo.FixedExpenseGroups", "FixedExpeseGroupCategory", c => c.Boolean(nullable: false));
            // The old tables can be dropped safely at this point because their rows were copied by
            // the two statements above.
            DropTable("dbo.FixedExpenseGroupTypes");
            DropTable("dbo.FixedExpenseTypes1");
        }
        
        /// <summary>
        /// Down mirrors Up. It recreates the old tables, removes the new ones and their column, and
        /// then restores the old indexes and foreign keys.
        /// </summary>
        public override void Down()
        {
            // The old tables are created with only their composite primary keys. Their indexes and
            // foreign keys are added at the end of Down.
            CreateTable(
                "dbo.FixedExpenseTypes1",
                c => new
                    {
                        FixedExpenseTypeId = c.Int(nullable: false),
                        FixedExpenseId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.FixedExpenseTypeId, t.FixedExpenseId });
            
            CreateTable(
                "dbo.FixedExpenseGroupTypes",
                c => new
                    {
                        FixedExpenseTypeId = c.Int(nullable: false),
                        FixedExpenseGroupId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.FixedExpenseTypeId, t.FixedExpenseGroupId });
            
            // The new tables' foreign keys and indexes are dropped before the tables themselves.
            DropForeignKey("dbo.FixedExpenseTypeExpenses", "FixedExpenseTypeId", "dbo.FixedExpenseTypes");
            DropForeignKey("dbo.FixedExpenseTypeExpenses", "FixedExpenseId", "dbo.FixedExpenses");
            DropForeignKey("dbo.FixedExpenseTypeGroups", "FixedExpenseTypeId", "dbo.FixedExpenseTypes");
            DropForeignKey("dbo.FixedExpenseTypeGroups", "FixedExpenseGroupId", "dbo.FixedExpenseGroups");
            DropIndex("dbo.FixedExpenseTypeExpenses", new[] { "FixedExpenseId" });
            DropIndex("dbo.FixedExpenseTypeExpenses", new[] { "FixedExpenseTypeId" });
            DropIndex("dbo.FixedExpenseTypeGroups", new[] { "FixedExpenseGroupId" });
            DropIndex("dbo.FixedExpenseTypeGroups", new[] { "FixedExpenseTypeId" });
            DropColumn("dbo.FixedExpenseGroups", "FixedExpeseGroupCategory");
            DropTable("dbo.FixedExpenseTypeExpenses");
            DropTable("dbo.FixedExpenseTypeGroups");
            // The old indexes and foreign keys are restored last, and each foreign key references
            // the Id column of its parent table.
            CreateIndex("dbo.FixedExpenseTypes1", "FixedExpenseId");
            CreateIndex("dbo.FixedExpenseTypes1", "FixedExpenseTypeId");
            CreateIndex("dbo.FixedExpenseGroupTypes", "FixedExpenseGroupId");
            CreateIndex("dbo.FixedExpenseGroupTypes", "FixedExpenseTypeId");
            AddForeignKey("dbo.FixedExpenseTypes1", "FixedExpenseId", "dbo.FixedExpenses", "Id");
            AddForeignKey("dbo.FixedExpenseTypes1", "FixedExpenseTypeId", "dbo.FixedExpenseTypes", "Id");
            AddForeignKey("dbo.FixedExpenseGroupTypes", "FixedExpenseGroupId", "dbo.FixedExpenseGroups", "Id");
            AddForeignKey("dbo.FixedExpenseGroupTypes", "FixedExpenseTypeId", "dbo.FixedExpenseTypes", "Id");
        }
    }
}
