/*
 * Adds the KalaGroupShomareSatal table and an optional link to it from each Kala. Up creates the
 * table before adding the Kala column, index and foreign key. Down undoes these steps in reverse,
 * so the constraint is gone before the column and table are dropped.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Newlinkbetweenkalagroupandsatl : DbMigration
    {
        public override void Up()
        {
            // The Guid key has no database default, so every insert must supply its own ID.
            CreateTable(
                "dbo.KalaGroupShomareSatal",
                c => new
                    {
                        ID = c.Guid(nullable: false),
                        Name = c.String(maxLength: 300),
                        MarkazeTahvil = c.Int(nullable: false),
                        TedadRoozeBimVaNoobat = c.Int(nullable: false),
                        TedadRoozeMosarefKonande = c.Int(nullable: false),
                        TedadRoozeFaktorPishfarsh = c.Int(nullable: false),
                        SatrTozihat = c.String(maxLength: 300),
                        IsActive = c.Boolean(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.ID);
            
            // A nullable Guid matching the new table's key, so existing Kala rows stay valid with
            // no link, and nothing here backfills it.
            AddColumn("dbo.Kala", "KalaGroupShomareSatal_ID", c => c.Guid());
            CreateIndex("dbo.Kala", "KalaGroupShomareSatal_ID");
            AddForeignKey("dbo.Kala", "KalaGroupShomareSatal_ID", "dbo.KalaGroupShomareSatal", "ID");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Kala", "KalaGroupShomareSatal_ID", "dbo.KalaGroupShomareSatal");
            DropIndex("dbo.Kala", new[] { "KalaGroupShomareSatal_ID" });
            DropColumn("dbo.Kala", "KalaGroupShomareSatal_ID");
            DropTable("dbo.KalaGroupShomareSatal");
        }
    }
}
