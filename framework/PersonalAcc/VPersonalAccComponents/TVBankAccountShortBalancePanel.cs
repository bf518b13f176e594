/*
 * Shows a company bank account as three fields: an editable code with a button, a read-only short
 * name and a read-only currency with balance. Leaving the code field after a change, or clicking
 * its button, runs Select, which hands the lookup to the state's SelectBankAccount using one
 * selection form created on first use. When the result is OK, the chosen account is shown and
 * saving is enabled if the state is also a VState. Any other result restores the account held
 * before. SetState must be called first, since without a state Select does nothing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using PersonalAccWrapper;
using VarCom10;
using VPersonalAccountDialogs;

namespace VPersonalAccComponents
{
	/// <summary>
	/// A company bank account on a page: its code (typed and looked up through the state's search when the field
	/// is left, or chosen with the button), its name, and its balance with the currency. Taking another account
	/// changes the page.
	/// </summary>
	public class TVBankAccountShortBalancePanel : UserControl
	{
		public TVEditPanel AccountEditPanel;
		public TVEdit AccountShortnamePanel;
		public TVEdit BalanceCurrencyAmountPanel;
		private BankAccountShortBalanceStateInterface mState;
		private BankAccountShort mBankAccount;
		private TVSelectBankAccountShortForm mSelectForm;

		public TVBankAccountShortBalancePanel()
		{
			AccountEditPanel = new TVEditPanel();
			AccountShortnamePanel = new TVEdit();
			BalanceCurrencyAmountPanel = new TVEdit();
			AccountShortnamePanel.ReadOnly = true;
			BalanceCurrencyAmountPanel.ReadOnly = true;
			AccountEditPanel.SetBounds(0, 0, 121, 21);
			AccountShortnamePanel.SetBounds(130, 0, 143, 21);
			BalanceCurrencyAmountPanel.SetBounds(280, 0, 140, 21);
			// Runs only when the code was changed, so tabbing through the field starts no lookup;
			// the exit passes false and the button passes true, and the state's SelectBankAccount
			// decides what each means.
			AccountEditPanel.OnPanelExit += delegate(object sender) { if (AccountEditPanel.IsChanged()) Select(false); };
			AccountEditPanel.OnButtonClick += delegate(object sender) { Select(true); };
			Controls.AddRange(new Control[] { AccountEditPanel, AccountShortnamePanel, BalanceCurrencyAmountPanel });
			Height = 23;
		}

		public int Left0 { get { return AccountEditPanel.Left; } set { AccountEditPanel.Left = value; } }
		public int Left1 { get { return AccountShortnamePanel.Left; } set { AccountShortnamePanel.Left = value; } }
		public int Left2 { get { return BalanceCurrencyAmountPanel.Left; } set { BalanceCurrencyAmountPanel.Left = value; } }
		/// <summary>
		/// Left3, Width2 and Width3 are plain stored values and are tied to no control, unlike the
		/// other layout properties.
		/// </summary>
		public int Left3 { get; set; }
		public int Width0 { get { return AccountEditPanel.Width; } set { AccountEditPanel.Width = value; } }
		public int Width1 { get { return AccountShortnamePanel.Width; } set { AccountShortnamePanel.Width = value; } }
		public int Width2 { get; set; }
		public int Width2a { get { return BalanceCurrencyAmountPanel.Width; } set { BalanceCurrencyAmountPanel.Width = value; } }
		public int Width3 { get; set; }

		public bool Required
		{
			get { return AccountEditPanel.Required; }
			set { AccountEditPanel.Required = value; }
		}

		public TVEditPanel GetAccountEditPanel()
		{
			return AccountEditPanel;
		}

		public void SetState(BankAccountShortBalanceStateInterface state)
		{
			mState = state;
		}

		/// <summary>The account shown, or null.</summary>
		public BankAccountShort GetBankAccount()
		{
			return mBankAccount;
		}

		public void SetBankAccount(BankAccountShort account)
		{
			// A null or new account (IsNew) is held as null, so GetBankAccount then returns null
			// and all three fields are emptied.
			mBankAccount = account == null || account.IsNew() ? null : new BankAccountShort(account);
			AccountEditPanel.Text = mBankAccount == null ? "" : mBankAccount.Code;
			AccountShortnamePanel.Text = mBankAccount == null ? "" : mBankAccount.ShortName;
			// Invariant N2 formatting, so a balance of 1234.5 in "EUR" shows as "EUR 1,234.50"
			// whatever the user's locale.
			BalanceCurrencyAmountPanel.Text = mBankAccount == null ? "" : mBankAccount.Currency.Code + " " + mBankAccount.Balance.ToString("N2", CultureInfo.InvariantCulture);
		}

		private void Select(bool showForced)
		{
			if (mState == null)
				return;
			// Created once and then reused for every later selection from this panel.
			if (mSelectForm == null)
				mSelectForm = new TVSelectBankAccountShortForm();
			if (mState.SelectBankAccount(mSelectForm, AccountEditPanel.Text, showForced) != DialogResult.OK)
			{
				// Shows the account held before again, which undoes whatever was typed into the
				// code field.
				SetBankAccount(mBankAccount);
				return;
			}
			// If the form returns null or a new account, SetBankAccount clears the panel.
			SetBankAccount(mSelectForm.GetSelectedAccount());
			// Only states that are also a VState get their save enabled; other states are left
			// unchanged.
			VState state = mState as VState;
			if (state != null)
				state.EnableSave();
		}
	}
}
