namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000000 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000000));

        string IMigrationMetadata.Id { get { return null; } }
        string IMigrationMetadata.Source { get { return null; } }
        string IMigrationMetadata.Target { get { return null; } }
    }
}
