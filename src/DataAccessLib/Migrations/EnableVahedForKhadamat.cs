/*
 * Fixes data in place with three fixed-key updates; Down is empty, so a rollback keeps the new
 * values.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EnableVahedForKhadamat : DbMigration
    {
        public override void Up()
        {
            Sql("UPDATE dbo.Vahed_Kala SET IsOnline = 1, WcfErsal = 1 WHERE WcfId IN (7374, 7378, 7605, 7606, 7607, 7608)");
            Sql("UPDATE dbo.Kala SET BajeAvarez = NULL WHERE Id = 4788");
            // Null Tedad rows become zero quantity with zero Fee.
            Sql("UPDATE dbo.ErsalItem_ToccKhadamat SET Tedad=0, Fee=0 WHERE Tedad IS NULL");
        }
        
        public override void Down()
        {
        }
    }
}
