/*
 * Lets the user edit and save a data-export preset and run the export to an ".xaf" file in a
 * chosen folder. Initialize binds the frame, picks defaults for new presets and calls FillData,
 * which copies the preset and the current company's postal address into the form. RetrieveData
 * copies the form back into the preset before Save commits it or the export runs. An export runs
 * in two passes through Finished, told apart by mExportFileCreate: the first names the file and
 * starts printing, and the second runs when the print callback's finish event is marshalled back
 * to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace VDataExportNL
{
	public class DataExportNLDetailState: VarCom10.VNewDetailState< NomledgerNLWrapper.DataExportNLPreset , VarCom10.EmptyData >
	{
		public static String STATE_ID = "DataExportNLDetailState";
		/// <summary>
		/// Form that shows the preset; it receives this state in Initialize and releases it in
		/// ReleaseResources.
		/// </summary>
		private TVDataExportNLDetailFrame mFrame;
		private DataExportNLController mController;
		private string mFilename;
		/// <summary>
		/// Validation and UI messages, read by index (0 to 6) in the order
		/// populateValiationMessages adds them.
		/// </summary>
		private VarCom10.TTntStringList mStringList;
		/// <summary>
		/// Periods of the selected financial year behind both period combo boxes; null while no
		/// saved year is selected.
		/// </summary>
		private NomledgerStringLists.FinancialYearPeriodStringList mFinancialPeriodStringList;
		private NomledgerHelpers.VAccountingStateHelper mAccountingStateHelper;
		/// <summary>
		/// Set by ExportActionExecute so the next Finished call starts the export rather than
		/// reporting that it finished.
		/// </summary>
		private bool mExportFileCreate;
		/// <summary>
		/// True from the start of an export until it finishes or fails validation.
		/// </summary>
		private bool mExportActionInProgress;
		/// <summary>
		/// Callback from the last GetPrintCallback call; Print subscribes to its finish event.
		/// </summary>
		private BaseWrapper.VPrintCallback mPrintCallback;
		
		public DataExportNLDetailState(TVDataExportNLDetailFrame frame, DataExportNLController controller, VarCom10.DataSource< NomledgerNLWrapper.DataExportNLPreset, VarCom10.EmptyData > source)
			: base(controller, source)
		{
			this.mFrame = frame;
			this.mController = controller;
			this.mStringList = new VarCom10.TTntStringList();
			this.mFinancialPeriodStringList = null;
			this.mExportActionInProgress = false;
			// Stays false if any setup step throws, so the finally block disposes the base state.
			bool flag = false;
			
			try
			{
				base.SetPrintHelper(new VarCom10.VPrintHelper(this, mDocumentController));
				this.mAccountingStateHelper = new NomledgerHelpers.VAccountingStateHelper();
				// Needs mStringList, created above, before the messages can be added and
				// registered.
				this.populateValiationMessages();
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
		
		private void ReleaseResources()
		{
			// Detaches this state from the frame before the helpers it used are disposed.
			this.mFrame.SetState(null);
			IDisposable disposable;
			IDisposable disposable2 = this.mAccountingStateHelper;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			
			IDisposable disposable3 = this.mStringList as IDisposable;
			if (disposable3 != null)
			{
				disposable3.Dispose();
			}
			
			disposable = this.mFinancialPeriodStringList;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		
		public override VarCom10.TVTranslator GetTranslator()
		{
			return this.mFrame.DetailTranslator;
		}
		
		public override void FillData()
		{
			NomledgerWrapper.FinancialYear financialYear = default(NomledgerWrapper.FinancialYear);
			VarCom10.Guard guard = null;
			// Guard is held while the form is filled and is disposed on success or failure.
			VarCom10.Guard guard3 = new VarCom10.Guard(this.mDocumentController);
			bool flag = false;
			
			try
			{
				guard = guard3;
				this.mFrame.NameEdit.Text = this.mBo.ReportName;
				this.mFrame.CreatedByEdit.Text = this.mBo.Creator;
				string oidFinancialYear = this.mBo.OidFinancialYear;
				this.mFrame.genFinancialYearEdit.SetOidFinancialYear(ref oidFinancialYear);
				this.mFrame.genFinancialYearEdit.GetFinancialYear(ref financialYear);
				bool flag2 = false;
				try
				{
					// Rebuilds the period combo boxes for the stored year and selects its first
					// and last periods by default.
					this.SetFinancialYear(financialYear);
					flag2 = true;
				}
				finally
				{
					if (!flag2)
					{
						financialYear.Dispose();
					}
				}
				financialYear.Dispose();
				// The stored period oids are applied only when the year has periods; otherwise
				// both combo boxes stay cleared and disabled.
				if (this.mFinancialPeriodStringList != null)
				{
					this.mFrame.genFromPeriodComboBox.SelectedIndex = Convert.ToInt32(this.mFinancialPeriodStringList.GetIndexByOid(this.mBo.OidFinancialPeriodFrom));
					this.mFrame.genToPeriodComboBox.SelectedIndex = Convert.ToInt32(this.mFinancialPeriodStringList.GetIndexByOid(this.mBo.OidFinancialPeriodUntil));
				}
				this.mFrame.genCustomersCheckbox.Checked = this.mBo.ExportCustomers;
				this.mFrame.genSuppliersCheckbox.Checked = this.mBo.ExportSuppliers;
				this.mFrame.genGeneralLedgerCheckbox.Checked = this.mBo.ExportGeneralLedger;
				this.mFrame.genVATCodesCheckbox.Checked = this.mBo.ExportVatCodes;
				this.mFrame.genPeriodsCheckbox.Checked = this.mBo.ExportPeriods;
				this.mFrame.genOpeningBalancesCheckbox.Checked = this.mBo.ExportOpeningBalances;
				this.mFrame.genTransactionsCheckbox.Checked = this.mBo.ExportTransactions;
				this.mFrame.genPathEditPanel.Text = this.mBo.FolderPath;
				// Address fields come from the current company, not the preset, and RetrieveData
				// does not copy them back.
				this.mFrame.adrNameField.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.Name;
				this.mFrame.adrStreetField.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.Street;
				this.mFrame.adrCountryComboBox.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.Country.CodeAndLocalizedDescription;
				this.mFrame.adrPostcodeField.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.PostalCode;
				this.mFrame.adrRegionField.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.Region;
				this.mFrame.adrTownField.Text = this.mDocumentController.GetCurrentCompany().PostalAddress.Town;
				this.mFrame.NoteMemo.Text = this.mBo.Note;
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

		public override void RetrieveData()
		{
			// Nothing is copied back unless the state is marked changed; ExportActionExecute
			// forces this flag so the export uses the current form values.
			if (!this.mChanged)
			{
				return;
			}
			this.mBo.ReportName = this.mFrame.NameEdit.Text;
			this.mBo.Creator = this.mFrame.CreatedByEdit.Text;
			this.mBo.OidFinancialYear = this.mFrame.genFinancialYearEdit.GetOidFinancialYear();
			int selectedIndex = this.mFrame.genFromPeriodComboBox.SelectedIndex;
			// Turns each combo box index into a period oid, so the period list must exist and both
			// combo boxes must have a selection.
			this.mBo.OidFinancialPeriodFrom = this.mFinancialPeriodStringList.GetObject(ref selectedIndex).GetObjectID();
			int selectedIndex2 = this.mFrame.genToPeriodComboBox.SelectedIndex;
			this.mBo.OidFinancialPeriodUntil = this.mFinancialPeriodStringList.GetObject(ref selectedIndex2).GetObjectID();
			this.mBo.ExportCustomers = this.mFrame.genCustomersCheckbox.Checked;
			this.mBo.ExportSuppliers = this.mFrame.genSuppliersCheckbox.Checked;
			this.mBo.ExportGeneralLedger = this.mFrame.genGeneralLedgerCheckbox.Checked;
			this.mBo.ExportVatCodes = this.mFrame.genVATCodesCheckbox.Checked;
			this.mBo.ExportPeriods = this.mFrame.genPeriodsCheckbox.Checked;
			this.mBo.ExportOpeningBalances = this.mFrame.genOpeningBalancesCheckbox.Checked;
			this.mBo.ExportTransactions = this.mFrame.genTransactionsCheckbox.Checked;
			this.mBo.FolderPath = this.mFrame.genPathEditPanel.Text;
			this.mBo.Note = this.mFrame.NoteMemo.Text;
		}

		public override void Initialize()
		{
			NomledgerWrapper.FinancialYear financialYear = null;
			this.mFrame.SetState(this);
			// Passes an accepted company to the accounting helper and the year editor before
			// either is used below.
			this.CheckCompany();
			this.mBo = this.mDataSource.GetSelected();
			if (this.mBo.IsNew())
			{
				VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);
				
				try
				{
					// A new preset defaults its creator to the current user.
					this.mBo.Creator = BaseWrapper.Priravio.Instance().GetUserID().op_Implicit();
					financialYear = null;
					try
					{
						try
						{
							// Defaults to the current financial year and falls back to the last
							// one; if both lookups throw, the state goes back to the previous
							// state and shows the error.
							financialYear = this.mAccountingStateHelper.GetFinancialYear();
						}
						catch (BaseWrapper.VException)
						{
							financialYear = this.mAccountingStateHelper.GetLastFinancialYear();
						}
					}
					catch (BaseWrapper.VException ex)
					{
						this.NextState(VarCom10.StateNavigation.PREVIOUS_STATE);
						this.mDocumentController.ShowException(ex);
						return;
					}
					this.SetFinancialYear(financialYear);
					this.mBo.OidFinancialYear = financialYear.GetObjectID();
					// With SetFinancialYear's defaults, the new preset covers the whole year, from
					// the first period to the last.
					int selectedIndex = this.mFrame.genFromPeriodComboBox.SelectedIndex;
					this.mBo.OidFinancialPeriodFrom = this.mFinancialPeriodStringList.GetObject(ref selectedIndex).GetObjectID();
					int selectedIndex2 = this.mFrame.genToPeriodComboBox.SelectedIndex;
					this.mBo.OidFinancialPeriodUntil = this.mFinancialPeriodStringList.GetObject(ref selectedIndex2).GetObjectID();
				}
				finally
				{
					guard.Dispose();
				}
			}
			this.mDocumentController.SetBoInterface(this.mBo);
			this.FillData();
			this.mDocumentController.UpdateActions();
		}
		
		public override string GetId()
		{
			return DataExportNLDetailState.STATE_ID;
		}

		public override bool IsReloadable()
		{
			int num;
			// Only presets that have already been saved can be reloaded.
			if (!this.mBo.IsNew())
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			bool flag = num != 0;
			return flag;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Base disposal still runs even if releasing this state's resources throws.
				try
				{
					this.ReleaseResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
			return;
		}
		
		public override void ReloadImpl()
		{
			// Reloads the preset for the current company and shows the stored values again.
			this.mBo.Reload(this.mAccountingStateHelper.GetCompanyShort().ObjectID);
			this.FillData();
		}

		public override bool IsPrintable()
		{
			return true;
		}
		
		public override void Save()
		{
			// Keeps the changed flag from before the save so a failed save can restore it.
			bool flag = this.IsChanged();
			VarCom10.VWaitCursor vWaitCursor = new VarCom10.VWaitCursor();
	
			try
			{
				// Validation runs before the form is copied back, so invalid input never reaches
				// the preset.
				this.CheckValues();
				this.RetrieveData();
				if (this.IsSaveable())
				{
					this.mBo.Commit(this.mAccountingStateHelper.GetCompanyShort().ObjectID);
				}
				this.SetChanged(false);
			}
			catch (BaseWrapper.VException ex)
			{
				this.SetChanged(flag);
				throw ex;
			}
			finally
			{
				vWaitCursor.Dispose();
			}
		}

		public override void Delete()
		{
			BaseWrapper.VException ex = null;
			try
			{
				base.Delete();
				// Leaves the detail view only if it is still the active state after the delete.
				if (this.IsCurrentState())
				{
					this.mDocumentController.SetState(this.GetState(VarCom10.StateNavigation.PREVIOUS_STATE));
				}
			}
			catch (BaseWrapper.VException ex2)
			{
				ex = ex2;
				this.CreateExceptionHandler(ex);
			}
		}

		public override void TranslationStarted()
		{
		}

		public override void CompanySelectionChanged(int companyIndex)
		{
			// A company change reruns the whole setup, including the defaults for a new preset.
			this.Initialize();
		}
		
		public override void EndLocaleUpdate()
		{
			// Period combo boxes refresh their localized text before the base locale update
			// finishes.
			this.mFrame.genFromPeriodComboBox.LocaleChanged();
			this.mFrame.genToPeriodComboBox.LocaleChanged();
			base.EndLocaleUpdate();
		}
		
		public override void CheckValues()
		{
			string text;
			NomledgerWrapper.FinancialPeriod toPeriod;
			NomledgerWrapper.FinancialPeriod fromPeriod = null;
			toPeriod = null;
			text = null;
			// Checks run in a fixed order and the first failure focuses its control and throws;
			// messages 0 to 4 are name, year, period order, empty path and existing file.
			if (String.IsNullOrEmpty(this.mFrame.NameEdit.Text))
			{
				this.mFrame.NameEdit.Focus();
				throw new BaseWrapper.VException("Priravio", this.mStringList.Strings[0], 0);
			}
			if (String.IsNullOrEmpty(this.mFrame.genFinancialYearEdit.Text))
			{
				this.mFrame.genFinancialYearEdit.Focus();
				throw new BaseWrapper.VException("Priravio", this.mStringList.Strings[1], 0);
			}
			// Period order is checked only when both combo boxes have a selection; for example, a
			// start period later than the end period fails with message 2.
			if (this.mFrame.genFromPeriodComboBox.SelectedIndex != -1 && this.mFrame.genToPeriodComboBox.SelectedIndex != -1)
			{
				int selectedIndex = this.mFrame.genFromPeriodComboBox.SelectedIndex;
				fromPeriod = this.mFinancialPeriodStringList.GetObject(ref selectedIndex);
				int selectedIndex2 = this.mFrame.genToPeriodComboBox.SelectedIndex;
				toPeriod = this.mFinancialPeriodStringList.GetObject(ref selectedIndex2);
				if (fromPeriod.GetStartDate().op_GreaterThan(toPeriod.GetStartDate()))
				{
					this.mFrame.genToPeriodComboBox.Focus();
					throw new BaseWrapper.VException("Priravio", this.mStringList.Strings[2], 0);
				}
			}
			text = this.mFrame.genPathEditPanel.Text;
			if (String.IsNullOrEmpty(text))
			{
				this.mFrame.genPathEditPanel.Focus();
				throw new BaseWrapper.VException("Priravio", this.mStringList.Strings[3], 0);
			}
			// A path that names an existing file is rejected.
			if (File.Exists(text))
			{
				this.mFrame.genPathEditPanel.Focus();
				throw new BaseWrapper.VException("Priravio", this.mStringList.Strings[4], 0);
			}
		}
		
		public override void Print()
		{
			base.Print();
			// Finished runs again when the export callback reports that it is done.
			if (this.mPrintCallback != null)
			{
				this.mPrintCallback.EventFinish += new BaseWrapper.FinishHandler(this.HandleFinish);
			}
		}
		
		public void FinancialYearEditBoChange()
		{
			NomledgerWrapper.FinancialYear financialYear = default(NomledgerWrapper.FinancialYear);
			// Called when the year editor's value changes; the year it reads is disposed once the
			// period lists are rebuilt.
			this.mFrame.genFinancialYearEdit.GetFinancialYear(ref financialYear);
			bool flag = false;
			
			try
			{
				this.SetFinancialYear(financialYear);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					financialYear.Dispose();
				}
			}
			financialYear.Dispose();
		}

		public void PathEditPanelButtonClick()
		{
			FolderBrowserDialog folderBrowserDialog = null;
			string text = null;
			folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.ShowNewFolderButton = true;
			text = this.mFrame.genPathEditPanel.Text;
			// The dialog opens at the current folder if it exists, otherwise at My Computer.
			if (!String.IsNullOrEmpty(text) && Directory.Exists(text))
			{
				folderBrowserDialog.SelectedPath = text;
			}
			else
			{
				folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			}
			folderBrowserDialog.Description = this.mStringList.Strings[5];
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.mFrame.genPathEditPanel.Text = folderBrowserDialog.SelectedPath;
				// Choosing a folder counts as an edit, so saving becomes possible.
				this.EnableSave();
			}
		}

		public void ExportActionExecute()
		{
			BaseWrapper.VException ex = null;
			// Disables the export action and shows the wait cursor; a validation failure below
			// undoes both.
			this.mExportActionInProgress = true;
			this.mController.DisableExportAction();
			this.mController.EnableWaitCursor();
			try
			{
				this.CheckValues();
			}
			catch (BaseWrapper.VException ex2)
			{
				ex = ex2;
				this.mController.DisableWaitCursor();
				this.mController.EnableExportAction();
				this.mExportActionInProgress = false;
				this.GeneralExceptionHandler(ex);
				return;
			}
			// Marks the state as changed only for the copy-back, then restores the earlier flag so
			// the export does not leave the preset looking edited.
			bool flag = this.mChanged;
			this.SetChanged(true);
			this.RetrieveData();
			this.mExportFileCreate = true;
			// Exports are written in XML format.
			base.GetPrintHelper().ChangeReportExportFormat(BaseWrapper.ReportExportFormatEnum.XML);
			this.Finished();
			this.SetChanged(flag);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsExportActionInProgress()
		{
			return this.mExportActionInProgress;
		}
		
		public override BaseWrapper.VPrintCallback GetPrintCallback()
		{
			DateTime now = DateTime.Now;
			// Starts the preset export for the current company and UI language, labelled with the
			// current time, and keeps the callback so Print can listen for its end.
			this.mPrintCallback = this.mBo.Export(this.mAccountingStateHelper.GetCompanyShort().ObjectID, BaseWrapper.LocaleManager.Instance().GetCurrentLanguage().ObjectID, now.ToLongTimeString());
			return this.mPrintCallback;
		}
		
		public void Finished()
		{
			// First pass, right after ExportActionExecute: set the target file, clear the flag so
			// the next call takes the final branch, then print.
			if (this.mExportFileCreate)
			{
				this.mFilename = this.GetFileName();
				base.GetPrintHelper().SetFileName(this.mFilename);
				this.mExportFileCreate = false;
				this.Print();
				return;
			}
			// Second pass, from HandleFinish: restore the UI and report that the export finished.
			this.mController.DisableWaitCursor();
			MessageBox.Show(this.mStringList.Strings[6]);
			this.mController.EnableExportAction();
			this.mExportActionInProgress = false;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckCompany()
		{
			BaseWrapper.CompanyShort companyShort = null;
			
			companyShort = this.mDocumentController.GetCurrentCompany();
			bool flag;
			// If the helper rejects the company, nothing is stored and false is returned.
			if (this.mAccountingStateHelper.CheckCompany(companyShort))
			{
				this.mAccountingStateHelper.SetCompanyShort(companyShort);
				this.mFrame.genFinancialYearEdit.SetCompanyShort(companyShort);
				flag = true;
			}
			else
			{
				flag = false;
			}
			
			return flag;
		}
		
		private void SetFinancialYear(NomledgerWrapper.FinancialYear financialYear)
		{
			// The old period list is dropped first, so an unsaved year leaves it null.
			this.mFinancialPeriodStringList = null;
			// An unsaved year has no periods, so both combo boxes are cleared and disabled.
			if (financialYear.IsNew())
			{
				this.mFrame.genFromPeriodComboBox.SelectedIndex = -1;
				this.mFrame.genToPeriodComboBox.SelectedIndex = -1;
				this.mFrame.genFromPeriodComboBox.Enabled = false;
				this.mFrame.genToPeriodComboBox.Enabled = false;
				return;
			}
			this.mFinancialPeriodStringList = new NomledgerStringLists.FinancialYearPeriodStringList(financialYear, false);
			this.mFrame.genFromPeriodComboBox.Items.Clear();
			this.mFrame.genFromPeriodComboBox.Items.AddRange(this.mFinancialPeriodStringList.Strings.ToArray());
			this.mFrame.genToPeriodComboBox.Items.Clear();
			this.mFrame.genToPeriodComboBox.Items.AddRange(this.mFinancialPeriodStringList.Strings.ToArray());
			// Defaults to the whole year: with 12 periods, "from" gets index 0 and "to" gets index
			// 11.
			this.mFrame.genFromPeriodComboBox.SelectedIndex = 0;
			this.mFrame.genToPeriodComboBox.SelectedIndex = this.mFinancialPeriodStringList.Count - 1;
			this.mFrame.genFromPeriodComboBox.Enabled = true;
			this.mFrame.genToPeriodComboBox.Enabled = true;
		}
		
		
		private void HandleFinish(int totalcount)
		{
			// The finish event can come from another thread, so Finished is invoked through the
			// document window.
			this.mDocumentController.GetVDocument().Invoke(new DataExportNLDetailState.FinishDelegate(this.Finished));
		}
		
		private string GetFileName()
		{
			string text;
			string str = null;
			string date = null;
			text = null;
			str = "JPK_" + this.mAccountingStateHelper.GetCompanyShort().Code;
			date = DateTime.Now.ToString("yyyyMMdd");
			text = "";
			// The middle part is empty, so the name has a double underscore: company code "A B"
			// gives "JPK_A_B__" plus the eight-digit date and ".xaf".
			text = str + "_" + text + "_" + date + ".xaf";
			text = text.Replace(" ", "_");
			return Path.Combine(this.mFrame.genPathEditPanel.Text, text);
		}
		
		private void populateValiationMessages()
		{
			// Adds and registers the messages only once, even if this method is called again.
			if (this.mStringList.Count != 0)
			{
				return;
			}
			this.mStringList.Add("Name is required.");
			this.mStringList.Add("Financial Year is required.");
			this.mStringList.Add("The selected 'to period' must not be less than 'from period'!");
			this.mStringList.Add("Path is required.");
			this.mStringList.Add("Path is not a valid folder.");
			this.mStringList.Add("Select path for exported files");
			this.mStringList.Add("Export finished!");
			// Registers the list with the translator so the messages follow the UI language.
			this.GetTranslator().Register(this.mStringList, "DataExportPLStringList");
		}

		/// <summary>
		/// Matches Finished so HandleFinish can marshal it onto the UI thread.
		/// </summary>
		private delegate void FinishDelegate();
	}
}
