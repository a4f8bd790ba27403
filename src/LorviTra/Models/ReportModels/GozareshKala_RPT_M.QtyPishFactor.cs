/*
 * Holds one block of a report row's quantity columns as decimal properties, each a plain wrapper
 * over its own private field, with attributes giving the column title, group, width, filter slot,
 * precision source and the header and footer band expressions. The accessors hold no logic, so
 * whatever fills the row sets them and readers get back exactly what was stored, or 0 if nothing
 * was. GroupIndex 215 to 219 gathers the columns into groups. Within each group the titles کل,
 * اولین, آخرین, کمترین, بیشترین and میانگین map to Filterable 16 to 21 in that order. Every band
 * expression follows one template that differs only in the field it names.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// The 27 backing fields pair one to one by name with the 27 properties below, though they
        /// are declared in a different order. Each is touched only through its own property's
        /// accessors.
        /// </summary>
        private decimal _QtyMianginPishFactorForush_Baygani;
        private decimal _QtyPishFactorForush_DarJaryan;
        private decimal _QtyAvalinPishFactorForush_DarJaryan;
        private decimal _QtyAkharinPishFactorForush_DarJaryan;
        private decimal _QtyKamtarinPishFactorForush_DarJaryan;
        private decimal _QtyBishtarinPishFactorForush_DarJaryan;
        private decimal _QtyMianginPishFactorForush_DarJaryan;
        private decimal _QtyPishFactorKharid;
        /// <summary>
        /// A field's place in this list has no bearing on where its column appears. Placement comes
        /// from the property attributes, so reordering these declarations is harmless, but renaming
        /// one means renaming the accessor bodies that use it.
        /// </summary>
        private decimal _QtyAkharinPishFactorForush_Baygani;
        private decimal _QtyAvalinPishFactorKharid;
        private decimal _QtyAkharinPishFactorKharid;
        private decimal _QtyKamtarinPishFactorKharid;
        private decimal _QtyBishtarinPishFactorKharid;
        private decimal _QtyMianginPishFactorKharid;
        /// <summary>
        /// Fields are decimal with no initializer, so a row that never has a value assigned reports
        /// 0 in that column rather than an empty cell.
        /// </summary>
        private decimal _QtyPishFactorKharid_Baygani;
        private decimal _QtyAvalinPishFactorKharid_Baygani;
        private decimal _QtyAkharinPishFactorKharid_Baygani;
        private decimal _QtyKamtarinPishFactorKharid_Baygani;
        private decimal _QtyBishtarinPishFactorKharid_Baygani;
        /// <summary>
        /// The sales fields are spread through this list between purchase fields. To find the
        /// partner of a property, match its name, not its position.
        /// </summary>
        private decimal _QtyKamtarinPishFactorForush_Baygani;
        private decimal _QtyMianginPishFactorKharid_Baygani;
        private decimal _QtyPishFactorKharid_DarJaryan;
        private decimal _QtyAvalinPishFactorKharid_DarJaryan;
        private decimal _QtyAkharinPishFactorKharid_DarJaryan;
        private decimal _QtyKamtarinPishFactorKharid_DarJaryan;
        private decimal _QtyBishtarinPishFactorKharid_DarJaryan;
        /// <summary>
        /// This last field backs QtyBishtarinPishFactorForush_Baygani. Like the others it has no
        /// range check, so negative quantities pass through unchanged.
        /// </summary>
        private decimal _QtyBishtarinPishFactorForush_Baygani;
        /// <summary>
        /// The header expression is the running sum minus the sum over the {0} scope, which is the
        /// total carried in from before that scope. The footer is the running sum itself. With a
        /// running sum of 150 and a scope sum of 40, the header shows 110 and the footer 150. Each
        /// is formatted with "f" plus the largest Precision in scope, so a maximum of 2 gives "f2"
        /// and prints 110.00.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush_Baygani)-cSum({0}, Data.QtyAkharinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(18)]
        [Precistion(false, 0, "Precision")]
        [DefaultWidth(70.0)]
        [Title("آخرین", GroupIndex = 215)]
        [ShowIndex(119)]
        public decimal QtyAkharinPishFactorForush_Baygani
        {
            // Returns the stored value with no rounding. The digits shown in the report are set
            // only by the "f" format in the band expressions, not here.
            get
            {
                return _QtyAkharinPishFactorForush_Baygani;
            }

            // Stores the value as given. There is no change notification or validation, so a later
            // set simply overwrites an earlier one.
            set
            {
                _QtyAkharinPishFactorForush_Baygani = value;
            }
        }
        /// <summary>
        /// Same seven attributes as the column above, listed in another order. The order in which
        /// attributes are written does not change what they carry, so the mismatch between
        /// properties has no effect.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush_Baygani)-cSum({0}, Data.QtyKamtarinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(19)]
        [DefaultWidth(70.0)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("کمترین", GroupIndex = 215)]
        public decimal QtyKamtarinPishFactorForush_Baygani
        {
            // Plain read of the backing field, like every getter in this file.
            get
            {
                return _QtyKamtarinPishFactorForush_Baygani;
            }

            set
            {
                _QtyKamtarinPishFactorForush_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled بیشترین in group 215. Its Filterable(20) value is the same as the بیشترین
        /// columns of the other groups, so the filter number alone does not tell the groups apart.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush_Baygani)-cSum({0}, Data.QtyBishtarinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(20)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("بیشترین", GroupIndex = 215)]
        [DefaultWidth(70.0)]
        public decimal QtyBishtarinPishFactorForush_Baygani
        {
            // Returns the field unchanged. Whatever computed the maximum did so before assigning
            // it; nothing is recalculated on read.
            get
            {
                return _QtyBishtarinPishFactorForush_Baygani;
            }

            set
            {
                _QtyBishtarinPishFactorForush_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled میانگین in group 215. Summing a stored average across rows, as both band
        /// expressions do, adds the per-row averages together rather than averaging them again.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush_Baygani)-cSum({0}, Data.QtyMianginPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [DefaultWidth(70.0)]
        [Filterable(21)]
        [ShowIndex(119)]
        [Title("میانگین", GroupIndex = 215)]
        public decimal QtyMianginPishFactorForush_Baygani
        {
            // Returns the stored average as assigned.
            get
            {
                return _QtyMianginPishFactorForush_Baygani;
            }

            set
            {
                _QtyMianginPishFactorForush_Baygani = value;
            }
        }
        /// <summary>
        /// The first column of group 216 carries GroupHeaderName. The other columns in that group
        /// give only GroupIndex 216 to tie them to it, so changing the header text here affects the
        /// whole group's caption.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorForush_DarJaryan)-cSum({0}, Data.QtyPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(16)]
        [DefaultWidth(70.0)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("کل", GroupHeaderName = "مقدار پیش فاکتور فروش[درجریان]", GroupIndex = 216)]
        public decimal QtyPishFactorForush_DarJaryan
        {
            // Getter for the 216 group total.
            get
            {
                return _QtyPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled اولین in group 216. All columns in this file share ShowIndex(119) and
        /// DefaultWidth(70.0), so these two values do not separate one column from another.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush_DarJaryan)-cSum({0}, Data.QtyAvalinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("اولین", GroupIndex = 216)]
        [DefaultWidth(70.0)]
        public decimal QtyAvalinPishFactorForush_DarJaryan
        {
            // Returns the stored first-value quantity.
            get
            {
                return _QtyAvalinPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyAvalinPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled آخرین in group 216. Its band expressions name
        /// Data.QtyAkharinPishFactorForush_DarJaryan, so renaming the property without editing both
        /// strings would leave them pointing at a field that no longer exists.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush_DarJaryan)-cSum({0}, Data.QtyAkharinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(18)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("آخرین", GroupIndex = 216)]
        [DefaultWidth(70.0)]
        public decimal QtyAkharinPishFactorForush_DarJaryan
        {
            // Returns the stored last-value quantity.
            get
            {
                return _QtyAkharinPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyAkharinPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled کمترین in group 216. The header can go negative when the running sum is
        /// smaller than the scope sum, for example 10 minus 25 gives -25.00 with a precision of 2.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush_DarJaryan)-cSum({0}, Data.QtyKamtarinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(19)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("کمترین", GroupIndex = 216)]
        [DefaultWidth(70.0)]
        public decimal QtyKamtarinPishFactorForush_DarJaryan
        {
            // Returns the stored minimum as assigned.
            get
            {
                return _QtyKamtarinPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyKamtarinPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled بیشترین in group 216, Filterable(20) as in the other groups.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush_DarJaryan)-cSum({0}, Data.QtyBishtarinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(20)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("بیشترین", GroupIndex = 216)]
        [DefaultWidth(70.0)]
        public decimal QtyBishtarinPishFactorForush_DarJaryan
        {
            // Returns the stored maximum.
            get
            {
                return _QtyBishtarinPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyBishtarinPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled میانگین, the last one in group 216.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush_DarJaryan)-cSum({0}, Data.QtyMianginPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(21)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("میانگین", GroupIndex = 216)]
        [DefaultWidth(70.0)]
        public decimal QtyMianginPishFactorForush_DarJaryan
        {
            // Returns the stored average.
            get
            {
                return _QtyMianginPishFactorForush_DarJaryan;
            }

            set
            {
                _QtyMianginPishFactorForush_DarJaryan = value;
            }
        }
        /// <summary>
        /// Opens group 217 with its GroupHeaderName on the کل column. Its field has no _Baygani or
        /// _DarJaryan suffix, unlike the groups after it.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid)-cSum({0}, Data.QtyPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(16)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("کل", GroupHeaderName = "مقدار پیش فاکتور خرید[کل]", GroupIndex = 217)]
        [DefaultWidth(70.0)]
        public decimal QtyPishFactorKharid
        {
            // Returns the group 217 total.
            get
            {
                return _QtyPishFactorKharid;
            }

            set
            {
                _QtyPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Column titled اولین in group 217, Filterable(17).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid)-cSum({0}, Data.QtyAvalinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("اولین", GroupIndex = 217)]
        [DefaultWidth(70.0)]
        public decimal QtyAvalinPishFactorKharid
        {
            get
            {
                return _QtyAvalinPishFactorKharid;
            }

            set
            {
                _QtyAvalinPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Column titled آخرین in group 217. The attributes are listed in yet another order but
        /// carry the same template as the other آخرین columns.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [Filterable(18)]
        [DefaultWidth(70.0)]
        [ShowIndex(119)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid)-cSum({0}, Data.QtyAkharinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Title("آخرین", GroupIndex = 217)]
        public decimal QtyAkharinPishFactorKharid
        {
            get
            {
                return _QtyAkharinPishFactorKharid;
            }

            set
            {
                _QtyAkharinPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Column titled کمترین in group 217, Filterable(19).
        /// </summary>
        [DefaultWidth(70.0)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid)-cSum({0}, Data.QtyKamtarinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [Filterable(19)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Title("کمترین", GroupIndex = 217)]
        [ShowIndex(119)]
        public decimal QtyKamtarinPishFactorKharid
        {
            get
            {
                return _QtyKamtarinPishFactorKharid;
            }

            set
            {
                _QtyKamtarinPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Column titled بیشترین in group 217, Filterable(20).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid)-cSum({0}, Data.QtyBishtarinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(20)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("بیشترین", GroupIndex = 217)]
        [DefaultWidth(70.0)]
        public decimal QtyBishtarinPishFactorKharid
        {
            get
            {
                return _QtyBishtarinPishFactorKharid;
            }

            set
            {
                _QtyBishtarinPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Column titled میانگین closes group 217 with Filterable(21).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid)-cSum({0}, Data.QtyMianginPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(21)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("میانگین", GroupIndex = 217)]
        [DefaultWidth(70.0)]
        public decimal QtyMianginPishFactorKharid
        {
            get
            {
                return _QtyMianginPishFactorKharid;
            }

            set
            {
                _QtyMianginPishFactorKharid = value;
            }
        }
        /// <summary>
        /// Opens group 218, with GroupHeaderName set here on the کل column. Precistion(false, 0,
        /// "Precision") names the same Precision property that Max reads in both band expressions.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid_Baygani)-cSum({0}, Data.QtyPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(16)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("کل", GroupHeaderName = "مقدار پیش فاکتور خرید[بایگانی]", GroupIndex = 218)]
        [DefaultWidth(70.0)]
        public decimal QtyPishFactorKharid_Baygani
        {
            get
            {
                return _QtyPishFactorKharid_Baygani;
            }

            set
            {
                _QtyPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled اولین in group 218, Filterable(17).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid_Baygani)-cSum({0}, Data.QtyAvalinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("اولین", GroupIndex = 218)]
        [DefaultWidth(70.0)]
        public decimal QtyAvalinPishFactorKharid_Baygani
        {
            get
            {
                return _QtyAvalinPishFactorKharid_Baygani;
            }

            set
            {
                _QtyAvalinPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled آخرین in group 218, Filterable(18).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid_Baygani)-cSum({0}, Data.QtyAkharinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Filterable(18)]
        [Precistion(false, 0, "Precision")]
        [ShowIndex(119)]
        [Title("آخرین", GroupIndex = 218)]
        [DefaultWidth(70.0)]
        public decimal QtyAkharinPishFactorKharid_Baygani
        {
            get
            {
                return _QtyAkharinPishFactorKharid_Baygani;
            }

            set
            {
                _QtyAkharinPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled کمترین in group 218, Filterable(19).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid_Baygani)-cSum({0}, Data.QtyKamtarinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [Filterable(19)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [ShowIndex(119)]
        [Title("کمترین", GroupIndex = 218)]
        [DefaultWidth(70.0)]
        public decimal QtyKamtarinPishFactorKharid_Baygani
        {
            get
            {
                return _QtyKamtarinPishFactorKharid_Baygani;
            }

            set
            {
                _QtyKamtarinPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled بیشترین in group 218, Filterable(20).
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid_Baygani)-cSum({0}, Data.QtyBishtarinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [Filterable(20)]
        [Title("بیشترین", GroupIndex = 218)]
        [ShowIndex(119)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [DefaultWidth(70.0)]
        public decimal QtyBishtarinPishFactorKharid_Baygani
        {
            get
            {
                return _QtyBishtarinPishFactorKharid_Baygani;
            }

            set
            {
                _QtyBishtarinPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Column titled میانگین closes group 218 with Filterable(21).
        /// </summary>
        [Precistion(false, 0, "Precision")]
        [Filterable(21)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid_Baygani)-cSum({0}, Data.QtyMianginPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [ShowIndex(119)]
        [Title("میانگین", GroupIndex = 218)]
        [DefaultWidth(70.0)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyMianginPishFactorKharid_Baygani
        {
            get
            {
                return _QtyMianginPishFactorKharid_Baygani;
            }

            set
            {
                _QtyMianginPishFactorKharid_Baygani = value;
            }
        }
        /// <summary>
        /// Opens group 219 with its GroupHeaderName on the کل column. Its band expressions use the
        /// same {0} scope in both cSum and Max, so the decimal places follow the same range of rows
        /// as the totals.
        /// </summary>
        [Precistion(false, 0, "Precision")]
        [Filterable(16)]
        [Title("کل", GroupHeaderName = "مقدار پیش فاکتور خرید[درجریان]", GroupIndex = 219)]
        [ShowIndex(119)]
        [DefaultWidth(70.0)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyPishFactorKharid_DarJaryan
        {
            get
            {
                return _QtyPishFactorKharid_DarJaryan;
            }

            set
            {
                _QtyPishFactorKharid_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled اولین in group 219, Filterable(17).
        /// </summary>
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [DefaultWidth(70.0)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Title("اولین", GroupIndex = 219)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyAvalinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [ShowIndex(119)]
        public decimal QtyAvalinPishFactorKharid_DarJaryan
        {
            get
            {
                return _QtyAvalinPishFactorKharid_DarJaryan;
            }

            set
            {
                _QtyAvalinPishFactorKharid_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled آخرین in group 219, Filterable(18).
        /// </summary>
        [Filterable(18)]
        [DefaultWidth(70.0)]
        [Title("آخرین", GroupIndex = 219)]
        [ShowIndex(119)]
        [Precistion(false, 0, "Precision")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyAkharinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAkharinPishFactorKharid_DarJaryan
        {
            get
            {
                return _QtyAkharinPishFactorKharid_DarJaryan;
            }

            set
            {
                _QtyAkharinPishFactorKharid_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled کمترین in group 219, Filterable(19).
        /// </summary>
        [Filterable(19)]
        [Precistion(false, 0, "Precision")]
        [DefaultWidth(70.0)]
        [Title("کمترین", GroupIndex = 219)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyKamtarinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [ShowIndex(119)]
        public decimal QtyKamtarinPishFactorKharid_DarJaryan
        {
            get
            {
                return _QtyKamtarinPishFactorKharid_DarJaryan;
            }

            set
            {
                _QtyKamtarinPishFactorKharid_DarJaryan = value;
            }
        }
        /// <summary>
        /// Column titled بیشترین in group 219, Filterable(20). It is the last property declared
        /// here, so group 219 ends with it.
        /// </summary>
        [ShowIndex(119)]
        [Filterable(20)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyBishtarinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, "Precision")]
        [DefaultWidth(70.0)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Title("بیشترین", GroupIndex = 219)]
        public decimal QtyBishtarinPishFactorKharid_DarJaryan
        {
            get
            {
                return _QtyBishtarinPishFactorKharid_DarJaryan;
            }

            set
            {
                // Stores the maximum as given, with no comparison against the minimum or total
                // columns.
                _QtyBishtarinPishFactorKharid_DarJaryan = value;
            }
        }
    }
}
