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
            RenameColumn("dbo.NameKala", "formulTolid", "FormulTolid");
            AddColumn("dbo.Kala", "MablaghAvarez", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Kala", "MablaghBedehkar", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Kala", "LabelFormulTolid", c => c.String());
            DropColumn("dbo.Kala", "FormulTolid");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Kala", "FormulTolid", c => c.String());
            RenameColumn("dbo.NameKala", "FormulTolid", "formulTolid");
            DropColumn("dbo.Kala", "LabelFormulTolid");
            DropColumn("dbo.Kala", "MablaghBedehkar");
            DropColumn("dbo.Kala", "MablaghAvarez");
        }
    }
}
