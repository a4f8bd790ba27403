namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000019));
        
        string IMigrationMetadata.Id
        {
            get { return "201903211111223_V01000019"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.MahakSaleDetails",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        FK_Sale = c.Long(nullable: false),
                        SaleItem = c.Int(nullable: false),
                        GoodsCode = c.String(maxLength: 50),
                        GoodsType = c.String(maxLength: 50),
                        ProductName = c.String(maxLength: 500),
                        Quantity = c.Int(nullable: false),
                        ProductGuid = c.Guid(),
                        RowGuid = c.Guid(nullable: false),
                        FK_Goods = c.Long(),
                        GoodsID = c.Long(nullable: false),
                        StoreNum = c.String(maxLength: 11),
                        StoreName = c.String(maxLength: 500),
                        FactorNumber = c.Long(nullable: false),
                        UnitPrice = c.Decimal(nullable: false, precision: 25, scale: 5),
                        FK_Customer = c.Long(),
                        FK_Unit = c.Long(),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TotalAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        SourceName = c.String(maxLength: 10),
                        UnitName = c.String(maxLength: 500),
                        Discount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        DiscountPercent = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Tax = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TaxPercent = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Toll = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TollPercent = c.Decimal(nullable: false, precision: 25, scale: 5),
                        NetAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        PayableAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        PaidAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Weight = c.Decimal(nullable: false, precision: 25, scale: 5),
                        IsReturned = c.Boolean(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "UNREADABLE_STORE_TYPE"),
                        CreateDate = c.DateTime(nullable: false, defaultValueSql: "UNREADABLE_DEFAULT_SQL_1"),
                        UpdateDate = c.DateTime(nullable: false, defaultValueSql: "UNREADABLE_DEFAULT_SQL_2"),
                        SyncDate = c.DateTime(),
                        DeleteDate = c.DateTime(),
                        CashierCode = c.Int(nullable: false),
                        CreatorUserId = c.Int(),
                        EditorUserId = c.Int(),
                        CashierName = c.String(maxLength: 500),
                        Status = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.MahakSales", t => t.FK_Sale)
                .Index(t => t.FK_Sale);
            
            CreateTable(
                "dbo.MahakSales",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        SourceName = c.String(maxLength: 10),
                        StoreNum = c.String(maxLength: 11),
                        StoreName = c.String(maxLength: 500),
                        FactorNumber = c.Long(nullable: false),
                        FactorDateTime = c.DateTime(nullable: false),
                        FactorNumberInTadbir = c.Long(nullable: false),
                        CashierCode = c.Int(nullable: false),
                        CashierName = c.String(maxLength: 500),
                        ItemCount = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    })
                .PrimaryKey(t => t.ID);
            
            AlterColumn("dbo.WcfNotificationFlows", "xmlContent", c => c.String(nullable: false, storeType: "text"));
            AlterColumn("dbo.PospayaLogModels", "Exception", c => c.String(unicode: false));
            AlterColumn("dbo.PospayaLogModels", "RequestBody", c => c.String(unicode: false));
            AlterColumn("dbo.PospayaLogModels", "ResponseBody", c => c.String(unicode: false));
            AlterColumn("dbo.PospayaLogModels", "RequestHttpStatusDescription", c => c.String(maxLength: 50));
            AlterColumn("dbo.WcfSupplyItemFlows", "xmlProductContent", c => c.String(nullable: false, storeType: "text"));
            AlterColumn("dbo.WcfSupplyItemFlows", "xmlPriceContent", c => c.String(nullable: false, storeType: "text"));
            AlterColumn("dbo.SGoodsCatalogs", "COL1", c => c.String(maxLength: 2000, storeType: "nvarchar"));
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.MahakSaleDetails", "FK_Sale", "dbo.MahakSales");
            DropIndex("dbo.MahakSaleDetails", new[] { "FK_Sale" });
            AlterColumn("dbo.SGoodsCatalogs", "COL1", c => c.String(storeType: "nvarchar(MAX)"));
            AlterColumn("dbo.WcfSupplyItemFlows", "xmlPriceContent", c => c.String(nullable: false, storeType: "text"));
            AlterColumn("dbo.WcfSupplyItemFlows", "xmlProductContent", c => c.String(nullable: false, storeType: "text"));
            AlterColumn("dbo.PospayaLogModels", "RequestHttpStatusDescription", c => c.String());
            AlterColumn("dbo.PospayaLogModels", "ResponseBody", c => c.String(unicode: false, storeType: "text"));
            AlterColumn("dbo.PospayaLogModels", "RequestBody", c => c.String(unicode: false, storeType: "text"));
            AlterColumn("dbo.PospayaLogModels", "Exception", c => c.String(unicode: false, storeType: "text"));
            AlterColumn("dbo.WcfNotificationFlows", "xmlContent", c => c.String(nullable: false, storeType: "text"));
            DropTable("dbo.MahakSales");
            DropTable("dbo.MahakSaleDetails");
        }
    }
}
