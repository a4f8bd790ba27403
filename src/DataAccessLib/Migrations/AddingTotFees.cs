/*
 * Adds the same set of non-nullable decimal(25, 5) money columns to sixteen tables:
 * MustPayBeforeEmployAmount, TotIssueCost and TotSumCost on every table, and
 * AnbarServiceAvarezCost on eight of them. Up records one AddColumn per table and column, then a
 * run of Sql calls whose text lies wholly inside T-SQL block comments. Down records one DropColumn
 * for each column Up adds, in reverse order. Entity Framework's migrator calls Up or Down, while
 * the other half of this partial class supplies the migration Id and the resource-stored model
 * snapshot that the migrator compares against.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddingTotFees : DbMigration
    {
        /// <summary>
        /// Calls here only queue operations. EF6 turns them into SQL in the order they were queued
        /// when the migration is applied, so every AddColumn below reaches the database before the
        /// Sql batches that follow.
        /// </summary>
        public override void Up()
        {
            // Every column in Up has the same shape: not nullable, precision 25, scale 5. On SQL
            // Server that is decimal(25, 5), which holds at most 20 digits before the point and 5
            // after, so 12345.67891 fits exactly and the largest magnitude is
            // 99999999999999999999.99999. Because the column is NOT NULL and no default is given,
            // EF6's SQL Server generator supplies the type's CLR default, so existing rows get 0.
            AddColumn("dbo.CostomerIssedServiceGivens", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // Column names are plain strings and must match the entity properties that the model
            // snapshot records, or the model and the schema disagree.
            AddColumn("dbo.CostomerIssedServiceGivens", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceGivens", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperatorMastKargs", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperatorMastKargs", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperatorMastKargs", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // From here each CostumerIssuedOperator table also gets AnbarServiceAvarezCost, for
            // four columns in all. Down drops all four, so a column added here needs a matching
            // DropColumn there.
            AddColumn("dbo.CostumerIssuedOperators", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperators", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperators", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperators", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastAnds", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastAnds", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // The order of columns within a table does not affect the result, because each
            // AddColumn is a separate ALTER TABLE on the same table.
            AddColumn("dbo.CostumerIssuedOperatorMastAnds", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastAnds", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastKargs", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastKargs", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastKargs", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerIssuedOperatorMastKargs", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // Table names, including the dbo schema prefix, go to SQL Server exactly as written,
            // and Down repeats each string verbatim. Renaming one here without the same change in
            // Down leaves Down dropping from a different table.
            AddColumn("dbo.CostumerOrderAppareyEmployForMoB", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMoB", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMoB", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // This table and the one before it get only the three shared columns.
            AddColumn("dbo.CostumerOrderAppareyEmployForMoBs", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMoBs", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMoBs", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // This table gets all four columns, AnbarServiceAvarezCost included, unlike the two
            // tables just above.
            AddColumn("dbo.CostumerOrderAppareyEmployForMob", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMob", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMob", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyEmployForMob", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // IssueForMods takes the three shared columns only, like IssueForMastKargs before it.
            AddColumn("dbo.CostumerOrderAppareyIssueForMods", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMods", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMods", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssuesFor", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssuesFor", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssuesFor", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssuesFor", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueses", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueses", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueses", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueses", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // The two CostomerIssedServiceOperator tables near the end of the list take only the
            // three shared columns, matching the first two tables in Up.
            AddColumn("dbo.CostomerIssedServiceOperators", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperators", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperators", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // Down drops exactly these three columns from this table and nothing more.
            AddColumn("dbo.CostomerIssedServiceOperatorMastAnds", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperatorMastAnds", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostomerIssedServiceOperatorMastAnds", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "AnbarServiceAvarezCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "MustPayBeforeEmployAmount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "TotIssueCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "TotSumCost", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            Sql(@"
/*
ALTER TABLE CostomerIssedServiceGivens add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE CostomerIssedServiceGivens add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE CostomerIssedServiceGivens add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // From here the commented ALTER text qualifies tables as [dbo].[name], the same schema
            // the AddColumn calls target.
            Sql(@"
/*
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastKargs] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastKargs] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastKargs] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // The commented text here also names AnbarIssueCost and AnbarAssemblyCost. No
            // AddColumn in this migration creates them and Down never drops them; of the three,
            // only AnbarServiceAvarezCost reaches the schema, through the AddColumn calls above.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperators] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperators] add [AnbarIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperators] add [AnbarAssemblyCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [AnbarIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [AnbarAssemblyCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [AnbarIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [AnbarAssemblyCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoB] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoB] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoB] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // Like the others, this batch repeats in comment text the three columns the AddColumn
            // calls already added to this table.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoBs] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoBs] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMoBs] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMob] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMob] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMob] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKarg] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKarg] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKarg] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // The singular and plural MastKarg tables each get their own batch here, just as each
            // gets its own AddColumn calls.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKargs] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKargs] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKargs] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMods] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMods] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMods] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssuesFor] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssuesFor] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssuesFor] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueses] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueses] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueses] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // The two CostomerIssedServiceOperator batches cover the same three columns added to
            // those tables above.
            Sql(@"
/*
ALTER TABLE [dbo].[CostomerIssedServiceOperators] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperators] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperators] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastAnds] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastAnds] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostomerIssedServiceOperatorMastAnds] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // This batch lists the same four columns that the AddColumn calls add to this table,
            // but as comment text it has no effect on the schema.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastAnds] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastAnds] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastAnds] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastAnds] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // The single-column batches from here repeat AnbarServiceAvarezCost for the eight
            // tables that take it in Up, again wholly within comment markers.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperators] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyEmployForMob] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastKarg] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssuesFor] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueses] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerOrderAppareyIssueForMastAnds] add [AnbarServiceAvarezCost] [decimal](25, 5) NOT NULL;
*/");
            // The last three batches list the three shared columns for the CostumerIssuedOperator
            // tables, whose four AddColumn calls each already cover them.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperators] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperators] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperators] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            // Deleting any of these batches leaves the schema Up produces unchanged.
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastAnds] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
            Sql(@"
/*
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [MustPayBeforeEmployAmount] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [TotIssueCost] [decimal](25, 5) NOT NULL;
ALTER TABLE [dbo].[CostumerIssuedOperatorMastKargs] add [TotSumCost] [decimal](25, 5) NOT NULL;
*/");
        }
        
        /// <summary>
        /// Reverses Up by dropping each of the 56 columns it adds, walking the tables in reverse
        /// order and each table's columns from TotSumCost back to the first one added. Any data
        /// held in these columns is lost. The Sql batches in Up have no counterpart here because
        /// they alter nothing.
        /// </summary>
        public override void Down()
        {
            // Tables that got AnbarServiceAvarezCost lose four columns and the others lose three.
            // For example, CostomerIssedServiceOperatorMastAnds below loses only three because Up
            // added only three there.
            DropColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastAnds", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastAnds", "TotSumCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastAnds", "TotIssueCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastAnds", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostomerIssedServiceOperators", "TotSumCost");
            DropColumn("dbo.CostomerIssedServiceOperators", "TotIssueCost");
            DropColumn("dbo.CostomerIssedServiceOperators", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueses", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssueses", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssueses", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueses", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostumerOrderAppareyIssuesFor", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssuesFor", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssuesFor", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssuesFor", "AnbarServiceAvarezCost");
            // The counts per table here must equal those in Up; IssueForMods, for example, had
            // three columns added and has three dropped.
            DropColumn("dbo.CostumerOrderAppareyIssueForMods", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMods", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMods", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKargs", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyIssueForMastKarg", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMob", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMob", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMob", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyEmployForMob", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoBs", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoBs", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoBs", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoB", "TotSumCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoB", "TotIssueCost");
            DropColumn("dbo.CostumerOrderAppareyEmployForMoB", "MustPayBeforeEmployAmount");
            // EF6's SQL Server generator first emits a step that drops any default constraint on
            // the column, then the column itself. This matters because Up's NOT NULL columns were
            // created with a default. Dropping a column that is not present fails on SQL Server,
            // so Down relies on Up having run in full.
            DropColumn("dbo.CostumerIssuedOperatorMastKargs", "TotSumCost");
            DropColumn("dbo.CostumerIssuedOperatorMastKargs", "TotIssueCost");
            DropColumn("dbo.CostumerIssuedOperatorMastKargs", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerIssuedOperatorMastKargs", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostumerIssuedOperatorMastAnds", "TotSumCost");
            DropColumn("dbo.CostumerIssuedOperatorMastAnds", "TotIssueCost");
            DropColumn("dbo.CostumerIssuedOperatorMastAnds", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerIssuedOperatorMastAnds", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostumerIssuedOperators", "TotSumCost");
            DropColumn("dbo.CostumerIssuedOperators", "TotIssueCost");
            DropColumn("dbo.CostumerIssuedOperators", "MustPayBeforeEmployAmount");
            DropColumn("dbo.CostumerIssuedOperators", "AnbarServiceAvarezCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastKargs", "TotSumCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastKargs", "TotIssueCost");
            DropColumn("dbo.CostomerIssedServiceOperatorMastKargs", "MustPayBeforeEmployAmount");
            // The first table in Up is the last one here, which completes the reverse of Up's
            // order.
            DropColumn("dbo.CostomerIssedServiceGivens", "TotSumCost");
            DropColumn("dbo.CostomerIssedServiceGivens", "TotIssueCost");
            DropColumn("dbo.CostomerIssedServiceGivens", "MustPayBeforeEmployAmount");
        }
    }
}
