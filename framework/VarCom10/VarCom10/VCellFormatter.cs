using System;
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Shows a grid cell's value as text and reads an edited text back (the plain text formatter); a state hands
	/// one out per cell (GridGetCellFormatter).
	/// </summary>
	public class VCellFormatter
	{
		private bool mInputRequired;

		public VCellFormatter()
		{
		}

		public void SetInputRequired(bool required)
		{
			mInputRequired = required;
		}

		public bool IsInputRequired()
		{
			return mInputRequired;
		}

		/// <summary>True when the cell shows a check box.</summary>
		public virtual bool IsCheckBox()
		{
			return false;
		}

		/// <summary>True when the cell offers a detail button (the state's GridDetailInvoked).</summary>
		public virtual bool HasDetailButton()
		{
			return false;
		}

		/// <summary>The text shown for a value.</summary>
		public virtual string Format(object value)
		{
			return VGrid.ValueToString(value);
		}

		/// <summary>The value an edited text stands for.</summary>
		public virtual object Parse(string text)
		{
			return text ?? "";
		}

		/// <summary>True when an edited text is acceptable.</summary>
		public virtual bool IsValidText(string text)
		{
			return !mInputRequired || !string.IsNullOrEmpty(text);
		}
	}
}
