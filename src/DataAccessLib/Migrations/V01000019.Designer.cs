namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000019));
    }
}
