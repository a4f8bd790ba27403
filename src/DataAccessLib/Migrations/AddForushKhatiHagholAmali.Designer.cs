namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Resources;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Infrastructure.Annotations;
    
    public sealed partial class AddForushKhatiHagholAmali : DbMigration, IMigrationMetadata
    {
        private sealed partial class xu
        {
            internal vm<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> CreateColumns(ColumnBuilder c)
            {
                ColumnModel @as = c.Long(nullable: false, identity: true); ColumnModel db = c.Long(nullable: false); ColumnModel @in = c.Long(nullable: false); ColumnModel on = c.Long(nullable: false); ColumnModel @add = c.Long(); ColumnModel cnp = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cnu = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cnz = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel coe = c.String(maxLength: 300); ColumnModel coi = c.Int(); ColumnModel con = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cos = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cox = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cpc = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cph = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cpm = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cpr = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cpw = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cqb = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cqg = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cql = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cqq = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cqv = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cra = c.Decimal(nullable: false, precision: 25, scale: 5); ColumnModel cre = c.Guid(); ColumnModel cri = c.Long(); ColumnModel crm = c.Long(); ColumnModel crq = c.Long(); ColumnModel cru = c.Long(); ColumnModel cry = c.Long(); ColumnModel csc = c.Long(); ColumnModel csg = c.Long(); ColumnModel csk = c.Long(); ColumnModel cso = c.Long(); ColumnModel csr = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: "rowversion"); ColumnModel csv = c.DateTime(nullable: false, defaultValueSql: "<default-value-sql>"); ColumnModel csz = c.DateTime(nullable: false, defaultValueSql: "<default-value-sql>"); ColumnModel ctd = c.DateTime(); ColumnModel cth = c.DateTime(); ColumnModel ctl = c.Int(nullable: false); ColumnModel ctp = c.Int(); ColumnModel ctt = c.Int(); ColumnModel ctu = c.String(maxLength: 300); return new vm<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(@as, db, @in, on, @add, cnp, cnu, cnz, coe, coi, con, cos, cox, cpc, cph, cpm, cpr, cpw, cqb, cqg, cql, cqq, cqv, cra, cre, cri, crm, crq, cru, cry, csc, csg, csk, cso, csr, csv, csz, ctd, cth, ctl, ctp, ctt, ctu);
            }
        }
    }
}
