/*
 * Declares a migration step whose Up and Down apply no schema changes.
 */
using System.Data.Entity.Migrations;

namespace DataAccessLib.Migrations
{
    public partial class currencyUp4 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
