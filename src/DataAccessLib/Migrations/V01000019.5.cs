/*
 * Defines an Entity Framework 6 code-first migration that creates four tables, Permitions,
 * Settings, Unit and Users, and removes them again. Up builds each table from a column lambda and
 * makes Id its primary key. Down drops the same four tables in reverse order. The store type and
 * default SQL text for three Permitions columns come from calls to m64v3r4np3Q rather than from
 * literals.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using static QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2;
    
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Runs when the database is migrated forward to this version; each CreateTable issues one
        /// CREATE TABLE statement, in the order written.
        /// </summary>
        public override void Up()
        {
            CreateTable(
                "dbo.Permitions",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        FrmIndex = c.Int(nullable: false),
                        UserId = c.Long(nullable: false),
                        Confirmation = c.Boolean(nullable: false),
                        BtnAdd = c.String(maxLength: 500),
                        BtnUpdate = c.String(maxLength: 500),
                        BtnRemove = c.Int(nullable: false),
                        BtnDoc = c.Int(nullable: false),
                        BtnPrint = c.Decimal(nullable: false, precision: 25, scale: 5),
                        SalesMaxDiscount = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: m64v3r4np3Q(1308510)),
                        TokenTmp = c.DateTime(nullable: false, defaultValueSql: m64v3r4np3Q(1308534)),
                        UpdateTime = c.DateTime(nullable: false, defaultValueSql: m64v3r4np3Q(1308562)),
                        SaleMinPrice = c.DateTime(),
                        ExpireTokenTmp = c.DateTime(),
                        UpdateTimeSyncWeb = c.Int(nullable: false),
                        RemoveTimeSyncWeb = c.Int(),
                        SyncCode = c.Int(),
                        VersionCode = c.String(maxLength: 500),
                        Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Settings",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        Name = c.String(maxLength: 100),
                        Value = c.String(maxLength: 100),
                        UpdateTime = c.DateTime(nullable: false),
                        SyncCode = c.Int(),
                        VersionCode = c.Int(),
                        Id = c.Int(nullable: false, identity: true),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Unit",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        Name = c.String(maxLength: 100),
                        MooleKol = c.Int(nullable: false),
                        Symbol = c.String(maxLength: 11),
                        UpdateTime = c.DateTime(nullable: false),
                        SyncCode = c.Int(),
                        VersionCode = c.Int(),
                        Id = c.Int(nullable: false, identity: true),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Users",
                c => new
                    {
                        Guid = c.Guid(nullable: false),
                        UserName = c.String(maxLength: 500),
                        Password = c.String(maxLength: 500),
                        Access = c.Int(nullable: false),
                        UpdateTime = c.DateTime(nullable: false),
                        SyncCode = c.Int(),
                        VersionCode = c.Int(),
                        Id = c.Int(nullable: false, identity: true),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Reverts Up by dropping the tables last-created-first; all rows stored in them are lost.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.Users");
            DropTable("dbo.Unit");
            DropTable("dbo.Settings");
            DropTable("dbo.Permitions");
        }
    }
}
