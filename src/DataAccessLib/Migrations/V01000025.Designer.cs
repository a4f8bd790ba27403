namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class V01000025 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(V01000025));
        
        public override void Up()
        {
            CreateTable(
                "dbo.Reg_Bank_Transfers",
                c => new
                    {
                        x64dguid = c.Guid(nullable: false),
                        x64vdfam_name = c.String(maxLength: 500),
                        x64vdfa_name = c.String(maxLength: 500),
                        x64vdfb_name = c.String(maxLength: 500),
                        x64vdfc_name = c.String(maxLength: 500),
                        x64vdnational_code = c.String(maxLength: 11),
                        x64vdacc_no_shaba = c.String(maxLength: 26),
                        x64vdnamayande_moshtari = c.String(maxLength: 500),
                        x64vdzolnamayandegan = c.Binary(nullable: false, fixedLength: true, timestamp: true),
                        x64vdttag_amaliat = c.DateTime(nullable: false),
                        x64vdz_ttag_reg = c.DateTime(nullable: false),
                        x64vdt_ttag_bloc = c.DateTime(),
                        x64vdttag_unbloc = c.DateTime(),
                        x64vdubloc = c.Int(nullable: false),
                        x64vdavali = c.Int(),
                        x64vddirty = c.Int(),
                        x64vdCodePosti = c.String(maxLength: 500),
                        x64vdstatus = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.x64dguid);
            
            AddColumn("dbo.Prs_Customers", "x64dguid", c => c.Guid());
            AddColumn("dbo.Rpt_FService_drivers", "x64dguid", c => c.Guid());
            AddColumn("dbo.Prs_Persons", "x64dguid", c => c.Guid());
            AddColumn("dbo.Prs_Users", "x64dguid", c => c.Guid());
            AddColumn("dbo.Cfg_Permissions", "d47volume", c => c.Boolean(nullable: false));
            AddColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_BankAccounts", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Check_Versions", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Checks", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Payments", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Receipts", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Transfers", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Documents", "x64dguid", c => c.Guid());
            AddColumn("dbo.Reg_Finacials_Documents", "d39modsharoute", c => c.Boolean(nullable: false));
            CreateIndex("dbo.Prs_Customers", "x64dguid");
            CreateIndex("dbo.Rpt_FService_drivers", "x64dguid");
            CreateIndex("dbo.Prs_Persons", "x64dguid");
            CreateIndex("dbo.Prs_Users", "x64dguid");
            CreateIndex("dbo.Gnr_Cities_Districts_LevelsDef", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_BankAccounts", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_BankAccounts_Statements", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Check_Versions", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Checks", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Payments", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Receipts", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Transfers", "x64dguid");
            CreateIndex("dbo.Reg_Finacials_Documents", "x64dguid");
            AddForeignKey("dbo.Gnr_Cities_Districts_LevelsDef", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_BankAccounts_Statements", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Checks", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Check_Versions", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Payments", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_BankAccounts", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Receipts", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Transfers", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Reg_Finacials_Documents", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Prs_Users", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Prs_Persons", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Rpt_FService_drivers", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            AddForeignKey("dbo.Prs_Customers", "x64dguid", "dbo.Reg_Bank_Transfers", "x64dguid");
            DropColumn("dbo.Prs_Customers", "x47txck_reference");
            DropColumn("dbo.Prs_Customers", "x47txtrans_type");
            DropColumn("dbo.Prs_Customers", "x47txtrans_sub_type");
            DropColumn("dbo.Rpt_FService_drivers", "x47txck_reference");
            DropColumn("dbo.Rpt_FService_drivers", "x47txtrans_type");
            DropColumn("dbo.Rpt_FService_drivers", "x47txtrans_sub_type");
            DropColumn("dbo.Prs_Persons", "x47txck_reference");
            DropColumn("dbo.Prs_Persons", "x47txtrans_type");
            DropColumn("dbo.Prs_Persons", "x47txtrans_sub_type");
            DropColumn("dbo.Prs_Users", "x47txck_reference");
            DropColumn("dbo.Prs_Users", "x47txtrans_type");
            DropColumn("dbo.Prs_Users", "x47txtrans_sub_type");
            DropColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txck_reference");
            DropColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txtrans_type");
            DropColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_BankAccounts", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_BankAccounts", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_BankAccounts", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Check_Versions", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Check_Versions", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Check_Versions", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Checks", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Checks", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Checks", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Payments", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Payments", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Payments", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Receipts", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Receipts", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Receipts", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Transfers", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Transfers", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Transfers", "x47txtrans_sub_type");
            DropColumn("dbo.Reg_Finacials_Documents", "x47txck_reference");
            DropColumn("dbo.Reg_Finacials_Documents", "x47txtrans_type");
            DropColumn("dbo.Reg_Finacials_Documents", "x47txtrans_sub_type");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Reg_Finacials_Documents", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Documents", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Documents", "x47txck_reference", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Transfers", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Transfers", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Transfers", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_Receipts", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Receipts", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Receipts", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_Payments", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Payments", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Payments", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_Checks", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Checks", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Checks", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_Check_Versions", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_Check_Versions", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_Check_Versions", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Reg_Finacials_BankAccounts", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Reg_Finacials_BankAccounts", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Reg_Finacials_BankAccounts", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Prs_Users", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Prs_Users", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Prs_Users", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Prs_Persons", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Prs_Persons", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Prs_Persons", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Rpt_FService_drivers", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Rpt_FService_drivers", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Rpt_FService_drivers", "x47txck_reference", c => c.String(maxLength: 100));
            AddColumn("dbo.Prs_Customers", "x47txtrans_sub_type", c => c.String(maxLength: 500));
            AddColumn("dbo.Prs_Customers", "x47txtrans_type", c => c.String(maxLength: 11));
            AddColumn("dbo.Prs_Customers", "x47txck_reference", c => c.String(maxLength: 100));
            DropForeignKey("dbo.Prs_Customers", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Rpt_FService_drivers", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Prs_Persons", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Prs_Users", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Documents", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Transfers", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Receipts", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_BankAccounts", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Payments", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Check_Versions", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_Checks", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Reg_Finacials_BankAccounts_Statements", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropForeignKey("dbo.Gnr_Cities_Districts_LevelsDef", "x64dguid", "dbo.Reg_Bank_Transfers");
            DropIndex("dbo.Reg_Finacials_Documents", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_Transfers", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_Receipts", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_Payments", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_Checks", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_Check_Versions", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_BankAccounts_Statements", new[] { "x64dguid" });
            DropIndex("dbo.Reg_Finacials_BankAccounts", new[] { "x64dguid" });
            DropIndex("dbo.Gnr_Cities_Districts_LevelsDef", new[] { "x64dguid" });
            DropIndex("dbo.Prs_Users", new[] { "x64dguid" });
            DropIndex("dbo.Prs_Persons", new[] { "x64dguid" });
            DropIndex("dbo.Rpt_FService_drivers", new[] { "x64dguid" });
            DropIndex("dbo.Prs_Customers", new[] { "x64dguid" });
            DropColumn("dbo.Reg_Finacials_Documents", "d39modsharoute");
            DropColumn("dbo.Reg_Finacials_Documents", "x64dguid");
            DropColumn("dbo.Reg_Finacials_Transfers", "x64dguid");
            DropColumn("dbo.Reg_Finacials_Receipts", "x64dguid");
            DropColumn("dbo.Reg_Finacials_Payments", "x64dguid");
            DropColumn("dbo.Reg_Finacials_Checks", "x64dguid");
            DropColumn("dbo.Reg_Finacials_Check_Versions", "x64dguid");
            DropColumn("dbo.Reg_Finacials_BankAccounts_Statements", "x64dguid");
            DropColumn("dbo.Reg_Finacials_BankAccounts", "x64dguid");
            DropColumn("dbo.Gnr_Cities_Districts_LevelsDef", "x64dguid");
            DropColumn("dbo.Cfg_Permissions", "d47volume");
            DropColumn("dbo.Prs_Users", "x64dguid");
            DropColumn("dbo.Prs_Persons", "x64dguid");
            DropColumn("dbo.Rpt_FService_drivers", "x64dguid");
            DropColumn("dbo.Prs_Customers", "x64dguid");
            DropTable("dbo.Reg_Bank_Transfers");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202406100430328_V_01_00_0025"; }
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
