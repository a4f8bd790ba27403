namespace DataAccessLib.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddPishFactorForush : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources;

        string IMigrationMetadata.Id { get { return null; } }
        string IMigrationMetadata.Source { get { return null; } }
        string IMigrationMetadata.Target { get { return null; } }
    }
}
