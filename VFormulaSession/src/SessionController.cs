/*
 * Holds the selection state of a formula-session form: the chosen session, the template session,
 * the result list, the sum list, and filter strings that other code sets through the properties at
 * the end. Each setter stores a copy made through the wrapper's copy constructor. Each getter
 * returns that stored object, or a fresh empty wrapper that is not kept when nothing has been set.
 * Several methods reach into the form's list and detail states, so those states must exist before
 * they are called. Booking runs the executable object of every selected list row, then reloads the
 * list and refreshes the actions.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VFormulaSession
{
	public class SessionController : VarCom10.VDocumentController
	{
		public bool             mSaveException;
		internal string mYear;
		internal string mPeriod;
		internal string mArea;
		internal string mPlan;
		internal string mCode;
		internal string mOrder;
		internal string mStep;
		internal string mOidSum;
		internal bool   mIsRemoteControl;

		private TVSessionForm	         mForm;
		private bool	                 mCreateTemplate;
		private bool	                 mDirectCosting;
		private BasicCostingWrapper.FormulaSessionResultList  mResultList;
		private BasicCostingWrapper.FormulaSessionSum			mSumList;
		private BasicCostingWrapper.FormulaSession  mSession;
		private BasicCostingWrapper.FormulaSession	 mSessionTemplate;
		private string		mFromCC;
		private string		mFromCU;
		private string		mToCC;
		private string		mToCU;
		private string		mFromCC2;
		private string		mFromCU2;
		private string		mToCC2;
		private string		mToCU2;

		/// <summary>
		/// The same form object goes to the base controller and is kept here as the typed form, so
		/// the list and detail states can be reached later.
		/// </summary>
		public SessionController(TVSessionForm document) : base(document)
		{
			mSaveException = false;
			this.mForm = document;
			this.mCreateTemplate = false;
			this.mDirectCosting = false;
			this.mResultList = null;
			this.mSumList	 = null;
			this.mSession	 = null;
			this.mSessionTemplate = null;
		}

		/// <summary>
		/// The states are built before the company box is filled; until then the current company is
		/// the first one, which the box then selects.
		/// </summary>
		public override BaseWrapper.CompanyShort GetCurrentCompany()
		{
			// The fallback only applies while the base has no company; if the company list is also
			// empty, null is returned.
			BaseWrapper.CompanyShort company = base.GetCurrentCompany();
			if (company == null && BaseWrapper.CompanyShort.GetCompanyShorts().Count > 0)
				company = BaseWrapper.CompanyShort.GetCompanyShorts()[0];
			return company;
		}
		public override Boolean IsCompanySelectionEnabled()
		{
			return true;
		}
		/// <summary>
		/// When no list has been set, each call builds a new empty list, so changes made to it are
		/// lost unless passed back through SetSelectedResultList.
		/// </summary>
		public BasicCostingWrapper.FormulaSessionResultList GetSelectedResultList()
		{
			if (this.mResultList != null)
			{
				return this.mResultList;
			}
			else
			{
				return new BasicCostingWrapper.FormulaSessionResultList();
			}
		}
		/// <summary>
		/// This dereferences the detail state and its sum list state, so it throws a
		/// NullReferenceException if either is missing. The sum list's filter button turns green
		/// before the copy is stored.
		/// </summary>
		public void SetSelectedResultList(BasicCostingWrapper.FormulaSessionResultList result)
		{
			SessionDetailState detailState = null;
			TVSessionForm context1 = null;
			context1 = this.mForm;
			detailState = context1.mSessionDetailState;
			detailState.mSumListState.FilterButtonGreen();
			this.mResultList = new BasicCostingWrapper.FormulaSessionResultList(result);
		}
		public void SetSelectedSumList(BasicCostingWrapper.FormulaSessionSum result)
		{
			this.mSumList = new BasicCostingWrapper.FormulaSessionSum(result);
		}
		public BasicCostingWrapper.FormulaSessionSum GetSelectedSumList()
		{
			if (this.mSumList != null)
			{
				return this.mSumList;
			}
			else
			{
				return new BasicCostingWrapper.FormulaSessionSum();
			}
		}
		public BasicCostingWrapper.FormulaSession GetSelectedSession()
		{
			if (this.mSession != null)
			{
				return this.mSession;
			}
			else
			{
				return new BasicCostingWrapper.FormulaSession();
			}
		}
		public void SetSelectedSession(BasicCostingWrapper.FormulaSession session)
		{
			this.mSession = new BasicCostingWrapper.FormulaSession(session);
		}
		public BasicCostingWrapper.FormulaSession GetTemplateSession()
		{
			if (this.mSessionTemplate != null)
			{
				return this.mSessionTemplate;
			}
			else
			{
				return new BasicCostingWrapper.FormulaSession();
			}
		}
		public void SetTemplateSession(BasicCostingWrapper.FormulaSession session)
		{
			this.mSessionTemplate = new BasicCostingWrapper.FormulaSession(session);
		}
		public Boolean IsCreateTemplate()
		{
			return this.mCreateTemplate;
		}
		public void SetCreateTemplate(Boolean b)
		{
			this.mCreateTemplate = b;
		}
		/// <summary>
		/// Gives true only while the detail state exists and is the form's current state.
		/// Otherwise, including before the detail state is built, it gives false.
		/// </summary>
		public Boolean DeleteSingleDirect()
		{
			int ret = 0;
			if (this.mForm.mSessionDetailState != null && this.mForm.mSessionDetailState.IsCurrentState())
			{
				ret = 1;
			}
			else
			{
				ret = 0;
			}
			return ret != 0;
		}
		public void ListStateReload()
		{
			this.mForm.mSessionListState.Reload();
		}
		/// <summary>
		/// Both HasData checks need mSessionDetailState to be set; they do not guard against null.
		/// </summary>
		public Boolean ResultListHasData()
		{
			return this.mForm.mSessionDetailState.mResultListState.HasData();
		}
		public Boolean SumListHasData()
		{
			return this.mForm.mSessionDetailState.mSumListState.HasData();
		}
		/// <summary>
		/// Switches the detail frame's page control to the amounts tab sheet.
		/// </summary>
		public void PageControlSum()
		{
			this.mForm.mSessionDetailState.GetFrame().VPageControl1.ActivePage = this.mForm.mSessionDetailState.GetFrame().TntTabSheetAmounts;
		}
		/// <summary>
		/// Returns the flag cached by the last call to the year overload or SetDirectCosting, and
		/// false until either has run.
		/// </summary>
		public Boolean IsDirectCosting()
		{
			return this.mDirectCosting;
		}
		/// <summary>
		/// Looks up the costing setup for the current company's ObjectID and the given year's
		/// ObjectID, then caches its direct-costing flag. Unlike SetDirectCosting, it catches
		/// nothing, so wrapper exceptions reach the caller.
		/// </summary>
		public Boolean IsDirectCosting(BasicCostingWrapper.CostingYear cyear)
		{
			BaseWrapper.CompanyShort currComp = null;
			string cname = null;
			string oidCostingYear = null;
			BasicCostingWrapper.CostingSetup setup = null;

			currComp = GetCurrentCompany();
			cname = currComp.ObjectID;
			oidCostingYear = cyear.ObjectID;
			setup = new BasicCostingWrapper.CostingSetup(BasicCostingWrapper.CostingSetup.GetCostingSetup(cname, oidCostingYear));
			this.mDirectCosting = setup.IsDirectCostingEnabled;
			return this.mDirectCosting;
		}
		/// <summary>
		/// A VException from the lookup is shown to the user and the cached flag keeps its previous
		/// value.
		/// </summary>
		public void SetDirectCosting()
		{
			BaseWrapper.VException e = null;
			BasicCostingWrapper.CostingSetup setup = null;
			BaseWrapper.CompanyShort currComp = null;

			try
			{
				currComp = GetCurrentCompany();
				setup = new BasicCostingWrapper.CostingSetup(BasicCostingWrapper.CostingSetup.GetCostingSetup(currComp.ObjectID, ""));
				this.mDirectCosting = setup.IsDirectCostingEnabled;
			}
			catch (BaseWrapper.VException e_)
			{
				e = e_;
				ShowException(e);
			}
		}
		public void Booking()
		{
			int i = 0;
			DialogResult res = 0;
			VWaitCursor wc = null;
			BaseWrapper.VException e = null;
			string message = null;

			// Asks for confirmation with the first message string; answering No leaves every row
			// untouched.
			res = TVMessageDialog.MessageDlg(this.mForm.mSessionListState.mMessage.Strings[0], MessageBoxIcon.Question, MessageBoxButtons.YesNo);
			if (res == DialogResult.No)
				return;

			using (wc = new VWaitCursor())
			{
				this.mForm.mSessionListState.InitProgressBar(false);
				try
				{
					// The progress bar advances for every row, including unselected ones; with 5
					// rows it is shown at steps 0 through 4 of 5.
					for (i = 0; i < this.mForm.mSessionListState.Get_mBos().Count; i++)
					{
						message = this.mForm.mSessionListState.mMessage.Strings[1];
						this.mForm.mSessionListState.ShowProgressBar(i, this.mForm.mSessionListState.Get_mBos().Count, ref message, 1, 1, 0, false);
						if (this.mForm.mSessionListState.GetGrid().IsSelected(0, i))
						{
							// The grid row is mapped to its data row index before positioning,
							// because the grid row and the data row can differ. GetSelected then
							// returns the object at that position.
							this.mForm.mSessionListState.SetmPos(this.mForm.mSessionListState.GetGrid().CellToDataRowIndex(i));
							this.mForm.mSessionListState.GetSelected().Execute();
						}
					}
				}
				catch (BaseWrapper.VException e_)
				{
					e = e_;
					ShowException(e);
				}
				this.mForm.mSessionListState.HideProgressBar();
				this.mForm.mSessionListState.Reload();
				UpdateActions();
			}
		}
		public Boolean GetSaveException()
		{
			return this.mSaveException;
		}
		public void SetSaveException(Boolean b)
		{
			this.mSaveException = b;
		}

		/// <summary>
		/// These properties wrap the fields declared above. The internal fields can also be set
		/// directly from inside the assembly, bypassing the properties.
		/// </summary>
		public string Year { get => mYear; set => mYear = value; }
		public string Period { get => mPeriod; set => mPeriod = value; }
		public string Area { get => mArea; set => mArea = value; }
		public string Plan { get => mPlan; set => mPlan = value; }
		public string Code { get => mCode; set => mCode = value; }
		public string Order { get => mOrder; set => mOrder = value; }
		public string Step { get => mStep; set => mStep = value; }
		public string OidSum { get => mOidSum; set => mOidSum = value; }
		public bool IsRemoteControl { get => mIsRemoteControl; set => mIsRemoteControl = value; }
		public String FromCC { get => mFromCC; set => mFromCC = value; }
		public String FromCU { get => mFromCU; set => mFromCU = value; }
		public String ToCC { get => mToCC; set => mToCC = value; }
		public String ToCU { get => mToCU; set => mToCU = value; }
		public String FromCC2 { get => mFromCC2; set => mFromCC2 = value; }
		public String FromCU2 { get => mFromCU2; set => mFromCU2 = value; }
		public String ToCC2 { get => mToCC2; set => mToCC2 = value; }
		public String ToCU2 { get => mToCU2; set => mToCU2 = value; }
	}
}
