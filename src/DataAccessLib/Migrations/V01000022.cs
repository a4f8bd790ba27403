namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000022 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000022));
        
        string IMigrationMetadata.Id
        {
            get { return "202001071243044_V01000022"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropForeignKey("dbo.TransactionByTransactions", "IdTransactionType", "dbo.TransactionsAssignedToWorkShifts");
            DropForeignKey("dbo.TransactionByTransactions", "IdTransaction", "dbo.Transactions");
            DropForeignKey("dbo.TransactionsAssignedToWorkShifts", "TransactionId", "dbo.Transactions");
            DropIndex("dbo.TransactionsAssignedToWorkShifts", new[] { "TransactionId" });
            DropIndex("dbo.TransactionByTransactions", new[] { "IdTransactionType" });
            DropIndex("dbo.TransactionByTransactions", new[] { "IdTransaction" });
            AddColumn("dbo.TransactionsAssignedToWorkShifts", "UniqueId", c => c.String(maxLength: 500));
            AddColumn("dbo.TransactionsAssignedToWorkShifts", "RegisterId", c => c.Long());
            AddColumn("dbo.Transactions", "UniqueId", c => c.String(maxLength: 500));
            CreateIndex("dbo.TransactionsAssignedToWorkShifts", "RegisterId");
            AddForeignKey("dbo.TransactionsAssignedToWorkShifts", "RegisterId", "dbo.Transactions", "Id");
            DropColumn("dbo.TransactionsAssignedToWorkShifts", "TransactionId");
            DropTable("dbo.TransactionByTransactions");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.TransactionByTransactions",
                c => new
                    {
                        IdTransaction = c.Long(nullable: false),
                        IdTransactionType = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.IdTransaction, t.IdTransactionType });
            
            AddColumn("dbo.TransactionsAssignedToWorkShifts", "TransactionId", c => c.Long());
            DropForeignKey("dbo.TransactionsAssignedToWorkShifts", "RegisterId", "dbo.Transactions");
            DropIndex("dbo.TransactionsAssignedToWorkShifts", new[] { "RegisterId" });
            DropColumn("dbo.Transactions", "UniqueId");
            DropColumn("dbo.TransactionsAssignedToWorkShifts", "RegisterId");
            DropColumn("dbo.TransactionsAssignedToWorkShifts", "UniqueId");
            CreateIndex("dbo.TransactionByTransactions", "IdTransaction");
            CreateIndex("dbo.TransactionByTransactions", "IdTransactionType");
            CreateIndex("dbo.TransactionsAssignedToWorkShifts", "TransactionId");
            AddForeignKey("dbo.TransactionsAssignedToWorkShifts", "TransactionId", "dbo.Transactions", "Id");
            AddForeignKey("dbo.TransactionByTransactions", "IdTransaction", "dbo.Transactions", "Id");
            AddForeignKey("dbo.TransactionByTransactions", "IdTransactionType", "dbo.TransactionsAssignedToWorkShifts", "Id");
        }
    }
}
