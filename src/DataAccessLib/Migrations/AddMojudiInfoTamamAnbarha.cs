/*
 * Makes TedadGozareshOut nullable and drops the Search_MojudiTable table; Down makes the column
 * required again.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddMojudiInfoTamamAnbarha : DbMigration
    {
        public override void Up()
        {
            // The unique index covers TedadGozareshOut, so it is dropped around the column change
            // and recreated unchanged.
            DropIndex("dbo.MojudiKala_TedadVahed", "IX_Mojudi_Energy");
            AlterColumn("dbo.MojudiKala_TedadVahed", "TedadGozareshOut", c => c.Long());
            CreateIndex("dbo.MojudiKala_TedadVahed", new[] { "Out_EntryAnbar_Id", "Combination_Id", "TedadGozareshOut" }, unique: true, name: "IX_Mojudi_Energy");
            Sql("drop table Search_MojudiTable");
        }
        
        public override void Down()
        {
            DropIndex("dbo.MojudiKala_TedadVahed", "IX_Mojudi_Energy");
            // This fails if any row has a null TedadGozareshOut by then; the dropped table is not
            // restored.
            AlterColumn("dbo.MojudiKala_TedadVahed", "TedadGozareshOut", c => c.Long(nullable: false));
            CreateIndex("dbo.MojudiKala_TedadVahed", new[] { "Out_EntryAnbar_Id", "Combination_Id", "TedadGozareshOut" }, unique: true, name: "IX_Mojudi_Energy");
        }
    }
}
