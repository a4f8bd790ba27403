namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddFormTypeToSanadM : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddFormTypeToSanadM));
        
        string IMigrationMetadata.Id
        {
            get { return "202407010841495_AddFormTypeToSanadM"; }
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
