/*
 * Adds a non-nullable CreateTime and AccessTime column to each of 35 tables, and removes the same
 * 70 columns on rollback. Entity Framework runs Up when the database is migrated forward past this
 * migration, and runs Down when it is rolled back below it. The metadata half of this partial
 * class supplies the id that is recorded in the migration history, along with the stored target
 * model. Every added column gets a GETDATE() default, which is what lets a NOT NULL column be
 * added to tables that already hold rows.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCreateTimeSpanToRecords : DbMigration
    {
        /// <summary>
        /// Each table receives its two columns in consecutive calls, with 35 tables in all. A table
        /// that is to carry the pair needs both lines here and both matching DropColumn calls in
        /// Down. These calls only queue schema operations, and Entity Framework turns them into
        /// ALTER TABLE statements when the migration is applied.
        /// </summary>
        public override void Up()
        {
            // Without the default, SQL Server would reject adding a NOT NULL column to a table
            // that already has rows. Because the column is both NOT NULL and defaulted, existing
            // rows are filled with the server's current time at the moment the ALTER runs. A row
            // stored long before the migration therefore ends up with the migration time as its
            // CreateTime, not the time it was really created.
            AddColumn("dbo.ReceiptPrintRecords", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            // AccessTime is filled the same way, so right after this migration the two columns of
            // an existing row hold the same or nearly the same time. They differ only after
            // something updates one of them.
            AddColumn("dbo.ReceiptPrintRecords", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PublishTestApiRecords", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PublishTestApiRecords", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            // GETDATE() is evaluated by the database server, so the value is the server's local
            // clock time, not UTC and not the client's clock. The default also applies later to
            // any INSERT that omits the column, while an insert that supplies a value keeps that
            // value.
            AddColumn("dbo.Floors", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Floors", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ClerkBankRequestResultErrors", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ClerkBankRequestResultErrors", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClasses", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClasses", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PersonPettyNotes", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PersonPettyNotes", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.SettlePettyPersonDefinitelies", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.SettlePettyPersonDefinitelies", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.CMenus", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.CMenus", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Settings", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Settings", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            // If any table here already has a column named CreateTime or AccessTime, SQL Server
            // rejects that ALTER and the migration stops with an error instead of completing.
            AddColumn("dbo.Carts", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Carts", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.NotConfidences", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.NotConfidences", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassParts", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassParts", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.GalleryAdvs", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.GalleryAdvs", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPos", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPos", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.SalasNahars", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.SalasNahars", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Droyars", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Droyars", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ServiceSalases", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ServiceSalases", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPosCashDefiniteGroups", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPosCashDefiniteGroups", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassPartPayUnits", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassPartPayUnits", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.NahardariPeyks", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.NahardariPeyks", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassPartPays", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.MenuClassPartPays", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Printers", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Printers", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionPrinters", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionPrinters", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Takhfifs", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Takhfifs", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.CashRequestDefiniteResults", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.CashRequestDefiniteResults", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionSalasNaharDarbarPrints", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionSalasNaharDarbarPrints", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterDarbars", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterDarbars", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Sampas", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.Sampas", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            // Without a precision argument, Entity Framework 6 maps this to the SQL Server
            // datetime type. That type starts at the year 1753 and rounds to steps of about 3.33
            // milliseconds. An insert that sends an unset .NET DateTime, whose year is 1, is
            // rejected as out of range rather than falling back to the GETDATE() default.
            AddColumn("dbo.TransactionHotelItems", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.TransactionHotelItems", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.TextPrinters", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.TextPrinters", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterServices", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterServices", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterPrintDarbars", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.PrinterPrintDarbars", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.HotelRooms", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.HotelRooms", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.HotelRoomsStatus", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.HotelRoomsStatus", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionDarbarPrints", "CreateTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
            AddColumn("dbo.ConfigPrintPositionDarbarPrints", "AccessTime", c => c.DateTime(nullable: false, defaultValueSql: "GETDATE()"));
        }
        
        /// <summary>
        /// Down removes exactly the 70 columns that Up adds, one DropColumn per AddColumn, so Up
        /// followed by Down leaves these tables with the columns they had before. The stored times
        /// are lost. Applying Up again refills every existing row with the time of that new run,
        /// not the earlier values.
        /// </summary>
        public override void Down()
        {
            // Tables are dropped in a different order from the one Up used to add them. This
            // migration creates no index or key on these columns, so the order between tables has
            // no effect. Within each table AccessTime goes first, which likewise only affects
            // ordering.
            DropColumn("dbo.ConfigPrintPositionDarbarPrints", "AccessTime");
            DropColumn("dbo.ConfigPrintPositionDarbarPrints", "CreateTime");
            DropColumn("dbo.HotelRoomsStatus", "AccessTime");
            DropColumn("dbo.HotelRoomsStatus", "CreateTime");
            DropColumn("dbo.HotelRooms", "AccessTime");
            DropColumn("dbo.HotelRooms", "CreateTime");
            DropColumn("dbo.PrinterPrintDarbars", "AccessTime");
            DropColumn("dbo.PrinterPrintDarbars", "CreateTime");
            DropColumn("dbo.PrinterServices", "AccessTime");
            DropColumn("dbo.PrinterServices", "CreateTime");
            DropColumn("dbo.TextPrinters", "AccessTime");
            DropColumn("dbo.TextPrinters", "CreateTime");
            DropColumn("dbo.TransactionHotelItems", "AccessTime");
            DropColumn("dbo.TransactionHotelItems", "CreateTime");
            DropColumn("dbo.Sampas", "AccessTime");
            DropColumn("dbo.Sampas", "CreateTime");
            DropColumn("dbo.PrinterDarbars", "AccessTime");
            DropColumn("dbo.PrinterDarbars", "CreateTime");
            DropColumn("dbo.ConfigPrintPositionSalasNaharDarbarPrints", "AccessTime");
            DropColumn("dbo.ConfigPrintPositionSalasNaharDarbarPrints", "CreateTime");
            DropColumn("dbo.CashRequestDefiniteResults", "AccessTime");
            DropColumn("dbo.CashRequestDefiniteResults", "CreateTime");
            DropColumn("dbo.Takhfifs", "AccessTime");
            DropColumn("dbo.Takhfifs", "CreateTime");
            DropColumn("dbo.PersonPettyNotes", "AccessTime");
            DropColumn("dbo.PersonPettyNotes", "CreateTime");
            DropColumn("dbo.ConfigPrintPositionPrinters", "AccessTime");
            DropColumn("dbo.ConfigPrintPositionPrinters", "CreateTime");
            DropColumn("dbo.MenuClasses", "AccessTime");
            DropColumn("dbo.MenuClasses", "CreateTime");
            DropColumn("dbo.Printers", "AccessTime");
            DropColumn("dbo.Printers", "CreateTime");
            DropColumn("dbo.MenuClassPartPays", "AccessTime");
            DropColumn("dbo.MenuClassPartPays", "CreateTime");
            DropColumn("dbo.NahardariPeyks", "AccessTime");
            DropColumn("dbo.NahardariPeyks", "CreateTime");
            // The Entity Framework 6 SQL Server generator drops the default constraint that Up
            // created before it drops the column. SQL Server refuses to drop a column while a
            // default constraint still depends on it.
            DropColumn("dbo.ReceiptPrintRecords", "AccessTime");
            DropColumn("dbo.ReceiptPrintRecords", "CreateTime");
            DropColumn("dbo.MenuClassPartPayUnits", "AccessTime");
            DropColumn("dbo.MenuClassPartPayUnits", "CreateTime");
            DropColumn("dbo.ConfigPrintPosCashDefiniteGroups", "AccessTime");
            DropColumn("dbo.ConfigPrintPosCashDefiniteGroups", "CreateTime");
            DropColumn("dbo.ServiceSalases", "AccessTime");
            DropColumn("dbo.ServiceSalases", "CreateTime");
            DropColumn("dbo.Droyars", "AccessTime");
            DropColumn("dbo.Droyars", "CreateTime");
            DropColumn("dbo.PublishTestApiRecords", "AccessTime");
            DropColumn("dbo.PublishTestApiRecords", "CreateTime");
            DropColumn("dbo.SalasNahars", "AccessTime");
            DropColumn("dbo.SalasNahars", "CreateTime");
            DropColumn("dbo.ConfigPrintPos", "AccessTime");
            DropColumn("dbo.ConfigPrintPos", "CreateTime");
            DropColumn("dbo.GalleryAdvs", "AccessTime");
            DropColumn("dbo.GalleryAdvs", "CreateTime");
            DropColumn("dbo.ClerkBankRequestResultErrors", "AccessTime");
            DropColumn("dbo.ClerkBankRequestResultErrors", "CreateTime");
            DropColumn("dbo.MenuClassParts", "AccessTime");
            DropColumn("dbo.MenuClassParts", "CreateTime");
            DropColumn("dbo.SettlePettyPersonDefinitelies", "AccessTime");
            DropColumn("dbo.SettlePettyPersonDefinitelies", "CreateTime");
            DropColumn("dbo.NotConfidences", "AccessTime");
            DropColumn("dbo.NotConfidences", "CreateTime");
            DropColumn("dbo.Floors", "AccessTime");
            DropColumn("dbo.Floors", "CreateTime");
            DropColumn("dbo.Carts", "AccessTime");
            DropColumn("dbo.Carts", "CreateTime");
            DropColumn("dbo.Settings", "AccessTime");
            DropColumn("dbo.Settings", "CreateTime");
            // Every table listed in Up needs its pair here. A column left behind by Down would
            // make the next run of Up fail on the duplicate column name.
            DropColumn("dbo.CMenus", "AccessTime");
            DropColumn("dbo.CMenus", "CreateTime");
        }
    }
}
