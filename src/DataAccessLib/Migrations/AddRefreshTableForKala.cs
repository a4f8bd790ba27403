/*
 * Applies one Entity Framework 6 schema step. It creates the Refreshes table with two foreign keys
 * and a three-column unique index. It then adds required Boolean columns defaulting to 1 to a long
 * list of existing Stimul_ tables, and links Stimul_EtekaalKalaSermayei to
 * Stimul_TblGhalabSanadForosh. Each call in Up only queues an operation, and the migrator runs
 * them in the written order, so later steps rely on earlier ones: the index and foreign key need
 * their column, and the raw SQL needs the table. The closing raw SQL replaces the generated
 * primary-key constraint name on Refreshes with PK_REFRESH.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRefreshTableForKala : DbMigration
    {
        /// <summary>
        /// Operations run top to bottom when the migration is applied, so each step may assume
        /// every earlier one has already reached the database.
        /// </summary>
        public override void Up()
        {
            // Refreshes gets the identity key clsbjgh and three required int columns. Both foreign
            // keys point at the principal tables' primary keys with cascade delete off, so
            // deleting a referenced Stimul_TblGroupKala or Stimul_EtelaatSherkatfaalKhadamatarz
            // row fails while a Refreshes row still refers to it. clsbgjh has no foreign key and
            // accepts any int. INDEX_REFRESH makes the triple (clsgdjh, clsdjgh, clsbgjh) unique.
            // For example, inserting (5, 7, 1) twice fails on the second insert, while (5, 7, 2)
            // is accepted. The table starts empty, so the new constraints have no existing rows to
            // check.
            CreateTable(
                "dbo.Refreshes",
                c => new
                    {
                        clsbjgh = c.Int(nullable: false, identity: true),
                        clsgdjh = c.Int(nullable: false),
                        clsdjgh = c.Int(nullable: false),
                        clsbgjh = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.clsbjgh)
                .ForeignKey("dbo.Stimul_TblGroupKala", t => t.clsdjgh, cascadeDelete: false)
                .ForeignKey("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", t => t.clsgdjh, cascadeDelete: false)
                .Index(t => new { t.clsgdjh, t.clsdjgh, t.clsbgjh }, name:"INDEX_REFRESH", unique:true);
            
            // Every added flag has the same shape. nullable: false on a table that already holds
            // rows needs a value for those rows. defaultValueSql "1" becomes a default constraint,
            // so SQL Server writes 1 (true) into each existing row and keeps using 1 for later
            // inserts that leave the column out. Without the default, this AddColumn would fail on
            // any non-empty table.
            AddColumn("dbo.Stimul_EtelaatPersonel", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPersonel", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPersonel", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPersonel", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_TblGroupKala is also the principal of Refreshes.clsdjgh. Adding columns here
            // leaves its key untouched, so the foreign key created above stays valid whichever
            // runs first.
            AddColumn("dbo.Stimul_TblGroupKala", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGroupKala", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGroupKala", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGroupKala", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // The same column name in several tables does not clash because AddColumn is scoped by
            // table. Running the same line twice against one table would fail, since the column
            // would already exist.
            AddColumn("dbo.Stimul_TblEstelam", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblEstelam", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblEstelam", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblEstelam", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_KalaAmanSonaTesisat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_KalaAmanSonaTesisat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_KalaAmanSonaTesisat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_KalaAmanSonaTesisat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_LimitMojoodyAmanati", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_LimitMojoodyAmanati", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_LimitMojoodyAmanati", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_LimitMojoodyAmanati", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // The default lives in the database. A raw INSERT that lists only the older columns
            // still succeeds and stores 1 in all four flags, while an explicit 0 in the INSERT
            // overrides it.
            AddColumn("dbo.Stimul_EsterdadAztrakMoshtarkin", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EsterdadAztrakMoshtarkin", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EsterdadAztrakMoshtarkin", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EsterdadAztrakMoshtarkin", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_TblGhalabSanadForosh is the principal table for the foreign key added at the
            // end of Up. Its new flags do not touch clsCodeModiriatForoosh, the column that key
            // references.
            AddColumn("dbo.Stimul_TblGhalabSanadForosh", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGhalabSanadForosh", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGhalabSanadForosh", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGhalabSanadForosh", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_WasetPardakhtTakAfradi", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_WasetPardakhtTakAfradi", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_WasetPardakhtTakAfradi", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_WasetPardakhtTakAfradi", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieKalaBargashti", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieKalaBargashti", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieKalaBargashti", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieKalaBargashti", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeAssetAntitative", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeAssetAntitative", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeAssetAntitative", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeAssetAntitative", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatHesabBankiMoshtary", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatHesabBankiMoshtary", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatHesabBankiMoshtary", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatHesabBankiMoshtary", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_EtelaatVagozariCheck gets three clsNewColumn columns ahead of its four flags.
            // They follow the same required, default-1 rule, so each existing row reads true in
            // all seven.
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsNewColumn1", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsNewColumn2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsNewColumn3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatVagozariCheck", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Each AddColumn is its own ALTER TABLE, so a table with four new columns is altered
            // four times. Every named table must already exist, or the first AddColumn against a
            // missing one stops the migration.
            AddColumn("dbo.Stimul_Tbl_BankForooshSanadBazargani", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankForooshSanadBazargani", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankForooshSanadBazargani", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankForooshSanadBazargani", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatTablighati", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatTablighati", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatTablighati", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatTablighati", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankTesisTablighatNagdiKalayeKhadamat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankTesisTablighatNagdiKalayeKhadamat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankTesisTablighatNagdiKalayeKhadamat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_BankTesisTablighatNagdiKalayeKhadamat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_EtelaatSherkatfaalKhadamatarz is the principal of Refreshes.clsgdjh. Adding
            // clsNewColumn4 and clsNewColumn5 after Refreshes was created leaves that foreign key
            // untouched, since it references the key column rather than these.
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsNewColumn4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsNewColumn5", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSherkatfaalKhadamatarz", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Through EF a bit column reads as bool, with 1 as true and 0 as false. Because each
            // flag is non-null, the matching property needs no nullable type.
            AddColumn("dbo.Stimul_Tbl_SharayetParyan", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SharayetParyan", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SharayetParyan", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SharayetParyan", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPaymankar", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPaymankar", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPaymankar", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatPaymankar", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieMahani", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieMahani", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieMahani", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatMarjoieMahani", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SayerFaaliatBankBazargani", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SayerFaaliatBankBazargani", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SayerFaaliatBankBazargani", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_SayerFaaliatBankBazargani", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSatrKalaBargashti", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSatrKalaBargashti", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSatrKalaBargashti", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatSatrKalaBargashti", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGuarantyMyRequest", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGuarantyMyRequest", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGuarantyMyRequest", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblGuarantyMyRequest", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_NahveArsalMadrakTahtFeshar", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_NahveArsalMadrakTahtFeshar", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_NahveArsalMadrakTahtFeshar", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_NahveArsalMadrakTahtFeshar", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_DarayeAssetFaaliat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_DarayeAssetFaaliat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_DarayeAssetFaaliat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_DarayeAssetFaaliat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // No index or key refers to any of the flag columns, so these table blocks can be
            // reordered among themselves. Only clsCodeModiriatamForooshName is tied to later
            // steps.
            AddColumn("dbo.Stimul_EtelaatAvalaviateKharid", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAvalaviateKharid", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAvalaviateKharid", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAvalaviateKharid", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblSodurFactorYaRasid", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblSodurFactorYaRasid", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblSodurFactorYaRasid", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblSodurFactorYaRasid", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeKharideDaraei", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeKharideDaraei", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeKharideDaraei", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_Tbl_TarefeKharideDaraei", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_CreditAndBillBaseErtgha", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_CreditAndBillBaseErtgha", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_CreditAndBillBaseErtgha", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_CreditAndBillBaseErtgha", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TFaalSazmanModiriat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TFaalSazmanModiriat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TFaalSazmanModiriat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TFaalSazmanModiriat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblReagentForOthers", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblReagentForOthers", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblReagentForOthers", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblReagentForOthers", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblNoeErsali", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblNoeErsali", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblNoeErsali", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblNoeErsali", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // clsNewColumn6 and clsNewColumn7 share the shape of every other added column, so
            // existing rows hold 1 in both.
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsNewColumn6", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsNewColumn7", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeDaryaftSookht", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAwalaviatForosh", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAwalaviatForosh", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAwalaviatForosh", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAwalaviatForosh", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeVaredat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeVaredat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeVaredat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_TblBaeVaredat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_EtekaalKalaSermayei gets five clsCode columns besides its flags, all Boolean
            // with default 1 like the rest. clsCodeModiriatamForooshName becomes a foreign-key
            // column below, and by then each existing row already holds 1 in it.
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsCodeGhalabSanad", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsCodeKalAsli", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsCodeFaslEtekaal", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsCodeAnbar", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsCodeModiriatamForooshName", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtekaalKalaSermayei", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAfradVakil", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAfradVakil", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAfradVakil", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAfradVakil", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatmoshakhasatSherkat", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatmoshakhasatSherkat", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatmoshakhasatSherkat", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatmoshakhasatSherkat", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // Stimul_EtelaatAnbar closes the list of flag columns. After it, only index, key and
            // constraint changes follow, and they touch just Stimul_EtekaalKalaSermayei and
            // Refreshes.
            AddColumn("dbo.Stimul_EtelaatAnbar", "clsIsRefreshView", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAnbar", "clsIsRefreshView2", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAnbar", "clsIsRefreshView3", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            AddColumn("dbo.Stimul_EtelaatAnbar", "clsIsRefreshView4", c => c.Boolean(nullable: false, defaultValueSql: "1"));
            // The index is built on clsCodeModiriatamForooshName before the foreign key, as EF6
            // scaffolds for foreign-key columns. It lets joins, and the check SQL Server runs when
            // a principal row is deleted, find referring rows without scanning
            // Stimul_EtekaalKalaSermayei.
            CreateIndex("dbo.Stimul_EtekaalKalaSermayei", "clsCodeModiriatamForooshName");
            // SQL Server checks existing rows when this constraint is added. Each row's value, 1
            // from the default, must match a clsCodeModiriatForoosh value in
            // Stimul_TblGhalabSanadForosh, and that column must be the table's primary key or
            // carry a unique constraint, or this step fails. With cascade delete off, deleting a
            // referenced principal row fails while rows here still point to it.
            AddForeignKey("dbo.Stimul_EtekaalKalaSermayei", "clsCodeModiriatamForooshName", "dbo.Stimul_TblGhalabSanadForosh", "clsCodeModiriatForoosh", cascadeDelete: false);
            // CreateTable named the key constraint by EF6's convention, PK_ plus the
            // schema-qualified table name. The drop must therefore use exactly PK_dbo.Refreshes,
            // bracketed because of the dot, and it can only run after CreateTable. No foreign key
            // in this migration references Refreshes, so nothing here blocks dropping its key.
            Sql(@"ALTER TABLE [dbo].[Refreshes] DROP CONSTRAINT [PK_dbo.Refreshes]");
            // The key is rebuilt on the same column clsbjgh under the name PK_REFRESH. Identity
            // values are unique and non-null, so adding the constraint succeeds. Without the drop
            // above this would fail, because a table may have only one primary key.
            Sql(@"ALTER TABLE [dbo].[Refreshes] ADD CONSTRAINT PK_REFRESH PRIMARY KEY(clsbjgh)");
        }
    }
}
