/*
 * Adds a unique Barcode column to Goods and fills existing rows before indexing them; Down undoes
 * both steps.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000009 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Goods", "Barcode", c => c.String(maxLength: 20));
            // Existing rows get distinct values before the unique index is built; for example, Id
            // 5 becomes "1000005".
            Sql("UPDATE dbo.Goods SET Barcode = CAST(1000000 + Id AS nvarchar(20)) WHERE Barcode IS NULL");
            CreateIndex("dbo.Goods", "Barcode", unique: true, name: "IX_Barcode");
        }
        
        public override void Down()
        {
            // The index is dropped before the column it covers.
            DropIndex("dbo.Goods", "IX_Barcode");
            DropColumn("dbo.Goods", "Barcode");
        }
    }
}
