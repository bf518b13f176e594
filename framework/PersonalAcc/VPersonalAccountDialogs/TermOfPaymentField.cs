/*
 * An edit for the code of a term of payment, with the term's description beside it. Leaving the
 * edit looks the code up among the stored terms and shows the term found, or clears both fields.
 * It raises OnChange only when the term differs from the one held before. SetTermOfPayment fills
 * the fields without raising OnChange.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// An edit field for the code of a term of payment; a code that names no term of the company clears it.
	/// </summary>
	public class TermOfPaymentField : UserControl
	{
		public TextBox CodeEdit = new TextBox();
		public Label DescriptionLabel = new Label();
		private TermOfPayment mTerm;
		/// <summary>
		/// True while SetTermOfPayment writes the fields, so the leave handler ignores that moment.
		/// </summary>
		private bool mFilling;

		public event EventHandler OnChange;

		public TermOfPaymentField()
		{
			CodeEdit.Location = new Point(0, 0);
			CodeEdit.Width = 60;
			DescriptionLabel.Location = new Point(66, 3);
			DescriptionLabel.AutoSize = true;
			CodeEdit.Leave += CodeEditLeave;
			Controls.Add(CodeEdit);
			Controls.Add(DescriptionLabel);
		}

		public Bitmap Bitmap { get; set; }
		public int MaxLength { get; set; }
		public bool Required { get; set; }
		public Color RequiredColor { get; set; }

		/// <summary>The shown term, or null.</summary>
		public TermOfPayment GetTermOfPayment()
		{
			return mTerm == null ? null : new TermOfPayment(mTerm);
		}

		public void SetTermOfPayment(TermOfPayment term)
		{
			mTerm = term == null ? null : new TermOfPayment(term);
			mFilling = true;
			try
			{
				CodeEdit.Text = mTerm == null ? "" : (string)mTerm.GetCode();
				DescriptionLabel.Text = mTerm == null ? "" : (string)mTerm.GetDescription();
			}
			finally
			{
				mFilling = false;
			}
		}

		private void CodeEditLeave(object sender, EventArgs e)
		{
			if (mFilling)
				return;
			string code = CodeEdit.Text.Trim();
			// Case-insensitive match on the trimmed code; Find(t => true) takes the first match,
			// or null when none matches.
			TermOfPayment found = BaseWrapper.ObjectStore.GetAll<TermOfPayment>(t => string.Equals(t.GetCode(), code, StringComparison.OrdinalIgnoreCase)).Find(t => true);
			// Terms are compared by store oid, so re-entering the current term's code, even in
			// another case, raises no OnChange.
			bool changed = (found == null ? "" : found.GetStoreOid()) != (mTerm == null ? "" : mTerm.GetStoreOid());
			SetTermOfPayment(found);
			if (changed && OnChange != null)
				OnChange(this, EventArgs.Empty);
		}
	}
}
