/*
 * Entity Framework migration that renames SanadM's ErsaliButton column to ShowOnlyPrintButton,
 * zeroes it, and adds a non-null integer SanadMFormTypeEnumDB column. It then runs raw SQL data
 * fixes on SanadM, DastgahPakhshArzi and several employee tables.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddFormTypeToSanadM : DbMigration
    {
        public override void Up()
        {
            RenameColumn("dbo.SanadM", "ErsaliButton", "ShowOnlyPrintButton");
            // This UPDATE has no WHERE clause, so every row's renamed flag becomes 0 and the old
            // ErsaliButton values are not kept.
            Sql("UPDATE dbo.SanadM SET ShowOnlyPrintButton = 0");
            // The default of 0 lets SQL Server add a non-null column to a table that already has
            // rows.
            AddColumn("dbo.SanadM", "SanadMFormTypeEnumDB", c => c.Int(nullable: false, defaultValue: 0));
            Sql("UPDATE dbo.DastgahPakhshArzi SET CustomerId = 647002 WHERE Code = 156200;");
            Sql("UPDATE[dbo].[SanadM] SET [SarfaseId] = NULL, [OrsaleId] = NULL WHERE [Id] = 707590;");
            Sql("UPDATE[dbo].[SanadM] SET [SarfaseId] = NULL, [OrsaleId] = NULL WHERE [Id] = 646918;");
            Sql("UPDATE[dbo].[SanadM] SET[ModifierAgentId] = [ViraystarId] WHERE [ModifierAgentId] IS NULL AND [ViraystarId] IS NOT NULL AND [ViraystarId] > 0;");
            Sql("UPDATE[dbo].[SanadM] SET[ModifierAgentId] = [ModifierId] WHERE [ModifierAgentId] IS NULL AND [ViraystarId] IS NULL AND [ModifierId] IS NOT NULL;");
            Sql("UPDATE[dbo].[SanadM] SET [ModifierAgentId] = [InsertItem] WHERE [ModifierAgentId] IS NULL AND [ViraystarId] IS NULL AND [ModifierId] IS NULL AND [InsertItem] IS NOT NULL AND [InsertItem] > 0;");
            Sql("ALTER TABLE SanadD ALTER COLUMN SanadDTav10Id bigint");
            // ISNULL turns NULL into an empty string, so both NULL and '' end up NULL. The same
            // rule is applied to each of the eight tables.
            Sql("UPDATE dbo.EmployeePayAndDarTransaction SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.ColleagueIncome SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.Decision SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.EmployeePay SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.EmployeeLoanCtgHistory SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.EmployeeLoan SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.EmployeeAbsentOrLeave SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
            Sql("UPDATE dbo.EmployeeAbsentOrLeaveHok SET MarkazKhadamatS = NULL WHERE Id > 0 AND ISNULL(MarkazKhadamatS, '') = '';");
        }
        
        /// <summary>
        /// Down reverses only the schema changes. The zeroed flag values and the data updates stay
        /// in place.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.SanadM", "SanadMFormTypeEnumDB");
            RenameColumn("dbo.SanadM", "ShowOnlyPrintButton", "ErsaliButton");
        }
    }
}
