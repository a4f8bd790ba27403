/*
 * Fills MojudiAvalDoreh's Tot2, Tot3 and Tot4 columns, with Down left empty.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateTot2Tot3Tot4MojudiAvalDoreh : DbMigration
    {
        public override void Up()
        {
            // ISNULL maps a NULL SanadMId to -1, so this statement and the next one split every
            // row between them. Rows without a positive SanadMId get 0, and the rest copy
            // RialMande.
            Sql("UPDATE [dbo].[MojudiAvalDoreh] SET Tot2=0, Tot3=0, Tot4 = 0 WHERE ISNULL(SanadMId, -1) <= 0;");
            Sql("UPDATE [dbo].[MojudiAvalDoreh] SET Tot2=RialMande, Tot3=RialMande, Tot4 = RialMande WHERE ISNULL(SanadMId, -1) > 0;");
        }
        
        public override void Down()
        {
        }
    }
}
