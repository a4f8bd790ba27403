namespace DataAccessLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class V01000019 : DbMigration, IMigrationMetadata
    {
        [global::System.Serializable]
        private sealed partial class ColumnBuilders
        {
            internal global::TableColumns<global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel> BuildColumns(global::System.Data.Entity.Migrations.Builders.ColumnBuilder c)
            {
                global::System.Data.Entity.Migrations.Model.ColumnModel id;
                global::System.Data.Entity.Migrations.Model.ColumnModel column2;
                global::System.Data.Entity.Migrations.Model.ColumnModel column3;
                global::System.Data.Entity.Migrations.Model.ColumnModel column4;
                global::System.Data.Entity.Migrations.Model.ColumnModel column5;
                global::System.Data.Entity.Migrations.Model.ColumnModel column6;
                global::System.Data.Entity.Migrations.Model.ColumnModel column7;
                global::System.Data.Entity.Migrations.Model.ColumnModel column8;
                global::System.Data.Entity.Migrations.Model.ColumnModel column9;
                global::System.Data.Entity.Migrations.Model.ColumnModel column10;
                global::System.Data.Entity.Migrations.Model.ColumnModel column11;
                global::System.Data.Entity.Migrations.Model.ColumnModel column12;
                global::System.Data.Entity.Migrations.Model.ColumnModel column13;
                global::System.Data.Entity.Migrations.Model.ColumnModel column14;
                global::System.Data.Entity.Migrations.Model.ColumnModel column15;
                global::System.Data.Entity.Migrations.Model.ColumnModel column16;
                global::System.Data.Entity.Migrations.Model.ColumnModel column17;
                global::System.Data.Entity.Migrations.Model.ColumnModel column18;
                global::System.Data.Entity.Migrations.Model.ColumnModel column19;
                global::System.Data.Entity.Migrations.Model.ColumnModel column20;
                global::System.Data.Entity.Migrations.Model.ColumnModel column21;
                global::System.Data.Entity.Migrations.Model.ColumnModel column22;
                global::System.Data.Entity.Migrations.Model.ColumnModel column23;
                global::System.Data.Entity.Migrations.Model.ColumnModel column24;
                global::System.Data.Entity.Migrations.Model.ColumnModel column25;
                global::System.Data.Entity.Migrations.Model.ColumnModel column26;
                global::System.Data.Entity.Migrations.Model.ColumnModel column27;
                global::System.Data.Entity.Migrations.Model.ColumnModel column28;
                global::System.Data.Entity.Migrations.Model.ColumnModel column29;
                global::System.Data.Entity.Migrations.Model.ColumnModel column30;
                global::System.Data.Entity.Migrations.Model.ColumnModel column31;
                global::System.Data.Entity.Migrations.Model.ColumnModel column32;
                global::System.Data.Entity.Migrations.Model.ColumnModel column33;
                global::System.Data.Entity.Migrations.Model.ColumnModel column34;
                global::System.Data.Entity.Migrations.Model.ColumnModel column35;
                global::System.Data.Entity.Migrations.Model.ColumnModel column36;
                global::System.Data.Entity.Migrations.Model.ColumnModel column37;
                global::System.Data.Entity.Migrations.Model.ColumnModel column38;
                global::System.Data.Entity.Migrations.Model.ColumnModel column39;
                global::System.Data.Entity.Migrations.Model.ColumnModel column40;
                global::System.Data.Entity.Migrations.Model.ColumnModel column41;
                global::System.Data.Entity.Migrations.Model.ColumnModel column42;
                global::System.Data.Entity.Migrations.Model.ColumnModel column43;
                global::System.Data.Entity.Migrations.Model.ColumnModel column44;
                return new global::TableColumns<global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel,
                    global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel, global::System.Data.Entity.Migrations.Model.ColumnModel>(
                    id = c.Long(nullable: false, defaultValue: null, defaultValueSql: null, identity: true, name: null, storeType: null),
                    column2 = c.Long(nullable: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column3 = c.Long(nullable: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column4 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column5 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column6 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column7 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column8 = c.String(nullable: null, maxLength: 500, fixedLength: null, unicode: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column9 = c.Int(nullable: null, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column10 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column11 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column12 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column13 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column14 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column15 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column16 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column17 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column18 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column19 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column20 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column21 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column22 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column23 = c.Decimal(nullable: false, precision: 25, scale: 5, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column24 = c.Guid(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column25 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column26 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column27 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column28 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column29 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column30 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column31 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column32 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column33 = c.Long(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column34 = c.Guid(nullable: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column35 = c.Int(nullable: false, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column36 = c.Binary(nullable: false, maxLength: null, fixedLength: true, timestamp: true, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column37 = c.DateTime(nullable: false, precision: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column38 = c.DateTime(nullable: false, precision: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column39 = c.DateTime(nullable: null, precision: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column40 = c.DateTime(nullable: null, precision: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column41 = c.Int(nullable: false, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column42 = c.Int(nullable: null, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column43 = c.Int(nullable: null, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    column44 = c.String(nullable: null, maxLength: 500, fixedLength: null, unicode: null, defaultValue: null, defaultValueSql: null, name: null, storeType: null),
                    c.Int(nullable: false, identity: false, defaultValue: null, defaultValueSql: null, name: null, storeType: null));
            }
        }
    }
}
