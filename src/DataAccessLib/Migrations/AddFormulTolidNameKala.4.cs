namespace DataAccessLib.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class AddFormulTolidNameKala : DbMigration, IMigrationMetadata {
        public override void Up() {
            // String() with no maxLength gives nvarchar(max); it is nullable, so existing rows
            // hold NULL.
            AddColumn("dbo.tbl_Kala", "FormulTolidNameKala", c => c.String());
        }
        
        public override void Down() {
            DropColumn("dbo.tbl_Kala", "FormulTolidNameKala");
        }
    }
}
