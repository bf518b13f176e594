using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// The languages of the store, by name (a combo box of languages).
	/// </summary>
	public class LanguageStringList : VNewObjectStringList<Language>
	{
		public LanguageStringList() : base(language => language.ObjectID)
		{
			foreach (Language language in Language.GetLanguages())
				AddItem(language.Name, language);
		}
	}
}
