namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddPoorsantBazaryab : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddPoorsantBazaryab));
        
        string IMigrationMetadata.Id
        {
            get { return "202110252258139_AddPoorsantBazaryab"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
