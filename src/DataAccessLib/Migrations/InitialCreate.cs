#pragma warning disable 1591

namespace DataAccessLib.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources;

        string IMigrationMetadata.Id { get { return null; } }
        string IMigrationMetadata.Source { get { return null; } }
        string IMigrationMetadata.Target { get { return null; } }
    }
}
