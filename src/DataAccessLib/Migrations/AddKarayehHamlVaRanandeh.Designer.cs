namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddKarayehHamlVaRanandeh : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddKarayehHamlVaRanandeh));

        string IMigrationMetadata.Id
        {
            get { return ""; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString(""); }
        }

        public override void Up()
        {
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Long());
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Long());
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Long());
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Long());
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("", "", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            CreateIndex("", "");
            CreateIndex("", "");
            CreateIndex("", "");
            CreateIndex("", "");
            AddForeignKey("", "", "", "");
            AddForeignKey("", "", "", "");
            AddForeignKey("", "", "", "");
            AddForeignKey("", "", "", "");
            Sql("");
            Sql("");
            Sql("");
            Sql("");
            Sql("");
            Sql("");
        }

        public override void Down()
        {
            DropForeignKey("", "", "");
            DropForeignKey("", "", "");
            DropForeignKey("", "", "");
            DropForeignKey("", "", "");
            DropIndex("", new[] { "" });
            DropIndex("", new[] { "" });
            DropIndex("", new[] { "" });
            DropIndex("", new[] { "" });
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
            DropColumn("", "");
        }
    }
}
