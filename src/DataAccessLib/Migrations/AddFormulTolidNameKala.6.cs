/*
 * Adds a block of ninety-five string columns to the dbo.Kalah table and removes them again on
 * rollback. The class is the migration body of a partial pair. The other half implements
 * IMigrationMetadata, giving Entity Framework the Id under which this step is recorded and a
 * Target model snapshot read from the class's embedded resources. The runner calls Up when moving
 * the database forward past this migration and Down when moving back before it. Both methods name
 * the same table and column set, so Down removes exactly what Up created, along with any values
 * stored there since.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFormulTolidNameKala : DbMigration
    {
        /// <summary>
        /// Queues one AddColumn operation per column. DbMigration only records these calls, and the
        /// runner turns the recorded list into SQL after Up returns, keeping the order written
        /// here. None of the operations checks whether a column already exists, so running this
        /// step against a table that already holds any of these names fails on that column.
        /// </summary>
        public override void Up()
        {
            // Q0 breaks the P-prefix pattern and comes first. It is still a plain string column
            // with the same 500-character limit, and Down drops it last.
            AddColumn("dbo.Kalah", "Q0", c => c.String(maxLength: 500));
            // P1 through P94 follow as one unbroken run, so counting Q0, Up adds 1 + 94 = 95
            // columns. Only maxLength is given, which leaves nullability, Unicode and default
            // value to the column builder's defaults. This migration supplies no value for rows
            // already in the table.
            AddColumn("dbo.Kalah", "P1", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P2", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P3", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P4", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P5", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P6", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P7", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P8", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P9", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P10", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P11", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P12", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P13", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P14", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P15", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P16", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P17", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P18", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P19", c => c.String(maxLength: 500));
            // Each name here pairs with an identical DropColumn in Down. Renaming one here without
            // renaming it there would leave Down trying to drop a column that Up never created.
            AddColumn("dbo.Kalah", "P20", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P21", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P22", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P23", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P24", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P25", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P26", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P27", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P28", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P29", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P30", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P31", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P32", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P33", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P34", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P35", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P36", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P37", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P38", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P39", c => c.String(maxLength: 500));
            // The lambda parameter c is the column builder that DbMigration passes in. Each call
            // builds its own column model, so repeating the same options on every line shares no
            // state between columns.
            AddColumn("dbo.Kalah", "P40", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P41", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P42", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P43", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P44", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P45", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P46", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P47", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P48", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P49", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P50", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P51", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P52", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P53", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P54", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P55", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P56", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P57", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P58", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P59", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P60", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P61", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P62", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P63", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P64", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P65", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P66", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P67", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P68", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P69", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P70", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P71", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P72", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P73", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P74", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P75", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P76", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P77", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P78", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P79", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P80", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P81", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P82", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P83", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P84", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P85", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P86", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P87", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P88", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P89", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P90", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P91", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P92", c => c.String(maxLength: 500));
            AddColumn("dbo.Kalah", "P93", c => c.String(maxLength: 500));
            // P94 is the highest index and the name Down starts from. Adding or removing a line in
            // Up needs the matching DropColumn change in Down to keep the pair reversible.
            AddColumn("dbo.Kalah", "P94", c => c.String(maxLength: 500));
        }
        
        /// <summary>
        /// Reverses Up by queuing one DropColumn per added column, walking from P94 back down to Q0
        /// in the exact mirror of Up's order. Dropping a column discards the values stored in it,
        /// so rolling back past this migration loses anything written to these 95 columns. Running
        /// Up again recreates them empty.
        /// </summary>
        public override void Down()
        {
            // Starting from the last column Up added keeps each undo step aligned with its
            // counterpart. The list must name every column from Up, or a later Up would fail when
            // it tries to add a column that was never dropped.
            DropColumn("dbo.Kalah", "P94");
            DropColumn("dbo.Kalah", "P93");
            DropColumn("dbo.Kalah", "P92");
            DropColumn("dbo.Kalah", "P91");
            DropColumn("dbo.Kalah", "P90");
            DropColumn("dbo.Kalah", "P89");
            DropColumn("dbo.Kalah", "P88");
            DropColumn("dbo.Kalah", "P87");
            DropColumn("dbo.Kalah", "P86");
            DropColumn("dbo.Kalah", "P85");
            DropColumn("dbo.Kalah", "P84");
            DropColumn("dbo.Kalah", "P83");
            DropColumn("dbo.Kalah", "P82");
            DropColumn("dbo.Kalah", "P81");
            DropColumn("dbo.Kalah", "P80");
            DropColumn("dbo.Kalah", "P79");
            DropColumn("dbo.Kalah", "P78");
            DropColumn("dbo.Kalah", "P77");
            DropColumn("dbo.Kalah", "P76");
            DropColumn("dbo.Kalah", "P75");
            DropColumn("dbo.Kalah", "P74");
            DropColumn("dbo.Kalah", "P73");
            DropColumn("dbo.Kalah", "P72");
            DropColumn("dbo.Kalah", "P71");
            DropColumn("dbo.Kalah", "P70");
            DropColumn("dbo.Kalah", "P69");
            DropColumn("dbo.Kalah", "P68");
            DropColumn("dbo.Kalah", "P67");
            DropColumn("dbo.Kalah", "P66");
            DropColumn("dbo.Kalah", "P65");
            DropColumn("dbo.Kalah", "P64");
            DropColumn("dbo.Kalah", "P63");
            DropColumn("dbo.Kalah", "P62");
            DropColumn("dbo.Kalah", "P61");
            DropColumn("dbo.Kalah", "P60");
            DropColumn("dbo.Kalah", "P59");
            DropColumn("dbo.Kalah", "P58");
            DropColumn("dbo.Kalah", "P57");
            DropColumn("dbo.Kalah", "P56");
            DropColumn("dbo.Kalah", "P55");
            DropColumn("dbo.Kalah", "P54");
            // Like Up, Down only records operations; the runner executes them in this listed order
            // once the method returns.
            DropColumn("dbo.Kalah", "P53");
            DropColumn("dbo.Kalah", "P52");
            DropColumn("dbo.Kalah", "P51");
            DropColumn("dbo.Kalah", "P50");
            DropColumn("dbo.Kalah", "P49");
            DropColumn("dbo.Kalah", "P48");
            DropColumn("dbo.Kalah", "P47");
            DropColumn("dbo.Kalah", "P46");
            DropColumn("dbo.Kalah", "P45");
            DropColumn("dbo.Kalah", "P44");
            DropColumn("dbo.Kalah", "P43");
            DropColumn("dbo.Kalah", "P42");
            DropColumn("dbo.Kalah", "P41");
            DropColumn("dbo.Kalah", "P40");
            DropColumn("dbo.Kalah", "P39");
            DropColumn("dbo.Kalah", "P38");
            DropColumn("dbo.Kalah", "P37");
            DropColumn("dbo.Kalah", "P36");
            DropColumn("dbo.Kalah", "P35");
            DropColumn("dbo.Kalah", "P34");
            DropColumn("dbo.Kalah", "P33");
            DropColumn("dbo.Kalah", "P32");
            DropColumn("dbo.Kalah", "P31");
            DropColumn("dbo.Kalah", "P30");
            DropColumn("dbo.Kalah", "P29");
            DropColumn("dbo.Kalah", "P28");
            DropColumn("dbo.Kalah", "P27");
            DropColumn("dbo.Kalah", "P26");
            DropColumn("dbo.Kalah", "P25");
            DropColumn("dbo.Kalah", "P24");
            DropColumn("dbo.Kalah", "P23");
            DropColumn("dbo.Kalah", "P22");
            DropColumn("dbo.Kalah", "P21");
            DropColumn("dbo.Kalah", "P20");
            DropColumn("dbo.Kalah", "P19");
            DropColumn("dbo.Kalah", "P18");
            DropColumn("dbo.Kalah", "P17");
            DropColumn("dbo.Kalah", "P16");
            DropColumn("dbo.Kalah", "P15");
            DropColumn("dbo.Kalah", "P14");
            DropColumn("dbo.Kalah", "P13");
            DropColumn("dbo.Kalah", "P12");
            DropColumn("dbo.Kalah", "P11");
            DropColumn("dbo.Kalah", "P10");
            DropColumn("dbo.Kalah", "P9");
            DropColumn("dbo.Kalah", "P8");
            DropColumn("dbo.Kalah", "P7");
            DropColumn("dbo.Kalah", "P6");
            DropColumn("dbo.Kalah", "P5");
            DropColumn("dbo.Kalah", "P4");
            DropColumn("dbo.Kalah", "P3");
            DropColumn("dbo.Kalah", "P2");
            DropColumn("dbo.Kalah", "P1");
            // Q0 is dropped last because it was added first. After this call, dbo.Kalah has none
            // of the columns this migration introduced.
            DropColumn("dbo.Kalah", "Q0");
        }
    }
}
