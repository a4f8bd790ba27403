using DataAccessLib;
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace DataAccessLib.Migrations
{
    /// <inheritdoc />
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class ChangeP1 : DbMigration
    {
        /// <inheritdoc />
        public override void Up()
        {
            Sql("DROP TABLE[Goods]", false, null);
            Sql("DROP TABLE[Sale]", false, null);
            Sql("DROP TABLE[OnlinePayment]", false, null);
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
