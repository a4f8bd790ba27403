namespace DataAccessLib.Migrations
{
    using TrvBtDprHRQt0tWfSr;
    
    
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Utilities;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddCustomReports : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddCustomReports));

        string IMigrationMetadata.Id
        {
            get { return QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1248502); }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(924002)); }
        }
    }
}
