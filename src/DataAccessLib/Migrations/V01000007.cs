#pragma warning disable 1591

namespace DataAccessLib.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000007 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {
        private readonly ResourceManager Resources;

        public V01000007() {
            Resources = new ResourceManager(typeof(V01000007));
        }
        
        public override void Up() {
            CreateTable(
                "qo1we3rty3uiop",
                c => new
                    {
                        qo1we3rty4uiop = c.Long(nullable: false),
                        qo1we3rty4iuop = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.qo1we3rty4uiop, t.qo1we3rty4iuop })
                .ForeignKey("qo1we3rty3iuop", t => t.qo1we3rty4uiop)
                .ForeignKey("pqwjdfygurui7djjskwieuyfjd", t => t.qo1we3rty4iuop)
                .Index(t => t.qo1we3rty4uiop)
                .Index(t => t.qo1we3rty4iuop);
            
            CreateTable(
                "mxilmeoyqoezot",
                c => new
                    {
                        qk2we3rty4uiop = c.Long(nullable: false),
                        qk2we3rty4iuop = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.qk2we3rty4uiop, t.qk2we3rty4iuop })
                .ForeignKey("qo1we3rty3iuop", t => t.qk2we3rty4uiop)
                .ForeignKey("ywoimdkfuwu68473jfmxbybnfx", t => t.qk2we3rty4iuop)
                .Index(t => t.qk2we3rty4uiop)
                .Index(t => t.qk2we3rty4iuop);
            
            AddColumn("oiwrogquyo07l2ayp87g", "oixmazmacj31d2wru88l", c => c.Int(nullable: false));
            Sql("dihghderkcxkdnvcikrrkcrcdfnhekrejewjfjuwjxkeoekfkdkfkxjdkrits");
            Sql("cjirnfkorkdorksl");
            DropColumn("pqwjdfygurui7djjskwieuyfjd", "oiwrogquyo07l2ayp87g");
            DropColumn("ywoimdkfuwu68473jfmxbybnfx", "oiwrogquyo07l2ayp87g");
        }
        
        public override void Down() {
            AddColumn("ywoimdkfuwu68473jfmxbybnfx", "oiwrogquyo07l2ayp87g", c => c.Long());
            AddColumn("pqwjdfygurui7djjskwieuyfjd", "oiwrogquyo07l2ayp87g", c => c.Long());
            DropForeignKey("mxilmeoyqoezot", "dg55wge52q113to3v1yc", "ywoimdkfuwu68473jfmxbybnfx");
            DropForeignKey("mxilmeoyqoezot", "tcnjzk9cix166sjsqbr1", "qo1we3rty3iuop");
            DropForeignKey("qo1we3rty3uiop", "k9r9gravp131g3292czn", "pqwjdfygurui7djjskwieuyfjd");
            DropForeignKey("qo1we3rty3uiop", "hniqx5b1x107d5cyuwp4", "qo1we3rty3iuop");
            DropIndex("mxilmeoyqoezot", new[] { "dg55wge52q113to3v1yc" });
            DropIndex("mxilmeoyqoezot", new[] { "tcnjzk9cix166sjsqbr1" });
            DropIndex("qo1we3rty3uiop", new[] { "k9r9gravp131g3292czn" });
            DropIndex("qo1we3rty3uiop", new[] { "hniqx5b1x107d5cyuwp4" });
            DropColumn("oiwrogquyo07l2ayp87g", "oixmazmacj31d2wru88l");
            DropTable("mxilmeoyqoezot");
            DropTable("qo1we3rty3uiop");
        }

        #region Designer

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id {
            get { return "bvvcxzoso8923vgdksyqvewhygdkdhews"; }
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
