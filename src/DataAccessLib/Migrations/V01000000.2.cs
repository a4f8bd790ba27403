namespace DataAccessLib.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000000 : DbMigration, IMigrationMetadata {
        
        public override void Up() {
            this.CreateTable(
                "dbo.Item1",
                c => new {
                    Id = c.Long(nullable: false, identity: true),
                    TenantId = c.Int(),
                    AccountId = c.Guid(),
                    IsActive = c.Boolean(nullable: false),
                    CreationTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    CreatorUserId = c.Long(),
                    LastModificationTime = c.DateTime(precision: 7, storeType: "datetime2"),
                    LastModifierUserId = c.Long(),
                    IsDeleted = c.Boolean(nullable: false),
                    DeleterUserId = c.Long(),
                    DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                    InvocationTime = c.DateTime(nullable: false),
                    UserId = c.Long(),
                    WindowsUserUsername = c.String(nullable: false, maxLength: 500),
                    ComputerName = c.String(nullable: false, maxLength: 500),
                    PublicIp = c.String(nullable: false, maxLength: 40),
                    All_Shares = c.String(nullable: false),
                    InputWeight = c.Decimal(nullable: false, precision: 8, scale: 3),
                    InputWeight2 = c.Decimal(nullable: false, precision: 8, scale: 3),
                    Stage_Id = c.Long(nullable: false),
                    Hamrah_Tel = c.String(maxLength: 50),
                    Special_Code_Status_Id = c.Long(),
                    ActiveCustomCode_Code = c.String(maxLength: 500),
                    ActiveCustomCode_Name = c.String(maxLength: 500),
                    ActiveCustomCode_Name2 = c.String(maxLength: 500),
                    Branch_Name = c.String(maxLength: 50),
                    Branch_Tel = c.String(maxLength: 50),
                    ConstMonthMahya = c.Decimal(nullable: false, precision: 25, scale: 5),
                    PrevMounthRequestCustomPackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Series = c.String(nullable: false, maxLength: 10),
                    CraetedSeries = c.Long(nullable: false),
                    PaperStatus = c.Long(nullable: false),
                    MelliCode = c.String(maxLength: 10, fixedLength: true),
                    CompanyCode = c.String(maxLength: 10, fixedLength: true),
                    NationalSheba = c.String(maxLength: 500),
                    Address = c.String(maxLength: 500),
                    Checkbit = c.Boolean(),
                    Enabled = c.Boolean(),
                    Kind = c.Int(),
                    TraceRequestFlag = c.Boolean(),
                    ManageStockPackage = c.Boolean(),
                    Cash_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Turn_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Check_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    KartKhan_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Barter_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Property_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Total_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_Cash = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_Turn = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_Check = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_KartKhan = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_Barter = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Cost_Property = c.Decimal(nullable: false, precision: 25, scale: 5),
                    Total_Cost = c.Decimal(nullable: false, precision: 25, scale: 5),
                    CustomPackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    PrevMounthCustomPackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    BeforeSeriesMonthCustomPackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    BeforeMounthUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedMounthUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedSeriesMounthUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedSeriesMounthUsageCount_Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                    BeforeMounthNotUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedMounthNotUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedSeriesMounthNotUsageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    NeedPackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    AvailablePackageCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    OheadProduct = c.Decimal(nullable: false, precision: 25, scale: 5),
                    System_Credit = c.Long(nullable: false),
                    FirstSeries = c.Long(nullable: false),
                    SecondSeries = c.Long(nullable: false),
                    AutomaticCreate = c.Boolean(nullable: false),
                    PaymentMethod = c.Boolean(),
                    SalesMans = c.Long(),
                    paymentMethodType = c.Long(),
                    VisType = c.String(maxLength: 15),
                    Prove_Code2 = c.Binary(nullable: false, fixedLength: true, rowVersion: true, maxLength: 8),
                    Create_Date = c.DateTime(nullable: false, storeType: "date"),
                    Modify_Date = c.DateTime(storeType: "date"),
                    Create_Time = c.Int(nullable: false),
                    Modify_Time = c.Int(),
                    User_Modify_Id = c.Int(),
                    Barcode = c.String(maxLength: 500),
                },
                annotations: new Dictionary<string, AnnotationValues> {
                    { 
                        "DynamicFilter_EntitiesFilter_IsActive",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                    { 
                        "DynamicFilter_EntitiesFilter_IsMayEnabled",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                    { 
                        "DynamicFilter_EntitiesFilter_MustBeEnabled",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                    { 
                        "DynamicFilter_EntitiesFilter_MayHaveTenant",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                    { 
                        "DynamicFilter_EntitiesFilter_MustHaveTenant",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                    { 
                        "DynamicFilter_EntitiesFilter_SoftDelete",
                        new AnnotationValues(oldValue: null, newValue: @"EntityFramework.DynamicFilters.FilterExpressionAnnotation")
                    },
                })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down() {
        }
    }
}
