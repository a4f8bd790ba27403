/*
 * Corrects Price and Qty values between Ghest and its Takhfif, Fee and Khadamat rows in four SQL
 * updates, with nothing to roll back.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TashihQtyFeeKhadamatTakhfifat : DbMigration
    {
        public override void Up()
        {
            // Rows with a nonzero Price take their Ghest's Price, or 0 when there is no Ghest.
            // With no Ghest the Qty comparison is unknown, so only the price test applies.
            Sql("Update Takhfif set Takhfif.Price = ISNULL( Ghest.Price, 0) from Takhfif left outer join Ghest on Takhfif.Ghest_ID = Ghest.ID where Takhfif.Price <> 0 and (Takhfif.price <> ISNULL( Ghest.Price, 0) or Takhfif.Qty<>Ghest.Qty);");
            Sql("Update Fee set Fee.Price = ISNULL( Ghest.Price, 0) from Fee left outer join Ghest on Fee.Ghest_ID = Ghest.ID where Fee.Price <> 0 and (Fee.price <> ISNULL(Ghest.Price, 0) or Fee.Qty<>Ghest.Qty);");
            Sql("Update Khadamat set Khadamat.Price = ISNULL(Ghest.Price, 0) from Khadamat left outer join Ghest on Khadamat.Ghest_ID = Ghest.ID where Khadamat.Price <> 0 and (Khadamat.price <> ISNULL( Ghest.Price, 0) or Khadamat.Qty<>Ghest.Qty);");
            // Qty comes from Takhfif when it is nonzero, else from Fee, else 0. For example,
            // Takhfif 0 and Fee 3 gives 3.
            Sql("Update Ghest set Ghest.Qty = ISNULL(nullif( Takhfif.Qty, 0), ISNULL( Fee.Qty, 0)) from Ghest left outer join Takhfif on Takhfif.Ghest_ID = Ghest.ID left outer join Fee on Fee.Ghest_ID = Ghest.ID where Ghest.Qty <> 0 and ISNULL(ISNULL(nullif( Takhfif.Qty, 0), ISNULL( Fee.Qty, 0)), 0) <> Ghest.Qty;");
        }
        
        public override void Down()
        {
        }
    }
}
