/*
 * Holds 28 decimal values per instance, each a property over its own private field, with getters
 * and setters that do nothing but read and write that field. Attributes on each property supply
 * its display metadata: a title, a group index, a header name on the first member of each group, a
 * filter number, a shared show index, a default width of 70, digit grouping, and two expression
 * strings for the header and footer bands. The properties form six groups by GroupIndex (45 and
 * 226 to 230). No value is derived here; any totals come only from the band expressions, which
 * read the properties back through Data.
 */
using LorviTra.Attributes; 

namespace LorviTra.Models.ReportModels
{
	public partial class GozareshKala_RPT_M : Base_RPT_M
	{
        /// <summary>
        /// One backing field per property below. Decimal fields start at zero, so a column that is
        /// never assigned reads as 0 and adds nothing to either band expression.
        /// </summary>
        private decimal _Fee_KhalesAvalinPishFactorForush;
        private decimal _Fee_KhalesAkharinPishFactorForush;
        private decimal _Fee_KhalesKamtarinPishFactorForush;
        private decimal _Fee_KhalesBishtarinPishFactorForush;
        private decimal _Fee_KhalesMianginPishFactorForush;
        private decimal _Fee_KhalesAvalinPishFactorForush_Baygani;
        private decimal _Fee_KhalesAkharinPishFactorForush_Baygani;
        private decimal _Fee_KhalesKamtarinPishFactorForush_Baygani;
        private decimal _Fee_KhalesBishtarinPishFactorForush_Baygani;
        private decimal _Fee_KhalesMianginPishFactorForush_Baygani;
        private decimal _Fee_KhalesAvalinPishFactorForush_DarJaryan;
        private decimal _Fee_KhalesAkharinPishFactorForush_DarJaryan;
        /// <summary>
        /// Declared among the DarJaryan fields although its property comes first below. Declaration
        /// order has no effect, because each property reads and writes only the field it names.
        /// </summary>
        private decimal _Fee_KhalesAvalinForush;
        private decimal _Fee_KhalesKamtarinPishFactorForush_DarJaryan;
        private decimal _Fee_KhalesBishtarinPishFactorForush_DarJaryan;
        private decimal _Fee_KhalesMianginPishFactorForush_DarJaryan;
        private decimal _Fee_KhalesAvalinPishFactorKharid;
        private decimal _Fee_KhalesAkharinPishFactorKharid;
        private decimal _Fee_KhalesKamtarinPishFactorKharid;
        private decimal _Fee_KhalesBishtarinPishFactorKharid;
        private decimal _Fee_KhalesMianginPishFactorKharid;
        private decimal _Fee_KhalesAvalinPishFactorKharid_Baygani;
        private decimal _Fee_KhalesAkharinPishFactorKharid_Baygani;
        private decimal _Fee_KhalesKamtarinPishFactorKharid_Baygani;
        /// <summary>
        /// Like the field above, this belongs to the group 45 properties at the top. Its place in
        /// the list changes nothing, since fields are matched to properties by name only.
        /// </summary>
        private decimal _Fee_KhalesAkharinForush;
        private decimal _Fee_KhalesKamtarinForush;
        private decimal _Fee_KhalesBishtarinForush;
        /// <summary>
        /// Last backing field; the 28 fields pair one to one with the 28 properties that follow.
        /// </summary>
        private decimal _Fee_KhalesMianginForush; 
		/// <summary>
		/// Every property repeats this attribute pattern with only its own name and group changed.
		/// The footer string is cSumRunning of this column. The header string is the same call
		/// minus cSum of the column, so header plus cSum always equals footer. For example, if
		/// cSumRunning yields 1500 and cSum yields 400, the header shows 1,100 and the footer
		/// 1,500. N0 formats with group separators and no decimal places, so 1234.6 becomes 1,235
		/// under a culture that groups with commas. The {0} placeholder stays literal in the
		/// attribute text.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص فروش", GroupIndex = 45 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinForush)-cSum({0}, Data.Fee_KhalesAvalinForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinForush
		{
			// Returns the stored value unchanged: no rounding, clamping or fallback. A column
			// never set reads as 0.
			get { return this._Fee_KhalesAvalinForush ; }
			// Stores the value as given, with no validation or change notification, so negatives
			// and full decimal precision are kept.
			set { this._Fee_KhalesAvalinForush = value ; }
		}

		/// <summary>
		/// No GroupHeaderName from here to the end of group 45. This column sits under the header
		/// named above because it shares GroupIndex 45.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 45 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinForush)-cSum({0}, Data.Fee_KhalesAkharinForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinForush
		{
			// Reads only its own field; nothing ties it to Fee_KhalesAvalinForush or to the other
			// columns of the group.
			get { return this._Fee_KhalesAkharinForush ; }
			set { this._Fee_KhalesAkharinForush = value ; }
		}

		/// <summary>
		/// Filterable numbers within a group run 125 to 129 in property order; this is the third.
		/// The same numbers repeat in every later group, so a filter number alone does not identify
		/// one property.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 45 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinForush)-cSum({0}, Data.Fee_KhalesKamtarinForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinForush
		{
			// Returns whatever was last assigned; this class never computes it from other fields.
			get { return this._Fee_KhalesKamtarinForush ; }
			set { this._Fee_KhalesKamtarinForush = value ; }
		}

		/// <summary>
		/// ShowIndex is 419 and DefaultWidth is 70 on this and every other property, so neither
		/// value tells the columns apart.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 128 ) ] 
		[ Title( "بیشترین", GroupIndex = 45 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinForush)-cSum({0}, Data.Fee_KhalesBishtarinForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesBishtarinForush
		{
			// Plain read of the field; the band expressions reach it through
			// Data.Fee_KhalesBishtarinForush, so renaming the property also means editing both
			// strings.
			get { return this._Fee_KhalesBishtarinForush ; }
			set { this._Fee_KhalesBishtarinForush = value ; }
		}

		/// <summary>
		/// Fifth and last column of group 45. It is stored as assigned, not calculated from the
		/// four columns above.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 129 ) ] 
		[ Title( "میانگین", GroupIndex = 45 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginForush)-cSum({0}, Data.Fee_KhalesMianginForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesMianginForush
		{
			// The band expressions sum this stored value the same way as the other columns, so the
			// header and footer show sums of these per-instance values.
			get { return this._Fee_KhalesMianginForush ; }
			set { this._Fee_KhalesMianginForush = value ; }
		}

		/// <summary>
		/// Opens group 226 and sets its header name. Filterable starts again at 125, the same
		/// numbers used in group 45.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص پیش فاکتور فروش[کل]", GroupIndex = 226 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush)-cSum({0}, Data.Fee_KhalesAvalinPishFactorForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinPishFactorForush
		{
			// Independent of Fee_KhalesAvalinForush in group 45 despite the shared Avalin title;
			// each has its own field.
			get { return this._Fee_KhalesAvalinPishFactorForush ; }
			set { this._Fee_KhalesAvalinPishFactorForush = value ; }
		}

		/// <summary>
		/// Joins group 226 through GroupIndex alone, like the later members of every group.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 226 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush)-cSum({0}, Data.Fee_KhalesAkharinPishFactorForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinPishFactorForush
		{
			get { return this._Fee_KhalesAkharinPishFactorForush ; }
			set { this._Fee_KhalesAkharinPishFactorForush = value ; }
		}

		/// <summary>
		/// Same pattern as Fee_KhalesKamtarinForush, with GroupIndex 226 instead of 45.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 226 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinPishFactorForush
		{
			get { return this._Fee_KhalesKamtarinPishFactorForush ; }
			set { this._Fee_KhalesKamtarinPishFactorForush = value ; }
		}

		/// <summary>
		/// Fourth member of group 226; Filterable 128 matches the fourth member of each other
		/// five-column group.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 128 ) ] 
		[ Title( "بیشترین", GroupIndex = 226 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesBishtarinPishFactorForush
		{
			get { return this._Fee_KhalesBishtarinPishFactorForush ; }
			set { this._Fee_KhalesBishtarinPishFactorForush = value ; }
		}

		/// <summary>
		/// Closes group 226. Its value is set independently of the group's other four columns.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 129 ) ] 
		[ Title( "میانگین", GroupIndex = 226 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush)-cSum({0}, Data.Fee_KhalesMianginPishFactorForush)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesMianginPishFactorForush
		{
			get { return this._Fee_KhalesMianginPishFactorForush ; }
			set { this._Fee_KhalesMianginPishFactorForush = value ; }
		}

		/// <summary>
		/// Opens group 227 with its own header name. No code here relates the Baygani values to the
		/// matching group 226 or 228 columns; each is stored and summed on its own.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص پیش فاکتور فروش[بایگانی]", GroupIndex = 227 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush_Baygani)-cSum({0}, Data.Fee_KhalesAvalinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinPishFactorForush_Baygani
		{
			get { return this._Fee_KhalesAvalinPishFactorForush_Baygani ; }
			set { this._Fee_KhalesAvalinPishFactorForush_Baygani = value ; }
		}

		/// <summary>
		/// Shares GroupIndex 227 with the property above and so falls under its header.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 227 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush_Baygani)-cSum({0}, Data.Fee_KhalesAkharinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinPishFactorForush_Baygani
		{
			get { return this._Fee_KhalesAkharinPishFactorForush_Baygani ; }
			set { this._Fee_KhalesAkharinPishFactorForush_Baygani = value ; }
		}

		/// <summary>
		/// Third column of group 227; the band strings name the _Baygani property exactly, so a
		/// spelling change must be made in both.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 227 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush_Baygani)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinPishFactorForush_Baygani
		{
			get { return this._Fee_KhalesKamtarinPishFactorForush_Baygani ; }
			set { this._Fee_KhalesKamtarinPishFactorForush_Baygani = value ; }
		}

		/// <summary>
		/// Fourth column of group 227, following the same attribute pattern as the earlier groups.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 128 ) ] 
		[ Title( "بیشترین", GroupIndex = 227 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush_Baygani)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesBishtarinPishFactorForush_Baygani
		{
			get { return this._Fee_KhalesBishtarinPishFactorForush_Baygani ; }
			set { this._Fee_KhalesBishtarinPishFactorForush_Baygani = value ; }
		}

		/// <summary>
		/// Closes group 227. The stored value is shown and summed as set.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 129 ) ] 
		[ Title( "میانگین", GroupIndex = 227 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush_Baygani)-cSum({0}, Data.Fee_KhalesMianginPishFactorForush_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesMianginPishFactorForush_Baygani
		{
			get { return this._Fee_KhalesMianginPishFactorForush_Baygani ; }
			set { this._Fee_KhalesMianginPishFactorForush_Baygani = value ; }
		}

		/// <summary>
		/// Opens group 228 with its own header name and restarts Filterable at 125.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص پیش فاکتور فروش[درجریان]", GroupIndex = 228 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_KhalesAvalinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinPishFactorForush_DarJaryan
		{
			// Pass-through getter; zero until something assigns the property.
			get { return this._Fee_KhalesAvalinPishFactorForush_DarJaryan ; }
			set { this._Fee_KhalesAvalinPishFactorForush_DarJaryan = value ; }
		}

		/// <summary>
		/// Joins group 228 by its GroupIndex; no header name is needed here.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 228 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_KhalesAkharinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinPishFactorForush_DarJaryan
		{
			get { return this._Fee_KhalesAkharinPishFactorForush_DarJaryan ; }
			set { this._Fee_KhalesAkharinPishFactorForush_DarJaryan = value ; }
		}

		/// <summary>
		/// Third column of group 228. Its field is declared apart from the other DarJaryan fields,
		/// which has no effect.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 228 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinPishFactorForush_DarJaryan
		{
			get { return this._Fee_KhalesKamtarinPishFactorForush_DarJaryan ; }
			set { this._Fee_KhalesKamtarinPishFactorForush_DarJaryan = value ; }
		}

		/// <summary>
		/// Fourth column of group 228, with the same width, show index and band expressions as its
		/// siblings.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 128 ) ] 
		[ Title( "بیشترین", GroupIndex = 228 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesBishtarinPishFactorForush_DarJaryan
		{
			get { return this._Fee_KhalesBishtarinPishFactorForush_DarJaryan ; }
			set { this._Fee_KhalesBishtarinPishFactorForush_DarJaryan = value ; }
		}

		/// <summary>
		/// Closes group 228; the value is stored, not derived from the four columns before it.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 129 ) ] 
		[ Title( "میانگین", GroupIndex = 228 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_KhalesMianginPishFactorForush_DarJaryan)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesMianginPishFactorForush_DarJaryan
		{
			get { return this._Fee_KhalesMianginPishFactorForush_DarJaryan ; }
			set { this._Fee_KhalesMianginPishFactorForush_DarJaryan = value ; }
		}

		/// <summary>
		/// Opens group 229, the first Kharid group, with its own header name. Its band expressions
		/// use the same header-minus-cSum and footer-cSumRunning arithmetic as the Forush groups.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص پیش فاکتور خرید[کل]", GroupIndex = 229 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid)-cSum({0}, Data.Fee_KhalesAvalinPishFactorKharid)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinPishFactorKharid
		{
			// Kept in its own field, separate from every Forush value.
			get { return this._Fee_KhalesAvalinPishFactorKharid ; }
			set { this._Fee_KhalesAvalinPishFactorKharid = value ; }
		}

		/// <summary>
		/// Shares GroupIndex 229 with the property above.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 229 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid)-cSum({0}, Data.Fee_KhalesAkharinPishFactorKharid)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinPishFactorKharid
		{
			get { return this._Fee_KhalesAkharinPishFactorKharid ; }
			set { this._Fee_KhalesAkharinPishFactorKharid = value ; }
		}

		/// <summary>
		/// Third column of group 229; Filterable 127 repeats the value used by the third column of
		/// every other group.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 229 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorKharid)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinPishFactorKharid
		{
			get { return this._Fee_KhalesKamtarinPishFactorKharid ; }
			set { this._Fee_KhalesKamtarinPishFactorKharid = value ; }
		}

		/// <summary>
		/// Fourth column of group 229, following the shared attribute pattern.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 128 ) ] 
		[ Title( "بیشترین", GroupIndex = 229 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorKharid)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesBishtarinPishFactorKharid
		{
			get { return this._Fee_KhalesBishtarinPishFactorKharid ; }
			set { this._Fee_KhalesBishtarinPishFactorKharid = value ; }
		}

		/// <summary>
		/// Closes group 229; assigned directly, like every other value here.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 129 ) ] 
		[ Title( "میانگین", GroupIndex = 229 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid)-cSum({0}, Data.Fee_KhalesMianginPishFactorKharid)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesMianginPishFactorKharid
		{
			get { return this._Fee_KhalesMianginPishFactorKharid ; }
			set { this._Fee_KhalesMianginPishFactorKharid = value ; }
		}

		/// <summary>
		/// Opens group 230 with its own header name; Filterable restarts at 125 as in every group.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 125 ) ] 
		[ Title( "اولین", GroupHeaderName="فی خالص پیش فاکتور خرید[بایگانی]", GroupIndex = 230 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_KhalesAvalinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAvalinPishFactorKharid_Baygani
		{
			// Pass-through getter; unset reads as 0.
			get { return this._Fee_KhalesAvalinPishFactorKharid_Baygani ; }
			set { this._Fee_KhalesAvalinPishFactorKharid_Baygani = value ; }
		}
		/// <summary>
		/// Joins group 230 through GroupIndex alone.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 126 ) ] 
		[ Title( "آخرین", GroupIndex = 230 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_KhalesAkharinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesAkharinPishFactorKharid_Baygani
		{
			get { return this._Fee_KhalesAkharinPishFactorKharid_Baygani ; }
			set { this._Fee_KhalesAkharinPishFactorKharid_Baygani = value ; }
		}

		/// <summary>
		/// Third column of group 230; its band strings follow the same pattern as every column
		/// above.
		/// </summary>
		[ DigitGroup ] 
		[ Filterable( 127 ) ] 
		[ Title( "کمترین", GroupIndex = 230 ) ] 
		[ ShowIndex( 419 ) ] 
		[ DefaultWidth( 70D ) ] 
		[ FooterBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		[ HeaderBandValue( "(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorKharid_Baygani)).ToString(\"N0\")" ) ] 
		public decimal Fee_KhalesKamtarinPishFactorKharid_Baygani
		{
			// Plain read of the last backing field, with no logic beyond returning it.
			get { return this._Fee_KhalesKamtarinPishFactorKharid_Baygani ; }
			set { this._Fee_KhalesKamtarinPishFactorKharid_Baygani = value ; }
		}

	} 
}
