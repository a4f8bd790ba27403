namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class AddFormulTolidNameKala : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddFormulTolidNameKala));
        
        string IMigrationMetadata.Id
        {
            get { return "202502160912116_AddFormulTolidNameKala"; }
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
