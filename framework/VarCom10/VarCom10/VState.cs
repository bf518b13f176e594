using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// One page of a view (a list, a detail, a protocol ...). The document controller makes one state current
	/// at a time; the actions of the main window run on it. States are linked to each other by navigation names
	/// (StateNavigation) and a state with unsaved changes asks before it is left.
	/// </summary>
	public abstract class VState : VBaseListState, IDisposable
	{
		protected VDocumentController mDocumentController;
		/// <summary>True when the state holds changes not yet saved.</summary>
		protected bool mChanged;
		/// <summary>Whether leaving the state with unsaved changes asks the user first.</summary>
		protected bool mAskSave = true;
		/// <summary>Whether Delete asks the user first.</summary>
		protected bool mAskDelete = true;
		/// <summary>The list state whose selection this state walks through (First/Previous/Next/Last).</summary>
		protected VState mNavigator;
		protected VPrintHelper mPrintHelper;
		private readonly Dictionary<int, VState> mStates = new Dictionary<int, VState>();
		private int mPageIndex = -1;
		private bool mDisposed;

		protected VState()
		{
		}

		protected VState(VDocumentController controller)
		{
			mDocumentController = controller;
		}

		#region Identity and links

		/// <summary>The state's name.</summary>
		public virtual string GetId()
		{
			return GetType().Name;
		}

		public virtual TVTranslator GetTranslator()
		{
			return null;
		}

		public VDocumentController GetController()
		{
			return mDocumentController;
		}

		public VDocumentController GetDocumentController()
		{
			return mDocumentController;
		}

		/// <summary>Links a state under a navigation name (StateNavigation).</summary>
		public void AddState(int navigation, VState state)
		{
			mStates[navigation] = state;
		}

		public void RemoveState(int navigation)
		{
			mStates.Remove(navigation);
		}

		/// <summary>The state linked under a navigation name, or null.</summary>
		public virtual VState GetState(int navigation)
		{
			VState state;
			mStates.TryGetValue(navigation, out state);
			return state;
		}

		/// <summary>
		/// True when the linked state can be moved to: it exists, and a detail (NEXT_STATE) needs a selected
		/// object.
		/// </summary>
		public virtual bool IsStateEnabled(int navigation)
		{
			VState state = GetState(navigation);
			if (state == null)
				return false;
			if (navigation == StateNavigation.NEXT_STATE || navigation == StateNavigation.PROTOCOL_STATE)
				return IsValid();
			return true;
		}

		/// <summary>Moves to the state linked under the navigation name.</summary>
		public virtual void NextState(int navigation)
		{
			if (IsStateEnabled(navigation))
				mDocumentController.SetState(GetState(navigation));
		}

		/// <summary>Tells the state of an event (StateEvents).</summary>
		public virtual void NotifyState(int stateEvent)
		{
			if (stateEvent == StateEvents.CHECKCOMPANY_EVENT)
				CheckCompany();
		}

		public void SetNavigator(VState navigator)
		{
			mNavigator = navigator;
		}

		public VState GetNavigator()
		{
			return mNavigator;
		}

		/// <summary>The page of the document's page control that shows the state.</summary>
		public void SetPageIndex(int index)
		{
			mPageIndex = index;
		}

		public int GetPageIndex()
		{
			return mPageIndex;
		}

		public bool IsCurrentState()
		{
			return mDocumentController != null && mDocumentController.GetCurrentState() == this;
		}

		#endregion

		#region Life cycle

		/// <summary>Called when the state becomes current: fills the page from its data.</summary>
		public virtual void Initialize()
		{
			using (new Guard(mDocumentController))
			{
				FillData();
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>Called when the state stops being current.</summary>
		public virtual void Exit()
		{
			PerformOnExit();
		}

		public virtual void PerformOnExit()
		{
		}

		/// <summary>Called when the document closes; false keeps it open.</summary>
		public virtual bool OnClose()
		{
			return CheckChanges();
		}

		public virtual void FillData()
		{
		}

		/// <summary>Copies the page's values into the business object.</summary>
		public virtual void RetrieveData()
		{
		}

		public virtual void UpdateActions()
		{
		}

		public virtual void EnableView(bool enable)
		{
		}

		public virtual void DisableView()
		{
			EnableView(false);
		}

		public virtual void TranslationStarted()
		{
		}

		public virtual void BeforeLocaleUpdate()
		{
		}

		public virtual void StartLocaleUpdate()
		{
		}

		public virtual void EndLocaleUpdate()
		{
		}

		public virtual void HandleKeyDown(object sender, KeyEventArgs e)
		{
		}

		public virtual void HandleKeyPressed(object sender, KeyPressEventArgs e)
		{
		}

		#endregion

		#region Data and changes

		/// <summary>True when the state has an object to work on.</summary>
		public virtual bool IsValid()
		{
			return true;
		}

		public virtual bool IsChanged()
		{
			return mChanged;
		}

		public virtual void SetChanged(bool changed)
		{
			mChanged = changed;
		}

		/// <summary>Marks the state changed, so Save becomes enabled.</summary>
		public virtual void EnableSave()
		{
			if (mDocumentController != null && mDocumentController.IsInUpdate())
				return;
			mChanged = true;
			if (mDocumentController != null)
				mDocumentController.UpdateActions();
		}

		/// <summary>True when there are changes to save.</summary>
		public virtual bool ShouldSave()
		{
			return mChanged;
		}

		public virtual bool IsAskSave()
		{
			return mAskSave;
		}

		public void SetAskSave(bool askSave)
		{
			mAskSave = askSave;
		}

		/// <summary>Whether the state creates an object by itself when it has none.</summary>
		public virtual bool IsAutoCreate()
		{
			return false;
		}

		public virtual bool IsAskDelete()
		{
			return mAskDelete;
		}

		public void SetAskDelete(bool askDelete)
		{
			mAskDelete = askDelete;
		}

		/// <summary>Marks the state changed when told so; answers whether there is something to save.</summary>
		protected bool _ShouldSave(bool changed)
		{
			if (changed)
				mChanged = true;
			return ShouldSave();
		}

		/// <summary>The changes were dropped (the user chose not to save).</summary>
		public virtual void NotSaved()
		{
			mChanged = false;
		}

		/// <summary>Throws when the page's values can't be saved.</summary>
		public virtual void CheckValues()
		{
		}

		public virtual void CheckPreconditions()
		{
		}

		/// <summary>
		/// Before the state is left: when it holds unsaved changes the user is asked whether to save them (Yes
		/// saves, No drops them, Cancel stays). Answers whether the state may be left.
		/// </summary>
		public virtual bool CheckChanges()
		{
			if (!ShouldSave())
				return true;
			if (IsAskSave())
			{
				DialogResult answer = TVMessageDialog.MessageDlg(TVMessageDialog.SaveChangesText, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
				if (answer == DialogResult.Cancel)
					return false;
				if (answer == DialogResult.No)
				{
					NotSaved();
					return true;
				}
			}
			Save();
			return !ShouldSave();
		}

		/// <summary>
		/// Saves: checks the values, copies them into the object (RetrieveData) and commits it (SaveImpl).
		/// A failure is shown and leaves the changes in place.
		/// </summary>
		public virtual void Save()
		{
			try
			{
				DoSave();
			}
			catch (InternalException)
			{
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>The save itself (without showing a failure: the exception goes to the caller).</summary>
		public virtual void DoSave()
		{
			using (new VWaitCursor())
			{
				CheckValues();
				RetrieveData();
				SaveImpl();
			}
			mChanged = false;
			AfterSave();
		}

		/// <summary>Commits the object.</summary>
		public virtual void SaveImpl()
		{
		}

		/// <summary>Called after a successful save.</summary>
		protected virtual void AfterSave()
		{
		}

		public virtual void Create()
		{
		}

		public virtual void DoCreate()
		{
		}

		/// <summary>Duplicate: a copy of the selected object as a new one.</summary>
		public virtual void DoDuplicate()
		{
		}

		public virtual void Delete()
		{
		}

		/// <summary>Prints through the print helper (the state's GetPrintCallback).</summary>
		public virtual void Print()
		{
			if (mPrintHelper != null)
				mPrintHelper.Print();
		}

		public virtual void DoPrint()
		{
			Print();
		}

		/// <summary>Reloads the state's data from the store, asking first about unsaved changes.</summary>
		public virtual void Reload()
		{
			if (!CheckChanges())
				return;
			try
			{
				using (new VWaitCursor())
				{
					ReloadImpl();
				}
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		public virtual void ReloadImpl()
		{
			Initialize();
		}

		public virtual void Search()
		{
		}

		#endregion

		#region Selection

		public virtual void FirstItem()
		{
		}

		public virtual void PreviousItem()
		{
		}

		public virtual void NextItem()
		{
		}

		public virtual void LastItem()
		{
		}

		public virtual bool IsFirstItem()
		{
			return mNavigator == null || mNavigator.IsFirstItem();
		}

		public virtual bool IsLastItem()
		{
			return mNavigator == null || mNavigator.IsLastItem();
		}

		#endregion

		#region Queries of the actions

		public virtual bool IsCreateable()
		{
			return false;
		}

		public virtual bool IsDeleteable()
		{
			return false;
		}

		public virtual bool IsSaveable()
		{
			return ShouldSave();
		}

		public virtual bool IsPrintable()
		{
			return mPrintHelper != null;
		}

		public virtual bool IsReloadable()
		{
			return true;
		}

		public virtual bool IsSearchActionEnabled()
		{
			return false;
		}

		public virtual bool IsCompanySelectable()
		{
			return false;
		}

		/// <summary>Whether the company may change now (index = the new company's place in the combo).</summary>
		public virtual bool CanCompanySelectionChange(int index)
		{
			return CheckChanges();
		}

		public virtual void CompanySelectionChanged(int index)
		{
		}

		/// <summary>Checks the state's data against the current company; true when it was reset.</summary>
		public virtual bool CheckCompany()
		{
			return false;
		}

		public virtual bool ShouldSetBoInterface()
		{
			return true;
		}

		public virtual bool IsStopActionEnabled()
		{
			return false;
		}

		public virtual bool IsPrintStopActionEnabled()
		{
			return false;
		}

		public virtual void StopCallback()
		{
		}

		public bool IsWritingTranslation()
		{
			return Priravio.Instance().IsWritingTranslation();
		}

		#endregion

		#region Progress

		/// <summary>Starts showing the progress of a long run in the document's status bar.</summary>
		public void InitProgressBar(bool cancelable)
		{
			if (mDocumentController != null && mDocumentController.GetVDocument() != null)
				mDocumentController.GetVDocument().ShowProgress("");
		}

		/// <summary>Shows the progress: position of max, with a message (step of steps).</summary>
		public void ShowProgressBar(int position, int max, ref string message, int step = 1, int steps = 1, int reserved = 0, bool refresh = false)
		{
			if (mDocumentController == null || mDocumentController.GetVDocument() == null)
				return;
			int percent = max > 0 ? (int)(100L * Math.Max(0, position) / max) : 0;
			mDocumentController.GetVDocument().ShowProgress((message ?? "").Trim() + (steps > 1 ? " (" + step + "/" + steps + ")" : "") + " " + percent + "%");
		}

		public void HideProgressBar()
		{
			if (mDocumentController != null && mDocumentController.GetVDocument() != null)
				mDocumentController.GetVDocument().ShowProgress(null);
		}

		#endregion

		#region Printing

		public VPrintHelper GetPrintHelper()
		{
			return mPrintHelper;
		}

		public void SetPrintHelper(VPrintHelper printHelper)
		{
			mPrintHelper = printHelper;
		}

		public virtual VPrintCallback GetPrintCallback()
		{
			return null;
		}

		#endregion

		#region Exceptions

		public virtual void GeneralExceptionHandler(VException e)
		{
			mDocumentController.ShowException(e);
		}

		public virtual void GeneralExceptionHandler(Exception e)
		{
			mDocumentController.ShowException(e);
		}

		public virtual void LoadExceptionHandler(VException e)
		{
			mDocumentController.ShowException(e);
		}

		public virtual void CreateExceptionHandler(VException e)
		{
			mDocumentController.ShowException(e);
		}

		#endregion

		#region Grid

		/// <summary>Whether a cell of the state's grid may be edited; a state that doesn't decide leaves it to the
		/// grid's columns as the designer sets them.</summary>
		public virtual bool GridIsCellEditable(int col, int row)
		{
			return true;
		}

		/// <summary>The formatter of a cell of the state's grid; null for the cell's format type.</summary>
		public virtual VCellFormatter GridGetCellFormatter(int col, int row)
		{
			return null;
		}

		public virtual void GridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces)
		{
		}

		public virtual System.Windows.Forms.DataGridViewContentAlignment GridGetAlignment(int col, int row)
		{
			return System.Windows.Forms.DataGridViewContentAlignment.NotSet;
		}

		/// <summary>The user selected a row; false keeps the old selection.</summary>
		public virtual bool GridSetSelected(int row)
		{
			return true;
		}

		public virtual void GridCheckBoxClick(int col, int row, bool state)
		{
		}

		public virtual void GridEditorExit(int col, int row, ref string text, ref bool ok)
		{
		}

		public virtual void GridDataChanged(int col, int row)
		{
		}

		public virtual void GridDetailInvoked(int col, int row, ref string text, bool byKey)
		{
		}

		public virtual void GridComboBoxDataChanged(int col, int row, int newIndex)
		{
		}

		public virtual void GridAutoAddRow(int row)
		{
		}

		public virtual bool GridCanSortColumn(int col)
		{
			return false;
		}

		public virtual void GridSortingFinished(int col)
		{
		}

		#endregion

		public void Dispose()
		{
			if (!mDisposed)
			{
				mDisposed = true;
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
