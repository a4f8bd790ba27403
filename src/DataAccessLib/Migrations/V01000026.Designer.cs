#pragma warning disable 1591

namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000026 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public override void Up()
        {
            Sql(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1307346), false, (object)null);
            Sql(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1307730), false, (object)null);
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1307854); }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return ((string)(Resources.GetObject(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(924002)))); }
        }
        
        public V01000026()
        {
            Resources = new global::System.Resources.ResourceManager(typeof(V01000026));
        }
    }
}
