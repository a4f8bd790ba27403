namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000004 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        string IMigrationMetadata.Id
        {
            get { return "201407291358064_V01000004"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public V01000004()
        {
            this.Resources = new ResourceManager(typeof(V01000004));
        }
    }
}
