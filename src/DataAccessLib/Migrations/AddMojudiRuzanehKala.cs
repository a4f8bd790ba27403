namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddMojudiRuzanehKala : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources;

        public AddMojudiRuzanehKala()
        {
            Resources = new System.Resources.ResourceManager(typeof(AddMojudiRuzanehKala));
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.MojudiRuzanehKala",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        DateTime = c.DateTime(nullable: false),
                        Period = c.String(maxLength: 10),
                        KalaId = c.Long(nullable: false),
                        AnbarId = c.Long(nullable: false),
                        TedadVorood = c.Decimal(nullable: false, precision: 25, scale: 5),
                        TedadKharooj = c.Decimal(nullable: false, precision: 25, scale: 5),
                        RowVersion = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Kala", t => t.KalaId)
                .ForeignKey(("dbo.Anbar"), t => t.AnbarId)
                .Index(t => new { t.KalaId, t.AnbarId, t.DateTime }, unique: true);
            
        }

        public override void Down()
        {
            DropForeignKey("dbo.MojudiRuzanehKala", "AnbarId", "dbo.Anbar");
            DropForeignKey("dbo.MojudiRuzanehKala", "KalaId", "dbo.Kala");
            DropIndex("dbo.MojudiRuzanehKala", new[] { "KalaId", "AnbarId", "DateTime" });
            DropTable("dbo.MojudiRuzanehKala");
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202110240625375_AddMojudiRuzanehKala"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
