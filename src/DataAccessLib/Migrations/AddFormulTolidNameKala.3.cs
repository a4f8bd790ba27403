/*
 * Rolls back a schema change through Entity Framework 6 code-based migrations. The Down method
 * drops ten single-column indexes on dbo.GoodsTypes, then changes SrvcCode on many tables and
 * several key columns of GoodsTypes to int, then rebuilds the same ten indexes. The order matters:
 * the indexes must be gone before their columns are altered, and they come back only after every
 * alteration has run. Each call only queues an operation, and the migrator turns the queue into
 * SQL statements in the order written.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace DataAccessLib.Migrations
{
    public sealed partial class AddFormulTolidNameKala : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The migrator calls this when a database is migrated down past this migration.
        /// </summary>
        public override void Down()
        {
            // SQL Server refuses ALTER COLUMN on a column that an index depends on, so all ten
            // GoodsTypes indexes are dropped before any column of that table is touched. Passing
            // only the column names lets EF derive the default IX_<column> index name, which is
            // the name CreateIndex gives at the end.
            DropIndex("dbo.GoodsTypes", new[] { "TafsiliIncrese_AutoId" });
            DropIndex("dbo.GoodsTypes", new[] { "TafsiliDecrese_AutoId" });
            DropIndex("dbo.GoodsTypes", new[] { "Tafsili_AutoId" });
            DropIndex("dbo.GoodsTypes", new[] { "GoodsTypeMoveParent_AutoId" });
            DropIndex("dbo.GoodsTypes", new[] { "CostCenterDecrese_Id" });
            DropIndex("dbo.GoodsTypes", new[] { "CostCenterIncrese_Id" });
            DropIndex("dbo.GoodsTypes", new[] { "SanadDetailTypeMaliyat_PuritnId" });
            DropIndex("dbo.GoodsTypes", new[] { "Parent_PuritnId" });
            DropIndex("dbo.GoodsTypes", new[] { "GoodTypeMali_Id" });
            DropIndex("dbo.GoodsTypes", new[] { "Tafsili_ID" });
            // Every AlterColumn here passes c.Int() with no nullable, default or identity
            // arguments, so each statement states only the int type.
            AlterColumn("dbo.PaymentSale", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSending", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogPaymentSale", "SrvcCode", c => c.Int());
            // The GoodsTypes key columns are interleaved with the SrvcCode changes. Each statement
            // touches one column, so their relative order does not change the result; what matters
            // is that all of them follow the index drops above.
            AlterColumn("dbo.GoodsTypes", "TafsiliIncrese_AutoId", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "TafsiliDecrese_AutoId", c => c.Int());
            // Tafsili_ID is set to nullable int here and again further down.
            AlterColumn("dbo.GoodsTypes", "Tafsili_ID", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "Tafsili_AutoId", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "Parent_PuritnId", c => c.Int());
            // GoodTypeMali_Id goes through the same two steps as Tafsili_ID.
            AlterColumn("dbo.GoodsTypes", "GoodTypeMali_Id", c => c.Int());
            AlterColumn("dbo.@Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo._Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            // Identical calls on one column, such as these six on HistoryJat.SrvcCode, each emit
            // their own ALTER COLUMN. Because all of them name int, the column ends in the same
            // state as after the first call.
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.HistoryJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "GoodsTypeMoveParent_AutoId", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "CostCenterDecrese_Id", c => c.Int());
            // Factor.SrvcCode gets four identical calls here and one more further down, all with
            // int, so the final type is the same whichever call runs last.
            AlterColumn("dbo.Factor", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Factor", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Factor", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Factor", "SrvcCode", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "CostCenterIncrese_Id", c => c.Int());
            AlterColumn("dbo.PCPos", "SrvcCode", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "SanadDetailTypeMaliyat_PuritnId", c => c.Int());
            AlterColumn("dbo._Invoice", "SrvcCode", c => c.Int());
            AlterColumn("dbo._Invoice", "SrvcCode", c => c.Int());
            AlterColumn("dbo.ReqHeader", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentPurchase", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            AlterColumn("dbo.LogSecondJat", "SrvcCode", c => c.Int());
            // Log and Payments follow the same pattern of repeated identical alterations; keeping
            // or removing a repeat leaves the resulting column type unchanged.
            AlterColumn("dbo.Log", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Log", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Log", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Log", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Payments", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Payments", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Payments", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Payments", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Payments", "SrvcCode", c => c.Int());
            // Tafsili_AutoId was already altered above; this second call again gives int, so it
            // leaves the type as it was.
            AlterColumn("dbo.GoodsTypes", "Tafsili_AutoId", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Factor", "SrvcCode", c => c.Int());
            // PaymentCredit, PaymentPurchase, PaymentMoreCheck, PaymentCheck and PaymentCash
            // reappear a few lines below with the same int type, so those later calls repeat this
            // block's result.
            AlterColumn("dbo.PaymentCredit", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentPurchase", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentMoreCheck", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCheck", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCash", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCash", "SrvcCode", c => c.Int());
            AlterColumn("dbo.MojodiKol", "SrvcCode", c => c.Int());
            // Parent_PuritnId is altered a second time here, again to int.
            AlterColumn("dbo.GoodsTypes", "Parent_PuritnId", c => c.Int());
            AlterColumn("dbo.GoodsTypes", "GoodTypeMali_Id", c => c.Int());
            AlterColumn("dbo.QuickAction", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Nama", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCredit", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentPurchase", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentMoreCheck", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCheck", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentCash", "SrvcCode", c => c.Int());
            // Every table in this run differs from GoodsTypes, so none of these columns is covered
            // by the dropped indexes.
            AlterColumn("dbo.Categoryies", "SrvcCode", c => c.Int());
            AlterColumn("dbo.MojoodiResidKol", "SrvcCode", c => c.Int());
            AlterColumn("dbo.MojoodiResidKol", "SrvcCode", c => c.Int());
            AlterColumn("dbo._Factor", "SrvcCode", c => c.Int());
            AlterColumn("dbo.DutyType", "SrvcCode", c => c.Int());
            AlterColumn("dbo.PaymentSale", "SrvcCode", c => c.Int());
            AlterColumn("dbo.@Form", "SrvcCode", c => c.Int());
            AlterColumn("dbo._FactorItem", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Category", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Setting", "SrvcCode", c => c.Int());
            AlterColumn("dbo.Setting", "SrvcCode", c => c.Int());
            // This is the last alteration; after it, every column covered by the ten indexes has
            // its final type, so the rebuild below can start.
            AlterColumn("dbo.GoodsTypes", "Tafsili_ID", c => c.Int());
            // A CreateIndex call with one column and no name, unique or clustered argument builds
            // a non-unique, non-clustered index named IX_<column>. The ten calls mirror the ten
            // drops at the top, so GoodsTypes ends with the same set of indexes it started with.
            CreateIndex("dbo.GoodsTypes", "TafsiliIncrese_AutoId");
            CreateIndex("dbo.GoodsTypes", "TafsiliDecrese_AutoId");
            CreateIndex("dbo.GoodsTypes", "Tafsili_AutoId");
            CreateIndex("dbo.GoodsTypes", "GoodsTypeMoveParent_AutoId");
            CreateIndex("dbo.GoodsTypes", "CostCenterDecrese_Id");
            CreateIndex("dbo.GoodsTypes", "CostCenterIncrese_Id");
            CreateIndex("dbo.GoodsTypes", "SanadDetailTypeMaliyat_PuritnId");
            CreateIndex("dbo.GoodsTypes", "Parent_PuritnId");
            CreateIndex("dbo.GoodsTypes", "GoodTypeMali_Id");
            // Tafsili_ID is rebuilt last, just as it was dropped last. Any new index on an altered
            // GoodsTypes column needs a matching drop at the top and a create here.
            CreateIndex("dbo.GoodsTypes", "Tafsili_ID");
        }
    }
}
