namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000023 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000023));
        
        string IMigrationMetadata.Id
        {
            get { return "202001071743226_V01000023"; }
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
            DropForeignKey("dbo.TransactionsAssignedToWorkShifts", "RegisterId", "dbo.Transactions");
            DropIndex("dbo.TransactionsAssignedToWorkShifts", new[] { "RegisterId" });
            AddColumn("dbo.Transactions", "RegisterId", c => c.String(maxLength: 500));
            DropColumn("dbo.TransactionsAssignedToWorkShifts", "RegisterId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.TransactionsAssignedToWorkShifts", "RegisterId", c => c.Long());
            DropColumn("dbo.Transactions", "RegisterId");
            CreateIndex("dbo.TransactionsAssignedToWorkShifts", "RegisterId");
            AddForeignKey("dbo.TransactionsAssignedToWorkShifts", "RegisterId", "dbo.Transactions", "Id");
        }
    }
}
