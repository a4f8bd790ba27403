namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000019 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources;

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202505240120547_V1000019"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return this.Resources.GetString("Target"); }
        }
        
        public V01000019() 
        {
            this.Resources = new global::System.Resources.ResourceManager(typeof(V01000019));
        }
    }
}
