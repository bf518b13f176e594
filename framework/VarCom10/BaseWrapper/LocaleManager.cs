using System;
using System.Globalization;
using System.Linq;

namespace BaseWrapper
{
	/// <summary>
	/// The user's language: the stored language of the operating system's UI culture, else English, else the first.
	/// </summary>
	public class LocaleManager
	{
		private static LocaleManager mInstance;

		private LocaleManager()
		{
		}

		public static LocaleManager Instance()
		{
			if (mInstance == null)
				mInstance = new LocaleManager();
			return mInstance;
		}

		public Language GetCurrentLanguage()
		{
			var languages = Language.GetLanguages();
			string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant();
			return languages.FirstOrDefault(l => l.Code == code) ?? languages.FirstOrDefault(l => l.Code == "EN")
				?? languages.FirstOrDefault() ?? new Language();
		}
	}
}
