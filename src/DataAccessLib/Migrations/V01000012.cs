/*
 * Adds a nullable printer reference column to the goods group table, tied by a foreign key to the
 * printer table's primary key.
 */
using System.Data.Entity.Migrations;
    
namespace DataAccessLib.Migrations
{
    public partial class V01000012 : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE [dbo].[F_GoodsGroup] ADD [FGG_FK_Printer] [int] NULL;");
            // Runs after the column is added, because the constraint refers to that column.
            Sql(@"ALTER TABLE [dbo].[F_GoodsGroup] ADD CONSTRAINT [FK_F_GoodsGroup_FGP_FK_Printer] FOREIGN KEY ([FGG_FK_Printer]) REFERENCES [dbo].[F_Printer] ([FGP_PrimaryKey]);");
        }
        
        public override void Down()
        {
        }
    }
}
