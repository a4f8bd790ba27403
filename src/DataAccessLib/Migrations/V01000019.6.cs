/*
 * Defines a schema migration that creates the dbo.DataVersions table on upgrade and removes it on
 * downgrade. This part supplies the DbMigration steps. The other part of the same partial class
 * reports the migration Id and reads its model snapshot from the "Target" resource, which Entity
 * Framework uses to order migrations and compare models. Up and Down are called by the migrations
 * runner, and Down must undo exactly what Up adds.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000019 : DbMigration
    {
        /// <summary>
        /// Builds one table and nothing else, so applying it to a database that already has
        /// dbo.DataVersions fails rather than merging columns.
        /// </summary>
        public override void Up()
        {
            // Id is an identity primary key, so the database assigns each row's key. Every int and
            // bool column is non-nullable with no default, so each insert must supply them. The
            // string columns leave out nullable and so accept null, and their maxLength values cap
            // stored length, for example 11 characters for VersionNumber and Date, while storeType
            // sets them to nvarchar. The _v14 columns are separate columns that repeat the earlier
            // counter names.
            CreateTable(
                "dbo.DataVersions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        VersionNumber = c.String(maxLength: 11, storeType: "nvarchar"),
                        Source = c.String(maxLength: 500, storeType: "nvarchar"),
                        Description = c.String(maxLength: 500, storeType: "nvarchar"),
                        dataUpdateFile = c.Int(nullable: false),
                        UpdatedOutput = c.Int(nullable: false),
                        FreeGoods = c.Int(nullable: false),
                        Discounts = c.Int(nullable: false),
                        DiscountBarCodes = c.Int(nullable: false),
                        DiscountCategories = c.Int(nullable: false),
                        DiscountCombos = c.Int(nullable: false),
                        DiscountCustomers = c.Int(nullable: false),
                        DiscountCustomerGroups = c.Int(nullable: false),
                        DiscountExtensions = c.Int(nullable: false),
                        DiscountHourly = c.Int(nullable: false),
                        DiscountLevels = c.Int(nullable: false),
                        DiscountProducts = c.Int(nullable: false),
                        DiscountTotalPrice = c.Int(nullable: false),
                        DiscountWholeSales = c.Int(nullable: false),
                        LastOtherDataVersion = c.String(maxLength: 100, storeType: "nvarchar"),
                        Date = c.String(maxLength: 11, storeType: "nvarchar"),
                        Time = c.String(maxLength: 500, storeType: "nvarchar"),
                        Description_En = c.String(maxLength: 500, storeType: "nvarchar"),
                        Persian_Persian = c.Boolean(nullable: false),
                        dataUpdateFile_v14 = c.Int(nullable: false),
                        UpdatedOutput_v14 = c.Int(nullable: false),
                        FreeGoods_v14 = c.Int(nullable: false),
                        Discounts_v14 = c.Int(nullable: false),
                        DiscountBarCodes_v14 = c.Int(nullable: false),
                        DiscountCategories_v14 = c.Int(nullable: false),
                        DiscountCombos_v14 = c.Int(nullable: false),
                        DiscountCustomers_v14 = c.Int(nullable: false),
                        DiscountCustomerGroups_v14 = c.Int(nullable: false),
                        DiscountExtensions_v14 = c.Int(nullable: false),
                        DiscountHourly_v14 = c.Int(nullable: false),
                        DiscountLevels_v14 = c.Int(nullable: false),
                        DiscountProducts_v14 = c.Int(nullable: false),
                        DiscountTotalPrice_v14 = c.Int(nullable: false),
                        DiscountWholeSales_v14 = c.Int(nullable: false),
                        LastOtherDataVersion_v14 = c.String(maxLength: 100, storeType: "nvarchar"),
                        Version14CustomerDisplay = c.Int(nullable: false),
                        Version14StarCallerID = c.Int(nullable: false),
                        WareHouseConfigs = c.Int(nullable: false),
                        SyncWareHousePackingCodes = c.Int(nullable: false),
                        WareHouseConfigs_v14 = c.Int(nullable: false),
                        SyncWareHousePackingCodes_v14 = c.Int(nullable: false),
                        RecordStatus = c.Int(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        CreationDate = c.DateTime(nullable: false),
                        ModificationDate = c.DateTime(nullable: false),
                        CreatorUserId = c.Int(nullable: false),
                        ModifierUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Reverses Up by removing the one table Up created.
        /// </summary>
        public override void Down()
        {
            // Dropping the table discards all of its rows, so rolling back past this migration
            // loses any stored version records.
            DropTable("dbo.DataVersions");
        }
    }
}
