/*
 * Shows the payments of one payment session as rows of a data grid and lets the user edit a few
 * columns, stop or remove payments, and add open items or new personal accounts. The parent detail
 * state owns the session. This list state reads whether the session is printed or free for payment
 * from it, hands new open items and payments to it, and passes every save enable on to it. The
 * frame wires grid events to the public Grid_ handlers. Grid_CellIsEditable records each cell's
 * start value, Grid_CellValidating checks the text and notes the new rate, and
 * Grid_CellValueChanged applies a rate to all payments of that currency. Which columns show, and
 * which type-of-advice texts appear, depends on the company's jurisdiction and on the controller's
 * payment base type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using CashbookWrapper;
using NomledgerWrapper;
using FrameworkWrapper;
using VarCom10;
using VWE.Framework.Base.Data;

namespace VPayment
{
	#region Class GeneratePaymentPaymentListState

	//------------------------------------------------------------------------------------
	// Class GeneratePaymentPaymentListState
	//------------------------------------------------------------------------------------
	public class GeneratePaymentPaymentListState : DBListState<GeneratePayment, EmptyData>
	{
		#region Constants: STATE_ID

		//------------------------------------------------------------------------------------
		// Constant STATE_ID
		//------------------------------------------------------------------------------------
		public static string STATE_ID = "GeneratePaymentPaymentListState";

		#endregion

		#region Members

		//------------------------------------------------------------------------------------
		// Member mNewConversionRate
		//------------------------------------------------------------------------------------
		private decimal mNewConversionRate = 0;

		/// <summary>Whether the bank-account code was changed in the cell just left (its lookup runs only then, or on F4).</summary>
		private bool mBankAccountCodeEdited = false;

		/// <summary>The value of the cell whose editing began last: a commit that leaves it so changes nothing.</summary>
		private object mEditStartValue = null;

		//------------------------------------------------------------------------------------
		// Member mIsPostSinglePayments
		//------------------------------------------------------------------------------------
		private bool mIsPostSinglePayments;

		//------------------------------------------------------------------------------------
		// Member mIsAssociation
		//------------------------------------------------------------------------------------
		private bool mIsAssociation;

        //------------------------------------------------------------------------------------
        // Member mFrame
        //------------------------------------------------------------------------------------
        private TVGeneratePaymentPaymentListFrame mFrame;

        //------------------------------------------------------------------------------------
        // Member mController
        //------------------------------------------------------------------------------------
        private GeneratePaymentController mController;

        //------------------------------------------------------------------------------------
        // Member mGeneratePaymentPaymentTypeStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.GeneratePaymentPaymentTypeStringList mGeneratePaymentPaymentTypeStringList;

        //------------------------------------------------------------------------------------
        // Member mGenerateRePaymentTypeStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.GenerateRePaymentTypeStringList mGenerateRePaymentTypeStringList;

        //------------------------------------------------------------------------------------
        // Member mDirectDebitPaymentTypeStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.DirectDebitPaymentTypeStringList mDirectDebitPaymentTypeStringList;

        //------------------------------------------------------------------------------------
        // Member mBankAddressStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.BankAddressStringList mBankAddressStringList;

        //------------------------------------------------------------------------------------
        // Member mBillPaymentTypeStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.BillPaymentTypeStringList mBillPaymentTypeStringList;

        //------------------------------------------------------------------------------------
        // Member mReverseFactoringPaymentTypeStringList
        //------------------------------------------------------------------------------------
        private VPersonalAccStringLists.ReverseFactoringPaymentTypeStringList mReverseFactoringPaymentTypeStringList;

		//------------------------------------------------------------------------------------
		// Member mOpenItemStatusTypeStringList
		//------------------------------------------------------------------------------------
		private VPersonalAccStringLists.ProcessingBillOfExchangeStatusStringList mOpenItemStatusTypeStringList;

		//------------------------------------------------------------------------------------
		// Member mPayments
		//------------------------------------------------------------------------------------
		private SortableBindingList<GeneratePayment> mPayments;

		//------------------------------------------------------------------------------------
		// Member mParent
		//------------------------------------------------------------------------------------
		private GeneratePaymentDetailState mParent;

		//------------------------------------------------------------------------------------
		// Member mSelectGeneratePaymentOpenItem
		//------------------------------------------------------------------------------------
		private TVSelectGeneratePaymentOpenItemForm mSelectGeneratePaymentOpenItem;

		//------------------------------------------------------------------------------------
		// Member mSearchBankDialog
		//------------------------------------------------------------------------------------
		private VFrameworkDialogs.TVSearchBankDialog mSearchBankDialog;

		//------------------------------------------------------------------------------------
		// Member mSelectBankAccountForm
		//------------------------------------------------------------------------------------
		private VPersonalAccountDialogs.TVSelectBankAccountShortForm mSelectBankAccountForm;

		//------------------------------------------------------------------------------------
		// Member mSelectBankAddressDialog
		//------------------------------------------------------------------------------------
		private VPersonalAccountDialogs.TSelectBankAddressDialog mSelectBankAddressDialog;

		//------------------------------------------------------------------------------------
		// Member mMessages
		//------------------------------------------------------------------------------------
		private TTntStringList mMessages;

		#endregion

		#region Constructor and the members the frame and the detail state call

		/// <summary>The payments of the proposal the detail state shows, in the grid of its frame.</summary>
		public GeneratePaymentPaymentListState(TVGeneratePaymentPaymentListFrame frame, GeneratePaymentController controller, GeneratePaymentDetailState parent)
			: base(frame.Grid, controller)
		{
			// The frame, controller and parent are only kept here, not created. The grid passed to
			// the base is the frame's grid, so the column indexes used throughout this class refer
			// to the frame's column layout.
			mFrame = frame;
			mController = controller;
			mParent = parent;
			// The six string lists are created up front, while the dialogs are created lazily on
			// first use. All of them are released in Dispose.
			mGeneratePaymentPaymentTypeStringList = new VPersonalAccStringLists.GeneratePaymentPaymentTypeStringList();
			mGenerateRePaymentTypeStringList = new VPersonalAccStringLists.GenerateRePaymentTypeStringList();
			mDirectDebitPaymentTypeStringList = new VPersonalAccStringLists.DirectDebitPaymentTypeStringList();
			mBillPaymentTypeStringList = new VPersonalAccStringLists.BillPaymentTypeStringList();
			mReverseFactoringPaymentTypeStringList = new VPersonalAccStringLists.ReverseFactoringPaymentTypeStringList();
			mOpenItemStatusTypeStringList = new VPersonalAccStringLists.ProcessingBillOfExchangeStatusStringList();
			// The order of these texts matters. Strings[0] is the withholding warning shown by
			// AddOpenItems, and Strings[1] is the question Grid_CellDetails asks before moving
			// other payments to a new bank account.
			mMessages = new TTntStringList(new[] {
				"An open item is withheld until after the base payment date. Add it all the same?",
				"Change the bank account of every payment that has the one of this payment?" });
			// The list is registered with the frame's translator under this key so the texts can
			// be shown in the user's language. It must be registered before either message is
			// first shown.
			mFrame.Translator.Register(mMessages, "PaymentListMessages");
		}

		/// <summary>Selects the payment of that ident number (when selectRow, also its grid row) and keeps the column.</summary>
		public void SetNewPosition(int identNumber, bool selectRow, int column)
		{
			// Nothing is selected before a payment list has been loaded.
			if (mBos == null)
				return;
			// This is a linear search over the loaded payments, and the first payment with that
			// ident number wins. If no payment matches, both mPos and the grid selection stay as
			// they were.
			for (int i = 0; i < mBos.Count; i++)
			{
				if (mBos[i].IdentNumber != identNumber)
					continue;
				// mPos moves to the payment even when selectRow is false, so the state's selected
				// payment changes without the grid's current cell moving.
				mPos = i;
				// The column is clamped into the grid's range. For example, with 52 columns a
				// column of 60 becomes 51 and a column of -3 becomes 0. The row check skips
				// selection when the grid has fewer rows than the list.
				if (selectRow && mGrid != null && i < mGrid.RowCount && mGrid.ColumnCount > 0)
					mGrid.CurrentCell = mGrid[Math.Max(0, Math.Min(column, mGrid.ColumnCount - 1)), i];
				return;
			}
		}

		public int GetCurrentColumn()
		{
			// Returns 0 when there is no grid or no current cell, so a caller gets a usable column
			// for SetNewPosition.
			return mGrid != null && mGrid.CurrentCell != null ? mGrid.CurrentCell.ColumnIndex : 0;
		}

		/// <summary>Shows the archived documents of the payee; the archive is a licensed feature (ARFA02).</summary>
		public void CallArchive(bool native)
		{
			if (!BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02"))
				return;
		}

		/// <summary>Sets the stop flag of all payments (all) or of those paid from the selected payment's bank account.</summary>
		public void SetStopToAll(bool stop, bool all)
		{
			// IsValid is checked first because GetSelected is needed below to read the selected
			// payment's bank account.
			if (!IsValid())
				return;
			// When all is false, only payments with the same bank account object id as the
			// selected one are changed. For example, if rows A and B pay from account X and row C
			// from Y, and A is selected, then A and B get the flag and C is left alone.
			string oidBankAccount = GetSelected().OidBankAccount;
			foreach (GeneratePayment payment in mBos)
			{
				if (!all && payment.OidBankAccount != oidBankAccount)
					continue;
				// BOChanged marks the payment so the session's save picks it up.
				payment.Stop = stop;
				payment.BOChanged = true;
			}
			// EnableSave also enables the parent's save. The invalidate repaints the rows so
			// Grid_CellFormatting can grey out stopped payments.
			EnableSave();
			mGrid.Invalidate();
		}

		/// <summary>Turns the stop flag of all payments (all) or of those of the selected payment's bank account.</summary>
		public void SetReverseStopToAll(bool all)
		{
			if (!IsValid())
				return;
			// The filter matches SetStopToAll: with all false, only payments from the selected
			// payment's bank account are included.
			string oidBankAccount = GetSelected().OidBankAccount;
			foreach (GeneratePayment payment in mBos)
			{
				if (!all && payment.OidBankAccount != oidBankAccount)
					continue;
				// Each payment's flag is flipped on its own, so a mixed set stays mixed. For
				// example, stopped, running, stopped becomes running, stopped, running.
				payment.Stop = !payment.Stop;
				payment.BOChanged = true;
			}
			EnableSave();
			mGrid.Invalidate();
		}

		/// <summary>Stops the payments that have errors.</summary>
		public void SetStopToErrors()
		{
			// Unlike the two methods above, this one does not need a selection, only a loaded
			// list.
			if (mBos == null)
				return;
			foreach (GeneratePayment payment in mBos)
			{
				// Payments without errors keep their stop flag as it is; this method only sets the
				// flag and never clears it.
				if (!payment.HasError)
					continue;
				payment.Stop = true;
				payment.BOChanged = true;
			}
			EnableSave();
			mGrid.Invalidate();
		}

		/// <summary>Only the rate (16), type of advice (19), bank address (20), post cheque account (21), sorting code (22), bank account (0) and the flags (38, 42, 49) are edited, and only before the session is free for payment.</summary>
		public void Grid_CellIsEditable(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The grid column indexes that may take an editor; every other column is cancelled.
			int[] editable = { 0, 16, 19, 20, 21, 22, 38, 42, 49 };
			// The && binds tighter than the ||. A session free for payment therefore blocks every
			// column except 38, and column 38 stays editable even then. The rate column 16 also
			// needs a row within the list whose payment HasForeignPayment. For example, row 2 in
			// column 16 for a payment in the base currency is cancelled even before the session is
			// free.
			e.Cancel = mParent.SessionIsFreeForPayment() && e.ColumnIndex != 38 || Array.IndexOf(editable, e.ColumnIndex) < 0
				|| (e.ColumnIndex == 16 && (e.RowIndex < 0 || e.RowIndex >= mBos.Count || !mBos[e.RowIndex].HasForeignPayment));
			// The value in the cell before editing is kept so that Grid_CellValueChanged can
			// ignore a commit that leaves the value unchanged.
			if (!e.Cancel && e.RowIndex >= 0)
				mEditStartValue = mGrid[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>A rate must be a positive number; a bank-account code is noted as edited when its text changed.</summary>
		public void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			decimal rate;
			// The typed text is compared with the cell's current formatted text. An unchanged code
			// leaves the flag false, so leaving the cell does not open the bank-account lookup in
			// Grid_CellDetails.
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
				mBankAccountCodeEdited = Convert.ToString(e.FormattedValue) != Convert.ToString(mGrid[0, e.RowIndex].FormattedValue);
			if (e.ColumnIndex != 16 || e.RowIndex < 0)
				return;
			// The rate is parsed with the current culture. "abc", "0" and "-1" keep the editor
			// open because of e.Cancel. A value such as 1.25 is stored so Grid_CellValueChanged
			// can apply it to other payments.
			if (!decimal.TryParse(Convert.ToString(e.FormattedValue), out rate) || rate <= 0)
				e.Cancel = true;
			else
				mNewConversionRate = rate;
		}

		public void Grid_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// The whole row is repainted because a validated change, such as a new rate, can alter
			// other cells of the same row.
			if (e.RowIndex >= 0)
				mGrid.InvalidateRow(e.RowIndex);
		}

		/// <summary>Amounts with two decimals; a date that isn't there (DateTime.MinValue: no SEPA mandate, no validity) empty; stopped payments greyed.</summary>
		public void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Header rows and rows beyond the list have no payment to format.
			if (e.RowIndex < 0 || mBos == null || e.RowIndex >= mBos.Count)
				return;
			// Columns 15 (Amount) and 18 (BaseAmount) show two decimals. For example, 1234.5 is
			// shown as 1,234.50 under an English culture.
			if (e.ColumnIndex == 15 || e.ColumnIndex == 18)
				e.CellStyle.Format = "N2";
			// DateTime.MinValue marks a date that was not set. It is shown as an empty cell
			// instead of the minimum date, and FormattingApplied stops the grid from formatting
			// the empty string again.
			if (Equals(e.Value, DateTime.MinValue))
			{
				e.Value = "";
				e.FormattingApplied = true;
			}
			// Every cell of a stopped payment gets the grey text color.
			if (mBos[e.RowIndex].Stop)
				e.CellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
		}

		public void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
		}

		#endregion

		#region Methods

		#region Protected Methods


		/// <summary>
		/// The attribute lets corrupted-state exceptions raised while disposing reach the finally
		/// block below as well.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(Boolean disposing)
		{
			// Only on an explicit dispose are the string lists, dialogs and message list released.
			// The frame, controller and parent are not disposed here.
			if (disposing)
			{
				try
				{
					if (mMessages != null) mMessages.Dispose();
					if (mSearchBankDialog != null) mSearchBankDialog.Dispose();
					if (mGeneratePaymentPaymentTypeStringList != null) mGeneratePaymentPaymentTypeStringList.Dispose();
					if (mGenerateRePaymentTypeStringList != null) mGenerateRePaymentTypeStringList.Dispose();
					if (mDirectDebitPaymentTypeStringList != null) mDirectDebitPaymentTypeStringList.Dispose();
					if (mBillPaymentTypeStringList != null) mBillPaymentTypeStringList.Dispose();
					if (mReverseFactoringPaymentTypeStringList != null) mReverseFactoringPaymentTypeStringList.Dispose();
					if (mOpenItemStatusTypeStringList != null) mOpenItemStatusTypeStringList.Dispose();
					if (mSelectGeneratePaymentOpenItem != null) mSelectGeneratePaymentOpenItem.Dispose();
					if (mBankAddressStringList != null) mBankAddressStringList.Dispose();
					if (mSelectBankAccountForm != null) mSelectBankAccountForm.Dispose();
					if (mSelectBankAddressDialog != null) mSelectBankAddressDialog.Dispose();
				}
				finally
				{
					// The finally block makes sure the base is disposed even if one of the
					// disposals above throws.
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#region Overridden State methods

		//------------------------------------------------------------------------------------
		// Method GetTranslator
		//------------------------------------------------------------------------------------
		public override VarCom10.TVTranslator GetTranslator()
		{
			// Texts of this state are translated with the frame's translator, the same one the
			// messages were registered with.
			return mFrame.Translator;
		}

		//------------------------------------------------------------------------------------
		// Method Initialize
		//------------------------------------------------------------------------------------
		public override void Initialize()
		{
		}

		//------------------------------------------------------------------------------------
		// Method FillData
		//------------------------------------------------------------------------------------
		public override void FillData()
		{
			string[] propertyNames;
			DataGridViewComboBoxColumn typeOfAdviceColumn;

			// The position in this array is the grid column index, and the whole class depends on
			// it. For example, 0 is the bank account code, 16 the rate, 19 the type of advice and
			// 38 ToPost. The empty names at 17, 19 and 36 are not bound to a property; their
			// values come from Grid_CellValueNeeded. Inserting or moving a name shifts every
			// column index used here.
			propertyNames = new[] { "BankAccountCode" , "BankAccountShortName" , "PersonalAccountCode" , 
				"PersonalAccountAssociationName" , "PersonalAccountAssociationCode" , "PersonalAccountShortAddress" , 
				"PersonalAccountName" , "PersonalAccountAddress" , "PersonalAccountPostcode" , "PersonalAccountPostOfficeBox" , 
				"PersonalAccountPostcodePostOfficeBox" , "PersonalAccountTown" , "PersonalAccountControlAccountCode" , 
				"PersonalAccountControlAccountShortName" , "CurrencyCode" , "Amount" , "Rate" , "" , 
				"BaseAmount" , "" , "PersonalAccountBankAddressDisplayCode" , "PostChequeAccount" , 
				"BankSortingCode" , "BankAccountNumber" , "Swift" , "Iban" , "BankName" , "MemberNumber" , 
				"EsrNumber" , "SepaMandate" , "SepaMandateDate" , "SepaLastUsage" , "BasicDirectDebit" , "OneOffDirectDebit" , 
				"DueDate" , "BillNumber" , "" , "Z5A" , "ToPost" , "IsPosted" , "ExecuteDate" , "StopPayment" , 
				"RemovePayment" , "HasError" , "FactoringPersonalAccountCode" , "FactoringPersonalAccountShortAddress" , 
				"NumberAtFactoringCompany" , "Note" , "ValidUntil" , "IsSplitPayment" , "SplitPaymentVAT", "TaxNumber" };

			// Column 19 is a combo box whose choices must be the type-of-advice texts of the
			// current payment base type. Grid_CellValueNeeded produces the cell value from the
			// same list.
			typeOfAdviceColumn = (DataGridViewComboBoxColumn)mGrid.Columns[19];
			typeOfAdviceColumn.Items.Clear();
			// The old items are cleared first so that loading again does not add the texts twice.
			typeOfAdviceColumn.Items.AddRange(GetPaymentTypeStringList().Strings.ToArray());

			// The data source is bound after the combo items are in place.
			mGrid.SetDataSource(ref mBos, propertyNames);
		}

		//------------------------------------------------------------------------------------
		// Method RetrieveData
		//------------------------------------------------------------------------------------
		public override void RetrieveData()
		{
		}

		//------------------------------------------------------------------------------------
		// Method Load
		//------------------------------------------------------------------------------------
		public override void Load()
		{
			// The company's jurisdiction decides which country-specific columns can appear at all.
			// The payment base type then decides whether they are used.
			Jurisdiction jurisdiction = new Jurisdiction(mDocumentController.GetCurrentCompany().Jurisdiction);

			// This is called first because it sets mIsPostSinglePayments, which UpdateActions
			// reads, and hides the ToPost and IsPosted columns.
			SetIsPostSinglePayments();

			var usesPostAccountNumber = jurisdiction.UsesPostChequeAccountNumber;
			var usesESRNumberCH = jurisdiction.UsesESR;

			// Columns 49 to 51 (IsSplitPayment, SplitPaymentVAT, TaxNumber) show only when the
			// payment base type uses split payments for the current company.
			var usesSplitPayment = mController.GetPaymentBaseFromType().UsesSplitPayments(mDocumentController.GetCurrentCompany());
			mGrid.Columns[49].Visible = usesSplitPayment;
			mGrid.Columns[50].Visible = usesSplitPayment;
			mGrid.Columns[51].Visible = usesSplitPayment;

			//Jurisdiction LV
			if ( usesPostAccountNumber )
			{
				// Column 21 (post cheque account) is shown only when the jurisdiction uses post
				// cheque numbers and either the payment base type uses them or the jurisdiction
				// uses them for customers. In every other case it is hidden.
				if ( !mController.GetPaymentBaseFromType().UsesPostChequeAccount() && jurisdiction.UsesPostChequeAccountNumberForCustomer == false )
				{
					mGrid.Columns[21].Visible = false;
				}
			}
			else
			{
				mGrid.Columns[21].Visible = false;
			}
			//LV End

			//Jurisdiction DE
			if ( !mController.GetPaymentBaseFromType().UsesSwiftAndIban() )
			{
				// Columns 25 (IBAN) and 24 (SWIFT) are hidden when the payment base type does not
				// use them, whatever the jurisdiction.
				mGrid.Columns[25].Visible = false;
				mGrid.Columns[24].Visible = false;
			}

			//Jurisdiction CH
			if ( jurisdiction.UsesMemberNumber )
			{
				// Column 27 (member number) needs both the jurisdiction and the payment base type
				// to use member numbers.
				if ( !mController.GetPaymentBaseFromType().UsesMemberNumber() )
				{
					mGrid.Columns[27].Visible = false;
				}
			}
			else
			{
				mGrid.Columns[27].Visible = false;
			}

			//Jurisdiction CH
			if ( usesESRNumberCH )
			{
				// Column 28 (ESR number) follows the same two-step rule, using the jurisdiction's
				// ESR setting and the payment base type.
				if ( !mController.GetPaymentBaseFromType().UsesEsrNumber() )
				{
					mGrid.Columns[28].Visible = false;
				}
			}
			else
			{
				mGrid.Columns[28].Visible = false;
			}

			// The base load runs only after the column visibility has been set.
			base.Load();
		}

		//------------------------------------------------------------------------------------
		// Overridden Method GetId
		//------------------------------------------------------------------------------------
		public override String GetId()
		{
			return STATE_ID;
		}

		//------------------------------------------------------------------------------------
		// Overridden Method GetBos
		//------------------------------------------------------------------------------------
		public override SortableBindingList<GeneratePayment> GetBos()
		{
			// Returns the list last passed to SetGeneratePaymentPayments, which is null before the
			// first call.
			return mPayments;
		}

		//------------------------------------------------------------------------------------
		// Method SelectedBoAfterLoad
		//------------------------------------------------------------------------------------
		public override Boolean SelectedBoAfterLoad()
		{
			// Returns false, so no payment is selected automatically once loading finishes.
			return false;
		}

		//------------------------------------------------------------------------------------
		// Method UpdateActions
		//------------------------------------------------------------------------------------
		public override void UpdateActions()
		{
			// New, delete and detail follow the controller's rules, not the session state.
			mFrame.NewAction.Enabled = mController.IsCreateable();
			mFrame.DeleteAction.Enabled = mController.IsDeleteable();
			mFrame.DetailAction.Enabled = mController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE);

			// Most actions below are enabled only while the session is not yet free for payment.
			// This matches the editing lock in Grid_CellIsEditable.
			bool sessionIsFreeForPayment = mParent.SessionIsFreeForPayment();

			if ( mIsPostSinglePayments )
			{
				bool sessionIsPrinted = mParent.SessionIsPrinted();

				// Because of precedence, this reads: valid selection and either (session printed
				// and payment not posted) or (session not free, or payment not a split payment).
				// For example, a posted split payment in a printed, free session gets the action
				// disabled.
				mFrame.AddOpenItemsAction.Enabled = IsValid() && ( sessionIsPrinted && !GetSelected().IsPosted ||
													( !sessionIsFreeForPayment || !GetSelected().IsSplitPayment ) );
			}
			else
			{
				// Without posting of single payments, adding open items needs an unfree session
				// and a selected payment that is not a split payment.
				mFrame.AddOpenItemsAction.Enabled = IsValid() && !sessionIsFreeForPayment && !GetSelected().IsSplitPayment;
			}

			// New personal accounts cannot be added when the list shows association payments, as
			// set by SetIsAssociation.
			mFrame.AddPersonalAcountAction.Enabled = !sessionIsFreeForPayment && !mIsAssociation;
			mFrame.SetStopToErrorsAction.Enabled = IsValid() && !sessionIsFreeForPayment;
			mFrame.SetStopToAllAction.Enabled = IsValid() && !sessionIsFreeForPayment;
			mFrame.SetNoStopToAllAction.Enabled = IsValid() && !sessionIsFreeForPayment;  
			mFrame.SetReverseStopToAllAction.Enabled = IsValid() && !sessionIsFreeForPayment;

			// The three per-bank-account stop actions only make sense when the payment base type
			// uses bank accounts. Otherwise they are hidden together with N2 instead of just
			// disabled.
			if (mController.GetPaymentBaseFromType().UsesBankAccounts())
			{
				mFrame.SetStopToAllBAAction.Enabled = IsValid() && !sessionIsFreeForPayment;
				mFrame.SetNoStopToAllBAAction.Enabled = IsValid() && !sessionIsFreeForPayment;
				mFrame.SetReverseStopToAllBAAction.Enabled = IsValid() && !sessionIsFreeForPayment;
			}
			else
			{
				mFrame.SetStopToAllBAAction.Visible = false;
				mFrame.SetNoStopToAllBAAction.Visible = false;
				mFrame.SetReverseStopToAllBAAction.Visible = false;
				mFrame.N2.Visible = false;
			}
		}

		#endregion

		#region grid events

		//------------------------------------------------------------------------------------
		// Method Grid_CellCheckboxClick
		//------------------------------------------------------------------------------------
		public void Grid_CellCheckboxClick(object sender, VWE.Framework.Base.Controls.CellCheckboxClickEventArgs e)
		{
			GeneratePayment item;
			GeneratePayment itemStop;

			// Column 38 is ToPost. The new check state comes from the event, not from the cell
			// value.
			if (e.ColumnIndex == 38) //To Post
			{
				item = mBos[e.RowIndex];
				item.BOChanged = true;
				item.ToPost = e.NewState;
				EnableSave();
			}
			else if (e.ColumnIndex == 42) // Remove Payment
			{
				// Column 42 is RemovePayment. Removing a payment makes the parent ask again about
				// reassigning bank accounts.
				itemStop = mBos[e.RowIndex];
				itemStop.RemovePayment = e.NewState;
				itemStop.BOChanged = true;
				mParent.SetAskForReassignBankAccounts(true);
				EnableSave();
			}
			else if (e.ColumnIndex == 49) // Split Payment
			{
				// Column 49 is the split payment flag. SetSplitPayment changes it only for
				// payments with exactly one open item.
				EnableSave();
				SetSplitPayment(e.RowIndex, e.NewState);
			}
			// The row is repainted after any check box click, even in columns handled by none of
			// the branches.
			mGrid.InvalidateRow(e.RowIndex);
		}

		//------------------------------------------------------------------------------------
		// Method Grid_CellValueChanged
		//------------------------------------------------------------------------------------
		public void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			VFixed newBaseAmount;
			GeneratePayment payment;
			GeneratePayment item;
			Int32 index;
			SortableBindingList<GeneratePaymentOpenItem> items;
			decimal newAmountToBank=0;

			// The static Equals compares boxed values by value. A commit that leaves the value
			// from Grid_CellIsEditable unchanged, for example a rate of 1.25 retyped as 1.25, does
			// nothing and does not enable save.
			if ( e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= mBos.Count || Equals( mGrid[e.ColumnIndex, e.RowIndex].Value, mEditStartValue ) )
			{
				return;
			}
			payment = mBos[e.RowIndex];
			// Any other real change still marks the payment as changed and enables save below.
			payment.BOChanged = true;

			// Only a rate change when the payment base type uses foreign and base currencies is
			// applied beyond the edited row.
			if ( e.ColumnIndex == 16 && mController.GetPaymentBaseFromType().UsesForeignAndBaseCurrencies() )
			{
				string currency = payment.CurrencyCode;

				// The new rate goes to every payment of the same currency that is a foreign
				// payment and has no negotiated exchange rate, including the edited one. For
				// example, changing the EUR rate on one row also changes the other EUR rows
				// without a negotiated rate.
				for ( index = 0; index < mBos.Count; index++ )
				{
					item = mBos[index];
					
					if ( currency.Equals( item.CurrencyCode ) && item.HasForeignPayment && !item.NegotiatedExchangeRate )
					{
						// mNewConversionRate was set by Grid_CellValidating for this edit; the
						// grid value is not read here.
						item.Rate = mNewConversionRate;

						items = item.GeneratePaymentOpenItems;
						using ( newBaseAmount = new VFixed( 0 ) )
						{
							// Each open item's amount is converted and rounded in the base
							// currency, then the rounded parts are summed and rounded again. For
							// example, with a rate of 1.1, items of 10.00 and 20.00 give 11.00 +
							// 22.00 = 33.00. With an inverse rate of 1.25, an item of 10.00 gives
							// 10.00 / 1.25 = 8.00. Every open item is counted here, stopped or
							// not.
							for ( var i = 0; i < items.Count; i++ )
							{
								if ( item.IsInversRate )
								{
									newAmountToBank = items[i].AmountOfPayment / item.Rate; // fixed decimal <= calc error
								}
								else
								{
									newAmountToBank = items[i].AmountOfPayment * item.Rate; // fixed decimal <= calc error
								}

								newBaseAmount += new VFixed( mController.GetStateHelper().GetBaseCurrency().RoundAmount( newAmountToBank ) );
							}
							item.BaseAmount = mController.GetStateHelper().GetBaseCurrency().RoundAmount( newBaseAmount.ToDecimal() );

							item.BOChanged = true;
							// A changed base amount makes the parent ask again about reassigning
							// bank accounts.
							mParent.SetAskForReassignBankAccounts(true);
						}
					}

				}
				// The parent is told once, after all payments of the currency are updated. Only
				// the edited row is repainted here.
				mParent.PaymentChanged();
				mGrid.InvalidateRow( e.RowIndex );
			}

			EnableSave();
		}

		//------------------------------------------------------------------------------------
		// Method Grid_CellDetails
		//------------------------------------------------------------------------------------
		public void Grid_CellDetails(object sender, VWE.Framework.Base.Controls.CellDetailsEventArgs e)
		{
			PersonalAccWrapper.BankAddress bankAddress;
			PersonalAccWrapper.BankAccountShort account;
			FrameworkWrapper.BankInstitutionFilter selectBankFilter;
			PersonalAccWrapper.Bank bank;
			FrameworkWrapper.BankInstitution selectedBank;
			String displayCode;
			CashbookWrapper.GeneratePayment itemOther;
			String clipboardAccountNumberCopy;

			bank = null;
			bankAddress = null;
			displayCode = null;
			bank = null;
			account = null;
			clipboardAccountNumberCopy = null;
			itemOther = null;
			// Column 22 (sorting code): the typed code plus a country look up a bank institution
			// in the search dialog. e.MustShow forces the dialog to open.
			if ( e.ColumnIndex == 22 )//BankSortingCode
			{
				using ( selectBankFilter = new FrameworkWrapper.BankInstitutionFilter() )
				{
					using ( var accountNumber = new VString( Convert.ToString( e.Value ).Trim() ) )
					{
						selectBankFilter.SetBankCodeNumber( accountNumber );
					}
					// One-off accounts take the country of the current company's postal address.
					// Other payments take the country of their personal account.
					if ( mBos[e.RowIndex].IsOneOffAccount )
					{
						using ( var countryCode = new VString( mDocumentController.GetCurrentCompany().PostalAddress.Country.ISOCode ) )
						{
							selectBankFilter.SetIsoCountry( countryCode );
						}
					}
					else
					{
						var country = BaseWrapper.Country.GetCountry( mBos[e.RowIndex].PersonalAccountOidCountry );
						using ( var countryCode2 = new VString( country.ISOCode ) )
						{
							selectBankFilter.SetIsoCountry( countryCode2 );
						}
					}
					// On OK, the sorting code, BIC and bank name come from the chosen institution.
					// Otherwise the typed text is stored as the sorting code without a lookup.
					if ( GetSearchBankDialog().Show( selectBankFilter, e.MustShow ) == DialogResult.OK )
					{
						selectedBank = GetSearchBankDialog().GetSelected();
						e.Value = selectedBank.GetBankCodeNumber().ToString();
						mBos[e.RowIndex].BOChanged = true;
						mBos[e.RowIndex].BankSortingCode = selectedBank.GetBankCodeNumber();
						mBos[e.RowIndex].Swift = selectedBank.GetBic();
						mBos[e.RowIndex].BankName = selectedBank.Name;
					}
					else
					{
						mBos[e.RowIndex].BankSortingCode = Convert.ToString( e.Value );
					}
				}
				// The edit is cancelled so the editor's text does not overwrite the values just
				// written to the payment. The row is then repainted from the payment.
				mGrid.CancelEdit();
				mGrid.InvalidateRow(e.RowIndex);
				EnableSave();
			}
            else if (e.ColumnIndex == 20) //Bank Address
			{
				// Column 20 (bank address): clearing the text clears the payment's bank address
				// display code without opening the dialog.
				if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
				{
					mBos[e.RowIndex].PersonalAccountBankAddressDisplayCode = "";
				}
                else
                {
                    // The dialog looks up the typed display code among the bank addresses of the
                    // payment's personal account.
                    if (GetSelectBankAddressDialog().ShowForm(Convert.ToString(e.Value),
                        mBos[e.RowIndex].OidPersonalAccount, e.MustShow) == DialogResult.OK)
                    {
                        bankAddress = GetSelectBankAddressDialog().GetSelectedBankAddress();
                        // An OK with no bank address chosen empties both the cell and the
                        // payment's display code.
                        if (bankAddress == null)
                        {
                            e.Value = "";
                            mBos[e.RowIndex].PersonalAccountBankAddressDisplayCode = "";
                        }
                        else
                        {
                            displayCode = VPersonalAccStringLists.BankAddressStringList.GetBankAdressDisplayCode(bankAddress);
                            e.Value = displayCode;
                            mBos[e.RowIndex].PersonalAccountBankAddressDisplayCode = displayCode;
                            mBos[e.RowIndex].BOChanged = true;
                            // SEPA mandate data is copied only when the payment base type uses
                            // SEPA mandates. The bank and account fields below are copied in all
                            // cases.
                            if (mController.GetPaymentBaseFromType().UsesSEPAMandate())
                            {
                                mBos[e.RowIndex].SepaMandate = bankAddress.SepaMandate;
                                mBos[e.RowIndex].SepaMandateDate = bankAddress.SepaMandateDate;
                                mBos[e.RowIndex].SepaLastUsage = bankAddress.SepaLastUsage;
                                mBos[e.RowIndex].BasicDirectDebit = bankAddress.BasicDirectDebit;
                                mBos[e.RowIndex].OneOffDirectDebit = bankAddress.OneOffDirectDebit;
                            }
                            bank = bankAddress.BankOfBankAddress;
                            mBos[e.RowIndex].BankName = bank.Name;
                            mBos[e.RowIndex].BankAccountNumber = bankAddress.AccountNumber;
                            mBos[e.RowIndex].BankSortingCode = bank.SortingCode;
                            mBos[e.RowIndex].PostChequeAccount = bankAddress.PostChequeAccountNumber;
                            mBos[e.RowIndex].MemberNumber = bankAddress.MemberNumber;
                            mBos[e.RowIndex].EsrNumber = bankAddress.ESRNumber;
                            mBos[e.RowIndex].ValidUntil = bankAddress.ValidUntil;

                            // DE
                            if (mController.GetPaymentBaseFromType().UsesSwiftAndIban())
                            {
                                mBos[e.RowIndex].Iban = bank.OtherReference;
                                mBos[e.RowIndex].Swift = bank.Swift;
                            }
                            // The object id of the chosen bank address is stored with the other
                            // copied fields.
                            mBos[e.RowIndex].OidPersonalAccountBankAddress = bankAddress.ObjectID;                            
                        }
                        EnableSave();
                    }
                    else
                    {
                        if (string.Empty != null)
                        {
                            e.Value = "";
                        }
                        else
                        {
                            e.Value = mBos[e.RowIndex].PersonalAccountBankAddressDisplayCode;
                        }
                    }
                }
				// As with the sorting code, the edit is cancelled and the row is repainted from
				// the payment.
				mGrid.CancelEdit();
				mGrid.InvalidateRow(e.RowIndex);
			}
			else if (e.ColumnIndex==0 && (e.MustShow || mBankAccountCodeEdited)) // BankAccountCode
			{
				// The flag is reset first so the next visit to the cell starts clean.
				mBankAccountCodeEdited = false;
				if (GetSelectBankAccountShortForm().ShowAccounts(Convert.ToString(e.Value), 
					mDocumentController.GetCurrentCompany(), BankAccountTypeEnum.BANKACCOUNT_ALL, e.MustShow) == DialogResult.OK)
				{
					account = GetSelectBankAccountShortForm().GetSelectedAccount();
					// An OK with no account chosen clears the account id, code and short name of
					// this payment only.
					if (account == null)
					{
						e.Value = "";
						mBos[e.RowIndex].OidBankAccount = "";
						mBos[e.RowIndex].BankAccountCode = "";
						mBos[e.RowIndex].BankAccountShortName = "";
						mBos[e.RowIndex].BOChanged = true;
					}
					else
					{
						e.Value = account.Code;

						// change BankAccount for all payments that had the same OID
						clipboardAccountNumberCopy = mBos[e.RowIndex].OidBankAccount;
						// Yes moves every payment with the old account id to the new account. For
						// example, rows A and B on X and row C on Y, with A edited: A and B move
						// and C stays. No moves only the edited payment.
						if (TVMessageDialog.MessageDlg(mMessages.Strings[1], 
								MessageBoxIcon.Question, MessageBoxButtons.YesNo, 
								MessageBoxDefaultButton.Button1) == DialogResult.Yes )
						{
							if (mBos != null && mBos.Count > 0)
							{
								for (Int32 i = 0; i < mBos.Count; i++)
								{
									itemOther = mBos[i];
									if (itemOther.OidBankAccount.Equals(clipboardAccountNumberCopy))
									{
										mBos[i].OidBankAccount = account.ObjectID;
										mBos[i].BankAccountCode = account.Code;
										mBos[i].BankAccountShortName = account.ShortName;
										mBos[i].BOChanged = true;
										mGrid.InvalidateRow(i);
									}
								}
							}
						}
						else // change BankAccount for current payment 
						{
							mBos[e.RowIndex].OidBankAccount = account.ObjectID;
							mBos[e.RowIndex].BankAccountCode = account.Code;
							mBos[e.RowIndex].BankAccountShortName = account.ShortName;
							mBos[e.RowIndex].BOChanged = true;
						}

					}
					EnableSave();
				}
				else
				{
					if (string.Empty != null)
					{
						e.Value = "";
					}
					else
					{
						e.Value = mBos[e.RowIndex].BankAccountCode;
					}
				}
				// Cancelling the edit keeps the grid from writing the typed code back over the
				// account just assigned.
				mGrid.CancelEdit();
				mGrid.InvalidateRow(e.RowIndex);
			}
		}


		//------------------------------------------------------------------------------------
		// Method SortGrid
		//------------------------------------------------------------------------------------
		public void SortGrid(DataGridViewCellMouseEventArgs e)
		{
			// Only column 19 is sorted here. Its value is not a bound property, so the sort uses
			// TypeOfAdviceDisplayString, which Grid_CellValueNeeded fills.
			if ( e.ColumnIndex == mGrid.Columns[19].Index ) // TypeOfAdviceDisplayString
			{
				SortGridColumn( e.ColumnIndex, "TypeOfAdviceDisplayString" );
			}
		}

		#endregion

		#region Overrides

		//------------------------------------------------------------------------------------
		// Method EnableSave
		//------------------------------------------------------------------------------------
		public override void EnableSave()
		{
			// Save is enabled on this list and on the parent detail state, which saves the whole
			// session.
			base.EnableSave();
			mParent.EnableSave();
		}

		//------------------------------------------------------------------------------------
		// Method StartLocaleUpdate
		//------------------------------------------------------------------------------------
		public override void StartLocaleUpdate()
		{
		}

		//------------------------------------------------------------------------------------
		// Method EndLocaleUpdate
		//------------------------------------------------------------------------------------
		public override void EndLocaleUpdate()
		{
		}

		//------------------------------------------------------------------------------------
		// Method SaveImpl
		//------------------------------------------------------------------------------------
		public override void SaveImpl()
		{
		}

		#endregion

		#region General

		//------------------------------------------------------------------------------------
		// Method Grid_CellValueNeeded
		//------------------------------------------------------------------------------------
		public void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			GeneratePayment item;

			// The new-row placeholder and header rows have no payment behind them.
			if ( e.RowIndex < 0 || e.RowIndex == mGrid.NewRowIndex )
			{
				return;
			}

			// Rows beyond the list are skipped, because the grid can ask for rows before or after
			// the list changes.
			if ( e.RowIndex < mBos.Count )
			{
				item = mBos[e.RowIndex];
			}
			else
			{
				return;
			}
 
			switch( e.ColumnIndex )
			{
				// Column 17 shows the base currency code for foreign payments when both currencies
				// are used. Otherwise it stays empty.
				case 17: // Payment
					if ( mController.GetPaymentBaseFromType().UsesForeignAndBaseCurrencies() && item.HasForeignPayment )
					{
						e.Value = mController.GetStateHelper().GetBaseCurrency().Code;
					}
					break;

				// Column 19 maps the payment's type of advice to text through the string list of
				// the current payment base type, the same choice GetPaymentTypeStringList makes
				// for the combo items. Bankgiro and payment import share one list, and autogiro
				// and carnet share another.
				case 19: // TypeOfAdvice
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro ||
						mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport)
					{
						e.Value = mGeneratePaymentPaymentTypeStringList.GetString(item.TypeOfAdvice);
						// The text is also stored on the payment so that SortGrid can sort by it.
						item.TypeOfAdviceDisplayString = mGeneratePaymentPaymentTypeStringList.GetString(item.TypeOfAdvice);
					}
					else
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro)
					{
						e.Value = mGenerateRePaymentTypeStringList.GetString(item.TypeOfAdvice);
						item.TypeOfAdviceDisplayString = mGenerateRePaymentTypeStringList.GetString(item.TypeOfAdvice);
					}
					else
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban)
					{
						e.Value = mDirectDebitPaymentTypeStringList.GetString(item.TypeOfAdvice);
						item.TypeOfAdviceDisplayString = mDirectDebitPaymentTypeStringList.GetString(item.TypeOfAdvice);
					}
					else
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro ||
						mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet)
					{
						e.Value = mBillPaymentTypeStringList.GetString(item.TypeOfAdvice);
						item.TypeOfAdviceDisplayString = mBillPaymentTypeStringList.GetString(item.TypeOfAdvice);
					}
					else
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecheque)
                    {
                        e.Value = mReverseFactoringPaymentTypeStringList.GetString(item.TypeOfAdvice);
						item.TypeOfAdviceDisplayString = mReverseFactoringPaymentTypeStringList.GetString(item.TypeOfAdvice);
                    }
					break;
				// Column 36 shows the open item status text only when the payment base type uses
				// it and the payment has one.
				case 36: // OpenItemStatusType
					if ( mController.GetPaymentBaseFromType().UsesOpenItemStatusType() && item.HasOpenItemStatusType )
					{
						e.Value = mOpenItemStatusTypeStringList.GetString( ( PersonalAccWrapper.OpenItemStatusTypeEnum ) item.OpenItemStatusType );
					} 
					break;
			}
		}

		//------------------------------------------------------------------------------------
		// Method SetGeneratePaymentPayments
		//------------------------------------------------------------------------------------
		public void SetGeneratePaymentPayments( SortableBindingList<GeneratePayment> payments )
		{
			// The list is stored first because Load, through GetBos, hands this list to the grid.
			mPayments = payments;
			Load();
		}

        //------------------------------------------------------------------------------------
        // Method OpenItemChanged
        //------------------------------------------------------------------------------------
        public void OpenItemChanged(GeneratePayment payment, ValueType AmountToAdd)
        {
            VFixed newBaseAmount;
            SortableBindingList<GeneratePaymentOpenItem> items;
            decimal newAmountToBank;

            // Save is enabled and the payment is marked as changed before any amount is
            // recalculated.
            EnableSave();
            payment.BOChanged = true;
            // The cast unboxes AmountToAdd, so the caller must pass a boxed decimal. A negative
            // value lowers the amount.
            payment.Amount += (decimal)AmountToAdd;
            // With exactly one open item, the payment takes its split payment flag, VAT and tax
            // number from that item.
            if (payment.IsPersonalAccountSplitPayment && payment.GeneratePaymentOpenItemsCount == 1)
            {
                items = payment.GeneratePaymentOpenItems;
                payment.IsSplitPayment = items[ 0 ].IsSplitPayment;
                payment.SplitPaymentVAT = items[ 0 ].SplitPaymentVAT;
                payment.TaxNumber = items[ 0 ].TaxNumber;
            }

            if (mController.GetPaymentBaseFromType().UsesForeignAndBaseCurrencies() && payment.HasForeignPayment)
            {
                // A rate of 0 leaves the base amount as it was instead of setting it to zero.
                if (payment.Rate != 0)
                {
                    using (newBaseAmount = new VFixed(0))
                    {
                        items = payment.GeneratePaymentOpenItems;
                        for (var i = 0; i < items.Count; i++)
                        {
                            // A stopped open item is not paid, so it adds nothing to the base amount.
                            if (items[i].Stop)
                                continue;
                            // With a negotiated rate, each item uses its own OriginalRate.
                            // Otherwise all items use the payment's rate, divided for an inverse
                            // rate. For example, items of 50.00 at 1.2 and 30.00 at 1.1 give 60.00
                            // + 33.00 = 93.00.
                            if (payment.NegotiatedExchangeRate)
                            {
                                newAmountToBank = items[i].AmountOfPayment * items[i].OriginalRate; // fixed decimal <= calc error
                                newBaseAmount += new VFixed(mController.GetStateHelper().GetBaseCurrency().RoundAmount(newAmountToBank));
                            }
                            else
                            {
                                newAmountToBank = payment.IsInversRate ? items[i].AmountOfPayment / payment.Rate : items[i].AmountOfPayment * payment.Rate; // fixed decimal <= calc error
                                newBaseAmount += new VFixed(mController.GetStateHelper().GetBaseCurrency().RoundAmount(newAmountToBank));
                            }
                        }
                        // The sum of the rounded parts is rounded once more in the base currency.
                        payment.BaseAmount = mController.GetStateHelper().GetBaseCurrency().RoundAmount(newBaseAmount.ToDecimal());
                    }
                }
            }
            else
            {
                // A payment in the base currency has its amount as base amount.
                payment.BaseAmount = payment.Amount;
            }

            // Any open item change makes the parent ask again about reassigning bank accounts.
            mParent.SetAskForReassignBankAccounts(true);
        }

        //------------------------------------------------------------------------------------
        // Method SetSplitPayment
        //------------------------------------------------------------------------------------
        public void SetSplitPayment(Int32 row, bool state)
        {
            GeneratePayment payment;
            GeneratePaymentOpenItem item;

            // An empty list has no row to change.
            if (mBos.Count > 0)
            {
                payment = mBos[row];
                // The flag can only be set for a payment with exactly one open item. Otherwise the
                // click changes nothing, but the caller still enables save.
                if (payment.GeneratePaymentOpenItemsCount == 1)
                {
                    payment.BOChanged = true;
                    payment.IsSplitPayment = state;
                    item = payment.GeneratePaymentOpenItems[0];
                    item.IsSplitPayment = state;
                    item.BOChanged = true;
                    // The VAT and tax number are read back from the open item, so the payment
                    // shows that item's values.
                    payment.SplitPaymentVAT = payment.GeneratePaymentOpenItems[0].SplitPaymentVAT;
                    payment.TaxNumber = payment.GeneratePaymentOpenItems[0].TaxNumber;
                    mGrid.InvalidateRow(row);
                }
            }
        }

        //------------------------------------------------------------------------------------
        // Method GetCurrentSupplier
        //------------------------------------------------------------------------------------
        public int GetCurrentSupplier()
        {
            // Returns 0 when there are no payments or none is selected.
            return mBos != null && mBos.Count > 0 && IsValid() ? GetSelected().IdentNumber : 0;
        }

        //------------------------------------------------------------------------------------
        // Method ShowPersonalAccounts
        //------------------------------------------------------------------------------------
        public void ShowPersonalAccounts()
        {
            String oidPersonalAccount = null;

            // Nothing opens when the list is empty.
            if (mBos != null && mBos.Count > 0)
            {
                oidPersonalAccount = GetSelected().OidPersonalAccount;
                // Payment base types that use suppliers open the supplier details. Every other
                // type opens the customer details.
                if (mController.GetPaymentBaseFromType().UsesSuppliers())
                {
                    mFrame.SupplierObjectDetails.OIDCompany = mDocumentController.GetCurrentCompany().ObjectID;
                    mFrame.SupplierObjectDetails.ObjectID = oidPersonalAccount.ToString();
                    mFrame.SupplierObjectDetails.Open();
                    // Send the message
                    mFrame.SupplierObjectDetails.SendMsg(VarCom10.ObjectDetailsMsg.ODMSG_USER + 1, oidPersonalAccount.ToString());
                }
                else
                {
                    mFrame.CustomerObjectDetails.OIDCompany = mDocumentController.GetCurrentCompany().ObjectID;
                    mFrame.CustomerObjectDetails.ObjectID = oidPersonalAccount.ToString();
                    mFrame.CustomerObjectDetails.Open();
                    // Send the message
                    mFrame.CustomerObjectDetails.SendMsg(VarCom10.ObjectDetailsMsg.ODMSG_USER + 1, oidPersonalAccount.ToString());
                }
            }
        }

        //------------------------------------------------------------------------------------
        // Method AddOpenItems
        //------------------------------------------------------------------------------------
        public void AddOpenItems()
        {
            GeneratePaymentOpenItemFilter generatePaymentOpenItemFilter = null;
            SortableBindingList<GeneratePaymentOpenItem> items;
            PersonalAccWrapper.BankAccountShort selectedBankAccounts;
            FrameworkWrapper.VCurrency currency;
            GeneratePaymentOpenItem item;
            GeneratePayment selectedPayment;
            Int32 i;
            Boolean showWarningMessage;
            DialogResult addPayment;

            currency = null;
            selectedBankAccounts = null;
            addPayment = DialogResult.Cancel;

            try
            {
                using(generatePaymentOpenItemFilter = new GeneratePaymentOpenItemFilter())
                {
                    // The filter limits the dialog to open items for the selected payment within
                    // this session.
                    generatePaymentOpenItemFilter.SetOidPayment(GetSelected().ObjectID);
                    generatePaymentOpenItemFilter.SetOidGeneratePaymentSession(mParent.GetBo().GetObjectID());
                    // Open items already in the session are passed as items to ignore, so the
                    // dialog does not offer them again.
                    GetSelectGeneratePaymentOpenItemForm().SetOpenItemsToIgnore(mParent.GetAllOpenItems());

                    currency = new FrameworkWrapper.VCurrency();
                    selectedBankAccounts = new PersonalAccWrapper.BankAccountShort();

                    // Without a valid selection, the dialog gets an empty currency and an empty
                    // bank account. With one, it gets the payment's currency and, if bank accounts
                    // are used, its bank account.
                    if (IsValid())
                    {
                        currency = FrameworkWrapper.VCurrency.GetCurrency(GetSelected().OidCurrency);
                        if( mController.GetPaymentBaseFromType().UsesBankAccounts() )
                        {
                            selectedBankAccounts = new PersonalAccWrapper.BankAccountShort(PersonalAccWrapper.BankAccountShort.GetBankAccountShort(GetSelected().OidBankAccount));
                        }
                    }

                    addPayment = GetSelectGeneratePaymentOpenItemForm().ShowForm(generatePaymentOpenItemFilter, false, currency, selectedBankAccounts, true);
                }
            }
            catch( VException exc )
            {
                // After a handled exception, addPayment is still Cancel unless the dialog had
                // already returned, so nothing is added.
                LoadExceptionHandler(exc);
            }

            if ( addPayment == DialogResult.OK )
            {
                items = GetSelectGeneratePaymentOpenItemForm().GetSelectedOpenItems();
                showWarningMessage = false;
                if ( items != null )
                {
                    // The warning is shown once if any chosen item is withheld up to or after the
                    // session's base payment date. For example, a withhold date equal to the base
                    // date also triggers it.
                    for ( i = 0; i < items.Count; i++ )
                    {
                        if ( items[i].WithholdToDate != VWE.Framework.Base.Classes.Defines.EMPTYDATE )
                        {
                            using ( VDate withholdToDate = new VDate( items[i].WithholdToDate ) )
                            {
                                if ( withholdToDate >= mParent.GetBo().GetBaseDatePayment() )
                                {
                                    showWarningMessage = true;
                                }
                            }
                        }
                    }
                    if ( showWarningMessage )
                    {
                        if ( TVMessageDialog.MessageDlg(mMessages.Strings[0],
                                MessageBoxIcon.Question, MessageBoxButtons.YesNo,
                                MessageBoxDefaultButton.Button1) == DialogResult.No )
                        {
                            // No adds nothing, but UpdateActions is skipped too because of the
                            // early return.
                            return;
                        }
                    }
                }

                if ( items == null )
                {
                    return;
                }

                for ( i = 0; i < items.Count; i++ )
                {
                    item = items[i];
                    // Chosen items that are not new are given the selected payment's ident number
                    // before the parent adds them.
                    if ( item != null && !item.IsNew() )
                    {
                        item.IdentNumber = GetSelected().IdentNumber;
                    }
                }

                if ( items.Count != 0 )
                {
                    selectedPayment = GetSelected();
                    // The parent adds the items to the selected payment and may change that
                    // payment, so it is passed by ref.
                    mParent.AddOpenItems( ref selectedPayment, items );
                }

                // For bankgiro and plusgiro, the member and ESR numbers are kept only for a
                // payment by slip with exactly one open item. In every other case, they are
                // cleared once items are added.
                if( mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro )
                {
                    if( !( GetSelected().TypeOfAdvice == PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP && GetSelected().GeneratePaymentOpenItemsCount == 1 ) ) // LV dependent
                    {
                        GetSelected().MemberNumber = "";
                        GetSelected().EsrNumber = "";
                    }
                }
                else if( mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro )
                {
                    if( !( GetSelected().TypeOfAdvice == PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP && GetSelected().GeneratePaymentOpenItemsCount == 1 ) ) // LV dependent
                    {
                        GetSelected().MemberNumber = "";
                        GetSelected().EsrNumber = "";
                    }
                }
                else
                {
                    GetSelected().MemberNumber = "";
                    GetSelected().EsrNumber = "";
                }
                // The row of the grid's current cell is repainted, assuming it is the selected
                // payment.
                mGrid.InvalidateRow( mGrid.CurrentCell.RowIndex );
                EnableSave();
            }
        // Actions are updated after every run, including after cancel or an exception, as long as
        // no early return happened.
        UpdateActions();
        }

		//------------------------------------------------------------------------------------
		// Method AddPersonalAcountActionExecute
		//------------------------------------------------------------------------------------
		public void AddPersonalAcountActionExecute()
		{
			NewPayment item;
			GeneratePaymentOpenItemFilter generatePaymentOpenItemFilter;
			FrameworkWrapper.VCurrency currency;
			PersonalAccWrapper.BankAccountShort bankAccount;
			DialogResult addPayment;

			item = null;
			bankAccount = null;
			currency = null;
			addPayment = DialogResult.Cancel;

			try
			{
				// The NewPayment exists only while the dialog runs. It links the filter to this
				// session for the new personal account.
				using(generatePaymentOpenItemFilter = new GeneratePaymentOpenItemFilter())
				{
					using(item = new NewPayment())
					{
						item.SetOidGeneratePaymentSession(mParent.GetBo().GetObjectID());
						generatePaymentOpenItemFilter.SetNewPayment(item);
						GetSelectGeneratePaymentOpenItemForm().SetOpenItemsToIgnore(mParent.GetAllOpenItems());

						// The dialog is limited to customers or suppliers to match the payment
						// base type. If neither is used, the type is left as it was.
						if ( mController.GetPaymentBaseFromType().UsesCustomers() )
						{
							GetSelectGeneratePaymentOpenItemForm().SetPersonalAccountType( PersonalAccWrapper.PersonalAccountTypeEnum.PERSONALACCOUNTTYPE_CUSTOMER );
						}
						else if( mController.GetPaymentBaseFromType().UsesSuppliers() )
						{
							GetSelectGeneratePaymentOpenItemForm().SetPersonalAccountType( PersonalAccWrapper.PersonalAccountTypeEnum.PERSONALACCOUNTTYPE_SUPPLIER );
						}
 
						currency = new FrameworkWrapper.VCurrency();
						bankAccount = new PersonalAccWrapper.BankAccountShort();
						if ( IsValid() )
						{
							currency = FrameworkWrapper.VCurrency.GetCurrency( GetSelected().OidCurrency );
							if( mController.GetPaymentBaseFromType().UsesBankAccounts() )
							{
								bankAccount = new PersonalAccWrapper.BankAccountShort( PersonalAccWrapper.BankAccountShort.GetBankAccountShort( GetSelected().OidBankAccount ) );
							}

						}

						addPayment = GetSelectGeneratePaymentOpenItemForm().ShowForm( generatePaymentOpenItemFilter, false, currency, bankAccount, true );
					}
				}
			}
			catch (InternalException generate)
			{
				// An internal exception is shown and ends the action. Other VExceptions are
				// handled by LoadExceptionHandler, and addPayment stays Cancel.
				mDocumentController.ShowException(generate);
				return;
			}
			catch (VException exc)
			{
				LoadExceptionHandler( exc );
			}

			if ( addPayment == DialogResult.OK )
			{
				try
				{
					// The chosen open items, bank account and personal account from the dialog are
					// handed to the parent, which creates the new payment.
					mParent.AddGeneratePayment( GetSelectGeneratePaymentOpenItemForm().GetSelectedOpenItems(),
												GetSelectGeneratePaymentOpenItemForm().mBankAccountShort, 
												GetSelectGeneratePaymentOpenItemForm().GetPersonalAccountShort() );
				}
				catch ( VException exc )
				{
					mDocumentController.ShowException( exc );
				}
			}
		}

		//------------------------------------------------------------------------------------
		// Method SetIsAssociation
		//------------------------------------------------------------------------------------
		public void SetIsAssociation(Boolean isAssociation)
		{
			// The flag is read by UpdateActions to disable adding personal accounts.
			mIsAssociation = isAssociation;

			if ( isAssociation )
			{
				// For associations, columns 3 and 4 (association name and code) are shown only if
				// the frame's layout gives them a width above 5, so a column narrowed away stays
				// hidden.
				mGrid.Columns[ 3 ].Visible = mFrame.Grid.Columns[ 3 ].Width > 5;
				mGrid.Columns[ 4 ].Visible = mFrame.Grid.Columns[ 4 ].Width > 5;
			}
			else
			{
				mGrid.Columns[ 3 ].Visible = false;
				mGrid.Columns[ 4 ].Visible = false;
			}
		}

		//------------------------------------------------------------------------------------
		// Method SortGridColumn
		//------------------------------------------------------------------------------------
		private void SortGridColumn(int col, String propertyName)
		{
			// The sort direction follows the header glyph: Ascending switches to descending, and
			// any other glyph, including none, switches to ascending. The first click therefore
			// sorts ascending.
			ListSortDirection direction = ListSortDirection.Ascending;
			if ( mGrid.Columns[ col ].HeaderCell.SortGlyphDirection == SortOrder.Ascending )
			{
				mGrid.Columns[ col ].HeaderCell.SortGlyphDirection = SortOrder.Descending;
				direction = ListSortDirection.Descending;
			}
			else
			{
				mGrid.Columns[ col ].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
			}
			// The bound list is sorted by the property name, not by the grid, because column 19
			// has no bound property.
			mBos.ApplySort( propertyName, direction );
		}

		//------------------------------------------------------------------------------------
		// Method SetIsPostSinglePayments
		//------------------------------------------------------------------------------------
		private void SetIsPostSinglePayments()
		{
			// Single payments are posted only when the payment base type allows it and the parent
			// has not used open item status.
			mIsPostSinglePayments = mController.GetPaymentBaseFromType().PostSinglePayments() && !mParent.GetUsedOpenItemStatus();

			if (!mIsPostSinglePayments)
			{
				// Without posting of single payments, columns 38 (ToPost) and 39 (IsPosted) are
				// hidden.
				mGrid.Columns[38].Visible = false; 
				mGrid.Columns[39].Visible = false;
			}
		}

		//------------------------------------------------------------------------------------
		// Method GetSelectGeneratePaymentOpenItemForm
		//------------------------------------------------------------------------------------
		private TVSelectGeneratePaymentOpenItemForm GetSelectGeneratePaymentOpenItemForm()
		{
			// The dialog is created on first use and reused afterwards. It keeps its own state,
			// such as the items to ignore, between calls, and Dispose releases it.
			if (mSelectGeneratePaymentOpenItem == null)
			{
				mSelectGeneratePaymentOpenItem = new TVSelectGeneratePaymentOpenItemForm();
				mSelectGeneratePaymentOpenItem.SetDocumentController(mController);
			}
			return mSelectGeneratePaymentOpenItem;
		}

		//------------------------------------------------------------------------------------
		// Method GetSearchBankDialog
		//------------------------------------------------------------------------------------
		private VFrameworkDialogs.TVSearchBankDialog GetSearchBankDialog()
		{
			// The search dialog is created once and given the document controller on creation.
			if (mSearchBankDialog == null)
			{
				mSearchBankDialog = new VFrameworkDialogs.TVSearchBankDialog();
				mSearchBankDialog.SetDocumentController(mDocumentController);
			}
			return mSearchBankDialog;
		}

		//------------------------------------------------------------------------------------
		// Method GetSelectBankAccountShortForm
		//------------------------------------------------------------------------------------
		private VPersonalAccountDialogs.TVSelectBankAccountShortForm GetSelectBankAccountShortForm()
		{
			// Created on first use and reused. Dispose releases it.
			if (mSelectBankAccountForm == null)
			{
				mSelectBankAccountForm = new VPersonalAccountDialogs.TVSelectBankAccountShortForm();
			}
			return mSelectBankAccountForm;
		}

		//------------------------------------------------------------------------------------
		// Method GetSelectBankAddressDialog
		//------------------------------------------------------------------------------------
		private VPersonalAccountDialogs.TSelectBankAddressDialog GetSelectBankAddressDialog()
		{
			// Created on first use and reused. Dispose releases it.
			if (mSelectBankAddressDialog == null)
			{
				mSelectBankAddressDialog = new VPersonalAccountDialogs.TSelectBankAddressDialog();
			}
			return mSelectBankAddressDialog;
		}

		//------------------------------------------------------------------------------------
		// Method GetPaymentTypeStringList
		//------------------------------------------------------------------------------------
		private VarCom10.VEnumStringList<FrameworkWrapper.PaymentTypeEnum> GetPaymentTypeStringList()
		{
			VarCom10.VEnumStringList<FrameworkWrapper.PaymentTypeEnum> stringList = null;

			stringList = null;
			// Uses the same mapping from payment base type to string list as column 19 in
			// Grid_CellValueNeeded, so the combo items match the cell texts. Null is returned when
			// no listed type matches.
			if(mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro ||
				mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport)
			{
				stringList = mGeneratePaymentPaymentTypeStringList;
			}
			else
				if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro)
				{
					stringList = mGenerateRePaymentTypeStringList;
				}
				else
					if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban)
					{
						stringList = mDirectDebitPaymentTypeStringList;
					}
					else
						if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType()==(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro ||
							mController.GetPaymentBaseFromType().GetPaymentBaseFromType()==(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet)
						{
							stringList = mBillPaymentTypeStringList;
						}
			else
			if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecheque)
            {
                stringList = mReverseFactoringPaymentTypeStringList;
            }
            return stringList;
		}

		#endregion

		#endregion

	}

	#endregion

}
