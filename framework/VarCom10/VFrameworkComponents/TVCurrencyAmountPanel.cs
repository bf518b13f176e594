/*
 * A panel of three labels that shows a caption, or else an amount with its currency code. The
 * amount label fills the panel and the currency label takes 36 pixels on the right.
 * SetCurrencyAmount blanks the caption. Setting a caption blanks the amount texts but leaves
 * mAmount, so GetAmount still returns the amount set last.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;

namespace VFrameworkComponents
{
	/// <summary>
	/// Shows an amount with its currency code (and a caption), in a frame when asked.
	/// </summary>
	public class TVCurrencyAmountPanel : UserControl
	{
		private readonly Label mCaptionLabel = new Label();
		private readonly Label mAmountLabel = new Label();
		private readonly Label mCurrencyLabel = new Label();
		private decimal mAmount;

		public TVCurrencyAmountPanel()
		{
			mCaptionLabel.AutoSize = true;
			mCaptionLabel.Location = new System.Drawing.Point(2, 3);
			mAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			mAmountLabel.Location = new System.Drawing.Point(2, 3);
			mAmountLabel.Size = new System.Drawing.Size(100, 16);
			mAmountLabel.Dock = DockStyle.Fill;
			mCurrencyLabel.Dock = DockStyle.Right;
			mCurrencyLabel.Width = 36;
			Controls.Add(mAmountLabel);
			Controls.Add(mCurrencyLabel);
			Controls.Add(mCaptionLabel);
		}

		public byte LeftBorder { get; set; }
		public byte TopBorder { get; set; }
		public byte RightBorder { get; set; }
		public byte BottomBorder { get; set; }
		public bool ShouldTranslate { get; set; }

		public bool ShowBorderFrame
		{
			get { return BorderStyle != BorderStyle.None; }
			set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}

		/// <summary>A caption shown instead of the amount (empty: the amount is shown).</summary>
		public string Caption
		{
			get { return mCaptionLabel.Text; }
			set
			{
				mCaptionLabel.Text = value ?? "";
				// A visible caption or exactly "" clears the amount; null or a caption of blanks
				// only leaves the amount as shown.
				if (mCaptionLabel.Text.Trim().Length != 0 || value == "")
				{
					mAmountLabel.Text = "";
					mCurrencyLabel.Text = "";
				}
			}
		}

		public void SetCaption(string caption)
		{
			Caption = caption;
		}

		/// <summary>Shows the amount rounded to the currency's decimals, with its code.</summary>
		public void SetCurrencyAmount(VCurrency currency, VFixed amount)
		{
			mCaptionLabel.Text = "";
			// A null amount counts as 0.
			mAmount = amount == null ? 0m : amount.ToDecimal();
			// mAmount keeps the value as given; only the displayed figure goes through
			// currency.Format.
			decimal shown = currency == null ? mAmount : currency.Format(mAmount);
			mAmountLabel.Text = shown.ToString("N", CultureInfo.CurrentCulture);
			if (currency != null)
				mAmountLabel.Text = shown.ToString("N" + Math.Max(0, -currency.DecimalPlaces), CultureInfo.CurrentCulture);
			mCurrencyLabel.Text = currency == null ? "" : currency.Code;
		}

		/// <summary>The amount last shown.</summary>
		public VFixed GetAmount()
		{
			// A new VFixed on each call, built from the unformatted mAmount.
			return new VFixed(mAmount);
		}
	}
}
