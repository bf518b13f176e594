/*
 * Shows and edits the bank accounts of a payment session as rows of a grid, inside a detail state.
 * The constructor reads the controller's payment base type to pick one mode-of-payment string list
 * and to show or hide the currency, balance and maximum total columns. FillData writes the
 * selected bank account's fields into the grid row at mPos, labels its mode of payment with the
 * list chosen in the constructor, and then calls FillBalanceGrid to recompute the balance.
 * Entering a code in the BAN column opens an account picker, stores the chosen account and refills
 * the row. Any accepted edit goes through EnableSave, which also tells the controller to ask about
 * reassigning bank accounts.
 */
namespace VPayment {
	using global::System.Diagnostics;
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;

	using global::Nomledger;
	using global::CashbookWrapper;
	using global::BaseWrapper;
	using global::NomledgerWrapper;
	using global::FrameworkWrapper;
	using global::VarCom10;
	using global::PersonalAccWrapper;
	using global::VPersonalAccount;
	using global::VCashbookStringLists;

	public partial class PaymentSessionBankAccountListState {
		public static String STATE_ID = "PaymentSessionBankAccountListState";

		private bool mIsEditable;
		private global::VFrameworkDialogs.TVSearchBankDialog mSearchBankDialog;
		private GeneratePaymentModeOfPaymentStringList mGeneratePaymentModeOfPaymentStringList;
		private GenerateRePaymentModeOfPaymentStringList mGenerateRePaymentModeOfPaymentStringList;
		private DirectDebitModeOfPaymentStringList mDirectDebitModeOfPaymentStringList;
		private BillModeOfPaymentStringList mBillModeOfPaymentStringList;
		private global::VPersonalAccountDialogs.TVSelectBankAccountShortForm mSelectBankAccountForm;
		private global::FrameworkStringLists.CurrencyStringList mCurrencyStringList;

		private GeneratePaymentController mController;
		private FinancialYear mFinancialYear;

		public PaymentSessionBankAccountListState(TVPaymentSessionBankAccountListFrame frame, GeneratePaymentController controller, VPersonalAccComponents.VListStateInDetailStateParentInterface<GeneratePaymentSession> parent) :

			base(frame, controller, parent) {
			mIsEditable = true;
			mSearchBankDialog = null;
			mGeneratePaymentModeOfPaymentStringList = null;
			mGenerateRePaymentModeOfPaymentStringList = null;
			mDirectDebitModeOfPaymentStringList = null;
			mBillModeOfPaymentStringList = null;
			mSelectBankAccountForm = null;
			// ctor body
			mController = controller;
			mFinancialYear = new FinancialYear();

			// If any setup step throws, the base is disposed before the exception is rethrown, so
			// a half-built state does not keep its base resources.
			try {
				// The search dialog is only built here when translations are being written;
				// otherwise GetSearchBankDialog builds it on first use.
				if(this.IsWritingTranslation()) {
					this.mSearchBankDialog = new global::VFrameworkDialogs.TVSearchBankDialog();
				}

				// Bankgiro and payment import use the generate-payment list, plusgiro the
				// repayment list, IBAN the direct debit list, and autogiro and carnet the bill
				// list. Any other type leaves all four lists null. FillData repeats this mapping
				// when it labels the TYPE cell, so the two chains must change together.
				if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro || mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport) {
					mGeneratePaymentModeOfPaymentStringList = new GeneratePaymentModeOfPaymentStringList();
					GetTranslator().Register(mGeneratePaymentModeOfPaymentStringList, "GeneratePaymentModeOfPaymentStrings");
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro) {
					mGenerateRePaymentModeOfPaymentStringList = new GenerateRePaymentModeOfPaymentStringList();
					GetTranslator().Register(mGenerateRePaymentModeOfPaymentStringList, "GenerateRePaymentModeOfPaymentStrings");
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban) {
					mDirectDebitModeOfPaymentStringList = new DirectDebitModeOfPaymentStringList();
					GetTranslator().Register(mDirectDebitModeOfPaymentStringList, "DirectDebitModeOfPaymentStrings") ;
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro || mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet) {
					mBillModeOfPaymentStringList = new BillModeOfPaymentStringList ();
					GetTranslator().Register(mBillModeOfPaymentStringList, "BillModeOfPaymentStrings");
				}

				if(mController.GetPaymentBaseFromType().UsesCurrencies()) {
					String id = "CurrencyTrueStringList";
					// The currency list is shared through the document controller under this id.
					// It is fetched if it exists and registered only if it does not, so other
					// states get the same instance.
					mCurrencyStringList = (global::FrameworkStringLists.CurrencyStringList)mDocumentController.GetStringList(ref id);
					if(mCurrencyStringList == null) {
						mCurrencyStringList = new global::FrameworkStringLists.CurrencyStringList(true);
						String stringListId = "CurrencyTrueStringList";
						mDocumentController.AddStringList(ref stringListId, mCurrencyStringList);
					}
					mGrid.UnHideColumn((int)GenericSessionColumnEnum.CURRENCY);
				} else {
					mGrid.HideColumn((int)GenericSessionColumnEnum.CURRENCY);
				}

				if(mController.GetPaymentBaseFromType().UsesBalanceConsidering()) {
                    mGrid.UnHideColumn((int)GenericSessionColumnEnum.BALANCE);
				} else {
                    mGrid.HideColumn((int)GenericSessionColumnEnum.BALANCE);
				}

				if(mController.GetPaymentBaseFromType().UsesMaximumTotal()) {
					mGrid.UnHideColumn((int)GenericSessionColumnEnum.MAXIMUM_TOTAL);
				} else {
					mGrid.HideColumn((int)GenericSessionColumnEnum.MAXIMUM_TOTAL);
				}
			}
			catch {
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Every member is released with a null check, because most are built lazily and at most
		/// one mode-of-payment list is ever created.
		/// </summary>
		private void DisposeMembers() // dtor body
		{
			this.mSearchBankDialog?.Dispose();
			this.mSelectBankAccountForm?.Dispose();
            this.mGeneratePaymentModeOfPaymentStringList?.Dispose();
			this.mGenerateRePaymentModeOfPaymentStringList?.Dispose();
			this.mDirectDebitModeOfPaymentStringList?.Dispose();
			this.mBillModeOfPaymentStringList?.Dispose();
			this.mFinancialYear?.Dispose();
		}
		public override void FillData() {
			// Does nothing when IsValid reports false, so the grid is not written without a valid
			// selection.
			if(!this.IsValid()) {
				return;
			}
			// The guard is held on the document controller for the whole fill and is released in
			// the finally block, even if a cell write throws.
			Guard guard = new Guard(mDocumentController);

			try {
				PaymentSessionBankAccount vo = this.GetSelected();

					mGrid.SetCellValue(((int)GenericSessionColumnEnum.BAN), mPos, vo.GetBankAccount().Code);
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.DESCRIPTION), mPos, vo.GetBankAccount().ShortName);

					mGrid.SetCellValue(((int)GenericSessionColumnEnum.BIC), mPos, vo.GetBankAccount().BankAccountSwift);
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.IBAN), mPos, vo.GetBankAccount().BankAccountIban);
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.GENERATE_SEPA), mPos, vo.GetBankAccount().GenerateSEPA);
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.SEPA), mPos, vo.GetBankAccount().SepaExpressDirectDebit);
					// Country and both currency cells are only written when a value exists.
					// Otherwise SetCellValue is not called and the cell keeps whatever it already
					// held.
					if(vo.GetBankAccount().HasBankCountry) {
						mGrid.SetCellValue(((int)GenericSessionColumnEnum.COUNTRY), mPos, vo.GetBankAccount().BankCountry.CodeAndLocalizedDescription);
					}
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.ACCOUNTNUMBER), mPos, vo.GetBankAccount().AccountNumber);
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.SORT_CODE), mPos, vo.GetBankAccount().BankAccountSortCode);
					if(vo.GetBankAccount().HasCurrency) {
						mGrid.SetCellValue(((int)GenericSessionColumnEnum.CURRENCY1), mPos, vo.GetBankAccount().Currency.Code);
					}
					if(vo.HasCurrency()) {
						mGrid.SetCellValue(((int)GenericSessionColumnEnum.CURRENCY), mPos, vo.GetCurrency().Code);
					}

					mGrid.SetCellValue(((int)GenericSessionColumnEnum.BANKBALANCE), mPos, new VFixed(vo.GetCurrentBankBalance()));
					if(vo.HasMaxTotalOfPayments()) {
						mGrid.SetCellValue(((int)GenericSessionColumnEnum.MAXIMUM_TOTAL), mPos, new VFixed(vo.GetMaxTotalOfPayments()));
					}
					if(vo.HasNonPostedPaymentRun()) {
                        // The BALANCE cell first gets the non-posted run amount, but
                        // FillBalanceGrid overwrites it on the same row a few lines later.
                        mGrid.SetCellValue(((int)GenericSessionColumnEnum.BALANCE), mPos, new VFixed(vo.GetNonPostedPaymentRun()));
					}
				if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro || mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport) {

					// The mode of payment is translated to text through the list that the
					// constructor created for this payment base type.
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.TYPE), mPos, mGeneratePaymentModeOfPaymentStringList.GetString(vo.GetModeOfPayment()));
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro) {
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.TYPE), mPos, mGenerateRePaymentModeOfPaymentStringList.GetString(vo.GetModeOfPayment()));
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban) {
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.TYPE), mPos, mDirectDebitModeOfPaymentStringList.GetString(vo.GetModeOfPayment()));
				} else if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro || mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet) {
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.TYPE), mPos, mBillModeOfPaymentStringList.GetString(vo.GetModeOfPayment()));
				}
				
				this.FillBalanceGrid();
			} finally {
				guard.Dispose();
			}
		}
		public override String GetId() {
			return STATE_ID;
		}
		public override List<PaymentSessionBankAccount> GetBos() {
			return mBo.GetPaymentSessionBankAccounts();
		}

		public override void EnableSave() {
			base.EnableSave();
			// Besides enabling save, this marks the controller so that it asks about reassigning
			// bank accounts.
			mController.SetAskForReassignBankAccounts(true);
		}
		public void GridEditingDone() {
			mGrid.Refresh();
		}
		public override void GridCheckBoxClick(int col, int row, bool state) {
			// The row is validated on a checkbox click, and the result is not used here.
			this.IsValid(row);
		}
		public override void GridEditorExit(int col, int row, ref String value, ref bool valid) {
			// Edits are ignored while the controller is updating, and valid keeps its incoming
			// value.
			if(mController.IsInUpdate()) {
				return;
			}
			// The bank account is taken by its code (the search opens unless the code names one
			// account only).
			if(col == (int)GenericSessionColumnEnum.BAN && this.IsValid(row)) {
				// The picker form is created once and reused for later edits. It is disposed in
				// DisposeMembers.
				if(mSelectBankAccountForm == null) {
					mSelectBankAccountForm = new global::VPersonalAccountDialogs.TVSelectBankAccountShortForm();
				}
				// The code is trimmed before the lookup. If the picker does not return OK, the
				// edit is rejected and the method returns before EnableSave.
				if(mSelectBankAccountForm.ShowAccounts(value.Trim(), mDocumentController.GetCurrentCompany(), BankAccountTypeEnum.bankaccount, false) != System.Windows.Forms.DialogResult.OK) {
					valid = false;
					return;
				}
				mBos[row].SetBankAccount(mSelectBankAccountForm.GetSelectedAccount());
				// The editor value is replaced with the chosen account's own code, so the cell
				// shows that code rather than the text that was typed.
				value = mBos[row].GetBankAccount().Code;
				this.FillData();
			}
			// Every accepted edit, including edits to other columns, enables save and marks the
			// value valid.
			EnableSave();

			valid = true;
		}
		/// <summary>
		/// Recomputes the BALANCE and MAXIMUM_TOTAL cells of the selected row at mPos.
		/// </summary>
		public void FillBalanceGrid() {
			PaymentSessionBankAccount vo = this.GetSelected();
			VFixed balance = new VFixed();

			try {
				// When the type considers balances and there is a non-posted payment run, the run
				// is subtracted from the bank balance. For example, a balance of 1000 with a run
				// of 250 gives 750. In all other cases the current bank balance is used as it is.
				if(mController.GetPaymentBaseFromType().UsesBalanceConsidering()) {
					if(vo.HasNonPostedPaymentRun()) {
						VFixed paymentRun = new VFixed(vo.GetNonPostedPaymentRun());
						VFixed bankBalance = new VFixed(vo.GetCurrentBankBalance());
						balance.Assign(bankBalance - paymentRun);
					} else {
						balance.Assign(vo.GetCurrentBankBalance());
					}
				} else {
					balance.Assign(vo.GetCurrentBankBalance());
				}

	            // The cell receives a new VFixed built from balance, so disposing balance in the
	            // finally block leaves the cell value intact.
	            mGrid.SetCellValue(((int)GenericSessionColumnEnum.BALANCE), mPos, new VFixed(balance));

				// MAXIMUM_TOTAL is only rewritten when the type uses both a maximum total and
				// statistic deviation. In that case it gets the stored maximum, or 0 when there is
				// none.
				if(!mController.GetPaymentBaseFromType().UsesMaximumTotal()) {
					return;
				} else if(!mController.GetPaymentBaseFromType().UsesStatisticDeviation()) {
					return;
				} else if(vo.HasMaxTotalOfPayments()) {
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.MAXIMUM_TOTAL), mPos, new VFixed(vo.GetMaxTotalOfPayments()));
				} else {
					mGrid.SetCellValue(((int)GenericSessionColumnEnum.MAXIMUM_TOTAL), mPos, new VFixed(0));
				}
			} finally {
				balance.Dispose();
			}
		}

		public override void CheckValues() {
			// Throws Payment error 10009 only when the list is non-empty and the selected row's
			// bank account reports IsNew.
			if(mBos != null && mBos.Count > 0 && this.GetSelected().GetBankAccount().IsNew()) {
				VExceptionMgr.ThrowException("Payment", 10009);
			}
		}

		public void SetIsEditable(bool b) {
			// UpdateActions is called right after the flag changes, so the available actions match
			// the new editable state.
			mIsEditable = b;
			UpdateActions();
		}

		private global::VFrameworkDialogs.TVSearchBankDialog GetSearchBankDialog() {
			if(mSearchBankDialog == null) {
				mSearchBankDialog = new global::VFrameworkDialogs.TVSearchBankDialog();
				mSearchBankDialog.SetDocumentController(mDocumentController);
			}
			 return mSearchBankDialog;
		}

		/// <summary>
		/// Replaces mFinancialYear on each call with the helper's current financial year. If that
		/// lookup throws VException, it uses the last financial year instead.
		/// </summary>
		private FinancialYear GetFinancialYear() {
			try {
				mFinancialYear = new FinancialYear(mStateHelper.GetFinancialYear());
			} catch(VException) {
				mFinancialYear = new FinancialYear(mStateHelper.GetLastFinancialYear());
			}
			return mFinancialYear;
		}
	}
}
