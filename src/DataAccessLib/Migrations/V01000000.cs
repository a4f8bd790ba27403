/*
 * Rolls back a database schema step for Entity Framework 6 migrations. Up is empty, so applying
 * this migration changes nothing. Down removes six tables and everything tied to them, in this
 * order: foreign keys first, then indexes, then three columns on other tables, then the tables.
 * Every table and column name comes from passing an integer key to m64v3r4np3Q, and calls with the
 * same key name the same object. Implementing IMigrationMetadata is how EF identifies the
 * migration and finds its stored model.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    using QHrhyeaQ1RiMrcKS9F;
    using static QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2;

    public sealed partial class V01000000 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Empty, so moving the database forward to this migration runs no statements, yet Down
        /// still expects the six tables, their constraints and indexes, and the three columns to
        /// exist.
        /// </summary>
        public override void Up()
        {
        }

        /// <summary>
        /// Each base call only queues an operation, and EF runs them in call order when
        /// downgrading. None of the drops is conditional, so an object that is already gone makes
        /// its generated statement fail. Constraints go before indexes and tables, because a table
        /// still referenced by a live foreign key cannot be dropped.
        /// </summary>
        public override void Down()
        {
            // The three-string overload takes the dependent table, the dependent column and the
            // principal table, with the principal's key as the target. EF builds the constraint
            // name from these, so they must match the names used when the key was created. These
            // thirteen calls remove the outgoing keys of the table keyed 1260332.
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(924032), m64v3r4np3Q(921476));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959482), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959494), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            // The table keyed 1260332 points at two of the other dropped tables: key 1260426
            // through column 1265914 here, and key 1260382 through column 1265940 two lines down.
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(1265914), m64v3r4np3Q(1260426));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(1250028), m64v3r4np3Q(1249832));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(922732), m64v3r4np3Q(921596));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(1265940), m64v3r4np3Q(1260382));
            // The same pattern repeats for the table keyed 1260382. It has the same eight columns
            // into 921790, plus the keys to 921476, 1249832 and 921596. Its links to 1260426 and
            // 1260470 are dropped further down.
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(924032), m64v3r4np3Q(921476));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959482), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959494), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(1250028), m64v3r4np3Q(1249832));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(922732), m64v3r4np3Q(921596));
            // Outgoing keys of the table keyed 1260518. Its remaining keys to 1249832, 921596,
            // 1260382, 1249742 and 921534 follow later, at 77 to 81.
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(924032), m64v3r4np3Q(921476));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959482), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959494), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(1265914), m64v3r4np3Q(1260426));
            // Outgoing keys of the table keyed 1260426, first the shared group into 921476 and
            // 921790.
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(924032), m64v3r4np3Q(921476));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959482), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959494), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(923746), m64v3r4np3Q(1260570));
            // The table keyed 1260570 has only six of the eight columns into 921790; 959482 and
            // 959494 are absent. It adds 1250078 into 1249796 and three more columns (1048412,
            // 923584, 1048070) into 921790.
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(1250078), m64v3r4np3Q(1249796));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(1048412), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(923584), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260570), m64v3r4np3Q(1048070), m64v3r4np3Q(921790));
            // The rest of 1260426's keys are dropped here, after the 1260570 group rather than
            // beside its others. Each call removes a separate constraint, so the order inside the
            // foreign-key block does not change the result.
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(1250028), m64v3r4np3Q(1249832));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(922732), m64v3r4np3Q(921596));
            // Removes the link from 1260382 to 1260426 through column 1265966. That is a different
            // column from the 1265914 that 1260332 and 1260518 use for the same principal.
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(1265966), m64v3r4np3Q(1260426));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(1250008), m64v3r4np3Q(1249742));
            base.DropForeignKey(m64v3r4np3Q(1260426), m64v3r4np3Q(924018), m64v3r4np3Q(921534));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(1250028), m64v3r4np3Q(1249832));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(922732), m64v3r4np3Q(921596));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(1265940), m64v3r4np3Q(1260382));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(1250008), m64v3r4np3Q(1249742));
            base.DropForeignKey(m64v3r4np3Q(1260518), m64v3r4np3Q(924018), m64v3r4np3Q(921534));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(923746), m64v3r4np3Q(1260470));
            // The table keyed 1260470 mirrors 1260570 exactly: the same six columns into 921790,
            // 1250078 into 1249796, and 1048412, 923584 and 1048070 into 921790.
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959520), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959548), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959576), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959506), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959534), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(959562), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(1250078), m64v3r4np3Q(1249796));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(1048412), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(923584), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260470), m64v3r4np3Q(1048070), m64v3r4np3Q(921790));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(1250008), m64v3r4np3Q(1249742));
            base.DropForeignKey(m64v3r4np3Q(1260382), m64v3r4np3Q(924018), m64v3r4np3Q(921534));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(1250008), m64v3r4np3Q(1249742));
            base.DropForeignKey(m64v3r4np3Q(1260332), m64v3r4np3Q(924018), m64v3r4np3Q(921534));
            // DropIndex takes the table and its column list and derives the index name from the
            // column names. Each index here is on a single column, and in every case that column
            // is also a foreign-key column of the same table. These ten calls clear the indexes of
            // 1260570, one per foreign key dropped for it above.
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(1048070) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(923584) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(1048412) });
            base.DropIndex(m64v3r4np3Q(1260570), new string[] { m64v3r4np3Q(1250078) });
            // Fourteen single-column indexes on 1260426. Together they match its fourteen
            // foreign-key columns, 923746 included.
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(1250028) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959494) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(959482) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(1250008) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(924032) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(924018) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(922732) });
            base.DropIndex(m64v3r4np3Q(1260426), new string[] { m64v3r4np3Q(923746) });
            // Fifteen indexes on 1260518, covering both 1265940 and 1265914, the columns that
            // point at the other dropped tables.
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(1250028) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959494) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(959482) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(1250008) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(924032) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(924018) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(922732) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(1265940) });
            base.DropIndex(m64v3r4np3Q(1260518), new string[] { m64v3r4np3Q(1265914) });
            // The ten indexes of 1260470, the same column set as 1260570.
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(1048070) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(923584) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(1048412) });
            base.DropIndex(m64v3r4np3Q(1260470), new string[] { m64v3r4np3Q(1250078) });
            // Fifteen indexes on 1260382. They include 1265966 and 923746, its links to 1260426
            // and 1260470.
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(1250028) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959494) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(959482) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(1250008) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(924032) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(924018) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(922732) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(1265966) });
            base.DropIndex(m64v3r4np3Q(1260382), new string[] { m64v3r4np3Q(923746) });
            // Fifteen indexes on 1260332, matching the fifteen foreign keys dropped for it at the
            // top of the method.
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(1250028) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959576) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959562) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959548) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959534) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959520) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959506) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959494) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(959482) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(1250008) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(924032) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(924018) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(922732) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(1265940) });
            base.DropIndex(m64v3r4np3Q(1260332), new string[] { m64v3r4np3Q(1265914) });
            // The column keyed 1261356 is removed from two different tables, 922284 and 922102.
            // These three column drops touch tables that survive the rollback.
            base.DropColumn(m64v3r4np3Q(922284), m64v3r4np3Q(1261356));
            base.DropColumn(m64v3r4np3Q(922102), m64v3r4np3Q(1261356));
            // 921790 is the principal for many of the keys dropped above, and this removes a
            // different column, 1261332, from it. Those keys point at its key column, not at this
            // one.
            base.DropColumn(m64v3r4np3Q(921790), m64v3r4np3Q(1261332));
            // With every foreign key among the six tables already gone, they can be dropped in
            // this order without a constraint blocking any of them.
            base.DropTable(m64v3r4np3Q(1260570));
            base.DropTable(m64v3r4np3Q(1260426));
            base.DropTable(m64v3r4np3Q(1260518));
            base.DropTable(m64v3r4np3Q(1260470));
            base.DropTable(m64v3r4np3Q(1260382));
            // Dropped last, although it is a dependent of 1260382 and 1260426; this works only
            // because its keys were removed first.
            base.DropTable(m64v3r4np3Q(1260332));
        }
    }
}
