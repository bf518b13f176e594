using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A text field; a required one shows RequiredColor while it is empty.
	/// </summary>
	public class TVEdit : TextBox
	{
		private bool mRequired;
		private Color mRequiredColor = RequiredField.DefaultColor;

		public TVEdit()
		{
		}

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; ShowRequired(); }
		}

		public Color RequiredColor
		{
			get { return mRequiredColor; }
			set { mRequiredColor = value; ShowRequired(); }
		}

		/// <summary>True when the field must be filled and is empty.</summary>
		public bool IsRequiredMissing()
		{
			return mRequired && !ReadOnly && Text.Trim().Length == 0;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			ShowRequired();
		}

		private void ShowRequired()
		{
			BackColor = RequiredField.BackColorOf(mRequired && Enabled && !ReadOnly, Text.Length == 0, mRequiredColor, SystemColors.Window);
		}
	}
}
