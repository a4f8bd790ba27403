/*
 * Rolls back the Add_HagholAmalKari Entity Framework migration by removing six tables and the link
 * columns added to seventeen tables that remain. The work runs in four phases: all the listed
 * foreign keys are dropped first, then the indexes on the columns about to go, then those columns,
 * and last the tables. The order matters because SQL Server will not drop a column still covered
 * by an index, or a table still referenced by a constraint, so a step moved earlier stops the
 * rollback partway. Dropped columns and tables take their data with them.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_HagholAmalKari : DbMigration
    {
        /// <summary>
        /// The migrator calls Down when the database is taken back before this migration. Each call
        /// gives only table and column, plus the principal table for foreign keys. EF builds the
        /// default constraint and index names from those values, so they must match the names
        /// created when the migration was applied.
        /// </summary>
        public override void Down()
        {
            // This block removes constraints from surviving tables that point into the six tables
            // dropped at the end, mixed with constraints between those six tables. Dropping a
            // foreign key depends on no other constraint, so the order inside the block is free.
            DropForeignKey("dbo.HagholAmalKariIsc", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.HagholAmalKariIsc", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.HagholAmalKariJari", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.HagholAmalKariJari", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.HagholAmalKariJariKoli", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.MazeneAmalKariCode", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.HagholAmalKari", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.MojodiAmalKariCode", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.DarsadSodorGvahi", "MarkazDaramadId", "dbo.MarkazDaramad");
            // MarkazDaramad links to RelatedTable1 through RelatedColumn1 to RelatedColumn8, and
            // also to Ghanoon111, RelatedTable2 and RelatedTable3. Those principal tables are only
            // unlinked here, never dropped, so they and their rows outlive the rollback.
            DropForeignKey("dbo.MarkazDaramad", "Ghanoon111Id", "dbo.Ghanoon111");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn1", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn2", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn4", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn6", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn8", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn3", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn5", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedColumn7", "dbo.RelatedTable1");
            // A self-reference from MarkazDaramad to its own table, removed like the others so
            // that no constraint is left on the table when it is dropped.
            DropForeignKey("dbo.MarkazDaramad", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.MarkazDaramad", "RelatedTable2Id", "dbo.RelatedTable2");
            DropForeignKey("dbo.ManbaDaramd", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.MarkazDaramad", "IscParvandehId", "dbo.IscParvandeh");
            // Karshenas links to RelatedTable4 and to RelatedTable1 through nine RelatedColumn
            // links spread over this block. All of them must be gone before Karshenas itself is
            // dropped.
            DropForeignKey("dbo.Karshenas", "RelatedTable4Id", "dbo.RelatedTable4");
            DropForeignKey("dbo.Karshenas", "RelatedColumn4", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn6", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn8", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn3", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn5", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn7", "dbo.RelatedTable1");
            DropForeignKey("dbo.MazeneAmalKari", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.MojodiAmalKari", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.DependentTable3", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.DependentTable3", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.DependentTable4", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.DependentTable1", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.DependentTable4", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.DependentTable5", "MarkazDaramadId", "dbo.MarkazDaramad");
            DropForeignKey("dbo.DependentTable5", "IscParvandehId", "dbo.IscParvandeh");
            // DependentTable6 is the only surviving table pointing at Karshenas, through
            // KarshenasRefId2. Its column goes in the column phase.
            DropForeignKey("dbo.DependentTable6", "KarshenasRefId2", "dbo.Karshenas");
            DropForeignKey("dbo.Saheb", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.Karshenas", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            // For example, IscKarkard.PardakhtkonandeId references Pardakhtkonandeh, yet
            // Pardakhtkonandeh is dropped before IscKarkard at the end. That only succeeds because
            // this constraint is removed here first.
            DropForeignKey("dbo.IscKarkard", "PardakhtkonandeId", "dbo.Pardakhtkonandeh");
            DropForeignKey("dbo.Pardakhtkonandeh", "RelatedColumn12", "dbo.RelatedTable1");
            DropForeignKey("dbo.IscKarkard", "RelatedColumn13", "dbo.RelatedTable1");
            DropForeignKey("dbo.IscKarkard", "KarshenasId", "dbo.Karshenas");
            DropForeignKey("dbo.Karshenas", "RelatedColumn9", "dbo.RelatedTable1");
            DropForeignKey("dbo.Karshenas", "RelatedColumn10", "dbo.RelatedTable1");
            // MarkazDaramad.KarshenasRefId1 points at Karshenas. Karshenas is dropped before
            // MarkazDaramad, so this constraint has to be gone by then.
            DropForeignKey("dbo.MarkazDaramad", "KarshenasRefId1", "dbo.Karshenas");
            DropForeignKey("dbo.Karshenas", "RelatedColumn11", "dbo.RelatedTable1");
            DropForeignKey("dbo.MarkazDaramad", "RelatedTable3Id", "dbo.RelatedTable3");
            DropForeignKey("dbo.DarsadSodorGvahi", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.DependentTable2", "ShomarehDaftarId", "dbo.ShomarehDaftar");
            DropForeignKey("dbo.ManbaDaramd", "IscParvandehId", "dbo.IscParvandeh");
            DropForeignKey("dbo.HagholAmalKari", "IscParvandehId", "dbo.IscParvandeh");
            // In the index phase, each call with a column array targets the default IX_ name EF
            // derives from those columns. It must run before DropColumn, since an indexed column
            // cannot be dropped. Indexes on Karshenas, MarkazDaramad and IscKarkard are also
            // removed one by one, although those tables are dropped whole later.
            DropIndex("dbo.MojodiAmalKari", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.DependentTable3", new[] { "MarkazDaramadId" });
            DropIndex("dbo.DependentTable3", new[] { "IscParvandehId" });
            DropIndex("dbo.DependentTable1", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.DependentTable4", new[] { "MarkazDaramadId" });
            DropIndex("dbo.DependentTable4", new[] { "IscParvandehId" });
            DropIndex("dbo.DependentTable5", new[] { "MarkazDaramadId" });
            DropIndex("dbo.DependentTable5", new[] { "IscParvandehId" });
            DropIndex("dbo.MazeneAmalKari", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.Saheb", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.DependentTable6", new[] { "KarshenasRefId2" });
            DropIndex("dbo.Pardakhtkonandeh", new[] { "RelatedColumn12" });
            DropIndex("dbo.IscKarkard", new[] { "KarshenasId" });
            DropIndex("dbo.IscKarkard", new[] { "RelatedColumn13" });
            DropIndex("dbo.IscKarkard", new[] { "PardakhtkonandeId" });
            // Karshenas carries an index on each of its link columns, matching the foreign keys
            // dropped above, including RelatedTable4Id and ShomarehDaftarId.
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn8" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn7" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn6" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn5" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn4" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn3" });
            DropIndex("dbo.Karshenas", new[] { "RelatedTable4Id" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn11" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn10" });
            DropIndex("dbo.Karshenas", new[] { "RelatedColumn9" });
            DropIndex("dbo.Karshenas", new[] { "ShomarehDaftarId" });
            // MarkazDaramad has an index per link column, thirteen in all, including the
            // self-reference column MarkazDaramadId.
            DropIndex("dbo.MarkazDaramad", new[] { "MarkazDaramadId" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn8" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn7" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn6" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn5" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn4" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn3" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn2" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedColumn1" });
            DropIndex("dbo.MarkazDaramad", new[] { "IscParvandehId" });
            DropIndex("dbo.MarkazDaramad", new[] { "Ghanoon111Id" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedTable3Id" });
            DropIndex("dbo.MarkazDaramad", new[] { "RelatedTable2Id" });
            DropIndex("dbo.MarkazDaramad", new[] { "KarshenasRefId1" });
            DropIndex("dbo.DarsadSodorGvahi", new[] { "MarkazDaramadId" });
            DropIndex("dbo.DarsadSodorGvahi", new[] { "IscParvandehId" });
            DropIndex("dbo.MojodiAmalKariCode", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.DependentTable2", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.ManbaDaramd", new[] { "MarkazDaramadId" });
            DropIndex("dbo.ManbaDaramd", new[] { "IscParvandehId" });
            // This is the only index dropped by an explicit name rather than by columns. The index
            // must still be called IX_IscParvandeh in the database for this call to find it.
            DropIndex("dbo.IscParvandeh", "IX_IscParvandeh");
            DropIndex("dbo.HagholAmalKari", new[] { "MarkazDaramadId" });
            DropIndex("dbo.HagholAmalKari", new[] { "IscParvandehId" });
            DropIndex("dbo.MazeneAmalKariCode", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.HagholAmalKariJariKoli", new[] { "ShomarehDaftarId" });
            DropIndex("dbo.HagholAmalKariJari", new[] { "MarkazDaramadId" });
            DropIndex("dbo.HagholAmalKariJari", new[] { "IscParvandehId" });
            DropIndex("dbo.HagholAmalKariIsc", new[] { "MarkazDaramadId" });
            DropIndex("dbo.HagholAmalKariIsc", new[] { "IscParvandehId" });
            // The column phase touches only tables that remain. Tables linked to ShomarehDaftar
            // lose ShomarehDaftarId and ExtraColumn1. Tables linked to MarkazDaramad and
            // IscParvandeh lose both ids and ExtraColumn2. For example, DependentTable4 loses
            // MarkazDaramadId, IscParvandehId and ExtraColumn2. No index or constraint was dropped
            // for ExtraColumn1 or ExtraColumn2, so they are removed directly.
            DropColumn("dbo.DependentTable1", "ShomarehDaftarId");
            DropColumn("dbo.DependentTable1", "ExtraColumn1");
            DropColumn("dbo.DependentTable4", "MarkazDaramadId");
            DropColumn("dbo.DependentTable4", "IscParvandehId");
            DropColumn("dbo.DependentTable4", "ExtraColumn2");
            DropColumn("dbo.DependentTable3", "MarkazDaramadId");
            DropColumn("dbo.DependentTable3", "IscParvandehId");
            DropColumn("dbo.DependentTable3", "ExtraColumn2");
            DropColumn("dbo.MojodiAmalKari", "ShomarehDaftarId");
            DropColumn("dbo.MojodiAmalKari", "ExtraColumn1");
            DropColumn("dbo.Saheb", "ShomarehDaftarId");
            DropColumn("dbo.Saheb", "ExtraColumn1");
            // DependentTable6 differs from the pattern: it loses only KarshenasRefId2, with no
            // extra column.
            DropColumn("dbo.DependentTable6", "KarshenasRefId2");
            DropColumn("dbo.MazeneAmalKari", "ShomarehDaftarId");
            DropColumn("dbo.MazeneAmalKari", "ExtraColumn1");
            DropColumn("dbo.DependentTable5", "MarkazDaramadId");
            DropColumn("dbo.DependentTable5", "IscParvandehId");
            DropColumn("dbo.DependentTable5", "ExtraColumn2");
            // DarsadSodorGvahi follows the MarkazDaramad and IscParvandeh pattern. Both its
            // foreign keys and both its indexes were removed earlier, so these drops find nothing
            // depending on the columns.
            DropColumn("dbo.DarsadSodorGvahi", "MarkazDaramadId");
            DropColumn("dbo.DarsadSodorGvahi", "IscParvandehId");
            DropColumn("dbo.DarsadSodorGvahi", "ExtraColumn2");
            DropColumn("dbo.MojodiAmalKariCode", "ShomarehDaftarId");
            DropColumn("dbo.MojodiAmalKariCode", "ExtraColumn1");
            DropColumn("dbo.DependentTable2", "ShomarehDaftarId");
            DropColumn("dbo.DependentTable2", "ExtraColumn1");
            DropColumn("dbo.ManbaDaramd", "MarkazDaramadId");
            DropColumn("dbo.ManbaDaramd", "IscParvandehId");
            DropColumn("dbo.ManbaDaramd", "ExtraColumn2");
            DropColumn("dbo.HagholAmalKari", "MarkazDaramadId");
            DropColumn("dbo.HagholAmalKari", "IscParvandehId");
            DropColumn("dbo.HagholAmalKari", "ExtraColumn2");
            DropColumn("dbo.MazeneAmalKariCode", "ShomarehDaftarId");
            DropColumn("dbo.MazeneAmalKariCode", "ExtraColumn1");
            DropColumn("dbo.HagholAmalKariJariKoli", "ShomarehDaftarId");
            DropColumn("dbo.HagholAmalKariJariKoli", "ExtraColumn1");
            DropColumn("dbo.HagholAmalKariJari", "MarkazDaramadId");
            DropColumn("dbo.HagholAmalKariJari", "IscParvandehId");
            DropColumn("dbo.HagholAmalKariJari", "ExtraColumn2");
            DropColumn("dbo.HagholAmalKariIsc", "MarkazDaramadId");
            DropColumn("dbo.HagholAmalKariIsc", "IscParvandehId");
            DropColumn("dbo.HagholAmalKariIsc", "ExtraColumn2");
            // The table phase runs in the listed order, and none of these drops conflict because
            // every constraint between them is already gone. Without the first phase,
            // Pardakhtkonandeh before IscKarkard, or Karshenas before MarkazDaramad, would fail
            // because the later table still referenced the earlier one.
            DropTable("dbo.Pardakhtkonandeh");
            DropTable("dbo.IscKarkard");
            DropTable("dbo.Karshenas");
            // MarkazDaramad is dropped together with its remaining RelatedColumn columns. Its
            // self-reference and its links to Karshenas and the Related tables were all removed in
            // the first phase.
            DropTable("dbo.MarkazDaramad");
            DropTable("dbo.ShomarehDaftar");
            // IscParvandeh goes last. By this point no surviving table still holds an
            // IscParvandehId column, since the column phase removed them from all nine tables that
            // had one.
            DropTable("dbo.IscParvandeh");
        }
    }
}
