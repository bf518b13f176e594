using System;
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>Reads the dates typed in a view and writes dates as the views show them.</summary>
	public static class DateHelper
	{
		private static readonly string[] FORMATS = { "d.M.yyyy", "d.M.yy", "ddMMyyyy", "ddMMyy", "d.M.", "yyyy-MM-dd" };

		/// <summary>The date of the text (empty text: an empty date); a text that is no date is refused.</summary>
		public static VDate _GuessDate(string text)
		{
			DateTime date;
			if (string.IsNullOrWhiteSpace(text))
				return new VDate("");
			if (!DateTime.TryParseExact(text.Trim(), FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				throw new VException("DateHelper", "'" + text.Trim() + "' is not a valid date.", 1);
			return new VDate(date);
		}

		/// <summary>The date as the views show it (dd.MM.yyyy), empty for an empty date.</summary>
		public static string GetViewDate(VDate date)
		{
			return date == null || date.IsEmpty() ? "" : date.ToDateTime().ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
		}
	}
}
