using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace DataAccessLib.Migrations
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class Add_HagholAmalKari : DbMigration, IMigrationMetadata
    {
        #region Designer Generated Code

        private readonly System.Resources.ResourceManager Resources;

        #endregion
    }
}
