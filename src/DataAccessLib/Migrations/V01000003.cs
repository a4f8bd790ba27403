/*
 * Migration that replaces the two-way link between StockTransferHall and
 * StockTransferCommandDevicePath with a single key from each path row to its hall, and adds a
 * camera IP column to the hall. Down rebuilds the earlier two keys and the hall column.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000003 : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys go first, because the index and column dropped later back them and
            // can't be removed while a constraint still uses them.
            DropForeignKey("dbo.StockTransferHall", "StockTransferId", "dbo.StockTransferCommandDevicePath");
            DropForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferId", "dbo.StockTransferHall");
            DropIndex("dbo.StockTransferHall", new[] { "StockTransferId" });
            // Renaming keeps the stored values, which already pointed at hall Ids, so every path
            // row stays linked to the same hall.
            RenameColumn(table: "dbo.StockTransferCommandDevicePath", name: "StockTransferId", newName: "StockTransferHallId");
            RenameIndex(table: "dbo.StockTransferCommandDevicePath", name: "IX_StockTransferId", newName: "IX_StockTransferHallId");
            AddColumn("dbo.StockTransferHall", "ActiveCameraIp", c => c.String(maxLength: 500));
            AddForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall", "Id", cascadeDelete: true);
            // The hall's old key column is dropped only after nothing references it.
            DropColumn("dbo.StockTransferHall", "StockTransferId");
        }
        
        public override void Down()
        {
            // The column comes back as a non-nullable int; the hall-to-path key and its cascade
            // delete are re-added last, after the column and index exist.
            AddColumn("dbo.StockTransferHall", "StockTransferId", c => c.Int(nullable: false));
            DropForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall");
            DropColumn("dbo.StockTransferHall", "ActiveCameraIp");
            RenameIndex(table: "dbo.StockTransferCommandDevicePath", name: "IX_StockTransferHallId", newName: "IX_StockTransferId");
            RenameColumn(table: "dbo.StockTransferCommandDevicePath", name: "StockTransferHallId", newName: "StockTransferId");
            CreateIndex("dbo.StockTransferHall", "StockTransferId");
            AddForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferId", "dbo.StockTransferHall", "Id");
            AddForeignKey("dbo.StockTransferHall", "StockTransferId", "dbo.StockTransferCommandDevicePath", "Id", cascadeDelete: true);
        }
    }
}
