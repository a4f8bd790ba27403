namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeleteDuplicatedHesabsAndKalas : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.GoodsOrServicesClassification",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Code = c.String(),
                        Hesab_HesabCode = c.Int(),
                        Kala_KalaCode = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.HesabHa", t => t.Hesab_HesabCode)
                .ForeignKey("dbo.Kala", t => t.Kala_KalaCode)
                .Index(t => t.Hesab_HesabCode)
                .Index(t => t.Kala_KalaCode);
            
            CreateTable(
                "dbo.HesabEtebars",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DateAndTime = c.DateTime(nullable: false),
                        DateAndTimeEn = c.String(),
                        Hesab_HesabCode = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.HesabHa", t => t.Hesab_HesabCode)
                .Index(t => t.Hesab_HesabCode);
            
            CreateTable(
                "dbo.ShakhsNotifications",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Titr = c.String(nullable: false, maxLength: 100),
                        Des = c.String(nullable: false, maxLength: 250),
                        Date = c.String(nullable: false),
                        Time = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.CartaxOrders", "HasCartaxSubSystem", c => c.Boolean(nullable: false));
            AddColumn("dbo.CartaxOrders", "CartaxCode", c => c.String());
            AddColumn("dbo.CartaxOrders", "CartaxPassword", c => c.String());
            AddColumn("dbo.CartaxOrders", "DocNumber", c => c.String());
            AddColumn("dbo.CartaxOrders", "FaktorSelected", c => c.Int(nullable: false));
            AlterColumn("dbo.HesabHa", "IsHesabKharedaran", c => c.Boolean(nullable: false));
            AlterColumn("dbo.HesabHa", "IsHesabForooshandeha", c => c.Boolean(nullable: false));
            AlterColumn("dbo.Tab4Ejts", "KalaWasChanged", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Tab4Ejts", "KalaWasChanged", c => c.Boolean(nullable: false, defaultValue: true));
            AlterColumn("dbo.HesabHa", "IsHesabForooshandeha", c => c.Boolean(nullable: false, defaultValue: true));
            AlterColumn("dbo.HesabHa", "IsHesabKharedaran", c => c.Boolean(nullable: false, defaultValue: true));
            DropForeignKey("dbo.HesabEtebars", "Hesab_HesabCode", "dbo.HesabHa");
            DropForeignKey("dbo.GoodsOrServicesClassification", "Kala_KalaCode", "dbo.Kala");
            DropForeignKey("dbo.GoodsOrServicesClassification", "Hesab_HesabCode", "dbo.HesabHa");
            DropIndex("dbo.HesabEtebars", new[] { "Hesab_HesabCode" });
            DropIndex("dbo.GoodsOrServicesClassification", new[] { "Kala_KalaCode" });
            DropIndex("dbo.GoodsOrServicesClassification", new[] { "Hesab_HesabCode" });
            DropColumn("dbo.CartaxOrders", "FaktorSelected");
            DropColumn("dbo.CartaxOrders", "DocNumber");
            DropColumn("dbo.CartaxOrders", "CartaxPassword");
            DropColumn("dbo.CartaxOrders", "CartaxCode");
            DropColumn("dbo.CartaxOrders", "HasCartaxSubSystem");
            DropTable("dbo.ShakhsNotifications");
            DropTable("dbo.HesabEtebars");
            DropTable("dbo.GoodsOrServicesClassification");
        }
    }
}
