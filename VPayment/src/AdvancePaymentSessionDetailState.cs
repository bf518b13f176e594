/*
 * Drives the detail page of an advance payment session. FillData copies the session's bank
 * account, name, note, SEPA flag and six workflow steps into the frame, and RetrieveData copies
 * them back; the session's advance payments go to a nested AdvancePaymentListState. Close, export,
 * post and print work on a PaymentSession built from the loaded session and mostly reload
 * afterwards. Each print entry point sets one of four flags before calling Print, and
 * GetPrintCallback reads those flags to pick the report. mAdvancePaymentListStatePos keeps the
 * list position across a RetrieveData and FillData round trip.
 */
using System;
using System.Collections.Generic;
using CashbookWrapper;
using BaseWrapper;
using VarCom10;
using VPersonalAccountDialogs;
using PersonalAccWrapper;
using System.Windows.Forms;
using NomledgerWrapper;
using VPersonalAccComponents;
using VInvoiceAllocation;
using FrameworkWrapper;
using VFrameworkDialogs;
using VFrameworkComponents;
using VNomledgerDialogs;
namespace VPayment
{
	public class AdvancePaymentSessionDetailState : VDetailState<AdvancePaymentSession, EmptyData>, BankAccountShortBalanceStateInterface
	{
		/// <summary>
		/// Identifier returned by GetId, through which the navigator looks this state up.
		/// </summary>
		public static string STATE_ID = "AdvancePaymentSessionDetailState";

		internal TVAdvancePaymentSessionDetailFrame mFrame;

		private AdvancePaymentController mController;

		private AdvancePaymentListState mAdvancePaymentListState;

		/// <summary>
		/// Position in the nested list, saved by UpdateAdvancePaymentListStatePos and handed back
		/// to the list state on every FillData, so a refill keeps the same row.
		/// </summary>
		private int mAdvancePaymentListStatePos;

		private ChequePrintWrapper mPrintWrapper;

		/// <summary>
		/// Holds three user messages that are read by index: 0 is "not free for payment", 1 is
		/// "save first" and 2 is "post before close". The order of the Add calls in the constructor
		/// fixes these indexes.
		/// </summary>
		private TTntStringList mPrintErrorMessages;

		private BacsPrintWrapper mBacsPrintWrapper;

		/// <summary>
		/// These four flags say which report GetPrintCallback builds. The Print* methods set
		/// exactly one of them to true before calling Print.
		/// </summary>
		private bool mPrintBACSSettlementAdvice;

		private bool mPrintDtausAccompanyingNotice;

		private bool mPrintCheque;

		private bool mPrintBACSReport;

		public AdvancePaymentSessionDetailState(TVAdvancePaymentSessionDetailFrame frame, AdvancePaymentController controller, DataSource<AdvancePaymentSession, EmptyData> dataSource) : base(controller, dataSource)
		{
			// The flag is set only after every step succeeds. If any step throws, the finally
			// block disposes the base before the exception leaves the constructor.
			bool flag;
			this.mFrame = frame;
			this.mController = controller;
			this.mAdvancePaymentListState = null;
			flag = false;
			try
			{
				this.mAdvancePaymentListStatePos = 0;
				// The balance panel calls back into this state through
				// BankAccountShortBalanceStateInterface, for example SelectBankAccount and
				// GetFinancialYear. Its account field is marked required.
				this.mFrame.VBankAccountBalancePanel.SetState(this);
				this.mFrame.VBankAccountBalancePanel.GetAccountEditPanel().EditControl.Required = true;
				this.mAdvancePaymentListState = new AdvancePaymentListState(this.mFrame.VAdvancePaymentListFrame1, this.mController, this);
				this.SetPrintHelper(new VPrintHelper(this, this.mDocumentController));
				this.mPrintWrapper = new ChequePrintWrapper(this.mDocumentController);
				this.mPrintErrorMessages = new TTntStringList();
				this.mPrintErrorMessages.Add("Session is not free for payment!");
				this.mPrintErrorMessages.Add("You must save your changes before you can print or preview this session!");
				this.mPrintErrorMessages.Add("You must post this session before you can close it!");
				// Registering the list lets the translator localise the messages under the
				// "DetailState" key. This has to happen before any message is shown.
				this.GetTranslator().Register(this.mPrintErrorMessages, "DetailState");
				// GetTranslator reads mFrame.Translator, so mFrame must already be assigned when
				// this runs.
				this.mBacsPrintWrapper = new BacsPrintWrapper(this.GetTranslator(), this.mDocumentController);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Disposes the nested list state, the cheque and BACS print wrappers, and the message list
		/// when it implements IDisposable. Each is skipped when it is null.
		/// </summary>
		private void ReleaseResources()
		{
			if (this.mAdvancePaymentListState != null)
			{
				this.mAdvancePaymentListState.Dispose();
			}
			if (this.mPrintWrapper != null)
			{
				this.mPrintWrapper.Dispose();
			}
			IDisposable printErrorMessages = this.mPrintErrorMessages as IDisposable;
			if (printErrorMessages != null)
			{
				printErrorMessages.Dispose();
			}
			if (this.mBacsPrintWrapper != null)
			{
				this.mBacsPrintWrapper.Dispose();
			}
		}

		public override TVTranslator GetTranslator()
		{
			TVTranslator tVTranslator = this.mFrame.Translator;
			return tVTranslator;
		}

		/// <summary>
		/// Fills the frame from mBo inside a Guard on the document controller. The guard is
		/// disposed on both the normal path and the failing path.
		/// </summary>
		public override void FillData()
		{
			Guard guard = null;
			VException vException;

			vException = null;
			try
			{
				Guard guard1 = new Guard(this.mDocumentController);
				bool flag = false;
				try
				{
					guard = guard1;
					// A bank account that has not been stored yet leaves the panel empty rather
					// than showing a placeholder account.
					if (!this.mBo.GetPaymentSessionBankAccount().GetBankAccount().IsNew())
					{
						this.mFrame.VBankAccountBalancePanel.SetBankAccount(new BankAccountShort(this.mBo.GetPaymentSessionBankAccount().GetBankAccount()));
					}
					else
					{
						this.mFrame.VBankAccountBalancePanel.SetBankAccount(null);
					}
					this.mFrame.NoteMemo.Text = this.mBo.GetNote().ToString();
					this.mFrame.GenerateSEPAVCheckBox.Checked = this.mBo.GetGenerateSEPA();
					this.mFrame.NameEdit.Text = this.mBo.GetName().ToString();
					// An unsaved session has no stored creator or creation date, so the current
					// user from Priravio and today's date are shown instead.
					if (!this.mBo.IsNew())
					{
						this.mFrame.CreatorPanel.Text = this.mBo.GetCreator().ToString();
						this.mFrame.DatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetCreationDate()));
					}
					else
					{
						this.mFrame.CreatorPanel.Text = Priravio.Instance().GetUserID().ToString();
						this.mFrame.DatePanel.Text = DateHelper.GetViewDate(new VDate());
					}
					// The six workflow steps follow one pattern. When a step is missing, its ident
					// and date panels are blanked and its checkbox is cleared; otherwise all three
					// come from the stored Workflow.
					if (!this.mBo.HasFreeForPayment())
					{
						this.mFrame.FreeForPaymentIdentPanel.Text = "";
						this.mFrame.FreeForPaymentDatePanel.Text = "";
						this.mFrame.FreeForPaymentOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.FreeForPaymentIdentPanel.Text = this.mBo.GetFreeForPayment().GetIdent().ToString();
						this.mFrame.FreeForPaymentDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetFreeForPayment().GetDate()));
						this.mFrame.FreeForPaymentOKCheckBox.Checked = this.mBo.GetFreeForPayment().GetOK();
					}
					if (!this.mBo.HasBacs())
					{
						this.mFrame.BacsIdentPanel.Text = "";
						this.mFrame.BacsDatePanel.Text = "";
						this.mFrame.BacsOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.BacsIdentPanel.Text = this.mBo.GetBacs().GetIdent().ToString();
						this.mFrame.BacsDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetBacs().GetDate()));
						this.mFrame.BacsOKCheckBox.Checked = this.mBo.GetBacs().GetOK();
					}
					if (!this.mBo.HasRemittanceAdvice())
					{
						this.mFrame.RemittanceAdviceIdentPanel.Text = "";
						this.mFrame.RemittanceAdviceDatePanel.Text = "";
						this.mFrame.RemittanceAdviceOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.RemittanceAdviceIdentPanel.Text = this.mBo.GetRemittanceAdvice().GetIdent().ToString();
						this.mFrame.RemittanceAdviceDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetRemittanceAdvice().GetDate()));
						this.mFrame.RemittanceAdviceOKCheckBox.Checked = this.mBo.GetRemittanceAdvice().GetOK();
					}
					if (!this.mBo.HasCheques())
					{
						this.mFrame.ChequesIdentPanel.Text = "";
						this.mFrame.ChequesDatePanel.Text = "";
						this.mFrame.ChequesOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.ChequesIdentPanel.Text = this.mBo.GetCheques().GetIdent().ToString();
						this.mFrame.ChequesDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetCheques().GetDate()));
						this.mFrame.ChequesOKCheckBox.Checked = this.mBo.GetCheques().GetOK();
					}
					if (!this.mBo.HasPaymentsPosted())
					{
						this.mFrame.PaymentsPostedIdentPanel.Text = "";
						this.mFrame.PaymentsPostedDatePanel.Text = "";
						this.mFrame.PaymentsPostedOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.PaymentsPostedIdentPanel.Text = this.mBo.GetPaymentsPosted().GetIdent().ToString();
						this.mFrame.PaymentsPostedDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetPaymentsPosted().GetDate()));
						this.mFrame.PaymentsPostedOKCheckBox.Checked = this.mBo.GetPaymentsPosted().GetOK();
					}
					if (!this.mBo.HasIsDone())
					{
						this.mFrame.IsDoneIdentPanel.Text = "";
						this.mFrame.IsDoneDatePanel.Text = "";
						this.mFrame.IsDoneOKCheckBox.Checked = false;
					}
					else
					{
						this.mFrame.IsDoneIdentPanel.Text = this.mBo.GetIsDone().GetIdent().ToString();
						this.mFrame.IsDoneDatePanel.Text = DateHelper.GetViewDate(new VDate(this.mBo.GetIsDone().GetDate()));
						this.mFrame.IsDoneOKCheckBox.Checked = this.mBo.GetIsDone().GetOK();
					}
					// The saved list position is passed in so the list state can restore the
					// selected row after a reload.
					this.mAdvancePaymentListState.SetAdvancePaymentSession(this.mBo, this.mAdvancePaymentListStatePos);
					// Enabling runs last because EnableView reads the checkbox states set above.
					this.EnableView(true);
					flag = true;
				}
				finally
				{
					if (!flag)
					{
						guard.Dispose();
					}
				}
				guard.Dispose();
			}
			catch (VException exception1)
			{
				VException exception = exception1;
				this.mChanged = false;
				this.EnableView(false);
				this.mDocumentController.UpdateActions();
				this.mDocumentController.ShowException(exception);
			}
		}

		/// <summary>
		/// The enable argument is not read. Enablement comes only from mBo and the checkbox states:
		/// the bank account panel is editable only for a new session, and only the free-for-payment
		/// checkbox can be toggled. Free-for-payment is toggleable only while posted, cheques, BACS
		/// and done are all unchecked, so a release cannot be withdrawn once a later step is
		/// recorded.
		/// </summary>
		public override void EnableView(bool enable)
		{
			this.mFrame.VBankAccountBalancePanel.Enabled = this.mBo != null && this.mBo.IsNew();
			this.mFrame.RemittanceAdviceOKCheckBox.Enabled = false;
			this.mFrame.FreeForPaymentOKCheckBox.Enabled = !this.mFrame.PaymentsPostedOKCheckBox.Checked && !this.mFrame.ChequesOKCheckBox.Checked && !this.mFrame.BacsOKCheckBox.Checked && !this.mFrame.IsDoneOKCheckBox.Checked;
			this.mFrame.PaymentsPostedOKCheckBox.Enabled = false;
			this.mFrame.ChequesOKCheckBox.Enabled = false;
			this.mFrame.BacsOKCheckBox.Enabled = false;
			this.mFrame.IsDoneOKCheckBox.Enabled = false;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
				return;
			}
			try
			{
				this.ReleaseResources();
			}
			finally
			{
				base.Dispose(true);
			}
		}

		public AdvancePaymentListState GetAdvancePaymentListState()
		{
			return this.mAdvancePaymentListState;
		}

		/// <summary>
		/// The list state retrieves its pending edits before a new row is created, so changes made
		/// to the current row are kept.
		/// </summary>
		public void AddAdvancePayment()
		{
			AdvancePaymentListState advancePaymentListState = this.mAdvancePaymentListState;
			advancePaymentListState.RetrieveData();
			this.mAdvancePaymentListState.Create();
		}

		public void RemoveAdvancePayment()
		{
			this.mAdvancePaymentListState.Delete();
		}

		public virtual void AccountChanged(object Sender)
		{
		}

		/// <summary>
		/// Callback for the balance panel's account picker. The typed code is trimmed, and the
		/// choice is limited to bank accounts of the document controller's current company.
		/// </summary>
		public virtual DialogResult SelectBankAccount(TVSelectBankAccountShortForm selectBankAccount, string code, bool showForced)
		{
			CompanyShort currentCompany = null;
			currentCompany = this.mDocumentController.GetCurrentCompany();
			return selectBankAccount.ShowAccounts(code.Trim(), currentCompany, BankAccountTypeEnum.bankaccount, showForced);
		}

		/// <summary>
		/// Closing needs a payments-posted step; only its presence is checked, not its OK flag.
		/// Without one, message 2 is shown and nothing changes.
		/// </summary>
		public void ClosePaymentsession()
		{
			PaymentSession paymentSession = null;

			VException exception;
			exception = null;
			try
			{
				if (!this.mBo.HasPaymentsPosted())
				{
					TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[2]);
					return;
				}
				// An empty PaymentSession receives a copy of mBo through Assign. The temporary
				// PaymentSession built from mBo is disposed straight after the copy.
				PaymentSession paymentSession1 = new PaymentSession();
				bool flag1 = false;
				try
				{
					paymentSession = paymentSession1;
					PaymentSession paymentSession2 = new PaymentSession(this.mBo);
					bool flag2 = false;
					try
					{
						PaymentSession paymentSession3 = paymentSession2;
						paymentSession.Assign(paymentSession3);
						flag2 = true;
					}
					finally
					{
						if (!flag2)
						{
							paymentSession2.Dispose();
						}
					}
					paymentSession2.Dispose();
					// SetSessionDone runs on the copy. Reload then reads the stored session again
					// and refills both this page and the previous state.
					paymentSession.SetSessionDone();
					this.Reload();
					flag1 = true;
				}
				finally
				{
					if (!flag1)
					{
						paymentSession.Dispose();
					}
				}
				paymentSession.Dispose();
			}
			catch (VException exception1)
			{
				exception = exception1;
				this.GeneralExceptionHandler(exception);
			}
		}

		/// <summary>
		/// Writes the session's payment files. A session that is already done is skipped without a
		/// message.
		/// </summary>
		public void Export()
		{
			List<Setting> settings;
			int i;
			int num;
			List<FileExport> fileExports;
			PaymentSession paymentSession;
			List<PaymentSession> paymentSessions;

			string initialDirectory;
			initialDirectory = null;
			paymentSessions = null;
			paymentSession = null;
			fileExports = null;
			settings = null;

			VException exception;
			exception = null;
			try
			{
				if (this.SessionIsDone())
				{
					return;
				}
				initialDirectory = "";
				paymentSessions = new List<PaymentSession>();
				PaymentSession paymentSession1 = new PaymentSession(this.mBo);
				bool flag = false;
				try
				{
					paymentSession = paymentSession1;
					paymentSessions.Add(paymentSession);
					// The exporter takes a list; here it always holds this one session and may
					// return several files.
					fileExports = PaymentFileExport.ExportPayments(paymentSessions);
					settings = null;
					// Settings are looked up first under "BankAccountSettings" plus the bank
					// account's ObjectID. If nothing is found there, the lookup is repeated under
					// "BankAccountSettings" plus the account Code.
					settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), string.Concat("BankAccountSettings", this.mBo.GetPaymentSessionBankAccount().GetBankAccount().ObjectID));
					if (settings.Count == 0)
					{
						settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), string.Concat("BankAccountSettings", this.mBo.GetPaymentSessionBankAccount().GetBankAccount().Code));
					}
					// The first setting with section "PaymentExport" and ident "ExportPath"
					// becomes the save dialog's start folder. If none matches, the folder stays
					// empty.
					for (i = 0; i < settings.Count; i = i + 1)
					{
						if (!(settings[i].GetSection() == "PaymentExport") || !(settings[i].GetIdent() == "ExportPath"))
						{
							continue;
						}
						initialDirectory = settings[i].GetValue();
						break;
					}
					this.mFrame.PaymentSaveDialog.InitialDirectory = initialDirectory;
					// A save dialog is shown for each file, proposing the exporter's file name.
					// Cancelling any dialog stops the loop, so files after that one are not
					// written (with three files, cancelling the second writes only the first).
					for (num = 0; num < fileExports.Count; num = num + 1)
					{
						this.mFrame.PaymentSaveDialog.FileName = fileExports[num].GetFileName().ToString();
						if (this.mFrame.PaymentSaveDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
						{
							break;
						}
						OctetHelper.SaveToFile(fileExports[num].GetData(), this.mFrame.PaymentSaveDialog.FileName);
					}
					IDisposable disposable = fileExports as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
					// Reloading picks up whatever the export changed in the stored session.
					this.Reload();
					flag = true;
				}
				finally
				{
					if (!flag)
					{
						paymentSession.Dispose();
					}
				}
				paymentSession.Dispose();
			}
			catch (VException exception1)
			{
				exception = exception1;
				this.GeneralExceptionHandler(exception);
			}
		}

		public override void ReloadImpl()
		{
			this.mBo.Reload();
			// The page shows the session as stored (the workflow steps the actions set), so a later save keeps them.
			this.FillData();
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool IsStateEnabled(int stateId)
		{
			if (stateId == StateNavigation.NEXT_STATE)
			{
				if (this.mBo == null || this.mBo.GetAdvancePayments() == null || this.mBo.GetAdvancePayments().Count == 0)
				{
					return false;
				}
				return base.IsStateEnabled(stateId);
			}
			if (stateId != StateNavigation.PREVIOUS_STATE)
			{
				return false;
			}
			return base.IsStateEnabled(stateId);
		}

		public override void UpdateActions()
		{
			// The nested list state's actions are refreshed after the base so both toolbars match
			// the current data.
			base.UpdateActions();
			this.mAdvancePaymentListState.UpdateActions();
		}

		/// <summary>
		/// Pending edits are retrieved, saved and refilled before the state switches.
		/// </summary>
		public override void NextState(int stateId)
		{
			VException exception;
			exception = null;
			try
			{
				if (this.ShouldSave())
				{
					this.RetrieveData();
					this.Save();
					this.FillData();
				}
			}
			catch (InternalException)
			{
				return;
			}
			catch (VException exception1)
			{
				exception = exception1;
				this.GeneralExceptionHandler(exception);
				return;
			}
			this.mDocumentController.SetState(this.GetState(stateId));
		}

		public virtual void LoadExceptionHandler(VException e)
		{
			base.LoadExceptionHandler(e);
		}

		/// <summary>
		/// Does nothing while mChanged is false, so an unedited page never overwrites mBo.
		/// </summary>
		public override void RetrieveData()
		{
			if (!this.mChanged)
			{
				return;
			}
			Workflow freeForPaymentWorkflow = null;
			Workflow bacsWorkflow = null;
			Workflow isDoneWorkflow = null;
			Workflow remittanceAdviceWorkflow = null;
			Workflow paymentsPostedWorkflow = null;
			Workflow chequesWorkflow = null;
			VDate vDate1 = null;
			VString vString = null;
			VDate vDate2 = null;
			VString vString1 = null;
			VDate vDate3 = null;
			VString vString2 = null;
			VDate vDate4 = null;
			VString vString3 = null;
			VDate vDate5 = null;
			VString vString4 = null;
			VDate vDate6 = null;
			VString vString5 = null;
			// The bank account is written only when the panel holds one. A copy of the current
			// PaymentSessionBankAccount gets the new account and is set on mBo; the local copy is
			// then disposed.
			if (this.mFrame.VBankAccountBalancePanel.GetBankAccount() != null)
			{
				PaymentSessionBankAccount paymentSessionBankAccount = new PaymentSessionBankAccount(this.mBo.GetPaymentSessionBankAccount());
				bool flag = false;
				try
				{
					PaymentSessionBankAccount paymentSessionBankAccount1 = paymentSessionBankAccount;
					paymentSessionBankAccount1.SetBankAccount(this.mFrame.VBankAccountBalancePanel.GetBankAccount());
					this.mBo.SetPaymentSessionBankAccount(paymentSessionBankAccount1);
					flag = true;
				}
				finally
				{
					if (!flag)
					{
						paymentSessionBankAccount.Dispose();
					}
				}
				paymentSessionBankAccount.Dispose();
			}
			// Each VString is disposed after SetName or SetNote returns, and also when the setter
			// throws.
			VString str = new VString(this.mFrame.NameEdit.Text.ToString());
			bool flag1 = false;
			try
			{
				this.mBo.SetName(str);
				flag1 = true;
			}
			finally
			{
				if (!flag1)
				{
					str.Dispose();
				}
			}
			str.Dispose();
			VString vString6 = new VString(this.mFrame.NoteMemo.Text.ToString());
			bool flag2 = false;
			try
			{
				this.mBo.SetNote(vString6);
				flag2 = true;
			}
			finally
			{
				if (!flag2)
				{
					vString6.Dispose();
				}
			}
			vString6.Dispose();
			this.mBo.SetGenerateSEPA(this.mFrame.GenerateSEPAVCheckBox.Checked);
			// Each workflow checkbox maps to a step. Unchecked clears the step. Checked stores a
			// new Workflow with OK true, an empty ident and an empty VDate, so the ident and date
			// panels are not copied back. The same pattern repeats for BACS, remittance advice,
			// cheques, payments posted and done.
			if (!this.mFrame.FreeForPaymentOKCheckBox.Checked)
			{
				this.mBo.ClearFreeForPayment();
			}
			else
			{
				Workflow workflow1 = new Workflow();
				bool flag3 = false;
				try
				{
					freeForPaymentWorkflow = workflow1;
					freeForPaymentWorkflow.SetOK(true);
					VString vString7 = new VString("");
					bool flag4 = false;
					try
					{
						vString5 = vString7;
						freeForPaymentWorkflow.SetIdent(vString5);
						flag4 = true;
					}
					finally
					{
						if (!flag4)
						{
							vString5.Dispose();
						}
					}
					vString5.Dispose();
					VDate vDate7 = new VDate("");
					bool flag5 = false;
					try
					{
						vDate6 = vDate7;
						freeForPaymentWorkflow.SetDate(vDate6);
						flag5 = true;
					}
					finally
					{
						if (!flag5)
						{
							vDate6.Dispose();
						}
					}
					vDate6.Dispose();
					this.mBo.SetFreeForPayment(freeForPaymentWorkflow);
					flag3 = true;
				}
				finally
				{
					if (!flag3)
					{
						freeForPaymentWorkflow.Dispose();
					}
				}
				freeForPaymentWorkflow.Dispose();
			}
			if (!this.mFrame.BacsOKCheckBox.Checked)
			{
				this.mBo.ClearBacs();
			}
			else
			{
				Workflow workflow2 = new Workflow();
				bool flag6 = false;
				try
				{
					bacsWorkflow = workflow2;
					bacsWorkflow.SetOK(true);
					VString vString8 = new VString("");
					bool flag7 = false;
					try
					{
						vString3 = vString8;
						bacsWorkflow.SetIdent(vString3);
						flag7 = true;
					}
					finally
					{
						if (!flag7)
						{
							vString3.Dispose();
						}
					}
					vString3.Dispose();
					VDate vDate8 = new VDate("");
					bool flag8 = false;
					try
					{
						vDate4 = vDate8;
						bacsWorkflow.SetDate(vDate4);
						flag8 = true;
					}
					finally
					{
						if (!flag8)
						{
							vDate4.Dispose();
						}
					}
					vDate4.Dispose();
					this.mBo.SetBacs(bacsWorkflow);
					flag6 = true;
				}
				finally
				{
					if (!flag6)
					{
						bacsWorkflow.Dispose();
					}
				}
				bacsWorkflow.Dispose();
			}
			if (!this.mFrame.RemittanceAdviceOKCheckBox.Checked)
			{
				this.mBo.ClearRemittanceAdvice();
			}
			else
			{
				Workflow workflow3 = new Workflow();
				bool flag9 = false;
				try
				{
					remittanceAdviceWorkflow = workflow3;
					remittanceAdviceWorkflow.SetOK(true);
					VString vString9 = new VString("");
					bool flag10 = false;
					try
					{
						vString1 = vString9;
						remittanceAdviceWorkflow.SetIdent(vString1);
						flag10 = true;
					}
					finally
					{
						if (!flag10)
						{
							vString1.Dispose();
						}
					}
					vString1.Dispose();
					VDate vDate9 = new VDate("");
					bool flag11 = false;
					try
					{
						vDate2 = vDate9;
						remittanceAdviceWorkflow.SetDate(vDate2);
						flag11 = true;
					}
					finally
					{
						if (!flag11)
						{
							vDate2.Dispose();
						}
					}
					vDate2.Dispose();
					this.mBo.SetRemittanceAdvice(remittanceAdviceWorkflow);
					flag9 = true;
				}
				finally
				{
					if (!flag9)
					{
						remittanceAdviceWorkflow.Dispose();
					}
				}
				remittanceAdviceWorkflow.Dispose();
			}
			if (!this.mFrame.ChequesOKCheckBox.Checked)
			{
				this.mBo.ClearCheques();
			}
			else
			{
				Workflow workflow4 = new Workflow();
				bool flag12 = false;
				try
				{
					chequesWorkflow = workflow4;
					chequesWorkflow.SetOK(true);
					VString vString10 = new VString("");
					bool flag13 = false;
					try
					{
						vString = vString10;
						chequesWorkflow.SetIdent(vString);
						flag13 = true;
					}
					finally
					{
						if (!flag13)
						{
							vString.Dispose();
						}
					}
					vString.Dispose();
					VDate vDate10 = new VDate("");
					bool flag14 = false;
					try
					{
						vDate1 = vDate10;
						chequesWorkflow.SetDate(vDate1);
						flag14 = true;
					}
					finally
					{
						if (!flag14)
						{
							vDate1.Dispose();
						}
					}
					vDate1.Dispose();
					this.mBo.SetCheques(chequesWorkflow);
					flag12 = true;
				}
				finally
				{
					if (!flag12)
					{
						chequesWorkflow.Dispose();
					}
				}
				chequesWorkflow.Dispose();
			}
			if (!this.mFrame.PaymentsPostedOKCheckBox.Checked)
			{
				this.mBo.ClearPaymentsPosted();
			}
			else
			{
				Workflow workflow5 = new Workflow();
				bool flag15 = false;
				try
				{
					paymentsPostedWorkflow = workflow5;
					paymentsPostedWorkflow.SetOK(true);
					VString vString11 = new VString("");
					bool flag16 = false;
					try
					{
						vString2 = vString11;
						paymentsPostedWorkflow.SetIdent(vString2);
						flag16 = true;
					}
					finally
					{
						if (!flag16)
						{
							vString2.Dispose();
						}
					}
					vString2.Dispose();
					VDate vDate11 = new VDate("");
					bool flag17 = false;
					try
					{
						vDate3 = vDate11;
						paymentsPostedWorkflow.SetDate(vDate3);
						flag17 = true;
					}
					finally
					{
						if (!flag17)
						{
							vDate3.Dispose();
						}
					}
					vDate3.Dispose();
					this.mBo.SetPaymentsPosted(paymentsPostedWorkflow);
					flag15 = true;
				}
				finally
				{
					if (!flag15)
					{
						paymentsPostedWorkflow.Dispose();
					}
				}
				paymentsPostedWorkflow.Dispose();
			}
			if (!this.mFrame.IsDoneOKCheckBox.Checked)
			{
				this.mBo.ClearIsDone();
			}
			else
			{
				Workflow workflow6 = new Workflow();
				bool flag18 = false;
				try
				{
					isDoneWorkflow = workflow6;
					isDoneWorkflow.SetOK(true);
					VString vString12 = new VString("");
					bool flag19 = false;
					try
					{
						vString4 = vString12;
						isDoneWorkflow.SetIdent(vString4);
						flag19 = true;
					}
					finally
					{
						if (!flag19)
						{
							vString4.Dispose();
						}
					}
					vString4.Dispose();
					VDate vDate12 = new VDate("");
					bool flag20 = false;
					try
					{
						vDate5 = vDate12;
						isDoneWorkflow.SetDate(vDate5);
						flag20 = true;
					}
					finally
					{
						if (!flag20)
						{
							vDate5.Dispose();
						}
					}
					vDate5.Dispose();
					this.mBo.SetIsDone(isDoneWorkflow);
					flag18 = true;
				}
				finally
				{
					if (!flag18)
					{
						isDoneWorkflow.Dispose();
					}
				}
				isDoneWorkflow.Dispose();
			}
			// The advance payments are read from the nested list state last. The list position is
			// then stored so the FillData after a save returns to the same row.
			this.mBo.SetAdvancePayments(this.mAdvancePaymentListState.GetAdvancePayments());
			this.UpdateAdvancePaymentListStatePos();
		}

		/// <summary>
		/// Builds the print job for whichever flag the last Print* method set. Flags are checked in
		/// the order DTAUS notice, cheque, BACS report, settlement advice. It returns null when no
		/// flag is set, when the matching wrapper is null, or when a precondition fails.
		/// </summary>
		public override BaseWrapper.VPrintCallback GetPrintCallback()
		{
			if (this.mPrintDtausAccompanyingNotice)
			{
				// Printing needs a saved session: unsaved edits or a new session show message 1
				// and print nothing. The BACS report and settlement advice branches below apply
				// the same check.
				if (this.mChanged || this.mBo.IsNew())
				{
					TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
					return null;
				}
				List<PaymentSession> paymentSessions1 = new List<PaymentSession>();
				paymentSessions1.Add(new PaymentSession(this.mBo));
				if (this.mBacsPrintWrapper != null)
				{
					return this.mBacsPrintWrapper.GetPrintDtausAccompanyingNotice(paymentSessions1);
				}
			}
			else if (this.mPrintCheque)
			{
				// Cheque printing also needs a free-for-payment step, otherwise message 0 is
				// shown. The wrapper takes sessions keyed by object ID; here there is one entry, a
				// copy of mBo made through Assign.
				SortedList<string, PaymentSession> strs = new SortedList<string, PaymentSession>();
				PaymentSession paymentSession = new PaymentSession();
				try
				{
					if (this.mChanged || this.mBo.IsNew())
					{
						TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
						return null;
					}
					if (!this.mBo.HasFreeForPayment())
					{
						TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[0]);
						return null;
					}
					if (this.mPrintWrapper != null)
					{
						PaymentSession paymentSession1 = new PaymentSession(this.mBo);
						try
						{
							paymentSession.Assign(paymentSession1);
						}
						finally
						{
							paymentSession1.Dispose();
						}
						strs.Clear();
						strs.Add(paymentSession.GetObjectID(), paymentSession);
						this.mPrintWrapper.SetSessionsToPrint(strs);
						return this.mPrintWrapper.GetPrintJasper(this.mController.GetLeftMargin("ChequePrint"), this.mController.GetTopMargin("ChequePrint"));
					}
				}
				finally
				{
					// The session is not disposed here: the print callback still reads it.
				}
			}
			else if (this.mPrintBACSReport)
			{
				if (this.mChanged || this.mBo.IsNew())
				{
					TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
					return null;
				}
				List<PaymentSession> paymentSessions = new List<PaymentSession>();
				paymentSessions.Add(new PaymentSession(this.mBo));
				if (this.mBacsPrintWrapper != null)
				{
					return this.mBacsPrintWrapper.GetPrintBACSReport(paymentSessions);
				}
			}
			else if (this.mPrintBACSSettlementAdvice)
			{
				if (this.mChanged || this.mBo.IsNew())
				{
					TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
					return null;
				}
				List<PaymentSession> paymentSessions2 = new List<PaymentSession>();
				paymentSessions2.Add(new PaymentSession(this.mBo));
				if (this.mBacsPrintWrapper != null)
				{
					return this.mBacsPrintWrapper.GetPrintBACSSettlementAdviceCallback(paymentSessions2, this.mController.GetLeftMargin("Advice"), this.mController.GetTopMargin("Advice"));
				}
			}
			return null;
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool IsBankAccount()
		{
			return true;
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool IsCompanySelectable()
		{
			return false;
		}

		/// <summary>True when the session shown is released for payment (its payments can't be edited then).</summary>
		public bool SessionIsFreeForPayment()
		{
			return this.mBo != null && this.mBo.HasFreeForPayment() && this.mBo.GetFreeForPayment().GetOK();
		}

		/// <summary>True when the session shown is closed.</summary>
		public bool SessionIsDone()
		{
			return this.mBo != null && this.mBo.HasIsDone() && this.mBo.GetIsDone().GetOK();
		}

		/// <summary>
		/// Lets the BACS wrapper decide from a one-session list built from mBo. It returns false
		/// when there is no session or no wrapper, and also after a VException has been reported.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool IsPrintBACSSettlementAdviceActionEnabled()
		{
			List<PaymentSession> paymentSessions = null;
			VException exception;
			exception = null;
			try
			{
				if (this.mBo == null)
				{
					return false;
				}
				paymentSessions = new List<PaymentSession>();
				paymentSessions.Add(new PaymentSession(this.mBo));
				if (this.mBacsPrintWrapper != null)
				{
					return this.mBacsPrintWrapper.IsPrintBACSSettlementAdviceActionEnabled(paymentSessions);
				}
				return false;
			}
			catch (VException exception1)
			{
				exception = exception1;
				this.GeneralExceptionHandler(exception);
			}
			return false;
		}

		/// <summary>
		/// Posting follows the same order as cheque printing. Unsaved or new sessions show message
		/// 1, and a missing free-for-payment step shows message 0. Otherwise a copy of mBo posts
		/// its payments and the page reloads.
		/// </summary>
		public void PostPayments()
		{
			PaymentSession paymentSession;
			VException exception;

			paymentSession = null;
			exception = null;
			try
			{
				if (!this.mChanged && !this.mBo.IsNew())
				{
					if (this.mBo.HasFreeForPayment())
					{
						PaymentSession paymentSession1 = new PaymentSession(this.mBo);
						bool flag = false;
						try
						{
							paymentSession = paymentSession1;
							paymentSession.PostPayments();
							this.Reload();
							flag = true;
						}
						finally
						{
							if (!flag)
							{
								paymentSession.Dispose();
							}
						}
						paymentSession.Dispose();
					}
					else
					{
						TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[0]);
					}
				}
				else
				{
					TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
				}
			}
			catch (VException exception1)
			{
				exception = exception1;
				this.GeneralExceptionHandler(exception);
			}
		}

		/// <summary>
		/// Each Print* method clears the other three flags so GetPrintCallback takes exactly one
		/// branch. Unlike the other three, this one does not reload afterwards.
		/// </summary>
		public void PrintBACSReport()
		{
			this.mPrintDtausAccompanyingNotice = false;
			this.mPrintCheque = false;
			this.mPrintBACSReport = true;
			this.mPrintBACSSettlementAdvice = false;
			this.Print();
		}

		public void PrintBACSSettlementAdvice()
		{
			this.mPrintDtausAccompanyingNotice = false;
			this.mPrintCheque = false;
			this.mPrintBACSReport = false;
			this.mPrintBACSSettlementAdvice = true;
			this.Print();
			this.Reload();
		}

		public void PrintDtausAccompanyingNotice()
		{
			this.mPrintDtausAccompanyingNotice = true;
			this.mPrintCheque = false;
			this.mPrintBACSReport = false;
			this.mPrintBACSSettlementAdvice = false;
			this.Print();
			this.Reload();
		}

		public void PrintJasper()
		{
			this.mPrintDtausAccompanyingNotice = false;
			this.mPrintCheque = true;
			this.mPrintBACSReport = false;
			this.mPrintBACSSettlementAdvice = false;
			this.Print();
			this.Reload();
		}

		/// <summary>
		/// After the base reload, the previous state is refilled too, so the list page shows the
		/// updated session.
		/// </summary>
		public override void Reload()
		{
			base.Reload();
			this.GetState(StateNavigation.PREVIOUS_STATE).FillData();
		}

		public override void Save()
		{
			// After saving, the nested list's changed flag is set from the navigator so both
			// states agree on whether edits are pending.
			base.Save();
			this.mAdvancePaymentListState.SetChanged(this.mNavigator.IsChanged());
		}

		public override void EnableSave()
		{
			base.EnableSave();
		}

		public virtual FinancialYear GetFinancialYear()
		{
			return this.mController.GetStateHelper().GetFinancialYear();
		}

		public FrameworkWrapper.VCurrency GetCurrencyOfBankAccount()
		{
			// Builds a new VCurrency from the currency of the session's bank account; mBo must be
			// loaded and have a bank account.
			return new FrameworkWrapper.VCurrency(this.mBo.GetPaymentSessionBankAccount().GetBankAccount().Currency);
		}

		public virtual VDocumentController GetDocumentController()
		{
			return this.mDocumentController;
		}

		public override string GetId()
		{
			return AdvancePaymentSessionDetailState.STATE_ID;
		}

		public void UpdateAdvancePaymentListStatePos()
		{
			this.mAdvancePaymentListStatePos = this.mAdvancePaymentListState.getMPos();
		}

		/// <summary>
		/// Reacts to clicks on workflow checkboxes, which are told apart by control name. Nothing
		/// happens while the document controller reports an update in progress, such as a refill.
		/// </summary>
		public void WorkflowCheckBoxChange(object Sender)
		{
			string name = null;
			string str = null;
			if (this.mDocumentController.IsInUpdate())
			{
				return;
			}
			name = ((TVCheckBox)Sender).Name;
			str = this.mFrame.FreeForPaymentOKCheckBox.Name;
			// Only the free-for-payment and remittance advice boxes are handled; any other box
			// returns. Checking one stamps the current user and today's date into its panels, and
			// unchecking blanks them.
			if (string.Compare(name, str) != 0)
			{
				if (string.Compare(name, this.mFrame.RemittanceAdviceOKCheckBox.Name) != 0)
				{
					return;
				}
				if (!((TVCheckBox)Sender).Checked)
				{
					this.mFrame.RemittanceAdviceIdentPanel.Text = "";
					this.mFrame.RemittanceAdviceDatePanel.Text = "";
				}
				else
				{
					this.mFrame.RemittanceAdviceIdentPanel.Text = Priravio.Instance().GetUserID().ToString();
					this.mFrame.RemittanceAdviceDatePanel.Text = DateHelper.GetViewDate(new VDate());
				}
			}
			else if (!((TVCheckBox)Sender).Checked)
			{
				this.mFrame.FreeForPaymentIdentPanel.Text = "";
				this.mFrame.FreeForPaymentDatePanel.Text = "";
			}
			else
			{
				this.mFrame.FreeForPaymentIdentPanel.Text = Priravio.Instance().GetUserID().ToString();
				this.mFrame.FreeForPaymentDatePanel.Text = DateHelper.GetViewDate(new VDate());
			}
		}
	}
}
