/*
 * Adds fifteen non-nullable int columns to the dbo.ProductAddGroup table on upgrade and removes
 * them again on rollback. Entity Framework calls Up when it moves the database forward past this
 * migration and Down when it moves back before it. The partial class's metadata supplies the
 * migration Id and the stored model snapshot used to track that step.
 */
using System.Data.Entity.Migrations;

namespace DataAccessLib.Migrations
{
    public partial class V01000006 : DbMigration
    {
        /// <summary>
        /// Each column is declared as a non-nullable int rather than a bool, so code that reads
        /// these flags must treat them as integers. Because existing rows must hold a value in
        /// every new column, the generated SQL has to supply one for them.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ProductAddGroup", "IsShowPromoPercent", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowRialPrice", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsCalWithoutPreProcess", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowNetWeight", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowGrossWeight", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowCode", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowAllPlu", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowDiscCredit", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowCredit", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowProduced", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowExpire", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowCanTransferTaghkif", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowTaghkif", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowUnlimited", c => c.Int(nullable: false));
            AddColumn("dbo.ProductAddGroup", "IsShowMinOrder", c => c.Int(nullable: false));
        }

        /// <summary>
        /// Drops the same fifteen columns in exactly the reverse order of Up, so the table returns
        /// to its earlier shape. Any values written into these columns since the upgrade are lost.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ProductAddGroup", "IsShowMinOrder");
            DropColumn("dbo.ProductAddGroup", "IsShowUnlimited");
            DropColumn("dbo.ProductAddGroup", "IsShowTaghkif");
            DropColumn("dbo.ProductAddGroup", "IsShowCanTransferTaghkif");
            DropColumn("dbo.ProductAddGroup", "IsShowExpire");
            DropColumn("dbo.ProductAddGroup", "IsShowProduced");
            DropColumn("dbo.ProductAddGroup", "IsShowCredit");
            DropColumn("dbo.ProductAddGroup", "IsShowDiscCredit");
            DropColumn("dbo.ProductAddGroup", "IsShowAllPlu");
            DropColumn("dbo.ProductAddGroup", "IsShowCode");
            DropColumn("dbo.ProductAddGroup", "IsShowGrossWeight");
            DropColumn("dbo.ProductAddGroup", "IsShowNetWeight");
            DropColumn("dbo.ProductAddGroup", "IsCalWithoutPreProcess");
            DropColumn("dbo.ProductAddGroup", "IsShowRialPrice");
            DropColumn("dbo.ProductAddGroup", "IsShowPromoPercent");
        }
    }
}
