/*
 * Shows a posting's debit, credit and out-of-balance sums, plus a journal number, as four rows of
 * label pairs. A caption sits on the left and a right-aligned value column of ChildWidth sits on
 * the right. OnLayout places the labels, telling captions from values by a boolean Tag.
 * SetTransactionSumData keeps its own TransactionSumData rebuilt from the given totals, so that
 * LocaleChanged can format the same sums again later.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FrameworkWrapper;

namespace NomledgerComponents
{
	/// <summary>
	/// Shows a posting's debit sum, credit sum and out of balance (red while the lines don't balance), and
	/// optionally its journal number.
	/// </summary>
	public class TVTransactionSumPanel : UserControl
	{
		public Label DebitLabel;
		public Label CreditLabel;
		public Label OutOfBalanceLabel;
		public Label JournalNumberLabel;
		public Label DebitSumLabel;
		public Label CreditSumLabel;
		public Label OutOfBalanceSumLabel;
		public Label JournalNumberValueLabel;
		/// <summary>
		/// This is the width of the value column; the caption column takes the rest of the panel.
		/// </summary>
		private int mChildWidth = 100;
		private TransactionSumData mData;
		private bool mShowCurrency;

		public TVTransactionSumPanel()
		{
			// Rows are 22 pixels apart from a top of 8: debit at 8, credit at 30, out of balance
			// at 52 and journal number at 74.
			DebitLabel = NewLabel("Debit", 0, false);
			DebitSumLabel = NewLabel("", 0, true);
			CreditLabel = NewLabel("Credit", 1, false);
			CreditSumLabel = NewLabel("", 1, true);
			OutOfBalanceLabel = NewLabel("Out of balance", 2, false);
			OutOfBalanceSumLabel = NewLabel("", 2, true);
			JournalNumberLabel = NewLabel("Journal No.", 3, false);
			JournalNumberValueLabel = NewLabel("", 3, true);
		}

		/// <summary>The width of the value column.</summary>
		public int ChildWidth
		{
			get { return mChildWidth; }
			// PerformLayout re-runs OnLayout so a new width takes effect at once.
			set { mChildWidth = value; PerformLayout(); }
		}

		private Label NewLabel(string text, int row, bool value)
		{
			Label label = new Label();
			label.Text = text;
			label.AutoSize = false;
			label.TextAlign = value ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			label.Top = 8 + row * 22;
			label.Height = 20;
			// OnLayout reads this Tag back as a bool, so every control added to the panel must
			// carry one.
			label.Tag = value;
			Controls.Add(label);
			return label;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Adding the first label can trigger layout before DebitLabel is assigned, so layout
			// waits until construction has started storing the labels.
			if (DebitLabel == null)
				return;
			foreach (Control c in Controls)
			{
				bool value = (bool)c.Tag;
				// For example, with a 300-pixel panel and ChildWidth 100, values are 100 wide at
				// left 196, and captions are 188 wide at left 4. The Max calls stop a narrow panel
				// from producing negative sizes.
				c.Width = value ? mChildWidth : Math.Max(10, Width - mChildWidth - 12);
				c.Left = value ? Math.Max(0, Width - mChildWidth - 4) : 4;
			}
		}

		public void SetJournalNumberVisible(bool visible)
		{
			JournalNumberLabel.Visible = visible;
			JournalNumberValueLabel.Visible = visible;
		}

		public void SetJournalNumber(string journalNumber)
		{
			JournalNumberValueLabel.Text = journalNumber;
		}

		/// <summary>Shows the totals of the data (empty fields for data without totals).</summary>
		public void SetTransactionSumData(TransactionSumData data, bool showCurrency)
		{
			SumTotals totals = data == null ? null : data.GetTotals();
			// Only the totals and base totals are kept, in a new TransactionSumData, which is what
			// LocaleChanged redisplays.
			mData = data == null ? null : new TransactionSumData(totals, data.GetBaseTotals());
			mShowCurrency = showCurrency;
			if (totals == null)
			{
				// Missing totals blank the three sums but leave the journal number and the
				// out-of-balance colour as they were.
				DebitSumLabel.Text = CreditSumLabel.Text = OutOfBalanceSumLabel.Text = "";
				return;
			}
			DebitSumLabel.Text = Format((decimal)totals.mDebitSum, totals.mCurrency, showCurrency);
			CreditSumLabel.Text = Format((decimal)totals.mCreditSum, totals.mCurrency, showCurrency);
			OutOfBalanceSumLabel.Text = Format((decimal)totals.mOutOfBalanceSum, totals.mCurrency, showCurrency);
			// Any non-zero difference, positive or negative, turns the value red.
			OutOfBalanceSumLabel.ForeColor = (decimal)totals.mOutOfBalanceSum == 0m ? SystemColors.ControlText : Color.Red;
		}

		/// <summary>Formats the shown sums again in the new culture.</summary>
		public void LocaleChanged()
		{
			if (mData != null)
				SetTransactionSumData(mData, mShowCurrency);
		}

		private static string Format(decimal amount, VCurrency currency, bool showCurrency)
		{
			// The number of places is the negated DecimalPlaces, floored at zero; for example, a
			// DecimalPlaces of -2 gives "N2". With no currency, two places are used.
			int places = currency == null ? 2 : Math.Max(0, -currency.DecimalPlaces);
			string text = amount.ToString("N" + places, CultureInfo.CurrentCulture);
			// The currency code is appended only when both the caller asks for it and a currency
			// exists.
			return showCurrency && currency != null ? text + " " + currency.Code : text;
		}
	}
}
