using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;

namespace DataAccessLib.Migrations
{
	[GeneratedCode("EntityFramework.Migrations", "6.4.4")]
	public sealed class UpdateSanadKosuratSafi : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources;

		public override void Up()
		{
			base.Sql(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1253088), false, null);
		}

		public override void Down()
		{
		}

		string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
		{
			get
			{
				return QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1254116);
			}
		}

		string IMigrationMetadata.Source
		{
			get
			{
				return null;
			}
		}

		string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
		{
			get
			{
				return Resources.GetString(QHrhyeaQ1RiMrcKS9F.NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(924002));
			}
		}

		public UpdateSanadKosuratSafi()
		{
			TrvBtDprHRQt0tWfSr.P6BKD1OZYq7asmieTM.XaiPimlzJuto8();
			Resources = new ResourceManager(typeof(UpdateSanadKosuratSafi));
		}
	}
}
