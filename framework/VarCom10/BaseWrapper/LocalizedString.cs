using System;

namespace BaseWrapper
{
	/// <summary>
	/// A text of a business object in the user's language (the program keeps one language).
	/// </summary>
	[Serializable]
	public class LocalizedString : IStoreValue, IDisposable
	{
		private string mText = "";

		public LocalizedString()
		{
		}

		public LocalizedString(LocalizedString other)
		{
			mText = other == null ? "" : other.mText;
		}

		public LocalizedString(string text)
		{
			mText = text ?? "";
		}

		/// <summary>The text (as GetString).</summary>
		public string op_Implicit()
		{
			return GetString();
		}

		public string GetString()
		{
			return mText;
		}

		public void SetString(string text)
		{
			mText = text ?? "";
		}

		public override string ToString()
		{
			return mText;
		}

		public string ToStoreText()
		{
			return mText;
		}

		public void FromStoreText(string text)
		{
			mText = text ?? "";
		}

		public void Dispose()
		{
		}
	}
}
