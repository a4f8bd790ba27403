/*
 * Up adds two tables, Hotels and Parkings, each keyed by a pair of columns where each column is
 * indexed and is a foreign key to another table. It then adds four columns to existing tables and
 * links the new Office.Elevator column to Companies.ID. Down undoes this in reverse order: foreign
 * keys first, then indexes, then columns, then the two tables.
 */
using System;
using System.Data.Entity.Migrations;

namespace DataAccessLib.Migrations
{
    public partial class V01000013 : DbMigration
    {
        public override void Up()
        {
            // Uniqueness is per ID and NumberOfRoom pair, so one Office ID may appear in several
            // rows if each has a different NumberOfRoom.
            CreateTable(
                "dbo.Hotels",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NumberOfRoom = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.ID, t.NumberOfRoom })
                .ForeignKey("dbo.Office", t => t.ID)
                .ForeignKey("dbo.Companies", t => t.NumberOfRoom)
                .Index(t => t.ID)
                .Index(t => t.NumberOfRoom);
            
            CreateTable(
                "dbo.Parkings",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Elevator = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.ID, t.Elevator })
                .ForeignKey("dbo.Office", t => t.ID)
                .ForeignKey("dbo.Elevators", t => t.Elevator)
                .Index(t => t.ID)
                .Index(t => t.Elevator);
            
            AddColumn("dbo.Companies", "NumberOfOffice", c => c.Int(nullable: false));
            // Elevator is nullable, so existing Office rows can hold no value and still pass the
            // foreign key added below.
            AddColumn("dbo.Office", "Elevator", c => c.Long());
            AddColumn("dbo.Office", "ParkingNumber", c => c.Boolean(nullable: false));
            AddColumn("dbo.Office", "IsEvent", c => c.Boolean(nullable: false));
            // The index on Elevator is created before the foreign key that uses that column.
            CreateIndex("dbo.Office", "Elevator");
            AddForeignKey("dbo.Office", "Elevator", "dbo.Companies", "ID");
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first, because the indexes and columns they depend on
            // cannot be removed while the constraints still exist.
            DropForeignKey("dbo.Office", "Elevator", "dbo.Companies");
            DropForeignKey("dbo.Parkings", "Elevator", "dbo.Elevators");
            DropForeignKey("dbo.Parkings", "ID", "dbo.Office");
            DropForeignKey("dbo.Hotels", "NumberOfRoom", "dbo.Companies");
            DropForeignKey("dbo.Hotels", "ID", "dbo.Office");
            DropIndex("dbo.Parkings", new[] { "Elevator" });
            DropIndex("dbo.Parkings", new[] { "ID" });
            DropIndex("dbo.Hotels", new[] { "NumberOfRoom" });
            DropIndex("dbo.Hotels", new[] { "ID" });
            DropIndex("dbo.Office", new[] { "Elevator" });
            DropColumn("dbo.Office", "IsEvent");
            DropColumn("dbo.Office", "ParkingNumber");
            DropColumn("dbo.Office", "Elevator");
            DropColumn("dbo.Companies", "NumberOfOffice");
            DropTable("dbo.Parkings");
            DropTable("dbo.Hotels");
        }
    }
}
