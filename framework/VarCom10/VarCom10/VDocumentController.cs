using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// The controller of a view: holds its states and the current one, runs the main window's actions on it
	/// (Save, New, Delete, Print, Back, Detail, First/Previous/Next/Last, Reload), answers which of them are
	/// enabled, keeps the selected company and the update mode (Guard) and shows errors.
	/// </summary>
	public class VDocumentController : IDisposable
	{
		protected TVDocument mDocument;
		protected VState mState;
		protected List<VState> mStates = new List<VState>();
		private TVTranslator mTranslator;
		private int mUpdateCount;
		private TVCompanyComboBox mCompanyComboBox;
		private CompanyShort mCurrentCompany;
		private bool mEnterPressed;
		private object mBoInterface;
		private bool mChangingState;
		private readonly Dictionary<string, TTntStringList> mStringLists = new Dictionary<string, TTntStringList>();
		private bool mDisposed;

		public VDocumentController()
		{
		}

		public VDocumentController(TVDocument document)
		{
			mDocument = document;
		}

		public TVDocument GetVDocument()
		{
			return mDocument;
		}

		/// <summary>The view's own translator (the first one on the form; a new one when the form has none).</summary>
		public TVTranslator GetTranslator()
		{
			if (mTranslator == null)
				mTranslator = FindTranslator(mDocument) ?? new TVTranslator();
			return mTranslator;
		}

		private static TVTranslator FindTranslator(Control parent)
		{
			if (parent == null)
				return null;
			foreach (Control control in parent.Controls)
			{
				TVTranslator found = control as TVTranslator ?? FindTranslator(control);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Registers a string list of the view with its translator under the name.</summary>
		public void Register(TTntStringList list, string name)
		{
			GetTranslator().Register(list, name);
		}

		#region States

		/// <summary>Registers a state of the view.</summary>
		public void AddState(VState state)
		{
			if (state == null || mStates.Contains(state))
				return;
			mStates.Add(state);
			TVTranslator translator = state.GetTranslator();
			if (translator != null)
				translator.AddState(state);
		}

		/// <summary>The registered state with the given id, or null.</summary>
		public VState GetState(string id)
		{
			foreach (VState state in mStates)
			{
				if (state.GetId() == id)
					return state;
			}
			return null;
		}

		public VState GetCurrentState()
		{
			return mState;
		}

		/// <summary>
		/// Makes a state current: the current one is asked about unsaved changes (it stays when the user
		/// cancels) and left, the new one's page is shown and the state initialized. A child page (one that goes
		/// back to the current state) works on the current record, so nothing is asked (the page keeps its change for
		/// the way back, VDetailState.KeepChangeOnReturn). Answers whether it changed (the current state stays as it is).
		/// </summary>
		public virtual bool SetState(VState state)
		{
			if (state == null || mChangingState || state == mState)
				return false;
			if (mState != null && mState != state)
			{
				if (state.GetState(StateNavigation.PREVIOUS_STATE) != mState && !mState.CheckChanges())
					return false;
				mState.Exit();
			}
			mChangingState = true;
			try
			{
				mState = state;
				if (state.GetPageIndex() >= 0)
					SetActivePageIndex(state.GetPageIndex());
			}
			finally
			{
				mChangingState = false;
			}
			state.Initialize();
			UpdateActions();
			return true;
		}

		public void SetActivePageIndex(int index)
		{
			if (mDocument != null && index >= 0)
				mDocument.SetActivePageIndex(index);
		}

		/// <summary>True when the current state links a state under the navigation name it may move to.</summary>
		public virtual bool IsStateEnabled(int navigation)
		{
			return mState != null && mState.IsStateEnabled(navigation);
		}

		/// <summary>Detail: moves to the current state's NEXT_STATE.</summary>
		public virtual void NextPage()
		{
			if (mState != null)
				mState.NextState(StateNavigation.NEXT_STATE);
		}

		/// <summary>Back: moves to the current state's PREVIOUS_STATE.</summary>
		public virtual void PreviousPage()
		{
			if (mState != null)
				mState.NextState(StateNavigation.PREVIOUS_STATE);
		}

		public virtual void Protocol()
		{
			if (mState != null)
				mState.NextState(StateNavigation.PROTOCOL_STATE);
		}

		public virtual void History()
		{
			if (mState != null)
				mState.NextState(StateNavigation.HISTORY_STATE);
		}

		#endregion

		#region Actions

		public virtual void Save()
		{
			if (mState != null && mState.IsSaveable())
				mState.Save();
		}

		public virtual void Create()
		{
			if (mState != null && mState.IsCreateable())
				mState.Create();
		}

		public virtual void Duplicate()
		{
			if (mState != null && mState.IsCreateable())
				mState.DoDuplicate();
		}

		public virtual void Delete()
		{
			if (mState != null && mState.IsDeleteable())
				mState.Delete();
		}

		public virtual void Print()
		{
			if (mState != null && mState.IsPrintable())
				mState.DoPrint();
		}

		public virtual void Reload()
		{
			if (mState != null && mState.IsReloadable())
				mState.Reload();
		}

		public virtual void Search()
		{
			if (mState != null)
				mState.Search();
		}

		public virtual void StopCallback()
		{
			if (mState != null)
				mState.StopCallback();
		}

		public virtual void FirstItem()
		{
			if (mState != null)
				mState.FirstItem();
		}

		public virtual void PreviousItem()
		{
			if (mState != null)
				mState.PreviousItem();
		}

		public virtual void NextItem()
		{
			if (mState != null)
				mState.NextItem();
		}

		public virtual void LastItem()
		{
			if (mState != null)
				mState.LastItem();
		}

		/// <summary>
		/// Called when the view closes: the current state is asked about its unsaved changes, and so is each
		/// page it was entered from as a child page (its PREVIOUS_STATE and theirs), since SetState left those
		/// without asking. Such a page is shown while it is asked, so a save checks it as the user sees it. False
		/// keeps it open on the current page (the user cancelled or the save was refused).
		/// </summary>
		public virtual bool OnClose()
		{
			if (mState == null)
				return true;
			if (!mState.OnClose())
				return false;
			List<VState> asked = new List<VState> { mState };
			for (VState parent = mState.GetState(StateNavigation.PREVIOUS_STATE); parent != null && !asked.Contains(parent); parent = parent.GetState(StateNavigation.PREVIOUS_STATE))
			{
				if (parent.ShouldSave())
					SetActivePageIndex(parent.GetPageIndex());
				if (!parent.CheckChanges())
				{
					SetActivePageIndex(mState.GetPageIndex());
					return false;
				}
				asked.Add(parent);
			}
			return true;
		}

		#endregion

		#region Queries of the actions

		public virtual bool IsSaveable()
		{
			return mState != null && mState.IsSaveable();
		}

		public virtual bool IsCreateable()
		{
			return mState != null && mState.IsCreateable();
		}

		public virtual bool IsDeleteable()
		{
			return mState != null && mState.IsDeleteable();
		}

		public virtual bool IsPrintable()
		{
			return mState != null && mState.IsPrintable();
		}

		public virtual bool IsReloadable()
		{
			return mState != null && mState.IsReloadable();
		}

		public virtual bool IsValid()
		{
			return mState != null && mState.IsValid();
		}

		public virtual bool IsFirstItem()
		{
			return mState == null || mState.IsFirstItem();
		}

		public virtual bool IsLastItem()
		{
			return mState == null || mState.IsLastItem();
		}

		public virtual bool IsStopActionEnabled()
		{
			return mState != null && mState.IsStopActionEnabled();
		}

		public virtual bool IsSearchActionEnabled()
		{
			return mState != null && mState.IsSearchActionEnabled();
		}

		public virtual bool IsAPrintJobRunning()
		{
			return false;
		}

		/// <summary>Refreshes the enabled state of the actions (not while in update mode).</summary>
		public virtual void UpdateActions()
		{
			if (IsInUpdate() || mDisposed)
				return;
			if (mState != null)
				mState.UpdateActions();
			if (mDocument != null)
				mDocument.UpdateVActions();
		}

		#endregion

		#region Company

		/// <summary>Whether the view shows the company selection at all.</summary>
		public virtual bool IsCompanySelectionEnabled()
		{
			return true;
		}

		/// <summary>Whether the company may be changed in the current state.</summary>
		public virtual bool IsCompanySelectable()
		{
			return mState != null && mState.IsCompanySelectable();
		}

		/// <summary>Fills the company combo box with the companies and selects the first.</summary>
		public virtual void InitCompanyComboBox(TVCompanyComboBox comboBox)
		{
			mCompanyComboBox = comboBox;
			if (comboBox == null)
				return;
			comboBox.SetController(this);
			comboBox.FillCompanies();
			if (comboBox.GetCompanies().Count > 0)
			{
				mCurrentCompany = comboBox.GetCompanies()[0];
				comboBox.SelectIndexSilently(0);
			}
		}

		public TVCompanyComboBox GetCompanyComboBox()
		{
			return mCompanyComboBox;
		}

		public virtual CompanyShort GetCurrentCompany()
		{
			return mCurrentCompany;
		}

		/// <summary>The place of a company in the company combo, -1 when it is not there.</summary>
		public int GetCompanyShortIndex(CompanyShort company)
		{
			if (mCompanyComboBox == null || company == null)
				return -1;
			List<CompanyShort> companies = mCompanyComboBox.GetCompanies();
			for (int index = 0; index < companies.Count; index++)
			{
				if (companies[index].ObjectID == company.ObjectID)
					return index;
			}
			return -1;
		}

		/// <summary>
		/// Whether the company may change to the one at index now: the current state may refuse (unsaved
		/// changes the user keeps).
		/// </summary>
		public virtual bool CanCompanySelectionChange(int index)
		{
			return mState == null || mState.CanCompanySelectionChange(index);
		}

		/// <summary>
		/// The company at index becomes current: the current state reloads for it and the other states check
		/// their data against it.
		/// </summary>
		public virtual void CompanySelectionChanged(int index)
		{
			if (mCompanyComboBox == null)
				return;
			List<CompanyShort> companies = mCompanyComboBox.GetCompanies();
			mCurrentCompany = index >= 0 && index < companies.Count ? companies[index] : null;
			if (mState != null)
			{
				try
				{
					mState.CompanySelectionChanged(index);
				}
				catch (VException e)
				{
					ShowException(e);
				}
			}
			UpdateActions();
		}

		/// <summary>The user chose the company at index; answers whether it became current.</summary>
		public bool SelectCompany(int index)
		{
			if (mCompanyComboBox == null)
				return false;
			List<CompanyShort> companies = mCompanyComboBox.GetCompanies();
			CompanyShort company = index >= 0 && index < companies.Count ? companies[index] : null;
			if (company != null && mCurrentCompany != null && company.ObjectID == mCurrentCompany.ObjectID)
				return true;
			if (!CanCompanySelectionChange(index))
				return false;
			CompanySelectionChanged(index);
			return true;
		}

		/// <summary>Selects a company (by its place in the combo) from code.</summary>
		public void SetCurrentCompanyIndex(int index)
		{
			if (mCompanyComboBox != null && SelectCompany(index))
				mCompanyComboBox.SelectIndexSilently(index);
		}

		#endregion

		#region Update mode and status

		public void BeginUpdate()
		{
			mUpdateCount++;
		}

		public void EndUpdate()
		{
			if (mUpdateCount > 0)
				mUpdateCount--;
		}

		/// <summary>True while a Guard is alive (a state fills its controls).</summary>
		public bool IsInUpdate()
		{
			return mUpdateCount > 0;
		}

		/// <summary>The object the status bar describes.</summary>
		public virtual void SetBoInterface(object bo)
		{
			mBoInterface = bo;
			if (mDocument != null)
				mDocument.ShowBoStatus(bo);
		}

		public object GetBoInterface()
		{
			return mBoInterface;
		}

		public void SetEnterPressed(bool pressed)
		{
			mEnterPressed = pressed;
		}

		public bool IsEnterPressed()
		{
			return mEnterPressed;
		}

		/// <summary>Whether Enter moves to the next field like Tab.</summary>
		public virtual bool GetEnterLikeTab()
		{
			return true;
		}

		/// <summary>Shows an error to the user.</summary>
		public virtual void ShowException(Exception e)
		{
			if (e == null || e is InternalException)
				return;
			TVMessageDialog.ShowException(e);
		}

		#endregion

		#region Parameters and shared string lists

		/// <summary>The value of a NAME=VALUE pair of the document's parameter, or "".</summary>
		public string GetParameterValue(ref string name)
		{
			string parameter = mDocument != null ? mDocument.GetParameter() : "";
			if (string.IsNullOrEmpty(parameter) || string.IsNullOrEmpty(name))
				return "";
			foreach (string pair in parameter.Split(new char[] { ';', '\n', '\r', '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				if (equals > 0 && string.Equals(pair.Substring(0, equals).Trim(), name, StringComparison.OrdinalIgnoreCase))
					return pair.Substring(equals + 1).Trim();
			}
			return "";
		}

		public void ClearParameter()
		{
			if (mDocument != null)
				mDocument.SetParameter("");
		}

		/// <summary>Shares a string list among the view's states under a name.</summary>
		public void AddStringList(ref string name, TTntStringList list)
		{
			mStringLists[name ?? ""] = list;
		}

		public TTntStringList GetStringList(ref string name)
		{
			TTntStringList list;
			mStringLists.TryGetValue(name ?? "", out list);
			return list;
		}

		public virtual void AddReports(string reportGroup)
		{
		}

		public virtual void AddPrintingMenue(string reportId)
		{
		}

		#endregion

		public void Dispose()
		{
			if (!mDisposed)
			{
				Dispose(true);
				mDisposed = true;
				GC.SuppressFinalize(this);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				mState = null;
				mStates.Clear();
			}
		}
	}
}
