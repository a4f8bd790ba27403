namespace DataAccessLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class Add_HagholAmalKari : DbMigration, IMigrationMetadata
    {
        [Serializable]
        private sealed partial class ColumnBuilders
        {
            internal vk<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, 
                ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, 
                ColumnModel, ColumnModel, ColumnModel> CreateFirstTableColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                var ar = c.Guid(nullable: false);
                var cb = c.Guid(nullable: false);
                var cc = c.Decimal(nullable: false, precision: 25, scale: 5);
                var cd = c.Long(nullable: false);
                var ce = c.String(maxLength: 100);
                var cf = c.Long(nullable: false);
                var cg = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308510));
                var ch = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308534));
                var ci = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308562));
                var cj = c.DateTime();
                var ck = c.DateTime();
                var cl = c.Int(nullable: false);
                var cm = c.Int();
                var cn = c.Int();
                var co = c.String(maxLength: 300);
                return new vk<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(ar, cb, cc, cd, ce, cf, cg, ch, ci, cj, ck, cl, cm, cn, co);
            }
            
            internal vl<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> CreateSecondTableColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                var x = c.Guid(nullable: false);
                var ar = c.String(maxLength: 300);
                var bj = c.Long();
                var bs = c.Int(nullable: false);
                var bt = c.Boolean(nullable: false);
                var bu = c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308510));
                var ch = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308534));
                var ci = c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308562));
                var bv = c.DateTime();
                var bw = c.DateTime();
                var bx = c.Int(nullable: false);
                var by = c.Int();
                var bz = c.Int();
                var ca = c.String(maxLength: 300);
                return new vl<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(x, ar, bj, bs, bt, bu, ch, ci, bv, bw, bx, by, bz, ca);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn1(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn1(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn1(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn2(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn2(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn2(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn1(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn3(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn2(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn4(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn3(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn5(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn3(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn4(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn6(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn4(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn3(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn7(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn4(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn8(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn5(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn9(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn5(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel DecimalColumn6(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Decimal(nullable: false, precision: 25, scale: 5);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn10(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn6(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn5(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn11(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel LongColumn7(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Long();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn6(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel GuidColumn12(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Guid();
            }
            
            internal System.Data.Entity.Migrations.Model.ColumnModel IntColumn7(System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                return c.Int(nullable: false);
            }
        }
    }
}
