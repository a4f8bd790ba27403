using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeleteDuplicatedHesabsAndKalas : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        string IMigrationMetadata.Id => QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1228044);

        string IMigrationMetadata.Source => null;

        string IMigrationMetadata.Target => Resources.GetString(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(924002));

        public DeleteDuplicatedHesabsAndKalas()
        {
            Resources = new ResourceManager(typeof(DeleteDuplicatedHesabsAndKalas));
        }
    }
}
