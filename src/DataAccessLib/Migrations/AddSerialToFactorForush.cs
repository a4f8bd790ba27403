namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddSerialToFactorForush : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public AddSerialToFactorForush()
        {
            Resources = new ResourceManager(typeof(AddSerialToFactorForush));
        }
        
        public override void Up()
        {
            AddColumn("dbo.Forush", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.Forush Set TTSerial =0 ");
            AddColumn("dbo.Factor", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.Factor Set TTSerial =0");
            AddColumn("dbo.DocumentNumber", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.DocumentNumber Set TTSerial =0 ");
            AddColumn("dbo.TestForush", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.TestForush Set TTSerial =0 ");
            AddColumn("dbo.TestADocument", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.TestADocument Set TTSerial =0 ");
            AddColumn("dbo.TastAFactor", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.TastAFactor Set TTSerial =0");
            AddColumn("dbo.Hamkar", "TTSerial", c => c.Long(nullable: false, defaultValue: 0L));
            Sql("Update dbo.Hamkar Set TTSerial =0");

            Sql("Update Settings Set Value = '65' where Attribute = 'DatabaseVersion'");
            Sql("Update Settings Set Value = '13' where Attribute = 'SerialNumber'");
            Sql("Update Settings Set Value = '158' where Attribute = 'PreventInventoryOnline'");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Hamkar", "TTSerial");
            DropColumn("dbo.TastAFactor", "TTSerial");
            DropColumn("dbo.TestADocument", "TTSerial");
            DropColumn("dbo.TestForush", "TTSerial");
            DropColumn("dbo.DocumentNumber", "TTSerial");
            DropColumn("dbo.Factor", "TTSerial");
            DropColumn("dbo.Forush", "TTSerial");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202105221811164_AddSerialToFactorForush"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
