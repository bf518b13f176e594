using System;
using System.Globalization;

namespace VCostingHelper
{
    /// <summary>
    /// Conversions of grid cell values (texts in the user's culture) to numbers and dates and back; an empty or
    /// unreadable value gives 0 or DateTime.MinValue.
    /// </summary>
    public static class MAStringHelper
    {
        public static int ToInt(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static decimal ToDecimal(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString().Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0m;
        }

        public static double ToDouble(decimal value)
        {
            return (double)value;
        }

        public static DateTime ToDateTime(object value)
        {
            if (value is DateTime)
                return (DateTime)value;
            DateTime result;
            return value != null && DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
        }

        public static string ToString(int value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
