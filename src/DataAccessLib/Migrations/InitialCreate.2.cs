/*
 * Reverses the schema for this set of entities by removing every relationship, index and table
 * named below, and it leaves the database without these tables or any rows they held. Entity
 * Framework's migrator calls Down when the database is moved back to a point before this
 * migration. Each call only records an operation, and the operations run in the order listed. The
 * body has three phases: foreign keys first, then indexes, then tables. SQL Server refuses to drop
 * a table that another table's foreign key still references, so the constraints must go before the
 * tables.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The operations run in source order, so moving a DropTable above a DropForeignKey that
        /// points at that table makes the downgrade fail partway. Each constraint, index and table
        /// is identified only by strings, so renaming an entity column means changing every
        /// matching string here by hand.
        /// </summary>
        public override void Down()
        {
            // Entity Framework builds the constraint name from its three arguments: the dependent
            // table, the principal table and the column. For example, this call targets
            // "FK_dbo.PaymentMethods_dbo.Facilities_Facility_Id". If no constraint has exactly
            // that name, the drop fails.
            DropForeignKey("dbo.PaymentMethods", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.PaymentMethods", "DoseType_Id", "dbo.DoseTypes");
            DropForeignKey("dbo.PaymentMethods", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.PaymentDoses", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.PaymentDoses", "MobileBankService_Id", "dbo.MobileBankServices");
            // The column names ending in "1" on Sales are matched as written, and the suffix is
            // part of the derived constraint name. Changing it to MobileBankService_Id would point
            // at a different constraint.
            DropForeignKey("dbo.Sales", "MobileBankService_Id1", "dbo.MobileBankServices");
            DropForeignKey("dbo.MobileBankServices", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.MobileBankServices", "ServiceCommodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.MobileBankServices", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.MobileBankServices", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityConsumabilityTaxes", "ConfirmedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityConsumabilityTaxes", "CanceledBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sales", "DoseType_Id1", "dbo.DoseTypes");
            // DoseTypes, like most tables here, has separate CreatedBy_Id, ModifiedBy_Id and
            // DeletedBy_Id keys into Users. Each key needs its own DropForeignKey before Users can
            // be dropped in the table phase.
            DropForeignKey("dbo.DoseTypes", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DoseTypes", "DoseCommodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.Commodities", "CommodityVat_Id", "dbo.CommodityVats");
            DropForeignKey("dbo.Commodities", "CommodityCategory_Id", "dbo.CommodityCategories");
            DropForeignKey("dbo.Commodities", "TargetLivingBeing_Id", "dbo.LivingBeings");
            // Commodities references itself through Parent_Id. The self-reference is dropped here
            // along with the table's outgoing keys.
            DropForeignKey("dbo.Commodities", "Parent_Id", "dbo.Commodities");
            DropForeignKey("dbo.Sales", "CommodityPacking_Id", "dbo.CommodityPackings");
            DropForeignKey("dbo.CommodityPackings", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityPackings", "Commodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.CommodityPackings", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.FacilityCommodityRelations", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "License_Id", "dbo.Licenses");
            DropForeignKey("dbo.Facilities", "DefaultCategory_Id", "dbo.CommodityCategories");
            // CommodityCategories also references itself through Parent_Id. Facilities reaches it
            // through DefaultCategory_Id, and that key is dropped on the line above.
            DropForeignKey("dbo.CommodityCategories", "Parent_Id", "dbo.CommodityCategories");
            DropForeignKey("dbo.FacilityCommodityPrices", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityCommodityPrices", "CommodityPackingFee_Id", "dbo.CommodityPackingFees");
            DropForeignKey("dbo.Sales", "PackingFee_Id", "dbo.CommodityPackingFees");
            DropForeignKey("dbo.Sales", "TemplatePrint_Id", "dbo.TemplatePrints");
            DropForeignKey("dbo.TemplatePrints", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sales", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sales", "SaleCommodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.Sales", "CommoditySerialRegister_Id", "dbo.CommoditySerialRegisters");
            DropForeignKey("dbo.CommoditySerialRegisters", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommoditySerialRegisters", "SerialCommodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.CommoditySerialRegisters", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SaleReturns", "PaymentIndex_Id", "dbo.PaymentIndices");
            // SaleReturns.Selector_Id points at CommoditySelectors, while SaleDetails.Selector_Id
            // below points at SaleDetailItems. The column name is the same, but the derived
            // constraint names differ because the principal table is part of the name.
            DropForeignKey("dbo.SaleReturns", "Selector_Id", "dbo.CommoditySelectors");
            DropForeignKey("dbo.Sales", "CommoditySelector_Id", "dbo.CommoditySelectors");
            DropForeignKey("dbo.CommoditySelectors", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommoditySelectors", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommoditySelectors", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SaleReturns", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.SaleReturns", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.PaymentIndices", "Facility_Id", "dbo.Facilities");
            // PaymentIndices is the principal for keys from SaleDetails, SaleReturns,
            // DiscountCommoditiePerManageCodes, FacilityCommodityPrices,
            // FacilityCommodityRelations, PaymentDoses and PaymentMethods. Every one of these keys
            // is dropped in this phase before PaymentIndices is dropped as a table.
            DropForeignKey("dbo.SaleDetails", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.SaleDetails", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.SaleDetails", "Selector_Id", "dbo.SaleDetailItems");
            DropForeignKey("dbo.SaleDetailItems", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SaleDetailItems", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SaleDetailItems", "DeletedBy_Id", "dbo.Users");
            // SaleDetails has two keys into LivingBeings, Buyer_Id and LivingBeing_Id. Each is a
            // separate constraint and must be dropped on its own.
            DropForeignKey("dbo.SaleDetails", "Buyer_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.SaleDetails", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.DiscountCommoditiePerManageCodes", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.FacilityCommodityPrices", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.FacilityCommodityRelations", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.PaymentDoses", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.PaymentMethods", "PaymentIndex_Id", "dbo.PaymentIndices");
            DropForeignKey("dbo.DiscountCommoditiePerManageCodes", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.DiscountCommoditiePerManageCodes", "SerialRegister_Id", "dbo.CommoditySerialRegisters");
            DropForeignKey("dbo.DiscountCommoditiePerManageCodes", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.CommoditySerialRegisters", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sales", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sales", "CommodityConsumabilityTax_Id", "dbo.CommodityConsumabilityTaxes");
            DropForeignKey("dbo.CommodityConsumabilityTaxes", "Vat_Id", "dbo.CommodityVats");
            // PaymentDosePrices and PaymentDistributionSaleCodes reference each other. Neither
            // table could be dropped first while both keys existed, so both sides of the cycle are
            // removed here before either DropTable.
            DropForeignKey("dbo.CommodityVats", "PaymentDosePrice_Id", "dbo.PaymentDosePrices");
            DropForeignKey("dbo.PaymentDosePrices", "PaymentDistributionSaleCode_Id", "dbo.PaymentDistributionSaleCodes");
            DropForeignKey("dbo.PaymentDistributionSaleCodes", "PaymentDosePrice_Id", "dbo.PaymentDosePrices");
            DropForeignKey("dbo.CommodityConsumabilityTaxes", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityConsumabilityTaxes", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityPackingFees", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityPackingFees", "FeeCommodity_Id", "dbo.Commodities");
            DropForeignKey("dbo.CommodityPackingFees", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.CommodityPackingFees", "DeletedBy_Id", "dbo.Users");
            // FacilityCommodityPrices and FacilityCommodityRelations each carry their own
            // LivingBeing_Id key. They are dropped separately from the LivingBeings keys on
            // PaymentMethods and PaymentDoses.
            DropForeignKey("dbo.FacilityCommodityPrices", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.FacilityCommodityRelations", "Packing_Id", "dbo.CommodityPackings");
            DropForeignKey("dbo.FacilityCommodityRelations", "LivingBeing_Id", "dbo.LivingBeings");
            DropForeignKey("dbo.CommodityPackings", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DoseTypes", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DoseTypes", "DeletedBy_Id", "dbo.Users");
            // This is the last constraint removed. From here on, no key dropped in this method
            // still points at any of the tables below.
            DropForeignKey("dbo.PaymentDoses", "LivingBeing_Id", "dbo.LivingBeings");
            // The index phase starts here. Entity Framework derives each index name as "IX_"
            // followed by the columns joined with underscores, so this call targets IX_Parent_Id
            // on CommodityCategories, and a two-column array { "A", "B" } would target IX_A_B. The
            // call fails if that table has no index with the derived name.
            DropIndex("dbo.CommodityCategories", new[] { "Parent_Id" });
            DropIndex("dbo.TemplatePrints", new[] { "DeletedBy_Id" });
            DropIndex("dbo.CommoditySelectors", new[] { "CreatedBy_Id" });
            DropIndex("dbo.CommoditySelectors", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.CommoditySelectors", new[] { "DeletedBy_Id" });
            DropIndex("dbo.SaleReturns", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.SaleReturns", new[] { "LivingBeing_Id" });
            DropIndex("dbo.SaleReturns", new[] { "Facility_Id" });
            DropIndex("dbo.SaleReturns", new[] { "Selector_Id" });
            DropIndex("dbo.SaleDetailItems", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SaleDetailItems", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.SaleDetailItems", new[] { "DeletedBy_Id" });
            // SaleDetails gets one index per foreign key column dropped above. The index list for
            // each table mirrors that table's key list.
            DropIndex("dbo.SaleDetails", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.SaleDetails", new[] { "Buyer_Id" });
            DropIndex("dbo.SaleDetails", new[] { "LivingBeing_Id" });
            DropIndex("dbo.SaleDetails", new[] { "Facility_Id" });
            DropIndex("dbo.SaleDetails", new[] { "Selector_Id" });
            DropIndex("dbo.PaymentIndices", new[] { "Facility_Id" });
            DropIndex("dbo.DiscountCommoditiePerManageCodes", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.DiscountCommoditiePerManageCodes", new[] { "LivingBeing_Id" });
            DropIndex("dbo.DiscountCommoditiePerManageCodes", new[] { "Facility_Id" });
            DropIndex("dbo.DiscountCommoditiePerManageCodes", new[] { "SerialRegister_Id" });
            DropIndex("dbo.CommoditySerialRegisters", new[] { "CreatedBy_Id" });
            DropIndex("dbo.CommoditySerialRegisters", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.CommoditySerialRegisters", new[] { "DeletedBy_Id" });
            DropIndex("dbo.CommoditySerialRegisters", new[] { "SerialCommodity_Id" });
            DropIndex("dbo.PaymentDistributionSaleCodes", new[] { "PaymentDosePrice_Id" });
            DropIndex("dbo.PaymentDosePrices", new[] { "PaymentDistributionSaleCode_Id" });
            DropIndex("dbo.CommodityVats", new[] { "PaymentDosePrice_Id" });
            DropIndex("dbo.CommodityConsumabilityTaxes", new[] { "ConfirmedBy_Id" });
            DropIndex("dbo.CommodityConsumabilityTaxes", new[] { "CanceledBy_Id" });
            DropIndex("dbo.CommodityConsumabilityTaxes", new[] { "Vat_Id" });
            DropIndex("dbo.CommodityConsumabilityTaxes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.CommodityConsumabilityTaxes", new[] { "ModifiedBy_Id" });
            // The Sales indexes use the same "1"-suffixed column names as its keys, so the derived
            // names are IX_MobileBankService_Id1 and IX_DoseType_Id1.
            DropIndex("dbo.Sales", new[] { "MobileBankService_Id1" });
            DropIndex("dbo.Sales", new[] { "DoseType_Id1" });
            DropIndex("dbo.Sales", new[] { "CommodityPacking_Id" });
            DropIndex("dbo.Sales", new[] { "PackingFee_Id" });
            DropIndex("dbo.Sales", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Sales", new[] { "CommoditySerialRegister_Id" });
            DropIndex("dbo.Sales", new[] { "CommoditySelector_Id" });
            DropIndex("dbo.Sales", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Sales", new[] { "CommodityConsumabilityTax_Id" });
            DropIndex("dbo.Sales", new[] { "TemplatePrint_Id" });
            DropIndex("dbo.Sales", new[] { "SaleCommodity_Id" });
            DropIndex("dbo.CommodityPackingFees", new[] { "CreatedBy_Id" });
            DropIndex("dbo.CommodityPackingFees", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.CommodityPackingFees", new[] { "DeletedBy_Id" });
            DropIndex("dbo.CommodityPackingFees", new[] { "FeeCommodity_Id" });
            // FacilityCommodityPrices has four indexed key columns. The index on
            // CommodityPackingFee_Id must match the column spelling used in its DropForeignKey.
            DropIndex("dbo.FacilityCommodityPrices", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.FacilityCommodityPrices", new[] { "LivingBeing_Id" });
            DropIndex("dbo.FacilityCommodityPrices", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityCommodityPrices", new[] { "CommodityPackingFee_Id" });
            DropIndex("dbo.Facilities", new[] { "License_Id" });
            DropIndex("dbo.Facilities", new[] { "DefaultCategory_Id" });
            DropIndex("dbo.FacilityCommodityRelations", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.FacilityCommodityRelations", new[] { "LivingBeing_Id" });
            DropIndex("dbo.FacilityCommodityRelations", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityCommodityRelations", new[] { "Packing_Id" });
            DropIndex("dbo.CommodityPackings", new[] { "CreatedBy_Id" });
            DropIndex("dbo.CommodityPackings", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.CommodityPackings", new[] { "DeletedBy_Id" });
            DropIndex("dbo.CommodityPackings", new[] { "Commodity_Id" });
            DropIndex("dbo.Commodities", new[] { "CommodityVat_Id" });
            DropIndex("dbo.Commodities", new[] { "CommodityCategory_Id" });
            DropIndex("dbo.Commodities", new[] { "TargetLivingBeing_Id" });
            DropIndex("dbo.Commodities", new[] { "Parent_Id" });
            DropIndex("dbo.DoseTypes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DoseTypes", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.DoseTypes", new[] { "DeletedBy_Id" });
            DropIndex("dbo.DoseTypes", new[] { "DoseCommodity_Id" });
            DropIndex("dbo.MobileBankServices", new[] { "CreatedBy_Id" });
            DropIndex("dbo.MobileBankServices", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.MobileBankServices", new[] { "DeletedBy_Id" });
            DropIndex("dbo.MobileBankServices", new[] { "ServiceCommodity_Id" });
            // PaymentDoses and PaymentMethods are the last tables with indexes dropped. Their
            // LivingBeing_Id, PaymentIndex_Id and Facility_Id indexes correspond to keys removed
            // earlier.
            DropIndex("dbo.PaymentDoses", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.PaymentDoses", new[] { "LivingBeing_Id" });
            DropIndex("dbo.PaymentDoses", new[] { "Facility_Id" });
            DropIndex("dbo.PaymentDoses", new[] { "MobileBankService_Id" });
            DropIndex("dbo.PaymentMethods", new[] { "LivingBeing_Id" });
            DropIndex("dbo.PaymentMethods", new[] { "PaymentIndex_Id" });
            DropIndex("dbo.PaymentMethods", new[] { "Facility_Id" });
            DropIndex("dbo.PaymentMethods", new[] { "DoseType_Id" });
            // The table phase starts here. ErrorLogs and Settings have no keys or indexes dropped
            // in this method, so they can go first. DropTable deletes the table together with all
            // its rows, and Down makes no copy of the data.
            DropTable("dbo.ErrorLogs");
            DropTable("dbo.Settings");
            DropTable("dbo.Licenses");
            DropTable("dbo.CommodityCategories");
            DropTable("dbo.TemplatePrints");
            DropTable("dbo.CommoditySelectors");
            DropTable("dbo.SaleReturns");
            DropTable("dbo.SaleDetailItems");
            DropTable("dbo.SaleDetails");
            // PaymentIndices can be dropped here only because all seven tables referencing it lost
            // their keys in the first phase.
            DropTable("dbo.PaymentIndices");
            DropTable("dbo.DiscountCommoditiePerManageCodes");
            DropTable("dbo.CommoditySerialRegisters");
            // The two tables in the reference cycle are dropped back to back. This works only
            // because both keys between them were removed earlier.
            DropTable("dbo.PaymentDistributionSaleCodes");
            DropTable("dbo.PaymentDosePrices");
            DropTable("dbo.CommodityVats");
            DropTable("dbo.CommodityConsumabilityTaxes");
            DropTable("dbo.Sales");
            DropTable("dbo.CommodityPackingFees");
            DropTable("dbo.FacilityCommodityPrices");
            // Facilities is dropped before Licenses and CommodityCategories are fully gone from
            // this list. That order is allowed only because its License_Id and DefaultCategory_Id
            // keys were already dropped.
            DropTable("dbo.Facilities");
            DropTable("dbo.FacilityCommodityRelations");
            DropTable("dbo.CommodityPackings");
            DropTable("dbo.Commodities");
            DropTable("dbo.DoseTypes");
            // Users is the principal for the audit keys (CreatedBy_Id, ModifiedBy_Id,
            // DeletedBy_Id, ConfirmedBy_Id, CanceledBy_Id) on many tables. Those keys were all
            // dropped above, so Users can be removed even though some of the referencing tables
            // come after it in this list.
            DropTable("dbo.Users");
            DropTable("dbo.MobileBankServices");
            DropTable("dbo.PaymentDoses");
            DropTable("dbo.LivingBeings");
            // PaymentMethods is the last table dropped. Once Down finishes, none of the tables
            // named in this method remain in the dbo schema.
            DropTable("dbo.PaymentMethods");
        }
    }
}
