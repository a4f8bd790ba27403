/*
 * Entity Framework 6 code-based migration whose identity comes from the Id in the other partial
 * declaration of this class. Up creates a PoorsantBazaryabs table keyed by Guid and linked to
 * Bazaryabs and FinancialYears. It adds percent and amount decimal columns to order, order-detail,
 * delivery-detail, customer, status, financial-year and tablet-search tables, in both their plain
 * and Offline forms. It links customers and orders to Statuses through nullable foreign keys and
 * deactivates matching payment methods. Down removes the schema changes in reverse dependency
 * order.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPoorsantBazaryab : DbMigration
    {
        /// <summary>
        /// Order matters here: each column must exist before its index and foreign key are created,
        /// so table creation and AddColumn calls come first, then indexes, then constraints, then
        /// the data update.
        /// </summary>
        public override void Up()
        {
            // Amount uses precision 25 and scale 5, so it allows 20 digits before the point and 5
            // after; 1234.5 is stored as 1234.50000. FinancialYearId is a nullable int, so rows
            // need not belong to a financial year. lastSync is a rowversion, which the server sets
            // and changes on every insert and update.
            CreateTable(
                "dbo.PoorsantBazaryabs",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        BazaryabId = c.Long(nullable: false),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        FinancialYearId = c.Int(),
                        Bazaryab_Id = c.Decimal(nullable: false, precision: 25, scale: 5),
                        lastSync = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.FinancialYears", t => t.FinancialYearId)
                .ForeignKey("dbo.Bazaryabs", t => t.BazaryabId)
                .Index(t => t.FinancialYearId)
                .Index(t => t.BazaryabId);
            
            // All percent and amount columns use the same decimal(25,5) shape; a 7.5 percent is
            // held as 7.50000. They are declared non-nullable, so every existing row in these
            // tables must receive a value when the column is added.
            AddColumn("dbo.FinalConfirmDeliveryDetails", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.FinalConfirmDeliveryDetails", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineFinalConfirmDeliveryDetails", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineFinalConfirmDeliveryDetails", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.Customers", "BazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // BazaryabStatusId and the other status id columns below are nullable longs, so
            // existing customers and orders can stay without a status and still satisfy the
            // foreign keys added later.
            AddColumn("dbo.Customers", "BazaryabStatusId", c => c.Long());
            AddColumn("dbo.Statuses", "PoorsantPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.Orders", "OrderBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.Orders", "StatusId", c => c.Long());
            AddColumn("dbo.OrderDetails", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OrderDetails", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.FinancialYears", "ActiveBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.FinancialYears", "IsPoorsantBazaryabActive", c => c.Boolean(nullable: false));
            AddColumn("dbo.OfflineOrderDetails", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineOrderDetails", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineCustomers", "OfflineBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineCustomers", "OfflineStatusId", c => c.Long());
            AddColumn("dbo.OfflineOrders", "OfflineOrderBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineOrders", "OfflineOrderStatusId", c => c.Long());
            AddColumn("dbo.TabletSearches", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.TabletSearches", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineTabletSearches", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.OfflineTabletSearches", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.TempTabletSearches", "PoorsantBazaryabPercent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.TempTabletSearches", "PoorsantBazaryabAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // These indexes cover the four new status foreign key columns and are created before
            // the constraints that use them.
            CreateIndex("dbo.Customers", "BazaryabStatusId");
            CreateIndex("dbo.Orders", "StatusId");
            CreateIndex("dbo.OfflineCustomers", "OfflineStatusId");
            CreateIndex("dbo.OfflineOrders", "OfflineOrderStatusId");
            // Each constraint points at Statuses.Id. Null values pass the check, so only non-null
            // ids must match an existing status.
            AddForeignKey("dbo.Customers", "BazaryabStatusId", "dbo.Statuses", "Id");
            AddForeignKey("dbo.Orders", "StatusId", "dbo.Statuses", "Id");
            AddForeignKey("dbo.OfflineCustomers", "OfflineStatusId", "dbo.Statuses", "Id");
            AddForeignKey("dbo.OfflineOrders", "OfflineOrderStatusId", "dbo.Statuses", "Id");
            // The N prefix makes the pattern a Unicode literal, so the Persian text compares
            // correctly. With % on both sides, any title that contains the phrase anywhere is
            // matched. Down has no matching step, so rolling back leaves these rows inactive.
            Sql("UPDATE dbo.PaymentMethods SET IsActive=0 WHERE Title like N'%پرداخت در محل%' ");
        }
        
        /// <summary>
        /// Steps run in the reverse of Up, because a column cannot be dropped while a constraint or
        /// index still depends on it.
        /// </summary>
        public override void Down()
        {
            // Foreign keys go first, including the two on PoorsantBazaryabs, so that the indexes
            // and columns they use can then be removed.
            DropForeignKey("dbo.OfflineOrders", "OfflineOrderStatusId", "dbo.Statuses");
            DropForeignKey("dbo.OfflineCustomers", "OfflineStatusId", "dbo.Statuses");
            DropForeignKey("dbo.Orders", "StatusId", "dbo.Statuses");
            DropForeignKey("dbo.Customers", "BazaryabStatusId", "dbo.Statuses");
            DropForeignKey("dbo.PoorsantBazaryabs", "BazaryabId", "dbo.Bazaryabs");
            DropForeignKey("dbo.PoorsantBazaryabs", "FinancialYearId", "dbo.FinancialYears");
            // Indexes are dropped after their foreign keys and before the columns they cover.
            DropIndex("dbo.PoorsantBazaryabs", new[] { "BazaryabId" });
            DropIndex("dbo.PoorsantBazaryabs", new[] { "FinancialYearId" });
            DropIndex("dbo.OfflineOrders", new[] { "OfflineOrderStatusId" });
            DropIndex("dbo.OfflineCustomers", new[] { "OfflineStatusId" });
            DropIndex("dbo.Orders", new[] { "StatusId" });
            DropIndex("dbo.Customers", new[] { "BazaryabStatusId" });
            // With no constraints or indexes left on them, the added columns can be dropped, and
            // their data is lost.
            DropColumn("dbo.TempTabletSearches", "PoorsantBazaryabAmount");
            DropColumn("dbo.TempTabletSearches", "PoorsantBazaryabPercent");
            DropColumn("dbo.OfflineTabletSearches", "PoorsantBazaryabAmount");
            DropColumn("dbo.OfflineTabletSearches", "PoorsantBazaryabPercent");
            DropColumn("dbo.TabletSearches", "PoorsantBazaryabAmount");
            DropColumn("dbo.TabletSearches", "PoorsantBazaryabPercent");
            DropColumn("dbo.OfflineOrders", "OfflineOrderStatusId");
            DropColumn("dbo.OfflineOrders", "OfflineOrderBazaryabPercent");
            DropColumn("dbo.OfflineCustomers", "OfflineStatusId");
            DropColumn("dbo.OfflineCustomers", "OfflineBazaryabPercent");
            DropColumn("dbo.OfflineOrderDetails", "PoorsantBazaryabAmount");
            DropColumn("dbo.OfflineOrderDetails", "PoorsantBazaryabPercent");
            DropColumn("dbo.FinancialYears", "IsPoorsantBazaryabActive");
            DropColumn("dbo.FinancialYears", "ActiveBazaryabAmount");
            DropColumn("dbo.OrderDetails", "PoorsantBazaryabAmount");
            DropColumn("dbo.OrderDetails", "PoorsantBazaryabPercent");
            DropColumn("dbo.Orders", "StatusId");
            DropColumn("dbo.Orders", "OrderBazaryabPercent");
            DropColumn("dbo.Statuses", "PoorsantPercent");
            DropColumn("dbo.Customers", "BazaryabStatusId");
            DropColumn("dbo.Customers", "BazaryabPercent");
            DropColumn("dbo.OfflineFinalConfirmDeliveryDetails", "PoorsantBazaryabAmount");
            DropColumn("dbo.OfflineFinalConfirmDeliveryDetails", "PoorsantBazaryabPercent");
            DropColumn("dbo.FinalConfirmDeliveryDetails", "PoorsantBazaryabAmount");
            DropColumn("dbo.FinalConfirmDeliveryDetails", "PoorsantBazaryabPercent");
            // The table is dropped last, once both of its foreign keys and indexes are gone.
            DropTable("dbo.PoorsantBazaryabs");
        }
    }
}
