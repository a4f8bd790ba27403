/*
 * Adds the same four columns to twelve tables, empties each table, and then puts two unique
 * indexes on each of them; Down removes those indexes and columns again. Up works table by table,
 * adding a bigint and an int column that are both required, plus two optional strings of up to 50
 * characters, and truncates the table straight after. Index creation waits until every table has
 * been emptied. Entity Framework runs these queued operations in the order written, and pairs the
 * class with the migration Id and target model that the other half of the partial class reads from
 * its resources.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000005 : DbMigration
    {
        /// <summary>
        /// Each table gets the same block of steps: four AddColumn calls followed by a TRUNCATE.
        /// The twelve CreateIndex calls for the composite key and the twelve for ScaleModle come
        /// only after all twelve tables are empty, so no index is built over old rows.
        /// </summary>
        public override void Up()
        {
            // DelimiterChar is a required bigint and Code a required int, while ScaleModle and
            // Type are nullable strings capped at 50 characters. Rows that already exist would all
            // receive one shared value in each new column.
            AddColumn("dbo.SettingInputs", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.SettingInputs", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.SettingInputs", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.SettingInputs", "Type", c => c.String(maxLength: 50));
            
            // Emptying the table is what lets the unique indexes further down be created. If rows
            // were left in place, they would all share the same DelimiterChar, Code and ScaleModle
            // values, and building the index would fail on the duplicates. Every row in the table
            // is deleted. SQL Server rejects TRUNCATE TABLE on a table that another table's
            // foreign key references, so the migration would stop here in that case.
            Sql("TRUNCATE TABLE [SettingInputs]");
            
            // SettingOutputs follows the same pattern: the four columns are added first and the
            // table is emptied before any index touches it.
            AddColumn("dbo.SettingOutputs", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.SettingOutputs", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.SettingOutputs", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.SettingOutputs", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [SettingOutputs]");
            
            // RealScaleSettings gets the same four columns and the same truncation, so its indexes
            // can later be built on an empty table.
            AddColumn("dbo.RealScaleSettings", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.RealScaleSettings", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.RealScaleSettings", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.RealScaleSettings", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [RealScaleSettings]");
            
            AddColumn("dbo.RealScaleWeights", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.RealScaleWeights", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.RealScaleWeights", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.RealScaleWeights", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [RealScaleWeights]");
            
            // ScaleSettings is changed exactly like the tables above. Keep the AddColumn calls
            // ahead of the TRUNCATE so that the new columns exist before the table is cleared.
            AddColumn("dbo.ScaleSettings", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.ScaleSettings", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.ScaleSettings", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.ScaleSettings", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [ScaleSettings]");
            
            AddColumn("dbo.KeyboardItemSettings", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.KeyboardItemSettings", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.KeyboardItemSettings", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.KeyboardItemSettings", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [KeyboardItemSettings]");
            
            // Table07 through Table12 get exactly the same columns and the same truncation as the
            // named tables above.
            AddColumn("dbo.Table07", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table07", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table07", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table07", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table07]");
            
            AddColumn("dbo.Table08", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table08", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table08", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table08", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table08]");
            
            AddColumn("dbo.Table09", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table09", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table09", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table09", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table09]");
            
            // Table10 receives the identical set of four columns, and the statement below clears
            // it.
            AddColumn("dbo.Table10", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table10", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table10", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table10", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table10]");
            
            AddColumn("dbo.Table11", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table11", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table11", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table11", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table11]");
            
            // Table12 is the last table to be extended and emptied. After its TRUNCATE, all twelve
            // tables hold no rows, and only then do the index steps begin.
            AddColumn("dbo.Table12", "DelimiterChar", c => c.Long(nullable: false));
            AddColumn("dbo.Table12", "Code", c => c.Int(nullable: false));
            AddColumn("dbo.Table12", "ScaleModle", c => c.String(maxLength: 50));
            AddColumn("dbo.Table12", "Type", c => c.String(maxLength: 50));
            
            Sql("TRUNCATE TABLE [Table12]");
            
            //Index
            
            CreateIndex("dbo.SettingInputs", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_SettingInputs_DelimiterChar_Code");
            // The composite index above and this single-column index are separate constraints. For
            // example, rows with (DelimiterChar 10, Code 1) and (10, 2) may coexist, but a second
            // (10, 1) is refused. Independently, no two rows may carry the same ScaleModle value,
            // even when their DelimiterChar and Code differ.
            CreateIndex("dbo.SettingInputs", "ScaleModle", unique: true, name: "IX_SettingInputs_ScaleModle");
            // Index names follow the pattern IX_, then the table, then the columns. Down drops
            // each index by this exact name, so renaming an index here needs the same change in
            // Down.
            CreateIndex("dbo.SettingOutputs", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_SettingOutputs_DelimiterChar_Code");
            CreateIndex("dbo.SettingOutputs", "ScaleModle", unique: true, name: "IX_SettingOutputs_ScaleModle");
            CreateIndex("dbo.RealScaleSettings", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_RealScaleSettings_DelimiterChar_Code");
            CreateIndex("dbo.RealScaleSettings", "ScaleModle", unique: true, name: "IX_RealScaleSettings_ScaleModle");
            CreateIndex("dbo.RealScaleWeights", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_RealScaleWeights_DelimiterChar_Code");
            CreateIndex("dbo.RealScaleWeights", "ScaleModle", unique: true, name: "IX_RealScaleWeights_ScaleModle");
            CreateIndex("dbo.ScaleSettings", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_ScaleSettings_DelimiterChar_Code");
            CreateIndex("dbo.ScaleSettings", "ScaleModle", unique: true, name: "IX_ScaleSettings_ScaleModle");
            CreateIndex("dbo.KeyboardItemSettings", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_KeyboardItemSettings_DelimiterChar_Code");
            CreateIndex("dbo.KeyboardItemSettings", "ScaleModle", unique: true, name: "IX_KeyboardItemSettings_ScaleModle");
            // Table07 through Table12 get the same pair of unique indexes as the named tables,
            // each built on a table that is empty at this point.
            CreateIndex("dbo.Table07", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table07_DelimiterChar_Code");
            CreateIndex("dbo.Table07", "ScaleModle", unique: true, name: "IX_Table07_ScaleModle");
            CreateIndex("dbo.Table08", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table08_DelimiterChar_Code");
            CreateIndex("dbo.Table08", "ScaleModle", unique: true, name: "IX_Table08_ScaleModle");
            CreateIndex("dbo.Table09", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table09_DelimiterChar_Code");
            CreateIndex("dbo.Table09", "ScaleModle", unique: true, name: "IX_Table09_ScaleModle");
            CreateIndex("dbo.Table10", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table10_DelimiterChar_Code");
            CreateIndex("dbo.Table10", "ScaleModle", unique: true, name: "IX_Table10_ScaleModle");
            CreateIndex("dbo.Table11", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table11_DelimiterChar_Code");
            CreateIndex("dbo.Table11", "ScaleModle", unique: true, name: "IX_Table11_ScaleModle");
            CreateIndex("dbo.Table12", new[] { "DelimiterChar", "Code" }, unique: true, name: "IX_Table12_DelimiterChar_Code");
            // This is the last index. Because every table was truncated earlier in Up, all of
            // these CreateIndex calls run against empty tables and cannot fail on existing
            // duplicates.
            CreateIndex("dbo.Table12", "ScaleModle", unique: true, name: "IX_Table12_ScaleModle");
            
        }
        
        /// <summary>
        /// Down walks the tables in the reverse order of Up and drops every index before any column
        /// is removed.
        /// </summary>
        public override void Down()
        {
            // The indexes must go first because SQL Server refuses to drop a column that an index
            // still depends on. Dropping a column before its indexes would make Down fail partway
            // through.
            DropIndex("dbo.Table12", "IX_Table12_ScaleModle");
            DropIndex("dbo.Table12", "IX_Table12_DelimiterChar_Code");
            DropIndex("dbo.Table11", "IX_Table11_ScaleModle");
            DropIndex("dbo.Table11", "IX_Table11_DelimiterChar_Code");
            DropIndex("dbo.Table10", "IX_Table10_ScaleModle");
            DropIndex("dbo.Table10", "IX_Table10_DelimiterChar_Code");
            DropIndex("dbo.Table09", "IX_Table09_ScaleModle");
            DropIndex("dbo.Table09", "IX_Table09_DelimiterChar_Code");
            DropIndex("dbo.Table08", "IX_Table08_ScaleModle");
            DropIndex("dbo.Table08", "IX_Table08_DelimiterChar_Code");
            DropIndex("dbo.Table07", "IX_Table07_ScaleModle");
            DropIndex("dbo.Table07", "IX_Table07_DelimiterChar_Code");
            DropIndex("dbo.KeyboardItemSettings", "IX_KeyboardItemSettings_ScaleModle");
            DropIndex("dbo.KeyboardItemSettings", "IX_KeyboardItemSettings_DelimiterChar_Code");
            DropIndex("dbo.ScaleSettings", "IX_ScaleSettings_ScaleModle");
            DropIndex("dbo.ScaleSettings", "IX_ScaleSettings_DelimiterChar_Code");
            DropIndex("dbo.RealScaleWeights", "IX_RealScaleWeights_ScaleModle");
            DropIndex("dbo.RealScaleWeights", "IX_RealScaleWeights_DelimiterChar_Code");
            DropIndex("dbo.RealScaleSettings", "IX_RealScaleSettings_ScaleModle");
            DropIndex("dbo.RealScaleSettings", "IX_RealScaleSettings_DelimiterChar_Code");
            DropIndex("dbo.SettingOutputs", "IX_SettingOutputs_ScaleModle");
            DropIndex("dbo.SettingOutputs", "IX_SettingOutputs_DelimiterChar_Code");
            DropIndex("dbo.SettingInputs", "IX_SettingInputs_ScaleModle");
            DropIndex("dbo.SettingInputs", "IX_SettingInputs_DelimiterChar_Code");
            // Dropping a column discards whatever values it held. The rows that Up deleted with
            // TRUNCATE are not brought back, so after Down each table holds only rows written
            // after Up ran.
            DropColumn("dbo.Table12", "Type");
            DropColumn("dbo.Table12", "ScaleModle");
            DropColumn("dbo.Table12", "Code");
            DropColumn("dbo.Table12", "DelimiterChar");
            DropColumn("dbo.Table11", "Type");
            DropColumn("dbo.Table11", "ScaleModle");
            DropColumn("dbo.Table11", "Code");
            DropColumn("dbo.Table11", "DelimiterChar");
            DropColumn("dbo.Table10", "Type");
            DropColumn("dbo.Table10", "ScaleModle");
            DropColumn("dbo.Table10", "Code");
            DropColumn("dbo.Table10", "DelimiterChar");
            DropColumn("dbo.Table09", "Type");
            DropColumn("dbo.Table09", "ScaleModle");
            DropColumn("dbo.Table09", "Code");
            DropColumn("dbo.Table09", "DelimiterChar");
            DropColumn("dbo.Table08", "Type");
            DropColumn("dbo.Table08", "ScaleModle");
            DropColumn("dbo.Table08", "Code");
            DropColumn("dbo.Table08", "DelimiterChar");
            DropColumn("dbo.Table07", "Type");
            DropColumn("dbo.Table07", "ScaleModle");
            DropColumn("dbo.Table07", "Code");
            DropColumn("dbo.Table07", "DelimiterChar");
            // KeyboardItemSettings loses the same four columns as the other tables. Its two
            // indexes on these columns were already dropped above.
            DropColumn("dbo.KeyboardItemSettings", "Type");
            DropColumn("dbo.KeyboardItemSettings", "ScaleModle");
            DropColumn("dbo.KeyboardItemSettings", "Code");
            DropColumn("dbo.KeyboardItemSettings", "DelimiterChar");
            DropColumn("dbo.ScaleSettings", "Type");
            DropColumn("dbo.ScaleSettings", "ScaleModle");
            DropColumn("dbo.ScaleSettings", "Code");
            DropColumn("dbo.ScaleSettings", "DelimiterChar");
            DropColumn("dbo.RealScaleWeights", "Type");
            DropColumn("dbo.RealScaleWeights", "ScaleModle");
            DropColumn("dbo.RealScaleWeights", "Code");
            DropColumn("dbo.RealScaleWeights", "DelimiterChar");
            DropColumn("dbo.RealScaleSettings", "Type");
            DropColumn("dbo.RealScaleSettings", "ScaleModle");
            DropColumn("dbo.RealScaleSettings", "Code");
            DropColumn("dbo.RealScaleSettings", "DelimiterChar");
            DropColumn("dbo.SettingOutputs", "Type");
            DropColumn("dbo.SettingOutputs", "ScaleModle");
            DropColumn("dbo.SettingOutputs", "Code");
            DropColumn("dbo.SettingOutputs", "DelimiterChar");
            // SettingInputs was the first table extended in Up and is the last one reverted here.
            // After these four drops, every table has its earlier set of columns again, though not
            // its earlier contents.
            DropColumn("dbo.SettingInputs", "Type");
            DropColumn("dbo.SettingInputs", "ScaleModle");
            DropColumn("dbo.SettingInputs", "Code");
            DropColumn("dbo.SettingInputs", "DelimiterChar");
        }
    }
}
