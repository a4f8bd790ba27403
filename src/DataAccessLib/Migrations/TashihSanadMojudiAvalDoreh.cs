using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class TashihSanadMojudiAvalDoreh : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        public override void Up()
        {
            Sql("INSERT INTO dbo.BaseInfoes(Title,BaseInfoCategory_Id)VALUES( N'ساده' , 0)");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201811041306038_TashihSanadMojudiAvalDoreh"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public TashihSanadMojudiAvalDoreh()
        {
            Resources = new ResourceManager(typeof(TashihSanadMojudiAvalDoreh));
        }
    }
}
