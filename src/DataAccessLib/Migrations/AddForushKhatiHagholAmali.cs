using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
	[GeneratedCode("EntityFramework.Migrations", "6.4.0")]
	public sealed partial class AddForushKhatiHagholAmali : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources;
	}
}
