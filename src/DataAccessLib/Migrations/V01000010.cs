/*
 * Adds the bmc_FuncBaseOrder table and fills it from existing bmc_Func and
 * bmc_RegionalUnitProvince data, then points other tables at the new rows. Up changes the schema
 * first, because the FKs and the data steps need the new table and column to exist. Its raw SQL
 * statements then insert base rows and back-fill link columns that are still NULL. Down undoes the
 * schema changes in reverse order and restores the FuncId link without cascade delete.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000010 : DbMigration
    {
        public override void Up()
        {
            // The FuncId foreign key is dropped here so it can be re-added further down with
            // cascade delete turned on.
            DropForeignKey("dbo.BaseInfo", "FuncId", "dbo.bmc_Func");
            // Only the index names change; the columns they cover stay the same.
            RenameIndex(table: "dbo.bmc_Func", name: "IX_FuncLevel", newName: "fcid_uni_fcnm_prn");
            RenameIndex(table: "dbo.bmc_Func", name: "IX_FuncHierarchy", newName: "fcnm_uni_fcid_prn");
            // The primary key id is an identity column. orid is required and OrderFunctionId is
            // optional; both reference Orders and are indexed. Vlex and Dnom are decimal(25,5)
            // defaulting to 0, and the server fills InsertDate and UpdateDate with GETDATE() when
            // no value is given.
            CreateTable(
                "dbo.bmc_FuncBaseOrder",
                c => new
                    {
                        id = c.Long(nullable: false, identity: true),
                        fcnm = c.String(maxLength: 500),
                        Fctp = c.Int(nullable: false),
                        OrderFunctionId = c.Long(),
                        orid = c.Long(nullable: false),
                        Iscp = c.Int(nullable: false),
                        AscOrDsc = c.String(maxLength: 50),
                        odby = c.String(maxLength: 50),
                        Vlex = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: 0m),
                        Dnom = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: 0m),
                        Krj1 = c.String(maxLength: 10),
                        Blpc = c.Boolean(nullable: false),
                        ShowNegativeActiveBasket = c.Boolean(nullable: false),
                        Plpc = c.Int(nullable: false),
                        PLFt = c.String(maxLength: 500),
                        Lmtm = c.Int(nullable: false),
                        BootAllow = c.Boolean(nullable: false),
                        FgcrCode = c.String(maxLength: 500),
                        FctnCode = c.Int(),
                        InsertDate = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        UpdateDate = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        StartDate = c.DateTime(),
                        EndDate = c.DateTime(),
                        FuncLevel = c.Int(nullable: false),
                        bgplc = c.Int(),
                        Octb = c.Int(),
                        NodeType = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.Orders", t => t.orid)
                .ForeignKey("dbo.Orders", t => t.OrderFunctionId)
                .Index(t => t.orid)
                .Index(t => t.OrderFunctionId);
            
            // The column is nullable, so existing BaseInfo rows stay valid without a value. Its
            // foreign key can only be added after the table above exists.
            AddColumn("dbo.BaseInfo", "OrderFunctionBaseId", c => c.Long());
            CreateIndex("dbo.BaseInfo", "OrderFunctionBaseId");
            AddForeignKey("dbo.BaseInfo", "OrderFunctionBaseId", "dbo.bmc_FuncBaseOrder", "id");
            // With cascade delete, deleting a bmc_Func row also deletes the BaseInfo rows whose
            // FuncId points to it.
            AddForeignKey("dbo.BaseInfo", "FuncId", "dbo.bmc_Func", "id", cascadeDelete: true);
            // Inserts one row for each bmc_Func and bmc_RegionalUnitProvince match with Plpc 2. A
            // func with several matching rows gets one base row per match. fcnm is a fixed prefix
            // followed by fcid, so fcid 15 ends in "15". orid takes the fcid, AscOrDsc is empty,
            // and odby and odnm are '-'.
            Sql(" INSERT INTO [dbo].[bmc_FuncBaseOrder] ([fcnm],[Fctp],[orid],[Iscp],[AscOrDsc],[odby],[odnm],[Vlex],[Dnom],[Krj1],[Blpc],[ShowNegativeActiveBasket],[Plpc],[PLFt],[Lmtm],[EditTime],[PrintRptId],[FgcrCode],[FctnCode],[Prtname],[UseDiscountRate],[CheaqPrintType],[FuncLevel],[NodeType],[bgplc],[DEF_BGID],[DEF_SGID],[SJS_KDFJHSBVSGJH],[Octb],[logz],[bhjuir],[BootAllow])SELECT 'پایه بهره بردار'+CAST(f.fcid as NVARCHAR(20)) AS [fcnm],f.Fctp,f.fcid AS orid,f.Iscp,'' AS [AscOrDsc],'-' AS [odby],'-' AS [odnm],rgup.Vlex,rgup.Dnom,rgup.Krj1,rgup.Blpc,rgup.ShowNegativeActiveBasket,rgup.Plpc,rgup.PLFt,rgup.Lmtm,rgup.EditTime,rgup.PrintRptId,rgup.FgcrCode,rgup.FctnCode,rgup.Prtname,rgup.UseDiscountRate,rgup.CheaqPrintType,f.FuncLevel,rgup.NodeType,rgup.bgplc,rgup.DEF_BGID,rgup.DEF_SGID, rgup.SJS_KDFJHSBVSGJH,rgup.Octb,rgup.logz,rgup.bhjuir,rgup.BootAllow  FROM  [dbo].[bmc_Func] AS f INNER JOIN [dbo].[bmc_RegionalUnitProvince] AS rgup ON rgup.fcid=f.fcid WHERE rgup.Plpc=2 ");
            // Does the same for Plpc 3, using a different prefix and filling the three order text
            // columns with one fixed text. A func with no Plpc 2 or 3 row gets no base row.
            Sql(" INSERT INTO [dbo].[bmc_FuncBaseOrder] ([fcnm],[Fctp],[orid],[Iscp],[AscOrDsc],[odby],[odnm],[Vlex],[Dnom],[Krj1],[Blpc],[ShowNegativeActiveBasket],[Plpc],[PLFt],[Lmtm],[EditTime],[PrintRptId],[FgcrCode],[FctnCode],[Prtname],[UseDiscountRate],[CheaqPrintType],[FuncLevel],[NodeType],[bgplc],[DEF_BGID],[DEF_SGID],[SJS_KDFJHSBVSGJH],[Octb],[logz],[bhjuir],[BootAllow])SELECT  'پایه شعبه'+CAST(f.fcid as NVARCHAR(20)) AS [fcnm], f.Fctp,f.fcid AS orid,f.Iscp,'اولاً،خدمات','اولاً،خدمات','اولاً،خدمات',rgup.Vlex,rgup.Dnom,rgup.Krj1,rgup.Blpc,rgup.ShowNegativeActiveBasket,rgup.Plpc,rgup.PLFt,rgup.Lmtm,rgup.EditTime,rgup.PrintRptId,rgup.FgcrCode,rgup.FctnCode,rgup.Prtname,rgup.UseDiscountRate,rgup.CheaqPrintType,f.FuncLevel,rgup.NodeType,rgup.bgplc,rgup.DEF_BGID,rgup.DEF_SGID, rgup.SJS_KDFJHSBVSGJH,rgup.Octb,rgup.logz,rgup.bhjuir,rgup.BootAllow  FROM  [dbo].[bmc_Func] AS f INNER JOIN [dbo].[bmc_RegionalUnitProvince] AS rgup ON rgup.fcid=f.fcid WHERE rgup.Plpc=3 ");
            // Links each bmc_Func to the base row whose orid equals its fcid. The IS NULL filter
            // leaves existing links unchanged.
            Sql(" UPDATE [dbo].[bmc_Func] SET [OrderFunctionBaseId]=o.id FROM [dbo].[bmc_Func] AS f INNER JOIN [dbo].[bmc_FuncBaseOrder] AS o ON [f].[fcid]=[o].[orid] WHERE [OrderFunctionBaseId] IS NULL");
            // Sets PermitBaseId on each Orders row whose PermitId matches a base row's orid, only
            // where it is still NULL.
            Sql(" UPDATE [dbo].[Orders] SET [PermitBaseId]=tb.baseid from (SELECT [orid] AS fcid,[id] AS baseid FROM [dbo].[bmc_FuncBaseOrder])As tb WHERE [PermitId]=tb.fcid AND [PermitBaseId]IS NULL");
            // Fills ReceiveFunctionBaseId from ReceiveFunctionId in the same way as the Orders
            // update above.
            Sql(" UPDATE [dbo].[BalanceFacilities] SET [ReceiveFunctionBaseId]=tb.baseid from (SELECT [orid] AS fcid,[id] AS baseid FROM [dbo].[bmc_FuncBaseOrder])As tb WHERE [ReceiveFunctionId]=tb.fcid AND [ReceiveFunctionBaseId]IS NULL");
        }
        
        /// <summary>
        /// Constraints that reference bmc_FuncBaseOrder, and its indexes, are removed before the
        /// column and the table are dropped. The index renames are then reversed in the opposite
        /// order to Up.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.BaseInfo", "FuncId", "dbo.bmc_Func");
            DropForeignKey("dbo.bmc_FuncBaseOrder", "OrderFunctionId", "dbo.Orders");
            DropForeignKey("dbo.bmc_FuncBaseOrder", "orid", "dbo.Orders");
            DropForeignKey("dbo.BaseInfo", "OrderFunctionBaseId", "dbo.bmc_FuncBaseOrder");
            DropIndex("dbo.bmc_FuncBaseOrder", new[] { "OrderFunctionId" });
            DropIndex("dbo.bmc_FuncBaseOrder", new[] { "orid" });
            DropIndex("dbo.BaseInfo", new[] { "OrderFunctionBaseId" });
            DropColumn("dbo.BaseInfo", "OrderFunctionBaseId");
            DropTable("dbo.bmc_FuncBaseOrder");
            RenameIndex(table: "dbo.bmc_Func", name: "fcnm_uni_fcid_prn", newName: "IX_FuncHierarchy");
            RenameIndex(table: "dbo.bmc_Func", name: "fcid_uni_fcnm_prn", newName: "IX_FuncLevel");
            // Re-adds the FuncId link without cascade delete, so it is restored in the form it
            // had before Up.
            AddForeignKey("dbo.BaseInfo", "FuncId", "dbo.bmc_Func", "id");
        }
    }
}
