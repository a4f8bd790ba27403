namespace DataAccessLib.Migrations
{
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Builders;
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Data.Entity.Migrations.Model;
	
	public sealed partial class Add_HagholAmalKari : DbMigration, IMigrationMetadata
	{
		private sealed partial class xt
		{
			internal vj<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
				ColumnModel> yAiclUnFnJv(ColumnBuilder c)
			{
				return new vj<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel,
					ColumnModel>(
					c.Long(false, true, null, null, null, null, null),
					c.Int(nullable: false),
					c.Guid(),
					c.Long(),
					c.Decimal(nullable: false, precision: 25, scale: 5),
					c.Decimal(nullable: false, precision: 25, scale: 5),
					c.Long(),
					c.Long(nullable: false),
					c.Long(nullable: false),
					c.Decimal(nullable: false, precision: 25, scale: 5),
					c.Long(),
					c.String(maxLength: 10),
					c.String(maxLength: 300),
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
					c.String(maxLength: 100),
					c.String(maxLength: 100),
					c.Boolean(nullable: false),
					c.String(maxLength: 10),
					c.Int(),
					c.Decimal(nullable: false, precision: 25, scale: 5),
					c.Decimal(nullable: false, precision: 25, scale: 5),
					c.Long(),
					c.Long(),
					c.Long(),
					c.Long(),
					c.Long(),
					c.Long(),
					c.Binary(nullable: false, fixedLength: true, timestamp: true, storeType: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308510)),
					c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308534)),
					c.DateTime(nullable: false, defaultValueSql: QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1308562)),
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
