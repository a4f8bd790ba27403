/*
 * Schema migration that adds four Guid-keyed tables under the Model schema, each with a
 * server-managed rowversion column, adds ItemType and ItemWorkType columns to the Kala tables, and
 * then seeds one Model.KalaBatch row for each existing Kala.Kala row. Up builds the tables with
 * their foreign keys and indexes, adds the columns, and runs the seeding SQL last so that the new
 * table already exists. Down undoes Up in reverse: foreign keys first, then indexes, columns and
 * finally tables.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_KalaSpacialProperties : DbMigration
    {
        /// <summary>
        /// Each ForeignKey and Index call inside CreateTable queues its own constraint or index
        /// operation beside the table. Down drops these by the same table and column names, so
        /// renaming a column here means changing Down to match.
        /// </summary>
        public override void Up()
        {
            // KalaBatch links to a Kala.KalaGroup row through the long PublicId and to a
            // KalaBatch_New row through KalaId. Both links cascade, so deleting either parent also
            // deletes its batch rows.
            CreateTable(
                "Model.KalaBatch",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        PublicId = c.Long(nullable: false),
                        KalaId = c.Guid(nullable: false),
                        Count = c.Int(nullable: false),
                        HasExpDate = c.Boolean(nullable: false),
                        IsPublished = c.Boolean(nullable: false),
                        CreateDate = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Kala.KalaGroup", t => t.PublicId, cascadeDelete: true)
                .ForeignKey("Model.KalaBatch_New", t => t.KalaId, cascadeDelete: true)
                .Index(t => t.PublicId)
                .Index(t => t.KalaId);
            
            // NewKalaId is the only nullable foreign key in this table, so a KalaBatch_New row can
            // exist without a KalaBatch_Old parent. That link does not cascade deletes.
            CreateTable(
                "Model.KalaBatch_New",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Title = c.String(maxLength: 100),
                        Type = c.Byte(nullable: false),
                        Count = c.Int(nullable: false),
                        Description = c.String(maxLength: 100),
                        NewKalaId = c.Guid(),
                        Unit = c.String(maxLength: 100),
                        ExpireDurationInDays = c.Int(nullable: false),
                        CreateDate = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Model.KalaBatch_Old", t => t.NewKalaId)
                .Index(t => t.NewKalaId);
            
            // KalaBatch_Old and KalaBatch_New reference each other. KalaBatch_Old's required
            // KalaId cascades deletes from KalaBatch_New.
            CreateTable(
                "Model.KalaBatch_Old",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Title = c.String(maxLength: 100),
                        KalaId = c.Guid(nullable: false),
                        Count = c.Int(nullable: false),
                        CreateDate = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Model.KalaBatch_New", t => t.KalaId, cascadeDelete: true)
                .Index(t => t.KalaId);
            
            // KalaBatch_Item hangs off Kala.Kala and KalaBatch_New through cascading links, and
            // optionally off KalaBatch_Old through the nullable OldKalaId. Each of these foreign
            // keys gets its own index.
            CreateTable(
                "Model.KalaBatch_Item",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        PublicId = c.Long(nullable: false),
                        KalaId = c.Guid(nullable: false),
                        Value = c.String(maxLength: 100),
                        OldKalaId = c.Guid(),
                        CreateDate = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Kala.Kala", t => t.PublicId, cascadeDelete: true)
                .ForeignKey("Model.KalaBatch_New", t => t.KalaId, cascadeDelete: true)
                .ForeignKey("Model.KalaBatch_Old", t => t.OldKalaId)
                .Index(t => t.PublicId)
                .Index(t => t.KalaId)
                .Index(t => t.OldKalaId);

            // ItemType is a nullable string of up to 500 characters, with a default value that
            // existing rows receive. ItemWorkType is a required int.
            AddColumn("Kala.Kala", "ItemType", c => c.String(maxLength: 500, defaultValue: ""));
            AddColumn("Kala.Kala", "ItemWorkType", c => c.Int(nullable: false));
            AddColumn("Kala.Kala_Full", "ItemType", c => c.String(maxLength: 500, defaultValue: ""));
            AddColumn("Kala.KalaGroup", "ItemWorkType", c => c.Int(nullable: false));

            // CreateDate is left out because SQL Server fills rowversion columns itself. For
            // example, a Kala.Kala table with three rows yields three batches, each with a fresh
            // NEWID(), PublicId and Count of 0, both flags false, and KalaId copied from the Kala
            // row's Id.
            Sql(@"INSERT INTO Model.KalaBatch (Id, PublicId, KalaId, Count, HasExpDate, IsPublished)
                    SELECT NEWID(), 0, Id, 0, 0, 0
                    FROM Kala.Kala");
        }
        
        /// <summary>
        /// Foreign keys are dropped first so that the mutual references between KalaBatch_New and
        /// KalaBatch_Old, and the links into the Kala tables, no longer block dropping the indexes
        /// and tables. The seeded KalaBatch rows are lost along with their table.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("Model.KalaBatch", "KalaId", "Model.KalaBatch_New");
            DropForeignKey("Model.KalaBatch_New", "NewKalaId", "Model.KalaBatch_Old");
            DropForeignKey("Model.KalaBatch_Item", "OldKalaId", "Model.KalaBatch_Old");
            DropForeignKey("Model.KalaBatch_Item", "KalaId", "Model.KalaBatch_New");
            DropForeignKey("Model.KalaBatch_Item", "PublicId", "Kala.Kala");
            DropForeignKey("Model.KalaBatch_Old", "KalaId", "Model.KalaBatch_New");
            DropForeignKey("Model.KalaBatch", "PublicId", "Kala.KalaGroup");
            DropIndex("Model.KalaBatch_Item", new[] { "OldKalaId" });
            DropIndex("Model.KalaBatch_Item", new[] { "KalaId" });
            DropIndex("Model.KalaBatch_Item", new[] { "PublicId" });
            DropIndex("Model.KalaBatch_Old", new[] { "KalaId" });
            DropIndex("Model.KalaBatch_New", new[] { "NewKalaId" });
            DropIndex("Model.KalaBatch", new[] { "KalaId" });
            DropIndex("Model.KalaBatch", new[] { "PublicId" });
            // The added columns come off the Kala tables before the new tables are dropped, and
            // any values written into them are lost.
            DropColumn("Kala.KalaGroup", "ItemWorkType");
            DropColumn("Kala.Kala_Full", "ItemType");
            DropColumn("Kala.Kala", "ItemWorkType");
            DropColumn("Kala.Kala", "ItemType");
            DropTable("Model.KalaBatch_Item");
            DropTable("Model.KalaBatch_Old");
            DropTable("Model.KalaBatch_New");
            DropTable("Model.KalaBatch");
        }
    }
}
