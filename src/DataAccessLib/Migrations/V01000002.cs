#pragma warning disable 1591

namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000002 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000002));
        
        string IMigrationMetadata.Id
        {
            get { return "000000000000002_V01000002"; }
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
                "dbo.DishSupplies",
                c => new
                    {
                        Code = c.Guid(nullable: false),
                        CategoryCode = c.Int(nullable: false),
                        Number = c.Long(nullable: false),
                        DishGroupCode = c.Guid(nullable: false),
                        Name = c.String(maxLength: 500),
                        DishFoodGroupCode = c.Guid(),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreatedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        DeletedOn = c.DateTime(),
                        SyncedOn = c.DateTime(),
                        State = c.Int(nullable: false),
                        CreatedBy = c.Int(),
                        ModifiedBy = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Code)
                .ForeignKey("dbo.DishCategories", t => t.CategoryCode, cascadeDelete: true)
                .ForeignKey("dbo.DishFoodGroups", t => t.DishFoodGroupCode)
                .ForeignKey("dbo.DishGroups", t => t.DishGroupCode, cascadeDelete: true)
                .Index(t => t.CategoryCode)
                .Index(t => t.DishGroupCode)
                .Index(t => t.DishFoodGroupCode);
            
            CreateTable(
                "dbo.DishGroups",
                c => new
                    {
                        Code = c.Guid(nullable: false),
                        Name = c.String(maxLength: 500),
                        RefId = c.Byte(nullable: false),
                        Type = c.Int(nullable: false),
                        ManagerName = c.String(maxLength: 500),
                        FoodGroupCode = c.Guid(),
                        Title = c.String(maxLength: 500),
                        PaymentType = c.Int(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreatedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        DeletedOn = c.DateTime(),
                        SyncedOn = c.DateTime(),
                        State = c.Int(nullable: false),
                        CreatedBy = c.Int(),
                        ModifiedBy = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Code)
                .ForeignKey("dbo.DishFoodGroups", t => t.FoodGroupCode)
                .Index(t => t.FoodGroupCode);
            
            CreateTable(
                "dbo.DishFoodGroups",
                c => new
                    {
                        Code = c.Guid(nullable: false),
                        Name = c.String(maxLength: 500),
                        DishGroupCode = c.Guid(nullable: false),
                        MaxPurchasesCount = c.Int(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        CreatedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        ModifiedOn = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        DeletedOn = c.DateTime(),
                        SyncedOn = c.DateTime(),
                        State = c.Int(nullable: false),
                        CreatedBy = c.Int(),
                        ModifiedBy = c.Int(),
                        Description = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Code)
                .ForeignKey("dbo.DishGroups", t => t.DishGroupCode, cascadeDelete: true)
                .Index(t => t.DishGroupCode);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DishSupplies", "DishGroupCode", "dbo.DishGroups");
            DropForeignKey("dbo.DishGroups", "FoodGroupCode", "dbo.DishFoodGroups");
            DropForeignKey("dbo.DishSupplies", "DishFoodGroupCode", "dbo.DishFoodGroups");
            DropForeignKey("dbo.DishFoodGroups", "DishGroupCode", "dbo.DishGroups");
            DropForeignKey("dbo.DishSupplies", "CategoryCode", "dbo.DishCategories");
            DropIndex("dbo.DishFoodGroups", new[] { "DishGroupCode" });
            DropIndex("dbo.DishGroups", new[] { "FoodGroupCode" });
            DropIndex("dbo.DishSupplies", new[] { "DishFoodGroupCode" });
            DropIndex("dbo.DishSupplies", new[] { "DishGroupCode" });
            DropIndex("dbo.DishSupplies", new[] { "CategoryCode" });
            DropTable("dbo.DishFoodGroups");
            DropTable("dbo.DishGroups");
            DropTable("dbo.DishSupplies");
        }
    }
}

#pragma warning restore 1591
