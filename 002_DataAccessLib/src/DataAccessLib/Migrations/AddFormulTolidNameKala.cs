namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class AddFormulTolidNameKala : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public override void Up()
        {
            AddColumn("dbo.NameKala", "FormulTolid", c => c.String());
            AddColumn("dbo.Kala", "MablaghAvarez", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Kala", "MablaghBedehkar", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Kala", "LabelFormulTolid", c => c.String());
            DropColumn("dbo.NameKala", "formulTolid");
            DropColumn("dbo.Kala", "FormulTolid");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Kala", "FormulTolid", c => c.String());
            AddColumn("dbo.NameKala", "formulTolid", c => c.String());
            DropColumn("dbo.Kala", "LabelFormulTolid");
            DropColumn("dbo.Kala", "MablaghBedehkar");
            DropColumn("dbo.Kala", "MablaghAvarez");
            DropColumn("dbo.NameKala", "FormulTolid");
        }
    }
}
