/*
 * Keeps a foreign amount, its currency, a conversion rate and the derived base amount on one row
 * of text boxes. Leaving the amount or the rate box recomputes the base amount from the parsed
 * amount and the current rate, rounded by the base currency. Changes go out to an optional state
 * object: a new foreign amount only when the amount box is left, and a new currency when the
 * selection changes. mFilling silences that currency notice while code sets the selection. Text
 * boxes are read with the current culture, and unreadable text counts as zero.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;

namespace NomledgerComponents
{
	/// <summary>
	/// Shows a foreign amount with its currency, the conversion rate and the base amount. The base amount
	/// follows the foreign amount and the rate (inverse: base = foreign / rate, else base = foreign x rate);
	/// the state that holds it hears of a changed currency or amount.
	/// </summary>
	public class TVForeignAmountRateBaseAmountPanel : UserControl
	{
		public TextBox AmountEdit = new TextBox();
		public ComboBox CurrencyComboBox = new ComboBox();
		public Label RateLabel = new Label();
		public TextBox RateEdit = new TextBox();
		public Label BaseCurrencyAmountLabel = new Label();
		public TextBox BaseAmountEdit = new TextBox();
		public Label BaseCurrencyText = new Label();
		/// <summary>
		/// The combo box lists the strings of this list in order, so a combo index is also an index
		/// into this list.
		/// </summary>
		private CurrencyStringList mCurrencies = new CurrencyStringList();
		private VCurrency mBaseCurrency = new VCurrency();
		/// <summary>
		/// This rate is the stored one. GetConversionRate overrides its value with the rate box
		/// whenever the box holds a readable, non-zero number.
		/// </summary>
		private ConversionRate mRate = new ConversionRate();
		/// <summary>
		/// The state may be null, in which case edits update only the panel itself.
		/// </summary>
		private ForeignAmountRateBaseAmountStateInterface mState;
		/// <summary>
		/// True only while SetEnteredCurrency changes the selection, so that CurrencyChanged does
		/// not report a change made by code.
		/// </summary>
		private bool mFilling;

		public TVForeignAmountRateBaseAmountPanel()
		{
			AmountEdit.Location = new System.Drawing.Point(0, 0);
			CurrencyComboBox.Location = new System.Drawing.Point(110, 0);
			CurrencyComboBox.Width = 60;
			CurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			RateLabel.Location = new System.Drawing.Point(176, 3);
			RateLabel.Text = "Rate";
			RateLabel.AutoSize = true;
			RateEdit.Location = new System.Drawing.Point(210, 0);
			BaseCurrencyAmountLabel.Location = new System.Drawing.Point(316, 3);
			BaseCurrencyAmountLabel.AutoSize = true;
			BaseAmountEdit.Location = new System.Drawing.Point(350, 0);
			BaseAmountEdit.ReadOnly = true;
			BaseCurrencyText.Location = new System.Drawing.Point(456, 3);
			BaseCurrencyText.AutoSize = true;
			Controls.AddRange(new Control[] { AmountEdit, CurrencyComboBox, RateLabel, RateEdit, BaseCurrencyAmountLabel, BaseAmountEdit, BaseCurrencyText });
			// Both boxes share one handler, so leaving either recomputes the base amount. The
			// handler tells apart which box was left through the sender.
			AmountEdit.Leave += AmountLeave;
			RateEdit.Leave += AmountLeave;
			CurrencyComboBox.SelectedIndexChanged += CurrencyChanged;
			FillCurrencies();
		}

		public int Left0 { get; set; }
		public int Left1 { get; set; }
		public int Left2 { get; set; }
		public int Left3 { get; set; }
		public int Width0 { get; set; }
		public int Width1 { get; set; }
		public int Width2 { get; set; }
		public int Width3 { get; set; }

		public bool HideBaseCurrencyLabel
		{
			get { return !BaseCurrencyAmountLabel.Visible; }
			set { BaseCurrencyAmountLabel.Visible = !value; }
		}

		/// <summary>Whether the rate converts inversely (base = foreign / rate).</summary>
		public bool IsInverseRate
		{
			get { return mRate.IsInverseRate(); }
			set { mRate.SetIsInverseRate(value); }
		}

		public void SetState(ForeignAmountRateBaseAmountStateInterface state)
		{
			mState = state;
		}

		public TextBox GetBaseAmountEdit() { return BaseAmountEdit; }
		public Label GetBaseCurrencyAmountLabel() { return BaseCurrencyAmountLabel; }
		public Label GetBaseCurrencyText() { return BaseCurrencyText; }
		public TextBox GetRateEdit() { return RateEdit; }
		public Label GetRateLabel() { return RateLabel; }

		public void SetForeignCurrencies(CurrencyStringList currencies)
		{
			// A null list becomes an empty one, which leaves the combo box with no entries.
			mCurrencies = currencies ?? new CurrencyStringList();
			FillCurrencies();
		}

		public void Reload()
		{
			FillCurrencies();
		}

		public void DeleteForeignCurrency()
		{
			// Clearing the selection makes GetEnteredCurrency fall back to the base currency. It
			// also raises SelectedIndexChanged, which reaches the state as a currency change.
			CurrencyComboBox.SelectedIndex = -1;
		}

		public void EnableCurrencySelection(bool enable) { CurrencyComboBox.Enabled = enable; }
		public void EnableRateChange(bool enable) { RateEdit.ReadOnly = !enable; }

		public void SetEnabled(bool enable)
		{
			AmountEdit.ReadOnly = !enable;
			CurrencyComboBox.Enabled = enable;
			RateEdit.ReadOnly = !enable;
		}

		public void SetBaseCurrency(VCurrency currency)
		{
			// A null currency gives an empty VCurrency, whose Code then shows as the base-currency
			// text.
			mBaseCurrency = currency == null ? new VCurrency() : new VCurrency(currency);
			BaseCurrencyText.Text = mBaseCurrency.Code;
		}

		/// <summary>
		/// Returns a new VCurrency built from the selected list entry. It falls back to one built
		/// from the base currency when nothing is selected or the lookup returns null.
		/// </summary>
		public VCurrency GetEnteredCurrency()
		{
			int index = CurrencyComboBox.SelectedIndex;
			VCurrency currency = index < 0 ? null : mCurrencies.GetObject(ref index);
			return currency == null ? new VCurrency(mBaseCurrency) : new VCurrency(currency);
		}

		public void SetEnteredCurrency(VCurrency currency)
		{
			mFilling = true;
			try
			{
				// The index comes from the list's oid lookup, and a null currency clears the
				// selection. The try/finally resets mFilling even if setting the index throws.
				CurrencyComboBox.SelectedIndex = currency == null ? -1 : mCurrencies.GetIndexByOid(currency.ObjectID);
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>
		/// The box value wins only if it parses and is non-zero. For example, empty text, letters
		/// or "0" all leave the stored rate's value in place.
		/// </summary>
		public ConversionRate GetConversionRate()
		{
			ConversionRate rate = new ConversionRate(mRate);
			decimal value;
			if (decimal.TryParse(RateEdit.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && value != 0m)
				rate.SetRate(new VFixed(value));
			return rate;
		}

		public void SetConversionRate(ConversionRate rate)
		{
			mRate = new ConversionRate(rate);
			// The rate box shows the rate in the current culture's format, so GetConversionRate
			// can parse it back with the same culture.
			RateEdit.Text = mRate.GetRate().ToDecimal().ToString(CultureInfo.CurrentCulture);
		}

		public void SetAmount(VFixed amount)
		{
			// N2 always shows two decimals with group separators. For example, 1234.5 shows as
			// "1,234.50" in an English culture, and a null amount leaves the box empty.
			AmountEdit.Text = amount == null ? "" : amount.ToDecimal().ToString("N2", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The value comes back through the ref parameter as a new VFixed. Unparsable text yields
		/// zero rather than an error.
		/// </summary>
		public void GetAmount(ref VFixed amount)
		{
			amount = new VFixed(Parse(AmountEdit.Text));
		}

		public void SetBaseAmount(VFixed amount)
		{
			BaseAmountEdit.Text = amount == null ? "" : amount.ToDecimal().ToString("N2", CultureInfo.CurrentCulture);
		}

		public void GetBaseAmount(ref VFixed amount)
		{
			amount = new VFixed(Parse(BaseAmountEdit.Text));
		}

		private static decimal Parse(string text)
		{
			decimal value;
			// NumberStyles.Number accepts signs, group separators and a decimal point in the
			// current culture. Anything else gives 0m.
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
		}

		private void FillCurrencies()
		{
			// The list is rebuilt from scratch. Clearing the items can drop the current selection.
			CurrencyComboBox.Items.Clear();
			CurrencyComboBox.Items.AddRange(mCurrencies.Strings.ToArray());
		}

		private void AmountLeave(object sender, EventArgs e)
		{
			decimal foreign = Parse(AmountEdit.Text);
			ConversionRate rate = GetConversionRate();
			// The base amount is converted through the rate and then rounded by the base currency
			// before it is shown.
			SetBaseAmount(new VFixed(mBaseCurrency.RoundAmount(rate.ToBase(foreign))));
			// Leaving the rate box updates only the base amount; the state hears only of foreign
			// amounts.
			if (mState != null && sender == AmountEdit)
				mState.ForeignAmountChanged(new VFixed(foreign));
		}

		private void CurrencyChanged(object sender, EventArgs e)
		{
			if (!mFilling && mState != null)
				mState.ForeignCurrencyChanged(GetEnteredCurrency());
		}
	}
}
