/*
 * Moves the schema forward by creating the CheckHistoryModels table, linked to LabelStock and
 * Product, removing the Product_Id link from LabelStock, and giving both tables a Version column.
 * Down undoes each step in reverse order. Raw SQL steps check the current schema first, so they
 * skip work that is already done.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddCheckHistoryAndAmoozeshVersion : DbMigration
    {
        public override void Up()
        {
            // The foreign key and then the index must go before Product_Id can be dropped further
            // down.
            DropForeignKey("dbo.LabelStock", "Product_Id", "dbo.Product");
            DropIndex("dbo.LabelStock", new[] { "Product_Id" });
            CreateTable(
                "dbo.CheckHistoryModels",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        ProductId = c.Long(nullable: false),
                        Barcode = c.Long(nullable: false),
                        ColorCatacode = c.Int(nullable: false),
                        ColorName = c.String(maxLength: 10),
                        IsActive = c.Boolean(nullable: false),
                        LabelStockId = c.Long(nullable: false),
                        ProductName = c.String(maxLength: 100),
                        Image = c.Binary(nullable: false, storeType: "image"),
                        Gerenal_date = c.DateTime(nullable: false),
                        Add_Datetime = c.DateTime(nullable: false),
                        Check_Datetime = c.DateTime(),
                        Update_Datetime = c.DateTime(),
                        YearCode = c.Int(nullable: false),
                        WeekOfYearCode = c.Int(),
                        DayOfWeekCode = c.Int(),
                        BranchName = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Guid)
                .ForeignKey("dbo.LabelStock", t => t.LabelStockId)
                .ForeignKey("dbo.Product", t => t.ProductId)
                .Index(t => t.LabelStockId)
                .Index(t => t.ProductId);
            
            // COL_LENGTH returns NULL when the column is absent, so the rename runs only if the
            // old name still exists.
            Sql(@"IF COL_LENGTH('dbo.LabelStock', 'LableStockVersion') IS NOT NULL
BEGIN
    EXEC sp_rename 'dbo.LabelStock.LableStockVersion', 'Version', 'COLUMN';
END");
            DropColumn("dbo.LabelStock", "Product_Id");
            // Version is not part of CreateTable, so it is added here only if missing. DEFAULT 0
            // lets a NOT NULL column be added.
            Sql(@"IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CheckHistoryModels' AND COLUMN_NAME = 'Version')
BEGIN
    ALTER TABLE CheckHistoryModels
    ADD Version bigint NOT NULL DEFAULT 0;
END");
        }
        
        public override void Down()
        {
            // Product_Id comes back as an empty nullable bigint, so its earlier values are not
            // restored.
            AddColumn("dbo.LabelStock", "Product_Id", c => c.Long());
            // Keys and indexes on CheckHistoryModels are removed before its table is dropped.
            DropForeignKey("dbo.CheckHistoryModels", "ProductId", "dbo.Product");
            DropForeignKey("dbo.CheckHistoryModels", "LabelStockId", "dbo.LabelStock");
            DropIndex("dbo.CheckHistoryModels", new[] { "ProductId" });
            DropIndex("dbo.CheckHistoryModels", new[] { "LabelStockId" });
            DropTable("dbo.CheckHistoryModels");
            // The rename back runs only when Version exists and the old name is free, so it never
            // clashes with an existing column.
            Sql(@"IF COL_LENGTH('dbo.LabelStock', 'Version') IS NOT NULL AND COL_LENGTH('dbo.LabelStock', 'LableStockVersion') IS NULL
BEGIN
    EXEC sp_rename 'dbo.LabelStock.Version', 'LableStockVersion', 'COLUMN';
END");
            CreateIndex("dbo.LabelStock", "Product_Id");
            AddForeignKey("dbo.LabelStock", "Product_Id", "dbo.Product", "Id");
        }
    }
}
