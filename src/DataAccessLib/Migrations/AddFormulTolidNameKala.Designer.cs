namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddFormulTolidNameKala : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        string IMigrationMetadata.Id
        {
            get { return ProtectedStrings.Decoder.GetString(1253008); }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString(ProtectedStrings.Decoder.GetString(924002)); }
        }
        
        public AddFormulTolidNameKala()
        {
            RuntimeGuard.Initializer.Initialize();
            Resources = new ResourceManager(typeof(AddFormulTolidNameKala));
        }
    }
}
