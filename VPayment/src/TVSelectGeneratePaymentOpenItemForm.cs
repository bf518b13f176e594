/*
 * Runs a modal dialog that searches open items for a payment and hands the ones the user picks
 * back to the caller. ShowForm copies the caller's filter, currency and bank account, fills the
 * filter fields and shows the dialog. Start then writes the field values back into the filter
 * through GetSelectedData and starts a callback. The callback's PutData and Finish events are run
 * on the first open form's thread through Invoke. There PollData appends each delivered item to
 * mOpenItems and to the grid at the same index, and Finished clears mCanStop, which ends
 * StartButtonClick's wait loop so ignored items can be pruned. UpdateButtons derives the enabled
 * buttons and the Enter target from mCanStop, mFilterChanged and the item count, and the form owns
 * and disposes its copies of the filter, currency and accounts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VarCom10;
using BaseWrapper;
using ForwardSoftware.Windows.Forms;
using FrameworkWrapper;
using PersonalAccWrapper;
using VPersonalAccountDialogs;
using CashbookWrapper;

using VWE.Framework.Base.Data;
namespace VPayment
{
	public partial class TVSelectGeneratePaymentOpenItemForm : TVForm
	{
#region Windows Form Designer generated code
		/// <summary>
		/// The form's own bank account copy. Search passes its ObjectID to the query, and the bank
		/// field is reset to its Code after every lookup.
		/// </summary>
		public	PersonalAccWrapper.BankAccountShort	mBankAccountShort;
		public	TVPanel	Panel1 ;
		public	TVPanel	Panel2 ;
		public	TVPanel	Panel3 ;
		public	Button	OkButton ;
		public	Button	Cancel_Button ;
		public	TVPanel	Panel4 ;
		public	TVPanel	Panel5 ;
		public	Button	StartButton ;
		public	Button	StopButton ;
		public	TVPanel	VBorderPanel1 ;
		public	TVPageControl	PageControl1 ;
		public	TabPage	BaseTabSheet ;
		public	TVPanel	VPanel1 ;
		public	TVLabel	MaxHitsLabel ;
		public	TVNumberField	MaxHitsNumberField ;
		public	TVPanel	VPanel2 ;
		public	TVPanel	PersonalAccountPanel ;
		public	TVLabel	PersonalAccountLabel ;
		public	TVLabel	BankAccountVLabel ;
		public	TVEditPanel	PersonalAccountEditPanel ;
		public	TVEditPanel	BankAccountVEditPanel ;
		public	TVPanel	VPanel4 ;
		public	TVLabel	DueDateVLabel ;
		public	TVLabel	SequenceNumberVLabel ;
		public	TVLabel	OriginalAmountVLabel ;
		public	TVLabel	ReferenceNumberVLabel ;
		public	TVLabel	OpenAmountVLabel ;
		public	TVEdit	ReferenceNumberVEdit ;
		public	TVEdit	SequenceNumberVEdit ;
		public	TVDateField	DueDateVDateField ;
		public	TVNumberField	OriginalAmountVNumberField  ;
		public	TVNumberField	OpenAmountVNumberField ;
		public	TabPage	TntTabSheet1 ;
		public	TVLabel	VLabel7 ;
		public	TVLabel	VLabel8 ;
		public	TVLabel	SequenceNumberFromVLabel ;
		public	TVLabel	SequenceNumberToVLabel ;
		public	TVEdit	ReferenceNumberFromVEdit ;
		public	TVEdit	ReferenceNumberToVEdit ;
		public	TVEdit	SequenceNumberFromVEdit ;
		public	TVEdit	SequenceNumberToVEdit ;
		public	VDataGridEditColumn	OpenItemGrid_colShort_Address  ;
		public	VDataGridEditColumn	OpenItemGrid_colDue_Date  ;
		public	VDataGridEditColumn	OpenItemGrid_colOriginal_Amount  ;
		public	VDataGridEditColumn	OpenItemGrid_colOpen_Amount  ;
		public	VDataGridEditColumn	OpenItemGrid_colCode  ;
		public	VDataGridEditColumn	OpenItemGrid_colCurrency  ;
		public	VDataGridEditColumn	OpenItemGrid_colDocument_Date  ;
		public	VDataGridEditColumn	OpenItemGrid_colSequenceNumber  ;
		public	TVTranslator	Translator ;
		public	TVTranslator	StartSopTranslator ;
		public	TVTranslator	OKCancelTranslator ;
		public	VDataGridEditColumn	OpenItemGrid_colReference_Number  ;
		public	VDataGridEditColumn	col_ControlaccountCode  ;
		public	VDataGridEditColumn	col_ControlaccountShortname  ;

		protected internal	ImageList	BaseImageListSmall  ;
		public	VDataGridEditColumn	OpenItemGrid_colCostUnitCode  ;
		public	VGrid	OpenItemGrid  ;
		private SharedImageList1 sharedImageList11;
		protected internal VDataGridEditColumn OpenItemGrid_colNote;
		private System.ComponentModel.IContainer components = null;
#endregion
		/// <summary>
		/// Stays false until one PollData batch holds more than one item. Search resets it, and
		/// WaitForOne reads it.
		/// </summary>
		private bool mMoreThanOne;
		private bool mWasShown;
		private FrameworkWrapper.VCurrency mCurrency;
		/// <summary>
		/// Result list whose index n matches grid data row n. Init sets it to null, and ClearBos
		/// replaces it with an empty list, so the getters and UpdateButtons test for null.
		/// </summary>
		private VWE.Framework.Base.Data.SortableBindingList<CashbookWrapper.GeneratePaymentOpenItem> mOpenItems;
		private VWE.Framework.Base.Data.SortableBindingList<CashbookWrapper.GeneratePaymentOpenItem> mOpenItemsToIgnore;
		/// <summary>
		/// Assigned through the Callback property so that the PutData and Finish handlers get
		/// attached.
		/// </summary>
		private CashbookWrapper.GeneratePaymentOpenItemCallback mCallback;
		/// <summary>
		/// The form's copy of the caller's filter. Init creates it, GetSelectedData overwrites its
		/// values before each search, and DisposeFunction releases it.
		/// </summary>
		private CashbookWrapper.GeneratePaymentOpenItemFilter mFilter;
		private TVSelectPersonalAccountForm mSearchPKDialog;
		private TVSelectBankAccountShortForm mSelectBankAccountDialog;
		private PersonalAccWrapper.PersonalAccountShort mPersonalAccountShort;
		private GeneratePaymentController mController;
		private PersonalAccWrapper.PersonalAccountTypeEnum mPKType;
		private System.Collections.Generic.List<PersonalAccWrapper.PersonalAccountShort> mPersonalAccountsToIgnore;
		/// <summary>
		/// True from a successful Search until Finished runs. It enables Stop, disables Start, OK
		/// and Cancel, and keeps StartButtonClick's loop pumping.
		/// </summary>
		private bool mCanStop;
		private bool mMustShow;
		/// <summary>
		/// Set by edits to the reference, sequence, bank and customer fields, and cleared when a
		/// search starts. While it is true, Enter starts a search instead of accepting.
		/// </summary>
		private bool mFilterChanged;
		/// <summary>
		/// Cleared by StopCallback, StopButtonClick and Finished. It keeps WaitForOne looping while
		/// a search may still deliver data.
		/// </summary>
		private bool mCallbackRunning;
		public TVSelectGeneratePaymentOpenItemForm() : base()
		{
			mMoreThanOne = false;
			mWasShown = false;
			mCurrency = null;
			mOpenItems = null;
			mOpenItemsToIgnore = null;
			mCallback = null;
			mFilter = null;
			mSearchPKDialog = null;
			mSelectBankAccountDialog = null;
			// An empty account exists from construction, so GetPersonalAccountShort and
			// GetSelectedData have an instance even before ShowForm runs.
			mPersonalAccountShort = new PersonalAccWrapper.PersonalAccountShort();
			mController = null;
			// The customer lookup is not limited by type until SetPersonalAccountType is called.
			mPKType = PersonalAccountTypeEnum.PERSONAL_ACCOUNT_TYPE_ALL;
			mPersonalAccountsToIgnore = null;
			mCallbackRunning = false;
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// In the designer, runtime objects such as the bank account dialog are never created.
			// DisposeFunction skips them on the same test.
			if (DesignMode)
			{
				return;
			}

			if (NetHelpers.Designing())
			{
				return;
			}
			// At runtime the form starts with no search running and an empty bank account, so
			// SearchBankAccount and Search can read mBankAccountShort before ShowForm replaces it.
			mCanStop = false;
			mMustShow = true;
			mSelectBankAccountDialog = new TVSelectBankAccountShortForm();
			mBankAccountShort = new BankAccountShort();
			GuiHelper.TranslateComponent(this);
		}

		public bool WasShown()
		{
			return mWasShown;
		}

		/// <summary>
		/// The form keeps its own BankAccountShort and disposes it in DisposeFunction. The caller's
		/// object stays the caller's.
		/// </summary>
		public DialogResult ShowForm(GeneratePaymentOpenItemFilter filter, bool mustShow, VCurrency currency, BankAccountShort bankAccount, bool multiselect)
		{
			mMustShow = mustShow;
			// The customer field starts empty on every show, and the held account is reset to an
			// empty copy below.
			PersonalAccountEditPanel.Text = "";
			mBankAccountShort = new BankAccountShort(bankAccount);
			BankAccountVEditPanel.Text = bankAccount.Code;
			PersonalAccWrapper.PersonalAccountShort EmptyAccount = new PersonalAccWrapper.PersonalAccountShort();
			mPersonalAccountShort = new PersonalAccWrapper.PersonalAccountShort(EmptyAccount);
			// The temporary empty account is disposed once the form holds its own instance.
			EmptyAccount.Dispose();

			// Only MultiSelect depends on the flag. Rows are selected whole in both cases, which
			// lets GetSelectedOpenItems test Rows[i].Selected.
			if (multiselect)
			{
				OpenItemGrid.MultiSelect = true;
				OpenItemGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			}
			else
			{
				OpenItemGrid.MultiSelect = false;
				OpenItemGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			}

			// Init runs before UpdateButtons because it sets mOpenItems to null. With no list, OK
			// starts disabled and Enter is bound to Start.
			Init(filter, currency);

			UpdateButtons();

			mWasShown = true;

			// ShowDialog blocks until the dialog closes. OK and Cancel set the result through
			// their DialogResult, and a double-click or Enter in the grid sets OK directly.
			DialogResult Result = base.ShowDialog();

			return Result;
		}

		public DialogResult ShowForm(GeneratePaymentOpenItemFilter filter, bool mustShow, VCurrency currency, BankAccountShort bankAccount)
		{
			DialogResult Result;

			Result = ShowForm(filter, mustShow, currency, bankAccount, false);

			return Result;
		}

		/// <summary>
		/// Returns the form's own instance. It becomes invalid once ClearBos or a new search
		/// disposes the list. Returns null for an out-of-range index or when no search has run.
		/// </summary>
		public GeneratePaymentOpenItem GetSelectedOpenItem()
		{
			// A negative index means no row is selected, so the data-row mapping is skipped and
			// null is returned.
			int Index = OpenItemGrid.GetSelectedRowIndex();
			GeneratePaymentOpenItem res;

			if (Index >= 0)
			{
				Index = OpenItemGrid.CellToDataRowIndex(Index);
			}

			if (Index >= 0 && mOpenItems != null && Index < mOpenItems.Count)
			{
				res = mOpenItems[Index];
			}
			else
			{
				res = null;
			}

			return res;
		}

		/// <summary>
		/// Returns new item instances, not the form's own ones, so they outlive ClearBos and the
		/// form's disposal.
		/// </summary>
		public SortableBindingList<GeneratePaymentOpenItem> GetSelectedOpenItems()
		{
			// Every grid row is checked for selection. For example, if display rows 0 and 2 are
			// selected and row 2 shows data row 5, the result holds copies of mOpenItems[0] and
			// mOpenItems[5], in display order.
			int Count = OpenItemGrid.GetRowCount();
			int i;
			int j;
			SortableBindingList<GeneratePaymentOpenItem> res = null;

			res = new SortableBindingList<GeneratePaymentOpenItem>();

			if (this.OpenItemGrid.SelectedRows.Count == 0)
			{
				// With no row selected, the first item is returned. This needs mOpenItems to hold
				// at least one item.
				res.Add(new GeneratePaymentOpenItem(this.mOpenItems[0]));
			}
			else
			{
				for (i = 0; i < Count; i++)
				{
					if (this.OpenItemGrid.Rows[i].Selected)
					{
						// Grid rows are mapped back to their data row through CellToDataRowIndex,
						// because display order can differ from mOpenItems order.
						j = OpenItemGrid.CellToDataRowIndex(i);

						res.Add(new GeneratePaymentOpenItem(mOpenItems[j]));
					}
				}
			}
			return res;
		}

		public PersonalAccWrapper.PersonalAccountShort GetPersonalAccountShort()
		{
			return mPersonalAccountShort;
		}

		/// <summary>
		/// Items are copied in. Passing null clears the ignore list, so nothing is filtered
		/// afterwards.
		/// </summary>
		public void SetOpenItemsToIgnore(SortableBindingList<GeneratePaymentOpenItem> accounts)
		{
			int i;


			// The previous ignore list is disposed before it is replaced, because the form owns
			// its entries.
			if (mOpenItemsToIgnore != null)
			{
				mOpenItemsToIgnore.Dispose();
			}
			
			mOpenItemsToIgnore = null;
			
			
			if (accounts != null)
			{
				mOpenItemsToIgnore = new SortableBindingList<GeneratePaymentOpenItem>();
				for (i = 0; i < accounts.Count; i++)
				{
					mOpenItemsToIgnore.Add(new GeneratePaymentOpenItem(accounts[i]));
				}
			}
			else
			{
				mOpenItemsToIgnore = null;
			}
		}

		/// <summary>
		/// This must be called before any customer lookup, because mSearchPKDialog is created only
		/// here.
		/// </summary>
		public void SetDocumentController(GeneratePaymentController controller)
		{
			mController = controller;

			// The customer picker is built with this controller, which is why SearchPK depends on
			// this call.
			mSearchPKDialog = new TVSelectPersonalAccountForm(controller);

			// The bank account label and field are hidden when the payment base does not use bank
			// accounts. Otherwise their visibility is left as it is.
			if (mController.GetPaymentBaseFromType().UsesBankAccounts() == false)
			{
				BankAccountVEditPanel.Visible = false;
				BankAccountVLabel.Visible = false;
			}
		}


		public void SetPersonalAccountType(PersonalAccWrapper.PersonalAccountTypeEnum type)
		{
			this.mPKType = type;
		}

		public void SetPersonalAccountsToIgnore(System.Collections.Generic.List<PersonalAccWrapper.PersonalAccountShort> accounts)
		{
			// The form keeps the list returned by copyVectorOfPointers, and DisposeFunction
			// releases it through delVec. SearchPK hands it to the picker before each lookup.
			this.mPersonalAccountsToIgnore = BaseWrapper.BaseFunctions.copyVectorOfPointers(accounts);
		}

		public void SearchBankAccount(bool mustShow)
		{

			PersonalAccWrapper.BankAccountFilter BankAccountFilter = null;

			PersonalAccWrapper.BankAccountShort BankAccountShort = null;
			DialogResult DLGResult;
			BaseWrapper.VException exception = null;
			// An empty field with no explicit request clears the bank account instead of opening
			// the picker.
			if (string.IsNullOrEmpty(BankAccountVEditPanel.Text) && (mustShow == false))
			{
				mBankAccountShort = new BankAccountShort(new BankAccountShort());
				ClearBos();
				UpdateButtons();
			}
			else
			{
				// The lookup is limited to the current company, the typed code and cash-type bank
				// accounts.
				BankAccountFilter = new PersonalAccWrapper.BankAccountFilter();

				BankAccountFilter.Company = mController.GetCurrentCompany();
				BankAccountFilter.Code = BankAccountVEditPanel.Text.ToString();
				BankAccountFilter.BankAccountType = BankAccountFilterBankAccountTypeEnum.BANK_ACCOUNT_FILTER_BANK_ACCOUNT_TYPE_CASH;
				try
				{
					DLGResult = mSelectBankAccountDialog.ShowAccounts(BankAccountFilter, mustShow);
					if (DLGResult == DialogResult.OK)
					{
						BankAccountShort = mSelectBankAccountDialog.GetSelectedAccount();
						if (BankAccountShort != null)
						{
							// The old instance is disposed before being replaced, because the form
							// owns mBankAccountShort.
							if (mBankAccountShort != null)
							{
								mBankAccountShort.Dispose();
							}
							mBankAccountShort = new BankAccountShort(BankAccountShort);
						}
					}
				}
				catch (BaseWrapper.VException ex)
				{
					exception = ex;
					TVMessageForm.ShowException(exception);
				}
				// After a cancel, an empty pick or an exception, the field is reset to the code of
				// the account already held.
				BankAccountVEditPanel.Text = mBankAccountShort.Code;

				// Any lookup, whether it succeeds or not, discards the current results.
				// UpdateButtons then finds an empty list, so OK is disabled and Enter is bound to
				// Start.
				ClearBos();
				UpdateButtons();
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The wrapper objects are released only on an explicit dispose. The finalizer path
			// calls only the base class.
			if (disposing)
			{
				try
				{
					// The finally block makes sure the base form is disposed even if releasing a
					// wrapper object throws.
					DisposeFunction();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
		private void DisposeFunction()
		{
			// components holds the shared image list created in InitializeComponent.
			if (components != null)
			{
				components.Dispose();
			}

			// These are the same two design-time checks as in the constructor, so objects that
			// were never created are never released.
			if (!this.DesignMode && ! NetHelpers.Designing())
			{
				// Stopping first keeps callback events from reaching a disposed form.
				StopCallback();

				if (mFilter != null)
				{
					mFilter.Dispose();
				}

				if (mCurrency != null)
				{
					mCurrency.Dispose();
				}

				if (mBankAccountShort != null)
				{
					mBankAccountShort.Dispose();
				}

				if (mPersonalAccountShort != null)
				{
					mPersonalAccountShort.Dispose();
				}

				// delVec takes the list by ref, so it can release the list copied in
				// SetPersonalAccountsToIgnore.
				NetHelpers.delVec(ref this.mPersonalAccountsToIgnore);
			}
		}

		private GeneratePaymentOpenItemCallback Callback
		{
			get
			{
				return mCallback;
			}
			set
			{
				mCallback = value;
				if (value != null)
				{
					// Removing before adding keeps each handler attached once, even when the same
					// callback object is assigned again.
					mCallback.EventPutData -= new PutDataHandler(HandlePutData);
					mCallback.EventFinish -= new FinishHandler(HandleFinish);
					mCallback.EventPutData += new PutDataHandler(HandlePutData);
					mCallback.EventFinish += new FinishHandler(HandleFinish);
				}
			}
		}

		/// <summary>
		/// Raised by the callback's EventFinish and routed to Finished on the form's thread.
		/// </summary>
		private void HandleFinish(int totalcount)
		{
			if (Application.OpenForms.Count > 0)
			{
				// The callback's events are marshalled through the first open form. Invoke blocks
				// until Finished has run on that form's thread. If no form is open, the finish
				// notice is dropped and mCanStop stays true.
				Application.OpenForms[0].Invoke(new FinishDelegate(Finished));
			}
		}

		private void HandlePutData(int count)
		{
			object[] rg = null;
			if (Application.OpenForms.Count > 0)
			{
				rg = new object[1];
				rg[0] = count;
				// The count is boxed into the argument array for Invoke. PollData then pops
				// exactly that many items from the callback queue on the UI thread.
				Application.OpenForms[0].Invoke(new PutDataDelegate(PollData), rg);
			}

		}

		/// <summary>
		/// This runs on the UI thread through Invoke from HandlePutData. length is the number of
		/// items the callback reported for this batch.
		/// </summary>
		private void PollData(int length)
		{
			int i;
			GeneratePaymentOpenItem OpenItem = null;

			if (this.mCallback != null)
			{
				for (i = 0; i < length; i++)
				{
					OpenItem = mCallback.PopFront();

					// The grid is built with one empty row (RowsCount = 1). So the first item
					// fills that existing row, and only later items append a row. Only the last
					// row of each batch is appended as selected.
					if (mOpenItems.Count > 0)
					{
						// For example, a first batch of 3 goes as follows: i=0 fills row 0, i=1
						// appends unselected row 1, and i=2 appends selected row 2.
						bool Selected = i == length - 1;
						OpenItemGrid.AppendRow(Selected);
					}

					// A new instance is stored from each popped item. Index is the position just
					// added, so FillData writes the grid row with the same number.
					mOpenItems.Add(new GeneratePaymentOpenItem(OpenItem));
					int Index = mOpenItems.Count - 1;

					FillData(Index);
				}

				// This flag only goes from false to true within a search. It turns true once any
				// single batch delivers more than one item. Search resets it.
				if (mMoreThanOne == false)
				{
					// For example, batches of 1 and then 1 leave it false, while a later batch of
					// 2 sets it true for the rest of the search.
					mMoreThanOne = length > 1;
				}
			}

			UpdateButtons();
		}

		/// <summary>
		/// The column numbers follow the order of the AddRange call in InitializeComponent. Columns
		/// 0 to 3 hold the account code, short address and control account code and short name, 4
		/// to 7 the reference, sequence and the two dates, 8 to 10 the currency and the two
		/// amounts, 11 the cost unit and 12 the note.
		/// </summary>
		private void FillData(int row)
		{
			GeneratePaymentOpenItem OpenItem = null;


			OpenItem = mOpenItems[row];

			OpenItemGrid.SetCellValue(0, row, OpenItem.PersonalAccountCode);
			OpenItemGrid.SetCellValue(1, row, OpenItem.PersonalAccountShortAddress);
			OpenItemGrid.SetCellValue(2, row, OpenItem.PersonalAccountControlAccountCode);
			OpenItemGrid.SetCellValue(3, row, OpenItem.PersonalAccountControlAccountShortName);
			OpenItemGrid.SetCellValue(4, row, OpenItem.ReferenceNumber);
			OpenItemGrid.SetCellValue(5, row, OpenItem.SequenceNumber);
			OpenItemGrid.SetCellValue(6, row, OpenItem.DocumentDate);
			OpenItemGrid.SetCellValue(7, row, OpenItem.DueDate);
			
			decimal amt = OpenItem.OriginalAmount;
			
			
			OpenItemGrid.SetCellValue(9, row, amt);
			OpenItemGrid.SetCellValue(8, row, OpenItem.CurrencyCode);
			
			amt = OpenItem.OpenAmount;
			
			OpenItemGrid.SetCellValue(10, row, amt);
			OpenItemGrid.SetCellValue(12, row, OpenItem.Note, true);
			OpenItemGrid.SetCellValue(11, row, OpenItem.CostUnitCode);
		}

		/// <summary>The dates (6, 7) show as dates, the amounts (9, 10) in the currency's decimal places.</summary>
		private void OpenItemGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			if (ACol == 6 || ACol == 7)
				vFormat = VFormatType.DATE;
			else if (ACol == 9 || ACol == 10)
			{
				vFormat = VFormatType.MONEY;
				// Abs covers both signs, because Init gives the number fields the negated value.
				// For example, -2 and 2 both give 2, and with no currency 2 is used.
				DecimalPlaces = mCurrency == null ? 2 : Math.Abs(mCurrency.DecimalPlaces);
			}
			else
				vFormat = VFormatType.STRING;
		}

		private void Search()
		{
			// The wait cursor is shown only while the search is set up. Results arrive later
			// through PollData.
			using (VWaitCursor Waitcursor = new VWaitCursor())
			{
				// Clearing first and then stopping any running callback keeps late data from an
				// earlier search out of the new list.
				ClearBos();
				try
				{
					StopCallback();
					mMoreThanOne = false;

					// GetSelectedData writes the current field values into mFilter.
					// MaxHitsNumberField is hidden, so its value is never edited here.
					Callback = CashbookWrapper.GeneratePaymentOpenItem.GetGeneratePaymentOpenItems(GetSelectedData(), this.mBankAccountShort.ObjectID, (uint)MaxHitsNumberField.GetInt());

					// These flags are set only after the callback exists. If the query throws,
					// mCanStop stays false and StartButtonClick skips its wait loop.
					this.mFilterChanged = false;
					mCallbackRunning = true;
					mCanStop = true;
					UpdateButtons();
				}
				catch (BaseWrapper.VException ex)
				{
					TVMessageForm.ShowException(ex);
				}
			}
		}

		/// <summary>
		/// This pumps messages until a batch of more than one item arrives or the search stops. It
		/// never returns if neither happens.
		/// </summary>
		private void WaitForOne()
		{
			while (mMoreThanOne == false && mCallbackRunning)
			{
				Application.DoEvents();
			}
		}

		private void UpdateButtons()
		{
			// AcceptButton and CancelButton are only reassigned while no search is running. During
			// a search they keep their previous targets, but Start and Cancel are disabled.
			if (mCanStop == false)
			{
				// Enter means OK only when the list is filled and the filter is unchanged since
				// that search. Otherwise Enter starts a new search.
				if (mFilterChanged == false && mOpenItems != null && mOpenItems.Count > 0)
				{
					AcceptButton = OkButton;
					// ShowForm calls this before the dialog is visible, so the grid is focused
					// only once the form is shown.
					if ( this.Visible )
					{
						OpenItemGrid.Focus();
					}
				}
				else
				{
					AcceptButton = StartButton;
				}

				CancelButton = Cancel_Button;
			}
			// For example, while a search runs Start and Cancel are off and Stop is on. After a
			// search that returned 3 items, Start, OK and Cancel are on and Stop is off.
			StartButton.Enabled = !mCanStop;
			StopButton.Enabled = mCanStop;

			// OK needs a finished search with at least one item.
			OkButton.Enabled = (mCanStop == false && mOpenItems != null && mOpenItems.Count > 0);
			Cancel_Button.Enabled = !mCanStop;
		}

		private void Init(GeneratePaymentOpenItemFilter filter, VCurrency currency)
		{


			// This is reset here and set true by ShowForm only after Init succeeds.
			mWasShown = false;

			int DecimalPlaces;

			if (mFilter != null)
			{
				mFilter.Dispose();
				mFilter = null;
			}

			// The form works on its own filter copy. The customer panel, which also holds the bank
			// field, is shown only when the filter carries a new payment.
			mFilter = new GeneratePaymentOpenItemFilter(filter);

			PersonalAccountPanel.Visible = mFilter.HasNewPayment();
			
			// Any earlier result list is disposed so that a reused form starts empty.
			if (mOpenItems != null)
			{
				mOpenItems.Dispose();
			}
			
			mOpenItems = null;

			OpenItemGrid.Empty();

			// OpenItemGridGetFormatType reads the amount decimals from this copy.
			mCurrency = new VCurrency(currency);

			// The currency's decimal places are passed negated. For example, 2 is set as -2 on
			// both amount fields.
			DecimalPlaces = -currency.DecimalPlaces;
			// The search fields are filled from the caller's filter, which holds the same values
			// as the copy just made.
			ReferenceNumberVEdit.Text = filter.GetReferenceNumber().ToString();
			ReferenceNumberFromVEdit.Text = filter.GetReferenceNumberFrom().ToString();
			ReferenceNumberToVEdit.Text = filter.GetReferenceNumberTo().ToString();
			SequenceNumberVEdit.Text = filter.GetSequenceNumber().ToString();
			SequenceNumberFromVEdit.Text = filter.GetSequenceNumberFrom().ToString();
			SequenceNumberToVEdit.Text = filter.GetSequenceNumberTo().ToString();
			DueDateVDateField.SetDate(new VDate(filter.GetDueDate()));
			OriginalAmountVNumberField.DecimalPlaces = DecimalPlaces;
			OriginalAmountVNumberField.SetFixed(new VFixed(filter.GetOriginalAmount()));
			OpenAmountVNumberField.DecimalPlaces = DecimalPlaces;
			OpenAmountVNumberField.SetFixed(new VFixed(filter.GetOpenAmount()));

		}


		/// <summary>
		/// This mutates mFilter and returns that same instance. It is not a new filter.
		/// </summary>
		private GeneratePaymentOpenItemFilter GetSelectedData()
		{
			VString Reference;
			VString ReferenceFrom;
			VString ReferenceTo;
			VString Sequence;
			VString SequenceFrom;
			VString SequenceTo;


			NewPayment NewPayment;

			Reference = new VString(ReferenceNumberVEdit.Text.ToString());
			mFilter.SetReferenceNumber(Reference);
			Reference.Dispose();

			ReferenceFrom = new VString(this.ReferenceNumberFromVEdit.Text.ToString());
			mFilter.SetReferenceNumberFrom(ReferenceFrom);
			ReferenceFrom.Dispose();

			ReferenceTo = new VString(this.ReferenceNumberToVEdit.Text.ToString());
			mFilter.SetReferenceNumberTo(ReferenceTo);
			ReferenceTo.Dispose();

			Sequence = new VString(this.SequenceNumberVEdit.Text.ToString());
			mFilter.SetSequenceNumber(Sequence);
			Sequence.Dispose();

			SequenceFrom = new VString(this.SequenceNumberFromVEdit.Text.ToString());
			mFilter.SetSequenceNumberFrom(SequenceFrom);
			SequenceFrom.Dispose();

			SequenceTo = new VString(this.SequenceNumberToVEdit.Text.ToString());
			mFilter.SetSequenceNumberTo(SequenceTo);
			SequenceTo.Dispose();

			mFilter.SetDueDate(this.DueDateVDateField.GetVDate());
			mFilter.SetOriginalAmount(this.OriginalAmountVNumberField.GetFixed());
			mFilter.SetOpenAmount(this.OpenAmountVNumberField.GetFixed());

			// The new payment's personal account is always overwritten with the one chosen in this
			// form, which is the empty account when none was chosen.
			if (mFilter.HasNewPayment())
			{
				// The new payment is copied, given the chosen account's ObjectID and stored back,
				// and then the temporary copy is disposed.
				NewPayment = new NewPayment(mFilter.GetNewPayment());
				NewPayment.SetOidPersonalAccount(mPersonalAccountShort.GetObjectID());
				mFilter.SetNewPayment(NewPayment);
				NewPayment.Dispose();
			}
			
			return mFilter;
		}

		private void StopCallback()
		{
			// The flag is cleared before finished() so that WaitForOne exits. mCanStop stays true
			// until Finished arrives through HandleFinish.
			mCallbackRunning = false;
			if (mCallback != null)
			{
				mCallback.finished();
			}
		}

		/// <summary>
		/// Reached through Invoke from HandleFinish. Clearing mCanStop ends the loop in
		/// StartButtonClick and makes Start and OK available again.
		/// </summary>
		private void Finished()
		{
			mCallbackRunning = false;
			mCanStop = false;
			UpdateButtons();
		}

		private void RemoveOpenItemsToIgnore()
		{
			int i, j;
			GeneratePaymentOpenItem OpenItem = null;

			if (mOpenItemsToIgnore == null)
			{
				return;
			}

			// The loop runs backwards so that RemoveAt does not shift the indices still to be
			// visited. Grid rows are removed at the same index, so rows and mOpenItems must stay
			// aligned one to one.
			for (i = mOpenItems.Count; i > 0; i--)
			{
				OpenItem = mOpenItems[i - 1];

				for (j = 0; j < mOpenItemsToIgnore.Count; j++)
				{
					// Matching is by OidOpenItem only. Only the first match is needed, so the
					// inner loop stops there.
					if (mOpenItemsToIgnore[j].OidOpenItem == OpenItem.OidOpenItem)
					{
						OpenItem.Dispose();
						OpenItem = null;
						break;
					}
				}
				if (OpenItem == null)
				{
					// For example, with items A, B and C and B on the ignore list, i=3 keeps C,
					// i=2 disposes B and removes index 1 from both the list and the grid, and i=1
					// keeps A.
					mOpenItems.RemoveAt(i - 1);
					OpenItemGrid.RemoveRow(i - 1);
				}
			}

			UpdateButtons();
		}

		private void SearchPK(bool mustShow)
		{
			PersonalAccountFilter PersonalAccountFilter = null;
			VString code;
			PersonalAccWrapper.PersonalAccountShort Account;
			PersonalAccWrapper.PersonalAccountShort Selectedaccount = null;
			BaseWrapper.VException exception = null;
			DialogResult DLGResult;

			// An empty field with no explicit request resets the account to an empty one without
			// opening the picker.
			if (string.IsNullOrEmpty(PersonalAccountEditPanel.Text) && (mustShow == false))
			{
				Account = new PersonalAccWrapper.PersonalAccountShort();
				mPersonalAccountShort = new PersonalAccWrapper.PersonalAccountShort(Account);
				Account.Dispose();
				ClearBos();
				UpdateButtons();
			}
			else
			{
				PersonalAccountFilter = new PersonalAccWrapper.PersonalAccountFilter();

				code = new BaseWrapper.VString(this.PersonalAccountEditPanel.Text.ToString());
				PersonalAccountFilter.SetCode(code);
				code.Dispose();
				// The company is set only when a controller is present. The type limit and the
				// ignore list are applied on every lookup.
				if (mController != null)
				{
					PersonalAccountFilter.SetCompany(mController.GetCurrentCompany());
				}

				PersonalAccountFilter.SetPersonalAccountType(mPKType);

				mSearchPKDialog.SetAccountsToIgnore(this.mPersonalAccountsToIgnore);

				try
				{
					DLGResult = mSearchPKDialog.ShowForm(PersonalAccountFilter, false, mustShow);
					if (DLGResult == DialogResult.OK)
					{
						Selectedaccount = mSearchPKDialog.GetSelectedAccount();
						if (Selectedaccount != null)
						{
							// This stores a copy, so the form owns its instance and not the picker's.
							if (mPersonalAccountShort != null)
							{
								mPersonalAccountShort.Dispose();
							}
							mPersonalAccountShort = new PersonalAccWrapper.PersonalAccountShort(Selectedaccount);
						}
					}
				}
				catch (BaseWrapper.VException ex)
				{
					exception = ex;
					TVMessageForm.ShowException(exception);
				}

				// The field shows the held account's code, so a failed or cancelled lookup
				// restores the previous value.
				PersonalAccountEditPanel.Text = mPersonalAccountShort.GetCode().ToString();
				ClearBos();
				UpdateButtons();
				// The filter is disposed on every path of this branch, because a thrown VException
				// is caught above.
				PersonalAccountFilter.Dispose();
			}
		}

		

		/// <summary>
		/// This always leaves an empty, non-null list. PollData relies on that, because it reads
		/// mOpenItems.Count, and Search calls this first.
		/// </summary>
		private void ClearBos()
		{

			if (mOpenItems != null)
			{
				mOpenItems.Dispose();
			}

			mOpenItems = null;

			mOpenItems = new SortableBindingList<CashbookWrapper.GeneratePaymentOpenItem>();
			OpenItemGrid.Empty();
		}

		/// <summary>
		/// The two delegates match Finished and PollData, so that HandleFinish and HandlePutData
		/// can pass them to Invoke.
		/// </summary>
		private delegate void FinishDelegate();

		private delegate void PutDataDelegate(int length);

		/// <summary>
		/// The order of the columns added to OpenItemGrid here sets the indices used by FillData
		/// and OpenItemGridGetFormatType. The hidden column sets are loaded from the form's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewColumn[] OpenItemGrid_off = null;
			System.ComponentModel.ComponentResourceManager resources = null;
			System.Windows.Forms.DataGridViewCellStyle OpenItemGrid_RowStyle = null;

			this.components = new System.ComponentModel.Container();
			OpenItemGrid_RowStyle = new System.Windows.Forms.DataGridViewCellStyle();

			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSelectGeneratePaymentOpenItemForm));
			this.Panel1 = new VarCom10.TVPanel();
			this.OpenItemGrid = new VarCom10.VGrid();
			this.OpenItemGrid_colCode = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colShort_Address = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colReference_Number = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colSequenceNumber = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colDocument_Date = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colDue_Date = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colCurrency = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colOriginal_Amount = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colOpen_Amount = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colNote = new VarCom10.VDataGridEditColumn();
			this.col_ControlaccountCode = new VarCom10.VDataGridEditColumn();
			this.col_ControlaccountShortname = new VarCom10.VDataGridEditColumn();
			this.OpenItemGrid_colCostUnitCode = new VarCom10.VDataGridEditColumn();
			this.Panel2 = new VarCom10.TVPanel();
			this.Panel3 = new VarCom10.TVPanel();
			this.OkButton = new System.Windows.Forms.Button();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.Panel4 = new VarCom10.TVPanel();
			this.VBorderPanel1 = new VarCom10.TVPanel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.BaseTabSheet = new System.Windows.Forms.TabPage();
			this.VPanel1 = new VarCom10.TVPanel();
			this.MaxHitsLabel = new VarCom10.TVLabel();
			this.MaxHitsNumberField = new VarCom10.TVNumberField();
			this.VPanel2 = new VarCom10.TVPanel();
			this.VPanel4 = new VarCom10.TVPanel();
			this.DueDateVLabel = new VarCom10.TVLabel();
			this.SequenceNumberVLabel = new VarCom10.TVLabel();
			this.OriginalAmountVLabel = new VarCom10.TVLabel();
			this.OriginalAmountVNumberField = new VarCom10.TVNumberField();
			this.ReferenceNumberVLabel = new VarCom10.TVLabel();
			this.OpenAmountVLabel = new VarCom10.TVLabel();
			this.OpenAmountVNumberField = new VarCom10.TVNumberField();
			this.ReferenceNumberVEdit = new VarCom10.TVEdit();
			this.SequenceNumberVEdit = new VarCom10.TVEdit();
			this.DueDateVDateField = new VarCom10.TVDateField();
			this.PersonalAccountPanel = new VarCom10.TVPanel();
			this.PersonalAccountLabel = new VarCom10.TVLabel();
			this.BankAccountVLabel = new VarCom10.TVLabel();
			this.PersonalAccountEditPanel = new VarCom10.TVEditPanel();
			this.BankAccountVEditPanel = new VarCom10.TVEditPanel();
			this.TntTabSheet1 = new System.Windows.Forms.TabPage();
			this.VLabel7 = new VarCom10.TVLabel();
			this.VLabel8 = new VarCom10.TVLabel();
			this.SequenceNumberFromVLabel = new VarCom10.TVLabel();
			this.SequenceNumberToVLabel = new VarCom10.TVLabel();
			this.ReferenceNumberFromVEdit = new VarCom10.TVEdit();
			this.ReferenceNumberToVEdit = new VarCom10.TVEdit();
			this.SequenceNumberFromVEdit = new VarCom10.TVEdit();
			this.SequenceNumberToVEdit = new VarCom10.TVEdit();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
			this.Panel5 = new VarCom10.TVPanel();
			this.StartButton = new System.Windows.Forms.Button();
			this.StopButton = new System.Windows.Forms.Button();
			this.Translator = new VarCom10.TVTranslator();
			this.StartSopTranslator = new VarCom10.TVTranslator();
			this.OKCancelTranslator = new VarCom10.TVTranslator();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OpenItemGrid)).BeginInit();
			this.Panel2.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.Panel4.SuspendLayout();
			this.VBorderPanel1.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.BaseTabSheet.SuspendLayout();
			this.VPanel1.SuspendLayout();
			this.VPanel2.SuspendLayout();
			this.VPanel4.SuspendLayout();
			this.PersonalAccountPanel.SuspendLayout();
			this.TntTabSheet1.SuspendLayout();
			this.Panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartSopTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).BeginInit();
			this.SuspendLayout();
    		//
    		//Panel1
    		//
			this.Panel1.Controls.Add(this.OpenItemGrid);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 225);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(729, 321);
			this.Panel1.TabIndex = 1;
			this.Panel1.Text = null;
			//
			//OpenItemGrid
			//
			this.OpenItemGrid.AdditionalExcelInfo = null;
			this.OpenItemGrid.AdvanceOnEnter = true;
			OpenItemGrid_RowStyle.BackColor = System.Drawing.SystemColors.Info;
			this.OpenItemGrid.AlternatingRowsDefaultCellStyle = OpenItemGrid_RowStyle;
			this.OpenItemGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.OpenItemGrid.ColumnHeadersHeight = 35;
			this.OpenItemGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("OpenItemGrid.ColumnHidden")));
			this.OpenItemGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("OpenItemGrid.ColumnHide")));
			OpenItemGrid_off = new System.Windows.Forms.DataGridViewColumn[] {
            this.OpenItemGrid_colCode,
            this.OpenItemGrid_colShort_Address,
            this.col_ControlaccountCode,
            this.col_ControlaccountShortname,
            this.OpenItemGrid_colReference_Number,
            this.OpenItemGrid_colSequenceNumber,
            this.OpenItemGrid_colDocument_Date,
            this.OpenItemGrid_colDue_Date,
            this.OpenItemGrid_colCurrency,
            this.OpenItemGrid_colOriginal_Amount,
            this.OpenItemGrid_colOpen_Amount,
            this.OpenItemGrid_colCostUnitCode,
            this.OpenItemGrid_colNote}
			;

			this.OpenItemGrid.Columns.AddRange(OpenItemGrid_off);
			this.OpenItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OpenItemGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.OpenItemGrid.EditorMode = false;
			this.OpenItemGrid.FixedCols = 0;
			this.OpenItemGrid.GridImages = null;
			this.OpenItemGrid.Location = new System.Drawing.Point(0, 0);
			this.OpenItemGrid.Name = "OpenItemGrid";
			this.OpenItemGrid.ReadOnly = true;
			this.OpenItemGrid.RowsCount = 1;
			this.OpenItemGrid.RowTemplate.Height = 21;
			this.OpenItemGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.OpenItemGrid.ShowCellToolTips = false;
			this.OpenItemGrid.ShowMaxMinDate = false;
			this.OpenItemGrid.ShowZero = false;
			this.OpenItemGrid.Size = new System.Drawing.Size(729, 321);
			this.OpenItemGrid.TabIndex = 0;
			this.OpenItemGrid.Tag = "4152";
			this.OpenItemGrid.VFixedColumns = 0;
			this.OpenItemGrid.VRowSelection = true;
			this.OpenItemGrid.OnCanEditCell += new OnCanEditCellEvent(this.OpenItemGridVOnCanEditCell);
			this.OpenItemGrid.DoubleClick += new System.EventHandler(this.OpenItemGridDblClick);
			this.OpenItemGrid.OnGetFormatType += new OnGetFormatTypeEvent(this.OpenItemGridGetFormatType);
			this.OpenItemGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OpenItemGrid_KeyPress);
			//
			//OpenItemGrid_colCode
			//
			this.OpenItemGrid_colCode.HeaderText = "Code";
			this.OpenItemGrid_colCode.Name = "OpenItemGrid_colCode";
			this.OpenItemGrid_colCode.ReadOnly = true;
			this.OpenItemGrid_colCode.Width = 70;
			//
			//OpenItemGrid_colShort_Address
			//
			this.OpenItemGrid_colShort_Address.HeaderText = "Short Address";
			this.OpenItemGrid_colShort_Address.Name = "OpenItemGrid_colShort_Address";
			this.OpenItemGrid_colShort_Address.ReadOnly = true;
			this.OpenItemGrid_colShort_Address.Width = 70;
			//
			//OpenItemGrid_colReference_Number
			//
			this.OpenItemGrid_colReference_Number.HeaderText = "Reference Number";
			this.OpenItemGrid_colReference_Number.Name = "OpenItemGrid_colReference_Number";
			this.OpenItemGrid_colReference_Number.ReadOnly = true;
			this.OpenItemGrid_colReference_Number.Width = 70;
			//
			//OpenItemGrid_colSequenceNumber
			//
			this.OpenItemGrid_colSequenceNumber.HeaderText = "Sequence Number";
			this.OpenItemGrid_colSequenceNumber.Name = "OpenItemGrid_colSequenceNumber";
			this.OpenItemGrid_colSequenceNumber.ReadOnly = true;
			this.OpenItemGrid_colSequenceNumber.Width = 70;
			//
			//OpenItemGrid_colDocument_Date
			//
			this.OpenItemGrid_colDocument_Date.HeaderText = "Document Date";
			this.OpenItemGrid_colDocument_Date.Name = "OpenItemGrid_colDocument_Date";
			this.OpenItemGrid_colDocument_Date.ReadOnly = true;
			this.OpenItemGrid_colDocument_Date.Width = 70;
			//
			//OpenItemGrid_colDue_Date
			//
			this.OpenItemGrid_colDue_Date.HeaderText = "Due Date";
			this.OpenItemGrid_colDue_Date.Name = "OpenItemGrid_colDue_Date";
			this.OpenItemGrid_colDue_Date.ReadOnly = true;
			this.OpenItemGrid_colDue_Date.Width = 70;
			//
			//OpenItemGrid_colCurrency
			//
			this.OpenItemGrid_colCurrency.HeaderText = "Currency";
			this.OpenItemGrid_colCurrency.Name = "OpenItemGrid_colCurrency";
			this.OpenItemGrid_colCurrency.ReadOnly = true;
			this.OpenItemGrid_colCurrency.Width = 70;
			//
			//OpenItemGrid_colOriginal_Amount
			//
			this.OpenItemGrid_colOriginal_Amount.HeaderText = "Original Amount";
			this.OpenItemGrid_colOriginal_Amount.Name = "OpenItemGrid_colOriginal_Amount";
			this.OpenItemGrid_colOriginal_Amount.ReadOnly = true;
			this.OpenItemGrid_colOriginal_Amount.Width = 70;
			//
			//OpenItemGrid_colOpen_Amount
			//
			this.OpenItemGrid_colOpen_Amount.HeaderText = "Open Amount";
			this.OpenItemGrid_colOpen_Amount.Name = "OpenItemGrid_colOpen_Amount";
			this.OpenItemGrid_colOpen_Amount.ReadOnly = true;
			this.OpenItemGrid_colOpen_Amount.Width = 62;
			//
			//OpenItemGrid_colNote
			//
			this.OpenItemGrid_colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.OpenItemGrid_colNote.HeaderText = "Notes";
			this.OpenItemGrid_colNote.Name = "OpenItemGrid_colNote";
			this.OpenItemGrid_colNote.ReadOnly = true;
			//
			//OpenItemGrid_colCostUnitCode
			//
			this.OpenItemGrid_colCostUnitCode.HeaderText = "CostUnitCode";
			this.OpenItemGrid_colCostUnitCode.Name = "OpenItemGrid_colCostUnitCode";
			this.OpenItemGrid_colCostUnitCode.ReadOnly = true;
			this.OpenItemGrid_colCostUnitCode.Width = 70;
			//
			//col_ControlaccountCode
			//
			this.col_ControlaccountCode.HeaderText = "Control Account Code";
			this.col_ControlaccountCode.Name = "col_ControlaccountCode";
			this.col_ControlaccountCode.ReadOnly = true;
			this.col_ControlaccountCode.Width = 70;
			//
			//col_ControlaccountShortname
			//
			this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
			this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
			this.col_ControlaccountShortname.ReadOnly = true;
			this.col_ControlaccountShortname.Width = 70;
    		//
    		//Panel2
    		//
			this.Panel2.Controls.Add(this.Panel3);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 546);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(729, 32);
			this.Panel2.TabIndex = 2;
			this.Panel2.Text = null;
			//
			//Panel3
			//
			this.Panel3.Controls.Add(this.OkButton);
			this.Panel3.Controls.Add(this.Cancel_Button);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel3.Location = new System.Drawing.Point(564, 0);
			this.Panel3.Name = "Panel3";
			this.Panel3.ShouldTranslate = true;
			this.Panel3.Size = new System.Drawing.Size(165, 32);
			this.Panel3.TabIndex = 0;
			this.Panel3.Text = null;
			//
			//OkButton
			//
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(0, 2);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Tag = "4160";
			this.OkButton.Text = "OK";
			//
			//Cancel_Button
			//
			this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_Button.Location = new System.Drawing.Point(85, 2);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
			this.Cancel_Button.TabIndex = 1;
			this.Cancel_Button.Tag = "4162";
			this.Cancel_Button.Text = "Cancel";
    		//
    		//Panel4
    		//
			this.Panel4.Controls.Add(this.VBorderPanel1);
			this.Panel4.Controls.Add(this.Panel5);
			this.Panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel4.Location = new System.Drawing.Point(0, 0);
			this.Panel4.Name = "Panel4";
			this.Panel4.ShouldTranslate = true;
			this.Panel4.Size = new System.Drawing.Size(729, 225);
			this.Panel4.TabIndex = 0;
			this.Panel4.Text = null;
			//
			//VBorderPanel1
			//
			this.VBorderPanel1.Controls.Add(this.PageControl1);
			this.VBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel1.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel1.Name = "VBorderPanel1";
			this.VBorderPanel1.ShouldTranslate = true;
			this.VBorderPanel1.Size = new System.Drawing.Size(635, 225);
			this.VBorderPanel1.TabIndex = 1;
			this.VBorderPanel1.Text = null;
			//
			//PageControl1
			//
			this.PageControl1.ActivePage = this.BaseTabSheet;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.BaseTabSheet);
			this.PageControl1.Controls.Add(this.TntTabSheet1);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.ImageList = this.BaseImageListSmall;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(635, 225);
			this.PageControl1.TabIndex = 0;
			//
			//BaseTabSheet
			//
			this.BaseTabSheet.Controls.Add(this.VPanel1);
			this.BaseTabSheet.Controls.Add(this.VPanel2);
			this.BaseTabSheet.ImageIndex = 13;
			this.BaseTabSheet.Location = new System.Drawing.Point(4, 23);
			this.BaseTabSheet.Name = "BaseTabSheet";
			this.BaseTabSheet.Size = new System.Drawing.Size(627, 198);
			this.BaseTabSheet.TabIndex = 0;
			this.BaseTabSheet.Tag = "6016";
			this.BaseTabSheet.Text = "General";
			//
			//VPanel1
			//
			this.VPanel1.Controls.Add(this.MaxHitsLabel);
			this.VPanel1.Controls.Add(this.MaxHitsNumberField);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel1.Location = new System.Drawing.Point(265, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(362, 198);
			this.VPanel1.TabIndex = 1;
			this.VPanel1.Text = null;
			//
			//MaxHitsLabel
			//
			this.MaxHitsLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.MaxHitsLabel.AutoTruncate = false;
			this.MaxHitsLabel.CheckBox = null;
			this.MaxHitsLabel.FocusControl = null;
			this.MaxHitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaxHitsLabel.Location = new System.Drawing.Point(9, 14);
			this.MaxHitsLabel.Margin = new System.Windows.Forms.Padding(0);
			this.MaxHitsLabel.Name = "MaxHitsLabel";
			this.MaxHitsLabel.Size = new System.Drawing.Size(75, 13);
			this.MaxHitsLabel.TabIndex = 1;
			this.MaxHitsLabel.Text = "Maximum Hits";
			this.MaxHitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.MaxHitsLabel.Visible = false;
			//
			//MaxHitsNumberField
			//
			this.MaxHitsNumberField.DecimalPlaces = 0;
			this.MaxHitsNumberField.EmptyValueAllowed = false;
			this.MaxHitsNumberField.IntegerOnly = true;
			this.MaxHitsNumberField.Location = new System.Drawing.Point(85, 10);
			this.MaxHitsNumberField.MinDigits = 0;
			this.MaxHitsNumberField.Name = "MaxHitsNumberField";
			this.MaxHitsNumberField.PositiveValuesOnly = false;
			this.MaxHitsNumberField.Required = false;
			this.MaxHitsNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.MaxHitsNumberField.ShowThousandSeparator = false;
			this.MaxHitsNumberField.ShowZero = false;
			this.MaxHitsNumberField.Size = new System.Drawing.Size(100, 21);
			this.MaxHitsNumberField.TabIndex = 0;
			this.MaxHitsNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.MaxHitsNumberField.Visible = false;
			//
			//VPanel2
			//
			this.VPanel2.Controls.Add(this.VPanel4);
			this.VPanel2.Controls.Add(this.PersonalAccountPanel);
			this.VPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.VPanel2.Location = new System.Drawing.Point(0, 0);
			this.VPanel2.Name = "VPanel2";
			this.VPanel2.ShouldTranslate = true;
			this.VPanel2.Size = new System.Drawing.Size(265, 198);
			this.VPanel2.TabIndex = 0;
			this.VPanel2.Text = null;
			//
			//VPanel4
			//
			this.VPanel4.Controls.Add(this.DueDateVLabel);
			this.VPanel4.Controls.Add(this.SequenceNumberVLabel);
			this.VPanel4.Controls.Add(this.OriginalAmountVLabel);
			this.VPanel4.Controls.Add(this.ReferenceNumberVLabel);
			this.VPanel4.Controls.Add(this.OpenAmountVLabel);
			this.VPanel4.Controls.Add(this.ReferenceNumberVEdit);
			this.VPanel4.Controls.Add(this.SequenceNumberVEdit);
			this.VPanel4.Controls.Add(this.DueDateVDateField);
			this.VPanel4.Controls.Add(this.OriginalAmountVNumberField);
			this.VPanel4.Controls.Add(this.OpenAmountVNumberField);
			this.VPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel4.Location = new System.Drawing.Point(0, 61);
			this.VPanel4.Name = "VPanel4";
			this.VPanel4.ShouldTranslate = true;
			this.VPanel4.Size = new System.Drawing.Size(265, 137);
			this.VPanel4.TabIndex = 1;
			this.VPanel4.Text = null;
			//
			//DueDateVLabel
			//
			this.DueDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DueDateVLabel.AutoTruncate = false;
			this.DueDateVLabel.CheckBox = null;
			this.DueDateVLabel.FocusControl = null;
			this.DueDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DueDateVLabel.Location = new System.Drawing.Point(76, 59);
			this.DueDateVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DueDateVLabel.Name = "DueDateVLabel";
			this.DueDateVLabel.Size = new System.Drawing.Size(55, 13);
			this.DueDateVLabel.TabIndex = 1;
			this.DueDateVLabel.Tag = "6021";
			this.DueDateVLabel.Text = "Due Date";
			this.DueDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//SequenceNumberVLabel
			//
			this.SequenceNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberVLabel.AutoTruncate = false;
			this.SequenceNumberVLabel.CheckBox = null;
			this.SequenceNumberVLabel.FocusControl = null;
			this.SequenceNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceNumberVLabel.Location = new System.Drawing.Point(34, 36);
			this.SequenceNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberVLabel.Name = "SequenceNumberVLabel";
			this.SequenceNumberVLabel.Size = new System.Drawing.Size(97, 13);
			this.SequenceNumberVLabel.TabIndex = 2;
			this.SequenceNumberVLabel.Tag = "6026";
			this.SequenceNumberVLabel.Text = "Sequence Number";
			this.SequenceNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//OriginalAmountVLabel
			//
			this.OriginalAmountVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OriginalAmountVLabel.AutoTruncate = false;
			this.OriginalAmountVLabel.CheckBox = null;
			this.OriginalAmountVLabel.FocusControl = this.OriginalAmountVNumberField;
			this.OriginalAmountVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OriginalAmountVLabel.Location = new System.Drawing.Point(45, 83);
			this.OriginalAmountVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OriginalAmountVLabel.Name = "OriginalAmountVLabel";
			this.OriginalAmountVLabel.Size = new System.Drawing.Size(86, 13);
			this.OriginalAmountVLabel.TabIndex = 3;
			this.OriginalAmountVLabel.Tag = "6028";
			this.OriginalAmountVLabel.Text = "Original Amount";
			this.OriginalAmountVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//OriginalAmountVNumberField
			//
			this.OriginalAmountVNumberField.DecimalPlaces = 0;
			this.OriginalAmountVNumberField.EmptyValueAllowed = false;
			this.OriginalAmountVNumberField.IntegerOnly = false;
			this.OriginalAmountVNumberField.Location = new System.Drawing.Point(132, 79);
			this.OriginalAmountVNumberField.MaxLength = 15;
			this.OriginalAmountVNumberField.MinDigits = 0;
			this.OriginalAmountVNumberField.Name = "OriginalAmountVNumberField";
			this.OriginalAmountVNumberField.PositiveValuesOnly = false;
			this.OriginalAmountVNumberField.Required = false;
			this.OriginalAmountVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OriginalAmountVNumberField.ShowThousandSeparator = true;
			this.OriginalAmountVNumberField.ShowZero = false;
			this.OriginalAmountVNumberField.Size = new System.Drawing.Size(121, 21);
			this.OriginalAmountVNumberField.TabIndex = 3;
			this.OriginalAmountVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//ReferenceNumberVLabel
			//
			this.ReferenceNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceNumberVLabel.AutoTruncate = false;
			this.ReferenceNumberVLabel.CheckBox = null;
			this.ReferenceNumberVLabel.FocusControl = null;
			this.ReferenceNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReferenceNumberVLabel.Location = new System.Drawing.Point(31, 13);
			this.ReferenceNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReferenceNumberVLabel.Name = "ReferenceNumberVLabel";
			this.ReferenceNumberVLabel.Size = new System.Drawing.Size(100, 13);
			this.ReferenceNumberVLabel.TabIndex = 4;
			this.ReferenceNumberVLabel.Tag = "6026";
			this.ReferenceNumberVLabel.Text = "Reference Number";
			this.ReferenceNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//OpenAmountVLabel
			//
			this.OpenAmountVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OpenAmountVLabel.AutoTruncate = false;
			this.OpenAmountVLabel.CheckBox = null;
			this.OpenAmountVLabel.FocusControl = this.OpenAmountVNumberField;
			this.OpenAmountVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OpenAmountVLabel.Location = new System.Drawing.Point(55, 105);
			this.OpenAmountVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OpenAmountVLabel.Name = "OpenAmountVLabel";
			this.OpenAmountVLabel.Size = new System.Drawing.Size(76, 13);
			this.OpenAmountVLabel.TabIndex = 5;
			this.OpenAmountVLabel.Tag = "6028";
			this.OpenAmountVLabel.Text = "Open Amount";
			this.OpenAmountVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//OpenAmountVNumberField
			//
			this.OpenAmountVNumberField.DecimalPlaces = 0;
			this.OpenAmountVNumberField.EmptyValueAllowed = false;
			this.OpenAmountVNumberField.IntegerOnly = false;
			this.OpenAmountVNumberField.Location = new System.Drawing.Point(132, 102);
			this.OpenAmountVNumberField.MaxLength = 15;
			this.OpenAmountVNumberField.MinDigits = 0;
			this.OpenAmountVNumberField.Name = "OpenAmountVNumberField";
			this.OpenAmountVNumberField.PositiveValuesOnly = false;
			this.OpenAmountVNumberField.Required = false;
			this.OpenAmountVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OpenAmountVNumberField.ShowThousandSeparator = true;
			this.OpenAmountVNumberField.ShowZero = false;
			this.OpenAmountVNumberField.Size = new System.Drawing.Size(121, 21);
			this.OpenAmountVNumberField.TabIndex = 4;
			this.OpenAmountVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//ReferenceNumberVEdit
			//
			this.ReferenceNumberVEdit.Location = new System.Drawing.Point(132, 10);
			this.ReferenceNumberVEdit.Name = "ReferenceNumberVEdit";
			this.ReferenceNumberVEdit.Required = false;
			this.ReferenceNumberVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNumberVEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceNumberVEdit.TabIndex = 0;
			this.ReferenceNumberVEdit.Tag = "6059";
			this.ReferenceNumberVEdit.TextChanged += new System.EventHandler(this.SelectGeneratePaymentOpenItemsFilterChange);
			//
			//SequenceNumberVEdit
			//
			this.SequenceNumberVEdit.Location = new System.Drawing.Point(132, 33);
			this.SequenceNumberVEdit.Name = "SequenceNumberVEdit";
			this.SequenceNumberVEdit.Required = false;
			this.SequenceNumberVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberVEdit.Size = new System.Drawing.Size(121, 21);
			this.SequenceNumberVEdit.TabIndex = 1;
			this.SequenceNumberVEdit.Tag = "6026";
			this.SequenceNumberVEdit.TextChanged += new System.EventHandler(this.SelectGeneratePaymentOpenItemsFilterChange);
			//
			//DueDateVDateField
			//
			this.DueDateVDateField.Location = new System.Drawing.Point(132, 56);
			this.DueDateVDateField.Name = "DueDateVDateField";
			this.DueDateVDateField.Required = false;
			this.DueDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DueDateVDateField.Size = new System.Drawing.Size(121, 21);
			this.DueDateVDateField.TabIndex = 2;
			this.DueDateVDateField.Tag = "6025";
			//
			//PersonalAccountPanel
			//
			this.PersonalAccountPanel.Controls.Add(this.PersonalAccountLabel);
			this.PersonalAccountPanel.Controls.Add(this.BankAccountVLabel);
			this.PersonalAccountPanel.Controls.Add(this.PersonalAccountEditPanel);
			this.PersonalAccountPanel.Controls.Add(this.BankAccountVEditPanel);
			this.PersonalAccountPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.PersonalAccountPanel.Location = new System.Drawing.Point(0, 0);
			this.PersonalAccountPanel.Name = "PersonalAccountPanel";
			this.PersonalAccountPanel.ShouldTranslate = true;
			this.PersonalAccountPanel.Size = new System.Drawing.Size(265, 61);
			this.PersonalAccountPanel.TabIndex = 0;
			this.PersonalAccountPanel.Text = null;
			//
			//PersonalAccountLabel
			//
			this.PersonalAccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PersonalAccountLabel.AutoTruncate = false;
			this.PersonalAccountLabel.CheckBox = null;
			this.PersonalAccountLabel.FocusControl = null;
			this.PersonalAccountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersonalAccountLabel.Location = new System.Drawing.Point(33, 14);
			this.PersonalAccountLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PersonalAccountLabel.Name = "PersonalAccountLabel";
			this.PersonalAccountLabel.Size = new System.Drawing.Size(98, 13);
			this.PersonalAccountLabel.TabIndex = 1;
			this.PersonalAccountLabel.Text = "Customer/Supplier";
			this.PersonalAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//BankAccountVLabel
			//
			this.BankAccountVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BankAccountVLabel.AutoTruncate = false;
			this.BankAccountVLabel.CheckBox = null;
			this.BankAccountVLabel.FocusControl = null;
			this.BankAccountVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankAccountVLabel.Location = new System.Drawing.Point(56, 38);
			this.BankAccountVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BankAccountVLabel.Name = "BankAccountVLabel";
			this.BankAccountVLabel.Size = new System.Drawing.Size(75, 13);
			this.BankAccountVLabel.TabIndex = 2;
			this.BankAccountVLabel.Text = "Bank Account";
			this.BankAccountVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//PersonalAccountEditPanel
			//
			this.PersonalAccountEditPanel.Bitmap = null;
			this.PersonalAccountEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersonalAccountEditPanel.Location = new System.Drawing.Point(132, 10);
			this.PersonalAccountEditPanel.MaxLength = 32767;
			this.PersonalAccountEditPanel.Name = "PersonalAccountEditPanel";
			this.PersonalAccountEditPanel.Required = true;
			this.PersonalAccountEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PersonalAccountEditPanel.Size = new System.Drawing.Size(121, 21);
			this.PersonalAccountEditPanel.TabIndex = 0;
			this.PersonalAccountEditPanel.OnPanelExit += new PanelExitEventHandler(this.PersonalAccountEditPanelPanelExit);
			this.PersonalAccountEditPanel.OnEditChange += new ChangeEventHandler(this.PersonalAccountEditPanelEditChange);
			this.PersonalAccountEditPanel.OnButtonClick += new ButtonClickEventHandler(this.PersonalAccountEditPanelButtonClick);
			//
			//BankAccountVEditPanel
			//
			this.BankAccountVEditPanel.Bitmap = null;
			this.BankAccountVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankAccountVEditPanel.Location = new System.Drawing.Point(132, 34);
			this.BankAccountVEditPanel.MaxLength = 32767;
			this.BankAccountVEditPanel.Name = "BankAccountVEditPanel";
			this.BankAccountVEditPanel.Required = true;
			this.BankAccountVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BankAccountVEditPanel.Size = new System.Drawing.Size(121, 21);
			this.BankAccountVEditPanel.TabIndex = 1;
			this.BankAccountVEditPanel.OnPanelExit += new PanelExitEventHandler(this.BankAccountVEditPanelPanelExit);
			this.BankAccountVEditPanel.OnEditChange += new ChangeEventHandler(this.BankAccountVEditPanelEditChange);
			this.BankAccountVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.BankAccountVEditPanelButtonClick);
			//
			//TntTabSheet1
			//
			this.TntTabSheet1.Controls.Add(this.VLabel7);
			this.TntTabSheet1.Controls.Add(this.VLabel8);
			this.TntTabSheet1.Controls.Add(this.SequenceNumberFromVLabel);
			this.TntTabSheet1.Controls.Add(this.SequenceNumberToVLabel);
			this.TntTabSheet1.Controls.Add(this.ReferenceNumberFromVEdit);
			this.TntTabSheet1.Controls.Add(this.ReferenceNumberToVEdit);
			this.TntTabSheet1.Controls.Add(this.SequenceNumberFromVEdit);
			this.TntTabSheet1.Controls.Add(this.SequenceNumberToVEdit);
			this.TntTabSheet1.ImageIndex = 13;
			this.TntTabSheet1.Location = new System.Drawing.Point(4, 23);
			this.TntTabSheet1.Name = "TntTabSheet1";
			this.TntTabSheet1.Size = new System.Drawing.Size(627, 198);
			this.TntTabSheet1.TabIndex = 1;
			this.TntTabSheet1.Text = "Details";
			//
			//VLabel7
			//
			this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel7.AutoTruncate = false;
			this.VLabel7.CheckBox = null;
			this.VLabel7.FocusControl = null;
			this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel7.Location = new System.Drawing.Point(41, 13);
			this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel7.Name = "VLabel7";
			this.VLabel7.Size = new System.Drawing.Size(127, 13);
			this.VLabel7.TabIndex = 0;
			this.VLabel7.Tag = "6026";
			this.VLabel7.Text = "From Reference Number";
			this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//VLabel8
			//
			this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel8.AutoTruncate = false;
			this.VLabel8.CheckBox = null;
			this.VLabel8.FocusControl = null;
			this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel8.Location = new System.Drawing.Point(326, 12);
			this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel8.Name = "VLabel8";
			this.VLabel8.Size = new System.Drawing.Size(115, 13);
			this.VLabel8.TabIndex = 1;
			this.VLabel8.Tag = "6026";
			this.VLabel8.Text = "To Reference Number";
			this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//SequenceNumberFromVLabel
			//
			this.SequenceNumberFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberFromVLabel.AutoTruncate = false;
			this.SequenceNumberFromVLabel.CheckBox = null;
			this.SequenceNumberFromVLabel.FocusControl = null;
			this.SequenceNumberFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceNumberFromVLabel.Location = new System.Drawing.Point(44, 35);
			this.SequenceNumberFromVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberFromVLabel.Name = "SequenceNumberFromVLabel";
			this.SequenceNumberFromVLabel.Size = new System.Drawing.Size(124, 13);
			this.SequenceNumberFromVLabel.TabIndex = 2;
			this.SequenceNumberFromVLabel.Tag = "6026";
			this.SequenceNumberFromVLabel.Text = "From Sequence Number";
			this.SequenceNumberFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//SequenceNumberToVLabel
			//
			this.SequenceNumberToVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberToVLabel.AutoTruncate = false;
			this.SequenceNumberToVLabel.CheckBox = null;
			this.SequenceNumberToVLabel.FocusControl = null;
			this.SequenceNumberToVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceNumberToVLabel.Location = new System.Drawing.Point(329, 34);
			this.SequenceNumberToVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberToVLabel.Name = "SequenceNumberToVLabel";
			this.SequenceNumberToVLabel.Size = new System.Drawing.Size(112, 13);
			this.SequenceNumberToVLabel.TabIndex = 3;
			this.SequenceNumberToVLabel.Tag = "6026";
			this.SequenceNumberToVLabel.Text = "To Sequence Number";
			this.SequenceNumberToVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//ReferenceNumberFromVEdit
			//
			this.ReferenceNumberFromVEdit.Location = new System.Drawing.Point(169, 10);
			this.ReferenceNumberFromVEdit.Name = "ReferenceNumberFromVEdit";
			this.ReferenceNumberFromVEdit.Required = false;
			this.ReferenceNumberFromVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNumberFromVEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceNumberFromVEdit.TabIndex = 0;
			this.ReferenceNumberFromVEdit.Tag = "6059";
			//
			//ReferenceNumberToVEdit
			//
			this.ReferenceNumberToVEdit.Location = new System.Drawing.Point(442, 9);
			this.ReferenceNumberToVEdit.Name = "ReferenceNumberToVEdit";
			this.ReferenceNumberToVEdit.Required = false;
			this.ReferenceNumberToVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNumberToVEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceNumberToVEdit.TabIndex = 1;
			this.ReferenceNumberToVEdit.Tag = "6059";
			//
			//SequenceNumberFromVEdit
			//
			this.SequenceNumberFromVEdit.Location = new System.Drawing.Point(169, 32);
			this.SequenceNumberFromVEdit.Name = "SequenceNumberFromVEdit";
			this.SequenceNumberFromVEdit.Required = false;
			this.SequenceNumberFromVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberFromVEdit.Size = new System.Drawing.Size(121, 21);
			this.SequenceNumberFromVEdit.TabIndex = 2;
			this.SequenceNumberFromVEdit.Tag = "6059";
			//
			//SequenceNumberToVEdit
			//
			this.SequenceNumberToVEdit.Location = new System.Drawing.Point(442, 31);
			this.SequenceNumberToVEdit.Name = "SequenceNumberToVEdit";
			this.SequenceNumberToVEdit.Required = false;
			this.SequenceNumberToVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberToVEdit.Size = new System.Drawing.Size(121, 21);
			this.SequenceNumberToVEdit.TabIndex = 3;
			this.SequenceNumberToVEdit.Tag = "6059";
			//
			//Panel5
			//
			this.Panel5.Controls.Add(this.StartButton);
			this.Panel5.Controls.Add(this.StopButton);
			this.Panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel5.Location = new System.Drawing.Point(635, 0);
			this.Panel5.Name = "Panel5";
			this.Panel5.ShouldTranslate = true;
			this.Panel5.Size = new System.Drawing.Size(94, 225);
			this.Panel5.TabIndex = 0;
			this.Panel5.Text = null;
			//
			//StartButton
			//
			this.StartButton.Location = new System.Drawing.Point(13, 25);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(75, 25);
			this.StartButton.TabIndex = 0;
			this.StartButton.Tag = "4160";
			this.StartButton.Text = "Start";
			this.StartButton.Click += new System.EventHandler(this.StartButtonClick);
			//
			//StopButton
			//
			this.StopButton.Location = new System.Drawing.Point(13, 57);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(75, 25);
			this.StopButton.TabIndex = 1;
			this.StopButton.Tag = "4162";
			this.StopButton.Text = "Stop";
			this.StopButton.Click += new System.EventHandler(this.StopButtonClick);
			//
			//Translator
			//
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(80, 281);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "PersonalAccount";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 4;
			//
			//StartSopTranslator
			//
			this.StartSopTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StartSopTranslator.BackgroundImage")));
			this.StartSopTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.StartSopTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.StartSopTranslator.DifferentParent = "button";
			this.StartSopTranslator.Location = new System.Drawing.Point(501, 96);
			this.StartSopTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.StartSopTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.StartSopTranslator.Module = "base";
			this.StartSopTranslator.Name = "StartSopTranslator";
			this.StartSopTranslator.ParentControl = this.Panel5;
			this.StartSopTranslator.Size = new System.Drawing.Size(26, 26);
			this.StartSopTranslator.TabIndex = 5;
			//
			//OKCancelTranslator
			//
			this.OKCancelTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OKCancelTranslator.BackgroundImage")));
			this.OKCancelTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.OKCancelTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OKCancelTranslator.DifferentParent = "button";
			this.OKCancelTranslator.Location = new System.Drawing.Point(272, 288);
			this.OKCancelTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.Module = "base";
			this.OKCancelTranslator.Name = "OKCancelTranslator";
			this.OKCancelTranslator.ParentControl = this.Panel3;
			this.OKCancelTranslator.Size = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.TabIndex = 6;
			//
			//TVSelectGeneratePaymentOpenItemForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(729, 578);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Panel4);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.Translator);
			this.Controls.Add(this.StartSopTranslator);
			this.Controls.Add(this.OKCancelTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ID = "VSelectGeneratePaymentOpenItemForm";
			this.Location = new System.Drawing.Point(371, 168);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(575, 399);
			this.Name = "TVSelectGeneratePaymentOpenItemForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open items";
			this.Load += new System.EventHandler(this.TVSelectGeneratePaymentOpenItemForm_Load);
			this.Shown += new System.EventHandler(this.FormShow);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OpenItemGrid)).EndInit();
			this.Panel2.ResumeLayout(false);
			this.Panel3.ResumeLayout(false);
			this.Panel4.ResumeLayout(false);
			this.VBorderPanel1.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.BaseTabSheet.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			this.VPanel2.ResumeLayout(false);
			this.VPanel4.ResumeLayout(false);
			this.VPanel4.PerformLayout();
			this.PersonalAccountPanel.ResumeLayout(false);
			this.PersonalAccountPanel.PerformLayout();
			this.TntTabSheet1.ResumeLayout(false);
			this.TntTabSheet1.PerformLayout();
			this.Panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartSopTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).EndInit();
			this.ResumeLayout(false);
		}
		
		#region " Events "

		private void FormShow(System.Object Sender, System.EventArgs e)
		{

			// Every show opens on the General tab. Focus goes to the customer field when its panel
			// is visible, and to the reference field otherwise.
			this.PageControl1.ActivePage = this.BaseTabSheet;
			
			if (this.PersonalAccountPanel.Visible)
			{
				this.PersonalAccountEditPanel.Focus();	
			}
			else
			{
				this.ReferenceNumberVEdit.Focus();
			}

		}

		private void FormClose(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Closing the form stops any running search so that no further data is posted to it.
			this.StopCallback();
		}

		private void SelectGeneratePaymentOpenItemsFilterChange(System.Object Sender, System.EventArgs e)
		{
			// Among the text boxes, only ReferenceNumberVEdit and SequenceNumberVEdit are wired to
			// this handler. Editing the range, date or amount fields does not mark the filter as
			// changed.
			this.mFilterChanged = true;
			
			UpdateButtons();

		}

		private void BankAccountVEditPanelPanelExit(System.Object Sender)
		{
			// Unlike the customer field, leaving the bank field always runs the lookup.
			SearchBankAccount(false);
		}

		private void BankAccountVEditPanelEditChange(System.Object Sender)
		{
			// Only the flag is set here. The buttons are refreshed by the lookup that runs when
			// the field is left.
			mFilterChanged = true;
		}

		private void BankAccountVEditPanelButtonClick(System.Object Sender)
		{
			// The button forces the bank account picker open even when the field is empty.
			SearchBankAccount(true);
		}

		private void PersonalAccountEditPanelPanelExit(System.Object Sender)
		{
			// The lookup runs only when the text changed, so leaving the field untouched does not
			// reopen the dialog.
			if (PersonalAccountEditPanel.IsChanged())
			{
				SearchPK(false);
			}
		}

		private void PersonalAccountEditPanelEditChange(System.Object Sender)
		{
			mFilterChanged = true;
			// Start stays enabled only while the customer field is empty. A typed code must first
			// be resolved through SearchPK, which calls UpdateButtons.
			StartButton.Enabled = string.IsNullOrEmpty(PersonalAccountEditPanel.Text); 
		}
		
		

		private void PersonalAccountEditPanelButtonClick(System.Object Sender)
		{
			// The button forces the customer picker open even when the field is empty.
			SearchPK(true);
		}
		
		

		private void StopButtonClick(System.Object Sender, System.EventArgs e)
		{
			// The Start loop keeps waiting until Finished arrives. The finished() call only asks
			// the callback to end.
			mCallbackRunning = false;
			if (mCallback != null)
			{
				mCallback.finished();
			}
		}

		private void StartButtonClick(System.Object Sender, System.EventArgs e)
		{
			Search();
			// This pumps messages until Finished clears mCanStop. PollData and Finished reach the
			// form through Invoke while it loops. Ignored items are removed only after the full
			// result has arrived. If Search threw before setting mCanStop, the loop is skipped.
			while (mCanStop)
			{
				Application.DoEvents();
			}
			// Ignored items are removed after the loop ends. The grid and mOpenItems are then
			// pruned at the same indices, and UpdateButtons runs again.
			RemoveOpenItemsToIgnore();
		}

		private void OpenItemGridVOnCanEditCell(System.Object Sender, int ACol, int ARow, ref bool CanEdit)
		{
			// Every cell is read-only, even though EditMode is EditOnEnter.
			CanEdit = false;
		}

		#endregion

		private void OpenItemGridDblClick(System.Object Sender, System.EventArgs e)
		{
			// With no list or an empty list, a double-click does nothing, so the dialog cannot
			// return OK without an item.
			if (mOpenItems != null && mOpenItems.Count > 0)
			{
				// A double-click accepts the dialog only when items are loaded. The selection is
				// read afterwards through the getters.
				this.DialogResult = DialogResult.OK;
			}
		}


		private void TVSelectGeneratePaymentOpenItemForm_Load(object sender, EventArgs e)
		{
			// This assumes at least one open form, normally the main window, whose icon is reused.
			this.Icon = Application.OpenForms[0].Icon;
		}

		private void OpenItemGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Key char 13 is Enter. It accepts the dialog only when there is at least one item,
			// and it is marked handled so the grid does not move to the next row.
			if (e.KeyChar == 13 && mOpenItems != null && mOpenItems.Count > 0)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
