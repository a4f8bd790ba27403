namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class FixedExpenseFixes : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FixedExpenseFixes));
        
        string IMigrationMetadata.Id
        {
            get { return "202403230828479_FixedExpenseFixes"; }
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
