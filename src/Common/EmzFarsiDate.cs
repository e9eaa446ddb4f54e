using System;
using System.Globalization;
using System.Linq;

namespace RaldaNo.Common
{
    /// <summary>
    /// A date read and written as yyyy/mm/dd in the Shamsi (Jalali) or the Gregorian calendar.
    /// </summary>
    public class EmzFarsiDate
    {
        public enum DateFormat
        {
            Gregorian, ShamsiL
        }

        private static readonly PersianCalendar _Shamsi = new PersianCalendar();

        public DateTime toDate { get; private set; }

        public static EmzFarsiDate Parse(DateFormat format, DateTime date)
        {
            // format is ignored: the DateTime is kept as given, time of day included.
            return new EmzFarsiDate { toDate = date };
        }

        public static EmzFarsiDate Parse(DateFormat format, string date)
        {
            // Needs year/month/day split on '/'. Fewer than three parts throws, parts after the
            // third are ignored, and a non-number throws FormatException. Example: "1404/01/01" as
            // ShamsiL gives 21 March 2025.
            int[] parts = date.Split('/').Select(part => int.Parse(part, CultureInfo.InvariantCulture)).ToArray();
            Calendar calendar = format == DateFormat.ShamsiL ? _Shamsi : CultureInfo.InvariantCulture.Calendar;

            return new EmzFarsiDate { toDate = calendar.ToDateTime(parts[0], parts[1], parts[2], 0, 0, 0, 0) };
        }

        /// <summary>
        /// The Shamsi date as yyyy/mm/dd.
        /// </summary>
        public override string ToString()
        {
            // Always Shamsi, whatever format was parsed, and the time of day is dropped.
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}", _Shamsi.GetYear(toDate), _Shamsi.GetMonth(toDate), _Shamsi.GetDayOfMonth(toDate));
        }

        /// <summary>
        /// The Gregorian date as yyyy/mm/dd.
        /// </summary>
        public string ToGString()
        {
            // Under the invariant culture the '/' date separator stays '/', whatever the thread
            // culture.
            return toDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }
    }
}
