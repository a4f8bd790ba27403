/*
 * Extends the Product table with one MyTozihat text column and forty numbered myTozihatBack
 * columns, then writes a fixed text into MyTozihat on every existing row, and Down removes all
 * forty-one columns again. Entity Framework 6 runs Up when the database is migrated forward past
 * this migration and Down when it is rolled back to before it, placing the step by the Id and
 * Target in the other half of this partial class. The operations run in the order listed, so the
 * closing Sql statement can use the columns added before it.
 */
namespace DataAccessLib.Migrations
{
    
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddMyTozihatsAndRemoveUnusedChecks : DbMigration
    {
        /// <summary>
        /// Adds 41 columns in total, MyTozihat plus myTozihatBack01 through myTozihatBack40 (1 + 40
        /// = 41), all with the same string definition.
        /// </summary>
        public override void Up()
        {
            // Leaving nullable unset in c.String makes the column nullable, so rows that already
            // exist simply get null and no default value is needed; maxLength caps stored values
            // at 300 characters.
            AddColumn("dbo.Product", "MyTozihat", c => c.String(maxLength: 300));
            // The backup columns use a two-digit suffix from 01 to 40. Adding or removing one here
            // needs the matching DropColumn in Down, or a rollback leaves a column behind or tries
            // to drop one that was never created.
            AddColumn("dbo.Product", "myTozihatBack01", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack02", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack03", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack04", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack05", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack06", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack07", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack08", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack09", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack10", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack11", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack12", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack13", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack14", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack15", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack16", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack17", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack18", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack19", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack20", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack21", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack22", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack23", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack24", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack25", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack26", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack27", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack28", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack29", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack30", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack31", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack32", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack33", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack34", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack35", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack36", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack37", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack38", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack39", c => c.String(maxLength: 300));
            AddColumn("dbo.Product", "myTozihatBack40", c => c.String(maxLength: 300));
            // This must follow the AddColumn for MyTozihat because the UPDATE names that column.
            // With no WHERE clause, every row present when the migration runs gets the same
            // literal, while rows inserted afterwards keep null unless something else writes the
            // column. None of the forty backup columns are filled, so they stay null.
            Sql("Update Product set MyTozihat='بستنی فانتزی نمونه'");
        }
        
        /// <summary>
        /// Reverses Up by dropping the same 41 columns in the opposite order of creation. Any text
        /// stored in them is lost. Running Up again restores only the fixed literal in MyTozihat,
        /// not values written later.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Product", "myTozihatBack40");
            DropColumn("dbo.Product", "myTozihatBack39");
            DropColumn("dbo.Product", "myTozihatBack38");
            DropColumn("dbo.Product", "myTozihatBack37");
            DropColumn("dbo.Product", "myTozihatBack36");
            DropColumn("dbo.Product", "myTozihatBack35");
            DropColumn("dbo.Product", "myTozihatBack34");
            DropColumn("dbo.Product", "myTozihatBack33");
            DropColumn("dbo.Product", "myTozihatBack32");
            DropColumn("dbo.Product", "myTozihatBack31");
            DropColumn("dbo.Product", "myTozihatBack30");
            DropColumn("dbo.Product", "myTozihatBack29");
            DropColumn("dbo.Product", "myTozihatBack28");
            DropColumn("dbo.Product", "myTozihatBack27");
            DropColumn("dbo.Product", "myTozihatBack26");
            DropColumn("dbo.Product", "myTozihatBack25");
            DropColumn("dbo.Product", "myTozihatBack24");
            DropColumn("dbo.Product", "myTozihatBack23");
            DropColumn("dbo.Product", "myTozihatBack22");
            DropColumn("dbo.Product", "myTozihatBack21");
            DropColumn("dbo.Product", "myTozihatBack20");
            DropColumn("dbo.Product", "myTozihatBack19");
            DropColumn("dbo.Product", "myTozihatBack18");
            DropColumn("dbo.Product", "myTozihatBack17");
            DropColumn("dbo.Product", "myTozihatBack16");
            DropColumn("dbo.Product", "myTozihatBack15");
            DropColumn("dbo.Product", "myTozihatBack14");
            DropColumn("dbo.Product", "myTozihatBack13");
            DropColumn("dbo.Product", "myTozihatBack12");
            DropColumn("dbo.Product", "myTozihatBack11");
            DropColumn("dbo.Product", "myTozihatBack10");
            DropColumn("dbo.Product", "myTozihatBack09");
            DropColumn("dbo.Product", "myTozihatBack08");
            DropColumn("dbo.Product", "myTozihatBack07");
            DropColumn("dbo.Product", "myTozihatBack06");
            DropColumn("dbo.Product", "myTozihatBack05");
            DropColumn("dbo.Product", "myTozihatBack04");
            DropColumn("dbo.Product", "myTozihatBack03");
            DropColumn("dbo.Product", "myTozihatBack02");
            DropColumn("dbo.Product", "myTozihatBack01");
            // MyTozihat is added first in Up and dropped last here, so the two methods mirror each
            // other exactly.
            DropColumn("dbo.Product", "MyTozihat");
        }
    }
}
