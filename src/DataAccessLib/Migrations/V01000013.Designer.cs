using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations {
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000013 : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000013));
        
        string IMigrationMetadata.Id {
            get { return "202303211948518_V01000013"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
