/*
 * Schema migration for Entity Framework that extends the formula tables with text columns, paired
 * with the designer part that supplies its Id and stored Target model. Up adds the columns and
 * Down removes exactly the same seven.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFormulTolidNameKala : DbMigration
    {
        /// <summary>
        /// Adds NameKala to six tables and Master_Code to MASTER_FORMUL_TOLID_BAR, each at most 500
        /// characters. No nullable argument is given and no data is copied, so existing rows hold
        /// null.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.DETAIL_FORMUL_TOLID_BAR", "NameKala", c => c.String(maxLength: 500));
            AddColumn("dbo.DETAIL_FORMUL_TOLID_GROUP_BAR", "NameKala", c => c.String(maxLength: 500));
            AddColumn("dbo.DETAIL_FORMUL_TOLID_PROGRAM_BAR", "NameKala", c => c.String(maxLength: 500));
            AddColumn("dbo.MASTER_FORMUL_TOLID_BAR", "NameKala", c => c.String(maxLength: 500));
            AddColumn("dbo.MASTER_FORMUL_TOLID_BAR", "Master_Code", c => c.String(maxLength: 500));
            AddColumn("dbo.MASTER_FORMUL_TOLID_GROUP_BAR", "NameKala", c => c.String(maxLength: 500));
            AddColumn("dbo.MASTER_FORMUL_TOLID_PROGRAM_BAR", "NameKala", c => c.String(maxLength: 500));
        }
        
        /// <summary>
        /// Drops the columns in the reverse order of Up, losing any values stored in them.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.MASTER_FORMUL_TOLID_PROGRAM_BAR", "NameKala");
            DropColumn("dbo.MASTER_FORMUL_TOLID_GROUP_BAR", "NameKala");
            DropColumn("dbo.MASTER_FORMUL_TOLID_BAR", "Master_Code");
            DropColumn("dbo.MASTER_FORMUL_TOLID_BAR", "NameKala");
            DropColumn("dbo.DETAIL_FORMUL_TOLID_PROGRAM_BAR", "NameKala");
            DropColumn("dbo.DETAIL_FORMUL_TOLID_GROUP_BAR", "NameKala");
            DropColumn("dbo.DETAIL_FORMUL_TOLID_BAR", "NameKala");
        }
    }
}
