namespace DataAccessLib.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddPishFactorKharid : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources;

        string IMigrationMetadata.Id { get { return null; } }
        string IMigrationMetadata.Source { get { return null; } }
        string IMigrationMetadata.Target { get { return null; } }

        public override void Up()
        {
            CreateTable(
                "dbo.tb_PishFactorKharid",
                c => new
                    {
                        DetailID = c.Int(nullable: false, identity: true),
                        IDTblPishFactorKharid = c.Int(nullable: false),
                        Charge = c.Boolean(nullable: false),
                        Notodavat = c.Boolean(nullable: false),
                        Sood = c.Boolean(nullable: false),
                        DateFactor = c.String(maxLength: 500),
                        DateAER = c.String(maxLength: 500),
                        FactorsNomaaeMoshtari = c.String(maxLength: 500),
                        FactorShomareSamaneh = c.String(maxLength: 500),
                        IDAerSuratHesabs = c.String(maxLength: 500),
                        AerSuratHesabShomare = c.String(maxLength: 500),
                        FactorAerQayer = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AerPaymentConting = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MablaghTakhfifTablo = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MablaghSanavat = c.Decimal(nullable: false, precision: 18, scale: 2),
                        DetailDiscountPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AerTedad = c.Int(nullable: false),
                        FactorAerQayerMaliyat = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorTedad = c.Int(nullable: false),
                        FactorJamKol = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorTotalNetPayText = c.String(maxLength: 500),
                        FactorTotalNetPay = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorTotalDiscount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorTotalDiscountText = c.String(maxLength: 500),
                        MablaghMaliyat = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MablaghTakhfifTabloDakheli = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorPaymentConting = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorSendPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorSendPriceText = c.String(maxLength: 500),
                        Pay = c.String(maxLength: 500),
                        FactorShomareSamanehLabelDetail = c.String(maxLength: 500),
                        FactorShomareSamanehLabelRight = c.String(maxLength: 500),
                        ShomareTemp = c.Int(nullable: false),
                        IDExtraChg = c.Int(nullable: false),
                        IDDisListFact = c.Int(nullable: false),
                        Active = c.Int(),
                        Cancel = c.Int(),
                        IdTblPayment = c.Int(nullable: false),
                        AccIDL = c.Int(),
                        BankIDL = c.Int(),
                        IDReportSalePayment = c.Int(),
                        ShowAerFactor = c.Int(),
                        PathFileTakhfifBank = c.String(maxLength: 500),
                        IsPettyCash = c.Int(nullable: false),
                        Factorsattelmentofsupplier = c.Int(nullable: false),
                        FactorBonusDiscount = c.Int(nullable: false),
                        GuarranCredit = c.Int(nullable: false),
                        IDUserLogin = c.Int(nullable: false),
                        IDUserLogin_Darkhast = c.Int(nullable: false),
                        Tarikh_Log_DarKhwast = c.String(maxLength: 500),
                        IDUserLogin_Taiid = c.Int(nullable: false),
                        Tarikh_Log_Taiid = c.String(maxLength: 500),
                        Division = c.String(maxLength: 500),
                        ProvinceId = c.Int(),
                        IDUserEdit = c.Int(),
                        TarikhEdit = c.String(maxLength: 500),
                        IDuserEmerak = c.Int(nullable: false),
                        TarikhEmzaadmin = c.String(maxLength: 500),
                        IDUserZamaneTayidFactor = c.Int(nullable: false),
                        TarikhTaiidFactor = c.String(maxLength: 500),
                        IDUserZamaneDarkhastDadan = c.Int(nullable: false),
                        TarikhDarkhaastFactor = c.String(maxLength: 500),
                        IDuserEmzaSodoor = c.Int(nullable: false),
                        TarikhEmzaadminPishFactor = c.String(maxLength: 500),
                        EmzaTaiidCheckDarPishFactor = c.Int(nullable: false),
                        IDUserDarkhastDarPishFactor = c.Int(nullable: false),
                        TarikhDarkhastDarPishFactor = c.String(maxLength: 500),
                        IDUserTaidDarPishFactor = c.Int(nullable: false),
                        TarikhTaiidDarPishFactor = c.String(maxLength: 500),
                        IDReceiptHamkari = c.Int(nullable: false),
                        ReceiptHamkariSymbol = c.String(maxLength: 500),
                        ProductItems = c.String(maxLength: 500),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MablaghMaliatBarArzeshEzafi = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FactorFromNoeBarg = c.Int(nullable: false),
                        ForoshandeID = c.Int(nullable: false),
                        Statee = c.Int(nullable: false),
                        ConvertForMoadian = c.String(maxLength: 500),
                        AddDatetimeForMobile = c.String(maxLength: 100),
                        IncrementPercent = c.Int(nullable: false),
                        HTMLPrint = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.DetailID)
                .ForeignKey("dbo.tb_BarkhordarSodoor", t => t.IDExtraChg)
                .ForeignKey("dbo.tb_BarkhordarSodoor", t => t.IDDisListFact)
                .ForeignKey("dbo.tb_PishFactorKharid", t => t.IDTblPishFactorKharid)
                .ForeignKey("dbo.tb_Forooshande", t => t.ForoshandeID)
                .ForeignKey("dbo.tb_BarkhordarSodoor", t => t.IDReceiptHamkari)
                .ForeignKey("dbo.tb_anbar", t => t.IDAerSuratHesabs)
                .Index(t => t.IDTblPishFactorKharid)
                .Index(t => t.IDExtraChg)
                .Index(t => t.IDDisListFact)
                .Index(t => t.IDAerSuratHesabs)
                .Index(t => t.ForoshandeID)
                .Index(t => t.IDReceiptHamkari);
            
            AddColumn("dbo.carpackage", "PricePersent", c => c.Int(nullable: false));
            AddColumn("dbo.carpackage", "IDLockTaker", c => c.Int(nullable: false));
            AddColumn("dbo.XRestaurant", "ConvertForMoadian", c => c.String(maxLength: 500));
            AddColumn("dbo.XRestaurant", "MahakCode", c => c.String(maxLength: 500));
            CreateIndex("dbo.carpackage", "IDLockTaker");
            AddForeignKey("dbo.carpackage", "IDLockTaker", "dbo.tb_BarkhordarSodoor", "ID_BarkhordarSodoor", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.tb_PishFactorKharid", "IDAerSuratHesabs", "dbo.tb_anbar");
            DropForeignKey("dbo.tb_PishFactorKharid", "IDReceiptHamkari", "dbo.tb_BarkhordarSodoor");
            DropForeignKey("dbo.tb_PishFactorKharid", "ForoshandeID", "dbo.tb_Forooshande");
            DropForeignKey("dbo.tb_PishFactorKharid", "IDTblPishFactorKharid", "dbo.tb_PishFactorKharid");
            DropForeignKey("dbo.tb_PishFactorKharid", "IDDisListFact", "dbo.tb_BarkhordarSodoor");
            DropForeignKey("dbo.tb_PishFactorKharid", "IDExtraChg", "dbo.tb_BarkhordarSodoor");
            DropForeignKey("dbo.carpackage", "IDLockTaker", "dbo.tb_BarkhordarSodoor");
            DropIndex("dbo.tb_PishFactorKharid", new[] { "IDReceiptHamkari" });
            DropIndex("dbo.tb_PishFactorKharid", new[] { "ForoshandeID" });
            DropIndex("dbo.tb_PishFactorKharid", new[] { "IDAerSuratHesabs" });
            DropIndex("dbo.tb_PishFactorKharid", new[] { "IDDisListFact" });
            DropIndex("dbo.tb_PishFactorKharid", new[] { "IDExtraChg" });
            DropIndex("dbo.tb_PishFactorKharid", new[] { "IDTblPishFactorKharid" });
            DropIndex("dbo.carpackage", new[] { "IDLockTaker" });
            DropColumn("dbo.XRestaurant", "MahakCode");
            DropColumn("dbo.XRestaurant", "ConvertForMoadian");
            DropColumn("dbo.carpackage", "IDLockTaker");
            DropColumn("dbo.carpackage", "PricePersent");
            DropTable("dbo.tb_PishFactorKharid");
        }
    }
}
