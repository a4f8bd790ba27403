using QHrhyeaQ1RiMrcKS9F;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using TrvBtDprHRQt0tWfSr;

namespace DataAccessLib.Migrations
{
	[GeneratedCode("EntityFramework.Migrations", "6.4.4")]
	public sealed class AddCascadeDelete1 : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources;

		string IMigrationMetadata.Id => NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1260262);

		string IMigrationMetadata.Source => null;

		string IMigrationMetadata.Target => Resources.GetString(NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(924002));

		public override void Up()
		{
			DropForeignKey(NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251214), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251308), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921790));
			AddForeignKey(NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251214), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251308), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921790), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(959746), cascadeDelete: true);
		}

		public override void Down()
		{
			DropForeignKey(NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251214), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251308), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921790));
			AddForeignKey(NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251214), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(1251308), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(921790), NdPwhrWYu5Ifj9v3J2.m64v3r4np3Q(959746), cascadeDelete: false);
		}

		public AddCascadeDelete1()
		{
			P6BKD1OZYq7asmieTM.XaiPimlzJuto8();
			Resources = new ResourceManager(typeof(DataAccessLib.Migrations.AddCascadeDelete1));
		}
	}
}
