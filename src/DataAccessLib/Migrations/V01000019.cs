/*
 * Reverses a schema upgrade built on Entity Framework 6 code-first migrations by removing, in
 * Down, the keys, indexes, columns and tables that the upgrade added. The work runs in a fixed
 * sequence: 30 foreign keys first, then the indexes on those same key columns plus two indexes
 * addressed by name, then columns on tables that stay, and finally six whole tables. Every table,
 * column, key and index name is produced by m64v3r4np3Q from an integer through the static import,
 * and calls that refer to the same object pass the same integer. The class also implements
 * IMigrationMetadata, the interface through which the EF migrator reads a migration's identity and
 * model snapshots.
 */
using static QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The EF6 migrator calls this when the database is moved back to a migration before this
        /// one; each call only queues an operation, and the queued operations are turned into SQL
        /// and run in the order written here, so reordering lines changes the order of the SQL
        /// statements.
        /// </summary>
        public override void Down()
        {
            // Keys go first because a table or a referenced column cannot be dropped while a
            // constraint still points at it. Each call names the dependent table, its key column
            // and the principal table: here table 1287582's column 1287816 refers to 921738, and
            // the index on that same column is dropped later in the index block.
            DropForeignKey(m64v3r4np3Q(1287582), m64v3r4np3Q(1287816), m64v3r4np3Q(921738));
            DropForeignKey(m64v3r4np3Q(1287582), m64v3r4np3Q(1287836), m64v3r4np3Q(921790));
            // 1287482 sits on both sides of these keys: it refers out to 921790, 1287510 and
            // 1249796, and is referred to by 1287448, 1287546 and 1287616, all of which are
            // dropped at the end.
            DropForeignKey(m64v3r4np3Q(1287482), m64v3r4np3Q(1048012), m64v3r4np3Q(921790));
            // Table 1287448 is the dependent side of 14 of the 30 keys, more than any other table;
            // the eight consecutive keys from 959482 through 959562 all point at 921790.
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(924032), m64v3r4np3Q(921476));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959482), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959494), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(1250028), m64v3r4np3Q(1249832));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(922732), m64v3r4np3Q(921596));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(1287854), m64v3r4np3Q(1287482));
            DropForeignKey(m64v3r4np3Q(1287510), m64v3r4np3Q(1287884), m64v3r4np3Q(921738));
            // 1287510 is the principal for keys from 1287546 and 1287482; these must be gone
            // before the final DropTable of 1287510, which runs ahead of both of those tables.
            DropForeignKey(m64v3r4np3Q(1287546), m64v3r4np3Q(1287900), m64v3r4np3Q(1287510));
            DropForeignKey(m64v3r4np3Q(1287510), m64v3r4np3Q(1287918), m64v3r4np3Q(922320));
            DropForeignKey(m64v3r4np3Q(1287482), m64v3r4np3Q(1287938), m64v3r4np3Q(1287510));
            DropForeignKey(m64v3r4np3Q(1287510), m64v3r4np3Q(1287952), m64v3r4np3Q(921738));
            DropForeignKey(m64v3r4np3Q(1287510), m64v3r4np3Q(1287978), m64v3r4np3Q(921738));
            DropForeignKey(m64v3r4np3Q(1287546), m64v3r4np3Q(1288002), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287546), m64v3r4np3Q(1288018), m64v3r4np3Q(1287482));
            DropForeignKey(m64v3r4np3Q(1287482), m64v3r4np3Q(1250078), m64v3r4np3Q(1249796));
            DropForeignKey(m64v3r4np3Q(1287482), m64v3r4np3Q(1048412), m64v3r4np3Q(921790));
            DropForeignKey(m64v3r4np3Q(1287482), m64v3r4np3Q(923874), m64v3r4np3Q(921790));
            // Table 1287616's two keys, to 922102 and 1287482, pair with the first two indexes
            // dropped just below.
            DropForeignKey(m64v3r4np3Q(1287616), m64v3r4np3Q(1288036), m64v3r4np3Q(922102));
            DropForeignKey(m64v3r4np3Q(1287616), m64v3r4np3Q(1288068), m64v3r4np3Q(1287482));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(1250008), m64v3r4np3Q(1249742));
            DropForeignKey(m64v3r4np3Q(1287448), m64v3r4np3Q(924018), m64v3r4np3Q(921534));
            // Each array form removes the index on one foreign-key column. The 30 arrays match the
            // 30 keys above one for one, table by table: 14 on 1287448, 5 on 1287482, 4 on
            // 1287510, 3 on 1287546 and 2 each on 1287582 and 1287616. Their order here differs
            // from the key order, which does not matter because every key is already dropped.
            DropIndex(m64v3r4np3Q(1287616), new string[] {
                m64v3r4np3Q(1288036),
                });
            DropIndex(m64v3r4np3Q(1287616), new string[] {
                m64v3r4np3Q(1288068),
                });
            DropIndex(m64v3r4np3Q(1287582), new string[] {
                m64v3r4np3Q(1287836),
                });
            DropIndex(m64v3r4np3Q(1287582), new string[] {
                m64v3r4np3Q(1287816),
                });
            DropIndex(m64v3r4np3Q(1287510), new string[] {
                m64v3r4np3Q(1287918),
                });
            DropIndex(m64v3r4np3Q(1287510), new string[] {
                m64v3r4np3Q(1287952),
                });
            DropIndex(m64v3r4np3Q(1287510), new string[] {
                m64v3r4np3Q(1287978),
                });
            DropIndex(m64v3r4np3Q(1287510), new string[] {
                m64v3r4np3Q(1287884),
                });
            DropIndex(m64v3r4np3Q(1287546), new string[] {
                m64v3r4np3Q(1287900),
                });
            DropIndex(m64v3r4np3Q(1287546), new string[] {
                m64v3r4np3Q(1288002),
                });
            DropIndex(m64v3r4np3Q(1287546), new string[] {
                m64v3r4np3Q(1288018),
                });
            DropIndex(m64v3r4np3Q(1287482), new string[] {
                m64v3r4np3Q(1048412),
                });
            DropIndex(m64v3r4np3Q(1287482), new string[] {
                m64v3r4np3Q(1048012),
                });
            DropIndex(m64v3r4np3Q(1287482), new string[] {
                m64v3r4np3Q(923874),
                });
            DropIndex(m64v3r4np3Q(1287482), new string[] {
                m64v3r4np3Q(1287938),
                });
            DropIndex(m64v3r4np3Q(1287482), new string[] {
                m64v3r4np3Q(1250078),
                });
            // These two use the overload that takes an index name instead of a column list, and
            // none of the keys above names them; they are the only indexes in this method that are
            // not tied to a dropped key column.
            DropIndex(m64v3r4np3Q(1287482), m64v3r4np3Q(1269754));
            DropIndex(m64v3r4np3Q(1287482), m64v3r4np3Q(1269710));
            // The 14 indexes of 1287448 come last, one for each of its keys removed at the start.
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(1250028),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959576),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959562),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959548),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959534),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959520),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959506),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959494),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(959482),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(1250008),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(924032),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(924018),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(922732),
                });
            DropIndex(m64v3r4np3Q(1287448), new string[] {
                m64v3r4np3Q(1287854),
                });
            // Column 1287642 is dropped from every table in this block, including each surviving
            // table that served as a principal above (921738, 921790, 921476, 922320, 1249832,
            // 921596, 1249796, 922102, 1249742, 921534). Doing this only after all keys are gone
            // means no constraint can still depend on the column when it goes.
            DropColumn(m64v3r4np3Q(1285282), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1201040), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1227580), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1248726), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1248696), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922686), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1248570), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922652), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249936), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249890), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1266234), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1266280), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1266188), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1243282), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1243244), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1243148), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1243204), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922002), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1047734), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1044412), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1036510), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1036464), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1036418), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1036372), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921832), m64v3r4np3Q(1287642));
            // Twelve tables, starting with 1052660, lose the same set of four columns, always in
            // the order 1287642, 1287696, 1287680, 1287656; a table added to this pattern should
            // follow the same order so the reverse steps stay easy to check against the upgrade.
            DropColumn(m64v3r4np3Q(1052660), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1052660), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(1052660), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(1052660), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(1052706), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922532), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922532), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(922532), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(922532), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(922480), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1285374), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922592), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922236), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922236), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(922236), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(922236), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(922320), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1036998), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1248376), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1286458), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1286430), m64v3r4np3Q(1287642));
            // Table 921738 is the only one with a different extra set: besides 1287642 it loses
            // 1287792, 1287766, 1287744 and 1287722.
            DropColumn(m64v3r4np3Q(921738), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921738), m64v3r4np3Q(1287792));
            DropColumn(m64v3r4np3Q(921738), m64v3r4np3Q(1287766));
            DropColumn(m64v3r4np3Q(921738), m64v3r4np3Q(1287744));
            DropColumn(m64v3r4np3Q(921738), m64v3r4np3Q(1287722));
            DropColumn(m64v3r4np3Q(1271818), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1255498), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1255452), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1255452), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(1255452), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(1255452), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(922446), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922284), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922284), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(922284), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(922284), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(922412), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922384), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921872), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1234152), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922214), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921960), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921918), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921918), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(921918), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(921918), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(922154), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921566), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921566), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(921566), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(921566), m64v3r4np3Q(1287656));
            // None of the six tables dropped below appears in these DropColumn calls, since
            // dropping a table removes all of its columns with it.
            DropColumn(m64v3r4np3Q(921436), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921476), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249796), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1260570), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1260570), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(1260570), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(1260570), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(1260426), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1260518), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921596), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249832), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1251248), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1251214), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922058), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922102), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(922102), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(922102), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(922102), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(1260470), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1260470), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(1260470), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(1260470), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(1260382), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249742), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1260332), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921534), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921654), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921690), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(921690), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(921690), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(921690), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(921790), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249862), m64v3r4np3Q(1287642));
            DropColumn(m64v3r4np3Q(1249862), m64v3r4np3Q(1287696));
            DropColumn(m64v3r4np3Q(1249862), m64v3r4np3Q(1287680));
            DropColumn(m64v3r4np3Q(1249862), m64v3r4np3Q(1287656));
            DropColumn(m64v3r4np3Q(1255650), m64v3r4np3Q(1287642));
            // The six tables whose keys and indexes were removed above are dropped last. 1287616
            // and 1287582 hold keys only as dependents, so they would go first even by dependency
            // order.
            DropTable(m64v3r4np3Q(1287616));
            DropTable(m64v3r4np3Q(1287582));
            // 1287510 is dropped before 1287546 and 1287482, although both held keys pointing at
            // it. This only succeeds because those keys were removed in the first block, so that
            // block must stay ahead of these DropTable calls.
            DropTable(m64v3r4np3Q(1287510));
            DropTable(m64v3r4np3Q(1287546));
            DropTable(m64v3r4np3Q(1287482));
            // 1287448 is dropped last. It is the dependent side of most of the keys and never a
            // principal, so by this point nothing in this method refers to it.
            DropTable(m64v3r4np3Q(1287448));
        }
    }
}
