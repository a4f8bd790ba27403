using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace DataAccessLib.Migrations
{
    public sealed partial class AddPishFactorForush : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            // Id is a required identity bigint. serverLastUpdateTime is a timestamp column, so SQL
            // Server fills and changes it on every write, and an insert must not set it.
            // customerPhone holds at most 10 characters.
            CreateTable(
                "dbo.PishFactors",
                c => new
                {
                    Id = c.Long(false, true),
                    factorNo = c.Long(false),
                    orderNo = c.Long(false),
                    taxRate = c.Decimal(false, 25, 5),
                    customerId = c.Long(),
                    tableId = c.Long(),
                    totalPrice = c.Decimal(false, 25, 5),
                    finalPrice = c.Decimal(false, 25, 5),
                    customerPhone = c.String(maxLength: 10),
                    listOfOrderItems = c.String(maxLength: 300),
                    computationTaxEffectMode = c.Decimal(false, 25, 5),
                    computationReduceValue = c.Decimal(false, 25, 5),
                    computationPlusMinus = c.Decimal(false, 25, 5),
                    computationTax = c.Decimal(false, 25, 5),
                    payCash = c.Decimal(false, 25, 5),
                    payCard = c.Decimal(false, 25, 5),
                    shippingMethod = c.Int(false),
                    sendTryCount = c.Int(),
                    isSent = c.Boolean(false),
                    serverLastUpdateTime = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: EncodedStrings.Table.Get(1308510)),
                    DateTimeSend = c.DateTime(false, storeType: EncodedStrings.Table.Get(1308534)),
                    SaveDate = c.DateTime(false, storeType: EncodedStrings.Table.Get(1308562)),
                })
                .PrimaryKey(t => t.Id);

            // The table name comes from the same lookup that Down passes to DropTable, so both
            // must keep naming the same table. totalPrice is a nullable int here, while finalPrice
            // is decimal(25,5).
            CreateTable(
                EncodedStrings.Table.Get(1303014),
                c => new
                {
                    Id = c.Long(false, true),
                    saleFactorNo = c.Long(false),
                    returnSaleFactorNo = c.Long(false),
                    Sender = c.Long(),
                    myTaxRate = c.Decimal(false, 25, 5),
                    myComputationTaxEffectMode = c.Decimal(false, 25, 5),
                    myComputationReduceValue = c.Decimal(false, 25, 5),
                    listOfOrderItems = c.String(maxLength: 300),
                    totalPrice = c.Int(),
                    finalPrice = c.Decimal(false, 25, 5),
                    computationTaxEffectMode = c.Decimal(false, 25, 5),
                    computationReduceValue = c.Decimal(false, 25, 5),
                    myComputationPlusMinus_ForOtherDate = c.Decimal(false, 25, 5),
                    myComputationTax_ForOtherDate = c.Decimal(false, 25, 5),
                    myComputationReduceValue_ForOtherDate = c.Decimal(false, 25, 5),
                    computationPlusMinus_ForOtherDate = c.Decimal(false, 25, 5),
                    computationTax_ForOtherDate = c.Decimal(false, 25, 5),
                    computationReduceValue_ForOtherDate = c.Decimal(false, 25, 5),
                    taxRate = c.Decimal(false, 25, 5),
                    customerId = c.Long(),
                    tableId = c.Long(),
                    waiterId = c.Long(),
                    userId = c.Long(),
                    myShippingMethod = c.Long(),
                    shippingMethod = c.Long(),
                    sendTryCount = c.Long(),
                    orderNo = c.Long(),
                    serverLastUpdateTime = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: EncodedStrings.Table.Get(1308510)),
                    DateTimeSend = c.DateTime(false, storeType: EncodedStrings.Table.Get(1308534)),
                    SaveDate = c.DateTime(false, storeType: EncodedStrings.Table.Get(1308562)),
                })
                .PrimaryKey(t => t.Id);

            // The composite key allows each pair of pishFactorId and saleFactorId only once. No
            // foreign keys are declared, so nothing checks either id against another table.
            CreateTable(
                "dbo.PishFactorForushLinks",
                c => new
                {
                    pishFactorId = c.Long(false),
                    saleFactorId = c.Long(false),
                })
                .PrimaryKey(t => new { t.pishFactorId, t.saleFactorId });
        }
        
        public override void Down()
        {
            // This migration declares no foreign keys among these three tables, so no constraint
            // forces a drop order. The order simply reverses Up.
            DropTable("dbo.PishFactorForushLinks");
            DropTable(EncodedStrings.Table.Get(1303014));
            DropTable("dbo.PishFactors");
        }
    }
}
