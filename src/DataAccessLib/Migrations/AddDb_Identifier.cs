/*
 * Moves several tables to a new schema shape: Up drops a view and the Ghest_Id link from
 * Out_EntryAnbar, adds nullable Id columns to nine tables plus a Description_Id link on
 * Description_mFile, and then runs a few SQL comment statements. Down reverses the schema changes
 * in the opposite order.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDb_Identifier : DbMigration
    {
        public override void Up()
        {
            // IF EXISTS lets Up run whether or not the view is present; Down never recreates it.
            Sql("IF EXISTS(SELECT 1 FROM sys.views WHERE name='Search_ShowMosataat' AND type = 'V') DROP VIEW [dbo].[Search_ShowMosataat]");
            // The foreign key and then its index must go before the column can be dropped.
            DropForeignKey("dbo.Out_EntryAnbar", "Ghest_Id", "dbo.Ghest_TasfyehMonfaali");
            DropIndex("dbo.Out_EntryAnbar", new[] { "Ghest_Id" });
            AddColumn("dbo.Project", "Id", c => c.Long());
            AddColumn("dbo.Out_EntryAnbar", "Id", c => c.Long());
            AddColumn("dbo.Out_EntryToc", "Id", c => c.Long());
            AddColumn("dbo.Out_EntryTable", "Id", c => c.Long());
            AddColumn("dbo.Description", "Id", c => c.Long());
            AddColumn("dbo.Nosakhe_Out_DetailAnbar", "Id", c => c.Long());
            AddColumn("dbo.Description_mFile", "Description_Id", c => c.Long());
            AddColumn("dbo.Reshte", "Id", c => c.Long());
            AddColumn("dbo.Maghsad_Harkat_Bank", "Id", c => c.Long());
            AddColumn("dbo.InitialInventory", "Id", c => c.Long());
            CreateIndex("dbo.Description_mFile", "Description_Id");
            // Description_Id gets its own index first, then links to Ghest_TasfyehMonfaali.Id.
            AddForeignKey("dbo.Description_mFile", "Description_Id", "dbo.Ghest_TasfyehMonfaali", "Id");
            // Dropping this column discards its values, so Down cannot bring them back.
            DropColumn("dbo.Out_EntryAnbar", "Ghest_Id");
            Sql("/* AddDb_Identifierz */");
            Sql("/* Migrate_Out_EntryAnbar */");
            Sql("/* Migrate_Out_EntryToc */");
            Sql("/* Migrate_Out_EntryTable */");
            Sql("/* Migrate_EnableForeignKeys */");
        }
        
        /// <summary>
        /// Undoes Up's schema changes in reverse order but restores no dropped data.
        /// </summary>
        public override void Down()
        {
            // Ghest_Id returns as a nullable, empty column; its index and key are added only after
            // the other columns are removed.
            AddColumn("dbo.Out_EntryAnbar", "Ghest_Id", c => c.Long());
            DropForeignKey("dbo.Description_mFile", "Description_Id", "dbo.Ghest_TasfyehMonfaali");
            DropIndex("dbo.Description_mFile", new[] { "Description_Id" });
            DropColumn("dbo.InitialInventory", "Id");
            DropColumn("dbo.Maghsad_Harkat_Bank", "Id");
            DropColumn("dbo.Reshte", "Id");
            DropColumn("dbo.Description_mFile", "Description_Id");
            DropColumn("dbo.Nosakhe_Out_DetailAnbar", "Id");
            DropColumn("dbo.Description", "Id");
            DropColumn("dbo.Out_EntryTable", "Id");
            DropColumn("dbo.Out_EntryToc", "Id");
            DropColumn("dbo.Out_EntryAnbar", "Id");
            DropColumn("dbo.Project", "Id");
            CreateIndex("dbo.Out_EntryAnbar", "Ghest_Id");
            AddForeignKey("dbo.Out_EntryAnbar", "Ghest_Id", "dbo.Ghest_TasfyehMonfaali", "Id");
        }
    }
}
