namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed class BarnamehDetailIdentity : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;
        
        public BarnamehDetailIdentity()
        {
            Resources = new ResourceManager(typeof(BarnamehDetailIdentity));
        }
        
        public override void Up()
        {
            this.DropForeignKey("dbo.BarnamehDetails", "BarnamehId", "dbo.Barnameh");
            this.AddColumn("dbo.BarnamehReceptionDetails", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.RequestReceptionDetail", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.IssueReceptionDetail", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.MefaBarnamehReceptionDetail", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.MefaBarnamehSendDetails", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.MefaBarnamehDetails", "MefaBarnamehId", c => c.Guid(nullable: false));
            this.AddColumn("dbo.MefaBarnamehDetails", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.MefaKalaTables", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.MefaWareHouseCountDetails", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.SendKalaTable", "BarnamehDetailId", c => c.Guid());
            this.AddColumn("dbo.ProductionPlanMaterialConsumption", "BarnamehDetailId", c => c.Guid());
            this.AddForeignKey("dbo.BarnamehDetails", "BarnamehId", "dbo.Barnameh", "BarnamehId", cascadeDelete: true);
        }
        
        public override void Down()
        {
            this.DropForeignKey("dbo.BarnamehDetails", "BarnamehId", "dbo.Barnameh");
            this.DropColumn("dbo.ProductionPlanMaterialConsumption", "BarnamehDetailId");
            this.DropColumn("dbo.SendKalaTable", "BarnamehDetailId");
            this.DropColumn("dbo.MefaWareHouseCountDetails", "BarnamehDetailId");
            this.DropColumn("dbo.MefaKalaTables", "BarnamehDetailId");
            this.DropColumn("dbo.MefaBarnamehDetails", "BarnamehDetailId");
            this.DropColumn("dbo.MefaBarnamehDetails", "MefaBarnamehId");
            this.DropColumn("dbo.MefaBarnamehSendDetails", "BarnamehDetailId");
            this.DropColumn("dbo.MefaBarnamehReceptionDetail", "BarnamehDetailId");
            this.DropColumn("dbo.IssueReceptionDetail", "BarnamehDetailId");
            this.DropColumn("dbo.RequestReceptionDetail", "BarnamehDetailId");
            this.DropColumn("dbo.BarnamehReceptionDetails", "BarnamehDetailId");
            this.AddForeignKey("dbo.BarnamehDetails", "BarnamehId", "dbo.Barnameh", "BarnamehId", cascadeDelete: false);
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202201051520072_BarnamehDetailIdentity"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
