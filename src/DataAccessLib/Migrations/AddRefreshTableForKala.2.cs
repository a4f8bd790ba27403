/*
 * Rolls the schema back when Entity Framework migrates the database down past
 * AddRefreshTableForKala. Down first removes two SQL Server triggers with raw SQL. It then removes
 * the foreign keys and indexes that tie Poz and Kala to other tables, strips columns table by
 * table, and drops the Poz table last. The order matters because SQL Server will not drop a column
 * while an index or foreign key still depends on it. Every step is one operation in a single
 * migration, so a failure in any of them stops the downgrade partway through the list.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRefreshTableForKala : DbMigration
    {
        /// <summary>
        /// Called by the migrator, not by application code, when the target migration is older than
        /// this one; it takes no input and reads no data, only issuing schema commands.
        /// </summary>
        public override void Down()
        {
            // Triggers have no typed operation in the migrations API, so they are dropped through
            // Sql. The statements carry no existence check, so each trigger must be present when
            // Down runs or the call fails.
            Sql("DROP TRIGGER [Kala_RefreshKalaToIUs]");
            Sql("DROP TRIGGER [KalaGee_RefreshIU]");
            // DropForeignKey with a dependent table, column and principal table finds the
            // constraint by the name Entity Framework derives from those three parts. A constraint
            // created under any other name would not be matched.
            DropForeignKey("dbo.Poz", "SystemNo", "dbo.KalaSazi");
            DropForeignKey("dbo.Poz", "KalaCodeKhedmatNo", "dbo.KalaCodeKhedmats");
            // The Kala to Gee key must go before the GeeNo column is dropped further down, because
            // SQL Server refuses to drop a column that a constraint still references.
            DropForeignKey("dbo.Kala", "GeeNo", "dbo.Gee");
            // This overload takes the index name itself, so the string must match the stored name
            // exactly.
            DropIndex("dbo.Poz", "IX_KalaCodeKhedmatNo");
            // Passing the column array instead lets Entity Framework build the conventional name
            // IX_GeeNo. Like the foreign key above, this index has to be gone before GeeNo itself
            // can be dropped.
            DropIndex("dbo.Kala", new[] { "GeeNo" });
            // Every table from here on loses the same four flags: IsEdited, IsAdded, IsDeleted and
            // IsNeedToSend. A few tables also lose extra columns, which are listed beside their
            // flags. A table that should keep its flags after a downgrade must be taken out of
            // this list.
            DropColumn("dbo.Varizs", "IsEdited");
            DropColumn("dbo.Varizs", "IsAdded");
            DropColumn("dbo.Varizs", "IsDeleted");
            DropColumn("dbo.Varizs", "IsNeedToSend");
            DropColumn("dbo.SMS", "IsEdited");
            DropColumn("dbo.SMS", "IsAdded");
            DropColumn("dbo.SMS", "IsDeleted");
            DropColumn("dbo.SMS", "IsNeedToSend");
            DropColumn("dbo.Reports", "IsEdited");
            DropColumn("dbo.Reports", "IsAdded");
            DropColumn("dbo.Reports", "IsDeleted");
            DropColumn("dbo.Reports", "IsNeedToSend");
            DropColumn("dbo.Kala", "IsEdited");
            DropColumn("dbo.Kala", "IsAdded");
            DropColumn("dbo.Kala", "IsDeleted");
            DropColumn("dbo.Kala", "IsNeedToSend");
            // GeeNo is dropped only now, after its foreign key and its index were removed above.
            // Moving this line before those two calls would make SQL Server reject the drop.
            DropColumn("dbo.Kala", "GeeNo");
            // KalaCodeKhedmat has no constraint or index removed in this method, so it is dropped
            // directly. The numbered columns that follow are handled the same way.
            DropColumn("dbo.Kala", "KalaCodeKhedmat");
            DropColumn("dbo.Kala", "Column1");
            DropColumn("dbo.Kala", "Column2");
            DropColumn("dbo.Kala", "Column3");
            DropColumn("dbo.Printeds", "IsEdited");
            DropColumn("dbo.Printeds", "IsAdded");
            DropColumn("dbo.Printeds", "IsDeleted");
            DropColumn("dbo.Printeds", "IsNeedToSend");
            DropColumn("dbo.PozPardakhts", "IsEdited");
            DropColumn("dbo.PozPardakhts", "IsAdded");
            DropColumn("dbo.PozPardakhts", "IsDeleted");
            DropColumn("dbo.PozPardakhts", "IsNeedToSend");
            DropColumn("dbo.Moshakhases", "IsEdited");
            DropColumn("dbo.Moshakhases", "IsAdded");
            DropColumn("dbo.Moshakhases", "IsDeleted");
            DropColumn("dbo.Moshakhases", "IsNeedToSend");
            // Moshakhases loses IsDoable and Column4 as well as the four flags.
            DropColumn("dbo.Moshakhases", "IsDoable");
            DropColumn("dbo.Moshakhases", "Column4");
            DropColumn("dbo.NameKalas", "IsEdited");
            DropColumn("dbo.NameKalas", "IsAdded");
            DropColumn("dbo.NameKalas", "IsDeleted");
            DropColumn("dbo.NameKalas", "IsNeedToSend");
            DropColumn("dbo.LogPrintes", "IsEdited");
            DropColumn("dbo.LogPrintes", "IsAdded");
            DropColumn("dbo.LogPrintes", "IsDeleted");
            DropColumn("dbo.LogPrintes", "IsNeedToSend");
            DropColumn("dbo.DetailAddSubFactors", "IsEdited");
            DropColumn("dbo.DetailAddSubFactors", "IsAdded");
            DropColumn("dbo.DetailAddSubFactors", "IsDeleted");
            DropColumn("dbo.DetailAddSubFactors", "IsNeedToSend");
            DropColumn("dbo.Checkouts", "IsEdited");
            DropColumn("dbo.Checkouts", "IsAdded");
            DropColumn("dbo.Checkouts", "IsDeleted");
            DropColumn("dbo.Checkouts", "IsNeedToSend");
            DropColumn("dbo.Tanzims", "IsEdited");
            DropColumn("dbo.Tanzims", "IsAdded");
            DropColumn("dbo.Tanzims", "IsDeleted");
            DropColumn("dbo.Tanzims", "IsNeedToSend");
            DropColumn("dbo.Error", "IsEdited");
            DropColumn("dbo.Error", "IsAdded");
            DropColumn("dbo.Error", "IsDeleted");
            DropColumn("dbo.Error", "IsNeedToSend");
            DropColumn("dbo.Backup", "IsEdited");
            DropColumn("dbo.Backup", "IsAdded");
            DropColumn("dbo.Backup", "IsDeleted");
            DropColumn("dbo.Backup", "IsNeedToSend");
            DropColumn("dbo.BackupTables", "IsEdited");
            DropColumn("dbo.BackupTables", "IsAdded");
            DropColumn("dbo.BackupTables", "IsDeleted");
            DropColumn("dbo.BackupTables", "IsNeedToSend");
            DropColumn("dbo.Bank", "IsEdited");
            DropColumn("dbo.Bank", "IsAdded");
            DropColumn("dbo.Bank", "IsDeleted");
            DropColumn("dbo.Bank", "IsNeedToSend");
            DropColumn("dbo.Characters", "IsEdited");
            DropColumn("dbo.Characters", "IsAdded");
            DropColumn("dbo.Characters", "IsDeleted");
            DropColumn("dbo.Characters", "IsNeedToSend");
            DropColumn("dbo.setings", "IsEdited");
            DropColumn("dbo.setings", "IsAdded");
            DropColumn("dbo.setings", "IsDeleted");
            DropColumn("dbo.setings", "IsNeedToSend");
            DropColumn("dbo.TafsilHesabDetails", "IsEdited");
            DropColumn("dbo.TafsilHesabDetails", "IsAdded");
            DropColumn("dbo.TafsilHesabDetails", "IsDeleted");
            DropColumn("dbo.TafsilHesabDetails", "IsNeedToSend");
            DropColumn("dbo.Tafsil2", "IsEdited");
            DropColumn("dbo.Tafsil2", "IsAdded");
            DropColumn("dbo.Tafsil2", "IsDeleted");
            DropColumn("dbo.Tafsil2", "IsNeedToSend");
            DropColumn("dbo.TafsilHesabDetailMotamarKala", "IsEdited");
            DropColumn("dbo.TafsilHesabDetailMotamarKala", "IsAdded");
            DropColumn("dbo.TafsilHesabDetailMotamarKala", "IsDeleted");
            DropColumn("dbo.TafsilHesabDetailMotamarKala", "IsNeedToSend");
            DropColumn("dbo.TafsilHesabs", "IsEdited");
            DropColumn("dbo.TafsilHesabs", "IsAdded");
            DropColumn("dbo.TafsilHesabs", "IsDeleted");
            DropColumn("dbo.TafsilHesabs", "IsNeedToSend");
            // KalaSazi was the principal side of the Poz SystemNo key dropped at the start. That
            // key is already gone, so dropping these columns does not touch it.
            DropColumn("dbo.KalaSazi", "IsEdited");
            DropColumn("dbo.KalaSazi", "IsAdded");
            DropColumn("dbo.KalaSazi", "IsDeleted");
            DropColumn("dbo.KalaSazi", "IsNeedToSend");
            DropColumn("dbo.KalaSazi", "Column5");
            DropColumn("dbo.KalaSazi", "Column6");
            DropColumn("dbo.PasswordConfirmReturns", "IsEdited");
            DropColumn("dbo.PasswordConfirmReturns", "IsAdded");
            DropColumn("dbo.PasswordConfirmReturns", "IsDeleted");
            DropColumn("dbo.PasswordConfirmReturns", "IsNeedToSend");
            DropColumn("dbo.CodeBarZopaKalas", "IsEdited");
            DropColumn("dbo.CodeBarZopaKalas", "IsAdded");
            DropColumn("dbo.CodeBarZopaKalas", "IsDeleted");
            DropColumn("dbo.CodeBarZopaKalas", "IsNeedToSend");
            DropColumn("dbo.Color", "IsEdited");
            DropColumn("dbo.Color", "IsAdded");
            DropColumn("dbo.Color", "IsDeleted");
            DropColumn("dbo.Color", "IsNeedToSend");
            DropColumn("dbo.Hesabs", "IsEdited");
            DropColumn("dbo.Hesabs", "IsAdded");
            DropColumn("dbo.Hesabs", "IsDeleted");
            DropColumn("dbo.Hesabs", "IsNeedToSend");
            // Hesabs carries three extra columns besides the flags, and all of them go in sequence
            // here.
            DropColumn("dbo.Hesabs", "Column7");
            DropColumn("dbo.Hesabs", "Column8");
            DropColumn("dbo.Hesabs", "Column9");
            DropColumn("dbo.ColorKhodros", "IsEdited");
            DropColumn("dbo.ColorKhodros", "IsAdded");
            DropColumn("dbo.ColorKhodros", "IsDeleted");
            DropColumn("dbo.ColorKhodros", "IsNeedToSend");
            DropColumn("dbo.Deghats", "IsEdited");
            DropColumn("dbo.Deghats", "IsAdded");
            DropColumn("dbo.Deghats", "IsDeleted");
            DropColumn("dbo.Deghats", "IsNeedToSend");
            DropColumn("dbo.CharactersValues", "IsEdited");
            DropColumn("dbo.CharactersValues", "IsAdded");
            DropColumn("dbo.CharactersValues", "IsDeleted");
            DropColumn("dbo.CharactersValues", "IsNeedToSend");
            DropColumn("dbo.Chart", "IsEdited");
            DropColumn("dbo.Chart", "IsAdded");
            DropColumn("dbo.Chart", "IsDeleted");
            DropColumn("dbo.Chart", "IsNeedToSend");
            DropColumn("dbo.Gee", "IsEdited");
            DropColumn("dbo.Gee", "IsAdded");
            DropColumn("dbo.Gee", "IsDeleted");
            DropColumn("dbo.Gee", "IsNeedToSend");
            DropColumn("dbo.Checks", "IsEdited");
            DropColumn("dbo.Checks", "IsAdded");
            DropColumn("dbo.Checks", "IsDeleted");
            DropColumn("dbo.Checks", "IsNeedToSend");
            DropColumn("dbo.ControllingUsers", "IsEdited");
            DropColumn("dbo.ControllingUsers", "IsAdded");
            DropColumn("dbo.ControllingUsers", "IsDeleted");
            DropColumn("dbo.ControllingUsers", "IsNeedToSend");
            DropColumn("dbo.Deliveries", "IsEdited");
            DropColumn("dbo.Deliveries", "IsAdded");
            DropColumn("dbo.Deliveries", "IsDeleted");
            DropColumn("dbo.Deliveries", "IsNeedToSend");
            DropColumn("dbo.Drawers", "IsEdited");
            DropColumn("dbo.Drawers", "IsAdded");
            DropColumn("dbo.Drawers", "IsDeleted");
            DropColumn("dbo.Drawers", "IsNeedToSend");
            // KalaCodeKhedmats was referenced by Poz through KalaCodeKhedmatNo. Only its flag
            // columns are removed; the table itself stays.
            DropColumn("dbo.KalaCodeKhedmats", "IsEdited");
            DropColumn("dbo.KalaCodeKhedmats", "IsAdded");
            DropColumn("dbo.KalaCodeKhedmats", "IsDeleted");
            DropColumn("dbo.KalaCodeKhedmats", "IsNeedToSend");
            DropColumn("dbo.FaktorKhaliS", "IsEdited");
            DropColumn("dbo.FaktorKhaliS", "IsAdded");
            DropColumn("dbo.FaktorKhaliS", "IsDeleted");
            DropColumn("dbo.FaktorKhaliS", "IsNeedToSend");
            // Poz is dropped last, after its two outgoing keys and its named index were removed
            // earlier in this method. SQL Server will still refuse the drop if any other table
            // holds a foreign key pointing at Poz.
            DropTable("dbo.Poz");
        }
    }
}
