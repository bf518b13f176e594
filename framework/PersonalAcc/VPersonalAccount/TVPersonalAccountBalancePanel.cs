/*
 * Holds one payee account for a page: either a personal account or, once nominal accounts are
 * allowed, a nominal account, never both at once. A code edit and a read-only name field sit side
 * by side. Leaving the edit after a change, or pressing its button, runs the lookup, which needs a
 * state set through SetState first. The lookup tries personal accounts before nominal ones and
 * tells the state which kind it took.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using VNomledgerDialogs;
using VPersonalAccountDialogs;

namespace VPersonalAccount
{
	/// <summary>
	/// The payee account of a page: a personal account or (where the state allows it) a nominal account, typed by
	/// its code and looked up through the state's searches when the field is left (the personal accounts first),
	/// or chosen with the button; shows the account's name. The state is told of each account taken.
	/// </summary>
	public class TVPersonalAccountBalancePanel : UserControl
	{
		public TVEditPanel AccountEditPanel;
		public TVEdit AccountNamePanel;
		/// <summary>
		/// Lookups do nothing until this is set, and it must also be a VState, because Select casts
		/// it to reach the current company.
		/// </summary>
		private PersonalAccountBalanceStateInterface mState;
		private PersonalAccountShort mPersonalAccount;
		private NominalLedgerItemShort mNominalAccount;
		private bool mNominalAllowed;
		/// <summary>
		/// Both selection dialogs are built on first use and reused by later lookups.
		/// </summary>
		private TVSelectPersonalAccountForm mPersonalForm;
		private TVSelectAccountForm mNominalForm;

		public TVPersonalAccountBalancePanel()
		{
			AccountEditPanel = new TVEditPanel();
			AccountNamePanel = new TVEdit();
			AccountNamePanel.ReadOnly = true;
			AccountEditPanel.SetBounds(0, 0, 121, 21);
			AccountNamePanel.SetBounds(130, 0, 260, 21);
			// Leaving the edit runs a lookup only when its text changed, and passes showForced
			// false; the button always runs one with showForced true.
			AccountEditPanel.OnPanelExit += delegate(object sender) { if (AccountEditPanel.IsChanged()) Select(false); };
			AccountEditPanel.OnButtonClick += delegate(object sender) { Select(true); };
			Controls.AddRange(new Control[] { AccountEditPanel, AccountNamePanel });
			Height = 46;
		}

		/// <summary>
		/// The 0 properties place the code edit and the 1 properties place the name field.
		/// </summary>
		public int Left0 { get { return AccountEditPanel.Left; } set { AccountEditPanel.Left = value; } }
		public int Left1 { get { return AccountNamePanel.Left; } set { AccountNamePanel.Left = value; } }
		public int Left2 { get; set; }
		public int Left3 { get; set; }
		public int Top0 { get { return AccountEditPanel.Top; } set { AccountEditPanel.Top = value; } }
		public int Top1 { get { return AccountNamePanel.Top; } set { AccountNamePanel.Top = value; } }
		public int Top2 { get; set; }
		public int Top3 { get; set; }
		public int Width0 { get { return AccountEditPanel.Width; } set { AccountEditPanel.Width = value; } }
		public int Width1 { get { return AccountNamePanel.Width; } set { AccountNamePanel.Width = value; } }
		public int Width2 { get; set; }
		public int Width3 { get; set; }

		public void SetState(PersonalAccountBalanceStateInterface state)
		{
			mState = state;
		}

		/// <summary>Lets the panel take nominal accounts too.</summary>
		public void SetLedgerTypeNLAccount()
		{
			mNominalAllowed = true;
		}

		public PersonalAccountShort GetPersonalAccount()
		{
			return mPersonalAccount;
		}

		public NominalLedgerItemShort GetNominalAccount()
		{
			return mNominalAccount;
		}

		public void SetPersonalAccount(PersonalAccountShort account)
		{
			// A null or new account leaves no personal account. Taking a stored one clears the
			// nominal account, while null leaves the nominal account as it was.
			mPersonalAccount = account == null || account.IsNew() ? null : new PersonalAccountShort(account);
			if (mPersonalAccount != null)
				mNominalAccount = null;
			Show();
		}

		public void SetNominalAccount(NominalLedgerItemShort account)
		{
			// Only a stored nominal account is kept. Taking one clears the personal account, while
			// null or an unstored one leaves the personal account as it was.
			mNominalAccount = account == null || !account.IsStored() ? null : new NominalLedgerItemShort(account);
			if (mNominalAccount != null)
				mPersonalAccount = null;
			Show();
		}

		/// <summary>
		/// Hides Control.Show with new. It writes the held account into the two fields: code and
		/// short address for a personal account, code and description for a nominal one, and both
		/// empty when neither is held.
		/// </summary>
		private new void Show()
		{
			if (mPersonalAccount != null)
			{
				AccountEditPanel.Text = mPersonalAccount.GetCode();
				AccountNamePanel.Text = mPersonalAccount.GetShortAddress();
			}
			else if (mNominalAccount != null)
			{
				AccountEditPanel.Text = mNominalAccount.GetCode();
				AccountNamePanel.Text = mNominalAccount.GetDescription();
			}
			else
			{
				AccountEditPanel.Text = "";
				AccountNamePanel.Text = "";
			}
		}

		private void Select(bool showForced)
		{
			if (mState == null)
				return;
			string code = AccountEditPanel.Text.Trim();
			if (mPersonalForm == null)
				mPersonalForm = new TVSelectPersonalAccountForm();
			CompanyShort company = ((VState)mState).GetDocumentController().GetCurrentCompany();
			// A case-insensitive prefix check over the company's customers and suppliers. For
			// example, code "10" matches an account "1002", and an empty code matches any account.
			// With no company nothing is found.
			bool personalFound = company != null && PersonalAccountShort.GetPersonalAccounts(new ObjectID(company.ObjectID), true, true)
				.Exists(a => ((string)a.GetCode()).StartsWith(code, StringComparison.OrdinalIgnoreCase));
			using (var filter = new PersonalAccountFilter())
			{
				filter.SetCode(new VString(code));
				filter.SetCompany(company);
				filter.SetPersonalAccountType(PersonalAccountTypeEnum.PERSONAL_ACCOUNT_TYPE_ALL);
				// The personal search runs when a match exists or nominal accounts are not
				// allowed. Its dialog is forced only when the button was used and no nominal
				// search follows. An OK without a selection falls through to the nominal search.
				if ((personalFound || !mNominalAllowed) && mState.SelectPersonalAccount(mPersonalForm, filter, showForced && !mNominalAllowed) == DialogResult.OK
					&& mPersonalForm.GetSelectedAccount() != null)
				{
					SetPersonalAccount(mPersonalForm.GetSelectedAccount());
					mState.AccountChanged(mPersonalAccount.GetShortAddress(), true);
					return;
				}
			}
			// The nominal search needs both the permission and the state's HasNominal; its dialog
			// is forced by the button alone.
			if (mNominalAllowed && mState.HasNominal())
			{
				if (mNominalForm == null)
					mNominalForm = new TVSelectAccountForm();
				if (mState.SelectNominalAccount(mNominalForm, code, showForced) == DialogResult.OK && mNominalForm.GetSelectedAccount() != null)
				{
					SetNominalAccount(mNominalForm.GetSelectedAccount());
					// The flag passed to AccountChanged is true for a personal account and false
					// for a nominal one.
					mState.AccountChanged(mNominalAccount.GetDescription(), false);
					return;
				}
			}
			// Nothing was taken, so the fields are rewritten from the accounts already held and
			// the typed text is discarded.
			Show();
		}
	}
}
