using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;
using System.Runtime.CompilerServices;

namespace DataAccessLib.Migrations
{
	public sealed partial class AddFormulTolidNameKala : DbMigration, IMigrationMetadata
	{
		private sealed partial class xx
		{
			internal ColumnModel Column01(ColumnBuilder c)
			{
				return c.String(new bool?(false), new int?(100));
			}

			internal ColumnModel Column02(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column03(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column04(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column05(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column06(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column07(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column08(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column09(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column10(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column11(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column12(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column13(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column14(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column15(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column16(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column17(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column18(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column19(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column20(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column21(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column22(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column23(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column24(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column25(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column26(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column27(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column28(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column29(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column30(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column31(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column32(ColumnBuilder c)
			{
				return c.String(new bool?(false), new int?(100));
			}

			internal ColumnModel Column33(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column34(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column35(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column36(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column37(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column38(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column39(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column40(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(200);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column41(ColumnBuilder c)
			{
				return c.String(new bool?(false), new int?(100));
			}

			internal ColumnModel Column42(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column43(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column44(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column45(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column46(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column47(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column48(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(100);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column49(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}

			internal ColumnModel Column50(ColumnBuilder c)
			{
				ColumnBuilder e = c;
				var a = new int?(300);
				return e.String(null, a, null, null, null, null, null, null, null);
			}
		}
	}
}
