/*
 * Changes the delete rule of three foreign keys around the HamkarAmani tables. Up drops each key
 * and re-adds it on the same columns, turning cascade delete off for the link to MF_Ekhtiar and on
 * for both MF_HamkarAmaniDetail links; Down reverses this.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class V01000017 : DbMigration
    {
        public override void Up()
        {
            // حذف کلیدهای خارجی موجود
            DropForeignKey("dbo.MF_HamkarAmani", "Mf_Ekh_ID", "dbo.MF_Ekhtiar");
            // Keys are dropped before being re-added because the new keys use the same columns.
            DropForeignKey("dbo.MF_HamkarAmaniDetail", "HamkarAmani_id", "dbo.MF_HamkarAmani");
            DropForeignKey("dbo.MF_HamkarAmaniDetail", "Mf_FCT_ID", "dbo.MF_FactorP");
            
            // اضافه کردن کلیدهای خارجی جدید
            AddForeignKey("dbo.MF_HamkarAmani", "Mf_Ekh_ID", "dbo.MF_Ekhtiar", "Mf_Ekh_ID", cascadeDelete: false);
            // Deleting an MF_HamkarAmani row now also deletes its detail rows.
            AddForeignKey("dbo.MF_HamkarAmaniDetail", "HamkarAmani_id", "dbo.MF_HamkarAmani", "HamkarAmani_id", cascadeDelete: true);
            AddForeignKey("dbo.MF_HamkarAmaniDetail", "Mf_FCT_ID", "dbo.MF_FactorP", "Mf_Fct_ID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // حذف کلیدهای خارجی جدید
            DropForeignKey("dbo.MF_HamkarAmaniDetail", "Mf_FCT_ID", "dbo.MF_FactorP");
            DropForeignKey("dbo.MF_HamkarAmaniDetail", "HamkarAmani_id", "dbo.MF_HamkarAmani");
            DropForeignKey("dbo.MF_HamkarAmani", "Mf_Ekh_ID", "dbo.MF_Ekhtiar");
            
            // بازگرداندن کلیدهای خارجی قبلی
            AddForeignKey("dbo.MF_HamkarAmaniDetail", "Mf_FCT_ID", "dbo.MF_FactorP", "Mf_Fct_ID", cascadeDelete: false);
            AddForeignKey("dbo.MF_HamkarAmaniDetail", "HamkarAmani_id", "dbo.MF_HamkarAmani", "HamkarAmani_id", cascadeDelete: false);
            // Puts back cascade delete from MF_Ekhtiar, the reverse of Up.
            AddForeignKey("dbo.MF_HamkarAmani", "Mf_Ekh_ID", "dbo.MF_Ekhtiar", "Mf_Ekh_ID", cascadeDelete: true);
        }
    }
}
