/*
 * Reshapes four catalogue tables (CentralKala, CentralKalaGroup, CentralMoshakhase and
 * CentralProperty) in one Entity Framework code-first migration step. Up works in three phases.
 * First it drops the indexes that touch the columns being changed, then it alters those columns'
 * types, lengths and nullability, and last it rebuilds the same indexes under the same names. The
 * order matters because SQL Server refuses ALTER COLUMN on a column that an index still depends
 * on.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class AddFormulTolidNameKala : DbMigration
    {
        /// <summary>
        /// Each call here only queues a migration operation, and EF emits the SQL in the order
        /// written, so an AlterColumn placed above its DropIndex would make the generated script
        /// fail on the server.
        /// </summary>
        public override void Up()
        {
            // A DropIndex given only a column array targets the conventional name
            // IX_TarikhAkharinTaghirat, which is the name the single-column CreateIndex calls at
            // the end produce, so each drop and rebuild stay paired.
            DropIndex("dbo.CentralKala", new[] { "TarikhAkharinTaghirat" });
            // Named indexes are dropped by their exact name and recreated below with that same
            // name and an explicit column list.
            DropIndex("dbo.CentralKala", "_dta_index_CentralKala_7_338100126__K26_K4_K3");
            DropIndex("dbo.CentralKalaGroup", "_dta_index_CentralKalaGroup_7_354100183__K5_K1_5_7_8_9_10");
            DropIndex("dbo.CentralKalaGroup", new[] { "TarikhAkharinTaghirat" });
            DropIndex("dbo.CentralMoshakhase", "_dta_index_CentralMoshakhase_7_258099841__K12_K3_K27_K16_2_7_8_9_10_11_13_14_15");
            DropIndex("dbo.CentralMoshakhase", new[] { "TarikhAkharinTaghirat" });
            DropIndex("dbo.CentralProperty", "_dta_index_CentralProperty_7_562101411__K11_K4_K5_K3_2_7_8_9_10");
            DropIndex("dbo.CentralProperty", new[] { "TarikhAkharinTaghirat" });
            // Each alteration runs against existing data. A column set to nullable: false fails if
            // any row holds NULL, and a maxLength shorter than stored text makes SQL Server reject
            // the change with a truncation error, so the data must fit before this runs.
            AlterColumn("dbo.CentralKala", "NameKala", c => c.String(nullable: false, maxLength: 255));
            AlterColumn("dbo.CentralKala", "FormulTolid", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralKala", "IsActive", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "FeeliPrice", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralKala", "GtinCompanyPrefix", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralKala", "EslAvailable", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "EslTemplateCode", c => c.String(maxLength: 50));
            // Without nullable: false the column is altered to allow NULL, so EslDevice accepts
            // missing values while the neighbouring int columns do not.
            AlterColumn("dbo.CentralKala", "EslDevice", c => c.Int());
            AlterColumn("dbo.CentralKala", "EslDisplayNameKala", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralKala", "EslRotate", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "DynamicGtin", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "IsOrdering", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "IsWeighable", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "Barcode", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralKala", "BarcodeType", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralKala", "BarcodeFormat", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralKala", "IsVatIncluded", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "IsStandard", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "HasCode", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "ShowInPos", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "IsBargh", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKala", "SerialBarcode", c => c.String(nullable: false, maxLength: 20));
            // storeType "date" maps the DateTime property to SQL date, so any time of day is
            // dropped; a value of 14:30 on some day is stored as midnight of that day.
            AlterColumn("dbo.CentralKala", "TarikhGhijeShodan", c => c.DateTime(nullable: false, storeType: "date"));
            // No storeType here, so this column keeps the full date and time and stays nullable.
            AlterColumn("dbo.CentralKala", "TarikhAkharinTaghirFarmoolForooshTime", c => c.DateTime());
            AlterColumn("dbo.CentralKala", "UserName", c => c.String(maxLength: 100));
            AlterColumn("dbo.CentralKala", "TarikhAkharinTaghirFarmul", c => c.DateTime(nullable: false, storeType: "date"));
            AlterColumn("dbo.CentralKala", "ForooshPrintComment", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralKala", "EsreghaPrintComment", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralKala", "TarikhAkharinTaghirat", c => c.DateTime(nullable: false, storeType: "date"));
            AlterColumn("dbo.CentralKalaGroup", "NameGroup", c => c.String(nullable: false, maxLength: 50));
            AlterColumn("dbo.CentralKalaGroup", "HasChild", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralKalaGroup", "GroupTree", c => c.String(nullable: false, maxLength: 255));
            // Decimal(18, 2) keeps two fractional digits, so a stored 12.345 becomes 12.35, and it
            // leaves at most sixteen digits before the point.
            AlterColumn("dbo.CentralKalaGroup", "MablaghPorForosh", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.CentralKalaGroup", "ImageFile", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralKalaGroup", "TarikhAkharinTaghirat", c => c.DateTime(nullable: false, storeType: "date"));
            AlterColumn("dbo.CentralMoshakhase", "CodeKala", c => c.String(maxLength: 10));
            AlterColumn("dbo.CentralMoshakhase", "CodeControl", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralMoshakhase", "CodeParent", c => c.String(maxLength: 100));
            AlterColumn("dbo.CentralMoshakhase", "CodeOldKala", c => c.String(maxLength: 50));
            // This table's NameKala is capped at 50 characters while CentralKala's is 255, so any
            // existing row here with a longer name stops this alteration.
            AlterColumn("dbo.CentralMoshakhase", "NameKala", c => c.String(nullable: false, maxLength: 50));
            AlterColumn("dbo.CentralMoshakhase", "FormulTolid", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralMoshakhase", "IsActive", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "FeeliPrice", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "IsOrdering", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "IsWeighable", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "Barcode", c => c.String(maxLength: 50));
            AlterColumn("dbo.CentralMoshakhase", "BarcodeType", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "BarcodeFormat", c => c.Int(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "IsVatIncluded", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "IsStandard", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "HasCode", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "ShowInPos", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "IsBargh", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralMoshakhase", "SerialBarcode", c => c.String(nullable: false, maxLength: 20));
            AlterColumn("dbo.CentralMoshakhase", "TarikhGhijeShodan", c => c.DateTime(nullable: false, storeType: "date"));
            AlterColumn("dbo.CentralMoshakhase", "TarikhAkharinTaghirFarmoolForooshTime", c => c.DateTime());
            AlterColumn("dbo.CentralMoshakhase", "UserName", c => c.String(maxLength: 100));
            AlterColumn("dbo.CentralMoshakhase", "TarikhAkharinTaghirFarmul", c => c.DateTime(nullable: false, storeType: "date"));
            AlterColumn("dbo.CentralMoshakhase", "ForooshPrintComment", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralMoshakhase", "EsreghaPrintComment", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralMoshakhase", "TarikhAkharinTaghirat", c => c.DateTime(nullable: false, storeType: "date"));
            // CentralProperty follows the same rules; its GtinCompanyPrefix and EslTemplateCode
            // are limited to 20 characters, against 50 on CentralKala.
            AlterColumn("dbo.CentralProperty", "Title", c => c.String(nullable: false, maxLength: 50));
            AlterColumn("dbo.CentralProperty", "IsActive", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralProperty", "PrintBarcode", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralProperty", "PrintItemName", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralProperty", "GtinCompanyPrefix", c => c.String(maxLength: 20));
            AlterColumn("dbo.CentralProperty", "EslTemplateCode", c => c.String(maxLength: 20));
            AlterColumn("dbo.CentralProperty", "PrintQrCode", c => c.Boolean(nullable: false));
            AlterColumn("dbo.CentralProperty", "FooterText", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralProperty", "Description", c => c.String(maxLength: 255));
            AlterColumn("dbo.CentralProperty", "TarikhAkharinTaghirat", c => c.DateTime(nullable: false, storeType: "date"));
            // Rebuild phase: every index dropped at the start of Up is created again here, after
            // all column changes are complete.
            CreateIndex("dbo.CentralKala", "TarikhAkharinTaghirat");
            // The recreated key covers NameKala and FormulTolid, both altered above, so it can
            // only be built once their new definitions are in place.
            CreateIndex("dbo.CentralKala", new[] { "Code", "CentralKalaGroupID", "NameKala", "FormulTolid" }, name: "_dta_index_CentralKala_7_338100126__K26_K4_K3");
            CreateIndex("dbo.CentralKalaGroup", new[] { "ID", "Code", "CentralMaliyatValueID", "ForooshSefareshSazmanIsActive", "ForooshSefareshSazmanLinkToGroup", "ForooshSefareshSazmanLinkedGroupID", "NameGroup" }, name: "_dta_index_CentralKalaGroup_7_354100183__K5_K1_5_7_8_9_10");
            CreateIndex("dbo.CentralKalaGroup", "TarikhAkharinTaghirat");
            // This index has eleven key columns that mix strings, ids and the flag columns altered
            // earlier. CreateIndex keys them in list order, so lookups that filter on the leading
            // Code and CentralGroupID benefit most.
            CreateIndex("dbo.CentralMoshakhase", new[] { "Code", "CentralGroupID", "NameKala", "CentralKalaID", "CodeKala", "CodeParent", "CentralMaliyatValueID", "IsStandard", "HasCode", "ShowInPos", "IsBargh" }, name: "_dta_index_CentralMoshakhase_7_258099841__K12_K3_K27_K16_2_7_8_9_10_11_13_14_15");
            CreateIndex("dbo.CentralMoshakhase", "TarikhAkharinTaghirat");
            // Last step: CentralProperty's composite index is restored under the same name,
            // followed by its conventional date index, which completes the pairing with the drops
            // at the top of Up.
            CreateIndex("dbo.CentralProperty", new[] { "ID", "Tarazo", "CentralKalaGroupID", "CentralKalaID", "Code", "CentralTarazoSettingID", "Counter", "VatForcedID", "APIKeyType", "GrossOperation" }, name: "_dta_index_CentralProperty_7_562101411__K11_K4_K5_K3_2_7_8_9_10");
            CreateIndex("dbo.CentralProperty", "TarikhAkharinTaghirat");
        }
    }
}
