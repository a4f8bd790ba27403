using System;
using System.Globalization;

namespace CommonLib
{
    /// <summary>
    /// Shamsi (Persian calendar) dates held as "yyyy/MM/dd" strings, converted through
    /// System.Globalization.PersianCalendar.
    /// </summary>
    public static class DateHelper
    {
        private static readonly PersianCalendar Calendar = new PersianCalendar();

        private static bool TryParseShamsi(string _DateShamsi, out int year, out int month, out int day)
        {
            year = month = day = 0;
            if (string.IsNullOrWhiteSpace(_DateShamsi))
                return false;
            var parts = _DateShamsi.Trim().Split('/', '-');
            if (parts.Length == 1 && parts[0].Length == 8)
                parts = new[] { parts[0].Substring(0, 4), parts[0].Substring(4, 2), parts[0].Substring(6, 2) };
            if (parts.Length != 3 || !int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                return false;
            return year >= 1 && year <= 9377 && month >= 1 && month <= 12 && day >= 1 && day <= Calendar.GetDaysInMonth(year, month);
        }

        /// <summary>
        /// Gregorian date of a Shamsi date. On success the out value holds the date in "yyyy/MM/dd"
        /// form (callers write it back into their date variable); otherwise it holds the error
        /// message and the result is null.
        /// </summary>
        public static DateTime? ShamsiToMiladi(string _DateShamsi, out string _Result)
        {
            if (!TryParseShamsi(_DateShamsi, out int year, out int month, out int day))
            {
                _Result = "تاریخ وارد شده معتبر نیست";
                return null;
            }
            _Result = $"{year:0000}/{month:00}/{day:00}";
            return Calendar.ToDateTime(year, month, day, 0, 0, 0, 0);
        }

        public static string MiladiToShamsi(DateTime _DateMiladi)
        {
            return $"{Calendar.GetYear(_DateMiladi):0000}/{Calendar.GetMonth(_DateMiladi):00}/{Calendar.GetDayOfMonth(_DateMiladi):00}";
        }

        public static string GetCurrentDateShamsi()
        {
            return MiladiToShamsi(DateTime.Now);
        }

        /// <summary>
        /// Pads a valid Shamsi date to "yyyy/MM/dd" ("1402/1/5" becomes "1402/01/05"); any other
        /// string is returned as it is.
        /// </summary>
        public static string CorrectShamsiDateFormat(string _DateShamsi)
        {
            return TryParseShamsi(_DateShamsi, out int year, out int month, out int day) ? $"{year:0000}/{month:00}/{day:00}" : _DateShamsi;
        }

        public static bool IsValidShamsiDate(this string _DateShamsi)
        {
            return TryParseShamsi(_DateShamsi, out _, out _, out _);
        }

        /// <summary>
        /// The Shamsi date _Days days after _DateShamsi (whole days; a fraction is dropped).
        /// </summary>
        public static string AddDaysToDate(this string _DateShamsi, decimal _Days)
        {
            return MiladiToShamsi(ShamsiToMiladi(_DateShamsi, out _).Value.AddDays((double)Math.Truncate(_Days)));
        }

        /// <summary>
        /// Number of days from _FromDateShamsi to _DateShamsi; positive when _DateShamsi is later.
        /// </summary>
        public static int DateDiffInDayNumber(this string _DateShamsi, string _FromDateShamsi)
        {
            return (ShamsiToMiladi(_DateShamsi, out _).Value - ShamsiToMiladi(_FromDateShamsi, out _).Value).Days;
        }
    }
}
