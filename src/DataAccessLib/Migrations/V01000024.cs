namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000024 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {

        private readonly System.Resources.ResourceManager Resources;

        public override void Up()
        {
            AddColumn("GoodEnterMin", "ReceiptNo", c => c.String(nullable: false, maxLength: 500));
            AddColumn("GoodEnterMin", "ReceiptClearedNo", c => c.String(nullable: false, maxLength: 500));
            AddColumn("GoodEnterMin", "Description", c => c.String(nullable: false, maxLength: 500));
        }
        
        public override void Down()
        {
            DropColumn("GoodEnterMin", "Description");
            DropColumn("GoodEnterMin", "ReceiptClearedNo");
            DropColumn("GoodEnterMin", "ReceiptNo");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id {
            get { return "201812220900033_V01000024"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        public V01000024()
        {
            Resources = new System.Resources.ResourceManager(typeof(V01000024));
        }
    }
}
