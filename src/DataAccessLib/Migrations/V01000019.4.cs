namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202211190327156_V01000019"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString(nameof(V01000019)); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.SendToAccountingQueue",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        SendDate = c.DateTime(nullable: false),
                        SendYear = c.Int(nullable: false),
                        SendMonth = c.Int(nullable: false),
                        SendDay = c.Int(nullable: false),
                        Description = c.String(maxLength: 500),
                        RequestUrl = c.String(maxLength: 500),
                        RequestMethod = c.String(maxLength: 500),
                        RequestBody = c.String(maxLength: 1000),
                        RequestHeader = c.String(maxLength: 500),
                        ResponseBody = c.String(maxLength: 500),
                        Exception = c.String(maxLength: 500),
                        InsertDate = c.DateTime(nullable: false),
                        Guid = c.Guid(nullable: false),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Date_Create = c.DateTime(nullable: false),
                        Date_Edite = c.DateTime(nullable: false),
                        Date_Sync = c.DateTime(nullable: false),
                        Is_Sync = c.Int(nullable: false),
                        Is_Deleted = c.Boolean(nullable: false),
                        Is_Temp = c.Int(nullable: false),
                        HostID = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.AccountingDocument",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        DocumentNumber = c.Long(),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        AccountCode = c.Long(nullable: false),
                        IsDebtor = c.Boolean(nullable: false),
                        Title = c.String(maxLength: 500),
                        Description = c.String(maxLength: 500),
                        ReferenceNumber = c.String(maxLength: 500),
                        ReferenceType = c.String(maxLength: 500),
                        DocumentDate = c.DateTime(nullable: false),
                        ReferenceId = c.Guid(nullable: false),
                        Note = c.String(maxLength: 500),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Date_Create = c.DateTime(nullable: false, defaultValueSql: "DATE_CREATE_DEFAULT_SQL"),
                        Date_Edite = c.DateTime(nullable: false, defaultValueSql: "DATE_EDITE_DEFAULT_SQL"),
                        Date_Sync = c.DateTime(),
                        Date_Delete = c.DateTime(),
                        Is_Sync = c.Int(nullable: false),
                        Is_Deleted = c.Int(),
                        Is_Temp = c.Int(),
                        HostID = c.String(maxLength: 500),
                        Status = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.AccountingSchedule",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Code = c.Int(nullable: false),
                        StartDate = c.DateTime(nullable: false),
                        EndDate = c.DateTime(),
                        Title = c.String(maxLength: 500),
                        Description = c.String(maxLength: 500),
                        IsActive = c.Boolean(nullable: false),
                        Priority = c.Int(),
                        IsDefault = c.Boolean(nullable: false),
                        RetryCount = c.Int(),
                        LastRunDate = c.DateTime(),
                        LastResult = c.String(maxLength: 500),
                        Counter = c.Long(),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        Date_Create = c.DateTime(nullable: false, defaultValueSql: "DATE_CREATE_DEFAULT_SQL"),
                        Date_Edite = c.DateTime(nullable: false, defaultValueSql: "DATE_EDITE_DEFAULT_SQL"),
                        Date_Sync = c.DateTime(),
                        Date_Delete = c.DateTime(),
                        Is_Sync = c.Int(nullable: false),
                        Is_Deleted = c.Int(),
                        Is_Temp = c.Int(),
                        HostID = c.String(maxLength: 500),
                        Status = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AccountingSchedule");
            DropTable("dbo.AccountingDocument");
            DropTable("dbo.SendToAccountingQueue");
        }
    }
}
