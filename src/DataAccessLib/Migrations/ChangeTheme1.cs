using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class ChangeTheme1 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        public override void Up()
        {

        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201811151046473_ChangeTheme1"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public ChangeTheme1()
        {
            Resources = new ResourceManager(typeof(ChangeTheme1));
        }
    }
}
