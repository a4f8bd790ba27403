/*
 * Sets MojudiType to 1 on each AnbarGardaniRowKalaFee row with a positive Id where it is NULL.
 * Down is empty, so a rollback leaves these values.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RepaireMojudiAvalDorehKalaFeeAnbarGardani : DbMigration
    {
        public override void Up()
        {
            Sql("UPDATE[dbo].[AnbarGardaniRowKalaFee] SET [MojudiType] = 1 WHERE [Id] > 0 AND[MojudiType] IS NULL");
        }
        
        public override void Down()
        {
        }
    }
}
