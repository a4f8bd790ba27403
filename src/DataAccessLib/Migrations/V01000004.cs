/*
 * Removes cascade delete from the key from StockTransferCommandDevicePath to StockTransferHall, so
 * deleting a hall no longer deletes its paths; Down puts the cascade back.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V01000004 : DbMigration
    {
        public override void Up()
        {
            // Column and target stay the same and only the cascade setting changes, so the key is
            // dropped before it is re-added.
            DropForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall");
            AddForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall");
            AddForeignKey("dbo.StockTransferCommandDevicePath", "StockTransferHallId", "dbo.StockTransferHall", "Id", cascadeDelete: true);
        }
    }
}
