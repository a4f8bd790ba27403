/*
 * Changes the database schema for one EF6 migration step, in both directions. When the migration
 * is applied, the migration runner calls Up. Up creates thirteen log tables, adds plain columns to
 * many existing tables, and replaces the composite keys of the two exhibition-person tables and
 * the two marketer-customer tables with an identity Code key and new foreign keys. It then drops
 * five retired columns. When the migration is reverted, Down undoes these steps in reverse, so
 * each foreign key is removed before the key it points at. The two IMigrationMetadata members give
 * EF the stored model snapshot that it compares with the current model.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    [global::System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddTakhfifMaliatAvarezMarkazHazineDaramad : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        /// <summary>
        /// Applies the schema change. First it creates the log tables, then it adds columns to
        /// existing tables, then it rekeys the exhibition and marketer tables, and it drops the old
        /// columns last. Each later step depends on the tables or keys set up by the steps before
        /// it.
        /// </summary>
        public override void Up()
        {
            // The log tables below share one layout: an identity Code key, SystemId, the code of
            // the logged record, an IsActive flag and the Create and Update timestamps. They have
            // no foreign keys, so their drop order in Down is free.
            CreateTable(
                "dbo.AfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    CustomerCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // This table is created with the same columns as the other after-sale log tables, plus
            // the three calibration columns that Up drops further down, after adding the new ones.
            CreateTable(
                "dbo.CalibrationLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    CalibrationUnitCode = c.Long(nullable: false),
                    ValidityPeriodOfCalibration = c.Int(nullable: false),
                    InstrumentModelCode = c.Long(nullable: false),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    CustomerCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Same layout as AfterSaleLogTable, except that BankRegisterCode takes the place of
            // CustomerCode. The next table, CheckBookAfterSaleLogTable, repeats this layout column
            // for column.
            CreateTable(
                "dbo.CenterAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    BankRegisterCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Column for column the same as CenterAfterSaleLogTable. A change to one of these two
            // layouts does not carry over to the other on its own.
            CreateTable(
                "dbo.CheckBookAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    BankRegisterCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // The two cheque log tables hold ChequeCode as Int, while every other code here is
            // Long. Values copied into them from Long codes must fit in 32 bits.
            CreateTable(
                "dbo.ChequeCenterAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    BankRegisterCode = c.Long(nullable: false),
                    ChequeCode = c.Int(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Identical to ChequeCenterAfterSaleLogTable, including the Int ChequeCode.
            // ChequeClearingAfterSaleTable gets an Int ChequeCode further down, so the table and
            // its log agree on that type.
            CreateTable(
                "dbo.ChequeClearingAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    BankRegisterCode = c.Long(nullable: false),
                    ChequeCode = c.Int(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Same columns in the same order as AfterSaleLogTable, with CustomerCode as the
            // record-specific code.
            CreateTable(
                "dbo.ContactAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    CustomerCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Follows the after-sale log layout, with ProductCode where the other logs hold
            // CustomerCode or BankRegisterCode.
            CreateTable(
                "dbo.EstimationAfterSaleLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    AfterSaleCode = c.Long(nullable: false),
                    ProductCode = c.Long(nullable: false),
                    OpenDate = c.DateTime(nullable: false, precision: 0),
                    ReagentCode = c.Long(),
                    ReagentName = c.String(nullable: false),
                    ReagentRemindDate = c.DateTime(precision: 0),
                    ReagentRemindDescription = c.String(),
                    ReagentRemindShowInMessageBox = c.Boolean(nullable: false),
                    ReagentPrintRemindShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReagentDateChanged = c.DateTime(nullable: false, precision: 0),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // ExhibitionLogTable and the next two tables carry their own code and name columns,
            // not the Reagent columns used by the after-sale logs.
            CreateTable(
                "dbo.ExhibitionLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    ExhibitionRegistrationCode = c.Long(nullable: false),
                    SystemId = c.Long(nullable: false),
                    Date = c.DateTime(nullable: false, precision: 0),
                    ExhibitionCode = c.Long(nullable: false),
                    ExhibitionName = c.String(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // The created table takes its column order from this declaration, so here the
            // timestamps sit right after Code instead of at the end as in the after-sale logs.
            CreateTable(
                "dbo.PersonRelationLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                    SystemId = c.Long(nullable: false),
                    PersonRelationCode = c.Long(nullable: false),
                    PersonRelationDate = c.DateTime(nullable: false, precision: 0),
                    PersonCode = c.Long(nullable: false),
                    PersonName = c.String(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // Built like PersonRelationLogTable, with a customer code and name in place of the
            // person code and name. Both name columns are required strings.
            CreateTable(
                "dbo.RelationManagementLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                    SystemId = c.Long(nullable: false),
                    RelationManagementCode = c.Long(nullable: false),
                    RelationManagementDate = c.DateTime(nullable: false, precision: 0),
                    CustomerCode = c.Long(nullable: false),
                    CustomerName = c.String(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // ReminderEnd and its description are nullable, so an open reminder is stored with no
            // end date.
            CreateTable(
                "dbo.ReminderLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    ReminderCode = c.Long(nullable: false),
                    ElementTypeDescription = c.String(nullable: false),
                    Date = c.DateTime(nullable: false, precision: 0),
                    ReminderTitle = c.String(nullable: false),
                    ReminderDescription = c.String(nullable: false),
                    ElementCode = c.Long(nullable: false),
                    ElementTitle = c.String(nullable: false),
                    ElementTypeCode = c.Long(nullable: false),
                    DashboardDescription = c.String(),
                    ReminderShowInDashboard = c.Boolean(nullable: false),
                    ReminderShowInMessageBox = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReminderSeen = c.Boolean(nullable: false),
                    ReminderEnd = c.DateTime(precision: 0),
                    ReminderEndDescription = c.String(),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // BankRegisterName and the description columns are plain nvarchar(max). TreasuryTable
            // itself caps the matching descriptions at maxLength 8000 above.
            CreateTable(
                "dbo.TreasuryLogTable",
                c => new
                {
                    Code = c.Long(nullable: false, identity: true),
                    SystemId = c.Long(nullable: false),
                    TreasuryCode = c.Long(nullable: false),
                    Date = c.DateTime(nullable: false, precision: 0),
                    TransactionCode = c.Long(nullable: false),
                    TransactionDescription = c.String(),
                    BankRegisterCode = c.Long(nullable: false),
                    BankRegisterName = c.String(),
                    IsReceiptable = c.Boolean(nullable: false),
                    IsActive = c.Boolean(nullable: false),
                    ReceiptableDescription = c.String(),
                    RejectPayableDescription = c.String(),
                    CreateDateTime = c.DateTime(nullable: false),
                    UpdateDateTime = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.Code);
            
            // None of these non-nullable AddColumn calls gives a defaultValue. EF6 generates a
            // type default for them, such as 0 or false, so rows that already exist get that value
            // instead of failing the NOT NULL rule.
            AddColumn("dbo.AfterSaleCartexTable", "AfterSaleCode", c => c.Long(nullable: false));
            // Like the cartex AfterSaleCode above, this is a plain Long with no index and no
            // foreign key in this migration. Existing rows hold the type default, and nothing here
            // ties the value to an after-sale record.
            AddColumn("dbo.AfterSaleConditionsTable", "AfterSaleCode", c => c.Long(nullable: false));
            // These Long columns are added to AfterSaleTable here and again with the same names to
            // CenterAfterSaleTable below. Down drops them from each table on its own, so any
            // change to one list has to be made to the other list as well.
            AddColumn("dbo.AfterSaleTable", "BimeEnsteghrazi", c => c.Long(nullable: false));
            // Each column name is used exactly as written, so the same string has to appear in the
            // entity mapping and in the matching DropColumn call in Down.
            AddColumn("dbo.AfterSaleTable", "BimehKhodro", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehSalamat", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeMesuliyat", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeShekast", c => c.Long(nullable: false));
            // Each of these columns is a non-nullable Long, so existing AfterSaleTable rows read 0
            // in every one of them until the application writes a value.
            AddColumn("dbo.AfterSaleTable", "BimeTamin", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehTasadofi", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeTisa", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehTakmili", c => c.Long(nullable: false));
            // All of these columns are added one by one with no index, so adding or removing one
            // does not affect the others.
            AddColumn("dbo.AfterSaleTable", "BimehTarabari", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehTakhrifi", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehTamerkuz", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimehAtashSooz", c => c.Long(nullable: false));
            // The first fifteen columns in this run stand alone. Each has no matching price
            // column.
            AddColumn("dbo.AfterSaleTable", "BimehMostamar", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeParsian", c => c.Long(nullable: false));
            // From here on, the list is made of pairs: a Bime column followed by its price column,
            // for example BimeHasteSabet followed by PriceHasteSabet.
            AddColumn("dbo.AfterSaleTable", "BimeHasteSabet", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "PriceHasteSabet", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeMaghsad", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "PriceMaghsad", c => c.Long(nullable: false));
            // In this pair and in the BimeAlborz pair, the price name ends with Price. In the
            // other pairs it starts with Price, so a lookup by name pattern must cover both forms.
            AddColumn("dbo.AfterSaleTable", "BimePasargad", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimePasargadPrice", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeSarmayeh", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "PriceSarmayeh", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeAres", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "PriceAres", c => c.Long(nullable: false));
            // Same pattern as the Sarmayeh and Ares pairs: the Bime column comes first and the
            // Price-prefixed column second.
            AddColumn("dbo.AfterSaleTable", "BimeEldorado", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "PriceEldorado", c => c.Long(nullable: false));
            AddColumn("dbo.AfterSaleTable", "BimeAlborz", c => c.Long(nullable: false));
            // Last of the 29 columns added to AfterSaleTable: fifteen single columns and seven
            // pairs. CenterAfterSaleTable gets the same 29 names further down.
            AddColumn("dbo.AfterSaleTable", "BimeAlborzPrice", c => c.Long(nullable: false));
            // CalibrationLogTable is created earlier in this same Up, so these columns go into an
            // empty table. Their defaults matter only for the schema, not for any existing data.
            AddColumn("dbo.CalibrationLogTable", "CalibrationDate", c => c.DateTime(nullable: false, precision: 0));
            // ValidityPeriod is an Int, the same type as ValidityPeriodOfCalibration, which Up
            // drops at its end. No step copies values from one to the other.
            AddColumn("dbo.CalibrationLogTable", "ValidityPeriod", c => c.Int(nullable: false));
            // CalibrationAfterSaleCode is a plain Long. No foreign key is added for it, so its
            // value is not checked against any table.
            AddColumn("dbo.CalibrationLogTable", "CalibrationAfterSaleCode", c => c.Long(nullable: false));
            // Adds AfterSaleCode to CenterAfterSaleInstrumentTable as a plain Long, the same way
            // as for the cartex and conditions tables above.
            AddColumn("dbo.CenterAfterSaleInstrumentTable", "AfterSaleCode", c => c.Long(nullable: false));
            // First of the nine IsLatest flags this migration adds. It is a non-nullable Boolean
            // with no given default, so it starts as false on every existing row, and no old row
            // counts as latest until the application sets it.
            AddColumn("dbo.CenterAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            // CenterCause and the Description two lines below are nullable nvarchar(max) columns,
            // so existing rows hold null in them.
            AddColumn("dbo.CenterAfterSaleTable", "CenterCause", c => c.String());
            // UnpaidInvoice on this table is a whole-number Long and starts at 0 on existing rows.
            AddColumn("dbo.CenterAfterSaleTable", "UnpaidInvoice", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "Description", c => c.String());
            // The 29 columns from here to BimeAlborzPrice repeat the AfterSaleTable list name for
            // name and in the same order.
            AddColumn("dbo.CenterAfterSaleTable", "BimeEnsteghrazi", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehKhodro", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehSalamat", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeMesuliyat", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeShekast", c => c.Long(nullable: false));
            // As on AfterSaleTable, each of these is a non-nullable Long and reads 0 on the
            // existing CenterAfterSaleTable rows.
            AddColumn("dbo.CenterAfterSaleTable", "BimeTamin", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehTasadofi", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeTisa", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehTakmili", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehTarabari", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehTakhrifi", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehTamerkuz", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehAtashSooz", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimehMostamar", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeParsian", c => c.Long(nullable: false));
            // The pairs start here, in the same mixed naming as on AfterSaleTable:
            // PriceHasteSabet, then later BimePasargadPrice.
            AddColumn("dbo.CenterAfterSaleTable", "BimeHasteSabet", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "PriceHasteSabet", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeMaghsad", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "PriceMaghsad", c => c.Long(nullable: false));
            // BimePasargadPrice carries Price as a suffix, matching the AfterSaleTable column of
            // the same name.
            AddColumn("dbo.CenterAfterSaleTable", "BimePasargad", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimePasargadPrice", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeSarmayeh", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "PriceSarmayeh", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeAres", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "PriceAres", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeEldorado", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "PriceEldorado", c => c.Long(nullable: false));
            AddColumn("dbo.CenterAfterSaleTable", "BimeAlborz", c => c.Long(nullable: false));
            // Final column of the repeated list. A name added to one table's list and not to the
            // other would make the two tables differ.
            AddColumn("dbo.CenterAfterSaleTable", "BimeAlborzPrice", c => c.Long(nullable: false));
            // CenterAfterSaleInstrumentCode gets no index and no foreign key here, so its value is
            // not checked against CenterAfterSaleInstrumentTable.
            AddColumn("dbo.CenterInstrumentTable", "CenterAfterSaleInstrumentCode", c => c.Long(nullable: false));
            // CenterInstrumentDate is added next to CenterInstrumentAfterSaleDate, which Up drops
            // at its end. No step copies dates across, so existing rows hold only the default date
            // in the new column.
            AddColumn("dbo.CenterInstrumentTable", "CenterInstrumentDate", c => c.DateTime(nullable: false, precision: 0));
            // UnpaidInvoice is Double here, while CenterAfterSaleTable.UnpaidInvoice above is
            // Long. Values moved between the two can lose a fraction or overflow.
            AddColumn("dbo.CenterInstrumentTable", "UnpaidInvoice", c => c.Double(nullable: false));
            // Description is nullable, so unlike the other CenterInstrumentTable additions it
            // needs no default.
            AddColumn("dbo.CenterInstrumentTable", "Description", c => c.String());
            // The tables from CheckBookAfterSaleTable to ChequeClearingAfterSaleTable each gain an
            // IsLatest flag, and Down drops each of these flags on its own.
            AddColumn("dbo.CheckBookAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            AddColumn("dbo.ChequeAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            // Each IsLatest here is a separate column on its own table. Nothing in the schema
            // keeps the flags of related rows consistent.
            AddColumn("dbo.ChequeCenterAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            AddColumn("dbo.ChequeClearingAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            // This Int ChequeCode matches the Int type in ChequeClearingAfterSaleLogTable, so a
            // code copied from the table to its log fits without conversion.
            AddColumn("dbo.ChequeClearingAfterSaleTable", "ChequeCode", c => c.Int(nullable: false));
            AddColumn("dbo.ContactAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            // IsCustomerGoodRelated starts as false on every existing CustomerGoodActionTable row.
            AddColumn("dbo.CustomerGoodActionTable", "IsCustomerGoodRelated", c => c.Boolean(nullable: false));
            // IsContactedCustomer starts as false and CustomerRelationStatusCode as 0 on every
            // existing customer.
            AddColumn("dbo.CustomerTable", "IsContactedCustomer", c => c.Boolean(nullable: false));
            // CustomerRelationStatusCode is also added to RelationManagementTable below. The two
            // columns are separate, and nothing in this migration keeps them in step.
            AddColumn("dbo.CustomerTable", "CustomerRelationStatusCode", c => c.Long(nullable: false));
            AddColumn("dbo.EstimationAfterSaleTable", "IsLatest", c => c.Boolean(nullable: false));
            // This plain ExhibitionCode sits beside the Exhibition_Code column added later. Only
            // Exhibition_Code gets a foreign key to ExhibitionTable, so the two columns can hold
            // different values.
            AddColumn("dbo.ExhibitionPersonTable", "ExhibitionCode", c => c.Long(nullable: false));
            // Contacted starts as false on every existing exhibition person.
            AddColumn("dbo.ExhibitionPersonTable", "Contacted", c => c.Boolean(nullable: false));
            // CustomerCode and PersonCode are plain Longs that default to 0 on existing
            // registrations, while PersonName is nullable and stays null.
            AddColumn("dbo.ExhibitionRegistrationTable", "CustomerCode", c => c.Long(nullable: false));
            AddColumn("dbo.ExhibitionRegistrationTable", "PersonName", c => c.String());
            AddColumn("dbo.ExhibitionRegistrationTable", "PersonCode", c => c.Long(nullable: false));
            // Gender is a non-nullable Boolean, so it holds only two states, and every existing
            // office person starts as false.
            AddColumn("dbo.OfficePersonTable", "Gender", c => c.Boolean(nullable: false));
            AddColumn("dbo.OfficePersonTable", "RecieveSms", c => c.Boolean(nullable: false));
            // PersonTable gets the same Gender and RecieveSms pair as OfficePersonTable, with the
            // same types, so both start as false on existing people.
            AddColumn("dbo.PersonTable", "Gender", c => c.Boolean(nullable: false));
            AddColumn("dbo.PersonTable", "RecieveSms", c => c.Boolean(nullable: false));
            // maxLength 30 gives a bounded nvarchar, so a longer value is rejected by the database
            // rather than cut short.
            AddColumn("dbo.PersonTable", "BankInformation", c => c.String(maxLength: 30));
            // IsReceiptable starts as false on existing treasury rows. TreasuryLogTable created
            // above carries a column of the same name and type.
            AddColumn("dbo.TreasuryTable", "IsReceiptable", c => c.Boolean(nullable: false));
            // A maxLength of 8000 is above the 4000-character nvarchar limit on SQL Server, so the
            // generated type is nvarchar(max).
            AddColumn("dbo.TreasuryTable", "ReceiptableDescription", c => c.String(maxLength: 8000));
            // IsLatest on TreasuryTable is one of the nine flags. TreasuryLogTable has no such
            // column.
            AddColumn("dbo.TreasuryTable", "IsLatest", c => c.Boolean(nullable: false));
            // The six SaleProductTable amounts come in two triples, each a total followed by its
            // Payable and Receivable parts. All are Double, which holds decimal fractions only
            // approximately.
            AddColumn("dbo.SaleProductTable", "TakhfifRooyeFaktor", c => c.Double(nullable: false));
            AddColumn("dbo.SaleProductTable", "PayableTakhfifRooyeFaktor", c => c.Double(nullable: false));
            AddColumn("dbo.SaleProductTable", "ReceivableTakhfifRooyeFaktor", c => c.Double(nullable: false));
            // The second triple follows the same pattern as the first: the total first, then the
            // Payable and Receivable parts.
            AddColumn("dbo.SaleProductTable", "MaliatArzeshAfzoodehRooyeFaktor", c => c.Double(nullable: false));
            AddColumn("dbo.SaleProductTable", "PayableMaliatArzeshAfzoodehRooyeFaktor", c => c.Double(nullable: false));
            AddColumn("dbo.SaleProductTable", "ReceivableMaliatArzeshAfzoodehRooyeFaktor", c => c.Double(nullable: false));
            // Adding an identity column numbers every existing row of SellerMethodOfPaymentTable.
            // Down drops only the column and does not touch any key.
            AddColumn("dbo.SellerMethodOfPaymentTable", "Code", c => c.Int(nullable: false, identity: true));
            // AfterSaleMethodOfPaymentCode is a plain Long with no foreign key and starts at 0 on
            // existing buyer rows.
            AddColumn("dbo.BuyerMethodOfPaymentTable", "AfterSaleMethodOfPaymentCode", c => c.Long(nullable: false));
            // ExhibitionPersonLogTable gets the same ExhibitionCode and Contacted columns that
            // ExhibitionPersonTable got above, so the log keeps the same layout as the table it
            // records.
            AddColumn("dbo.ExhibitionPersonLogTable", "ExhibitionCode", c => c.Long(nullable: false));
            AddColumn("dbo.ExhibitionPersonLogTable", "Contacted", c => c.Boolean(nullable: false));
            // The sixteen settings from here to ReturnBuyTreasuryMaliatArzeshAfzoodehPercent form
            // four groups, for SaleFactor, AccountingDocument, BuyTreasury and ReturnBuyTreasury.
            // Each group has a Takhfif type and percent and a MaliatArzeshAfzoodeh type and
            // percent, with each type a Long and each percent a Double.
            AddColumn("dbo.MailVariableTable", "SaleFactorTakhfifType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "SaleFactorTakhfifPercent", c => c.Double(nullable: false));
            AddColumn("dbo.MailVariableTable", "SaleFactorMaliatArzeshAfzoodehType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "SaleFactorMaliatArzeshAfzoodehPercent", c => c.Double(nullable: false));
            // Start of the AccountingDocument group, laid out the same way as the SaleFactor group
            // above it.
            AddColumn("dbo.MailVariableTable", "AccountingDocumentTakhfifType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "AccountingDocumentTakhfifPercent", c => c.Double(nullable: false));
            AddColumn("dbo.MailVariableTable", "AccountingDocumentMaliatArzeshAfzoodehType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "AccountingDocumentMaliatArzeshAfzoodehPercent", c => c.Double(nullable: false));
            // Start of the BuyTreasury group. Its four columns mirror the two groups above.
            AddColumn("dbo.MailVariableTable", "BuyTreasuryTakhfifType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "BuyTreasuryTakhfifPercent", c => c.Double(nullable: false));
            AddColumn("dbo.MailVariableTable", "BuyTreasuryMaliatArzeshAfzoodehType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "BuyTreasuryMaliatArzeshAfzoodehPercent", c => c.Double(nullable: false));
            // Start of the ReturnBuyTreasury group, the last of the four. Down drops all sixteen
            // columns in reverse order.
            AddColumn("dbo.MailVariableTable", "ReturnBuyTreasuryTakhfifType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "ReturnBuyTreasuryTakhfifPercent", c => c.Double(nullable: false));
            AddColumn("dbo.MailVariableTable", "ReturnBuyTreasuryMaliatArzeshAfzoodehType", c => c.Long(nullable: false));
            AddColumn("dbo.MailVariableTable", "ReturnBuyTreasuryMaliatArzeshAfzoodehPercent", c => c.Double(nullable: false));
            // SelectedCurrencyCode and SelectedCurrencyTitle are added as a code-and-text pair.
            // The code starts at 0 and the title at null on existing rows.
            AddColumn("dbo.MailVariableTable", "SelectedCurrencyCode", c => c.Long(nullable: false));
            // A maxLength of 5000 is also over the 4000-character nvarchar limit, so this title
            // becomes nvarchar(max). GuaranteeSaleTreasurySignature below uses the same length.
            AddColumn("dbo.MailVariableTable", "SelectedCurrencyTitle", c => c.String(maxLength: 5000));
            // TaminMojoodiDescription is nullable text with no length cap. The Boolean after it
            // starts as false.
            AddColumn("dbo.MailVariableTable", "TaminMojoodiDescription", c => c.String());
            AddColumn("dbo.MailVariableTable", "EnableTaminMojoodiDescription", c => c.Boolean(nullable: false));
            // This is the only nullable DateTime added to MailVariableTable, so it needs no
            // default for existing rows.
            AddColumn("dbo.MailVariableTable", "GuaranteeDateExpirationValidTillDate", c => c.DateTime(precision: 0));
            // EnableGuaranteeDateExpirationDescription and RemovableDescription are Booleans,
            // despite the Description in their names, so both start as false.
            AddColumn("dbo.MailVariableTable", "EnableGuaranteeDateExpirationDescription", c => c.Boolean(nullable: false));
            AddColumn("dbo.MailVariableTable", "RemovableDescription", c => c.Boolean(nullable: false));
            // GuaranteeAcceptSaleTreasurySignature is a Boolean, GuaranteeSaleTreasurySignature is
            // text and GuaranteeSaleTreasurySignatureType is a Long, so the three hold different
            // kinds of value even though they share a stem.
            AddColumn("dbo.MailVariableTable", "GuaranteeAcceptSaleTreasurySignature", c => c.Boolean(nullable: false));
            AddColumn("dbo.MailVariableTable", "GuaranteeSaleTreasurySignature", c => c.String(maxLength: 5000));
            AddColumn("dbo.MailVariableTable", "GuaranteeSaleTreasurySignatureType", c => c.Long(nullable: false));
            // GuaranteeFooterDescription is nullable nvarchar(max) with no length cap.
            AddColumn("dbo.MailVariableTable", "GuaranteeFooterDescription", c => c.String());
            // These two Double amounts start at 0 on every existing
            // PermittedCommodityLendingPayTable row.
            AddColumn("dbo.PermittedCommodityLendingPayTable", "PayableMaliatArzeshAfzoodeh", c => c.Double(nullable: false));
            AddColumn("dbo.PermittedCommodityLendingPayTable", "ReceivableMaliatArzeshAfzoodeh", c => c.Double(nullable: false));
            // The last of the nine IsLatest flags. None of the new log tables carries an IsLatest
            // column.
            AddColumn("dbo.ReminderTable", "IsLatest", c => c.Boolean(nullable: false));
            // AchieveResults is nullable text, so existing relation-management rows hold null.
            AddColumn("dbo.RelationManagementTable", "AchieveResults", c => c.String());
            AddColumn("dbo.RelationManagementTable", "CustomerRelationStatusCode", c => c.Long(nullable: false));
            // The same TaminMojoodiEndDateDescription column is added to ReStatementActionTable
            // and to StatementActionTable, each as nullable nvarchar(max).
            AddColumn("dbo.ReStatementActionTable", "TaminMojoodiEndDateDescription", c => c.String());
            // MethodFahhpwOrder is a non-nullable Long that starts at 0. Down drops it by this
            // same string.
            AddColumn("dbo.SaleFactorConditionsTable", "MethodFahhpwOrder", c => c.Long(nullable: false));
            AddColumn("dbo.StatementActionTable", "TaminMojoodiEndDateDescription", c => c.String());
            // The eight Double amounts from here to AmaniMoreThanTaminHazineAmani start at 0 on
            // every existing treasury row. No step computes them from existing data.
            AddColumn("dbo.TreasuryTable", "TaminHazineKarshenasan", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "MaliatKarshenasan", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "TaminMaliatKarshenasan", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "TaminMaliatKarshenasanMoreThanMaliatKarshenasan", c => c.Double(nullable: false));
            // HazineHaml and the column after it continue the same run of non-nullable Doubles.
            AddColumn("dbo.TreasuryTable", "HazineHaml", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "HazineHamlMoreThanTaminHazineKarshenasan", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "TaminHazineAmani", c => c.Double(nullable: false));
            AddColumn("dbo.TreasuryTable", "AmaniMoreThanTaminHazineAmani", c => c.Double(nullable: false));
            // KalaIsInventory and Automatic are Booleans that start as false on existing rows.
            AddColumn("dbo.TreasuryTable", "KalaIsInventory", c => c.Boolean(nullable: false));
            AddColumn("dbo.TreasuryTable", "Automatic", c => c.Boolean(nullable: false));
            // RejectPayableDescription has the same 8000 maxLength as ReceiptableDescription, so
            // it also ends up as nvarchar(max).
            AddColumn("dbo.TreasuryTable", "RejectPayableDescription", c => c.String(maxLength: 8000));
            // These non-nullable DateTime columns get the generator's default date on existing
            // treasury rows, not the real time those rows were created or updated.
            AddColumn("dbo.TreasuryTable", "CreateDateTime", c => c.DateTime(nullable: false));
            // UpdateDateTime gets the same default as CreateDateTime, so on an existing row the
            // two start out equal.
            AddColumn("dbo.TreasuryTable", "UpdateDateTime", c => c.DateTime(nullable: false));
            // SeperateWarehouseCode is nullable and has no foreign key, so nothing checks that its
            // value points to an existing row.
            AddColumn("dbo.TreasuryTable", "SeperateWarehouseCode", c => c.Long());
            // The existing primary key must be dropped before the identity Code column can become
            // the key, because a table holds only one primary key. Down restores a composite key
            // on Code and SystemId, so Up turns that pair key into a single surrogate key.
            DropPrimaryKey("dbo.ExhibitionPersonTable");
            // SQL Server fills the new identity column for every existing row when it is added, so
            // the following AddPrimaryKey finds unique, non-null values without any data step.
            AddColumn("dbo.ExhibitionPersonTable", "Code", c => c.Long(nullable: false, identity: true));
            // Called without a name, so EF names the key after the table. The DropPrimaryKey for
            // this table in Down, also called without a name, relies on that same generated name.
            AddPrimaryKey("dbo.ExhibitionPersonTable", "Code");
            // The navigation columns are nullable, so rows that already exist stay valid under the
            // foreign keys added below with no value filled in.
            AddColumn("dbo.ExhibitionPersonTable", "Person_Code", c => c.Long());
            // RelatedPerson_Code and Exhibition_Code follow the same rule as Person_Code: they are
            // nullable Longs that start as null.
            AddColumn("dbo.ExhibitionPersonTable", "RelatedPerson_Code", c => c.Long());
            AddColumn("dbo.ExhibitionPersonTable", "Exhibition_Code", c => c.Long());
            // Each index is created before its foreign key, and Down drops the key before the
            // index, so the two stay paired.
            CreateIndex("dbo.ExhibitionPersonTable", "Person_Code");
            // These are plain non-unique indexes, named from their columns. DropIndex in Down
            // derives the same name from the same column list.
            CreateIndex("dbo.ExhibitionPersonTable", "RelatedPerson_Code");
            CreateIndex("dbo.ExhibitionPersonTable", "Exhibition_Code");
            // Person_Code and RelatedPerson_Code both reference PersonTable.Code. The two foreign
            // keys differ only by column, and Down has to drop both by column name.
            AddForeignKey("dbo.ExhibitionPersonTable", "Person_Code", "dbo.PersonTable", "Code");
            AddForeignKey("dbo.ExhibitionPersonTable", "RelatedPerson_Code", "dbo.PersonTable", "Code");
            // The referenced ExhibitionTable.Code must already be a primary or unique key for this
            // foreign key to be created.
            AddForeignKey("dbo.ExhibitionPersonTable", "Exhibition_Code", "dbo.ExhibitionTable", "Code");
            // This rekey runs after ExhibitionPersonTable has its single Code key, because the
            // ExhibitionPerson_Code foreign key below needs ExhibitionPersonTable.Code to be a
            // primary or unique key when it is created.
            DropPrimaryKey("dbo.ExhibitionPersonLogTable");
            // Same three steps as for ExhibitionPersonTable: the identity column is added after
            // the old key is gone, and it becomes the new key straight away.
            AddColumn("dbo.ExhibitionPersonLogTable", "Code", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.ExhibitionPersonLogTable", "Code");
            // ExhibitionPerson_Code links each log row to the new ExhibitionPersonTable key. Like
            // the other navigation columns it is nullable, so existing log rows keep null.
            AddColumn("dbo.ExhibitionPersonLogTable", "ExhibitionPerson_Code", c => c.Long());
            AddColumn("dbo.ExhibitionPersonLogTable", "Person_Code", c => c.Long());
            AddColumn("dbo.ExhibitionPersonLogTable", "RelatedPerson_Code", c => c.Long());
            AddColumn("dbo.ExhibitionPersonLogTable", "Exhibition_Code", c => c.Long());
            // One index per navigation column, each created before the matching foreign key
            // further down.
            CreateIndex("dbo.ExhibitionPersonLogTable", "ExhibitionPerson_Code");
            CreateIndex("dbo.ExhibitionPersonLogTable", "Person_Code");
            CreateIndex("dbo.ExhibitionPersonLogTable", "RelatedPerson_Code");
            CreateIndex("dbo.ExhibitionPersonLogTable", "Exhibition_Code");
            // This key is valid only because ExhibitionPersonTable was rekeyed above. Moving it
            // before that block makes the statement fail.
            AddForeignKey("dbo.ExhibitionPersonLogTable", "ExhibitionPerson_Code", "dbo.ExhibitionPersonTable", "Code");
            // Person_Code and RelatedPerson_Code both point at PersonTable, just as they do on
            // ExhibitionPersonTable.
            AddForeignKey("dbo.ExhibitionPersonLogTable", "Person_Code", "dbo.PersonTable", "Code");
            AddForeignKey("dbo.ExhibitionPersonLogTable", "RelatedPerson_Code", "dbo.PersonTable", "Code");
            // Exhibition_Code on the log table references ExhibitionTable directly, not through
            // ExhibitionPersonTable.
            AddForeignKey("dbo.ExhibitionPersonLogTable", "Exhibition_Code", "dbo.ExhibitionTable", "Code");
            // Same rekey as the exhibition tables: the composite key is dropped and an identity
            // Code added, which numbers the existing rows.
            DropPrimaryKey("dbo.MarketerCustomerTable");
            // The new identity Code numbers the existing marketer-customer rows, so Customer_Code
            // and its foreign key can be added after it.
            AddColumn("dbo.MarketerCustomerTable", "Code", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.MarketerCustomerTable", "Code");
            // Customer_Code is nullable and starts empty on existing rows, so the foreign key
            // below accepts them with no data fill.
            AddColumn("dbo.MarketerCustomerTable", "Customer_Code", c => c.Long());
            CreateIndex("dbo.MarketerCustomerTable", "Customer_Code");
            // This foreign key needs CustomerTable.Code to already be a primary or unique key.
            AddForeignKey("dbo.MarketerCustomerTable", "Customer_Code", "dbo.CustomerTable", "Code");
            // The log table is rekeyed after MarketerCustomerTable, because its
            // MarketerCustomer_Code foreign key points at the newly keyed
            // MarketerCustomerTable.Code.
            DropPrimaryKey("dbo.MarketerCustomerLogTable");
            // MarketerCustomerLogTable gets its own identity Code, numbered separately from
            // MarketerCustomerTable.Code, so a log row's Code need not equal the Code of the
            // record it logs.
            AddColumn("dbo.MarketerCustomerLogTable", "Code", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.MarketerCustomerLogTable", "Code");
            // MarketerCustomer_Code and Customer_Code are nullable, so existing log rows start
            // with no link.
            AddColumn("dbo.MarketerCustomerLogTable", "MarketerCustomer_Code", c => c.Long());
            AddColumn("dbo.MarketerCustomerLogTable", "Customer_Code", c => c.Long());
            // Each index comes before its foreign key, and Down removes them in the reverse
            // pairing.
            CreateIndex("dbo.MarketerCustomerLogTable", "MarketerCustomer_Code");
            CreateIndex("dbo.MarketerCustomerLogTable", "Customer_Code");
            AddForeignKey("dbo.MarketerCustomerLogTable", "MarketerCustomer_Code", "dbo.MarketerCustomerTable", "Code");
            // Customer_Code on the log table points at CustomerTable directly, in the same way as
            // on MarketerCustomerTable.
            AddForeignKey("dbo.MarketerCustomerLogTable", "Customer_Code", "dbo.CustomerTable", "Code");
            // Columns are dropped last, after all additions. Any values they held are lost, and
            // Down brings them back with only their defaults.
            DropColumn("dbo.CalibrationLogTable", "CalibrationUnitCode");
            // ValidityPeriodOfCalibration is dropped after ValidityPeriod was added, and nothing
            // is copied between them.
            DropColumn("dbo.CalibrationLogTable", "ValidityPeriodOfCalibration");
            DropColumn("dbo.CalibrationLogTable", "InstrumentModelCode");
            // UnpaidInvoiceOfCenter is a Double, like the UnpaidInvoice column added to this table
            // above. This migration moves no values from one to the other.
            DropColumn("dbo.CenterInstrumentTable", "UnpaidInvoiceOfCenter");
            DropColumn("dbo.CenterInstrumentTable", "CenterInstrumentAfterSaleDate");
        }
        
        /// <summary>
        /// Reverses Up in the opposite order. First it restores the dropped columns, then it undoes
        /// the rekeys, then it removes the added columns, and it drops the new tables last. Columns
        /// and data added by Up are lost.
        /// </summary>
        public override void Down()
        {
            // Restored as a non-nullable DateTime, so each row gets the generator's default date.
            // The dates dropped by Up do not come back.
            AddColumn("dbo.CenterInstrumentTable", "CenterInstrumentAfterSaleDate", c => c.DateTime(nullable: false, precision: 0));
            // UnpaidInvoiceOfCenter comes back as a Double with 0 in every row. The values in
            // UnpaidInvoice are not copied back before that column is dropped later in Down.
            AddColumn("dbo.CenterInstrumentTable", "UnpaidInvoiceOfCenter", c => c.Double(nullable: false));
            // The three CalibrationLogTable columns are put back only to be removed with the whole
            // table when it is dropped at the end of Down.
            AddColumn("dbo.CalibrationLogTable", "InstrumentModelCode", c => c.Long(nullable: false));
            AddColumn("dbo.CalibrationLogTable", "ValidityPeriodOfCalibration", c => c.Int(nullable: false));
            AddColumn("dbo.CalibrationLogTable", "CalibrationUnitCode", c => c.Long(nullable: false));
            // The log table is unkeyed first. Its foreign key to MarketerCustomerTable.Code has to
            // go before the primary key of MarketerCustomerTable is dropped further down.
            DropPrimaryKey("dbo.MarketerCustomerLogTable");
            // The foreign key on Customer_Code is dropped by table, column and referenced table,
            // which identifies the key Up added on that column.
            DropForeignKey("dbo.MarketerCustomerLogTable", "Customer_Code", "dbo.CustomerTable");
            // Removing this key is what allows the primary key of MarketerCustomerTable to be
            // dropped in the next block.
            DropForeignKey("dbo.MarketerCustomerLogTable", "MarketerCustomer_Code", "dbo.MarketerCustomerTable");
            // Indexes must be removed before their columns can be dropped.
            DropIndex("dbo.MarketerCustomerLogTable", new[] { "Customer_Code" });
            // Both indexes go before the columns they cover are dropped two steps later.
            DropIndex("dbo.MarketerCustomerLogTable", new[] { "MarketerCustomer_Code" });
            // This AlterColumn asks for Code without identity so that it can be part of the
            // restored composite key.
            AlterColumn("dbo.MarketerCustomerLogTable", "Code", c => c.Long(nullable: false));
            // The navigation columns are dropped only after their indexes and foreign keys are
            // gone.
            DropColumn("dbo.MarketerCustomerLogTable", "Customer_Code");
            DropColumn("dbo.MarketerCustomerLogTable", "MarketerCustomer_Code");
            // Restoring the composite key needs every Code and SystemId pair to be unique and
            // SystemId to be non-null, or this step fails.
            AddPrimaryKey("dbo.MarketerCustomerLogTable", new[] { "Code", "SystemId" });
            // This drop needs the log table's foreign key to MarketerCustomerTable.Code to be
            // gone, which the block above has done.
            DropPrimaryKey("dbo.MarketerCustomerTable");
            // The remaining foreign key, to CustomerTable, goes next, then its index, in the same
            // order used for the log table.
            DropForeignKey("dbo.MarketerCustomerTable", "Customer_Code", "dbo.CustomerTable");
            DropIndex("dbo.MarketerCustomerTable", new[] { "Customer_Code" });
            // As for the log table, Code is asked for without identity before it joins the
            // restored composite key.
            AlterColumn("dbo.MarketerCustomerTable", "Code", c => c.Long(nullable: false));
            DropColumn("dbo.MarketerCustomerTable", "Customer_Code");
            // While Code was the single key, its values were unique, so every Code and SystemId
            // pair is unique as well. SystemId still has to be non-null.
            AddPrimaryKey("dbo.MarketerCustomerTable", new[] { "Code", "SystemId" });
            // The exhibition log is reverted before ExhibitionPersonTable, because its
            // ExhibitionPerson_Code foreign key references that table's Code key.
            DropPrimaryKey("dbo.ExhibitionPersonLogTable");
            // This block follows the same order as the marketer blocks: primary key, then foreign
            // keys, then indexes, then Code, then columns, then the composite key.
            DropForeignKey("dbo.ExhibitionPersonLogTable", "Exhibition_Code", "dbo.ExhibitionTable");
            DropForeignKey("dbo.ExhibitionPersonLogTable", "RelatedPerson_Code", "dbo.PersonTable");
            DropForeignKey("dbo.ExhibitionPersonLogTable", "Person_Code", "dbo.PersonTable");
            // Each foreign key is dropped by table and column, so the column names must match
            // those used in Up.
            DropForeignKey("dbo.ExhibitionPersonLogTable", "ExhibitionPerson_Code", "dbo.ExhibitionPersonTable");
            // The four indexes are dropped only after all four foreign keys that used them are
            // gone.
            DropIndex("dbo.ExhibitionPersonLogTable", new[] { "Exhibition_Code" });
            DropIndex("dbo.ExhibitionPersonLogTable", new[] { "RelatedPerson_Code" });
            DropIndex("dbo.ExhibitionPersonLogTable", new[] { "Person_Code" });
            DropIndex("dbo.ExhibitionPersonLogTable", new[] { "ExhibitionPerson_Code" });
            // Code loses identity here so that it can join SystemId in the restored key.
            AlterColumn("dbo.ExhibitionPersonLogTable", "Code", c => c.Long(nullable: false));
            // Up added the four navigation columns, and Down removes them here. ExhibitionCode and
            // Contacted stay until further down.
            DropColumn("dbo.ExhibitionPersonLogTable", "Exhibition_Code");
            DropColumn("dbo.ExhibitionPersonLogTable", "RelatedPerson_Code");
            DropColumn("dbo.ExhibitionPersonLogTable", "Person_Code");
            DropColumn("dbo.ExhibitionPersonLogTable", "ExhibitionPerson_Code");
            // Same reasoning as for the marketer tables: Code was unique as the key, so the pairs
            // are unique.
            AddPrimaryKey("dbo.ExhibitionPersonLogTable", new[] { "Code", "SystemId" });
            // ExhibitionPersonTable is reverted last among the rekeyed tables, once no foreign key
            // from the log table refers to it.
            DropPrimaryKey("dbo.ExhibitionPersonTable");
            // The three foreign keys and their indexes go first, then Code loses identity, and
            // then the navigation columns go.
            DropForeignKey("dbo.ExhibitionPersonTable", "Exhibition_Code", "dbo.ExhibitionTable");
            DropForeignKey("dbo.ExhibitionPersonTable", "RelatedPerson_Code", "dbo.PersonTable");
            DropForeignKey("dbo.ExhibitionPersonTable", "Person_Code", "dbo.PersonTable");
            DropIndex("dbo.ExhibitionPersonTable", new[] { "Exhibition_Code" });
            DropIndex("dbo.ExhibitionPersonTable", new[] { "RelatedPerson_Code" });
            DropIndex("dbo.ExhibitionPersonTable", new[] { "Person_Code" });
            // Asked for without identity, as on the other three rekeyed tables.
            AlterColumn("dbo.ExhibitionPersonTable", "Code", c => c.Long(nullable: false));
            DropColumn("dbo.ExhibitionPersonTable", "Exhibition_Code");
            DropColumn("dbo.ExhibitionPersonTable", "RelatedPerson_Code");
            DropColumn("dbo.ExhibitionPersonTable", "Person_Code");
            // The composite key comes back only after the navigation columns are gone. It has the
            // same uniqueness precondition as the marketer tables.
            AddPrimaryKey("dbo.ExhibitionPersonTable", new[] { "Code", "SystemId" });
            // Treasury columns are dropped in the reverse order of their addition in Up.
            DropColumn("dbo.TreasuryTable", "SeperateWarehouseCode");
            // CreateDateTime and UpdateDateTime are dropped along with their values. The
            // TreasuryLogTable timestamps stay until that table is dropped at the end.
            DropColumn("dbo.TreasuryTable", "UpdateDateTime");
            DropColumn("dbo.TreasuryTable", "CreateDateTime");
            // RejectPayableDescription is dropped with its text, and no copy of that text is kept
            // outside the log table.
            DropColumn("dbo.TreasuryTable", "RejectPayableDescription");
            DropColumn("dbo.TreasuryTable", "Automatic");
            DropColumn("dbo.TreasuryTable", "KalaIsInventory");
            // The eight Double amounts are dropped in reverse order, from
            // AmaniMoreThanTaminHazineAmani back to TaminHazineKarshenasan.
            DropColumn("dbo.TreasuryTable", "AmaniMoreThanTaminHazineAmani");
            DropColumn("dbo.TreasuryTable", "TaminHazineAmani");
            DropColumn("dbo.TreasuryTable", "HazineHamlMoreThanTaminHazineKarshenasan");
            DropColumn("dbo.TreasuryTable", "HazineHaml");
            DropColumn("dbo.TreasuryTable", "TaminMaliatKarshenasanMoreThanMaliatKarshenasan");
            DropColumn("dbo.TreasuryTable", "TaminMaliatKarshenasan");
            DropColumn("dbo.TreasuryTable", "MaliatKarshenasan");
            DropColumn("dbo.TreasuryTable", "TaminHazineKarshenasan");
            DropColumn("dbo.StatementActionTable", "TaminMojoodiEndDateDescription");
            // Dropped by the same MethodFahhpwOrder string that Up used to add it.
            DropColumn("dbo.SaleFactorConditionsTable", "MethodFahhpwOrder");
            DropColumn("dbo.ReStatementActionTable", "TaminMojoodiEndDateDescription");
            // CustomerRelationStatusCode leaves RelationManagementTable here. Its namesake on
            // CustomerTable is dropped further down, on its own.
            DropColumn("dbo.RelationManagementTable", "CustomerRelationStatusCode");
            DropColumn("dbo.RelationManagementTable", "AchieveResults");
            // ReminderTable's IsLatest goes first among the nine flags, because Down runs the
            // column additions in reverse.
            DropColumn("dbo.ReminderTable", "IsLatest");
            DropColumn("dbo.PermittedCommodityLendingPayTable", "ReceivableMaliatArzeshAfzoodeh");
            DropColumn("dbo.PermittedCommodityLendingPayTable", "PayableMaliatArzeshAfzoodeh");
            // MailVariableTable settings are dropped in the reverse of the order Up added them,
            // ending with SaleFactorTakhfifType.
            DropColumn("dbo.MailVariableTable", "GuaranteeFooterDescription");
            DropColumn("dbo.MailVariableTable", "GuaranteeSaleTreasurySignatureType");
            DropColumn("dbo.MailVariableTable", "GuaranteeSaleTreasurySignature");
            DropColumn("dbo.MailVariableTable", "GuaranteeAcceptSaleTreasurySignature");
            DropColumn("dbo.MailVariableTable", "RemovableDescription");
            DropColumn("dbo.MailVariableTable", "EnableGuaranteeDateExpirationDescription");
            DropColumn("dbo.MailVariableTable", "GuaranteeDateExpirationValidTillDate");
            DropColumn("dbo.MailVariableTable", "EnableTaminMojoodiDescription");
            DropColumn("dbo.MailVariableTable", "TaminMojoodiDescription");
            DropColumn("dbo.MailVariableTable", "SelectedCurrencyTitle");
            DropColumn("dbo.MailVariableTable", "SelectedCurrencyCode");
            // The four Takhfif and MaliatArzeshAfzoodeh groups go group by group, starting with
            // ReturnBuyTreasury.
            DropColumn("dbo.MailVariableTable", "ReturnBuyTreasuryMaliatArzeshAfzoodehPercent");
            DropColumn("dbo.MailVariableTable", "ReturnBuyTreasuryMaliatArzeshAfzoodehType");
            DropColumn("dbo.MailVariableTable", "ReturnBuyTreasuryTakhfifPercent");
            DropColumn("dbo.MailVariableTable", "ReturnBuyTreasuryTakhfifType");
            DropColumn("dbo.MailVariableTable", "BuyTreasuryMaliatArzeshAfzoodehPercent");
            DropColumn("dbo.MailVariableTable", "BuyTreasuryMaliatArzeshAfzoodehType");
            DropColumn("dbo.MailVariableTable", "BuyTreasuryTakhfifPercent");
            DropColumn("dbo.MailVariableTable", "BuyTreasuryTakhfifType");
            DropColumn("dbo.MailVariableTable", "AccountingDocumentMaliatArzeshAfzoodehPercent");
            DropColumn("dbo.MailVariableTable", "AccountingDocumentMaliatArzeshAfzoodehType");
            DropColumn("dbo.MailVariableTable", "AccountingDocumentTakhfifPercent");
            DropColumn("dbo.MailVariableTable", "AccountingDocumentTakhfifType");
            DropColumn("dbo.MailVariableTable", "SaleFactorMaliatArzeshAfzoodehPercent");
            DropColumn("dbo.MailVariableTable", "SaleFactorMaliatArzeshAfzoodehType");
            DropColumn("dbo.MailVariableTable", "SaleFactorTakhfifPercent");
            DropColumn("dbo.MailVariableTable", "SaleFactorTakhfifType");
            // These two ExhibitionPersonLogTable columns were left in place by the rekey undo
            // above, which removes only the navigation columns, so they are dropped here.
            DropColumn("dbo.ExhibitionPersonLogTable", "Contacted");
            DropColumn("dbo.ExhibitionPersonLogTable", "ExhibitionCode");
            DropColumn("dbo.BuyerMethodOfPaymentTable", "AfterSaleMethodOfPaymentCode");
            // Dropping the identity Code loses the row numbers. Running Up again assigns new
            // numbers.
            DropColumn("dbo.SellerMethodOfPaymentTable", "Code");
            // The two SaleProductTable triples are removed in reverse, with the
            // MaliatArzeshAfzoodeh triple first.
            DropColumn("dbo.SaleProductTable", "ReceivableMaliatArzeshAfzoodehRooyeFaktor");
            DropColumn("dbo.SaleProductTable", "PayableMaliatArzeshAfzoodehRooyeFaktor");
            DropColumn("dbo.SaleProductTable", "MaliatArzeshAfzoodehRooyeFaktor");
            DropColumn("dbo.SaleProductTable", "ReceivableTakhfifRooyeFaktor");
            DropColumn("dbo.SaleProductTable", "PayableTakhfifRooyeFaktor");
            DropColumn("dbo.SaleProductTable", "TakhfifRooyeFaktor");
            // TreasuryTable loses IsLatest, ReceiptableDescription and IsReceiptable here,
            // separately from the treasury columns dropped earlier.
            DropColumn("dbo.TreasuryTable", "IsLatest");
            DropColumn("dbo.TreasuryTable", "ReceiptableDescription");
            DropColumn("dbo.TreasuryTable", "IsReceiptable");
            // BankInformation and its fixed 30-character limit go with the column.
            DropColumn("dbo.PersonTable", "BankInformation");
            DropColumn("dbo.PersonTable", "RecieveSms");
            DropColumn("dbo.PersonTable", "Gender");
            DropColumn("dbo.OfficePersonTable", "RecieveSms");
            DropColumn("dbo.OfficePersonTable", "Gender");
            // The three ExhibitionRegistrationTable columns are dropped in reverse order, ending
            // with CustomerCode.
            DropColumn("dbo.ExhibitionRegistrationTable", "PersonCode");
            DropColumn("dbo.ExhibitionRegistrationTable", "PersonName");
            DropColumn("dbo.ExhibitionRegistrationTable", "CustomerCode");
            // ExhibitionCode and Contacted outlive the rekey undo of ExhibitionPersonTable and are
            // removed here, after its composite key is back.
            DropColumn("dbo.ExhibitionPersonTable", "Contacted");
            DropColumn("dbo.ExhibitionPersonTable", "ExhibitionCode");
            DropColumn("dbo.EstimationAfterSaleTable", "IsLatest");
            DropColumn("dbo.CustomerTable", "CustomerRelationStatusCode");
            DropColumn("dbo.CustomerTable", "IsContactedCustomer");
            DropColumn("dbo.CustomerGoodActionTable", "IsCustomerGoodRelated");
            DropColumn("dbo.ContactAfterSaleTable", "IsLatest");
            // ChequeCode is dropped from ChequeClearingAfterSaleTable, while
            // ChequeClearingAfterSaleLogTable keeps its own ChequeCode until the table is dropped.
            DropColumn("dbo.ChequeClearingAfterSaleTable", "ChequeCode");
            DropColumn("dbo.ChequeClearingAfterSaleTable", "IsLatest");
            DropColumn("dbo.ChequeCenterAfterSaleTable", "IsLatest");
            DropColumn("dbo.ChequeAfterSaleTable", "IsLatest");
            DropColumn("dbo.CheckBookAfterSaleTable", "IsLatest");
            // The four CenterInstrumentTable additions are removed here. The two columns restored
            // at the start of Down remain.
            DropColumn("dbo.CenterInstrumentTable", "Description");
            DropColumn("dbo.CenterInstrumentTable", "UnpaidInvoice");
            DropColumn("dbo.CenterInstrumentTable", "CenterInstrumentDate");
            DropColumn("dbo.CenterInstrumentTable", "CenterAfterSaleInstrumentCode");
            // The 29 CenterAfterSaleTable columns are removed in the exact reverse of their order
            // in Up.
            DropColumn("dbo.CenterAfterSaleTable", "BimeAlborzPrice");
            DropColumn("dbo.CenterAfterSaleTable", "BimeAlborz");
            DropColumn("dbo.CenterAfterSaleTable", "PriceEldorado");
            DropColumn("dbo.CenterAfterSaleTable", "BimeEldorado");
            DropColumn("dbo.CenterAfterSaleTable", "PriceAres");
            DropColumn("dbo.CenterAfterSaleTable", "BimeAres");
            DropColumn("dbo.CenterAfterSaleTable", "PriceSarmayeh");
            DropColumn("dbo.CenterAfterSaleTable", "BimeSarmayeh");
            DropColumn("dbo.CenterAfterSaleTable", "BimePasargadPrice");
            DropColumn("dbo.CenterAfterSaleTable", "BimePasargad");
            DropColumn("dbo.CenterAfterSaleTable", "PriceMaghsad");
            DropColumn("dbo.CenterAfterSaleTable", "BimeMaghsad");
            DropColumn("dbo.CenterAfterSaleTable", "PriceHasteSabet");
            DropColumn("dbo.CenterAfterSaleTable", "BimeHasteSabet");
            DropColumn("dbo.CenterAfterSaleTable", "BimeParsian");
            DropColumn("dbo.CenterAfterSaleTable", "BimehMostamar");
            DropColumn("dbo.CenterAfterSaleTable", "BimehAtashSooz");
            DropColumn("dbo.CenterAfterSaleTable", "BimehTamerkuz");
            DropColumn("dbo.CenterAfterSaleTable", "BimehTakhrifi");
            DropColumn("dbo.CenterAfterSaleTable", "BimehTarabari");
            DropColumn("dbo.CenterAfterSaleTable", "BimehTakmili");
            DropColumn("dbo.CenterAfterSaleTable", "BimeTisa");
            DropColumn("dbo.CenterAfterSaleTable", "BimehTasadofi");
            DropColumn("dbo.CenterAfterSaleTable", "BimeTamin");
            DropColumn("dbo.CenterAfterSaleTable", "BimeShekast");
            DropColumn("dbo.CenterAfterSaleTable", "BimeMesuliyat");
            DropColumn("dbo.CenterAfterSaleTable", "BimehSalamat");
            DropColumn("dbo.CenterAfterSaleTable", "BimehKhodro");
            DropColumn("dbo.CenterAfterSaleTable", "BimeEnsteghrazi");
            // After the 29 columns come the four CenterAfterSaleTable columns that Up added ahead
            // of them.
            DropColumn("dbo.CenterAfterSaleTable", "Description");
            DropColumn("dbo.CenterAfterSaleTable", "UnpaidInvoice");
            DropColumn("dbo.CenterAfterSaleTable", "CenterCause");
            DropColumn("dbo.CenterAfterSaleTable", "IsLatest");
            // AfterSaleCode goes from CenterAfterSaleInstrumentTable, as it does from the cartex
            // and conditions tables below.
            DropColumn("dbo.CenterAfterSaleInstrumentTable", "AfterSaleCode");
            // These calibration columns are dropped from CalibrationLogTable before DropTable,
            // though the table is removed at the end either way.
            DropColumn("dbo.CalibrationLogTable", "CalibrationAfterSaleCode");
            DropColumn("dbo.CalibrationLogTable", "ValidityPeriod");
            DropColumn("dbo.CalibrationLogTable", "CalibrationDate");
            // The same 29 columns leave AfterSaleTable in reverse order, matching the
            // CenterAfterSaleTable block above.
            DropColumn("dbo.AfterSaleTable", "BimeAlborzPrice");
            DropColumn("dbo.AfterSaleTable", "BimeAlborz");
            DropColumn("dbo.AfterSaleTable", "PriceEldorado");
            DropColumn("dbo.AfterSaleTable", "BimeEldorado");
            DropColumn("dbo.AfterSaleTable", "PriceAres");
            DropColumn("dbo.AfterSaleTable", "BimeAres");
            DropColumn("dbo.AfterSaleTable", "PriceSarmayeh");
            DropColumn("dbo.AfterSaleTable", "BimeSarmayeh");
            DropColumn("dbo.AfterSaleTable", "BimePasargadPrice");
            DropColumn("dbo.AfterSaleTable", "BimePasargad");
            DropColumn("dbo.AfterSaleTable", "PriceMaghsad");
            DropColumn("dbo.AfterSaleTable", "BimeMaghsad");
            DropColumn("dbo.AfterSaleTable", "PriceHasteSabet");
            DropColumn("dbo.AfterSaleTable", "BimeHasteSabet");
            DropColumn("dbo.AfterSaleTable", "BimeParsian");
            DropColumn("dbo.AfterSaleTable", "BimehMostamar");
            DropColumn("dbo.AfterSaleTable", "BimehAtashSooz");
            DropColumn("dbo.AfterSaleTable", "BimehTamerkuz");
            DropColumn("dbo.AfterSaleTable", "BimehTakhrifi");
            DropColumn("dbo.AfterSaleTable", "BimehTarabari");
            DropColumn("dbo.AfterSaleTable", "BimehTakmili");
            DropColumn("dbo.AfterSaleTable", "BimeTisa");
            DropColumn("dbo.AfterSaleTable", "BimehTasadofi");
            DropColumn("dbo.AfterSaleTable", "BimeTamin");
            DropColumn("dbo.AfterSaleTable", "BimeShekast");
            DropColumn("dbo.AfterSaleTable", "BimeMesuliyat");
            DropColumn("dbo.AfterSaleTable", "BimehSalamat");
            DropColumn("dbo.AfterSaleTable", "BimehKhodro");
            DropColumn("dbo.AfterSaleTable", "BimeEnsteghrazi");
            // The last column drops undo the first two AddColumn calls in Up.
            DropColumn("dbo.AfterSaleConditionsTable", "AfterSaleCode");
            DropColumn("dbo.AfterSaleCartexTable", "AfterSaleCode");
            // The tables are dropped last because no foreign key refers to them. This also drops
            // the calibration columns that Up added to CalibrationLogTable.
            DropTable("dbo.TreasuryLogTable");
            // Each log table is dropped with all its rows. Logged history does not come back if Up
            // runs again.
            DropTable("dbo.ReminderLogTable");
            DropTable("dbo.RelationManagementLogTable");
            DropTable("dbo.PersonRelationLogTable");
            DropTable("dbo.ExhibitionLogTable");
            DropTable("dbo.EstimationAfterSaleLogTable");
            DropTable("dbo.ContactAfterSaleLogTable");
            DropTable("dbo.ChequeClearingAfterSaleLogTable");
            DropTable("dbo.ChequeCenterAfterSaleLogTable");
            DropTable("dbo.CheckBookAfterSaleLogTable");
            DropTable("dbo.CenterAfterSaleLogTable");
            // CalibrationLogTable goes together with the three columns restored at the start of
            // Down.
            DropTable("dbo.CalibrationLogTable");
            // The drops run in the reverse of the creation order in Up and end with the first
            // table it created.
            DropTable("dbo.AfterSaleLogTable");
        }
        
        /// <summary>
        /// A null Source means EF keeps no separate source model for this migration.
        /// </summary>
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source => null;
        
        /// <summary>
        /// Target is the model snapshot stored as a resource. EF compares it with the current model
        /// to work out the next migration, so it must match the model as it was after this Up.
        /// </summary>
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target => Resources.GetString("Target");
    }
    
}
