/*
 * Schema migration for Entity Framework 6 that removes duplicate rows from Table_146_DetailTypeDef
 * and then reshapes the person, personal-detail, company and personnel tables around it. Up and
 * Down only record operations. After each returns, the migrator turns the recorded list into SQL
 * and runs it in call order, so moving a call moves its effect on the database. Up deletes rows by
 * raw SQL, detaches old foreign keys and indexes, creates a grouping table, adds and alters
 * columns, attaches new keys, and drops columns and a table last. Down records the schema steps in
 * reverse and finds constraints and indexes by the same names EF generated for Up.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Linq;
    
    public partial class DeleteDuplicatedHesabsAndKalas : DbMigration
    {
        /// <summary>
        /// The raw delete is recorded first, so it runs while all twenty-seven foreign keys dropped
        /// just after it are still in force. Whether a duplicate that some row still references can
        /// be removed depends on those existing constraints, and nothing here changes them
        /// beforehand. The MIN subquery yields NULL for a group only if every F_01 in that group is
        /// NULL. A single such NULL makes NOT IN unknown for every row, and then nothing is
        /// deleted.
        /// </summary>
        public override void Up()
        {
            // Removes duplicate rows from the detail-type table, one name group at a time. Only
            // rows with F_16 = 1 are removed, and only if their F_01 is not the smallest F_01
            // among all rows sharing the same F_02. Example: rows F_01 = 5, 9 and 12 all share one
            // F_02 and have F_16 = 1; 9 and 12 are deleted and 5 is kept. The MIN subquery groups
            // every row regardless of F_16. So if the smallest F_01 in a group belongs to a row
            // whose F_16 is not 1, every F_16 = 1 row in that group is deleted. A row whose F_02
            // is NULL is never deleted here, because NULL NOT IN (...) is never true.
            Sql(@"delete from dbo.[Table_146_DetailTypeDef] where [F_16] = 1 and F_01 not in (select MIN(F_01) as F_01 from dbo.[Table_146_DetailTypeDef] group by [F_02]) AND [F_02] NOT IN(N'حسابهای موقت',N'موجودی آماده',N'موجودی در راه',N'حساب داری',N'تعدیل موجودی',N'تعدیل امانت موجودی',N'موجودی اولیه انبار',N'بهای خرید داخلی مصرفی',N'بهای خرید خارجی مصرفی',N'ضایعات',N'تعدیل تولید صنعتی',N'پخش خالص فروش مصرفی',N'جایزه فروش',N'جایزه فروش داخلی',N'خالص فروش داخلی',N'خالص فروش خارجی',N'ارزش افزوده فروش کالا',N'بازاریابی و تبلیغات',N'برگشت تسهیم کالا',N'تخفیفات فروش کالا',N'تخفیف نقدی فروش کالا',N'تسهیم کالا',N'تعدیل فروش کالا',N'حساب واسط گزارشگری',N'اصلاح انحراف بودجه',N'خالص فروش صادراتی')" +
            // Same statement, with a further list of names left untouched. A name found in any
            // of these lists is spared.
                @" AND [F_02] NOT IN(N'سایر درآمدها',N'سایر هزینه ها',N'مبادی ترخیص',N'تسویه گمرک و متفرقه',N'شعب',N'تنخواه دار',N'ارزش افزوده',N'تعدیل ارزش افزوده',N'درآمد حاشیه قیمت',N'هزینه حاشیه قیمت',N'اصلاح مالیات',N'پورسانت کالاهای مرجوعی',N'هزینه پیش پرداخت دیمورچ ورودی',N'ضمانت نامه بانکی عوارض گمرکی')" +
            // Same statement, sparing this list too. One name also appears in the first list,
            // which is harmless.
                @" AND [F_02] NOT IN(N'موجودی اولیه کالا',N'موجودی اولیه انبار',N'بهای تمام شده کالای فروش رفته',N'بهای خرید ایران ساخت',N'بهای خرید خارجی',N'بهای تمام شده کالای مرجوعی',N'حمل داخلی خرید کالا',N'حمل داخلی کالای فروش رفته',N'حمل داخلی کالای مرجوعی خرید',N'حمل داخلی کالای مرجوعی فروش',N'حمل خرید ایران ساخت',N'حمل کالای فروش رفته',N'حمل کالای مرجوعی خرید',N'حمل کالای مرجوعی فروش',N'حمل کالای مرجوعی فروش داخلی',N'ضایعات کالای فروش رفته',N'بهای تمام شده تولید صنعتی',N'بهای تمام شده کالای تولید شده',N'بهای خرید ملی مصرفی',N'تعدیل بهای تمام شده کالای فروش رفته',N'تعدیل بهای تمام شده کالای مرجوعی',N'تعدیل تولید',N'اختلاف قیمت تمام شده',N'بار ورودی کالای مرجوعی فروش داخلی',N'حمل مصرفی')" +
            // Same statement, sparing this list of names too.
                @" AND [F_02] NOT IN(N'بستانکاران',N'بدهکاران',N'حسابهای دریافتنی کارکنان',N'سایر حسابها و اسناد دریافتنی',N'وام وحسن انجام کار',N'حسابهای دریافتنی اشخاص',N'دربست زنجان',N'امداد زحمتکشان',N'نمونه یک',N'خانم',N'نمونه دو',N'نمونه سه',N'نمونه چهار',N'نمونه پنج',N'دربستی کرمانشاه',N'نمونه شش',N'نمونه هفت',N'نمونه هشت',N'نمونه نه',N'نمونه ده',N'نمونه یازده',N'مسابقه اسفند',N'دی ماه سال جاری به بعد',N'حساب تسویه گمرکی واردات',N'معوق',N'معوقفیلم',N'واردات از مبدا ترخیص',N'اختلاف واردات',N'نمونه دوازده',N'نمونه سیزده',N'مسابقه ساعت طلایی',N'تنخواه دار مرکزی',N'مسابقه مهرماه',N'دریافتنی جانبی فروش',N'برگشت از ارزیاب (هزینه کردی)',N'حساب واسط فروش داخلی',N'تخفیف نقدی')" +
            // Last list of the statement, sparing these three names too. After this point each
            // F_02 group keeps its lowest F_01 row, plus any F_16 = 1 row whose name is in any of
            // the lists.
                @" AND [F_02] NOT IN(N'چک',N'چک عودت',N'چک واگذاری')");
            // Foreign keys are dropped first, then their indexes, then the columns further down.
            // SQL Server refuses to drop a column that an index or constraint still depends on, so
            // this order has to be kept.
            DropForeignKey("dbo.Table_068_PersonInfo", "F_170_PersonTypeCode", "dbo.Table_146_DetailTypeDef");
            // DropForeignKey does not look the constraint up by column. It rebuilds the name EF
            // gives a foreign key from the dependent table, the principal table and the column, so
            // it only succeeds on a constraint created under that generated name. For the three
            // PersonInfo columns in this group, Up removes the constraint and its index but never
            // drops the column itself. Their values remain and are no longer checked against
            // Table_146_DetailTypeDef.
            DropForeignKey("dbo.Table_068_PersonInfo", "F_185_PersonTypeCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_068_PersonInfo", "F_540_Dastani", "dbo.Table_146_DetailTypeDef");
            // The twelve DidgahInfo constraints from F_108_SharholderAccCode to F_162_SumMaliat
            // all belong to columns dropped near the end of Up, so their data is lost with them.
            // Down re-adds those twelve columns as empty nullable decimals before putting the
            // constraints back.
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_108_SharholderAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_109_SharholderDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_110_DarAmadAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_113_FaalytAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_114_FaalytDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_115_BedehAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_116_BedehDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_117_BestAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_118_BestDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_142_PishDACC", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_143_PishDDetailCC", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_190_DidgahInfo", "F_162_SumMaliat", "dbo.Table_146_DetailTypeDef");
            // For the twelve PersonelInfo columns from here to F_207_GRPVindMali, Up removes only
            // the constraint and the index. The DropColumn calls on this table further down name
            // other columns that merely share numbers with these, for example F_199_ZimamAccCode
            // there against F_193_ZimamAccCode here. So these twelve columns keep their data.
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_186_PersonelTypeCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_188_CustomerTypeCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_193_ZimamAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_194_ZimamDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_195_BedehiAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_196_BedehiDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_197_PishPardakhtAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_198_PishPardakhtDetailAccCode", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_203_GRPVindMoadi", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_204_GRPCFMoadi", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_205_GRPCFMali", "dbo.Table_146_DetailTypeDef");
            DropForeignKey("dbo.Table_198_PersonelInfo", "F_207_GRPVindMali", "dbo.Table_146_DetailTypeDef");
            // These indexes backed the foreign keys dropped above. They must be gone before the
            // matching DropColumn calls.
            DropIndex("dbo.Table_068_PersonInfo", new[] { "F_170_PersonTypeCode" });
            // DropIndex with a column array rebuilds EF's default index name, IX_ followed by the
            // column names joined with underscores, so this call removes IX_F_185_PersonTypeCode.
            // An index created under any other name would not match, and the drop would fail.
            DropIndex("dbo.Table_068_PersonInfo", new[] { "F_185_PersonTypeCode" });
            DropIndex("dbo.Table_068_PersonInfo", new[] { "F_540_Dastani" });
            // The DidgahInfo indexes dropped from here to F_162_SumMaliat match the twelve
            // constraints removed above one for one. Each must be gone before DropColumn can
            // remove its column near the end of Up.
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_108_SharholderAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_109_SharholderDetailAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_110_DarAmadAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_113_FaalytAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_114_FaalytDetailAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_115_BedehAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_116_BedehDetailAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_117_BestAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_118_BestDetailAccCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_142_PishDACC" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_143_PishDDetailCC" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_162_SumMaliat" });
            // The PersonelInfo indexes from here down are removed even though their columns stay.
            // Down recreates them under the same generated names before restoring the constraints.
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_186_PersonelTypeCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_188_CustomerTypeCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_193_ZimamAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_194_ZimamDetailAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_195_BedehiAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_196_BedehiDetailAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_197_PishPardakhtAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_198_PishPardakhtDetailAccCode" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_203_GRPVindMoadi" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_204_GRPCFMoadi" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_205_GRPCFMali" });
            DropIndex("dbo.Table_198_PersonelInfo", new[] { "F_207_GRPVindMali" });
            // New grouping table. F_01 is a decimal(18,0) primary key with no identity setting, so
            // inserts must supply the key themselves. F_02 is an unbounded string and F_04 is the
            // only nullable decimal.
            CreateTable(
                "dbo.Table_129_GroupCoding",
                c => new
                    {
                        F_01 = c.Decimal(nullable: false, precision: 18, scale: 0),
                        F_02 = c.String(),
                        F_03 = c.Int(nullable: false),
                        F_04 = c.Decimal(precision: 18, scale: 0),
                        F_05 = c.Int(nullable: false),
                        F_06 = c.Byte(nullable: false),
                        F_07 = c.Byte(nullable: false),
                        F_08 = c.Byte(nullable: false),
                        F_09 = c.Byte(nullable: false),
                        F_10 = c.Byte(nullable: false),
                        F_11 = c.Byte(nullable: false),
                        F_12 = c.Byte(nullable: false),
                        F_13 = c.Byte(),
                        F_14 = c.Byte(),
                        F_15 = c.Byte(),
                        F_16 = c.Byte(),
                    })
                .PrimaryKey(t => t.F_01);
            
            // New person columns. For a column added as non-nullable, EF6 fills existing rows with
            // the type's default, 0 for the numeric and byte columns here. Nullable columns start
            // as NULL.
            AddColumn("dbo.Table_068_PersonInfo", "F_171_BankAccNo", c => c.String(maxLength: 50));
            // c.Byte maps to SQL Server tinyint, which holds only whole numbers from 0 to 255, so
            // F_172_BankingPay and the other Byte flags added in this migration cannot hold
            // negative or larger values. c.Int maps to a 32-bit int.
            AddColumn("dbo.Table_068_PersonInfo", "F_172_BankingPay", c => c.Byte(nullable: false));
            // F_173_CalculatorMethod is one of the two PersonInfo columns indexed near the end of
            // Up. Every existing row receives the same starting value when the column is added, so
            // that index starts out with one key value shared by all rows.
            AddColumn("dbo.Table_068_PersonInfo", "F_173_CalculatorMethod", c => c.Int(nullable: false));
            AddColumn("dbo.Table_068_PersonInfo", "F_174_EstimationMet", c => c.Int(nullable: false));
            // Each of the three new address columns takes at most 255 characters, while
            // F_030_Address is widened to 500 further down. A full-length value from F_030_Address
            // therefore does not fit into any of them.
            AddColumn("dbo.Table_068_PersonInfo", "F_175_Address1", c => c.String(maxLength: 255));
            AddColumn("dbo.Table_068_PersonInfo", "F_176_Address2", c => c.String(maxLength: 255));
            AddColumn("dbo.Table_068_PersonInfo", "F_177_Address3", c => c.String(maxLength: 255));
            AddColumn("dbo.Table_068_PersonInfo", "F_178_AntherInfo", c => c.String(maxLength: 255));
            // A String with no maxLength becomes nvarchar(max). Such a column has no length limit,
            // but SQL Server does not accept it as the key column of an index, so neither
            // F_179_Mahal nor F_180_Masir can be indexed in this form.
            AddColumn("dbo.Table_068_PersonInfo", "F_179_Mahal", c => c.String());
            AddColumn("dbo.Table_068_PersonInfo", "F_180_Masir", c => c.String());
            // Bakhsh, Shahrestan and Ostan are decimal(18,0): whole numbers of up to 18 digits
            // with no fractional part. Being nullable, they need no starting value and stay empty
            // until written.
            AddColumn("dbo.Table_068_PersonInfo", "F_181_Bakhsh", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_068_PersonInfo", "F_182_Shahrestan", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_068_PersonInfo", "F_183_Ostan", c => c.Decimal(precision: 18, scale: 0));
            // This re-uses the F_186 to F_203 number range for different contents than the bank
            // columns dropped further down under nearby numbers. Go by full column name, not
            // number.
            AddColumn("dbo.Table_068_PersonInfo", "F_186_DocumentNo", c => c.String(maxLength: 50));
            // F_187_DocumentCode is an int, not a decimal like the code columns added to the other
            // tables, and it is indexed near the end of Up. Down must drop that index before it
            // can drop this column, and it does so in that order.
            AddColumn("dbo.Table_068_PersonInfo", "F_187_DocumentCode", c => c.Int(nullable: false));
            AddColumn("dbo.Table_068_PersonInfo", "F_188_DocumentCheck", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_068_PersonInfo", "F_189_DocumentDetail", c => c.String(maxLength: 255));
            // Phone-style columns get different limits in this migration: 15 characters for
            // F_190_MobileNo, 20 for the EfectTelNo columns, and 50 for the Hamrah columns on the
            // two personal-detail tables.
            AddColumn("dbo.Table_068_PersonInfo", "F_190_MobileNo", c => c.String(maxLength: 15));
            AddColumn("dbo.Table_068_PersonInfo", "F_191_Name1", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_068_PersonInfo", "F_192_EfectTelNo1", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_068_PersonInfo", "F_193_Name2", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_068_PersonInfo", "F_194_EfectTelNo2", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_068_PersonInfo", "F_195_Name3", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_068_PersonInfo", "F_196_EfectTelNo3", c => c.String(maxLength: 20));
            // F_197_EconomicCode and F_198_CodePostal each take at most 11 characters. Under SQL
            // Server's default settings, an insert or update with a longer string fails with a
            // truncation error instead of being shortened.
            AddColumn("dbo.Table_068_PersonInfo", "F_197_EconomicCode", c => c.String(maxLength: 11));
            AddColumn("dbo.Table_068_PersonInfo", "F_198_CodePostal", c => c.String(maxLength: 11));
            // Email and website take up to 500 characters each, more than any other bounded string
            // added to PersonInfo in this migration.
            AddColumn("dbo.Table_068_PersonInfo", "F_199_Email", c => c.String(maxLength: 500));
            AddColumn("dbo.Table_068_PersonInfo", "F_200_Website", c => c.String(maxLength: 500));
            // Credit limit and its on/off flag are non-nullable. Existing people get a limit of 0
            // with the flag at 0.
            AddColumn("dbo.Table_068_PersonInfo", "F_201_LimitCredit", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_068_PersonInfo", "F_202_LimitCreditCheck", c => c.Byte(nullable: false));
            // F_201_LimitCredit and F_203_MandehShekol use decimal(18,0), so amounts stored here
            // are whole numbers. A value with a fractional part cannot keep that part in these
            // columns.
            AddColumn("dbo.Table_068_PersonInfo", "F_203_MandehShekol", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // New personal-detail columns. The same set is added to Table_198_PersonelInfo under
            // different numbers, F_186 to F_213.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_131_ReferenceCode", c => c.Decimal(precision: 18, scale: 0));
            // The personal-detail columns on Table_168_ShakhsiInfo run from F_131 to F_159,
            // skipping F_134 and F_135, and end with IncApp_DetailCode. Most type codes are
            // nullable decimal(18,0), so no starting value is written for them.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_132_SexTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_133_FatherName", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_136_EducationLevel", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_137_MarridageTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_138_HousingTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_139_DartParvandeh", c => c.String(maxLength: 20));
            // F_140_WageBase is a non-nullable decimal(18,0), so every existing row starts with a
            // wage base of 0 rather than NULL. Code reading it cannot tell an unset value from a
            // real zero.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_140_WageBase", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_141_IsWithRelated", c => c.Byte(nullable: false));
            // F_142_FatherOccupation is a non-nullable int, while the other occupation code on
            // this table, F_154_SellerOccupationTypeCode, is a nullable decimal. A value moved
            // between the two changes type.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_142_FatherOccupation", c => c.Int(nullable: false));
            // F_143_BirthCertificateNo, F_144_FormNo, F_145_SireNo and F_146_SerialNo are strings
            // of at most 20 characters, so leading zeros in them are kept.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_143_BirthCertificateNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_144_FormNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_145_SireNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_146_SerialNo", c => c.String(maxLength: 20));
            // The birthplace is stored twice: F_147_BirthPlace as a nullable numeric code and
            // F_148_BirthPlaceName as text of at most 20 characters. Nothing in this migration
            // links the two.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_147_BirthPlace", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_148_BirthPlaceName", c => c.String(maxLength: 20));
            // The religion and military-term codes are non-nullable decimals, so existing rows get
            // 0. Unlike the other type codes here, they cannot be NULL.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_149_ReligionTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_150_MiliatyTermCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // The remaining type codes from F_151 to F_154 are nullable, unlike F_149 and F_150
            // just above, so they start as NULL.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_151_IDCardPublishTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_152_NationalityCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_153_ReleaseTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_154_SellerOccupationTypeCode", c => c.Decimal(precision: 18, scale: 0));
            // F_155_HavePermition and F_158_SendSMS are non-nullable tinyint flags and start at 0
            // for existing rows. F_159_Type, added a few lines down, is the only nullable Byte
            // added to this table.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_155_HavePermition", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_156_FinNumber", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_157_Hamrah", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_158_SendSMS", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_159_Type", c => c.Byte());
            // IncApp_DetailCode carries no F_ number and is added with the same name and type to
            // Table_198_PersonelInfo as well. On that table Up also drops a column named IncApp,
            // which Down restores as a non-nullable bit.
            AddColumn("dbo.Table_168_ShakhsiInfo", "IncApp_DetailCode", c => c.Decimal(precision: 18, scale: 0));
            // New company-info columns. F_166_ReleaseTypeCode and F_178_TypeSherkatTypeCode are
            // non-nullable, so existing rows receive 0.
            AddColumn("dbo.Table_190_DidgahInfo", "F_110_SarmayeyeAvalieh", c => c.Decimal(precision: 18, scale: 0));
            // F_166_ReleaseTypeCode is added while F_166_CapTypeCode still exists on this table.
            // SQL Server only needs distinct full names, and F_166_CapTypeCode is dropped near the
            // end of Up.
            AddColumn("dbo.Table_190_DidgahInfo", "F_166_ReleaseTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_167_SabtAgahiNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_190_DidgahInfo", "F_168_SayerAgahiNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_190_DidgahInfo", "F_169_SabtAgahiMahal", c => c.String(maxLength: 100));
            // In EF6, c.DateTime maps to SQL Server datetime by default. That type's range does
            // not reach back to .NET DateTime.MinValue, so writing an uninitialised DateTime into
            // these columns fails.
            AddColumn("dbo.Table_190_DidgahInfo", "F_171_DateSabtAgahi", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_172_DateMojavezSabt", c => c.DateTime());
            // F_173_MojavezSabt and F_176_SherkatNo are unbounded nvarchar(max) strings, unlike
            // the other registration text columns here, which are capped at 20 or 100 characters.
            AddColumn("dbo.Table_190_DidgahInfo", "F_173_MojavezSabt", c => c.String());
            AddColumn("dbo.Table_190_DidgahInfo", "F_176_SherkatNo", c => c.String());
            AddColumn("dbo.Table_190_DidgahInfo", "F_178_TypeSherkatTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_181_SarmayeyeSherkat", c => c.Decimal(precision: 18, scale: 0));
            // F_187_Takdol and the flags from F_195_IsMoshtari to F_199_SayerHesabBedehkar are
            // non-nullable tinyint, so every existing company row starts with each flag at 0.
            AddColumn("dbo.Table_190_DidgahInfo", "F_187_Takdol", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_195_IsMoshtari", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_196_IsFaal", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_197_IsTedarokonande", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_198_SayerHesabBestancar", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_199_SayerHesabBedehkar", c => c.Byte(nullable: false));
            // F_200_Onvan takes up to 100 characters, and F_201_Masaol and F_202_Semat take up to
            // 50 each.
            AddColumn("dbo.Table_190_DidgahInfo", "F_200_Onvan", c => c.String(maxLength: 100));
            AddColumn("dbo.Table_190_DidgahInfo", "F_201_Masaol", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_190_DidgahInfo", "F_202_Semat", c => c.String(maxLength: 50));
            // The credit-related columns from here on are nullable, so existing rows stay NULL.
            AddColumn("dbo.Table_190_DidgahInfo", "F_203_EtebarVersion", c => c.Decimal(precision: 18, scale: 0));
            // These three flags are nullable tinyint, so unlike the non-nullable flags just above
            // they can hold NULL besides their numeric values.
            AddColumn("dbo.Table_190_DidgahInfo", "F_204_IsEtebarSecure", c => c.Byte());
            AddColumn("dbo.Table_190_DidgahInfo", "F_205_IsKhoruj", c => c.Byte());
            AddColumn("dbo.Table_190_DidgahInfo", "F_206_CheckAdam", c => c.Byte());
            // F_186 to F_207 on this table previously held the type and account-code columns whose
            // foreign keys were dropped above. The new columns reuse several of those numbers
            // under new names.
            AddColumn("dbo.Table_198_PersonelInfo", "F_186_ReferenceCode", c => c.Decimal(precision: 18, scale: 0));
            // While these columns are added, the old F_186_Name1 to F_191_EfectTelNo3 columns are
            // still present. They are dropped only near the end of Up, so both sets coexist for
            // part of the run without a name clash.
            AddColumn("dbo.Table_198_PersonelInfo", "F_187_SexTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_188_FatherName", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_198_PersonelInfo", "F_191_EducationLevel", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_192_MarridageTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_193_HousingTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_194_DartParvandeh", c => c.String(maxLength: 20));
            // As on Table_168_ShakhsiInfo, the wage base here is non-nullable and starts at 0 for
            // existing rows.
            AddColumn("dbo.Table_198_PersonelInfo", "F_195_WageBase", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_196_IsWithRelated", c => c.Byte(nullable: false));
            // F_197_FatherOccupation is a non-nullable int, so existing personnel rows get 0.
            // F_197_PishPardakhtAccCode, whose constraint was dropped above, is a separate column
            // that stays on the table.
            AddColumn("dbo.Table_198_PersonelInfo", "F_197_FatherOccupation", c => c.Int(nullable: false));
            AddColumn("dbo.Table_198_PersonelInfo", "F_198_BirthCertificateNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_199_FormNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_200_SireNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_201_SerialNo", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_202_BirthPlace", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_203_BirthPlaceName", c => c.String(maxLength: 20));
            // The religion and military-term codes are non-nullable here too, matching F_149 and
            // F_150 on Table_168_ShakhsiInfo, so existing personnel rows get 0.
            AddColumn("dbo.Table_198_PersonelInfo", "F_204_ReligionTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_205_MiliatyTermCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_206_IDCardPublishTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_207_NationalityCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_208_ReleaseTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_209_SellerOccupationTypeCode", c => c.Decimal(precision: 18, scale: 0));
            // F_210_HavePermition and F_213_SendSMS are non-nullable tinyint and start at 0.
            // Unlike Table_168_ShakhsiInfo, this table gets no Type column in this migration.
            AddColumn("dbo.Table_198_PersonelInfo", "F_210_HavePermition", c => c.Byte(nullable: false));
            AddColumn("dbo.Table_198_PersonelInfo", "F_211_FinNumber", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_212_Hamrah", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_213_SendSMS", c => c.Byte(nullable: false));
            // Same name and type as on Table_168_ShakhsiInfo: a nullable decimal(18,0) that starts
            // empty.
            AddColumn("dbo.Table_198_PersonelInfo", "IncApp_DetailCode", c => c.Decimal(precision: 18, scale: 0));
            // Widening Address and CustomerRankDef to 500 keeps existing data. Down narrows them
            // back, which fails on longer values.
            AlterColumn("dbo.Table_068_PersonInfo", "F_030_Address", c => c.String(maxLength: 500));
            // Making a column NOT NULL fails if any existing row holds NULL in it. Such rows must
            // be filled before this runs. The same applies to every AlterColumn below with
            // nullable: false.
            AlterColumn("dbo.Table_068_PersonInfo", "F_034_AntherCustomerTypeCode", c => c.Int(nullable: false));
            // F_034_AntherCustomerTypeCode, just above, becomes a non-nullable int. Down only
            // makes it nullable again and keeps whatever values it holds by then.
            AlterColumn("dbo.Table_068_PersonInfo", "F_038_CustomerRankDef", c => c.String(maxLength: 500));
            // F_100_TypePersonCode also becomes non-nullable. Down returns it to a nullable int
            // without touching its values.
            AlterColumn("dbo.Table_068_PersonInfo", "F_100_TypePersonCode", c => c.Int(nullable: false));
            // Narrowing from 50 to 20 characters fails on any stored value longer than 20.
            AlterColumn("dbo.Table_068_PersonInfo", "F_036_Tarikh", c => c.String(maxLength: 20));
            // ParentCode, ParentDetailCode and GroupCodingCode become non-nullable decimals. Any
            // NULLs present make this migration stop here.
            AlterColumn("dbo.Table_068_PersonInfo", "F_101_ParentCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // Down makes F_101_ParentCode and F_102_ParentDetailCode nullable decimals again. For
            // these two, only the NOT NULL rule changes in either direction, not the type.
            AlterColumn("dbo.Table_068_PersonInfo", "F_102_ParentDetailCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // Down turns F_103_GroupCodingCode back into a non-nullable int, so here it goes from
            // int to decimal(18,0). Every int value fits in 18 digits, so this direction cannot
            // overflow.
            AlterColumn("dbo.Table_068_PersonInfo", "F_103_GroupCodingCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // Down sets this column to 30 characters, so here it shrinks to 20. If it held up to
            // 30 before, any stored value longer than 20 makes the ALTER fail.
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_122_Sh_EfectTelNo1", c => c.String(maxLength: 20));
            // These Didgah type codes become non-nullable. Rows with NULL must be filled first, or
            // the ALTER fails.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_113_ActivateTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // Down turns F_165_SabtenoeAvaliyeh back into a nullable int, so here it goes from int
            // to decimal(18,0). The largest int, 2147483647, has 10 digits and fits easily.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_165_SabtenoeAvaliyeh", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AlterColumn("dbo.Table_190_DidgahInfo", "F_170_ShaxsHoghoghiTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            AlterColumn("dbo.Table_190_DidgahInfo", "F_183_StaticCapTypeCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // Up and Down both declare F_193_TarikhBargozari and F_194_TarikhEbtelaExpDate as
            // nullable DateTime, so these two have the same shape after either direction.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_193_TarikhBargozari", c => c.DateTime());
            AlterColumn("dbo.Table_190_DidgahInfo", "F_194_TarikhEbtelaExpDate", c => c.DateTime());
            // F_111_LastName is set to 50 characters and F_112_Sh_mobile to 20 in both Up and
            // Down, so neither length changes between the two directions.
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_111_LastName", c => c.String(maxLength: 50));
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_112_Sh_mobile", c => c.String(maxLength: 20));
            // Index creation runs after the AddColumn and AlterColumn steps because an index can
            // only be built on a column that already exists.
            CreateIndex("dbo.Table_068_PersonInfo", "F_173_CalculatorMethod");
            // CreateIndex with no further arguments builds a non-unique, non-clustered index named
            // IX_F_187_DocumentCode, so duplicate document codes remain allowed.
            CreateIndex("dbo.Table_068_PersonInfo", "F_187_DocumentCode");
            // The DidgahInfo indexes follow the same naming, for example
            // IX_F_167_SabtenoeAvaliyeh. Down drops them by those names before restoring the old
            // ones.
            CreateIndex("dbo.Table_190_DidgahInfo", "F_167_SabtenoeAvaliyeh");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_170_TypeSherkatTypeCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_182_StaticCapTypeCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_183_ReleaseTypeCode");
            // New foreign keys to the detail-type table are added only after the duplicate
            // deletes. Every existing value in these columns must still match a remaining F_01. A
            // value pointing at a deleted duplicate makes the constraint creation fail.
            AddForeignKey("dbo.Table_098_HesabTafirTafsil", "F_062_GrpCoding", "dbo.Table_146_DetailTypeDef", "F_01");
            // AddForeignKey is called without cascadeDelete, which defaults to false. Once these
            // constraints exist, deleting a Table_146_DetailTypeDef row still referenced from
            // F_077_KalaGrpCode or F_062_GrpCoding is refused instead of removing the referencing
            // rows. SQL Server also requires F_01 to be the primary key or unique for the
            // constraint to be created.
            AddForeignKey("dbo.Table_170_KalaInfo", "F_077_KalaGrpCode", "dbo.Table_146_DetailTypeDef", "F_01");
            // Dropped columns lose their data. Down recreates them empty or with defaults, not
            // with the old values.
            DropColumn("dbo.Table_030_V_Tafzili_Hesab", "F_007_SLCoding");
            // Down re-adds F_007_SLCoding, F_008_DLCoding and F_009_GroupCoding as non-nullable
            // ints. After a round trip every row holds 0 in them, not its earlier value.
            DropColumn("dbo.Table_030_V_Tafzili_Hesab", "F_008_DLCoding");
            DropColumn("dbo.Table_030_V_Tafzili_Hesab", "F_009_GroupCoding");
            DropColumn("dbo.Table_030_V_Tafzili_Hesab", "F_013_GroupCodingName");
            DropColumn("dbo.Table_030_V_Tafzili_Hesab", "F_015_GroupCodingType");
            // Columns from here down are dropped last, after their constraints and indexes are
            // gone.
            DropColumn("dbo.Table_068_PersonInfo", "F_166_ShobeCode");
            // These PersonInfo drops reuse numbers that were given to new columns above, such as
            // F_175_CurrencyCode beside F_175_Address1 and F_194_NameBank1 beside
            // F_194_EfectTelNo2. Only the full name decides which column goes.
            DropColumn("dbo.Table_068_PersonInfo", "F_168_MarkazDaramdCode");
            DropColumn("dbo.Table_068_PersonInfo", "F_175_CurrencyCode");
            // The three numbered bank column blocks from F_194_NameBank1 to F_213_ShomareKart3 are
            // dropped together. Down re-creates each column with its earlier length but only NULL
            // values.
            DropColumn("dbo.Table_068_PersonInfo", "F_194_NameBank1");
            DropColumn("dbo.Table_068_PersonInfo", "F_195_Shobe1");
            DropColumn("dbo.Table_068_PersonInfo", "F_197_ShomareHesab1");
            DropColumn("dbo.Table_068_PersonInfo", "F_198_Shaba1");
            DropColumn("dbo.Table_068_PersonInfo", "F_199_ShomareKart1");
            DropColumn("dbo.Table_068_PersonInfo", "F_200_NameBank2");
            DropColumn("dbo.Table_068_PersonInfo", "F_202_Shobe2");
            DropColumn("dbo.Table_068_PersonInfo", "F_204_ShomareHesab2");
            DropColumn("dbo.Table_068_PersonInfo", "F_205_Shaba2");
            DropColumn("dbo.Table_068_PersonInfo", "F_206_ShomareKart2");
            DropColumn("dbo.Table_068_PersonInfo", "F_207_NameBank3");
            DropColumn("dbo.Table_068_PersonInfo", "F_209_Shobe3");
            DropColumn("dbo.Table_068_PersonInfo", "F_211_ShomareHesab3");
            DropColumn("dbo.Table_068_PersonInfo", "F_212_Shaba3");
            DropColumn("dbo.Table_068_PersonInfo", "F_213_ShomareKart3");
            // Dropping F_061_ImageFile discards any stored binary data. Down brings back
            // F_061_ImageFile as a nullable varbinary(max) with NULL in every row, and
            // F_060_ImageVazeiat as a non-nullable tinyint at 0.
            DropColumn("dbo.Table_098_HesabTafirTafsil", "F_060_ImageVazeiat");
            DropColumn("dbo.Table_098_HesabTafirTafsil", "F_061_ImageFile");
            // On Table_168_ShakhsiInfo, F_130_Sh_EfectTelNo1 goes while F_122_Sh_EfectTelNo1 stays
            // with its new 20-character limit, so only the latter keeps phone values after Up.
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_130_Sh_EfectTelNo1");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_155_Sh_BankName");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_156_Sh_Shobe");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_157_Sh_ShomarehHesab");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_158_Sh_ShomareBardash");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_159_Sh_ShomareShaba");
            // Down re-creates F_202_GroupCoding as a nullable int. Nothing in this migration
            // copies its values anywhere before the drop.
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_202_GroupCoding");
            // Down re-creates F_137_SayerAgahiNo as a nullable decimal, while the
            // F_168_SayerAgahiNo added above is a 20-character string. This migration moves no
            // values between the two.
            DropColumn("dbo.Table_190_DidgahInfo", "F_137_SayerAgahiNo");
            DropColumn("dbo.Table_190_DidgahInfo", "F_165_TarikhTasis");
            DropColumn("dbo.Table_190_DidgahInfo", "F_167_DidgahKolCode");
            // The registration-date columns dropped here sit beside F_171_DateSabtAgahi and
            // F_172_DateMojavezSabt, which were added above. Those new columns start empty,
            // because nothing copies the old dates into them.
            DropColumn("dbo.Table_190_DidgahInfo", "F_189_TarikhSabtAgahi");
            DropColumn("dbo.Table_190_DidgahInfo", "F_190_TarikhExpSabtAgahi_CheckAdam");
            DropColumn("dbo.Table_190_DidgahInfo", "F_192_TarikhInsertSabt");
            DropColumn("dbo.Table_190_DidgahInfo", "F_059_DidgahGorohCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_062_P_Moghim");
            // F_071_CSajamRank and the rank columns F_105 to F_107 return from Down as nullable
            // ints holding NULL.
            DropColumn("dbo.Table_190_DidgahInfo", "F_071_CSajamRank");
            DropColumn("dbo.Table_190_DidgahInfo", "F_075_CSajamRankDef");
            DropColumn("dbo.Table_190_DidgahInfo", "F_105_BargRank");
            DropColumn("dbo.Table_190_DidgahInfo", "F_106_EghtesadRank");
            DropColumn("dbo.Table_190_DidgahInfo", "F_107_MalRank");
            // These account-code columns had their foreign keys and indexes removed at the top of
            // Up. That is required before they can be dropped.
            DropColumn("dbo.Table_190_DidgahInfo", "F_108_SharholderAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_109_SharholderDetailAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_110_DarAmadAccCode");
            // Down re-creates F_111_CSajamRankDef and F_075_CSajamRankDef as 500-character
            // strings, and Up removes both, so both rank-definition columns lose their text.
            DropColumn("dbo.Table_190_DidgahInfo", "F_111_CSajamRankDef");
            DropColumn("dbo.Table_190_DidgahInfo", "F_113_FaalytAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_114_FaalytDetailAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_115_BedehAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_116_BedehDetailAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_117_BestAccCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_118_BestDetailAccCode");
            // Down re-creates F_131_Regestration_No as a decimal, while the new registration text
            // columns F_167_SabtAgahiNo and F_176_SherkatNo are strings.
            DropColumn("dbo.Table_190_DidgahInfo", "F_131_Regestration_No");
            DropColumn("dbo.Table_190_DidgahInfo", "F_138_Com_Name");
            DropColumn("dbo.Table_190_DidgahInfo", "F_142_PishDACC");
            DropColumn("dbo.Table_190_DidgahInfo", "F_143_PishDDetailCC");
            DropColumn("dbo.Table_190_DidgahInfo", "F_153_EndSalKhatemehHesabha");
            DropColumn("dbo.Table_190_DidgahInfo", "F_162_SumMaliat");
            // F_166_CapTypeCode goes here, after F_166_ReleaseTypeCode was added earlier in Up
            // under a different full name.
            DropColumn("dbo.Table_190_DidgahInfo", "F_166_CapTypeCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_169_Sherkat_CModateinNo");
            DropColumn("dbo.Table_190_DidgahInfo", "F_180_CapMahal");
            DropColumn("dbo.Table_190_DidgahInfo", "F_182_Sherkat_CTarikhMojavezSabt");
            DropColumn("dbo.Table_190_DidgahInfo", "F_083_CheckAdam2");
            DropColumn("dbo.Table_190_DidgahInfo", "F_085_CheckDarAmad");
            DropColumn("dbo.Table_190_DidgahInfo", "F_129_CheckTakalif");
            DropColumn("dbo.Table_190_DidgahInfo", "F_130_CheckTakalif2");
            // Before Up the table carried two columns numbered 137 and two numbered 138. Up drops
            // all four: F_137_SayerAgahiNo, F_138_Com_Name and the two here.
            DropColumn("dbo.Table_190_DidgahInfo", "F_137_TarikhMohlatKarnameyeBazargani");
            DropColumn("dbo.Table_190_DidgahInfo", "F_138_SaheboSandLastDay");
            // Down re-creates F_146_DarsadMaliatKasrShode as float and
            // F_147_MablaghMaliatKasrShode as decimal(18,0). A restored percentage can therefore
            // carry fractions, while the amount cannot.
            DropColumn("dbo.Table_190_DidgahInfo", "F_146_DarsadMaliatKasrShode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_147_MablaghMaliatKasrShode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_150_CheckMaliatArzeshAfzoodeh");
            DropColumn("dbo.Table_190_DidgahInfo", "F_155_TarikhMogheiyat");
            DropColumn("dbo.Table_190_DidgahInfo", "F_156_TarikhExpMogheiyat_CheckForoush");
            // Down re-adds F_158_Never_Resident as a non-nullable bit. After a round trip every
            // personnel row reads false there, whatever its earlier value.
            DropColumn("dbo.Table_198_PersonelInfo", "F_158_Never_Resident");
            DropColumn("dbo.Table_198_PersonelInfo", "F_175_ZimamGrpDetailAccCode");
            // The contact names and phones F_186_Name1 to F_191_EfectTelNo3 go here, after the new
            // F_186 to F_191 columns were added. The new names carry different contents, so no
            // values pass from the old columns to them.
            DropColumn("dbo.Table_198_PersonelInfo", "F_186_Name1");
            DropColumn("dbo.Table_198_PersonelInfo", "F_187_EfectTelNo1");
            DropColumn("dbo.Table_198_PersonelInfo", "F_188_Name2");
            DropColumn("dbo.Table_198_PersonelInfo", "F_189_EfectTelNo2");
            DropColumn("dbo.Table_198_PersonelInfo", "F_190_Name3");
            DropColumn("dbo.Table_198_PersonelInfo", "F_191_EfectTelNo3");
            // F_199_ZimamAccCode to F_204_PishPardakhtDetailAccCode are dropped here. They are
            // distinct from the F_193 to F_198 account columns whose constraints were removed at
            // the top of Up.
            DropColumn("dbo.Table_198_PersonelInfo", "F_199_ZimamAccCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_200_ZimamDetailAccCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_201_BedehiAccCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_202_BedehiDetailAccCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_203_PishPardakhtAccCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_204_PishPardakhtDetailAccCode");
            // The Tel, Fax and Mobile columns dropped here return in Down as 20-character strings
            // with no values.
            DropColumn("dbo.Table_198_PersonelInfo", "F_205_Tel_DC");
            DropColumn("dbo.Table_198_PersonelInfo", "F_206_Fax_DC");
            DropColumn("dbo.Table_198_PersonelInfo", "F_207_Mobile_DC");
            DropColumn("dbo.Table_198_PersonelInfo", "F_209_Tel_Mohel");
            DropColumn("dbo.Table_198_PersonelInfo", "F_210_Fax_Mohel");
            DropColumn("dbo.Table_198_PersonelInfo", "F_211_Mobile_Mohel");
            // The bank-related personnel columns from F_213 to F_222 are dropped. Down restores
            // them as 50-character strings or nullable decimals, all NULL.
            DropColumn("dbo.Table_198_PersonelInfo", "F_213_ShomarehHesabMali");
            DropColumn("dbo.Table_198_PersonelInfo", "F_214_Shobe");
            DropColumn("dbo.Table_198_PersonelInfo", "F_216_ShomarehCard");
            DropColumn("dbo.Table_198_PersonelInfo", "F_217_Shaba");
            // F_219_GRPVindMali and F_220_GRPCFMali are different columns from F_207_GRPVindMali
            // and F_205_GRPCFMali. Those two lost their constraints at the top of Up, but their
            // columns remain.
            DropColumn("dbo.Table_198_PersonelInfo", "F_218_GRPCFModat");
            DropColumn("dbo.Table_198_PersonelInfo", "F_219_GRPVindMali");
            DropColumn("dbo.Table_198_PersonelInfo", "F_220_GRPCFMali");
            DropColumn("dbo.Table_198_PersonelInfo", "F_222_NameBank");
            // IncApp comes back in Down as a non-nullable bit, so every restored row reads false.
            // The IncApp_DetailCode column added above is kept in Up and dropped by Down.
            DropColumn("dbo.Table_198_PersonelInfo", "IncApp");
            // The table is dropped with its contents. Down recreates only its shape.
            DropTable("dbo.Table_148_DetailTafzil");
        }
        
        /// <summary>
        /// Down reverses the schema steps in roughly the opposite order. Columns are re-added
        /// first, and old indexes and foreign keys last, once their columns exist again. The rows
        /// deleted by the duplicate pass are not restored. Neither is data from dropped columns or
        /// tables.
        /// </summary>
        public override void Down()
        {
            // Recreated with an int primary key, empty.
            CreateTable(
                "dbo.Table_148_DetailTafzil",
                c => new
                    {
                        F_01 = c.Int(nullable: false),
                        F_02 = c.Int(),
                        F_03 = c.String(maxLength: 30),
                        F_04 = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.F_01);
            
            // Non-nullable columns re-added here get the type default for existing rows: false for
            // Boolean, 0 for numbers.
            AddColumn("dbo.Table_198_PersonelInfo", "IncApp", c => c.Boolean(nullable: false));
            // Down re-adds the columns Up dropped before removing the ones Up added. Where numbers
            // overlap, such as F_186_Name1 beside F_186_ReferenceCode, the two exist side by side
            // until the later DropColumn calls. This works because only full names must differ.
            AddColumn("dbo.Table_198_PersonelInfo", "F_222_NameBank", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_220_GRPCFMali", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_219_GRPVindMali", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_218_GRPCFModat", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_217_Shaba", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_216_ShomarehCard", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_214_Shobe", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_213_ShomarehHesabMali", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_211_Mobile_Mohel", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_210_Fax_Mohel", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_209_Tel_Mohel", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_207_Mobile_DC", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_206_Fax_DC", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_205_Tel_DC", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_204_PishPardakhtDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_203_PishPardakhtAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_202_BedehiDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_201_BedehiAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_200_ZimamDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_199_ZimamAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_198_PersonelInfo", "F_191_EfectTelNo3", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_190_Name3", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_189_EfectTelNo2", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_188_Name2", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_187_EfectTelNo1", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_198_PersonelInfo", "F_186_Name1", c => c.String(maxLength: 50));
            AddColumn("dbo.Table_198_PersonelInfo", "F_175_ZimamGrpDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            // F_158_Night and IncApp aside, nothing else re-added to Table_198_PersonelInfo is
            // non-nullable: F_158_Never_Resident and IncApp are the only ones, and both are bit
            // columns that start at false.
            AddColumn("dbo.Table_198_PersonelInfo", "F_158_Never_Resident", c => c.Boolean(nullable: false));
            AddColumn("dbo.Table_190_DidgahInfo", "F_156_TarikhExpMogheiyat_CheckForoush", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_155_TarikhMogheiyat", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_150_CheckMaliatArzeshAfzoodeh", c => c.Boolean());
            AddColumn("dbo.Table_190_DidgahInfo", "F_147_MablaghMaliatKasrShode", c => c.Decimal(precision: 18, scale: 0));
            // c.Double maps to SQL Server float, which stores approximate values. A percentage
            // such as 0.1 is held as the nearest binary fraction.
            AddColumn("dbo.Table_190_DidgahInfo", "F_146_DarsadMaliatKasrShode", c => c.Double());
            AddColumn("dbo.Table_190_DidgahInfo", "F_138_SaheboSandLastDay", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_137_TarikhMohlatKarnameyeBazargani", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_130_CheckTakalif2", c => c.Boolean());
            // F_129_CheckTakalif and F_085_CheckDarAmad return as nullable ints, while their
            // neighbours F_130_CheckTakalif2 and F_083_CheckAdam2 return as nullable bits. Code
            // reading the restored columns has to handle both types.
            AddColumn("dbo.Table_190_DidgahInfo", "F_129_CheckTakalif", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_085_CheckDarAmad", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_083_CheckAdam2", c => c.Boolean());
            AddColumn("dbo.Table_190_DidgahInfo", "F_182_Sherkat_CTarikhMojavezSabt", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_180_CapMahal", c => c.String());
            AddColumn("dbo.Table_190_DidgahInfo", "F_169_Sherkat_CModateinNo", c => c.String());
            AddColumn("dbo.Table_190_DidgahInfo", "F_166_CapTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_162_SumMaliat", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_153_EndSalKhatemehHesabha", c => c.DateTime());
            // These two are re-added as nullable decimals, so existing rows get NULL and the
            // foreign keys re-created at the end of Down accept them.
            AddColumn("dbo.Table_190_DidgahInfo", "F_143_PishDDetailCC", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_142_PishDACC", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_138_Com_Name", c => c.String(maxLength: 100));
            // This column is re-added as a nullable decimal, unlike the string column
            // F_168_SayerAgahiNo that Up created and that Down drops below.
            AddColumn("dbo.Table_190_DidgahInfo", "F_137_SayerAgahiNo", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_131_Regestration_No", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_118_BestDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_117_BestAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_116_BedehDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_115_BedehAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_114_FaalytDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_113_FaalytAccCode", c => c.Decimal(precision: 18, scale: 0));
            // F_111_CSajamRankDef comes back with room for up to 500 characters, like
            // F_075_CSajamRankDef further down. Both come back empty.
            AddColumn("dbo.Table_190_DidgahInfo", "F_111_CSajamRankDef", c => c.String(maxLength: 500));
            AddColumn("dbo.Table_190_DidgahInfo", "F_110_DarAmadAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_109_SharholderDetailAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_108_SharholderAccCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_107_MalRank", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_106_EghtesadRank", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_105_BargRank", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_075_CSajamRankDef", c => c.String(maxLength: 500));
            AddColumn("dbo.Table_190_DidgahInfo", "F_071_CSajamRank", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_062_P_Moghim", c => c.Int());
            AddColumn("dbo.Table_190_DidgahInfo", "F_059_DidgahGorohCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_192_TarikhInsertSabt", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_190_TarikhExpSabtAgahi_CheckAdam", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_189_TarikhSabtAgahi", c => c.DateTime());
            AddColumn("dbo.Table_190_DidgahInfo", "F_167_DidgahKolCode", c => c.Decimal(precision: 18, scale: 0));
            AddColumn("dbo.Table_190_DidgahInfo", "F_165_TarikhTasis", c => c.DateTime());
            // F_202_GroupCoding returns as a nullable int and stays NULL. Nothing here fills it
            // from the grouping table, which Down drops later.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_202_GroupCoding", c => c.Int());
            // The five Shakhsi bank columns from F_155 to F_159 come back with a 55-character
            // limit each.
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_159_Sh_ShomareShaba", c => c.String(maxLength: 55));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_158_Sh_ShomareBardash", c => c.String(maxLength: 55));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_157_Sh_ShomarehHesab", c => c.String(maxLength: 55));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_156_Sh_Shobe", c => c.String(maxLength: 55));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_155_Sh_BankName", c => c.String(maxLength: 55));
            AddColumn("dbo.Table_168_ShakhsiInfo", "F_130_Sh_EfectTelNo1", c => c.String(maxLength: 20));
            // c.Binary with no length becomes a nullable varbinary(max), so every restored row has
            // NULL here. The image bytes dropped by Up are not recovered.
            AddColumn("dbo.Table_098_HesabTafirTafsil", "F_061_ImageFile", c => c.Binary());
            // F_060_ImageVazeiat returns as a non-nullable tinyint, so every row starts at 0,
            // whatever its state was before Up.
            AddColumn("dbo.Table_098_HesabTafirTafsil", "F_060_ImageVazeiat", c => c.Byte(nullable: false));
            // In each of the three PersonInfo bank blocks, the ShomareKart column allows 16
            // characters, the Shaba column 34, the ShomareHesab column 20, and the Shobe and
            // NameBank columns 30.
            AddColumn("dbo.Table_068_PersonInfo", "F_213_ShomareKart3", c => c.String(maxLength: 16));
            AddColumn("dbo.Table_068_PersonInfo", "F_212_Shaba3", c => c.String(maxLength: 34));
            AddColumn("dbo.Table_068_PersonInfo", "F_211_ShomareHesab3", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_068_PersonInfo", "F_209_Shobe3", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_068_PersonInfo", "F_207_NameBank3", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_068_PersonInfo", "F_206_ShomareKart2", c => c.String(maxLength: 16));
            AddColumn("dbo.Table_068_PersonInfo", "F_205_Shaba2", c => c.String(maxLength: 34));
            AddColumn("dbo.Table_068_PersonInfo", "F_204_ShomareHesab2", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_068_PersonInfo", "F_202_Shobe2", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_068_PersonInfo", "F_200_NameBank2", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_068_PersonInfo", "F_199_ShomareKart1", c => c.String(maxLength: 16));
            AddColumn("dbo.Table_068_PersonInfo", "F_198_Shaba1", c => c.String(maxLength: 34));
            AddColumn("dbo.Table_068_PersonInfo", "F_197_ShomareHesab1", c => c.String(maxLength: 20));
            AddColumn("dbo.Table_068_PersonInfo", "F_195_Shobe1", c => c.String(maxLength: 30));
            AddColumn("dbo.Table_068_PersonInfo", "F_194_NameBank1", c => c.String(maxLength: 30));
            // Re-added as non-nullable, so existing persons get currency code 0.
            AddColumn("dbo.Table_068_PersonInfo", "F_175_CurrencyCode", c => c.Decimal(nullable: false, precision: 18, scale: 0));
            // F_168_MarkazDaramdCode and F_166_ShobeCode come back as nullable ints, so unlike
            // F_175_CurrencyCode just above they stay NULL.
            AddColumn("dbo.Table_068_PersonInfo", "F_168_MarkazDaramdCode", c => c.Int());
            AddColumn("dbo.Table_068_PersonInfo", "F_166_ShobeCode", c => c.Int());
            AddColumn("dbo.Table_030_V_Tafzili_Hesab", "F_015_GroupCodingType", c => c.Byte());
            AddColumn("dbo.Table_030_V_Tafzili_Hesab", "F_013_GroupCodingName", c => c.String(maxLength: 30));
            // The three coding columns on Table_030_V_Tafzili_Hesab return as non-nullable ints
            // and read 0 in every row. F_013_GroupCodingName and F_015_GroupCodingType stay NULL.
            AddColumn("dbo.Table_030_V_Tafzili_Hesab", "F_009_GroupCoding", c => c.Int(nullable: false));
            AddColumn("dbo.Table_030_V_Tafzili_Hesab", "F_008_DLCoding", c => c.Int(nullable: false));
            AddColumn("dbo.Table_030_V_Tafzili_Hesab", "F_007_SLCoding", c => c.Int(nullable: false));
            // The foreign keys added by Up are removed before anything else that touches their
            // columns.
            DropForeignKey("dbo.Table_170_KalaInfo", "F_077_KalaGrpCode", "dbo.Table_146_DetailTypeDef");
            // Once these two constraints are gone, nothing keeps F_062_GrpCoding or
            // F_077_KalaGrpCode pointing at an existing Table_146_DetailTypeDef row. Their values
            // stay as they are.
            DropForeignKey("dbo.Table_098_HesabTafirTafsil", "F_062_GrpCoding", "dbo.Table_146_DetailTypeDef");
            // Indexes created by Up must go before the DropColumn calls that follow.
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_183_ReleaseTypeCode" });
            // The names rebuilt here, such as IX_F_183_ReleaseTypeCode, must equal the ones
            // CreateIndex generated in Up. An index renamed in between would make this call fail.
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_182_StaticCapTypeCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_170_TypeSherkatTypeCode" });
            DropIndex("dbo.Table_190_DidgahInfo", new[] { "F_167_SabtenoeAvaliyeh" });
            DropIndex("dbo.Table_068_PersonInfo", new[] { "F_187_DocumentCode" });
            // Dropping IX_F_173_CalculatorMethod and IX_F_187_DocumentCode here is what lets the
            // DropColumn calls for those PersonInfo columns further down succeed.
            DropIndex("dbo.Table_068_PersonInfo", new[] { "F_173_CalculatorMethod" });
            // These AlterColumn calls restore the earlier types and lengths. Narrowing from 500 to
            // 100 or 50 characters, or from 50 back from 20, fails on longer stored values.
            // Changing decimal back to int fails on values outside int range.
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_112_Sh_mobile", c => c.String(maxLength: 20));
            // These two repeat the lengths Up set, 20 and 50, so they leave the columns as Up left
            // them.
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_111_LastName", c => c.String(maxLength: 50));
            AlterColumn("dbo.Table_190_DidgahInfo", "F_194_TarikhEbtelaExpDate", c => c.DateTime());
            AlterColumn("dbo.Table_190_DidgahInfo", "F_193_TarikhBargozari", c => c.DateTime());
            // F_183_StaticCapTypeCode and F_170_ShaxsHoghoghiTypeCode stay decimal(18,0) and only
            // become nullable again, so this step cannot fail on stored values.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_183_StaticCapTypeCode", c => c.Decimal(precision: 18, scale: 0));
            AlterColumn("dbo.Table_190_DidgahInfo", "F_170_ShaxsHoghoghiTypeCode", c => c.Decimal(precision: 18, scale: 0));
            // Converting back to a nullable int fails for values that do not fit int.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_165_SabtenoeAvaliyeh", c => c.Int());
            // F_113_ActivateTypeCode likewise keeps its type and only loses the NOT NULL rule.
            AlterColumn("dbo.Table_190_DidgahInfo", "F_113_ActivateTypeCode", c => c.Decimal(precision: 18, scale: 0));
            // Widening F_122_Sh_EfectTelNo1 back to 30 characters keeps every stored value,
            // because each one was at most 20 characters under Up.
            AlterColumn("dbo.Table_168_ShakhsiInfo", "F_122_Sh_EfectTelNo1", c => c.String(maxLength: 30));
            // Converting decimal(18,0) back to int fails for any value outside the int range.
            AlterColumn("dbo.Table_068_PersonInfo", "F_103_GroupCodingCode", c => c.Int(nullable: false));
            // Only the NOT NULL rule is removed from F_102_ParentDetailCode and F_101_ParentCode.
            // Their type stays decimal(18,0) and their values stay.
            AlterColumn("dbo.Table_068_PersonInfo", "F_102_ParentDetailCode", c => c.Decimal(precision: 18, scale: 0));
            AlterColumn("dbo.Table_068_PersonInfo", "F_101_ParentCode", c => c.Decimal(precision: 18, scale: 0));
            // F_036_Tarikh goes from 20 characters back to 50, which only widens it and keeps
            // every stored value.
            AlterColumn("dbo.Table_068_PersonInfo", "F_036_Tarikh", c => c.String(maxLength: 50));
            // F_100_TypePersonCode keeps its int type and only becomes nullable again.
            AlterColumn("dbo.Table_068_PersonInfo", "F_100_TypePersonCode", c => c.Int());
            // F_038_CustomerRankDef shrinks from 500 to 50 characters. A value of, say, 60
            // characters written after Up makes this ALTER fail.
            AlterColumn("dbo.Table_068_PersonInfo", "F_038_CustomerRankDef", c => c.String(maxLength: 50));
            AlterColumn("dbo.Table_068_PersonInfo", "F_034_AntherCustomerTypeCode", c => c.Int());
            // F_030_Address shrinks from 500 to 100 characters, so any address longer than 100
            // written after Up stops Down here.
            AlterColumn("dbo.Table_068_PersonInfo", "F_030_Address", c => c.String(maxLength: 100));
            // The columns Up added are dropped from here on. Their indexes were already removed
            // above, which SQL Server requires before a DropColumn can succeed.
            DropColumn("dbo.Table_198_PersonelInfo", "IncApp_DetailCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_213_SendSMS");
            DropColumn("dbo.Table_198_PersonelInfo", "F_212_Hamrah");
            DropColumn("dbo.Table_198_PersonelInfo", "F_211_FinNumber");
            DropColumn("dbo.Table_198_PersonelInfo", "F_210_HavePermition");
            DropColumn("dbo.Table_198_PersonelInfo", "F_209_SellerOccupationTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_208_ReleaseTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_207_NationalityCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_206_IDCardPublishTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_205_MiliatyTermCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_204_ReligionTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_203_BirthPlaceName");
            DropColumn("dbo.Table_198_PersonelInfo", "F_202_BirthPlace");
            DropColumn("dbo.Table_198_PersonelInfo", "F_201_SerialNo");
            DropColumn("dbo.Table_198_PersonelInfo", "F_200_SireNo");
            DropColumn("dbo.Table_198_PersonelInfo", "F_199_FormNo");
            DropColumn("dbo.Table_198_PersonelInfo", "F_198_BirthCertificateNo");
            DropColumn("dbo.Table_198_PersonelInfo", "F_197_FatherOccupation");
            DropColumn("dbo.Table_198_PersonelInfo", "F_196_IsWithRelated");
            DropColumn("dbo.Table_198_PersonelInfo", "F_195_WageBase");
            DropColumn("dbo.Table_198_PersonelInfo", "F_194_DartParvandeh");
            DropColumn("dbo.Table_198_PersonelInfo", "F_193_HousingTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_192_MarridageTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_191_EducationLevel");
            DropColumn("dbo.Table_198_PersonelInfo", "F_188_FatherName");
            DropColumn("dbo.Table_198_PersonelInfo", "F_187_SexTypeCode");
            DropColumn("dbo.Table_198_PersonelInfo", "F_186_ReferenceCode");
            // Dropping the DidgahInfo columns added by Up discards company details entered since,
            // such as F_200_Onvan or the flags from F_195_IsMoshtari to F_199_SayerHesabBedehkar.
            DropColumn("dbo.Table_190_DidgahInfo", "F_206_CheckAdam");
            DropColumn("dbo.Table_190_DidgahInfo", "F_205_IsKhoruj");
            DropColumn("dbo.Table_190_DidgahInfo", "F_204_IsEtebarSecure");
            DropColumn("dbo.Table_190_DidgahInfo", "F_203_EtebarVersion");
            DropColumn("dbo.Table_190_DidgahInfo", "F_202_Semat");
            DropColumn("dbo.Table_190_DidgahInfo", "F_201_Masaol");
            DropColumn("dbo.Table_190_DidgahInfo", "F_200_Onvan");
            DropColumn("dbo.Table_190_DidgahInfo", "F_199_SayerHesabBedehkar");
            DropColumn("dbo.Table_190_DidgahInfo", "F_198_SayerHesabBestancar");
            DropColumn("dbo.Table_190_DidgahInfo", "F_197_IsTedarokonande");
            DropColumn("dbo.Table_190_DidgahInfo", "F_196_IsFaal");
            DropColumn("dbo.Table_190_DidgahInfo", "F_195_IsMoshtari");
            DropColumn("dbo.Table_190_DidgahInfo", "F_187_Takdol");
            DropColumn("dbo.Table_190_DidgahInfo", "F_181_SarmayeyeSherkat");
            DropColumn("dbo.Table_190_DidgahInfo", "F_178_TypeSherkatTypeCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_176_SherkatNo");
            DropColumn("dbo.Table_190_DidgahInfo", "F_173_MojavezSabt");
            DropColumn("dbo.Table_190_DidgahInfo", "F_172_DateMojavezSabt");
            DropColumn("dbo.Table_190_DidgahInfo", "F_171_DateSabtAgahi");
            DropColumn("dbo.Table_190_DidgahInfo", "F_169_SabtAgahiMahal");
            DropColumn("dbo.Table_190_DidgahInfo", "F_168_SayerAgahiNo");
            DropColumn("dbo.Table_190_DidgahInfo", "F_167_SabtAgahiNo");
            // F_166_ReleaseTypeCode is removed after F_166_CapTypeCode was re-added above, so for
            // part of the run the table again holds both F_166 columns.
            DropColumn("dbo.Table_190_DidgahInfo", "F_166_ReleaseTypeCode");
            DropColumn("dbo.Table_190_DidgahInfo", "F_110_SarmayeyeAvalieh");
            DropColumn("dbo.Table_168_ShakhsiInfo", "IncApp_DetailCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_159_Type");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_158_SendSMS");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_157_Hamrah");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_156_FinNumber");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_155_HavePermition");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_154_SellerOccupationTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_153_ReleaseTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_152_NationalityCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_151_IDCardPublishTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_150_MiliatyTermCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_149_ReligionTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_148_BirthPlaceName");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_147_BirthPlace");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_146_SerialNo");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_145_SireNo");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_144_FormNo");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_143_BirthCertificateNo");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_142_FatherOccupation");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_141_IsWithRelated");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_140_WageBase");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_139_DartParvandeh");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_138_HousingTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_137_MarridageTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_136_EducationLevel");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_133_FatherName");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_132_SexTypeCode");
            DropColumn("dbo.Table_168_ShakhsiInfo", "F_131_ReferenceCode");
            // PersonInfo loses the credit-limit, contact and document columns here, together with
            // any values written into them since Up.
            DropColumn("dbo.Table_068_PersonInfo", "F_203_MandehShekol");
            DropColumn("dbo.Table_068_PersonInfo", "F_202_LimitCreditCheck");
            DropColumn("dbo.Table_068_PersonInfo", "F_201_LimitCredit");
            DropColumn("dbo.Table_068_PersonInfo", "F_200_Website");
            DropColumn("dbo.Table_068_PersonInfo", "F_199_Email");
            DropColumn("dbo.Table_068_PersonInfo", "F_198_CodePostal");
            DropColumn("dbo.Table_068_PersonInfo", "F_197_EconomicCode");
            DropColumn("dbo.Table_068_PersonInfo", "F_196_EfectTelNo3");
            DropColumn("dbo.Table_068_PersonInfo", "F_195_Name3");
            DropColumn("dbo.Table_068_PersonInfo", "F_194_EfectTelNo2");
            DropColumn("dbo.Table_068_PersonInfo", "F_193_Name2");
            DropColumn("dbo.Table_068_PersonInfo", "F_192_EfectTelNo1");
            DropColumn("dbo.Table_068_PersonInfo", "F_191_Name1");
            DropColumn("dbo.Table_068_PersonInfo", "F_190_MobileNo");
            DropColumn("dbo.Table_068_PersonInfo", "F_189_DocumentDetail");
            DropColumn("dbo.Table_068_PersonInfo", "F_188_DocumentCheck");
            // F_187_DocumentCode and, further down, F_173_CalculatorMethod can be dropped only
            // because their indexes were removed earlier in Down.
            DropColumn("dbo.Table_068_PersonInfo", "F_187_DocumentCode");
            DropColumn("dbo.Table_068_PersonInfo", "F_186_DocumentNo");
            DropColumn("dbo.Table_068_PersonInfo", "F_183_Ostan");
            DropColumn("dbo.Table_068_PersonInfo", "F_182_Shahrestan");
            DropColumn("dbo.Table_068_PersonInfo", "F_181_Bakhsh");
            DropColumn("dbo.Table_068_PersonInfo", "F_180_Masir");
            DropColumn("dbo.Table_068_PersonInfo", "F_179_Mahal");
            DropColumn("dbo.Table_068_PersonInfo", "F_178_AntherInfo");
            DropColumn("dbo.Table_068_PersonInfo", "F_177_Address3");
            DropColumn("dbo.Table_068_PersonInfo", "F_176_Address2");
            DropColumn("dbo.Table_068_PersonInfo", "F_175_Address1");
            DropColumn("dbo.Table_068_PersonInfo", "F_174_EstimationMet");
            DropColumn("dbo.Table_068_PersonInfo", "F_173_CalculatorMethod");
            DropColumn("dbo.Table_068_PersonInfo", "F_172_BankingPay");
            DropColumn("dbo.Table_068_PersonInfo", "F_171_BankAccNo");
            // The grouping table created by Up is dropped along with its rows.
            DropTable("dbo.Table_129_GroupCoding");
            // Indexes are recreated before the foreign keys that use them, mirroring the reverse
            // of Up.
            CreateIndex("dbo.Table_198_PersonelInfo", "F_207_GRPVindMali");
            // Up removed only the index and the constraint from these twelve PersonelInfo columns
            // and never dropped the columns. They still exist with their data when Down rebuilds
            // the indexes under the default IX_ names.
            CreateIndex("dbo.Table_198_PersonelInfo", "F_205_GRPCFMali");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_204_GRPCFMoadi");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_203_GRPVindMoadi");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_198_PishPardakhtDetailAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_197_PishPardakhtAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_196_BedehiDetailAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_195_BedehiAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_194_ZimamDetailAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_193_ZimamAccCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_188_CustomerTypeCode");
            CreateIndex("dbo.Table_198_PersonelInfo", "F_186_PersonelTypeCode");
            // The DidgahInfo columns indexed from here on were re-added empty earlier in Down, so
            // each new index starts with nothing but NULL keys.
            CreateIndex("dbo.Table_190_DidgahInfo", "F_162_SumMaliat");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_143_PishDDetailCC");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_142_PishDACC");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_118_BestDetailAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_117_BestAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_116_BedehDetailAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_115_BedehAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_114_FaalytDetailAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_113_FaalytAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_110_DarAmadAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_109_SharholderDetailAccCode");
            CreateIndex("dbo.Table_190_DidgahInfo", "F_108_SharholderAccCode");
            // F_540_Dastani, F_185_PersonTypeCode and F_170_PersonTypeCode were likewise kept by
            // Up, so their indexes are rebuilt over the values they held throughout.
            CreateIndex("dbo.Table_068_PersonInfo", "F_540_Dastani");
            CreateIndex("dbo.Table_068_PersonInfo", "F_185_PersonTypeCode");
            CreateIndex("dbo.Table_068_PersonInfo", "F_170_PersonTypeCode");
            // Re-adding these constraints requires every non-NULL value in the column to match an
            // existing F_01. The duplicates deleted in Up are not restored, so references to them
            // can make this fail.
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_207_GRPVindMali", "dbo.Table_146_DetailTypeDef", "F_01");
            // As in Up, no cascadeDelete is passed, so the restored constraints refuse the
            // deletion of a referenced Table_146_DetailTypeDef row. The generated names match the
            // ones Up's DropForeignKey calls look for, so a later run of Up finds them by the same
            // names.
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_205_GRPCFMali", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_204_GRPCFMoadi", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_203_GRPVindMoadi", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_198_PishPardakhtDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_197_PishPardakhtAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_196_BedehiDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_195_BedehiAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_194_ZimamDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_193_ZimamAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_188_CustomerTypeCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_198_PersonelInfo", "F_186_PersonelTypeCode", "dbo.Table_146_DetailTypeDef", "F_01");
            // Every DidgahInfo column constrained from here to F_108_SharholderAccCode was
            // re-added as a nullable decimal holding only NULL. A foreign key does not check NULL
            // values, so these twelve constraints can be created on the existing rows.
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_162_SumMaliat", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_143_PishDDetailCC", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_142_PishDACC", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_118_BestDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_117_BestAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_116_BedehDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_115_BedehAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_114_FaalytDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_113_FaalytAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_110_DarAmadAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_109_SharholderDetailAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_190_DidgahInfo", "F_108_SharholderAccCode", "dbo.Table_146_DetailTypeDef", "F_01");
            // Like the PersonelInfo columns above, these three PersonInfo columns were kept by Up.
            // The check therefore runs over every value written to them while no constraint
            // applied.
            AddForeignKey("dbo.Table_068_PersonInfo", "F_540_Dastani", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_068_PersonInfo", "F_185_PersonTypeCode", "dbo.Table_146_DetailTypeDef", "F_01");
            AddForeignKey("dbo.Table_068_PersonInfo", "F_170_PersonTypeCode", "dbo.Table_146_DetailTypeDef", "F_01");
        }
    }
}
