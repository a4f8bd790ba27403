/*
 * Entity Framework 6 code-first migration that reshapes five tables: Kamils, Taraz, Etraf, Hesabs
 * and Kalas. Up drops each table's primary key, adds CreateID and LastModifiedID long columns, and
 * redefines ID as a non-nullable identity long. It then puts a primary key back on ID alone. Down
 * reverses this in reverse table order: it drops the keys, turns ID back into a plain non-nullable
 * long, re-adds the ID keys and drops the two added columns. Both methods only queue operations,
 * and the migrations runner turns them into SQL when the migration is applied or rolled back.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class DeleteDuplicatedHesabsAndKalas : DbMigration, IMigrationMetadata
    {
        [Obsolete]
        public override void Up()
        {
            // Every key is dropped first because ID is redefined further down, and SQL Server
            // refuses to alter a column that a primary key constraint depends on.
            DropPrimaryKey("dbo.Kamils");
            DropPrimaryKey("dbo.Taraz");
            DropPrimaryKey("dbo.Etraf");
            DropPrimaryKey("dbo.Hesabs");
            DropPrimaryKey("dbo.Kalas");
            // CreateID and LastModifiedID are required longs on these four tables but nullable on
            // Kalas, so only Kalas rows may lack them.
            AddColumn("dbo.Kamils", "LastModifiedID", c => c.Long(nullable: false));
            AddColumn("dbo.Kamils", "CreateID", c => c.Long(nullable: false));
            AddColumn("dbo.Taraz", "LastModifiedID", c => c.Long(nullable: false));
            AddColumn("dbo.Taraz", "CreateID", c => c.Long(nullable: false));
            AddColumn("dbo.Etraf", "LastModifiedID", c => c.Long(nullable: false));
            AddColumn("dbo.Etraf", "CreateID", c => c.Long(nullable: false));
            AddColumn("dbo.Hesabs", "LastModifiedID", c => c.Long(nullable: false));
            AddColumn("dbo.Hesabs", "CreateID", c => c.Long(nullable: false));
            // These are nullable, so existing Kalas rows simply hold NULL in both new columns.
            AddColumn("dbo.Kalas", "LastModifiedID", c => c.Long());
            AddColumn("dbo.Kalas", "CreateID", c => c.Long());
            // With identity set, the database rather than the caller generates new ID values once
            // this is applied.
            AlterColumn("dbo.Kamils", "ID", c => c.Long(nullable: false, identity: true));
            AlterColumn("dbo.Taraz", "ID", c => c.Long(nullable: false, identity: true));
            AlterColumn("dbo.Etraf", "ID", c => c.Long(nullable: false, identity: true));
            AlterColumn("dbo.Hesabs", "ID", c => c.Long(nullable: false, identity: true));
            AlterColumn("dbo.Kalas", "ID", c => c.Long(nullable: false, identity: true));
            // Keys come back only after every ID alteration is done, and each one covers the
            // single ID column.
            AddPrimaryKey("dbo.Kamils", "ID");
            AddPrimaryKey("dbo.Taraz", "ID");
            AddPrimaryKey("dbo.Etraf", "ID");
            AddPrimaryKey("dbo.Hesabs", "ID");
            AddPrimaryKey("dbo.Kalas", "ID");
        }
        [Obsolete]
        public override void Down()
        {
            // Keys are dropped before ID loses its identity setting, for the same reason they are
            // dropped first in Up.
            DropPrimaryKey("dbo.Kamils");
            DropPrimaryKey("dbo.Taraz");
            // Unlike Kamils, Taraz and Hesabs, the drops for Kalas and Etraf pass a full column
            // list that starts with ID, not just the table name.
            DropPrimaryKey("dbo.Kalas",
                new[]
                {
                    "ID",
                    "GroupKala_ID",
                    "PCode",
                    "ModifiedDateTime",
                    "VahedTedadBand_ID",
                    "VahedKol_ID",
                    "VahedWeight_ID",
                    "VahedTedad_ID",
                    "VahedLength_ID",
                    "VahedOther_ID",
                    "IdentifierIDGood_ID",
                    "IdentifierIDService_ID",
                    "TaxType",
                    "Karton_ID",
                    "KartonVazn",
                    "PishkhanID",
                    "PishkhanVazn",
                    "RKartonID",
                    "RKartonVazn",
                    "EdameDarim",
                    "PriceBuy",
                    "PriceBuyBeforTax",
                    "PriceSell1",
                    "PriceSell1BeforTax",
                    "PriceSell2",
                    "PriceSell3",
                    "MaxWastage",
                    "MaxWastage2",
                    "NameM",
                    "E_And_P_ID",
                    "EGhalamCode",
                    "PGhalamCode",
                    "EPack",
                    "PPack",
                    "CreateDate",
                    "CreateComputerName",
                    "CreateUser",
                    "LastModifiedDate",
                    "LastModifiedComputerName",
                    "LastModifiedUser"
                }
            );
            DropPrimaryKey("dbo.Etraf",
                new[]
                {
                    "ID",
                    "MoeenOrTafzili",
                    "Plak",
                    "CodeMoeen",
                    "Moeen_ID",
                    "Hesab_ID",
                    "Kala_ID",
                    "CodeTafzili",
                    "VahedMoeen",
                    "Vazn",
                    "Tedad",
                    "PriceAverage",
                    "PriceBuy",
                    "PriceSell1",
                    "PriceSell2",
                    "PercentTakhfif",
                    "Pardakhti",
                    "Daryafti",
                    "Total",
                    "Dt1",
                    "Dt2",
                    "Dt3",
                    "Dt4",
                    "Dt5",
                    "Dt6",
                    "Dt7",
                    "Dt8",
                    "Dt9",
                    "Dt0",
                }
            );
            // All five keys are gone by this point, which the ID alterations that follow need.
            DropPrimaryKey("dbo.Hesabs");
            // This uses the same long type as Up but without identity: true, so ID values must
            // again be supplied on insert.
            AlterColumn("dbo.Kalas", "ID", c => c.Long(nullable: false));
            AlterColumn("dbo.Hesabs", "ID", c => c.Long(nullable: false));
            AlterColumn("dbo.Etraf", "ID", c => c.Long(nullable: false));
            AlterColumn("dbo.Taraz", "ID", c => c.Long(nullable: false));
            AlterColumn("dbo.Kamils", "ID", c => c.Long(nullable: false));
            // A single-column key on ID is restored for each table, in the same reversed table
            // order used for the alterations.
            AddPrimaryKey("dbo.Kalas", "ID");
            AddPrimaryKey("dbo.Hesabs", "ID");
            AddPrimaryKey("dbo.Etraf", "ID");
            AddPrimaryKey("dbo.Taraz", "ID");
            AddPrimaryKey("dbo.Kamils", "ID");
            // The added columns are dropped last, after the keys exist again, and any values
            // stored in them are lost on rollback.
            DropColumn("dbo.Kalas", "CreateID");
            DropColumn("dbo.Kalas", "LastModifiedID");
            DropColumn("dbo.Hesabs", "CreateID");
            DropColumn("dbo.Hesabs", "LastModifiedID");
            DropColumn("dbo.Etraf", "CreateID");
            DropColumn("dbo.Etraf", "LastModifiedID");
            DropColumn("dbo.Taraz", "CreateID");
            DropColumn("dbo.Taraz", "LastModifiedID");
            DropColumn("dbo.Kamils", "CreateID");
            DropColumn("dbo.Kamils", "LastModifiedID");
        }
    }
}
