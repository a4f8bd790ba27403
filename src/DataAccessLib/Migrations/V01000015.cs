namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000015 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000015));
        
        string IMigrationMetadata.Id
        {
            get { return "201901010000000_V01000015"; }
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
                "dbo.SendSmsLaters",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Serial = c.Long(nullable: false),
                        PhoneNumber = c.String(maxLength: 500),
                        BodyParameter = c.Int(),
                        Type = c.Boolean(nullable: false),
                        ImageFiles = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                        AfterDate = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        CreateDateTime = c.DateTime(nullable: false, defaultValueSql: "GETDATE()"),
                        CreateIdentity = c.DateTime(),
                        ModifyDateTime = c.DateTime(),
                        WorkGroupId = c.Int(nullable: false),
                        DistributerId = c.Int(),
                        ERPId = c.Int(),
                        UnitName = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.AspNetUsers", t => t.DistributerId)
                .ForeignKey("dbo.WorkGroups", t => t.WorkGroupId)
                .Index(t => t.DistributerId)
                .Index(t => t.WorkGroupId);
            
            Sql("UPDATE dbo.SendSmsLaters SET UnitName = '-'", false);
            Sql("UPDATE dbo.SmsSettings SET Test = '-'", false);
            AddColumn("dbo.Units", "SendSmsInfo", c => c.Boolean(nullable: false));
            DropColumn("dbo.AspNetUsers", "SendSmsInfo");
            DropColumn("dbo.AspNetUsers", "SendSmsError");
            DropColumn("dbo.WorkGroups", "SendSmsOnlyInfo");
        }
        
        public override void Down()
        {
            AddColumn("dbo.WorkGroups", "SendSmsOnlyInfo", c => c.String(maxLength: 500));
            AddColumn("dbo.AspNetUsers", "SendSmsError", c => c.String(maxLength: 500));
            AddColumn("dbo.AspNetUsers", "SendSmsInfo", c => c.String(maxLength: 500));
            DropForeignKey("dbo.SendSmsLaters", "WorkGroupId", "dbo.WorkGroups");
            DropForeignKey("dbo.SendSmsLaters", "DistributerId", "dbo.AspNetUsers");
            DropIndex("dbo.SendSmsLaters", new[] { "WorkGroupId" });
            DropIndex("dbo.SendSmsLaters", new[] { "DistributerId" });
            DropColumn("dbo.Units", "SendSmsInfo");
            DropTable("dbo.SendSmsLaters");
        }
    }
}
