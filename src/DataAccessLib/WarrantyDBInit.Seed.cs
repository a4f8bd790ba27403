/*
 * Seeds a newly created database with its starting rows: one user, three Vahed rows, a list of
 * banks, two GroupKala rows, a large chart of HesabM accounts, accounts tied to a default Anbar,
 * KosuratBarnamehTitle rows and CommonInfo rows. Each block runs only when its Fill flag on the
 * DataContext is true. The Anbar block is nested inside the accounts block and needs both flags.
 * Accounts form trees through HesabChilds, and in a few places through Parent, and adding a root
 * to the context brings in every account reachable from it. The Anbar step reuses account objects
 * declared earlier in the same method, and the KosuratBarnameh titles search accounts that are
 * queued but not yet saved, so the blocks must stay in this order ahead of the final save.
 */
using CommonLib;
using DataAccessLib.Models;
using System;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace DataAccessLib
{
    public partial class WarrantyDBInit : CreateDatabaseIfNotExists<DataContext>
    {
        /// <summary>
        /// Entity Framework calls this override after CreateDatabaseIfNotExists has created the
        /// database; it is not called against a database that already existed. Every entity below
        /// is only queued in the context until the save at the end. Nothing here reads rows back
        /// from the database, so later steps reach earlier objects through local variables or
        /// through the context's Local view instead of through queries. The context's flags are
        /// read once per block, and a block whose flag is false adds nothing.
        /// </summary>
        protected override void Seed(DataContext context)
        {
            // The database fills the computed columns of the rows added below.
            context.Database.ExecuteSqlCommand(ComputedColumns);

            #region Users
            // When this flag is false no user is created. Nothing else in this method refers to a
            // user, so skipping it affects no other block.
            if (context.FillWithInitialUsers)
            {
                // The Password property holds the result of HashHelper.HashString applied to the
                // text, not the text itself. Access is a 100-character string in which every
                // character is the letter f. IsLock is false, so this row starts unlocked.
                context.Users.Add(new UserM()
                {
                    Name = "نام مدیر",
                    LastName = "نام خانوادگی مدیر",
                    UserName = "admin",
                    Password = HashHelper.HashString("admin"),
                    IsMale = true,
                    IsLock = false,
                    Access = new string('f', 100)
                });
            }
            #endregion Users

            #region Vahed
            // Three Vahed rows are added, each with its own Precision (0, 3 and 2). No account,
            // group or setting below refers to them, so this block can be switched off on its own.
            if (context.FillWithInitialMainVaheds)
            {
                // Precision 0 for this row; the next two rows use 3 and 2. Only Name and Precision
                // are set, so every other VahedM property keeps its default.
                context.Vaheds.Add(new VahedM()
                {
                    Name = "عدد",
                    Precision = 0
                });
                context.Vaheds.Add(new VahedM()
                {
                    Name = "متر",
                    Precision = 3
                });
                context.Vaheds.Add(new VahedM()
                {
                    Name = "کیلوگرم",
                    Precision = 2
                });
            }
            #endregion Vahed

            #region Banks
            // Adds 31 BankM rows with only a Name set. No entity in this method links to any of
            // them, and the cheque-related accounts further down are created without reference to
            // these rows.
            if (context.FillWithInitialBanks)
            {
                // Each call creates a separate entity, and nothing checks for a repeated Name. The
                // rows are queued in this order, but no sort or index value is stored on them.
                context.Banks.Add(new BankM() { Name = "انصار" });
                context.Banks.Add(new BankM() { Name = "اقتصاد نوین" });
                context.Banks.Add(new BankM() { Name = "آینده" });
                context.Banks.Add(new BankM() { Name = "پارسیان" });
                context.Banks.Add(new BankM() { Name = "پاسارگاد" });
                context.Banks.Add(new BankM() { Name = "پست بانک" });
                context.Banks.Add(new BankM() { Name = "تجارت" });
                context.Banks.Add(new BankM() { Name = "توسعه تعاون" });
                context.Banks.Add(new BankM() { Name = "توسعه صادرات" });
                context.Banks.Add(new BankM() { Name = "چیبانک" });
                context.Banks.Add(new BankM() { Name = "خاورمیانه" });
                context.Banks.Add(new BankM() { Name = "دی" });
                context.Banks.Add(new BankM() { Name = "رسالت" });
                context.Banks.Add(new BankM() { Name = "رفاه کارگران" });
                context.Banks.Add(new BankM() { Name = "سامان" });
                context.Banks.Add(new BankM() { Name = "سپه" });
                context.Banks.Add(new BankM() { Name = "سرمایه" });
                context.Banks.Add(new BankM() { Name = "سینا" });
                context.Banks.Add(new BankM() { Name = "شرکت خدمات انفورماتیک بانکی" });
                context.Banks.Add(new BankM() { Name = "صادرات" });
                context.Banks.Add(new BankM() { Name = "صنعت و معدن" });
                context.Banks.Add(new BankM() { Name = "قرض الحسنه ایران" });
                context.Banks.Add(new BankM() { Name = "قرض الحسنه مهر ایران" });
                context.Banks.Add(new BankM() { Name = "کار آفرین" });
                context.Banks.Add(new BankM() { Name = "کشاورزی" });
                context.Banks.Add(new BankM() { Name = "گردشگری" });
                context.Banks.Add(new BankM() { Name = "ملت" });
                context.Banks.Add(new BankM() { Name = "ملی" });
                context.Banks.Add(new BankM() { Name = "مهر اقتصاد" });
                context.Banks.Add(new BankM() { Name = "نماد" });
                context.Banks.Add(new BankM() { Name = "موسسه اعتباری توسعه" });
            }
            #endregion Banks

            #region Groups
            // Two GroupKala rows, both created only under FillWithInitialMainKalas. No goods are
            // added to either group here, so both Kalas collections stay empty.
            if (context.FillWithInitialMainKalas)
            {
                // Code "1" with Type Khadamat. Kalas starts as an empty collection rather than
                // null, so a goods item can be added to it without first creating the collection.
                GroupKalaM groupKalaDef1 = new GroupKalaM()
                {
                    Code = "1",
                    Name = "عمومی",
                    Type = TypeGroupKala.Khadamat,
                    Tozihat = "خدماتی که نیاز به موجودی ندارند",
                    Kalas = new ObservableCollection<KalaM>()
                };
                // Code "2" with Type Normal. Its Tozihat is an empty string rather than null,
                // while the first group carries text.
                GroupKalaM groupKalaDef2 = new GroupKalaM()
                {
                    Code = "2",
                    Name = "سایر کالاها",
                    Type = TypeGroupKala.Normal,
                    Tozihat = "",
                    Kalas = new ObservableCollection<KalaM>()
                };
                // The groups are added one by one because neither refers to the other. The order
                // of these two lines sets no relation between them.
                context.GroupKalas.Add(groupKalaDef1);
                context.GroupKalas.Add(groupKalaDef2);
            }
            #endregion Groups

            #region Hesabs
            #region MainHesabTasvieh
            // Every HesabM below, including the Anbar-linked and invoice accounts, exists only
            // when this flag is true. FillWithInitialMainAnbars is tested inside this block, so
            // with this flag false no Anbar is created either. The KosuratBarnameh block later
            // searches the accounts queued here.
            if (context.FillWithInitialMainHesabs)
            {
                #region FixedHesabs
                // LorviTra finds these by their own code: the groups the bank accounts open their
                // four accounts under (1, 2, 3, 5), the opening capital that opening balances are
                // posted against, the sales and purchase roots, and the parent of the cash boxes.
                foreach (HesabM fixedHesab in new[]
                {
                    new HesabM() { Code = "1", Name = "دارایی های جاری", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar_Bestankar },
                    new HesabM() { Code = "2", Name = "دارایی های ثابت", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiSabet, MahiatHesab = MahiatHesab.Bedehkar_Bestankar },
                    new HesabM() { Code = "3", Name = "بدهی های جاری", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.BedehiJari, MahiatHesab = MahiatHesab.Bedehkar_Bestankar },
                    new HesabM() { Code = "5", Name = "سرمایه و حقوق صاحبان سهام", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham, MahiatHesab = MahiatHesab.Bedehkar_Bestankar },
                    new HesabM() { Code = "3030001", Name = "سرمایه اول دوره", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham, MahiatHesab = MahiatHesab.Bedehkar_Bestankar },
                    new HesabM() { Code = "600", Name = "فروش", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Daramad, MahiatHesab = MahiatHesab.Bestankar },
                    new HesabM() { Code = "500", Name = "خرید", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "30303", Name = "صندوق ها", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar, HesabChilds = new ObservableCollection<HesabM>()
                        { new HesabM() { Code = "30303001", Name = "صندوق", CanDelete = false, CanEdit = false, Tashkhis = Tashkhis.Tasvieh, MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar } } },
                })
                {
                    // The loop sets CanDelete, CanEdit and Tashkhis only on the array's own
                    // elements. The nested child 30303001 is never visited, which is why it sets
                    // those three in its own initializer. Any child added to an entry of this
                    // array must set them itself, or it keeps the type's defaults.
                    fixedHesab.CanDelete = fixedHesab.CanEdit = false;
                    fixedHesab.Tashkhis = Tashkhis.Tasvieh;
                    // Adding an element also adds every account reachable through its HesabChilds,
                    // so 30303001 enters the context with 30303 and needs no Add call of its own.
                    context.Hesabs.Add(fixedHesab);
                }
                #endregion FixedHesabs

                // Root of a small tree: 910, the subtree of 11 (with 911) and 13 are attached to
                // it below. Its MahiatHesab is BeduneMandehBestankar while its children use
                // Bedehkar or Bedehkar_Bestankar. A child never inherits these settings in this
                // method, except in the Anbar block where they are copied explicitly.
                HesabM hesabTasvieh = new HesabM()
                {
                    Code = "9",
                    Name = "اسناد افتتاحیه و اختتامیه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // Attached only by adding it to the collection. Its Parent is not set, so its link
                // to code 9 rests on HesabChilds alone.
                hesabTasvieh.HesabChilds.Add(new HesabM()
                {
                    Code = "910",
                    Name = "حساب های تشخیصی اعتبارات",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // hesab11 is never passed to context.Hesabs.Add. It reaches the context only
                // because it is later added to hesabTasvieh's children, and its own child 911
                // comes in with it.
                HesabM hesab11 = new HesabM()
                {
                    Code = "11",
                    Name = "حساب سود و زیان",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 911 becomes a grandchild of 9 through 11. Like every child in this section, it
                // repeats CanDelete, CanEdit, Tashkhis and the classification values instead of
                // taking them from its parent.
                hesab11.HesabChilds.Add(new HesabM()
                {
                    Code = "911",
                    Name = "حساب سود و زیان تابلو ترازنامه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // This line is what ties 11 and 911 to the tree. Without it neither would be
                // reachable from any added root, so neither would be saved.
                hesabTasvieh.HesabChilds.Add(hesab11);
                // Code 13 is created inline and sits directly under 9, beside 910 and 11. Its
                // MahiatHesab is Bedehkar_Bestankar, unlike 9's.
                hesabTasvieh.HesabChilds.Add(new HesabM()
                {
                    Code = "13",
                    Name = "افتتاحی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                // 131 gets no HesabChilds collection and is added later as its own root. Tree
                // position comes only from HesabChilds or Parent, never from the digits of a code.
                // So 1311 and 1312 are not under 131, even though their codes begin with 131.
                HesabM hesab131 = new HesabM()
                {
                    Code = "131",
                    Name = "سالهای مالی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // A childless root. Its HesabChilds stays null, and nothing in this method later
                // adds to it.
                HesabM hesab1311 = new HesabM()
                {
                    Code = "1311",
                    Name = "سال اول فعالیت",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 1312 has six children added below. Their codes (1313, 800103 and four ten-digit
                // ones) share no prefix with 1312. That works because placement in the tree comes
                // from the collection, not from the code.
                HesabM hesab1312 = new HesabM()
                {
                    Code = "1312",
                    Name = "سال دوم فعالیت",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // First of 1312's six children. Each child sets its own flags, Tashkhis and
                // classification, since nothing here copies them from 1312.
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "1313",
                    Name = "سال سوم فعالیت",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // The Name of this child is repeated by 780010 under 7601030131. Names are not
                // unique in this chart, so only Code tells such accounts apart.
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "800103",
                    Name = "خرید جهت فروش(بازرگانی)",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // This ten-digit code is well within the range of long. That range matters only
                // where child codes are parsed with long.Parse, as in the Anbar block.
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "1001030131",
                    Name = "تهیه طرح و پیشنهاد(خدماتی)",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "1401030131",
                    Name = "اجرا و نظارت بر کار",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "6701030131",
                    Name = "ایجاد و راه اندازی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab1312.HesabChilds.Add(new HesabM()
                {
                    Code = "8001030131",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // A root with two children, 780010 and 101010, whose Names repeat those of 800103
                // and 1001030131 under 1312.
                HesabM hesab7601030131 = new HesabM()
                {
                    Code = "7601030131",
                    Name = "طراحی سایت اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // Created inline with the parent's classification written out again; the
                // collection was created in the parent's initializer, so Add does not meet a null.
                hesab7601030131.HesabChilds.Add(new HesabM()
                {
                    Code = "780010",
                    Name = "خرید جهت فروش(بازرگانی)",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab7601030131.HesabChilds.Add(new HesabM()
                {
                    Code = "101010",
                    Name = "تهیه طرح و پیشنهاد(خدماتی)",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // 140110 holds four children. 670110, 800110 and 760110 repeat Names already used
                // under 1312, and 6001101311 has the same Name as the separate root 6001101411
                // declared next.
                HesabM hesab140110 = new HesabM()
                {
                    Code = "140110",
                    Name = "اجرا و نظارت بر کار",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                hesab140110.HesabChilds.Add(new HesabM()
                {
                    Code = "670110",
                    Name = "ایجاد و راه اندازی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab140110.HesabChilds.Add(new HesabM()
                {
                    Code = "800110",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab140110.HesabChilds.Add(new HesabM()
                {
                    Code = "760110",
                    Name = "طراحی سایت اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // 6001101311 has the same Name as the root 6001101411 declared next; the two
                // differ only by Code and by their place in the tree.
                hesab140110.HesabChilds.Add(new HesabM()
                {
                    Code = "6001101311",
                    Name = "راهنمای اضافه کردن کالای جدید سال 99",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // A childless root with the same Name as 6001101311 under 140110.
                HesabM hesab6001101411 = new HesabM()
                {
                    Code = "6001101411",
                    Name = "راهنمای اضافه کردن کالای جدید سال 99",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 700110 is a childless root. Like 10001 that follows, it keeps HesabChilds null.
                HesabM hesab700110 = new HesabM()
                {
                    Code = "700110",
                    Name = "موجودی اول دوره کالا",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // Another childless root with the classification shared by most accounts in this
                // stretch: Taraznameh, DaraiJari, BeduneMandehBestankar.
                HesabM hesab10001 = new HesabM()
                {
                    Code = "10001",
                    Name = "حسابها و اسناد مقابل",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 760120 is the parent the Anbar block searches by child code. It finds 140120 and
                // 670120 in this collection and adds an Anbar-linked child to each, so both codes
                // must remain among its children.
                HesabM hesab760120 = new HesabM()
                {
                    Code = "760120",
                    Name = "طراحی سایت اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 140120 is Bestankar while its parent is BeduneMandehBestankar; each account's
                // MahiatHesab is set on its own. It is created without HesabChilds, so the Anbar
                // block creates that collection.
                hesab760120.HesabChilds.Add(new HesabM()
                {
                    Code = "140120",
                    Name = "اجرا و نظارت بر کار",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                // 670120 is Bedehkar, and it is the second child the Anbar block looks up by code.
                // It too starts with a null HesabChilds.
                hesab760120.HesabChilds.Add(new HesabM()
                {
                    Code = "670120",
                    Name = "ایجاد و راه اندازی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // 800120 is MahaleErae Sud_o_Zian but GoruhSarfasl DaraiJari. It later receives an
                // Anbar-linked child, and it is declared without HesabChilds, so that block
                // creates the collection.
                HesabM hesab800120 = new HesabM()
                {
                    Code = "800120",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // The only account in this method with MahaleErae Taraznameh_Sud_o_Zian. It also
                // receives an Anbar-linked child later, and that child copies this MahaleErae
                // value.
                HesabM hesab760180 = new HesabM()
                {
                    Code = "760180",
                    Name = "طراحی سایت اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh_Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 800134, 801181 and 801182 share one Name but differ in MahiatHesab. Only 801182
                // has children.
                HesabM hesab800134 = new HesabM()
                {
                    Code = "800134",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                HesabM hesab801181 = new HesabM()
                {
                    Code = "801181",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // The two children below share one Name and differ only in Code (670121 and
                // 670122). Both codes appear again as CommonInfo values (IDs 23 and 25).
                HesabM hesab801182 = new HesabM()
                {
                    Code = "801182",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                    HesabChilds = new ObservableCollection<HesabM>()
                };
                hesab801182.HesabChilds.Add(new HesabM()
                {
                    Code = "670121",
                    Name = "راهنمای اضافه کردن کالای جدید سال آینده",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                hesab801182.HesabChilds.Add(new HesabM()
                {
                    Code = "670122",
                    Name = "راهنمای اضافه کردن کالای جدید سال آینده",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                });
                // From here to 1861 the accounts are childless roots with GoruhSarfasl DaraiSabet
                // and MahiatHesab BeduneMandehBestankar.
                HesabM hesab1411 = new HesabM()
                {
                    Code = "1411",
                    Name = "دارایی ها",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                HesabM hesab14111 = new HesabM()
                {
                    Code = "14111",
                    Name = "دارایی های ثابت",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 15211, 1627 and 1861 carry the Name of root 5 but are classed DaraiSabet, not
                // SarmayehVaHoghughSahebanSaham. Classification comes only from these properties,
                // never from the Name.
                HesabM hesab15211 = new HesabM()
                {
                    Code = "15211",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                HesabM hesab1627 = new HesabM()
                {
                    Code = "1627",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                HesabM hesab1861 = new HesabM()
                {
                    Code = "1861",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 1791 and 1798 are childless DaraiSabet roots. Their Name is reused by 1591 and
                // by the GheymatTamamShode accounts 1598 to 1781 further down.
                HesabM hesab1791 = new HesabM()
                {
                    Code = "1791",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                HesabM hesab1798 = new HesabM()
                {
                    Code = "1798",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.DaraiSabet,
                    MahiatHesab = MahiatHesab.BeduneMandehBestankar,
                };
                // 1591 begins the BedehiJari accounts. From here to 181 they are
                // BeduneMandehBedehkar, except 1001 under 14001, which is Bedehkar_Bestankar.
                HesabM hesab1591 = new HesabM()
                {
                    Code = "1591",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                // A childless BedehiJari root. Its Name is shared with 8781, 17810 and 17881
                // elsewhere in the chart.
                HesabM hesab980 = new HesabM()
                {
                    Code = "980",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                // 14001 has five children. The last, 1001, is Bedehkar_Bestankar, while the parent
                // and its other children are BeduneMandehBedehkar.
                HesabM hesab14001 = new HesabM()
                {
                    Code = "14001",
                    Name = "پرداخت حقوق پاداش نوروز",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                hesab14001.HesabChilds.Add(new HesabM()
                {
                    Code = "1991",
                    Name = "ایجاد و راه اندازی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab14001.HesabChilds.Add(new HesabM()
                {
                    Code = "891",
                    Name = "پشتیبانی سایتهای اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab14001.HesabChilds.Add(new HesabM()
                {
                    Code = "16000",
                    Name = "طراحی سایت اینترنتی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab14001.HesabChilds.Add(new HesabM()
                {
                    Code = "881",
                    Name = "راهنمای اضافه کردن کالای جدید سال 99",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                // 1001 is the one child of 14001 whose MahiatHesab differs from its parent's.
                hesab14001.HesabChilds.Add(new HesabM()
                {
                    Code = "1001",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                // 1801 has a single child, 17510. 17511, declared next, is a separate root with
                // three children of its own, despite the neighbouring code.
                HesabM hesab1801 = new HesabM()
                {
                    Code = "1801",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                hesab1801.HesabChilds.Add(new HesabM()
                {
                    Code = "17510",
                    Name = "پرداخت پاداش 4/5 حقوق",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                // 17511's first child, 17512, repeats the parent's Name. The other two carry Names
                // used by 980 and 1771 elsewhere.
                HesabM hesab17511 = new HesabM()
                {
                    Code = "17511",
                    Name = "پرداخت پاداش 4/5 حقوق",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                hesab17511.HesabChilds.Add(new HesabM()
                {
                    Code = "17512",
                    Name = "پرداخت پاداش 4/5 حقوق",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab17511.HesabChilds.Add(new HesabM()
                {
                    Code = "8781",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab17511.HesabChilds.Add(new HesabM()
                {
                    Code = "1541",
                    Name = "پرداخت حقوق نوروز جمه ای",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                // 197 holds 1891 and 17810. Both codes are later stored as CommonInfo values (IDs
                // 24 and 26).
                HesabM hesab197 = new HesabM()
                {
                    Code = "197",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                    HesabChilds = new ObservableCollection<HesabM>()
                };
                hesab197.HesabChilds.Add(new HesabM()
                {
                    Code = "1891",
                    Name = "پرداخت حقوق نوروز جمه ای",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                hesab197.HesabChilds.Add(new HesabM()
                {
                    Code = "17810",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                });
                // 1787, 17881, 1771 and 181 are childless BedehiJari roots with
                // BeduneMandehBedehkar.
                HesabM hesab1787 = new HesabM()
                {
                    Code = "1787",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                HesabM hesab17881 = new HesabM()
                {
                    Code = "17881",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                HesabM hesab1771 = new HesabM()
                {
                    Code = "1771",
                    Name = "پرداخت حقوق نوروز جمه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                HesabM hesab181 = new HesabM()
                {
                    Code = "181",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                // 18581 is Bedehkar_Bestankar, unlike its BedehiJari neighbours. Its Code and Name
                // reappear together as CommonInfo ID 60.
                HesabM hesab18581 = new HesabM()
                {
                    Code = "18581",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // 18781 and 16 are the only accounts in this method classed
                // BedehiBolandModatVaZakhayer.
                HesabM hesab18781 = new HesabM()
                {
                    Code = "18781",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiBolandModatVaZakhayer,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                HesabM hesab16 = new HesabM()
                {
                    Code = "16",
                    Name = "هزینه های عمومی و اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiBolandModatVaZakhayer,
                    MahiatHesab = MahiatHesab.BeduneMandehBedehkar,
                };
                // 15 through 1731 are SarmayehVaHoghughSahebanSaham with Bedehkar_Bestankar. Of
                // these, only 152 and 151 have children, one each.
                HesabM hesab15 = new HesabM()
                {
                    Code = "15",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab152 = new HesabM()
                {
                    Code = "152",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                hesab152.HesabChilds.Add(new HesabM()
                {
                    Code = "1521",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                HesabM hesab1526 = new HesabM()
                {
                    Code = "1526",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab1502 = new HesabM()
                {
                    Code = "1502",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // 151's single child has code 1091, which does not begin with 151. Placement comes
                // from the collection, as elsewhere.
                HesabM hesab151 = new HesabM()
                {
                    Code = "151",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                hesab151.HesabChilds.Add(new HesabM()
                {
                    Code = "1091",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                HesabM hesab1731 = new HesabM()
                {
                    Code = "1731",
                    Name = "سرمایه و حقوق صاحبان سهام",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.SarmayehVaHoghughSahebanSaham,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // 601 and 602 have no children here. Each receives an Anbar-linked child in the
                // Anbar block, which first creates their HesabChilds collections.
                HesabM hesab601 = new HesabM()
                {
                    Code = "601",
                    Name = "فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab602 = new HesabM()
                {
                    Code = "602",
                    Name = "برگشت از فروش و تخفیف",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                // 6021 is the code later stored as CommonInfo ID 22.
                HesabM hesab6021 = new HesabM()
                {
                    Code = "6021",
                    Name = "فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab7921 = new HesabM()
                {
                    Code = "7921",
                    Name = "فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                // 7911 has three inline children with the same Sud_o_Zian, Daramad and Bestankar
                // values as the parent.
                HesabM hesab7911 = new HesabM()
                {
                    Code = "7911",
                    Name = "فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                hesab7911.HesabChilds.Add(new HesabM()
                {
                    Code = "783",
                    Name = "فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                hesab7911.HesabChilds.Add(new HesabM()
                {
                    Code = "1181",
                    Name = "تولید سخت افزار کامپیوتر درونی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                hesab7911.HesabChilds.Add(new HesabM()
                {
                    Code = "7981",
                    Name = "ارایه خدمات پشتیبانی نرم افزاری و سخت افزاری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                HesabM hesab6961 = new HesabM()
                {
                    Code = "6961",
                    Name = "طراحی و راه اندازی سایتهای اینترنتی داخلی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                // 6991 is Daramad but Bedehkar, and 6001 after it is Bedehkar_Bestankar, while the
                // Daramad roots 7921, 7911 and 6961 before them are Bestankar.
                HesabM hesab6991 = new HesabM()
                {
                    Code = "6991",
                    Name = "تولید نرم افزارهای سفارشی و پشتیبانی آنها",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab6001 = new HesabM()
                {
                    Code = "6001",
                    Name = "درآمد افزایش ارزش داراییها",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // 18831, 18511, 18681 and 1331 share one Name and one classification. 18511's code
                // is stored as CommonInfo ID 28, and 1331 later gets an Anbar-linked child.
                HesabM hesab18831 = new HesabM()
                {
                    Code = "18831",
                    Name = "هزینه های عمومی و اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab18511 = new HesabM()
                {
                    Code = "18511",
                    Name = "هزینه های عمومی و اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab18681 = new HesabM()
                {
                    Code = "18681",
                    Name = "هزینه های عمومی و اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab1331 = new HesabM()
                {
                    Code = "1331",
                    Name = "هزینه های عمومی و اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                HesabM hesab1811 = new HesabM()
                {
                    Code = "1811",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                };
                // 111's three children set Parent = hesab111 as well as being added to its
                // HesabChilds, so the link is present from both sides before saving. 1121 and 1561
                // are later stored as CommonInfo IDs 61 and 63.
                HesabM hesab111 = new HesabM()
                {
                    Code = "111",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                    HesabChilds = new ObservableCollection<HesabM>()
                };
                // hesab111 is fully built by the time this runs, so Parent points at the same
                // object that owns this collection.
                hesab111.HesabChilds.Add(new HesabM()
                {
                    Code = "1121",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Parent = hesab111,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                hesab111.HesabChilds.Add(new HesabM()
                {
                    Code = "1561",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Parent = hesab111,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                hesab111.HesabChilds.Add(new HesabM()
                {
                    Code = "17801",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Parent = hesab111,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                // 1598, 1621 and 1611 are GheymatTamamShode roots with Bedehkar_Bestankar. Only
                // 1611 has children.
                HesabM hesab1598 = new HesabM()
                {
                    Code = "1598",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab1621 = new HesabM()
                {
                    Code = "1621",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab1611 = new HesabM()
                {
                    Code = "1611",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                // The child code 696 is shorter than its parent's code 1611. No rule in this
                // method ties a child's code length or prefix to its parent's.
                hesab1611.HesabChilds.Add(new HesabM()
                {
                    Code = "696",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                hesab1611.HesabChilds.Add(new HesabM()
                {
                    Code = "1612",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                hesab1611.HesabChilds.Add(new HesabM()
                {
                    Code = "1781",
                    Name = "بهای تمام شده کالای فروش رفته",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                });
                // 16101 is Daramad but Bedehkar. It later receives an Anbar-linked child, and it
                // starts with a null HesabChilds.
                HesabM hesab16101 = new HesabM()
                {
                    Code = "16101",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 1871 is declared without HesabChilds. The Anbar block sees that null, creates
                // the collection and gives the first child the fixed code 791900001.
                HesabM hesab1871 = new HesabM()
                {
                    Code = "1871",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 18051 is the code stored as CommonInfo ID 21.
                HesabM hesab18051 = new HesabM()
                {
                    Code = "18051",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab16181 = new HesabM()
                {
                    Code = "16181",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 1401 and 171 are the first Hazineh accounts. Each has children created inline
                // that repeat the parent's Sud_o_Zian, Hazineh and Bedehkar values.
                HesabM hesab1401 = new HesabM()
                {
                    Code = "1401",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                hesab1401.HesabChilds.Add(new HesabM()
                {
                    Code = "191",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                hesab1401.HesabChilds.Add(new HesabM()
                {
                    Code = "19781",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                HesabM hesab171 = new HesabM()
                {
                    Code = "171",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,
                    HesabChilds = new ObservableCollection<HesabM>(),

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                hesab171.HesabChilds.Add(new HesabM()
                {
                    Code = "1881",
                    Name = "هزینه پشتیبانی و پشتیبانی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                hesab171.HesabChilds.Add(new HesabM()
                {
                    Code = "161",
                    Name = "پرداخت حقوق پاداش نوروز",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                hesab171.HesabChilds.Add(new HesabM()
                {
                    Code = "1716",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                hesab171.HesabChilds.Add(new HesabM()
                {
                    Code = "1711",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                HesabM hesab16791 = new HesabM()
                {
                    Code = "16791",
                    Name = "پرداخت حقوق نوروزی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // From 176 to 163 the Hazineh accounts are childless roots. 1721 is the only
                // Bedehkar_Bestankar among them. 1762 is later stored as CommonInfo ID 27, and
                // 16541 receives an Anbar-linked child.
                HesabM hesab176 = new HesabM()
                {
                    Code = "176",
                    Name = "حقوق جانبی متفرقه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab1761 = new HesabM()
                {
                    Code = "1761",
                    Name = "پرداخت حقوق حقوق جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab17671 = new HesabM()
                {
                    Code = "17671",
                    Name = "پاداش پایان خدمت",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab1721 = new HesabM()
                {
                    Code = "1721",
                    Name = "پاداش پایان خدمات",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab178 = new HesabM()
                {
                    Code = "178",
                    Name = "پرداخت حقوق ماهانه",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab1762 = new HesabM()
                {
                    Code = "1762",
                    Name = "پاداش بازنشستگی و بازخرید",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab1786 = new HesabM()
                {
                    Code = "1786",
                    Name = "پاداش بازنشستگی و بازخرید",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab761 = new HesabM()
                {
                    Code = "761",
                    Name = "پاداش بازنشستگی و بازخرید",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab16541 = new HesabM()
                {
                    Code = "16541",
                    Name = "پاداش بازنشستگی و بازخرید",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                HesabM hesab163 = new HesabM()
                {
                    Code = "163",
                    Name = "هزینه اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                };
                // 16311's only child also sets Parent, like the children of 111. Its code 1661 is
                // stored as CommonInfo ID 62.
                HesabM hesab16311 = new HesabM()
                {
                    Code = "16311",
                    Name = "هزینه اداری",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                    HesabChilds = new ObservableCollection<HesabM>()
                };
                hesab16311.HesabChilds.Add(new HesabM()
                {
                    Code = "1661",
                    Name = "هزینه اداری تعمیر و نگهداری",
                    CanDelete = false,
                    CanEdit = false,
                    Parent = hesab16311,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // The last four accounts use MahaleErae.None and GoruhSarfasl.Entezami, the only
                // ones in this method with those values. None has children.
                HesabM hesab16381 = new HesabM()
                {
                    Code = "16381",
                    Name = "حقوق دارایی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.None,
                    GoruhSarfasl = GoruhSarfasl.Entezami,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab163811 = new HesabM()
                {
                    Code = "163811",
                    Name = "حقوق دارایی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.None,
                    GoruhSarfasl = GoruhSarfasl.Entezami,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab162461 = new HesabM()
                {
                    Code = "162461",
                    Name = "حقوق دارایی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.None,
                    GoruhSarfasl = GoruhSarfasl.Entezami,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };
                HesabM hesab162541 = new HesabM()
                {
                    Code = "162541",
                    Name = "حقوق دارایی های جانبی",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.None,
                    GoruhSarfasl = GoruhSarfasl.Entezami,
                    MahiatHesab = MahiatHesab.Bedehkar_Bestankar,
                };

                // Only roots are added from here on. Accounts held in a HesabChilds collection,
                // including hesab11 and its child, enter the context with their parents' graphs
                // and need no line of their own. Every variable declared above except hesab11
                // appears in this list.
                context.Hesabs.Add(hesabTasvieh);
                context.Hesabs.Add(hesab131);
                context.Hesabs.Add(hesab1311);
                context.Hesabs.Add(hesab1312);
                context.Hesabs.Add(hesab7601030131);
                context.Hesabs.Add(hesab140110);
                context.Hesabs.Add(hesab6001101411);
                context.Hesabs.Add(hesab700110);
                context.Hesabs.Add(hesab10001);
                context.Hesabs.Add(hesab760120);
                context.Hesabs.Add(hesab800120);
                context.Hesabs.Add(hesab760180);
                context.Hesabs.Add(hesab800134);
                context.Hesabs.Add(hesab801181);
                context.Hesabs.Add(hesab801182);
                context.Hesabs.Add(hesab1411);
                context.Hesabs.Add(hesab14111);
                context.Hesabs.Add(hesab15211);
                context.Hesabs.Add(hesab1627);
                context.Hesabs.Add(hesab1861);
                context.Hesabs.Add(hesab1791);
                context.Hesabs.Add(hesab1798);
                context.Hesabs.Add(hesab1591);
                context.Hesabs.Add(hesab980);
                context.Hesabs.Add(hesab14001);
                context.Hesabs.Add(hesab1801);
                context.Hesabs.Add(hesab17511);
                context.Hesabs.Add(hesab197);
                context.Hesabs.Add(hesab1787);
                context.Hesabs.Add(hesab17881);
                context.Hesabs.Add(hesab1771);
                context.Hesabs.Add(hesab181);
                context.Hesabs.Add(hesab18581);
                context.Hesabs.Add(hesab18781);
                context.Hesabs.Add(hesab16);
                context.Hesabs.Add(hesab15);
                context.Hesabs.Add(hesab152);
                context.Hesabs.Add(hesab1526);
                context.Hesabs.Add(hesab1502);
                context.Hesabs.Add(hesab151);
                context.Hesabs.Add(hesab1731);
                context.Hesabs.Add(hesab601);
                context.Hesabs.Add(hesab602);
                context.Hesabs.Add(hesab6021);
                context.Hesabs.Add(hesab7921);
                context.Hesabs.Add(hesab7911);
                context.Hesabs.Add(hesab6961);
                context.Hesabs.Add(hesab6991);
                context.Hesabs.Add(hesab6001);
                context.Hesabs.Add(hesab111);
                context.Hesabs.Add(hesab18831);
                context.Hesabs.Add(hesab18511);
                context.Hesabs.Add(hesab18681);
                context.Hesabs.Add(hesab1331);
                context.Hesabs.Add(hesab1811);
                context.Hesabs.Add(hesab111);
                context.Hesabs.Add(hesab1598);
                context.Hesabs.Add(hesab1621);
                context.Hesabs.Add(hesab1611);
                context.Hesabs.Add(hesab16101);
                context.Hesabs.Add(hesab1871);
                context.Hesabs.Add(hesab18051);
                context.Hesabs.Add(hesab16181);
                context.Hesabs.Add(hesab1401);
                context.Hesabs.Add(hesab171);
                context.Hesabs.Add(hesab16791);
                context.Hesabs.Add(hesab176);
                context.Hesabs.Add(hesab1761);
                context.Hesabs.Add(hesab17671);
                context.Hesabs.Add(hesab1721);
                context.Hesabs.Add(hesab178);
                context.Hesabs.Add(hesab1762);
                context.Hesabs.Add(hesab1786);
                context.Hesabs.Add(hesab761);
                context.Hesabs.Add(hesab16541);
                context.Hesabs.Add(hesab163);
                context.Hesabs.Add(hesab16311);
                context.Hesabs.Add(hesab16381);
                context.Hesabs.Add(hesab163811);
                context.Hesabs.Add(hesab162461);
                context.Hesabs.Add(hesab162541);

                #region CheckHesabs
                // The cheque, receipt and payment helpers find these by their own code: the parents
                // of each bank account's payable-cheques, bank and in-collection accounts, received
                // and returned customer cheques, bank charges, the receipt and payment discounts,
                // and the cash box under "103" (a cash account's code starts with "111").
                HesabM hesab103 = new HesabM() { Code = "103", Name = "صندوق", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar };
                // As with the fixed accounts, only the array's elements get the flags and Tashkhis
                // from this loop. 111001 is itself an element, so it gets them too. It is joined
                // to hesab103 only through its Parent reference, because hesab103 has no
                // HesabChilds.
                foreach (HesabM checkHesab in new[]
                {
                    new HesabM() { Code = "2030101", Name = "اسناد پرداختنی بانکها", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.BedehiJari, MahiatHesab = MahiatHesab.Bestankar },
                    new HesabM() { Code = "2030201", Name = "موجودی نزد بانکها", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "2030401", Name = "اسناد در جریان وصول بانکها", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "1030203", Name = "اسناد دریافتنی مشتریان", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "1040103", Name = "اسناد برگشتی مشتریان", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "840101", Name = "هزینه کارمزد بانکی", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Hazineh, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "243900", Name = "تخفیفات در دریافت", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Hazineh, MahiatHesab = MahiatHesab.Bedehkar },
                    new HesabM() { Code = "71", Name = "تخفیفات در پرداخت", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Daramad, MahiatHesab = MahiatHesab.Bestankar },
                    hesab103,
                    new HesabM() { Code = "111001", Name = "صندوق اصلی", Parent = hesab103, MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                })
                {
                    // hesab103 has to stay in the array, because this loop is the only place its
                    // CanDelete, CanEdit and Tashkhis are set. Its initializer sets none of them.
                    checkHesab.CanDelete = checkHesab.CanEdit = false;
                    checkHesab.Tashkhis = Tashkhis.Tasvieh;
                    context.Hesabs.Add(checkHesab);
                }
                #endregion CheckHesabs

                #region MainAnbars
                // Runs inside the accounts block and reuses account objects declared there, so it
                // also needs FillWithInitialMainHesabs. One Anbar is created, and each account
                // added in this block points to it through RelatedAnbar.
                if (context.FillWithInitialMainAnbars)
                {
                    // Every Anbar-linked account below refers to this one AnbarM instance, so all
                    // of them relate to a single Anbar row rather than to copies.
                    AnbarM defaultAnbar1 = new AnbarM() { Name = "انار 1" };
                    context.Anbars.Add(defaultAnbar1);
                    // hesab1871 was declared without a child collection, so this creates an empty
                    // one and the count test that follows takes the fixed-code branch. All the
                    // parents below were passed to context.Hesabs.Add earlier, so their new
                    // children are reachable only through these collections.
                    if (hesab1871.HesabChilds == null)
                        hesab1871.HesabChilds = new ObservableCollection<HesabM>();
                    // For an empty parent the first child gets a fixed code. Its MahiatHesab,
                    // MahaleErae and GoruhSarfasl are copied from the parent at this moment, so a
                    // later change to the parent does not reach the child.
                    if (hesab1871.HesabChilds.Count == 0)
                    {
                        hesab1871.HesabChilds.Add(new HesabM()
                        {
                            Code = "791900001",
                            Name = $"انار {defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab1871.MahiatHesab,
                            MahaleErae = hesab1871.MahaleErae,
                            GoruhSarfasl = hesab1871.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        // When children already exist, the new code is one above the largest child
                        // code read as a long, written with at least ten digits. For example, with
                        // children 791900001 and 791900005 the largest is 791900005; adding one
                        // gives 791900006, and D10 pads it to 0791900006. Every child code must
                        // parse as a long, or long.Parse throws.
                        hesab1871.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab1871.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"انار {defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab1871.MahiatHesab,
                            MahaleErae = hesab1871.MahaleErae,
                            GoruhSarfasl = hesab1871.GoruhSarfasl,
                        });
                    }
                    // Same pattern for 602. It was declared without HesabChilds, so this creates
                    // the collection and the fixed code 10001060000901 is used.
                    if (hesab602.HesabChilds == null)
                        hesab602.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab602.HesabChilds.Count == 0)
                    {
                        // The child copies 602's Sud_o_Zian, Daramad and Bestankar values. Its
                        // Name is only the Anbar's Name, unlike 1871's child, which adds text
                        // before it.
                        hesab602.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001060000901",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab602.MahiatHesab,
                            MahaleErae = hesab602.MahaleErae,
                            GoruhSarfasl = hesab602.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab602.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab602.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab602.MahiatHesab,
                            MahaleErae = hesab602.MahaleErae,
                            GoruhSarfasl = hesab602.GoruhSarfasl,
                        });
                    }
                    // Looks up child 140120 of hesab760120 by code in the in-memory collection.
                    // FirstOrDefault returns null if that code is missing, and the next line would
                    // then throw, so this relies on 140120 staying among hesab760120's children.
                    HesabM hesabParent = hesab760120.HesabChilds.FirstOrDefault(c => c.Code == "140120");
                    if (hesabParent.HesabChilds == null)
                        hesabParent.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesabParent.HesabChilds.Count == 0)
                    {
                        // The new account becomes a grandchild of 760120 and reaches the context
                        // through 760120's graph. Its Bestankar value comes from 140120, not from
                        // 760120.
                        hesabParent.HesabChilds.Add(new HesabM()
                        {
                            Code = "14011400009102",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesabParent.MahiatHesab,
                            MahaleErae = hesabParent.MahaleErae,
                            GoruhSarfasl = hesabParent.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        // With codes longer than ten digits, D10 adds nothing. For example, if
                        // 14011400009102 were the highest child, the next code would be
                        // 14011400009103.
                        hesabParent.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesabParent.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesabParent.MahiatHesab,
                            MahaleErae = hesabParent.MahaleErae,
                            GoruhSarfasl = hesabParent.GoruhSarfasl,
                        });
                    }
                    // 16101 also starts with a null collection and takes the fixed-code branch.
                    // Its child gets Sud_o_Zian, Daramad and Bedehkar.
                    if (hesab16101.HesabChilds == null)
                        hesab16101.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab16101.HesabChilds.Count == 0)
                    {
                        hesab16101.HesabChilds.Add(new HesabM()
                        {
                            Code = "100001360000903",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab16101.MahiatHesab,
                            MahaleErae = hesab16101.MahaleErae,
                            GoruhSarfasl = hesab16101.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab16101.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab16101.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab16101.MahiatHesab,
                            MahaleErae = hesab16101.MahaleErae,
                            GoruhSarfasl = hesab16101.GoruhSarfasl,
                        });
                    }
                    // 601's child is copied as Sud_o_Zian, Daramad and Bestankar. Its first code
                    // is 10001360000904.
                    if (hesab601.HesabChilds == null)
                        hesab601.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab601.HesabChilds.Count == 0)
                    {
                        hesab601.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001360000904",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab601.MahiatHesab,
                            MahaleErae = hesab601.MahaleErae,
                            GoruhSarfasl = hesab601.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab601.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab601.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab601.MahiatHesab,
                            MahaleErae = hesab601.MahaleErae,
                            GoruhSarfasl = hesab601.GoruhSarfasl,
                        });
                    }
                    // 800120's child inherits the mix of Sud_o_Zian with DaraiJari and Bedehkar
                    // that its parent has.
                    if (hesab800120.HesabChilds == null)
                        hesab800120.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab800120.HesabChilds.Count == 0)
                    {
                        hesab800120.HesabChilds.Add(new HesabM()
                        {
                            Code = "14011480000905",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab800120.MahiatHesab,
                            MahaleErae = hesab800120.MahaleErae,
                            GoruhSarfasl = hesab800120.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab800120.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab800120.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab800120.MahiatHesab,
                            MahaleErae = hesab800120.MahaleErae,
                            GoruhSarfasl = hesab800120.GoruhSarfasl,
                        });
                    }
                    // 760180's child takes Taraznameh_Sud_o_Zian from its parent, the only use of
                    // that value apart from the parent itself.
                    if (hesab760180.HesabChilds == null)
                        hesab760180.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab760180.HesabChilds.Count == 0)
                    {
                        hesab760180.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001360000906",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab760180.MahiatHesab,
                            MahaleErae = hesab760180.MahaleErae,
                            GoruhSarfasl = hesab760180.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab760180.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab760180.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab760180.MahiatHesab,
                            MahaleErae = hesab760180.MahaleErae,
                            GoruhSarfasl = hesab760180.GoruhSarfasl,
                        });
                    }
                    // 1331 is Daramad and Bestankar, and its child is copied the same way. The
                    // collection starts null here as well.
                    if (hesab1331.HesabChilds == null)
                        hesab1331.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab1331.HesabChilds.Count == 0)
                    {
                        hesab1331.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001360000907",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab1331.MahiatHesab,
                            MahaleErae = hesab1331.MahaleErae,
                            GoruhSarfasl = hesab1331.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab1331.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab1331.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab1331.MahiatHesab,
                            MahaleErae = hesab1331.MahaleErae,
                            GoruhSarfasl = hesab1331.GoruhSarfasl,
                        });
                    }
                    // 16541 is Hazineh and Bedehkar. It is the ninth parent in this block to
                    // receive an Anbar-linked child.
                    if (hesab16541.HesabChilds == null)
                        hesab16541.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesab16541.HesabChilds.Count == 0)
                    {
                        hesab16541.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001360000908",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab16541.MahiatHesab,
                            MahaleErae = hesab16541.MahaleErae,
                            GoruhSarfasl = hesab16541.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesab16541.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesab16541.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesab16541.MahiatHesab,
                            MahaleErae = hesab16541.MahaleErae,
                            GoruhSarfasl = hesab16541.GoruhSarfasl,
                        });
                    }
                    // Reuses hesabParent for the second lookup, 670120. The same null rule
                    // applies: if that code were missing from hesab760120's children, the next
                    // line would throw.
                    hesabParent = hesab760120.HesabChilds.FirstOrDefault(c => c.Code == "670120");
                    if (hesabParent.HesabChilds == null)
                        hesabParent.HesabChilds = new ObservableCollection<HesabM>();
                    if (hesabParent.HesabChilds.Count == 0)
                    {
                        // 670120 is the tenth parent in this block given an Anbar-linked child,
                        // after 1871, 602, 140120, 16101, 601, 800120, 760180, 1331 and 16541.
                        hesabParent.HesabChilds.Add(new HesabM()
                        {
                            Code = "10001360000909",
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesabParent.MahiatHesab,
                            MahaleErae = hesabParent.MahaleErae,
                            GoruhSarfasl = hesabParent.GoruhSarfasl,
                        });
                    }
                    else
                    {
                        hesabParent.HesabChilds.Add(new HesabM()
                        {
                            Code = (
                            long.Parse(hesabParent.HesabChilds.OrderByDescending(c => long.Parse(c.Code)).First().Code) + 1).ToString("D10"),
                            Name = $"{defaultAnbar1.Name}",
                            CanEdit = false,
                            CanDelete = false,
                            Tashkhis = Tashkhis.Tasvieh,
                            RelatedAnbar = defaultAnbar1,
                            MahiatHesab = hesabParent.MahiatHesab,
                            MahaleErae = hesabParent.MahaleErae,
                            GoruhSarfasl = hesabParent.GoruhSarfasl,
                        });
                    }

                    #region AnbarHesabs
                    // The warehouse accounts that LorviTra finds by their parent's fixed code
                    // (purchase, opening stock, sales, surplus, shortage, both returns, consumption,
                    // production) and the stock accounts under "95", each parent with a child linked
                    // to the default warehouse; a new warehouse gets its child under each parent.
                    foreach (HesabM anbarParent in new[]
                    {
                        new HesabM() { Code = "791936", Name = "خرید انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bedehkar },
                        new HesabM() { Code = "16284", Name = "موجودی کالای اول دوره انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bedehkar },
                        new HesabM() { Code = "791926", Name = "فروش انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Daramad, MahiatHesab = MahiatHesab.Bestankar },
                        new HesabM() { Code = "159890", Name = "اضافات انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Daramad, MahiatHesab = MahiatHesab.Bestankar },
                        new HesabM() { Code = "159900", Name = "کسورات انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Hazineh, MahiatHesab = MahiatHesab.Bedehkar },
                        new HesabM() { Code = "806190", Name = "برگشت از خرید انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bestankar },
                        new HesabM() { Code = "806200", Name = "برگشت از فروش انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.Daramad, MahiatHesab = MahiatHesab.Bedehkar },
                        new HesabM() { Code = "806210", Name = "مصرف انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bestankar },
                        new HesabM() { Code = "806226", Name = "تولید انبارها", MahaleErae = MahaleErae.Sud_o_Zian, GoruhSarfasl = GoruhSarfasl.GheymatTamamShode, MahiatHesab = MahiatHesab.Bedehkar },
                        new HesabM() { Code = "95", Name = "موجودی کالای انبارها", MahaleErae = MahaleErae.Taraznameh, GoruhSarfasl = GoruhSarfasl.DaraiJari, MahiatHesab = MahiatHesab.Bedehkar },
                    })
                    {
                        // These parents are created inside the loop, so each always gets a fresh
                        // child collection below. A HesabChilds set in the array would be
                        // replaced.
                        anbarParent.CanDelete = anbarParent.CanEdit = false;
                        anbarParent.Tashkhis = Tashkhis.Tasvieh;
                        anbarParent.HesabChilds = new ObservableCollection<HesabM>()
                        {
                            new HesabM()
                            {
                                // The child code is the parent code with 001 appended: 791936
                                // becomes 791936001, and 95 becomes 95001. The Name joins the
                                // parent's Name, a space and the Anbar's Name, and the three
                                // classification values are copied from the parent.
                                Code = anbarParent.Code + "001",
                                Name = $"{anbarParent.Name} {defaultAnbar1.Name}",
                                CanEdit = false,
                                CanDelete = false,
                                Tashkhis = Tashkhis.Tasvieh,
                                RelatedAnbar = defaultAnbar1,
                                MahiatHesab = anbarParent.MahiatHesab,
                                MahaleErae = anbarParent.MahaleErae,
                                GoruhSarfasl = anbarParent.GoruhSarfasl,
                            }
                        };
                        // Adding the parent brings in its child and, through RelatedAnbar, the
                        // same AnbarM already added at the top of this block.
                        context.Hesabs.Add(anbarParent);
                    }
                    // The closing stock account is found by its own code.
                    context.Hesabs.Add(new HesabM()
                    {
                        Code = "16274",
                        Name = "موجودی کالای پایان دوره",
                        CanDelete = false,
                        CanEdit = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        MahaleErae = MahaleErae.Taraznameh,
                        GoruhSarfasl = GoruhSarfasl.DaraiJari,
                        MahiatHesab = MahiatHesab.Bedehkar,
                    });
                    #endregion AnbarHesabs
                }
                #endregion MainAnbars

                #region FactorHesabs
                // The invoice helpers find these by their own code: service revenue, VAT, levy and
                // discount on sales, services bought and discount on purchases.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "232990",
                    Name = "درآمد خدمات",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                // 211030 is Taraznameh, BedehiJari and Bestankar, unlike 232990 before it, which
                // is Sud_o_Zian and Daramad.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "211030",
                    Name = "مالیات بر ارزش افزوده",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                // 233400 has the same Taraznameh, BedehiJari and Bestankar values as 211030.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "233400",
                    Name = "عوارض در فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Taraznameh,
                    GoruhSarfasl = GoruhSarfasl.BedehiJari,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                // 233900 is Daramad but Bedehkar, the reverse of 232990's MahiatHesab.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "233900",
                    Name = "تخفیف در فروش",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Daramad,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // 4-2-2 and the next code, 4-1-2, contain hyphens, so long.Parse cannot read them.
                // An account with such a code must not become a child of a parent whose next child
                // code is computed with long.Parse, as in the Anbar block.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "4-2-2",
                    Name = "خرید خدمات",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.Hazineh,
                    MahiatHesab = MahiatHesab.Bedehkar,
                });
                // 4-1-2 is GheymatTamamShode and Bestankar. These six accounts are added whenever
                // the accounts flag is set, whether or not an Anbar is seeded.
                context.Hesabs.Add(new HesabM()
                {
                    Code = "4-1-2",
                    Name = "تخفیف در خرید",
                    CanDelete = false,
                    CanEdit = false,
                    Tashkhis = Tashkhis.Tasvieh,

                    MahaleErae = MahaleErae.Sud_o_Zian,
                    GoruhSarfasl = GoruhSarfasl.GheymatTamamShode,
                    MahiatHesab = MahiatHesab.Bestankar,
                });
                #endregion FactorHesabs
            }
            #endregion MainHesabTasvieh
            #endregion Hesabs

            #region KosuratBarnamehTitles
            // The titles are added only with FillWithInitialKosuratBarnameh. OrderIndex runs from
            // 1 to 3 in the order of the Add calls.
            if (context.FillWithInitialKosuratBarnameh)
            {
                // Searches context.Hesabs.Local, which holds entities added in this run but not
                // yet saved. Nothing has been written to the database at this point, so the
                // account must be one of those added above; while no parent "791900" is added,
                // the title gets no default account.
                context.KosuratBarnamehTitles.Add(new KosuratBarnamehTitleM()
                {
                    Title = "بانکها",
                    OrderIndex = 1,
                    DefaultHesabBestankar = context.Hesabs.Local.FirstOrDefault(c => c.Code == "791900")
                    ?.HesabChilds.FirstOrDefault(c => c.Code == "7919005"),
                });

                // Same lookup as the first title, with child 7919004. The ?. covers only a missing
                // parent; if the parent were found with a null HesabChilds, FirstOrDefault would
                // throw.
                context.KosuratBarnamehTitles.Add(new KosuratBarnamehTitleM()
                {
                    Title = "نقدی و نامعلوم",
                    OrderIndex = 2,
                    DefaultHesabBestankar = context.Hesabs.Local.FirstOrDefault(c => c.Code == "791900")
                    ?.HesabChilds.FirstOrDefault(c => c.Code == "7919004"),
                });
                // This title sets no DefaultHesabBestankar, so that property keeps its default,
                // just as the first two do when the lookup finds nothing.
                context.KosuratBarnamehTitles.Add(new KosuratBarnamehTitleM()
                {
                    Title = "چک های دریافتی",
                    OrderIndex = 3,
                });
            }
            #endregion KosuratBarnamehTitles

            #region Tanzimat
            // CommonInfo rows with IDs set in code: 1, then 10 to 53, then 60 to 63. Every Value
            // is a string, even where it holds a number or a flag such as 9.0 or 3, so whatever
            // reads it must parse it.
            if (context.FillWithInitialTanzimat)
            {
                context.CommonInfos.Add(new CommonInfoM() { ID = 1, Description = "DefaultETrustGuidCode", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 10, Description = "HesabGuidCodePrefix", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 11, Description = "عنوان سرفصل برای پرینت", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 12, Description = "TedadATafKalaBarayePardakhtVasoli", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 13, Description = "تعداد عطف حواله نقدی", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 14, Description = "PishvandHesabshomare", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 15, Description = "PasvandHesabshomare", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 16, Description = "OverooshPishvand", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 17, Description = "OverooshPasvand", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 18, Description = "PardakhtPishvand", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 19, Description = "PardakhtPasvand", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 20, Description = "درصد تغییر نرخ فروش نقدی", Value = "BKR" });
                // IDs 21 to 28 hold text equal to the Codes of accounts seeded above: 18051, 6021,
                // 670121, 1891, 670122, 17810, 1762 and 18511. They are copies, not references, so
                // changing one of those Codes above would not change these values.
                context.CommonInfos.Add(new CommonInfoM() { ID = 21, Description = "TrustTestOrProductionCode", Value = "18051" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 22, Description = "CompanyGuidCode", Value = "6021" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 23, Description = "CompanyInvoiceNumerator", Value = "670121" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 24, Description = "rbtnAvval", Value = "1891" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 25, Description = "rbtnDovom", Value = "670122" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 26, Description = "rbtnSevom", Value = "17810" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 27, Description = "rbtnCahrom", Value = "1762" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 28, Description = "rbtnPanjom", Value = "18511" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 29, Description = "DarsadTaavonat", Value = "9.0" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 30, Description = "TedadVojooheSanad", Value = "3" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 31, Description = "DarsadTaavonatAfrad", Value = "بدون توضیحات" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 32, Description = "RadifVojoohehSanadHadeaghal", Value = "7" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 33, Description = "IzafeKardanGhableEshteghal", Value = "9.0" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 34, Description = "RadifHazine", Value = "8.3" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 35, Description = "RadifDarAmadMotefereghe", Value = "8.4" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 36, Description = "FormatDate", Value = "1398/11/15" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 37, Description = "IzafeKardanAddressMoshtari", Value = "8" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 38, Description = "RadifTakhfifKol", Value = "9.0" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 39, Description = "TedadSanadPriEntekhab", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 40, Description = "TedadSanadPMEntekhab", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 41, Description = "TozihBimeyeSaderat", Value = "بدون توضیحات" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 42, Description = "TozihBimeyeBargashti", Value = "بدون توضیحات" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 43, Description = "TozihKolHavaleh", Value = "بدون توضیحات" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 44, Description = "PardakhtTk", Value = "BKR" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 45, Description = "OverooshTk", Value = "BKR" });

                // Guid.NewGuid returns a new random value each time it is called, so each newly
                // seeded database gets its own value for ID 46, and ID 49 gets a different one
                // again.
                context.CommonInfos.Add(new CommonInfoM() { ID = 46, Description = "MaxPanicCode", Value = Guid.NewGuid().ToString() });
                context.CommonInfos.Add(new CommonInfoM() { ID = 47, Description = "MaxPanicEmail", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 48, Description = "MaxPanicEmailText", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 49, Description = "PanicCode", Value = Guid.NewGuid().ToString() });
                context.CommonInfos.Add(new CommonInfoM() { ID = 50, Description = "TedadATafKalaBarayeHavaleh", Value = "بدون توضیحات" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 51, Description = "OverooshPardakhtSaveToPDF", Value = "" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 52, Description = "OverooshPardakhtPrintType", Value = "BKR" });
                // false.ToString() gives the text False with a capital F; bool.Parse reads it back
                // without regard to case.
                context.CommonInfos.Add(new CommonInfoM() { ID = 53, Description = "TashimSanadPardakht", Value = false.ToString() });
                // IDs 60 to 62 pair an account's Name, held as Description, with that account's
                // Code: 18581, then 1121 under 111, then 1661 under 16311. ID 63 stores 1561,
                // another child of 111, and also sets MyTozihat.
                context.CommonInfos.Add(new CommonInfoM() { ID = 60, Description = "پرداخت حقوق ماهانه", Value = "18581" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 61, Description = "هزینه پشتیبانی و پشتیبانی های جانبی", Value = "1121" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 62, Description = "هزینه اداری تعمیر و نگهداری", Value = "1661" });
                context.CommonInfos.Add(new CommonInfoM() { ID = 63, Description = "HesabYekta", Value = "1561", MyTozihat = "BKR" });
            }
            #endregion Tanzimat
            // Called after every block has queued its entities.
            base.Seed(context);
            // Saves the queued entities. Until this call the rows exist only in the context, which
            // is why the KosuratBarnameh titles searched Local instead of querying.
            context.SaveChanges(1);
        }
    }
}
