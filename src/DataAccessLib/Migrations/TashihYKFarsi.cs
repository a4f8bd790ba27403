namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class TashihYKFarsi : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public TashihYKFarsi()
        {
            Resources = new ResourceManager(typeof(TashihYKFarsi));
        }
        
        public override void Up()
        {
            Sql(string.Format(StringDecryptor.GetString(145752), ""), false, null);
            Sql(StringDecryptor.GetString(1228714), false, null);
            Sql(StringDecryptor.GetString(1228834), false, null);
            Sql(StringDecryptor.GetString(1233972), false, null);
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return StringDecryptor.GetString(1234090); }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString(StringDecryptor.GetString(924002)); }
        }
    }
}
