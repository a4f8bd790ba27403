/*
 * Maps one BargashtAzKharid header row to a database table through Entity Framework data
 * annotations, and reports edits to bindings through BaseM's RaisePropertyChanged. Each property
 * wraps a private field. Scalar properties map to explicitly named columns, and most HesabM,
 * TahvilgirandehM and MashinInfoM navigations are paired with ID properties through ForeignKey
 * attributes. Line items hang off Details and SanadDetails, while the totals and fee/percent pairs
 * are stored values that nothing here recomputes. Setters follow three patterns: some notify only
 * when the value changes, some notify on every assignment, and some never notify.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The table and every column carry explicit names, so renaming a C# property leaves the schema
    /// alone, but editing any Table or Column string changes the mapping and needs a matching
    /// database change.
    /// </summary>
    [Table("fdklghdfk58N8b8")]
    public class BargashtAzKharidM:BaseM, Interfaces.IFactorTitle , Interfaces.ISanadID
    {
        private long sanadID1;
        private int sanadID2;
        private string sanadID;
        private string oldSanadID;
        private TahvilgirandehM tahvilgirandeh;
        private Guid? tahvilgirandehID;
        private TypeMojudiat formType;
        private Guid? mashinID;
        private MashinInfoM mashin;
        private long? hesabBedehkarOrBestankarKarayehHamlID;
        private HesabM hesabBedehkarOrBestankarKarayehHaml;
        private decimal feeKarayehHaml;
        private decimal darsadKarayehHaml;
        private long id;
        private long? oldID;
        private long serial;
        private HesabM hesab;
        private long hesabID;
        private decimal poorsantAfzayeshiBazaryab;
        private long? bazaryabID;
        private HesabM bazaryab;
        private string dateShamsi;
        private string tozihat;
        private decimal feeTakhfif;
        private decimal feeMaliat;
        private decimal feeAvarez;
        private decimal darsadTakhfif;
        private decimal darsadMaliat;
        private decimal darsadAvarez;
        private decimal tot1;
        private decimal tot2;
        private decimal tot3;
        private decimal tot4;
        private List<BargashtAzKharidDetailM> details;
        private List<SanadDetailM> sanadDetails;
        private HesabM spacialHesabBedehkarTakhfif;
        private long? spacialHesabBedehkarTakhfifID;
        private HesabM spacialHesabBestankarTakhfif;
        private long? spacialHesabBestankarTakhfifID;
        private HesabM spacialHesabBedehkarMaliat;
        private long? spacialHesabBedehkarMaliatID;
        private HesabM spacialHesabBestankarMaliat;
        private long? spacialHesabBestankarMaliatID;
        private HesabM spacialHesabBedehkarAvarez;
        private long? spacialHesabBedehkarAvarezID;
        private HesabM spacialHesabBestankarAvarez;
        private long? spacialHesabBestankarAvarezID;

        /// <summary>
        /// The constructor assigns nothing, so every decimal starts at 0, HesabID starts at 0, and
        /// Details, SanadDetails and all navigations start null; code that adds line items to a new
        /// instance must create the lists first.
        /// </summary>
        public BargashtAzKharidM()
        {

        }
        /// <summary>
        /// شماره سند خودکار
        /// </summary>
        [Column("elicnycu1")]
        [Index("IX_fdklghdfk58N8b8", 1, IsUnique = true)]
        [ConcurrencyCheck]
        public long SanadID_1
        {
            // SanadID_1 and SanadID_2 form one composite unique index at positions 1 and 2, so
            // only the pair must be unique and either value alone may repeat; a duplicate pair
            // makes the save fail at the database. ConcurrencyCheck makes Entity Framework put the
            // loaded value in the WHERE clause of updates and deletes, so if another writer
            // changed it the save fails with a concurrency exception.
            get { return sanadID1; }
            // Notifies on every assignment, even when the same number is set again.
            set
            {
                sanadID1 = value;
                RaisePropertyChanged(() => SanadID_1);
            }
        }

        /// <summary>
        /// شماره سند دائمی تفضیل
        /// </summary>
        [ConcurrencyCheck]
        [Index("IX_fdklghdfk58N8b8", 2, IsUnique = true)]
        [Column("elicnycu2")]
        public int SanadID_2
        {
            // Second column of the same composite index; being an int, it cannot hold values above
            // 2,147,483,647.
            get { return sanadID2; }
            set
            {
                sanadID2 = value;
                RaisePropertyChanged(() => SanadID_2);
            }
        }

        /// <summary>
        /// شناسه سند بر اساس سال مالی به علاوه شماره سند متغییر در سال جاری
        /// </summary>
        [Column("elicnycu")]
        [MaxLength(50)]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [ConcurrencyCheck]
        [Index("IX_fdklghdfk58N8b8melicnycu", IsUnique = true)]
        public string SanadID
        {
            // Marked Computed, so Entity Framework leaves it out of inserts and updates and reads
            // it back from the database after saving, replacing anything a caller assigned. It has
            // its own unique index, separate from the SanadID_1/SanadID_2 pair.
            get { return sanadID; }
            set
            {
                sanadID = value;
                RaisePropertyChanged(() => SanadID);
            }
        }

        /// <summary>
        /// شماره سند در نسخه های قبلی نرم افزار
        /// </summary>
        [MaxLength(50)]
        [ConcurrencyCheck]
        [Column("oelicnycu")]
        public string OldSanadID
        {
            // Carries only a length limit and a concurrency check; unlike SanadID it has no index,
            // so it may be null or repeat across rows.
            get { return oldSanadID; }
            set
            {
                oldSanadID = value;
                RaisePropertyChanged(() => OldSanadID);
            }
        }

        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh
        {
            // Neither this navigation nor TahvilgirandehID raises a notification. The ForeignKey
            // attribute ties it to the Guid? below, whose nullability makes the link optional.
            get => tahvilgirandeh;
            set => tahvilgirandeh = value;
        }

        /// <summary>
        /// شناسه تحویل گیرنده از نوع گوید و نال بودن همانند فک خارجی
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID
        {
            get => tahvilgirandehID;
            set => tahvilgirandehID = value;
        }

        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType
        {
            // Stored in its own column; changing it raises no notification.
            get { return formType; }
            set { formType = value; }
        }

        [Column("jhgrtyubv")]
        public Guid? MashinID
        {
            // Nullable, so a record may have no Mashin; this link is keyed by Guid, while the
            // HesabM links are keyed by long.
            get => mashinID;
            set => mashinID = value;
        }

        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin
        {
            // The only virtual single navigation here, so lazy-loading proxies can fill it on
            // first read; the non-virtual navigations stay null unless included, loaded explicitly
            // or already tracked.
            get { return mashin; }
            set { mashin = value; }
        }

        /// <summary>
        /// شماره حساب صاحب یارانه حمل که در صورت آری بودن به حساب بدکار و خیر به حساب بستانکار منتقل میشود
        /// </summary>
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID
        {
            // The ID setter raises nothing, while the matching navigation notifies on every
            // assignment; setting one does not update the other in this class.
            get => hesabBedehkarOrBestankarKarayehHamlID;
            set => hesabBedehkarOrBestankarKarayehHamlID = value;
        }

        /// <summary>
        /// صاحب یارانه حمل که در صورت آری بودن به حساب بدکار و خیر به حساب بستانکار منتقل میشود
        /// </summary>
        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get { return hesabBedehkarOrBestankarKarayehHaml; }
            set
            {
                hesabBedehkarOrBestankarKarayehHaml = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }

        /// <summary>
        /// مبلغ یارانه حمل
        /// </summary>
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            // FeeKarayehHaml and DarsadKarayehHaml are stored independently; nothing here derives
            // one from the other.
            get { return feeKarayehHaml; }
            set
            {
                feeKarayehHaml = value;
                RaisePropertyChanged(() => FeeKarayehHaml);
            }
        }


        /// <summary>
        /// درصد مبلغ یارانه حمل
        /// </summary>
        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            get { return darsadKarayehHaml; }
            set
            {
                darsadKarayehHaml = value;
                RaisePropertyChanged(() => DarsadKarayehHaml);
            }
        }

        /// <summary>
        /// شماره منحصر بفرد حواله
        /// </summary>
        [Column("fdklghdfk58N8b8a")]
        public long ID
        {
            // Named ID, so by Entity Framework convention it is the primary key, and as a long key
            // it is treated as database-generated unless configured otherwise.
            get { return id; }
            set
            {
                // Guarded so reassigning the same key raises no notification.
                if (id != value)
                {
                    id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        /// <summary>
        /// در نسخه های قبلی نرم افزار شناسه رکورد بود
        /// </summary>
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get { return oldID; }
            set
            {
                // Nullable comparison: null to 5 counts as a change and notifies, null to null
                // does not.
                if (oldID != value)
                {
                    oldID = value;
                    RaisePropertyChanged(nameof(OldID));
                }
            }
        }

        /// <summary>
        /// شمارنده رکورد بصورت خودکار
        /// </summary>
        [Column("f7aa0lbadf")]
        public long Serial
        {
            // Notifies on every assignment; no index or generation attribute is declared here, so
            // the stored value is whatever was assigned.
            get { return serial; }
            set
            {
                serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }

        [Column("fdklghdf7u8a")]
        public HesabM Hesab
        {
            get { return hesab; }
            set
            {
                // Uses != on HesabM, which compares references unless HesabM overloads the
                // operator, so assigning another instance of the same account still notifies.
                if (hesab != value)
                {
                    hesab = value;
                    RaisePropertyChanged(nameof(Hesab));
                }
            }
        }

        /// <summary>
        /// در صورتی که تحویل گیرنده از نوع حساب باشد شماره حساب او در این قسمت ذخیره میشود
        /// </summary>
        [Column("fdklghdfk5uaq7a")]
        public long HesabID
        {
            // Non-nullable, unlike every other account link here, so each record carries a
            // HesabID; an unset instance holds 0.
            get { return hesabID; }
            set
            {
                if (hesabID != value)
                {
                    hesabID = value;
                    RaisePropertyChanged(nameof(HesabID));
                }
            }
        }

        [Column("fd1khgdf17v4b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            // Notifies on every assignment, without a change check.
            get { return poorsantAfzayeshiBazaryab; }
            set
            {
                poorsantAfzayeshiBazaryab = value;
                RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);
            }
        }

        /// <summary>
        /// شماره حساب خریدار از نوع بازاریاب که برای بودجه نویسی و پورسانت استفاده شده
        /// </summary>
        [Column("fdlkghdf3v1b")]
        public long? BazaryabID
        {
            // Like the other ID setters without notification, changing this does not refresh
            // bindings or the Bazaryab navigation.
            get => bazaryabID;
            set => bazaryabID = value;
        }

        /// <summary>
        /// شماره حساب خریدار از نوع بازاریاب که برای بودجه نویسی و پورسانت استفاده شده
        /// </summary>
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            get { return bazaryab; }
            set
            {
                if (bazaryab != value)
                {
                    bazaryab = value;
                    // Calls the parameterless overload of RaisePropertyChanged, unlike the other
                    // setters that pass a name or lambda; which name it reports is decided in
                    // BaseM.
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// تاریخ شمسی سند
        /// </summary>
        [Column("f7a")]
        public string DateShamsi
        {
            get { return dateShamsi; }
            set
            {
                // String != compares content, so reassigning an equal string does not notify. No
                // format or length check is made, so any text, empty or null, is accepted.
                if (dateShamsi != value)
                {
                    dateShamsi = value;
                    RaisePropertyChanged(nameof(DateShamsi));
                }
            }
        }

        /// <summary>
        /// توضیحات سند
        /// </summary>
        [Column("fa7a")]
        public string Tozihat
        {
            get { return tozihat; }
            set
            {
                // Same content-based change check as DateShamsi; no length limit is declared for
                // this column.
                if (tozihat != value)
                {
                    tozihat = value;
                    RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }

        /// <summary>
        /// تخفیف فاکتور از نوع مبلغی
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif
        {
            // DefaultValue(0) is metadata only and assigns nothing; the field is already 0 as the
            // decimal default. Decimal equality ignores trailing zeros, so setting 5.0 after 5.00
            // raises no notification.
            get { return feeTakhfif; }
            set
            {
                if (feeTakhfif != value)
                {
                    feeTakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }

        /// <summary>
        /// مالیات عملیات حواله
        /// </summary>
        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get { return feeMaliat; }
            set
            {
                // Same change-guarded pattern as FeeTakhfif; the value is stored as given, never
                // computed from DarsadMaliat.
                if (feeMaliat != value)
                {
                    feeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }

        /// <summary>
        /// عوارض عملیات حواله
        /// </summary>
        [Column("Cl3")]
        [DefaultValue(0)]
        public decimal FeeAvarez
        {
            get { return feeAvarez; }
            set
            {
                // Stored as given; nothing here links it to DarsadAvarez.
                if (feeAvarez != value)
                {
                    feeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }

        /// <summary>
        /// تخفیف فاکتور از نوع درصد
        /// </summary>
        [Column("Cl4")]
        [DefaultValue(0)]
        public decimal DarsadTakhfif
        {
            get { return darsadTakhfif; }
            set
            {
                // Kept apart from FeeTakhfif: filling the percentage leaves the amount untouched
                // and vice versa.
                if (darsadTakhfif != value)
                {
                    darsadTakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }

        /// <summary>
        /// درصد مالیات عملیات حواله
        /// </summary>
        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get { return darsadMaliat; }
            set
            {
                // Same change-guarded decimal pattern; the value is not checked against any range
                // here.
                if (darsadMaliat != value)
                {
                    darsadMaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }

        /// <summary>
        /// درصد عوارض عملیات حواله
        /// </summary>
        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get { return darsadAvarez; }
            set
            {
                // Same pattern as DarsadMaliat; negative or over-100 values are not rejected here.
                if (darsadAvarez != value)
                {
                    darsadAvarez = value;
                    RaisePropertyChanged(() => DarsadAvarez);
                }
            }
        }

        /// <summary>
        /// جمع کل مبالغ حواله
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1
        {
            get { return tot1; }
            set
            {
                // Tot1 notifies only on change, whereas Tot2, Tot3 and Tot4 notify on every
                // assignment. None of the four is computed from Details or the fee fields here, so
                // whoever saves the record must fill them consistently.
                if (tot1 != value)
                {
                    tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                }
            }
        }

        /// <summary>
        /// جمع کل تخفیف ، یارانه حمل و سایر مبالغ
        /// </summary>
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get { return tot2; }
            set
            {
                // Notifies on every assignment, even if the value is unchanged.
                tot2 = value;
                RaisePropertyChanged(() => Tot2);
            }
        }

        /// <summary>
        /// جمع عوارض ، مالیات و سایر مالیات ها
        /// </summary>
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get { return tot3; }
            set
            {
                // Same unconditional notification as Tot2.
                tot3 = value;
                RaisePropertyChanged(() => Tot3);
            }
        }

        /// <summary>
        /// جمع کل مبلغ لیست حواله ها در سند
        /// </summary>
        [Column("Axcrty4")]
        public decimal Tot4
        {
            get { return tot4; }
            set
            {
                // Same unconditional notification as Tot2 and Tot3.
                tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }

        /// <summary>
        /// جزئیات سند که جز فاکتور است
        /// </summary>
        public virtual List<BargashtAzKharidDetailM> Details
        {
            // Virtual so Entity Framework can lazy-load it through a proxy. Replacing the list
            // raises no notification, and adding or removing items in a List<T> raises none
            // either.
            get { return details; }
            set { details = value; }
        }

        /// <summary>
        /// جزئیات سند همراه با جزئیات تبصره ها
        /// </summary>
        public virtual List<SanadDetailM> SanadDetails
        {
            // Same loading and notification behaviour as Details.
            get { return sanadDetails; }
            set { sanadDetails = value; }
        }

        /// <summary>
        /// Each of the six Spacial account links pairs a HesabM navigation with the nullable long
        /// ID named in its ForeignKey attribute. Both sides notify only on change, and neither
        /// updates the other here, so Entity Framework's relationship fixup or the caller must keep
        /// each pair aligned.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get { return spacialHesabBedehkarTakhfif; }
            set
            {
                if (spacialHesabBedehkarTakhfif != value)
                {
                    spacialHesabBedehkarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                }
            }
        }

        /// <summary>
        /// Null leaves this relationship empty; the column name is mapped explicitly like the
        /// others.
        /// </summary>
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get { return spacialHesabBedehkarTakhfifID; }
            set
            {
                if (spacialHesabBedehkarTakhfifID != value)
                {
                    spacialHesabBedehkarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
                }
            }
        }

        /// <summary>
        /// Same paired pattern, keyed by SpacialHesabBestankarTakhfifID.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get { return spacialHesabBestankarTakhfif; }
            set
            {
                if (spacialHesabBestankarTakhfif != value)
                {
                    spacialHesabBestankarTakhfif = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                }
            }
        }

        /// <summary>
        /// Nullable like its sibling IDs; a change check prevents repeated notifications.
        /// </summary>
        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get { return spacialHesabBestankarTakhfifID; }
            set
            {
                if (spacialHesabBestankarTakhfifID != value)
                {
                    spacialHesabBestankarTakhfifID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
                }
            }
        }

        /// <summary>
        /// Paired with SpacialHesabBedehkarMaliatID through the ForeignKey attribute.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get { return spacialHesabBedehkarMaliat; }
            set
            {
                if (spacialHesabBedehkarMaliat != value)
                {
                    spacialHesabBedehkarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                }
            }
        }

        /// <summary>
        /// Null means this link is not set; notifies only on change.
        /// </summary>
        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get { return spacialHesabBedehkarMaliatID; }
            set
            {
                if (spacialHesabBedehkarMaliatID != value)
                {
                    spacialHesabBedehkarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
                }
            }
        }

        /// <summary>
        /// Paired with SpacialHesabBestankarMaliatID, following the same guarded setter.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get { return spacialHesabBestankarMaliat; }
            set
            {
                if (spacialHesabBestankarMaliat != value)
                {
                    spacialHesabBestankarMaliat = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                }
            }
        }

        /// <summary>
        /// Nullable key for the navigation above; setting it does not reload that navigation here.
        /// </summary>
        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get { return spacialHesabBestankarMaliatID; }
            set
            {
                if (spacialHesabBestankarMaliatID != value)
                {
                    spacialHesabBestankarMaliatID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
                }
            }
        }

        /// <summary>
        /// Paired with SpacialHesabBedehkarAvarezID, following the same guarded setter.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get { return spacialHesabBedehkarAvarez; }
            set
            {
                if (spacialHesabBedehkarAvarez != value)
                {
                    spacialHesabBedehkarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                }
            }
        }

        /// <summary>
        /// Same nullable, change-guarded key pattern as the other Spacial IDs.
        /// </summary>
        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get { return spacialHesabBedehkarAvarezID; }
            set
            {
                if (spacialHesabBedehkarAvarezID != value)
                {
                    spacialHesabBedehkarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
                }
            }
        }

        /// <summary>
        /// Last of the six Spacial navigations, paired with SpacialHesabBestankarAvarezID.
        /// </summary>
        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get { return spacialHesabBestankarAvarez; }
            set
            {
                if (spacialHesabBestankarAvarez != value)
                {
                    spacialHesabBestankarAvarez = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                }
            }
        }

        /// <summary>
        /// Nullable key for the navigation above; assigning it leaves that navigation untouched in
        /// this class.
        /// </summary>
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get { return spacialHesabBestankarAvarezID; }
            set
            {
                if (spacialHesabBestankarAvarezID != value)
                {
                    spacialHesabBestankarAvarezID = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
                }
            }
        }
    }
}
