/*
 * Adds a per-user Setting table and a nullable store link on each Kala, then fills that link from
 * existing stock data. Down undoes the schema changes, removing constraints and indexes before the
 * columns and table.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSettingToUsersAndDefaultAnbarToKala : DbMigration
    {
        public override void Up()
        {
            // Deleting a User cascades to its Setting rows, and RowVersion is a server-maintained
            // rowversion used for optimistic concurrency checks.
            CreateTable(
                "dbo.Setting",
                c => new
                    {
                        ID = c.Guid(nullable: false),
                        SettingKey = c.String(maxLength: 300),
                        User_ID = c.Int(nullable: false),
                        ValueSetting = c.String(),
                        Count = c.Int(nullable: false),
                        CountInPage = c.Int(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.User", t => t.User_ID, cascadeDelete: true)
                .Index(t => t.User_ID);
            
            // The column is nullable so existing Kala rows stay valid until the update below fills
            // them, and its foreign key to Anbar has no cascade delete.
            AddColumn("dbo.Kala", "AnbarGerdanKala_ID", c => c.Long());
            CreateIndex("dbo.Kala", "AnbarGerdanKala_ID");
            AddForeignKey("dbo.Kala", "AnbarGerdanKala_ID", "dbo.Anbar", "ID");
            // GCRecord is added through raw SQL, not AddColumn; Down drops it with DropColumn.
            Sql("Alter Table [dbo].[Anbar] add [GCRecord] int NULL ;");
            // Each Kala gets the Anbar_ID of the row with the highest Mojodi that the function
            // returns for that Kala, or null when it returns no rows.
            Sql(@"
                update [dbo].[Kala] set AnbarGerdanKala_ID = ( 
	                select top 1 Anbar_ID 
	                from [dbo].[Func_GetMojodyKalaTedadMojodAz_Anbars](KalaGroup_ID, ID,@ModatTarikhMasrafVaMasarifKonandeh , DATEADD(day,-@TedadRoozeBarayeMasrafVaMasrafKonandeh,GetDate()), ID, @TedadRoozeBarayeMasrafVaMasrafKonandeh)
	                order by Mojodi desc)");
            Sql(@"
                update [dbo].[Anbar] 
                set [GCRecord] = null 
                where [GCRecord] = 2");
        }
        
        /// <summary>
        /// Foreign keys and indexes are dropped first because SQL Server will not drop a column
        /// while an index or constraint still depends on it.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.Setting", "User_ID", "dbo.User");
            DropForeignKey("dbo.Kala", "AnbarGerdanKala_ID", "dbo.Anbar");
            DropIndex("dbo.Setting", new[] { "User_ID" });
            DropIndex("dbo.Kala", new[] { "AnbarGerdanKala_ID" });
            DropColumn("dbo.Kala", "AnbarGerdanKala_ID");
            DropColumn("dbo.Anbar", "GCRecord");
            DropTable("dbo.Setting");
        }
    }
}
