/*
 * Applies and reverts one Entity Framework schema step: Up creates 27 new tables with their keys,
 * foreign keys and indexes, adds and widens columns on existing tables, renumbers one existing
 * column and then puts a unique index on it. Down undoes those changes in a fixed order. It first
 * drops the foreign keys, then the indexes, then reverts and drops the added columns, and last
 * drops the tables. The class's other part supplies the migration Id and the target model through
 * IMigrationMetadata. Each CreateTable chain names its foreign keys and indexes explicitly, and
 * Down must name the same ones so that each drop finds its object.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRefreshTableForKala : DbMigration
    {
        /// <summary>
        /// Builds the forward schema change as a list of operations; the migration runner turns
        /// them into SQL. Each table's primary key is an identity column of type bigint, so the
        /// database assigns Ids on insert and callers never set them. Foreign keys declared without
        /// cascadeDelete use the database default, so a referenced row cannot be deleted while rows
        /// still point to it.
        /// </summary>
        public override void Up()
        {
            // Money columns here use precision 25 and scale 5, so each holds up to 20 digits
            // before the point and 5 after; 99999999999999999999.99999 is the largest value. Every
            // foreign key column is nullable, so a row can exist without a user, customer or pay
            // person. UserId, ChangedId and FactorId are plain non-null columns with no constraint
            // or index of their own. Two separate keys point to Users and two to
            // CommissionWithPayPersons, and each has its own index.
            CreateTable(
                "dbo.CommisionSales",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        AmountCommision = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Date = c.DateTime(nullable: false),
                        FactorId = c.Int(nullable: false),
                        Status = c.Boolean(nullable: false),
                        IsPrize = c.Boolean(nullable: false),
                        Description = c.String(maxLength: 100),
                        DeleteFromBuyHosh = c.Boolean(nullable: false),
                        DeleteFromSellHosh = c.Boolean(nullable: false),
                        IsVip = c.Boolean(nullable: false),
                        UserId = c.Long(nullable: false),
                        ChangedId = c.Long(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        ChangedDate = c.DateTime(nullable: false),
                        User_Id = c.Long(),
                        User_Id1 = c.Long(),
                        Customer_Id = c.Long(),
                        CommissionWithPayPerson_Id = c.Long(),
                        CommissionWithPayPerson_Id1 = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.User_Id1)
                .ForeignKey("dbo.Customers", t => t.Customer_Id)
                .ForeignKey("dbo.CommissionWithPayPersons", t => t.CommissionWithPayPerson_Id)
                .ForeignKey("dbo.CommissionWithPayPersons", t => t.CommissionWithPayPerson_Id1)
                .Index(t => t.User_Id)
                .Index(t => t.User_Id1)
                .Index(t => t.Customer_Id)
                .Index(t => t.CommissionWithPayPerson_Id)
                .Index(t => t.CommissionWithPayPerson_Id1);
            
            // Name is required and limited to 50 characters, and the unique index "Index1" rejects
            // a second warehouse with the same name. The index name "Index1" also appears on other
            // tables; SQL Server scopes index names to their table, so these do not clash.
            // AccountingLockDate is non-null, so every insert must supply a date even when
            // AccountingLock is false.
            CreateTable(
                "dbo.WareHouses",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50),
                        FullName = c.String(maxLength: 200),
                        Phone = c.String(maxLength: 20),
                        Fax = c.String(maxLength: 20),
                        Owner = c.String(maxLength: 150),
                        Email = c.String(maxLength: 50),
                        Address = c.String(maxLength: 300),
                        Note1 = c.String(maxLength: 50),
                        Note2 = c.String(maxLength: 50),
                        Deleted = c.Boolean(nullable: false),
                        AccountingLock = c.Boolean(nullable: false),
                        AccountingLockDate = c.DateTime(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        User_Id = c.Long(),
                        Changer_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.Changer_Id)
                .Index(t => t.Name, unique: true, name: "Index1")
                .Index(t => t.User_Id)
                .Index(t => t.Changer_Id);
            
            // Only RefreshDate is nullable among the scalar columns, so a config row can exist
            // before any refresh has run. ProgramName, ControllerName and Group have no maxLength,
            // so they map to unbounded strings that cannot serve as index keys.
            CreateTable(
                "dbo.RefreshTableConfigs",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        RefreshDate = c.DateTime(),
                        RefreshType = c.Int(nullable: false),
                        RefreshRate = c.Long(nullable: false),
                        RefreshSide = c.Int(nullable: false),
                        ProgramName = c.String(),
                        ControllerName = c.String(),
                        Group = c.String(),
                        User_Id = c.Long(),
                        Changer_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.Changer_Id)
                .Index(t => t.User_Id)
                .Index(t => t.Changer_Id);
            
            // Two unique indexes apply: each CustomerId may appear in at most one row, and each
            // Number only once across the table. For example, inserting a second row for customer
            // 7 fails even if its Number differs. Prefix and Suffix are capped at 20 characters.
            // Amount is the only nullable decimal here and uses precision 18 with scale 2.
            CreateTable(
                "dbo.CustomCodings",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Amount = c.Decimal(precision: 18, scale: 2),
                        CustomerId = c.Long(nullable: false),
                        Date = c.DateTime(nullable: false),
                        Deleted = c.Boolean(nullable: false),
                        Number = c.Int(nullable: false),
                        CodingCount = c.Int(nullable: false),
                        CodingLength = c.Int(nullable: false),
                        LastCodingNumber = c.Int(nullable: false),
                        Prefix = c.String(maxLength: 20),
                        Suffix = c.String(maxLength: 20),
                        User_Id = c.Long(),
                        Changer_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.Changer_Id)
                .Index(t => t.CustomerId, unique: true, name: "Index1")
                .Index(t => t.Number, unique: true, name: "Index2")
                .Index(t => t.User_Id)
                .Index(t => t.Changer_Id);
            
            // Price and OrderCommission are 32-bit ints, so neither can exceed 2,147,483,647. The
            // table has two nullable keys to Group1 and two to Users, each indexed separately. The
            // link to OutCinsVatTypes is also nullable, so a commission need not have a VAT type.
            CreateTable(
                "dbo.commissions",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Title = c.String(nullable: false, maxLength: 50),
                        Price = c.Int(nullable: false),
                        OrderCommission = c.Int(nullable: false),
                        Status = c.Boolean(nullable: false),
                        Description = c.String(maxLength: 200),
                        Note1 = c.String(maxLength: 50),
                        ChangedUserId = c.Long(nullable: false),
                        ChangedDate = c.DateTime(nullable: false),
                        CreateUserId = c.Long(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        Group1_Id = c.Long(),
                        Group1_Id1 = c.Long(),
                        User_Id = c.Long(),
                        User_Id1 = c.Long(),
                        OutCinsVatType_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Group1", t => t.Group1_Id)
                .ForeignKey("dbo.Group1", t => t.Group1_Id1)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.User_Id1)
                .ForeignKey("dbo.OutCinsVatTypes", t => t.OutCinsVatType_Id)
                .Index(t => t.Group1_Id)
                .Index(t => t.Group1_Id1)
                .Index(t => t.User_Id)
                .Index(t => t.User_Id1)
                .Index(t => t.OutCinsVatType_Id);
            
            // TaxPercent keeps 5 fractional digits, like the other decimals in this migration.
            // Account_Id, Changer_Id and both user keys are nullable foreign keys. ChangedUserId
            // and CreateUserId are separate non-null columns with no constraint.
            CreateTable(
                "dbo.CommissionWithPayPersons",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Name = c.String(maxLength: 50),
                        Deduction = c.Boolean(nullable: false),
                        Consumable = c.Boolean(nullable: false),
                        WithTax = c.Boolean(nullable: false),
                        TaxPercent = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Status = c.Boolean(nullable: false),
                        Note1 = c.String(maxLength: 50),
                        Note2 = c.String(maxLength: 50),
                        Description = c.String(maxLength: 200),
                        Deleted = c.Boolean(nullable: false),
                        ChangedUserId = c.Long(nullable: false),
                        ChangedDate = c.DateTime(nullable: false),
                        CreateUserId = c.Long(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        Account_Id = c.Long(),
                        Changer_Id = c.Long(),
                        User_Id = c.Long(),
                        User_Id1 = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Accounts", t => t.Account_Id)
                .ForeignKey("dbo.Users", t => t.Changer_Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.User_Id1)
                .Index(t => t.Account_Id)
                .Index(t => t.Changer_Id)
                .Index(t => t.User_Id)
                .Index(t => t.User_Id1);
            
            // Both constraints cascade: deleting a CommisionSales row or a PrizeForCommissions row
            // also deletes the link rows that point to it. The constraints and indexes sit on
            // CommissionSale and Prize. CommissionSaleId and PrizeId are plain non-null columns
            // with no constraint or index here.
            CreateTable(
                "dbo.CommissionSalePrizes",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        CommissionSaleId = c.Long(nullable: false),
                        CommissionSale = c.Long(nullable: false),
                        PrizeId = c.Long(nullable: false),
                        Prize = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CommisionSales", t => t.CommissionSale, cascadeDelete: true)
                .ForeignKey("dbo.PrizeForCommissions", t => t.Prize, cascadeDelete: true)
                .Index(t => t.CommissionSale)
                .Index(t => t.Prize);
            
            // The table holds only an identity Id and a required string of at most 100 characters,
            // with no keys to other tables.
            CreateTable(
                "dbo.GetCustomCodingNumberByPrefixSuffixModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Password = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.Id);
            
            // KalaName is required, up to 100 characters. SaleFee and BunchCount each hold up to
            // 20 integer digits and 5 fractional digits. The next table repeats exactly these
            // columns under another name.
            CreateTable(
                "dbo.GetKalaForTaghsimDetailModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        KalaName = c.String(nullable: false, maxLength: 100),
                        MasterLevel = c.String(maxLength: 100),
                        SaleFee = c.Decimal(nullable: false, precision: 25, scale: 5),
                        IsActive = c.Boolean(nullable: false),
                        IsMain = c.Boolean(nullable: false),
                        BunchCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table has the same column set and limits as the table just above, with no
            // foreign keys or extra indexes.
            CreateTable(
                "dbo.GetKalaForTaghsimModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        KalaName = c.String(nullable: false, maxLength: 100),
                        MasterLevel = c.String(maxLength: 100),
                        SaleFee = c.Decimal(nullable: false, precision: 25, scale: 5),
                        IsActive = c.Boolean(nullable: false),
                        IsMain = c.Boolean(nullable: false),
                        BunchCount = c.Decimal(nullable: false, precision: 25, scale: 5),
                    })
                .PrimaryKey(t => t.Id);
            
            // Both columns are required: Amount is a 25,5 decimal and message is at most 100
            // characters. CommissionSalePrizes points here with cascade delete, so removing a
            // prize removes its links too.
            CreateTable(
                "dbo.PrizeForCommissions",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        message = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.Id);
            
            // The master and slave keys both point to PositionManages without cascade, so a
            // PositionManages row referenced from either side cannot be deleted. ReceiveUser is
            // nullable, so a relation may have no receiving user. Amount is declared with no
            // precision or scale, so the column takes the provider's default for decimal.
            CreateTable(
                "dbo.RegisterMemberCommissionRelations",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        PositionManageMasterId = c.Long(nullable: false),
                        PositionManageMaster = c.Long(nullable: false),
                        PositionManageSlaveId = c.Long(nullable: false),
                        PositionManageSlave = c.Long(nullable: false),
                        ReceiveUserId = c.Long(),
                        ReceiveUser = c.Long(),
                        Amount = c.Decimal(nullable: false),
                        DateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.ReceiveUser)
                .ForeignKey("dbo.PositionManages", t => t.PositionManageMaster)
                .ForeignKey("dbo.PositionManages", t => t.PositionManageSlave)
                .Index(t => t.PositionManageMaster)
                .Index(t => t.PositionManageSlave)
                .Index(t => t.ReceiveUser);
            
            // Title is unique but nullable. A SQL Server unique index treats NULLs as equal, so
            // only one row may leave Title empty; a second NULL title is rejected just like a
            // duplicate text. Vat, Deductions and Flow are smallint, which limits each to the
            // range -32768 to 32767.
            CreateTable(
                "dbo.OutCinsVatTypes",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Title = c.String(maxLength: 200),
                        Description = c.String(maxLength: 200),
                        Vat = c.Short(nullable: false),
                        Deductions = c.Short(nullable: false),
                        Flow = c.Short(nullable: false),
                        Node = c.String(),
                        ChangedUserId = c.Long(nullable: false),
                        ChangedDate = c.DateTime(nullable: false),
                        CreateUserId = c.Long(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        User_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .Index(t => t.Title, unique: true, name: "Index1")
                .Index(t => t.User_Id);
            
            // US_Id is a required foreign key to Users with no cascade. Every log row must name a
            // user, and that user cannot be deleted while log rows refer to it. Log has no length
            // limit.
            CreateTable(
                "dbo.ResultLogKalas",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        IsUpdateSection = c.Boolean(nullable: false),
                        IsUpdatePrice = c.Boolean(nullable: false),
                        Log = c.String(),
                        CreateDate = c.DateTime(nullable: false),
                        US_Id = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.US_Id)
                .Index(t => t.US_Id);
            
            // The table holds only an Id and a required string of at most 10 characters.
            CreateTable(
                "dbo.TruncateTableModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Password = c.String(nullable: false, maxLength: 10),
                    })
                .PrimaryKey(t => t.Id);
            
            // SaleFactorVatBuyPriceBase is a nullable key to the table created next, so a row may
            // have no linked price base. US_Id is required and points to Users.
            CreateTable(
                "dbo.ChangePriceBaseInventoryCountLessThanZeros",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        SaleFactorVatBuyPriceBase = c.Long(),
                        CreateDate = c.DateTime(nullable: false),
                        US_Id = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.SaleFactorVatBuyPriceBases", t => t.SaleFactorVatBuyPriceBase)
                .ForeignKey("dbo.Users", t => t.US_Id)
                .Index(t => t.SaleFactorVatBuyPriceBase)
                .Index(t => t.US_Id);
            
            // Kala_Id is required, but no foreign key or index is declared on it. Kala_KalaName
            // and Kala_Code are nullable and also unconstrained. AmountOfFactorSent and
            // PercentOfVat are 64-bit integers, not decimals.
            CreateTable(
                "dbo.SaleFactorVatBuyPriceBases",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Kala_Id = c.Long(nullable: false),
                        AmountOfFactorSent = c.Long(nullable: false),
                        PercentOfVat = c.Long(nullable: false),
                        Type = c.Int(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        Kala_KalaName = c.String(),
                        Kala_Code = c.Long(),
                    })
                .PrimaryKey(t => t.Id);
            
            // IsSellOutPut is a nullable boolean, so it can be true, false or unset. Each text
            // column is capped at 250 characters, and the table has no keys to other tables.
            CreateTable(
                "dbo.EconomicApplicationInformations",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        IsSellOutPut = c.Boolean(),
                        NationalId = c.String(maxLength: 250),
                        UserName = c.String(maxLength: 250),
                        Password = c.String(maxLength: 250),
                        PublicKey = c.String(maxLength: 250),
                        PrivateKey = c.String(maxLength: 250),
                        CreateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table has no foreign keys. Status, WasSentTosystem and RefreshDate are required,
            // while the three text columns are unbounded and optional.
            CreateTable(
                "dbo.RefreshTableResultModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        ProgramName = c.String(),
                        ControllerName = c.String(),
                        Message = c.String(),
                        Status = c.Boolean(nullable: false),
                        WasSentTosystem = c.Boolean(nullable: false),
                        RefreshDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table holds seven required boolean flags and nothing else, so every insert must
            // set each one.
            CreateTable(
                "dbo.RemindNotificationSettings",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        All = c.Boolean(nullable: false),
                        Person = c.Boolean(nullable: false),
                        Backup = c.Boolean(nullable: false),
                        NotePad = c.Boolean(nullable: false),
                        Report = c.Boolean(nullable: false),
                        HomeReport = c.Boolean(nullable: false),
                        Calender = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table pairs a required string of at most 10 characters with one required boolean
            // flag.
            CreateTable(
                "dbo.CheckCodingCustomerRedundantModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Password = c.String(nullable: false, maxLength: 10),
                        ClearRedundant = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table is one wide row shape of flags: every boolean is non-null, so each insert
            // sets all of them. DefaultUnit and DefaultCurrent are tinyint, limited to 0 to 255.
            // MainCode, MainGroup and CodeGroup are the only nullable numbers. PrefixBarcode and
            // ControlBarcode are capped at 50 characters.
            CreateTable(
                "dbo.GreateKalaByTaNeAnbarSeriModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        DefaultUnit = c.Byte(nullable: false),
                        DefaultCurrent = c.Byte(nullable: false),
                        Password = c.String(nullable: false, maxLength: 250),
                        MainCode = c.Long(),
                        MainGroup = c.Long(),
                        CodeGroup = c.Long(),
                        ListType = c.Int(nullable: false),
                        DeleteDuplicates = c.Boolean(nullable: false),
                        CloseKalaGroupCase = c.Boolean(nullable: false),
                        AddKalaUnits = c.Boolean(nullable: false),
                        AddKalaExceptions = c.Boolean(nullable: false),
                        AddCustomerCase = c.Boolean(nullable: false),
                        EditKalaPrice = c.Boolean(nullable: false),
                        EditKalaGroup = c.Boolean(nullable: false),
                        EditKalaUnit = c.Boolean(nullable: false),
                        CloseKalaGroup = c.Boolean(nullable: false),
                        AddKalaCase = c.Boolean(nullable: false),
                        AddKalaGroup = c.Boolean(nullable: false),
                        ReturnDefaultCode = c.Boolean(nullable: false),
                        CreateAllUnit = c.Boolean(nullable: false),
                        AddDefaultUnit = c.Boolean(nullable: false),
                        AddUnit2 = c.Boolean(nullable: false),
                        AddUnit3 = c.Boolean(nullable: false),
                        AddKalaPrice2 = c.Boolean(nullable: false),
                        AddKalaPrice3 = c.Boolean(nullable: false),
                        AddCodingKala = c.Boolean(nullable: false),
                        TypeCode = c.Int(nullable: false),
                        BarcodeLenth = c.Int(nullable: false),
                        PrefixBarcode = c.String(maxLength: 50),
                        ControlBarcode = c.String(maxLength: 50),
                        CutPrefixBarcode = c.Boolean(nullable: false),
                        CutLastDigitBarcode = c.Boolean(nullable: false),
                        MillyToHezar = c.Boolean(nullable: false),
                        HezarToMilly = c.Boolean(nullable: false),
                        MultipledByXAndPartnerPriceIt = c.Boolean(nullable: false),
                        MultipledByXAndPartnerPriceIt2 = c.Boolean(nullable: false),
                        DivisionX10 = c.Boolean(nullable: false),
                        DivisionX100 = c.Boolean(nullable: false),
                        DivisionByPerededUnitAndPartnerPriceIt = c.Boolean(nullable: false),
                        DivisionByPerededUnitAndPartnerPriceIt2 = c.Boolean(nullable: false),
                        CustomPrice = c.Boolean(nullable: false),
                        AddPrice2FromPrice1 = c.Boolean(nullable: false),
                        AddPrice1FromPrice2 = c.Boolean(nullable: false),
                        AddPrice3FromPrice1 = c.Boolean(nullable: false),
                        AddPrice1FromPrice3 = c.Boolean(nullable: false),
                        IgnoreUnitPartner = c.Boolean(nullable: false),
                        CionEqualUnitPartnerToOne = c.Boolean(nullable: false),
                        CionEqualPerdedUnitPartnerToOne = c.Boolean(nullable: false),
                        CionEqualPrice2ToPrice = c.Boolean(nullable: false),
                        CionEqualPrice31ToPrice = c.Boolean(nullable: false),
                        Tankhiffhesab = c.Boolean(nullable: false),
                        Anbaregardani = c.Boolean(nullable: false),
                        Taadilandazegiri = c.Boolean(nullable: false),
                        Enghezavmojoodi = c.Boolean(nullable: false),
                        PishfaktorKharidPatMove = c.Boolean(nullable: false),
                        PishfaktorKharidPatInve = c.Boolean(nullable: false),
                        RsyJie = c.Boolean(nullable: false),
                        BijakRsyOut = c.Boolean(nullable: false),
                        AnbarGardaniMoveAkhar = c.Boolean(nullable: false),
                        AnbarGardaniMove = c.Boolean(nullable: false),
                        Mojoodi = c.Boolean(nullable: false),
                        PRestKharid = c.Boolean(nullable: false),
                        PreFactorKharid = c.Boolean(nullable: false),
                        PRestForosh = c.Boolean(nullable: false),
                        PreFactorForosh = c.Boolean(nullable: false),
                        PRestMasrafBarande = c.Boolean(nullable: false),
                        PreFactorMasrafBarande = c.Boolean(nullable: false),
                        PRestMasrafKonande = c.Boolean(nullable: false),
                        PreFactorMasrafKonande = c.Boolean(nullable: false),
                        PrestTolid = c.Boolean(nullable: false),
                        PreFactorTolid = c.Boolean(nullable: false),
                        PrestMasrafKerayeh = c.Boolean(nullable: false),
                        PreFactorMasrafKerayeh = c.Boolean(nullable: false),
                        PreFactorBijakRsyOut = c.Boolean(nullable: false),
                        PrestKharidConter = c.Boolean(nullable: false),
                        PreFactorKharidConter = c.Boolean(nullable: false),
                        PrestForoshConter = c.Boolean(nullable: false),
                        PreFactorForoshConter = c.Boolean(nullable: false),
                        PrestMasrafKonandeConter = c.Boolean(nullable: false),
                        PreFactorMasrafKonandeConter = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // DDate and DMaxDate are nullable here, matching the change made below to the same two
            // columns on FactorDiscounts. Both foreign keys, to Users and to CustomerRankTitles,
            // are optional.
            CreateTable(
                "dbo.FactorDiscountForCustomerSaleFactors",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        DDate = c.DateTime(),
                        DMaxDate = c.DateTime(),
                        Percent = c.Decimal(nullable: false, precision: 25, scale: 5),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        User_Id = c.Long(),
                        CustomerRankTitle_Id = c.Long(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.CustomerRankTitles", t => t.CustomerRankTitle_Id)
                .Index(t => t.User_Id)
                .Index(t => t.CustomerRankTitle_Id);
            
            // The table holds only an Id and a required string of at most 100 characters.
            CreateTable(
                "dbo.DeleteKalaEqualsKalaConterModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Password = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.Id);
            
            // This table has the same shape as CommissionSalePrizes but points to
            // PrizeForCommissionLogs. Both constraints cascade, so deleting a sale or a prize log
            // removes the matching link rows. CommissionSaleId and PrizeLogId carry no constraint.
            CreateTable(
                "dbo.CommisionSalePrizeLogs",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        CommissionSaleId = c.Long(nullable: false),
                        CommissionSale = c.Long(nullable: false),
                        PrizeLogId = c.Long(nullable: false),
                        PrizeLog = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CommisionSales", t => t.CommissionSale, cascadeDelete: true)
                .ForeignKey("dbo.PrizeForCommissionLogs", t => t.PrizeLog, cascadeDelete: true)
                .Index(t => t.CommissionSale)
                .Index(t => t.PrizeLog);
            
            // CheckCondition and Condition are both required, with no length limit, and the table
            // has no keys to other tables.
            CreateTable(
                "dbo.RegisterMemberCommissionSalesCheckModels",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        CheckCondition = c.String(nullable: false),
                        Status = c.Boolean(nullable: false),
                        Condition = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The table has the same two required columns as PrizeForCommissions: a 25,5 Amount
            // and a message of at most 100 characters.
            CreateTable(
                "dbo.PrizeForCommissionLogs",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Amount = c.Decimal(nullable: false, precision: 25, scale: 5),
                        message = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.Id);
            
            // These columns are added to tables that may already hold rows. A non-null column
            // added without an explicit default gives every existing row one shared default value,
            // for example 0 for numbers and false for booleans. Only the nullable additions,
            // CommissionTypeInt and CloseCash, leave existing rows as NULL.
            AddColumn("dbo.FactorDiscounts", "Percent", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.FactorDiscounts", "Amount", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.FactorDiscounts", "Deleted", c => c.Boolean(nullable: false));
            AddColumn("dbo.Kalas", "KalaGroupBuyConsumeAccount", c => c.Boolean(nullable: false));
            // The prime cost columns use scale 7 instead of 5, which leaves 18 digits before the
            // point and 7 after.
            AddColumn("dbo.Kalas", "PrimeCostAmount", c => c.Decimal(nullable: false, precision: 25, scale: 7));
            AddColumn("dbo.Kalas", "PrimeCostAmount2", c => c.Decimal(nullable: false, precision: 25, scale: 7));
            // CommissionType is required while CommissionTypeInt is nullable, so existing detail
            // rows get a default in the first and NULL in the second.
            AddColumn("dbo.SaleOrderDetails", "CommissionType", c => c.Int(nullable: false));
            AddColumn("dbo.SaleOrderDetails", "CommissionTypeInt", c => c.Int());
            AddColumn("dbo.SaleOrderDetails", "CommissionValue", c => c.Long(nullable: false));
            AddColumn("dbo.SaleOrderDetails", "CommisionPriceNoVat2", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // SaleFactorDetails receives the same four columns, with the same types, as
            // SaleOrderDetails above.
            AddColumn("dbo.SaleFactorDetails", "CommissionType", c => c.Int(nullable: false));
            AddColumn("dbo.SaleFactorDetails", "CommissionTypeInt", c => c.Int());
            AddColumn("dbo.SaleFactorDetails", "CommissionValue", c => c.Long(nullable: false));
            AddColumn("dbo.SaleFactorDetails", "CommisionPriceNoVat2", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            AddColumn("dbo.EkhtarVaredFactorDetails", "PrimeCostPrice", c => c.Decimal(nullable: false, precision: 25, scale: 5));
            // CreateDate is non-null, so existing EkhtarVaredFactors rows all receive the same
            // default date, not the time each row was created.
            AddColumn("dbo.EkhtarVaredFactors", "CreateDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.OtherReceiptAndPaymentDetails", "CustomCodeNumber", c => c.Int(nullable: false));
            AddColumn("dbo.OtherReceiptAndPayments", "EkhtarDecumentNumber", c => c.Int(nullable: false));
            // CloseCash is a nullable boolean, so existing payments start out as NULL, distinct
            // from both true and false.
            AddColumn("dbo.OtherReceiptAndPayments", "CloseCash", c => c.Boolean());
            // Making DDate and DMaxDate nullable only relaxes the columns. Existing values stay as
            // they are, and new rows may omit either date.
            AlterColumn("dbo.FactorDiscounts", "DDate", c => c.DateTime());
            AlterColumn("dbo.FactorDiscounts", "DMaxDate", c => c.DateTime());
            // This index is not unique, so duplicate Codes in Accounts remain allowed; it only
            // speeds lookups by Code.
            CreateIndex("dbo.Accounts", "Code", name: "Index2");
            // The index on this boolean column is non-unique and named "Index17". Down drops it by
            // that name before it drops the column.
            CreateIndex("dbo.Kalas", "KalaGroupBuyConsumeAccount", name: "Index17");
            // Every row already in OtherReceiptAndPayments gets the same default in
            // EkhtarDecumentNumber when that column is added above. So existing rows are first
            // numbered 1, 2, 3 and so on, which lets this unique index be built on any row count.
            Sql("WITH n AS (SELECT EkhtarDecumentNumber, ROW_NUMBER() OVER (ORDER BY (SELECT NULL)) AS rn FROM dbo.OtherReceiptAndPayments) UPDATE n SET EkhtarDecumentNumber = rn");
            // Once this unique index exists, any insert or update that repeats an
            // EkhtarDecumentNumber already in the table is rejected. The index must be created
            // after the renumbering above; on rows that all share one default value it would fail.
            CreateIndex("dbo.OtherReceiptAndPayments", "EkhtarDecumentNumber", unique: true, name: "Index7");
        }
        
        /// <summary>
        /// Reverts this migration when the database is moved back past it. Data stored in the
        /// dropped tables and columns is lost. The order matters because SQL Server blocks dropping
        /// an object something else still depends on. Foreign keys come first, then indexes, then
        /// column changes, and tables come last.
        /// </summary>
        public override void Down()
        {
            // Each call names the dependent table, the column and the principal table. EF builds
            // the constraint name from these three, so they must match a ForeignKey call in Up.
            // For example, this one matches the PrizeLog key declared on CommisionSalePrizeLogs.
            // All constraints go before any table, since a referenced table cannot be dropped
            // while a key still points at it.
            DropForeignKey("dbo.CommisionSalePrizeLogs", "PrizeLog", "dbo.PrizeForCommissionLogs");
            DropForeignKey("dbo.CommisionSalePrizeLogs", "CommissionSale", "dbo.CommisionSales");
            DropForeignKey("dbo.FactorDiscountForCustomerSaleFactors", "CustomerRankTitle_Id", "dbo.CustomerRankTitles");
            DropForeignKey("dbo.FactorDiscountForCustomerSaleFactors", "User_Id", "dbo.Users");
            DropForeignKey("dbo.ChangePriceBaseInventoryCountLessThanZeros", "US_Id", "dbo.Users");
            DropForeignKey("dbo.ChangePriceBaseInventoryCountLessThanZeros", "SaleFactorVatBuyPriceBase", "dbo.SaleFactorVatBuyPriceBases");
            DropForeignKey("dbo.ResultLogKalas", "US_Id", "dbo.Users");
            DropForeignKey("dbo.OutCinsVatTypes", "User_Id", "dbo.Users");
            DropForeignKey("dbo.RegisterMemberCommissionRelations", "PositionManageSlave", "dbo.PositionManages");
            DropForeignKey("dbo.RegisterMemberCommissionRelations", "PositionManageMaster", "dbo.PositionManages");
            DropForeignKey("dbo.RegisterMemberCommissionRelations", "ReceiveUser", "dbo.Users");
            DropForeignKey("dbo.commissions", "OutCinsVatType_Id", "dbo.OutCinsVatTypes");
            DropForeignKey("dbo.CommisionSales", "CommissionWithPayPerson_Id1", "dbo.CommissionWithPayPersons");
            DropForeignKey("dbo.CommisionSales", "CommissionWithPayPerson_Id", "dbo.CommissionWithPayPersons");
            DropForeignKey("dbo.CommissionWithPayPersons", "User_Id1", "dbo.Users");
            DropForeignKey("dbo.CommissionWithPayPersons", "User_Id", "dbo.Users");
            DropForeignKey("dbo.CommissionWithPayPersons", "Changer_Id", "dbo.Users");
            DropForeignKey("dbo.CommissionWithPayPersons", "Account_Id", "dbo.Accounts");
            DropForeignKey("dbo.CommissionSalePrizes", "Prize", "dbo.PrizeForCommissions");
            DropForeignKey("dbo.CommissionSalePrizes", "CommissionSale", "dbo.CommisionSales");
            DropForeignKey("dbo.commissions", "User_Id1", "dbo.Users");
            DropForeignKey("dbo.commissions", "User_Id", "dbo.Users");
            DropForeignKey("dbo.commissions", "Group1_Id1", "dbo.Group1");
            DropForeignKey("dbo.commissions", "Group1_Id", "dbo.Group1");
            DropForeignKey("dbo.CustomCodings", "Changer_Id", "dbo.Users");
            DropForeignKey("dbo.CustomCodings", "User_Id", "dbo.Users");
            DropForeignKey("dbo.RefreshTableConfigs", "Changer_Id", "dbo.Users");
            DropForeignKey("dbo.RefreshTableConfigs", "User_Id", "dbo.Users");
            DropForeignKey("dbo.WareHouses", "Changer_Id", "dbo.Users");
            DropForeignKey("dbo.WareHouses", "User_Id", "dbo.Users");
            DropForeignKey("dbo.CommisionSales", "Customer_Id", "dbo.Customers");
            DropForeignKey("dbo.CommisionSales", "User_Id1", "dbo.Users");
            DropForeignKey("dbo.CommisionSales", "User_Id", "dbo.Users");
            // Named indexes are dropped by the names given in Up. Index17 and Index7 must go
            // before their columns are dropped further down, because SQL Server refuses to drop a
            // column that an index still uses.
            DropIndex("dbo.Kalas", "Index17");
            DropIndex("dbo.OtherReceiptAndPayments", "Index7");
            DropIndex("dbo.Accounts", "Index2");
            // In the column-array form, EF derives the default index name from the column names.
            // This matches the unnamed Index calls in Up, so each drop finds the index that Up
            // created.
            DropIndex("dbo.ResultLogKalas", new[] { "US_Id" });
            DropIndex("dbo.OutCinsVatTypes", new[] { "User_Id" });
            DropIndex("dbo.OutCinsVatTypes", "Index1");
            DropIndex("dbo.RegisterMemberCommissionRelations", new[] { "ReceiveUser" });
            DropIndex("dbo.RegisterMemberCommissionRelations", new[] { "PositionManageSlave" });
            DropIndex("dbo.RegisterMemberCommissionRelations", new[] { "PositionManageMaster" });
            DropIndex("dbo.CommissionSalePrizes", new[] { "Prize" });
            DropIndex("dbo.CommissionSalePrizes", new[] { "CommissionSale" });
            DropIndex("dbo.CommissionWithPayPersons", new[] { "User_Id1" });
            DropIndex("dbo.CommissionWithPayPersons", new[] { "User_Id" });
            DropIndex("dbo.CommissionWithPayPersons", new[] { "Changer_Id" });
            DropIndex("dbo.CommissionWithPayPersons", new[] { "Account_Id" });
            DropIndex("dbo.commissions", new[] { "OutCinsVatType_Id" });
            DropIndex("dbo.commissions", new[] { "User_Id1" });
            DropIndex("dbo.commissions", new[] { "User_Id" });
            DropIndex("dbo.commissions", new[] { "Group1_Id1" });
            DropIndex("dbo.commissions", new[] { "Group1_Id" });
            DropIndex("dbo.CustomCodings", new[] { "Changer_Id" });
            DropIndex("dbo.CustomCodings", new[] { "User_Id" });
            DropIndex("dbo.CustomCodings", "Index2");
            DropIndex("dbo.CustomCodings", "Index1");
            DropIndex("dbo.ChangePriceBaseInventoryCountLessThanZeros", new[] { "US_Id" });
            DropIndex("dbo.ChangePriceBaseInventoryCountLessThanZeros", new[] { "SaleFactorVatBuyPriceBase" });
            DropIndex("dbo.RefreshTableConfigs", new[] { "Changer_Id" });
            DropIndex("dbo.RefreshTableConfigs", new[] { "User_Id" });
            DropIndex("dbo.WareHouses", new[] { "Changer_Id" });
            DropIndex("dbo.WareHouses", new[] { "User_Id" });
            DropIndex("dbo.WareHouses", "Index1");
            DropIndex("dbo.FactorDiscountForCustomerSaleFactors", new[] { "CustomerRankTitle_Id" });
            DropIndex("dbo.FactorDiscountForCustomerSaleFactors", new[] { "User_Id" });
            DropIndex("dbo.CommisionSales", new[] { "CommissionWithPayPerson_Id1" });
            DropIndex("dbo.CommisionSales", new[] { "CommissionWithPayPerson_Id" });
            DropIndex("dbo.CommisionSales", new[] { "Customer_Id" });
            DropIndex("dbo.CommisionSales", new[] { "User_Id1" });
            DropIndex("dbo.CommisionSales", new[] { "User_Id" });
            DropIndex("dbo.CommisionSalePrizeLogs", new[] { "PrizeLog" });
            DropIndex("dbo.CommisionSalePrizeLogs", new[] { "CommissionSale" });
            // Restoring NOT NULL works only if no FactorDiscounts row holds NULL in these dates.
            // Any row saved without a date after Up makes this step fail.
            AlterColumn("dbo.FactorDiscounts", "DMaxDate", c => c.DateTime(nullable: false));
            AlterColumn("dbo.FactorDiscounts", "DDate", c => c.DateTime(nullable: false));
            // The added columns are dropped in reverse order of the AddColumn calls in Up, and the
            // values they hold are lost. Index7 on EkhtarDecumentNumber was already dropped above,
            // so this drop is not blocked by it.
            DropColumn("dbo.OtherReceiptAndPayments", "CloseCash");
            DropColumn("dbo.OtherReceiptAndPayments", "EkhtarDecumentNumber");
            DropColumn("dbo.OtherReceiptAndPaymentDetails", "CustomCodeNumber");
            DropColumn("dbo.EkhtarVaredFactors", "CreateDate");
            DropColumn("dbo.EkhtarVaredFactorDetails", "PrimeCostPrice");
            DropColumn("dbo.SaleFactorDetails", "CommisionPriceNoVat2");
            DropColumn("dbo.SaleFactorDetails", "CommissionValue");
            DropColumn("dbo.SaleFactorDetails", "CommissionTypeInt");
            DropColumn("dbo.SaleFactorDetails", "CommissionType");
            DropColumn("dbo.SaleOrderDetails", "CommisionPriceNoVat2");
            DropColumn("dbo.SaleOrderDetails", "CommissionValue");
            DropColumn("dbo.SaleOrderDetails", "CommissionTypeInt");
            DropColumn("dbo.SaleOrderDetails", "CommissionType");
            DropColumn("dbo.Kalas", "PrimeCostAmount2");
            DropColumn("dbo.Kalas", "PrimeCostAmount");
            DropColumn("dbo.Kalas", "KalaGroupBuyConsumeAccount");
            DropColumn("dbo.FactorDiscounts", "Deleted");
            DropColumn("dbo.FactorDiscounts", "Amount");
            DropColumn("dbo.FactorDiscounts", "Percent");
            // Each foreign key that Up declared among the new tables was dropped above, so these
            // drops are not blocked by those constraints. The tables go in reverse of their
            // creation order in Up, ending with CommisionSales, which was created first.
            DropTable("dbo.PrizeForCommissionLogs");
            DropTable("dbo.RegisterMemberCommissionSalesCheckModels");
            DropTable("dbo.CommisionSalePrizeLogs");
            DropTable("dbo.DeleteKalaEqualsKalaConterModels");
            DropTable("dbo.FactorDiscountForCustomerSaleFactors");
            DropTable("dbo.GreateKalaByTaNeAnbarSeriModels");
            DropTable("dbo.CheckCodingCustomerRedundantModels");
            DropTable("dbo.RemindNotificationSettings");
            DropTable("dbo.RefreshTableResultModels");
            DropTable("dbo.EconomicApplicationInformations");
            DropTable("dbo.SaleFactorVatBuyPriceBases");
            DropTable("dbo.ChangePriceBaseInventoryCountLessThanZeros");
            DropTable("dbo.TruncateTableModels");
            DropTable("dbo.ResultLogKalas");
            DropTable("dbo.OutCinsVatTypes");
            DropTable("dbo.RegisterMemberCommissionRelations");
            DropTable("dbo.PrizeForCommissions");
            DropTable("dbo.GetKalaForTaghsimModels");
            DropTable("dbo.GetKalaForTaghsimDetailModels");
            DropTable("dbo.GetCustomCodingNumberByPrefixSuffixModels");
            DropTable("dbo.CommissionSalePrizes");
            DropTable("dbo.CommissionWithPayPersons");
            DropTable("dbo.commissions");
            DropTable("dbo.CustomCodings");
            DropTable("dbo.RefreshTableConfigs");
            DropTable("dbo.WareHouses");
            // CommisionSales is dropped last. Both link tables that cascade from it, and both of
            // their constraints, are already gone by this point.
            DropTable("dbo.CommisionSales");
        }
    }
}
