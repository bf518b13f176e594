using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A date field (dd.MM.yyyy; ddMMyyyy digits are taken too); a required one shows RequiredColor while
	/// empty. IsChanged tells whether the user changed it since it was last set.
	/// </summary>
	public class TVDateField : TextBox
	{
		private bool mRequired;
		private Color mRequiredColor = RequiredField.DefaultColor;
		private bool mChanged;
		private bool mSetting;

		public TVDateField()
		{
			VEmptyDateAllowed = true;
		}

		public bool VEmptyDateAllowed { get; set; }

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

		/// <summary>The date shown (empty VDate when the field is empty or holds no date).</summary>
		public VDate GetVDate()
		{
			return VGrid.ValueToVDate(Text);
		}

		/// <summary>The date shown as a DateTime (DateTime.MinValue when empty).</summary>
		public DateTime GetDate()
		{
			return GetVDate().ToDateTime();
		}

		public void SetDate(VDate date)
		{
			SetText(date == null || date.IsEmpty() ? "" : date.ToDateTime().ToString(VGrid.DateFormat));
		}

		public void SetDate(DateTime date)
		{
			SetText(date == DateTime.MinValue ? "" : date.ToString(VGrid.DateFormat));
		}

		/// <summary>The date as text (yyyy-MM-dd), empty when none is entered.</summary>
		public string GetDateString()
		{
			VDate date = GetVDate();
			return date.IsEmpty() ? "" : date.ToIdl();
		}

		public bool IsChanged()
		{
			return mChanged;
		}

		public void SetChanged(bool changed)
		{
			mChanged = changed;
		}

		public bool IsRequiredMissing()
		{
			return mRequired && !ReadOnly && GetVDate().IsEmpty();
		}

		private void SetText(string text)
		{
			mSetting = true;
			try
			{
				Text = text;
				mChanged = false;
			}
			finally
			{
				mSetting = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!mSetting)
				mChanged = true;
			ShowRequired();
			base.OnTextChanged(e);
		}

		/// <summary>On leaving, a typed date is shown in the date format.</summary>
		protected override void OnLeave(EventArgs e)
		{
			VDate date = GetVDate();
			if (!date.IsEmpty())
			{
				string text = date.ToDateTime().ToString(VGrid.DateFormat);
				if (text != Text)
				{
					bool changed = mChanged;
					SetText(text);
					mChanged = changed;
				}
			}
			base.OnLeave(e);
		}

		private void ShowRequired()
		{
			BackColor = RequiredField.BackColorOf(mRequired && Enabled && !ReadOnly, Text.Length == 0, mRequiredColor, SystemColors.Window);
		}
	}
}
