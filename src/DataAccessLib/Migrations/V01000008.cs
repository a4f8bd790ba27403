#pragma warning disable 1591

namespace DataAccessLib.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000008 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {
        private readonly ResourceManager Resources;

        public V01000008() {
            Resources = new ResourceManager(typeof(V01000008));
        }
        
        public override void Up() {
            AddColumn("sodfdhgwdkfgvud", "xowkfios8o59v3vu1vw3p4sjhdrhv", c => c.Boolean(nullable: false));
        }
        
        public override void Down() {
            DropColumn("sodfdhgwdkfgvud", "xowkfios8o59v3vu1vw3p4sjhdrhv");
        }

        #region Designer

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id {
            get { return "cNSW21isqA"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target {
            get { return Resources.GetString("zxnkseczgcskencsdcdksxcsaou");  }
        }

        #endregion
    }
}
#pragma warning disable 1591
