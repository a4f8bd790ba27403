namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeleteDuplicatedHesabsAndKalas : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeleteDuplicatedHesabsAndKalas));
        
        string IMigrationMetadata.Id
        {
            get { return "202406161642314_DeleteDuplicatedHesabsAndKalas"; }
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
            {
                CreateTable(
                    "dbo.TblHGPTop",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        mohadiSefaresh = c.Int(),
                        itemTedadKol = c.Long(),
                        itemTedadSabt = c.Long(),
                        itemCountKol = c.Long(),
                        itemCountKolSabt = c.Long(),
                        moshtaryCode = c.Long(),
                        mojoodyCode = c.Long(),
                        dastgahCode = c.Long(),
                        LastUpdateDateTime = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblHesabDaftarKol",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(),
                        hesabKolTedadSabt = c.Int(),
                        hesabKolTedadTkml = c.Int(),
                        Count = c.Long(),
                        Price = c.Long(),
                        PriceKhales = c.Long(),
                    })
                    .PrimaryKey(t => t.Id)
                    .Index(t => t.Code);
                
                CreateTable(
                    "dbo.TblMoshtary",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(nullable: false),
                        Name = c.String(),
                        Tel = c.String(),
                        Address = c.String(),
                        Fax = c.String(),
                        Email = c.String(),
                        HesabDaftarMoinCode = c.String(),
                        Price = c.Long(),
                        PriceMande = c.Long(),
                        PasswordPayMethod3Stp = c.String(),
                        PasswordPayMethod4Stp = c.String(),
                        PishFaktorCount = c.Long(),
                        Faktor_NoSub = c.Long(),
                        FaktorBarAvordKol = c.Long(),
                        FaktorBarAvordCount = c.Long(),
                        FaktorValueKol = c.Long(),
                        FaktorValueCount = c.Long(),
                        FaktorMojoody = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblMojoody",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(nullable: false),
                        Name = c.String(),
                        Tel = c.String(),
                        Address = c.String(),
                        Fax = c.String(),
                        Email = c.String(),
                        Price = c.Long(),
                        PriceMande = c.Long(),
                        PasswordPayMethod3Stp = c.String(),
                        PasswordPayMethod4Stp = c.String(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblDastgah",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(nullable: false),
                        Name = c.String(),
                        Tel = c.String(),
                        Address = c.String(),
                        Fax = c.String(),
                        Email = c.String(),
                        PriceMande = c.Long(),
                        PasswordPurchase = c.String(),
                        PasswordReturn = c.String(),
                        PasswordValue = c.String(),
                        PasswordDarYaft = c.String(),
                        PasswordPriceChange = c.String(),
                        PasswordEndDaramad = c.String(),
                        PasswordChekExist = c.String(),
                        PasswordProfitCalc = c.String(),
                        PasswordPayMethod2 = c.String(),
                        PasswordPayMethod1Stp = c.String(),
                        PasswordPayMethod2Stp = c.String(),
                        PasswordCheckBarObsolete = c.String(),
                        PasswordEshantyonBazar = c.String(),
                        PasswordPayMethod3Stp = c.String(),
                        PasswordPayMethod4Stp = c.String(),
                        PasswordCheckBarSync = c.String(),
                        PasswordAllKalasList = c.String(),
                        PasswordAtmaReport = c.String(),
                        PasswordTopSelling = c.String(),
                        PasswordIsLogin = c.String(),
                        Max_DarsadTakhfifFaktor = c.Long(),
                        Max_DarsadTakhfifKala = c.Long(),
                        Max_MablaghTakhfifFaktor = c.Long(),
                        Max_MablaghTakhfifKala = c.Long(),
                        MohadiSefaresh = c.Int(),
                        ItemTedadKol = c.Long(),
                        ItemTedadSabt = c.Long(),
                        ItemCountKol = c.Long(),
                        ItemCountKolSabt = c.Long(),
                        MoshtaryCode = c.Long(),
                        MojoodyCode = c.Long(),
                        DastgahCode = c.Long(),
                        IpPort = c.String(),
                        BSerialPortUsbSick = c.Int(),
                        BSerialPortEmzaDigital = c.Int(),
                        BSerialPortExtra01 = c.Int(),
                        BSerialPortExtra02 = c.Int(),
                        BSerialPortBarcode = c.Int(),
                        BSerialPortCashDrawer = c.Int(),
                        BSerialPortCustomerPole = c.Int(),
                        BSerialPortMoshtryNamayeshgar = c.Int(),
                        BSerialPortPrinter = c.Int(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblHesabDaftarMoin",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(),
                        hesabKolCode = c.Int(),
                        hesabMoinTedadSabt = c.Int(),
                        hesabMoinTedadTkml = c.Int(),
                        Count = c.Long(),
                        Price = c.Long(),
                        PriceKhales = c.Long(),
                    })
                    .PrimaryKey(t => t.Id)
                    .ForeignKey("dbo.TblHesabDaftarKol", t => t.hesabKolCode)
                    .Index(t => t.hesabKolCode);
                
                CreateTable(
                    "dbo.TblKala",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(nullable: false),
                        KalaGroupCode = c.Int(nullable: false),
                        HesabDaftarCode = c.Int(),
                        PriceSatrKhakeStr = c.String(),
                        Code_KalaGroup_HesabMoein = c.Int(),
                        Code_HesabMoein = c.Int(),
                        Code_KalaGroup = c.Int(),
                        Count = c.Int(nullable: false),
                        Name = c.String(),
                        NameMoshakas = c.String(),
                        kalaDescription = c.String(),
                        kalaDescriptionMoshakhase = c.String(),
                        CountKol = c.Long(),
                        CountKhales = c.Long(),
                        SerialNumber = c.String(),
                        KalaTag = c.String(),
                        KalaTag2 = c.String(),
                        UnitsName = c.String(),
                        PriceForooshSale = c.Double(nullable: false),
                        PriceForooshAsli = c.Double(nullable: false),
                        PorsantTakhfifSatr = c.Double(nullable: false),
                        PorsantTakhfifFact = c.Double(nullable: false),
                        MablaghTakhfifSatr = c.Double(nullable: false),
                        MablaghTakhfifFact = c.Double(nullable: false),
                        IsFreeGood = c.Boolean(),
                        PriceTaxPercent = c.Double(nullable: false),
                        PriceAvaarezPercent = c.Double(nullable: false),
                        PriceKharidAsli = c.Double(nullable: false),
                        Image = c.Binary(),
                        PriceArzi = c.String(),
                        Extra1_CalcByPriceForooshSale = c.String(),
                        Extra2_CalcByPriceForooshSale = c.String(),
                        CodeEghtesadi = c.String(),
                        CodeSaghfKalaOfDastgah = c.Long(),
                        CodeSaghfKala = c.Long(),
                        IsSpecial = c.Boolean(),
                        IsBan = c.Boolean(),
                        Code_ForooshGah = c.String(),
                        SaleUnitFlag = c.String(),
                        MaliyatBarAsasArzeshAfzodeh = c.String(),
                        HasBarcode = c.Boolean(),
                        CodeKalaRelated = c.Long(),
                        LastBuyerName = c.String(),
                        LastBuyerCode = c.Long(),
                        BuyDate = c.String(),
                        BuyTime = c.String(),
                        KalaTypeInfo = c.String(),
                    })
                    .PrimaryKey(t => t.Id)
                    .ForeignKey("dbo.TblKalaGroup", t => t.KalaGroupCode)
                    .Index(t => t.KalaGroupCode);
                
                CreateTable(
                    "dbo.TblKala_HistoryCount",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Code = c.Int(nullable: false),
                        preCount = c.Long(),
                        soldCount = c.Long(),
                        mande = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblFaktorForosh",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        StartTime = c.Long(),
                        EndTime = c.Long(),
                        Code = c.Int(),
                        FaktorNo = c.Long(),
                        FaktorNoForNamayesh = c.Long(),
                        Hesab_No = c.Long(),
                        DatePersian = c.String(),
                        DateMiladi = c.String(),
                        DateMiladiGheyr = c.String(),
                        Time = c.String(),
                        CloseTime = c.String(),
                        BargashtTime = c.String(),
                        BargashtDate = c.String(),
                        MoshtaryCode = c.Long(),
                        MoshtaryName = c.String(),
                        MojoodyCode = c.Long(),
                        MojoodyName = c.String(),
                        DastgahCode = c.Long(),
                        DastgahName = c.String(),
                        FaktorAvarezPercent = c.Long(),
                        FaktorAvarezValue = c.Long(),
                        FaktorSumPrice = c.Double(nullable: false),
                        FaktorPriceShipping = c.Long(),
                        FaktorPriceInstallation = c.Long(),
                        FaktorPriceDiscount = c.Long(nullable: false),
                        FaktorPriceTotalExcludePaySepordePure = c.Long(nullable: false),
                        FaktorPriceAvarez = c.Double(nullable: false),
                        FaktorPriceTotal = c.Long(),
                        FaktorPriceTruncated = c.Long(),
                        FaktorPriceTruncationDif = c.Long(),
                        FaktorKhales = c.Long(),
                        FaktorPayType = c.Int(nullable: false),
                        FaktorPriceRound = c.String(),
                        FaktorPriceMaliyat0Girande2 = c.Long(nullable: false),
                        FaktorPriceAvarezLoľ = c.Long(),
                        FaktorPriceDarsadAvarezLoole = c.Long(),
                        Tozihat = c.String(),
                        TozihatPayGir = c.String(),
                        BuyerFName = c.String(),
                        BuyerLName = c.String(),
                        BuyerMobile = c.String(),
                        Code_Preorder = c.Long(),
                        Code_PaySepord = c.Long(),
                        Code_Pishkhan = c.Long(),
                        HesabNoPayGheyrPas = c.Long(),
                        StatusFakPrintNamayeshgar = c.String(),
                        StatusFakPrintPanel = c.String(),
                        Code_Faktor_Backup = c.Long(),
                        Code_MashinPos = c.Long(),
                        CardNumberPayExtra = c.String(),
                        TraceNoPayExtra = c.String(),
                        FileRecordNo = c.Long(),
                        BankAccountCodeBaGheyrePos = c.Long(),
                        DastgahName2 = c.String(),
                        HesabNoPosPardakhtiProvider = c.Long(),
                        Code_Google_Faktor_OfLocal = c.String(),
                        Code_Google_MoshtaryRef = c.Long(),
                        Code_Google_LocalRef = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblFactor_BadalForoosh",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Hesab_No = c.Long(),
                        Code = c.Int(nullable: false),
                        Code_Faktor = c.Long(),
                        Code_Kala = c.Long(),
                        Count = c.Long(nullable: false),
                        MablaghBadal = c.Long(),
                        PriceVahedAsli = c.Long(),
                        PriceForoosheBadon = c.Long(),
                        TotalCostAsli = c.Long(),
                        PriceForooshKhalesBadon = c.Long(),
                        Time = c.String(),
                        DatePersian = c.String(),
                        MoshtaryFName = c.String(),
                        MoshtaryLName = c.String(),
                        MoshtaryPhone = c.String(),
                        MoshtaryRemain = c.Long(),
                        KalaName = c.String(),
                        KalaGroupName = c.String(),
                        KalaNameMoshakhase = c.String(),
                        Tozihat = c.String(),
                        TakhfifPercent = c.Long(),
                        TakhfifValue = c.Long(),
                        MablaghBemoshtary = c.Long(),
                        DarsadBemoshtary = c.Int(),
                        Code_Google_FactorForosh_OfLocal = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblFactor_ForooshRozane",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Hesab_No = c.Long(),
                        Code = c.Int(nullable: false),
                        Code_Faktor = c.Long(),
                        Code_Kala = c.Long(),
                        Count = c.Long(nullable: false),
                        Price = c.Long(),
                        PriceVahedAsli = c.Long(),
                        PriceForoosheBadon = c.Long(),
                        TotalCostAsli = c.Long(),
                        PriceForooshKhalesBadon = c.Long(),
                        Time = c.String(),
                        DatePersian = c.String(),
                        MainCount = c.Long(),
                        MoshtaryFName = c.String(),
                        MoshtaryLName = c.String(),
                        MoshtaryPhone = c.String(),
                        MoshtaryRemain = c.Long(),
                        KalaName = c.String(),
                        KalaGroupName = c.String(),
                        KalaNameMoshakhase = c.String(),
                        TakhfifPercent = c.Long(),
                        TakhfifValue = c.Long(),
                        Code_Google_FactorForosh_OfLocal = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblFactor_BargashtiForoosh",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Hesab_No = c.Long(),
                        Code = c.Int(nullable: false),
                        Code_Faktor = c.Long(),
                        Code_Kala = c.Long(),
                        Count = c.Long(nullable: false),
                        Price = c.Long(),
                        PriceVahedAsli = c.Long(),
                        TotalCostAsli = c.Long(),
                        Time = c.String(),
                        DatePersian = c.String(),
                        MainCount = c.Long(),
                        MoshtaryFName = c.String(),
                        MoshtaryLName = c.String(),
                        MoshtaryPhone = c.String(),
                        MoshtaryRemain = c.Long(),
                        KalaName = c.String(),
                        KalaGroupName = c.String(),
                        KalaNameMoshakhase = c.String(),
                        TakhfifPercent = c.Long(),
                        TakhfifValue = c.Long(),
                        Code_Google_FactorForosh_OfLocal = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
                CreateTable(
                    "dbo.TblFactor_BargashtiForooshBadon",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LastUpdateDateTime = c.Long(),
                        Hesab_No = c.Long(),
                        Code = c.Int(nullable: false),
                        Code_Faktor = c.Long(),
                        Code_Kala = c.Long(),
                        Count = c.Long(nullable: false),
                        PriceVahedAsli = c.Long(),
                        PriceForoosheBadon = c.Long(),
                        PriceForooshKhalesBadon = c.Long(),
                        Time = c.String(),
                        DatePersian = c.String(),
                        MoshtaryFName = c.String(),
                        MoshtaryLName = c.String(),
                        MoshtaryPhone = c.String(),
                        MoshtaryRemain = c.Long(),
                        KalaName = c.String(),
                        KalaGroupName = c.String(),
                        KalaNameMoshakhase = c.String(),
                        MablaghBemoshtary = c.Long(),
                        DarsadBemoshtary = c.Int(),
                        Code_Google_FactorForosh_OfLocal = c.Long(),
                    })
                    .PrimaryKey(t => t.Id);
                
            }
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TblKala", "KalaGroupCode", "dbo.TblKalaGroup");
            DropForeignKey("dbo.TblHesabDaftarMoin", "hesabKolCode", "dbo.TblHesabDaftarKol");
            DropIndex("dbo.TblKala", new[] { "KalaGroupCode" });
            DropIndex("dbo.TblHesabDaftarMoin", new[] { "hesabKolCode" });
            DropIndex("dbo.TblHesabDaftarKol", new[] { "Code" });
            DropTable("dbo.TblFactor_BargashtiForooshBadon");
            DropTable("dbo.TblFactor_BargashtiForoosh");
            DropTable("dbo.TblFactor_ForooshRozane");
            DropTable("dbo.TblFactor_BadalForoosh");
            DropTable("dbo.TblFaktorForosh");
            DropTable("dbo.TblKala_HistoryCount");
            DropTable("dbo.TblKala");
            DropTable("dbo.TblHesabDaftarMoin");
            DropTable("dbo.TblDastgah");
            DropTable("dbo.TblMojoody");
            DropTable("dbo.TblMoshtary");
            DropTable("dbo.TblHesabDaftarKol");
            DropTable("dbo.TblHGPTop");
        }
    }
}
