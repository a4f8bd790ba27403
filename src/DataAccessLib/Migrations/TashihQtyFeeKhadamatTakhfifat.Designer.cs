namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class TashihQtyFeeKhadamatTakhfifat : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TashihQtyFeeKhadamatTakhfifat));
        
        string IMigrationMetadata.Id
        {
            get { return "201912241300450_3"; }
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
