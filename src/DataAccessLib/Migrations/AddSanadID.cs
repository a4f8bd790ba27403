/*
 * Adds voucher-link columns to SanadhesabDari, fills them from matching Sanad rows, then adds two
 * unique indexes; Down reverses these changes.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddSanadID : DbMigration
    {
        public override void Up()
        {
            // The non-null columns carry a default of 0 so that rows already in the table can take
            // them.
            AddColumn("dbo.SanadhesabDari", "SanadID", c => c.Long(nullable: false, defaultValue: 0));
            AddColumn("dbo.SanadhesabDari", "RowNO", c => c.Int(nullable: false, defaultValue: 0));
            AddColumn("dbo.SanadhesabDari", "OldDocNo", c => c.String(maxLength: 50, defaultValue: ""));
            AddColumn("dbo.SanadhesabDari", "OldDocCode", c => c.String(maxLength: 50, defaultValue: ""));
            // Rows with oldID above 0 take the Sanad id matched on OldID, Flag and OldDocName, and
            // RowNO copies removable; any row left with SanadID 0, e.g. OldID 5 with no match,
            // then gets OldDocNo 5 and OldDocCode from OwnerCode.
            Sql("UPDATE V SET SanadID = ISNULL(O.ID, 0), OldDocNo =  O.OldDocNo, OldDocCode =  O.DocCode, RowNO =  V.removable  FROM dbo.SanadhesabDari V LEFT join Sanad O on V.OldID = O.OldID and O.Flag = V.Flag AND V.OldDocName = O.OldDocName WHERE V.oldID > 0; Update dbo.SanadhesabDari SET OldDocNo = OldID, OldDocCode = OwnerCode WHERE SanadID = 0");
            // These unique indexes are created only after the fill; if the filled values repeat,
            // index creation fails. Rows left with SanadID 0 belong to no voucher, so the first
            // index leaves them out.
            Sql("CREATE UNIQUE INDEX IX_OldIDFlag ON dbo.SanadhesabDari (SanadID, RowNO) WHERE SanadID <> 0");
            CreateIndex("dbo.SanadhesabDari", "OldDocNo", unique: true, name: "IX_OldDocNameCode");
        }
        
        /// <summary>
        /// Indexes are dropped before the columns they cover, since SQL Server will not drop an
        /// indexed column.
        /// </summary>
        public override void Down()
        {
            DropIndex("dbo.SanadhesabDari", "IX_OldDocNameCode");
            DropIndex("dbo.SanadhesabDari", "IX_OldIDFlag");
            DropColumn("dbo.SanadhesabDari", "OldDocCode");
            DropColumn("dbo.SanadhesabDari", "OldDocNo");
            DropColumn("dbo.SanadhesabDari", "RowNO");
            DropColumn("dbo.SanadhesabDari", "SanadID");
        }
    }
}
