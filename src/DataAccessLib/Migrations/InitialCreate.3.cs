/*
 * An Entity Framework code-first migration whose Up creates five standalone tables, each with its
 * own primary key and no foreign keys between them, and whose Down drops the same five tables in
 * reverse order.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            // IdAccessControl is a database-generated identity key. Username holds at most 10
            // characters, Permissions must be non-null binary, and Id is a nullable int that no
            // key or index references.
            CreateTable(
                "dbo.TblAccessControl",
                c => new
                    {
                        IdAccessControl = c.Long(nullable: false, identity: true),
                        Username = c.String(maxLength: 10),
                        Enabled = c.Boolean(nullable: false),
                        AdminMode = c.Boolean(nullable: false),
                        Password = c.String(maxLength: 300),
                        Permissions = c.Binary(nullable: false),
                        Id = c.Int(),
                    })
                .PrimaryKey(t => t.IdAccessControl);
            
            // NumberOfDay is a byte, so it only holds 0 to 255. FingerPrint is required binary,
            // while LeftLifeTime is a nullable long.
            CreateTable(
                "dbo.TblAccessControllCustomers",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Mobile = c.String(maxLength: 100),
                        Uid = c.String(maxLength: 300),
                        NumberOfDay = c.Byte(nullable: false),
                        FingerPrint = c.Binary(nullable: false),
                        LeftLifeTime = c.Long(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Uid is capped at 100 characters here but at 300 in the customers table, and nothing
            // ties the two columns together. Enter is stored as an int rather than a boolean.
            CreateTable(
                "dbo.TblAccessControllExitEntery",
                c => new
                    {
                        IdAccessControllExitEntery = c.Long(nullable: false, identity: true),
                        Uid = c.String(maxLength: 100),
                        Enter = c.Int(nullable: false),
                        Time = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.IdAccessControllExitEntery);
            
            // IdAccessMachineInfo is not an identity column, so every insert must supply its own
            // key value. Password has no maxLength and becomes an unbounded string column.
            CreateTable(
                "dbo.TblAccessMachineInfo",
                c => new
                    {
                        IdAccessMachineInfo = c.Long(nullable: false),
                        IpAddress = c.String(maxLength: 300),
                        Password = c.String(),
                        LastSent = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.IdAccessMachineInfo);
            
            CreateTable(
                "dbo.TblMessages",
                c => new
                    {
                        MsgId = c.Long(nullable: false, identity: true),
                        MessageText = c.String(maxLength: 100),
                        FromDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.MsgId);
            
        }
        
        /// <summary>
        /// Up declares no foreign keys, so this order carries no constraint dependency; it simply
        /// mirrors Up in reverse.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.TblMessages");
            DropTable("dbo.TblAccessMachineInfo");
            DropTable("dbo.TblAccessControllExitEntery");
            DropTable("dbo.TblAccessControllCustomers");
            DropTable("dbo.TblAccessControl");
        }
    }
}
