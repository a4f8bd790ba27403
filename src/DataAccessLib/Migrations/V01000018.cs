namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class V01000018 : DbMigration
    {
        /// <summary>
        /// Adds the column as nullable, then copies CustomerCode into existing rows. Rows whose
        /// CustomerCode is null stay null.
        /// </summary>
        public override void Up()
        {
            // ابتدا ستون را به صورت nullable اضافه می‌کنیم
            AddColumn("dbo.MF_Customer", "CustomerCodeEqtesad", c => c.String(maxLength: 500));
            
            // سپس مقادیر را برای رکوردهای موجود تنظیم می‌کنیم
            Sql(@"
                UPDATE [dbo].[MF_Customer]
                SET [CustomerCodeEqtesad] = CustomerCode
                WHERE [CustomerCodeEqtesad] IS NULL;
            ");
        }
        
        public override void Down()
        {
            // Dropping the column discards the copied codes. Running Up again copies them afresh.
            DropColumn("dbo.MF_Customer", "CustomerCodeEqtesad");
        }
    }
}
