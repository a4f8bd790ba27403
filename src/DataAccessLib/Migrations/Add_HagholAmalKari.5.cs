/*
 * Describes the columns of one database table for an Entity Framework 6 code-first migration,
 * using a helper class nested inside the migration class. The helper's CreateColumns method takes
 * the ColumnBuilder it is handed and calls one builder method per column. It returns all 46
 * resulting ColumnModel objects together in a single generic value whose type arguments list one
 * ColumnModel per column. The migration class derives from DbMigration and implements
 * IMigrationMetadata, so it takes part in the Entity Framework migrations pipeline.
 */
namespace DataAccessLib.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_HagholAmalKari : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {
        private sealed partial class xt {
            /// <summary>
            /// The Nth type argument of the return type pairs with the Nth builder call in the body
            /// below. Adding or removing a column therefore means changing the return type, the
            /// constructor's type arguments and the argument list together, or the code will not
            /// compile. Each definition is bound to its position, so inserting or reordering one
            /// shifts every later position. The parameter c is the only input, and the method reads
            /// no other state.
            /// </summary>
            internal vi<System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel> CreateColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) {
                // Builder calls that omit nullable, such as c.Long() and c.Int(), leave the column
                // nullable, while nullable: false makes it required. The first column is an
                // identity long whose values the database generates on insert. Every decimal uses
                // precision 25 and scale 5, meaning 25 digits in total with 5 after the point, so
                // the largest storable value is 99999999999999999999.99999. The rowversion column,
                // marked as a timestamp, is set by SQL Server on each insert and update rather
                // than by the application. Both string columns are capped at 300 characters.
                return new vi<System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel, System.Data.Entity.Migrations.Model.ColumnModel>(
                    c.Long(nullable: false, identity: true), 
                    c.Long(nullable: false), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Long(nullable: false), 
                    c.Long(), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.String(maxLength: 300), 
                    c.Int(), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Decimal(nullable: false, precision: 25, scale: 5), 
                    c.Guid(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Long(), 
                    c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"), 
                    c.DateTime(nullable: false, defaultValueSql: ""), 
                    c.DateTime(nullable: false, defaultValueSql: ""), 
                    c.DateTime(), 
                    c.DateTime(), 
                    c.Int(nullable: false), 
                    c.Int(), 
                    c.Int(), 
                    c.String(maxLength: 300));
            }
        }
    }
}
