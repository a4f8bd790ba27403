namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddOldIDToCheck : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Sanad", "OldCheckID", c => c.Long());
            // Set OldCheckID from the check_view row with the same OldID and bank name, then mark all
            // but the highest id per OldID as removable, so one row per OldID stays non-removable.
            Sql(@"UPDATE sanadhesabdariview SET OldCheckID = C.ID FROM sanadhesabdariview T left JOIN check_view C ON T.oldid = C.oldid where  C.BankName = T.TempBankName   and  T.removable = 0  and T.oldID>0; UPDATE sanadhesabdariview SET removable = 1 WHERE removable = 0  and oldID>0 and id not in (select max(id) from sanadhesabdariview where removable = 0  and oldID>0 group by oldID)");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Sanad", "OldCheckID");
        }
    }
}
