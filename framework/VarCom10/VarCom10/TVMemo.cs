using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A text field of several lines; a required one shows RequiredColor while it is empty.
	/// </summary>
	public class TVMemo : TextBox
	{
		private bool mRequired;
		private Color mRequiredColor = RequiredField.DefaultColor;

		public TVMemo()
		{
			Multiline = true;
		}

		/// <summary>The most lines the memo takes (0 = no limit).</summary>
		public int MaxLines { get; set; }

		public bool UseMaxDBSize { get; set; }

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

		public bool IsRequiredMissing()
		{
			return mRequired && !ReadOnly && Text.Trim().Length == 0;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && MaxLines > 0 && Lines.Length >= MaxLines)
				e.Handled = true;
			base.OnKeyPress(e);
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
