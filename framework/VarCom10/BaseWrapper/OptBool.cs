using System;

namespace BaseWrapper
{
	/// <summary>
	/// An optional yes/no: unset until a value is assigned.
	/// </summary>
	[Serializable]
	public class OptBool : IStoreValue, IDisposable
	{
		private bool mSet;
		private bool mValue;

		public OptBool()
		{
		}

		public OptBool(bool value)
		{
			op_Assign(value);
		}

		public bool IsSet()
		{
			return mSet;
		}

		public void Clear()
		{
			mSet = false;
			mValue = false;
		}

		public void op_Assign(bool value)
		{
			mSet = true;
			mValue = value;
		}

		/// <summary>The value; an unset OptBool is an internal error.</summary>
		public static explicit operator bool(OptBool value)
		{
			if (ReferenceEquals(value, null) || !value.mSet)
				throw new InternalException("OptBool: value not set");
			return value.mValue;
		}

		public string ToStoreText()
		{
			return mSet ? (mValue ? "1" : "0") : "";
		}

		public void FromStoreText(string text)
		{
			mSet = !string.IsNullOrEmpty(text);
			mValue = text == "1";
		}

		public void Dispose()
		{
		}
	}
}
