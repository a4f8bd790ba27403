/*
 * Migration that changes a SQL Server schema through Entity Framework 6. Up adds a GUID Identifier
 * column to several tables, creates two preinvoice tables joined by a foreign key, removes a
 * carton-item column with its constraint, and recreates two scalar SQL functions. Down undoes the
 * schema changes in reverse dependency order. The migrations runner records this migration under
 * the Id and model snapshot that the designer partial of the same class supplies.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Identifier_To_Some_Tables1 : DbMigration
    {
        /// <summary>
        /// Steps run in dependency order: constraints and indexes go before the columns they cover,
        /// and a table must exist before a foreign key can point at it.
        /// </summary>
        public override void Up()
        {
            // The foreign key and then the index on WerehouseManualReceiptRequestId are removed
            // first because SQL Server refuses to drop a column that a constraint or index still
            // uses; the column itself is dropped further down.
            DropForeignKey("inv.WerehouseManualReceiptCartonItems", "WerehouseManualReceiptRequestId", "inv.WerehouseManualReceiptCartons");
            DropIndex("inv.WerehouseManualReceiptCartonItems", new[] { "WerehouseManualReceiptRequestId" });
            // Keyed on userLoginDataId, so the table can hold at most one row per login. Uid gets
            // only a plain index here and later becomes the foreign key to acc.PreInvoiceGroups.
            // ApprovalDep is a rowversion that the server sets and changes on every write.
            CreateTable(
                "angular.PreinvoiceTransferBuyIds",
                c => new
                    {
                        Uid = c.Guid(nullable: false),
                        userLoginDataId = c.Guid(nullable: false),
                        CenterID = c.Int(nullable: false),
                        BuyerID = c.Long(nullable: false),
                        SupplierID = c.Long(nullable: false),
                        TotalInvoice = c.Decimal(nullable: false, precision: 25, scale: 5),
                        InvoiceTypeID = c.Int(),
                        IsInvoiced = c.Boolean(nullable: false),
                        Quantity = c.Decimal(nullable: false, precision: 25, scale: 5),
                        ApprovalDep = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        BuyDate = c.DateTime(nullable: false, storeType: "date"),
                        ArrivalDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        ProductiveDate = c.DateTime(),
                        ExpireDate = c.DateTime(),
                        UserID = c.Int(nullable: false),
                        InventoryDocID = c.Int(),
                        ArrivalDocID = c.Int(),
                        buy_other_fields = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.userLoginDataId)
                .ForeignKey("acc.Suppliers", t => t.SupplierID)
                .ForeignKey("acc.Buyers", t => t.BuyerID)
                .ForeignKey("core.InvoiceTypes", t => t.InvoiceTypeID)
                .Index(t => t.Uid)
                .Index(t => t.BuyerID)
                .Index(t => t.SupplierID)
                .Index(t => t.InvoiceTypeID);
            
            // Created after angular.PreinvoiceTransferBuyIds even though that table references it;
            // the foreign key to this table is therefore added right after it is created, once
            // both tables exist.
            CreateTable(
                "acc.PreInvoiceGroups",
                c => new
                    {
                        Uid = c.Guid(nullable: false),
                        GroupTitle = c.String(maxLength: 300),
                        CenterID = c.Int(nullable: false),
                        IsReceiptRequest = c.Boolean(nullable: false),
                        ApprovalDep = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        BuyDate = c.DateTime(nullable: false, storeType: "date"),
                        ArrivalDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        ApproveDate = c.DateTime(),
                        InvoiceDate = c.DateTime(),
                        StatusID = c.Int(nullable: false),
                        InvoiceID = c.Int(),
                        CustomerID = c.Int(),
                        other_fields = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Uid);
            // Possible only now that acc.PreInvoiceGroups exists; it uses the index on Uid created
            // with the table.
            AddForeignKey("angular.PreinvoiceTransferBuyIds", "Uid", "acc.PreInvoiceGroups", "Uid");
            
            // Because the column is NOT NULL with a newid() default, SQL Server fills each
            // existing row with its own fresh GUID, so the add succeeds on populated tables; the
            // same holds for the other Identifier columns below.
            AddColumn("acc.Suppliers", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            AddColumn("core.InvoiceTypes", "Change_Customer", c => c.Boolean(nullable: false));
            AddColumn("core.InvoiceTypes", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            AddColumn("inv.Items", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            AddColumn("inv.Inventories", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            AddColumn("core.Centers", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            AddColumn("acc.Customers", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            // Nullable string with no default, so existing rows get NULL.
            AddColumn("angular.PreinvoiceItemSelectedBuyIds", "Uid", c => c.String());
            AddColumn("core.Units", "Identifier", c => c.Guid(nullable: false, defaultValueSql: "newid()"));
            // Widens Code to 300 characters; Down narrows it back to 100, which SQL Server rejects
            // if any stored value has grown longer.
            AlterColumn("angular.PreinvoiceTransferItemsSelected_IDs", "Code", c => c.String(maxLength: 300));
            DropColumn("inv.WerehouseManualReceiptCartonItems", "WerehouseManualReceiptRequestId");
            // The conditional drop lets Up run against a database where the function already
            // exists. CREATE FUNCTION must start its own batch, so drop and create are issued as
            // separate Sql calls, both inside the migration transaction.
            Sql("if object_id('angular.LastPreInvoiceBuyerID') is not null Drop FUNCTION angular.LastPreInvoiceBuyerID", false);
            // Returns the highest buyerId in angular.PreInvoices for the given center and login
            // other than @BuyerID, or 0 when there is none; for example, with buyer IDs 5, 9 and
            // 12 and @BuyerID 12 it returns 9.
            Sql(@"CREATE FUNCTION [angular].[LastPreInvoiceBuyerID] (@BuyerID bigint ,@userLoginDataId UNIQUEIDENTIFIER ,@CenterID int)
			RETURNS bigint
			AS
			BEGIN
				DECLARE @NewBuyerID bigint
				select @NewBuyerID = isnull((select distinct MAX(buyerId) from [angular].[PreInvoices] WHERE CenterID = @CenterID and userLoginDataId = @userLoginDataId and buyerId <> @BuyerID),0)
				Return @NewBuyerID
				END",false);

            Sql("if object_id('inv.LastBuyID') is not null Drop FUNCTION inv.LastBuyID", false);
            // Returns the highest BuyID in inv.Buy for the buyer, login and center among rows that
            // pass the comparison against @code, or 0 when no row matches.
            Sql(@"CREATE FUNCTION [inv].[LastBuyID] (@BuyerID bigint ,@userLoginDataId UNIQUEIDENTIFIER ,@CenterID int , @code BIGINT)
			RETURNS bigint
			AS
			BEGIN
			declare @Last_Item_Buy_ID bigint
			select @Last_Item_Buy_ID = isnull((select max(BuyID) from [inv].[Buy] WHERE BuyerID = COALESCE(NULLIF(@BuyerID,0), @BuyerId) and userLoginDataId = @userLoginDataId and CenterID = @CenterID 
			AND (TotalInvoice-MasterBuyId)=(@code-MasterBuyId)),0)
			
			Return @Last_Item_Buy_ID
			END",false);
		}
        
        /// <summary>
        /// Undoes Up: the old column is re-added first, then all four foreign keys and all indexes
        /// on angular.PreinvoiceTransferBuyIds are dropped before either new table, since a table
        /// cannot be dropped while a constraint still references it.
        /// </summary>
        public override void Down()
        {
            AddColumn("inv.WerehouseManualReceiptCartonItems", "WerehouseManualReceiptRequestId", c => c.Long());
            DropForeignKey("angular.PreinvoiceTransferBuyIds", "InvoiceTypeID", "core.InvoiceTypes");
            DropForeignKey("angular.PreinvoiceTransferBuyIds", "BuyerID", "acc.Buyers");
            DropForeignKey("angular.PreinvoiceTransferBuyIds", "Uid", "acc.PreInvoiceGroups");
            DropForeignKey("angular.PreinvoiceTransferBuyIds", "SupplierID", "acc.Suppliers");
            DropIndex("angular.PreinvoiceTransferBuyIds", new[] { "InvoiceTypeID" });
            DropIndex("angular.PreinvoiceTransferBuyIds", new[] { "SupplierID" });
            DropIndex("angular.PreinvoiceTransferBuyIds", new[] { "BuyerID" });
            DropIndex("angular.PreinvoiceTransferBuyIds", new[] { "Uid" });
            AlterColumn("angular.PreinvoiceTransferItemsSelected_IDs", "Code", c => c.String(maxLength: 100));
            DropColumn("core.Units", "Identifier");
            DropColumn("angular.PreinvoiceItemSelectedBuyIds", "Uid");
            DropColumn("acc.Customers", "Identifier");
            DropColumn("core.Centers", "Identifier");
            DropColumn("inv.Inventories", "Identifier");
            DropColumn("inv.Items", "Identifier");
            DropColumn("core.InvoiceTypes", "Identifier");
            DropColumn("core.InvoiceTypes", "Change_Customer");
            DropColumn("acc.Suppliers", "Identifier");
            DropTable("acc.PreInvoiceGroups");
            DropTable("angular.PreinvoiceTransferBuyIds");
            // The index and foreign key come back only after the column was re-added at the start
            // of Down.
            CreateIndex("inv.WerehouseManualReceiptCartonItems", "WerehouseManualReceiptRequestId");
            AddForeignKey("inv.WerehouseManualReceiptCartonItems", "WerehouseManualReceiptRequestId", "inv.WerehouseManualReceiptCartons", "Id");
        }
    }
}
