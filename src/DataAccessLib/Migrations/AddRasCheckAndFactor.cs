namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddRasCheckAndFactor : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRasCheckAndFactor));
        
        string IMigrationMetadata.Id
        {
            get { return "202310060843058_AddRasCheckAndFactor"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.CheckClass",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Number = c.String(maxLength: 10),
                        Price = c.Decimal(nullable: false, precision: 25, scale: 5),
                        RefId = c.Long(),
                        PayableId = c.Long(nullable: false),
                        SignData = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreateTime = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedTime = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        CancellationTime = c.DateTime(),
                        DueDateFrom = c.DateTime(),
                        CreateUser = c.Int(nullable: false),
                        ModifiedUser = c.Int(),
                        CancellationUser = c.Int(),
                        Desc = c.String(maxLength: 300),
                        CheckM_ID = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RasCheck", t => t.RefId)
                .ForeignKey("dbo.Check", t => t.CheckM_ID)
                .Index(t => t.RefId)
                .Index(t => t.CheckM_ID);
            
            CreateTable(
                "dbo.RasCheck",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        ProductId = c.Long(),
                        Number = c.String(maxLength: 10),
                        BillId = c.String(maxLength: 300),
                        PayableId = c.Long(),
                        Price = c.Decimal(nullable: false, precision: 25, scale: 5),
                        ReferenceNumber = c.String(maxLength: 100),
                        PayableAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        VatAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Date = c.String(maxLength: 100),
                        FinalPayment = c.Decimal(nullable: false, precision: 25, scale: 5),
                        SignData = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreateTime = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedTime = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        CancellationTime = c.DateTime(),
                        DueDateFrom = c.DateTime(),
                        CreateUser = c.Int(nullable: false),
                        ModifiedUser = c.Int(),
                        CancellationUser = c.Int(),
                        Desc = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Products", t => t.ProductId)
                .Index(t => t.ProductId);
            
            CreateTable(
                "dbo.Factor",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        ProductId = c.Long(),
                        Number = c.String(maxLength: 10),
                        BillId = c.String(maxLength: 300),
                        PayableId = c.Long(),
                        Price = c.Decimal(nullable: false, precision: 25, scale: 5),
                        ReferenceNumber = c.String(maxLength: 100),
                        PayableAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        VatAmount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Date = c.String(maxLength: 100),
                        FinalPayment = c.Decimal(nullable: false, precision: 25, scale: 5),
                        SignData = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreateTime = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedTime = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        CancellationTime = c.DateTime(),
                        DueDateFrom = c.DateTime(),
                        CreateUser = c.Int(nullable: false),
                        ModifiedUser = c.Int(),
                        CancellationUser = c.Int(),
                        Desc = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Products", t => t.ProductId)
                .Index(t => t.ProductId);
            
            CreateTable(
                "dbo.FactorItem",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Number = c.String(maxLength: 10),
                        Price = c.Decimal(nullable: false, precision: 25, scale: 5),
                        RefId = c.Long(),
                        OrderStatus = c.Int(nullable: false),
                        PayableId = c.Long(nullable: false),
                        SignData = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreateTime = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedTime = c.DateTime(nullable: false, defaultValueSql: "GETUTCDATE()"),
                        CancellationTime = c.DateTime(),
                        DueDateFrom = c.DateTime(),
                        CreateUser = c.Int(nullable: false),
                        ModifiedUser = c.Int(),
                        CancellationUser = c.Int(),
                        Desc = c.String(maxLength: 300),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Factor", t => t.RefId)
                .Index(t => t.RefId);
            
            AddColumn("dbo.Products", "IsCredit", c => c.Boolean(nullable: false));
            AddColumn("dbo.Persons", "IsCredit", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Factor", "ProductId", "dbo.Products");
            DropForeignKey("dbo.FactorItem", "RefId", "dbo.Factor");
            DropForeignKey("dbo.CheckClass", "CheckM_ID", "dbo.Check");
            DropForeignKey("dbo.RasCheck", "ProductId", "dbo.Products");
            DropForeignKey("dbo.CheckClass", "RefId", "dbo.RasCheck");
            DropIndex("dbo.FactorItem", new[] { "RefId" });
            DropIndex("dbo.Factor", new[] { "ProductId" });
            DropIndex("dbo.RasCheck", new[] { "ProductId" });
            DropIndex("dbo.CheckClass", new[] { "CheckM_ID" });
            DropIndex("dbo.CheckClass", new[] { "RefId" });
            DropColumn("dbo.Persons", "IsCredit");
            DropColumn("dbo.Products", "IsCredit");
            DropTable("dbo.FactorItem");
            DropTable("dbo.Factor");
            DropTable("dbo.RasCheck");
            DropTable("dbo.CheckClass");
        }
    }
}
