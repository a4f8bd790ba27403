namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000011 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(V01000011));
        
        string IMigrationMetadata.Id
        {
            get { return "202304172052160_UpdateAccnoCollection"; }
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
            Sql("Delete From AccNoCollection");
            AddColumn("dbo.AccNoCollection", "CustomerJobId", c => c.String(maxLength: 100));
            DropColumn("dbo.AccNoCollection", "Date1");
            DropColumn("dbo.AccNoCollection", "Date2");
            DropColumn("dbo.AccNoCollection", "Date3");
            DropColumn("dbo.AccNoCollection", "Date4");
            DropColumn("dbo.AccNoCollection", "Date5");
            DropColumn("dbo.AccNoCollection", "Date6");
            DropColumn("dbo.AccNoCollection", "Date7");
            DropColumn("dbo.AccNoCollection", "Date8");
            DropColumn("dbo.AccNoCollection", "Date9");
            DropColumn("dbo.AccNoCollection", "Date10");
            DropColumn("dbo.AccNoCollection", "Date11");
            DropColumn("dbo.AccNoCollection", "Date12");
            DropColumn("dbo.AccNoCollection", "Date13");
            DropColumn("dbo.AccNoCollection", "Date14");
            DropColumn("dbo.AccNoCollection", "Date15");
            DropColumn("dbo.AccNoCollection", "Date16");
            DropColumn("dbo.AccNoCollection", "Date17");
            DropColumn("dbo.AccNoCollection", "Date18");
            DropColumn("dbo.AccNoCollection", "Date19");
            DropColumn("dbo.AccNoCollection", "Date20");
            DropColumn("dbo.AccNoCollection", "Date21");
            DropColumn("dbo.AccNoCollection", "Date22");
            DropColumn("dbo.AccNoCollection", "Date23");
            DropColumn("dbo.AccNoCollection", "Date24");
            DropColumn("dbo.AccNoCollection", "Date25");
            DropColumn("dbo.AccNoCollection", "Date26");
            DropColumn("dbo.AccNoCollection", "Date27");
            DropColumn("dbo.AccNoCollection", "Date28");
            DropColumn("dbo.AccNoCollection", "Date29");
            DropColumn("dbo.AccNoCollection", "Date30");
            DropColumn("dbo.AccNoCollection", "Date31");
            Sql("Update AccNoCollection Set CustomerJobId = '" + new string('f', 100) + "'");
        }
        
        public override void Down()
        {
            AddColumn("dbo.AccNoCollection", "Date31", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date30", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date29", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date28", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date27", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date26", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date25", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date24", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date23", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date22", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date21", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date20", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date19", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date18", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date17", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date16", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date15", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date14", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date13", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date12", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date11", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date10", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date9", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date8", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date7", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date6", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date5", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date4", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date3", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date2", c => c.Boolean(nullable: false));
            AddColumn("dbo.AccNoCollection", "Date1", c => c.Boolean(nullable: false));
            DropColumn("dbo.AccNoCollection", "CustomerJobId");
        }
    }
}
