/*
 * Collects a source and target costing year and period, a cost area, an optional plan variant and
 * an ordered set of allocation variants, then runs a copy callback that the caller supplies. The
 * caller prepares the dialog with SetCostingYears, SetPeriods, SetCompany, SetIndex,
 * SetVariantLadder and SetCopyDelegate. The period fills read mYears, and the area change also
 * reads mCompany, so those must be set before the steps that use them. Variants live in two lists,
 * available (mCUAListFrom) and selected (mCUAListSelect). The add, remove, sort, up and down
 * buttons change those lists, and AktGridFrom and AktGridSelect redraw both grids from them. Each
 * user change to a year or period goes through SyncPeriods, and after OK the caller reads the
 * choices back through the getters and GetVarLadder.
 */
using System;
using System.Drawing;
using Forms = System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using ForwardSoftware.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;
using CostingStringLists;

namespace VCostUnitAllocationSession
{
	/// <summary>
	/// Controls are public fields, so the caller can reach them directly as well as through the
	/// setter and getter methods below.
	/// </summary>
	public class TVCUASCopyDialog : TVForm
	{
        /// <summary>
        /// Takes no arguments, so the copy it performs has to read the user's choices through the
        /// dialog's getters.
        /// </summary>
        public delegate void DCUCopy();

        /// <summary>
        /// Maps a combo index to an area kind through GetEnum, which the visibility and period
        /// rules below depend on. The dialog creates it and disposes it in DisposeResources.
        /// </summary>
        public AreaTypeStringList mAreaTypes;
        /// <summary>
        /// Stays null until the first area change, and each AreasVComboBoxChange replaces it with a
        /// list built for the current company and source year.
        /// </summary>
        public PlanVariantStringList mPlanVariants;
        public CompanyShort mCompany;
        /// <summary>
        /// Invoked with no null check by OkButtonClick.
        /// </summary>
        public DCUCopy mCUCopy;

        /// <summary>
        /// Both year combos are bound to this one list. DisposeResources does not dispose it, so it
        /// stays with the caller.
        /// </summary>
        private CostingYearStringList mYears;
        /// <summary>
        /// Each of the two period lists is null when its build threw a VException, and the period
        /// getters and SyncPeriods then fail on it.
        /// </summary>
        private CostingYearPeriodStringList mFromPeriods;
        private CostingYearPeriodStringList mToPeriods;
        private List<CostUnitAllocationList> mCUAList;
        /// <summary>
        /// Row i of VariantVGrid shows item i of this list, and the add and remove handlers rely on
        /// that mapping.
        /// </summary>
        private List<CostUnitAllocationList> mCUAListFrom;
        /// <summary>
        /// Row i of SelectionVGrid shows item i of this list, and the order of this list is the
        /// order that GetVarLadder hands back.
        /// </summary>
        private List<CostUnitAllocationList> mCUAListSelect;
        /// <summary>
        /// The plan variant combo index that is applied again each time the plan variant list is
        /// rebuilt.
        /// </summary>
        private int mPlanVariantIndex;
        /// <summary>
        /// The area combo index that FillComboBoxes and YearVComboBoxChange restore after they
        /// reload or touch the area combo.
        /// </summary>
        private int mAreaIndex;

        public TVCUASCopyDialog()
            : base()
        {
            // Set only when construction finishes. If InitializeComponent or the setup below
            // throws, the finally block disposes the half-built form instead of leaking its
            // components.
            bool lDone = false;
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();

                // In the designer, only the layout is built. The string lists and translator need
                // runtime data.
                if (DesignMode || NetHelpers.Designing())
                {
                    lDone = true;
                    return;
                }

                mPlanVariantIndex = 0;
                mAreaIndex = 0;
                mCUAListFrom = null;
                mCUAListSelect = null;
                mAreaTypes = new AreaTypeStringList(false);
                mPlanVariants = null;
                // Remove and Down stay disabled until SelectionVGridRowChanging sets them for the
                // first row change. Up is left with its designer state.
                RemoveTntBitBtn.Enabled = false;
                DownTntSpeedButton.Enabled = false;

                // The area list is registered before FillComboBoxes so its strings are translated
                // before they are copied into the combo box.
                Translator.Register(mAreaTypes, "AreaTypes");
                FillComboBoxes();

                lDone = true;
            }
            finally
            {
                if (!lDone)
                {
                    base.Dispose(true);
                }
            }
        }

        public void SetDisplay(string s)
        {
            TypeAreaVEdit.Text = s;
        }

        public void SetCostingYears(CostingYearStringList p, string id)
        {
            // The list is stored before the period fills run, because they look up the selected
            // year in it.
            mYears = p;
            YearVComboBox.VItems = mYears;
            YearToComboBox.VItems = mYears;

            // Both year combo boxes share one list, so a single index selects the same year as
            // source and target. If no year matches id, both keep their previous selection.
            for (int i = 0; i < mYears.Count; i++)
            {
                if (mYears.GetObject(ref i).ObjectID == id)
                {
                    YearVComboBox.SelectedIndex = i;
                    YearToComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Fills the source periods before the target periods. Each fill picks a default (first
        /// source period, last target period), and the default is then replaced by the period whose
        /// ObjectID equals id, where one exists.
        /// </summary>
        public void SetPeriods(string id)
        {
            CostingPeriod period;
            int i;

            mFromPeriods = null;
            mToPeriods = null;

            // Reads the YearVComboBox selection, so SetCostingYears must run first. If the list
            // build throws, mFromPeriods stays null and the Count read below throws.
            FillFromPeriodsComboBox();
            for (i = 0; i < mFromPeriods.Count; i++)
            {
                period = mFromPeriods.GetObject(ref i);
                if (period.ObjectID == id)
                {
                    PeriodFromVComboBox.SelectedIndex = i;
                    break;
                }
            }
            // Reads the YearToComboBox selection, which SetCostingYears gave the same year as the
            // source, so on first setup both lists cover one year.
            FillToPeriodsComboBox();
            for (i = 0; i < mToPeriods.Count; i++)
            {
                period = mToPeriods.GetObject(ref i);
                if (period.ObjectID == id)
                {
                    PeriodToVComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        public void SetCompany(CompanyShort c)
        {
            this.mCompany = c;
        }

        /// <summary>
        /// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the area
        /// handler is called directly to rebuild the plan variant list.
        /// </summary>
        public void SetIndex(int area, string planItem)
        {
            // Stored before the combo is set, because later reloads of the area combo select
            // mAreaIndex again.
            this.mAreaIndex = area;
            if (this.mAreaTypes != null)
            {
                this.AreasVComboBox.SelectedIndex = this.mAreaIndex;
                // Needs mCompany and the costing years, because the handler rebuilds mPlanVariants
                // from them.
                AreasVComboBoxChange(this, new EventArgs());
            }
            if (this.mPlanVariants != null)
            {
                // If planItem is not found, mPlanVariantIndex keeps its previous value, which is 0
                // on a fresh dialog.
                for (uint i = 0; i < this.mPlanVariants.Count; i++)
                {
                    if (this.mPlanVariants.Strings[(int)i] == planItem)
                    {
                        this.mPlanVariantIndex = (int)i;
                        break;
                    }
                }
                this.PlanVariantsVComboBox.SelectedIndex = this.mPlanVariantIndex;
            }
            // For a funds area, the target period index is forced to match the source period
            // index.
            if (mAreaTypes.GetEnum(AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Actual)
            {
                PeriodToVComboBox.SelectedIndex = PeriodFromVComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Variants whose Code equals StdItem start in the selected list, and all others in the
        /// available list. Each entry is a new CostUnitAllocationList built from the caller's item,
        /// and the old lists are released first.
        /// </summary>
        public void SetVariantLadder(List<CostUnitAllocationList> value, string StdItem)
        {
            // Both lists are released before they are rebuilt, so the grids can never show items
            // from an earlier call.
            NetHelpers.delVec(ref mCUAListSelect);
            NetHelpers.delVec(ref mCUAListFrom);

            // Translates the form again and restores mAreaIndex in the area combo.
            FillComboBoxes();

            this.mCUAListFrom = new List<CostUnitAllocationList>();
            this.mCUAListSelect = new List<CostUnitAllocationList>();

            for (int i = 0; i < value.Count; i++)
            {
                if (value[i].Code == StdItem)
                {
                    this.mCUAListSelect.Add(new CostUnitAllocationList(value[i]));
                }
                else
                {
                    this.mCUAListFrom.Add(new CostUnitAllocationList(value[i]));
                }
            }
            // Row 1 is requested, so with two or more selected items the second row starts
            // selected. A list with a single item falls back to row 0 through the clamp.
            this.AktGridSelect(1);
            this.AktGridFrom(1);
        }

        public void SetCopyDelegate(DCUCopy copy)
        {
            mCUCopy = copy;
        }

        /// <summary>
        /// The designer gives the grid one row (RowsCount = 1). Row 0 is reused and rows are
        /// appended only from the second item on, so a grid with no rows is left alone. The flag
        /// passed to AppendRow is true only for the last item.
        /// </summary>
        public void AktGridSelect(int rowselected)
        {
            if (this.SelectionVGrid.Rows.Count == 0) return;
            // Cleared before refilling, so rows left from a longer earlier list do not remain.
            this.SelectionVGrid.Empty();
            for (int i = 0; i < this.mCUAListSelect.Count; i++)
            {
                if (i > 0)
                    this.SelectionVGrid.AppendRow((i == this.mCUAListSelect.Count - 1));
                // SetCellValue takes the column first and the row second, so the code goes in
                // column 0 and the description in column 1.
                this.SelectionVGrid.SetCellValue(0, i, this.mCUAListSelect[i].Code);
                this.SelectionVGrid.SetCellValue(1, i, this.mCUAListSelect[i].Description);
            }
            // Clamps the requested row to the last row. For example, a request for row 1 on a
            // one-row grid selects row 0.
            if (rowselected >= this.SelectionVGrid.Rows.Count)
                rowselected = this.SelectionVGrid.Rows.Count - 1;
            this.SelectionVGrid.ClearSelection();
            this.SelectionVGrid.SelectRow(rowselected);
            this.SelectionVGrid.Refresh();
        }

        /// <summary>
        /// Works like AktGridSelect on the available grid: row 0 is reused, rows are appended from
        /// the second item on, and the requested row is clamped to the last row.
        /// </summary>
        public void AktGridFrom(int rowselected)
        {
            if (this.VariantVGrid.Rows.Count == 0) return;
            this.VariantVGrid.Empty();
            for (int i = 0; i < this.mCUAListFrom.Count; i++)
            {
                if (i > 0)
                    this.VariantVGrid.AppendRow((i == this.mCUAListFrom.Count - 1));
                this.VariantVGrid.SetCellValue(0, i, this.mCUAListFrom[i].Code);
                this.VariantVGrid.SetCellValue(1, i, this.mCUAListFrom[i].Description);
            }
            if (rowselected >= this.VariantVGrid.Rows.Count)
                rowselected = this.VariantVGrid.Rows.Count - 1;
            this.VariantVGrid.ClearSelection();
            this.VariantVGrid.SelectRow(rowselected);
            this.VariantVGrid.Refresh();
        }

        /// <summary>
        /// Hands back the live selected list rather than a copy, and DisposeResources passes that
        /// same list to delVec, so the caller reads it before the dialog is disposed.
        /// </summary>
        public List<CostUnitAllocationList> GetVarLadder()
        {
            return this.mCUAListSelect; 
        } 

        /// <summary>
        /// The getters below return combo box indexes, not object IDs. The string getters map those
        /// indexes through the backing lists and need a valid selection.
        /// </summary>
        public int GetYear()
        {
            return this.YearVComboBox.SelectedIndex;
        }

        public int GetYearTo()
        {
            return this.YearToComboBox.SelectedIndex;
        }

        public int GetPeriodToID()
        {
            return this.PeriodToVComboBox.SelectedIndex; 
        }

        public int GetPeriodFromID()
        {
            return this.PeriodFromVComboBox.SelectedIndex; 
        }

        /// <summary>
        /// Returns the same value as GetStrPlan. Both fail while mPlanVariants is null, that is,
        /// before the first area change.
        /// </summary>
        public string GetPlanVariant()
        {
            return this.mPlanVariants.Strings[this.PlanVariantsVComboBox.SelectedIndex];
        }

        /// <summary>
        /// Returns the target list, which is null if its last build threw.
        /// </summary>
        public CostingYearPeriodStringList GetPeriodList()
        {
            return this.mToPeriods;
        }

        public string GetStrYear()
        {
            return this.mYears.Strings[this.YearVComboBox.SelectedIndex];
        }

        public string GetStrYearTo()
        {
           return this.mYears.Strings[this.YearToComboBox.SelectedIndex];
        }

        public string GetStrPlan()
        {
            return this.mPlanVariants.Strings[this.PlanVariantsVComboBox.SelectedIndex];
        }

        /// <summary>
        /// Keeps the target not earlier than the source. The target year is raised to the source
        /// year first. Then, if the selected target period ends before the source period, the
        /// target combo is set to the source combo's index.
        /// </summary>
        public void SyncPeriods()
        {
            if (YearToComboBox.SelectedIndex < this.YearVComboBox.SelectedIndex)
            {
                YearToComboBox.SelectedIndex = YearVComboBox.SelectedIndex;
            }

            int fromIndex = PeriodFromVComboBox.SelectedIndex;
            // Compares end dates instead of indexes. For example, with source index 2 and a target
            // at index 1 whose end date is earlier, the target combo is set to index 2. The index
            // is reused as it stands in the target list.
            DateTime dt = mFromPeriods.GetObject(ref fromIndex).EndDate;
            int toIndex = PeriodToVComboBox.SelectedIndex;
            if (mToPeriods.GetObject(ref toIndex).EndDate < dt)
                this.PeriodToVComboBox.SelectedIndex = this.PeriodFromVComboBox.SelectedIndex;
        }

        /// <summary>
        /// If the period list cannot be built, mToPeriods stays null and the combo keeps its old
        /// items. Otherwise the last period of the year is preselected.
        /// </summary>
        public void FillToPeriodsComboBox()
        {
            CostingYear year;

            mToPeriods = null;

            // The target list is built for the year in YearToComboBox, which can differ from the
            // source year.
            int yearIndex = YearToComboBox.SelectedIndex;
            year = mYears.GetObject(ref yearIndex);
            try
            {
                mToPeriods = new CostingYearPeriodStringList(year, false, true);
            }
            catch (VException)
            {
                return;
            }

            this.PeriodToVComboBox.VItems = mToPeriods;
            // Count minus 1 is -1 for an empty list, which leaves the combo with no selection.
            this.PeriodToVComboBox.SelectedIndex = this.PeriodToVComboBox.Items.Count - 1;
        }

        /// <summary>
        /// Same as the target fill, except that the first period of the year is preselected.
        /// </summary>
        public void FillFromPeriodsComboBox()
        {
            CostingYear year;

            mFromPeriods = null;

            // The source list is always built for the year selected in YearVComboBox.
            int yearIndex = YearVComboBox.SelectedIndex;
            year = mYears.GetObject(ref yearIndex);
            try
            {
                mFromPeriods = new CostingYearPeriodStringList(year, false, true);
            }
            catch (VException)
            {
                return;
            }
            this.PeriodFromVComboBox.VItems = mFromPeriods;
            this.PeriodFromVComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Selection sort by ordinal Code comparison. The strict "&lt;" keeps the earliest of equal
        /// codes first, so ties keep their order. For example, codes B, A, C become A, B, C. Each
        /// picked item is copied before the original is disposed and removed.
        /// </summary>
        public void SortCUAListFrom()
        {
            int i, m;
            List<CostUnitAllocationList> mSort = null;

            // The early return is needed, because the do-while body runs at least once and would
            // index an empty list.
            if (mCUAListFrom.Count == 0)
                return;

            mSort = new List<CostUnitAllocationList>();

            do
            {
                // Each pass starts from index 0 and keeps the smallest code it finds, so n items
                // take n passes over a shrinking list.
                m = 0;
                for (i = 0; i < mCUAListFrom.Count; i++)
                {
                    if (String.CompareOrdinal(mCUAListFrom[i].Code, mCUAListFrom[m].Code) < 0)
                        m = i;
                }
                mSort.Add(new CostUnitAllocationList(mCUAListFrom[m]));

                (mCUAListFrom[m] as IDisposable)?.Dispose();

                mCUAListFrom.RemoveAt(m);
            } while (mCUAListFrom.Count != 0);

            // The sorted copies are copied once more into a new list, and the intermediate list is
            // then released.
            NetHelpers.delVec(ref mCUAListFrom);
            this.mCUAListFrom = new List<CostUnitAllocationList>();
            for (i = 0; i < mSort.Count; i++)
            {
                this.mCUAListFrom.Add(new CostUnitAllocationList(mSort[i]));
            }
            NetHelpers.delVec(ref mSort);
        }

        /// <summary>
        /// Translates the form before loading the area strings, then restores mAreaIndex as the
        /// selection.
        /// </summary>
        public void FillComboBoxes()
        {
            GuiHelper.TranslateComponent(this);
            this.AreasVComboBox.Items.Clear();
            // Copies the current strings into the combo, so strings translated later do not reach
            // it until this runs again.
            this.AreasVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
            // mAreaIndex must be a valid index into the freshly added area strings.
            this.AreasVComboBox.SelectedIndex = mAreaIndex;
        }

        public CostingPeriod GetPeriodFrom()
        {
            // Maps the combo index into mFromPeriods, so a selection and a built list are both
            // required.
            int index = this.PeriodFromVComboBox.SelectedIndex;
            return mFromPeriods.GetObject(ref index);
        }
        public CostingPeriod GetPeriodTo()
        {
            // Maps the combo index into mToPeriods and has the same requirements as GetPeriodFrom.
            int index = this.PeriodToVComboBox.SelectedIndex;
            return mToPeriods.GetObject(ref index);
        }

		/// <summary>
		/// DisposeResources runs first, and the finally block makes sure the base form is still
		/// disposed if releasing the lists throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeResources();
				}
                finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base class is called, and the lists and
				// components are left alone.
				base.Dispose(false);
			}
		}

		private void DisposeResources()
		{
            if (components != null)
            {
                components.Dispose();
            }

            // Matches the constructor's early return in the designer, where the runtime lists are
            // never created.
            if (!DesignMode && !NetHelpers.Designing())
            {
                NetHelpers.delVec(ref mCUAListFrom);
                NetHelpers.delVec(ref mCUAListSelect);

                if (mAreaTypes != null)
                    mAreaTypes.Dispose();
                if (mPlanVariants != null)
                    mPlanVariants.Dispose();
            }
        }

		public Forms.Button AddTntBitBtn;

		public Forms.Button CancelButton;

		public Forms.Button RemoveTntBitBtn;

		public TVLabel BookingVLabel;

		public TVLabel PlanVariantVLabel;

		public VGrid VariantVGrid;

		public VGrid SelectionVGrid;

		public TVPanel Panel1;

		public TVPanel Panel2;

		public Forms.Button OkButton;

		public TVLabel VLabel1;

		public TVLabel VLabel2;

		public TVLabel VLabel3;

		public TVLabel VLabel4;

		public TVLabel VLabel5;

		public TVLabel VLabel6;

		public TVLabel VLabel8;

		public TVComboBox PeriodFromVComboBox;

		public TVComboBox PeriodToVComboBox;

		public TVComboBox YearVComboBox;

		public TVComboBox AreasVComboBox;

		public TVComboBox PlanVariantsVComboBox;

		public TVEdit TypeAreaVEdit;

		public TVTranslator Translator;

		public TVCheckBox IsBooking_VCheckBox;

        public Forms.ProgressBar ProgressBar;
        private System.ComponentModel.IContainer components;
        public Forms.Button TntButton1;
        public VDataGridEditColumn VariantVGrid_code_col;
        public VDataGridEditColumn VariantVGrid_desc_col;
        public VDataGridEditColumn SelectionVGrid_code_col;
        private SharedImageList1 sharedImageList11;
        public Forms.Button UpTntSpeedButton;
        public Forms.Button DownTntSpeedButton;
        public VDataGridEditColumn SelectionVGrid_desc_col;
        public TVLabel tvLabel1;
        public TVComboBox YearToComboBox;
        /// <summary>
        /// Built from the shared image list in InitializeComponent, and the ImageIndex values of
        /// the add, remove, up and down buttons refer to it.
        /// </summary>
        protected internal Forms.ImageList BaseImageListSmall;

        /// <summary>
        /// Builds the layout and wires the handlers. The year, period and area combos use
        /// SelectionChangeCommitted, which fires only on a user choice, so changes made in code do
        /// not reach the handlers. Both grids use OnCanEditCell, the selected grid also uses
        /// OnRowChanging, the buttons use Click, and the form uses Load and Shown.
        /// PlanVariantsVComboBox has no handler, so its choice is read only through the getters.
        /// YearVComboBox and AreasVComboBox start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCUASCopyDialog));
            Forms.DataGridViewColumn[] VariantVGrid_cols;
            Forms.DataGridViewColumn[] SelectionVGrid_cols;

            this.components = new System.ComponentModel.Container();
            this.Panel1 = new TVPanel();
            this.tvLabel1 = new TVLabel();
            this.YearToComboBox = new TVComboBox();
            this.UpTntSpeedButton = new Forms.Button();
            this.sharedImageList11 = new SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.DownTntSpeedButton = new Forms.Button();
            this.VLabel1 = new TVLabel();
            this.VLabel3 = new TVLabel();
            this.VLabel2 = new TVLabel();
            this.VLabel4 = new TVLabel();
            this.VLabel5 = new TVLabel();
            this.VLabel8 = new TVLabel();
            this.VLabel6 = new TVLabel();
            this.PlanVariantVLabel = new TVLabel();
            this.BookingVLabel = new TVLabel();
            this.IsBooking_VCheckBox = new TVCheckBox();
            this.VariantVGrid = new VGrid();
            this.VariantVGrid_code_col = new VDataGridEditColumn();
            this.VariantVGrid_desc_col = new VDataGridEditColumn();
            this.PeriodFromVComboBox = new TVComboBox();
            this.PeriodToVComboBox = new TVComboBox();
            this.YearVComboBox = new TVComboBox();
            this.SelectionVGrid = new VGrid();
            this.SelectionVGrid_code_col = new VDataGridEditColumn();
            this.SelectionVGrid_desc_col = new VDataGridEditColumn();
            this.AddTntBitBtn = new Forms.Button();
            this.RemoveTntBitBtn = new Forms.Button();
            this.AreasVComboBox = new TVComboBox();
            this.TypeAreaVEdit = new TVEdit();
            this.PlanVariantsVComboBox = new TVComboBox();
            this.TntButton1 = new Forms.Button();
            this.Panel2 = new TVPanel();
            this.CancelButton = new Forms.Button();
            this.OkButton = new Forms.Button();
            this.ProgressBar = new Forms.ProgressBar();
            this.Translator = new TVTranslator();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VariantVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionVGrid)).BeginInit();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.tvLabel1);
            this.Panel1.Controls.Add(this.YearToComboBox);
            this.Panel1.Controls.Add(this.UpTntSpeedButton);
            this.Panel1.Controls.Add(this.DownTntSpeedButton);
            this.Panel1.Controls.Add(this.VLabel1);
            this.Panel1.Controls.Add(this.VLabel3);
            this.Panel1.Controls.Add(this.VLabel2);
            this.Panel1.Controls.Add(this.VLabel4);
            this.Panel1.Controls.Add(this.VLabel5);
            this.Panel1.Controls.Add(this.VLabel8);
            this.Panel1.Controls.Add(this.VLabel6);
            this.Panel1.Controls.Add(this.PlanVariantVLabel);
            this.Panel1.Controls.Add(this.BookingVLabel);
            this.Panel1.Controls.Add(this.VariantVGrid);
            this.Panel1.Controls.Add(this.PeriodFromVComboBox);
            this.Panel1.Controls.Add(this.PeriodToVComboBox);
            this.Panel1.Controls.Add(this.YearVComboBox);
            this.Panel1.Controls.Add(this.SelectionVGrid);
            this.Panel1.Controls.Add(this.AddTntBitBtn);
            this.Panel1.Controls.Add(this.RemoveTntBitBtn);
            this.Panel1.Controls.Add(this.AreasVComboBox);
            this.Panel1.Controls.Add(this.TypeAreaVEdit);
            this.Panel1.Controls.Add(this.PlanVariantsVComboBox);
            this.Panel1.Controls.Add(this.IsBooking_VCheckBox);
            this.Panel1.Controls.Add(this.TntButton1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(708, 559);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = true;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel1.Location = new System.Drawing.Point(359, 12);
            this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new System.Drawing.Size(38, 13);
            this.tvLabel1.TabIndex = 15;
            this.tvLabel1.Text = "GJ bis";
            this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YearToComboBox
            // 
            this.YearToComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.YearToComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.YearToComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.YearToComboBox.Delimiter = '|';
            this.YearToComboBox.DropDownColumns = 1;
            this.YearToComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.YearToComboBox.ItemHeight = 13;
            this.YearToComboBox.ItemIndex = -1;
            this.YearToComboBox.LicenseCode = null;
            this.YearToComboBox.Location = new System.Drawing.Point(400, 8);
            this.YearToComboBox.Name = "YearToComboBox";
            this.YearToComboBox.Required = false;
            this.YearToComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearToComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearToComboBox.TabIndex = 14;
            this.YearToComboBox.VItems = null;
            this.YearToComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearToComboBox_SelectionChangeCommitted);
            // 
            // UpTntSpeedButton
            // 
            this.UpTntSpeedButton.ImageIndex = 20;
            this.UpTntSpeedButton.ImageList = this.BaseImageListSmall;
            this.UpTntSpeedButton.Location = new System.Drawing.Point(370, 264);
            this.UpTntSpeedButton.Name = "UpTntSpeedButton";
            this.UpTntSpeedButton.Size = new System.Drawing.Size(23, 43);
            this.UpTntSpeedButton.TabIndex = 13;
            this.UpTntSpeedButton.TabStop = false;
            this.UpTntSpeedButton.Click += new System.EventHandler(this.UpTntSpeedButtonClick);
            // 
            // DownTntSpeedButton
            // 
            this.DownTntSpeedButton.ImageIndex = 21;
            this.DownTntSpeedButton.ImageList = this.BaseImageListSmall;
            this.DownTntSpeedButton.Location = new System.Drawing.Point(370, 313);
            this.DownTntSpeedButton.Name = "DownTntSpeedButton";
            this.DownTntSpeedButton.Size = new System.Drawing.Size(23, 43);
            this.DownTntSpeedButton.TabIndex = 12;
            this.DownTntSpeedButton.TabStop = false;
            this.DownTntSpeedButton.Click += new System.EventHandler(this.DownTntSpeedButtonClick);
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(77, 37);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(67, 13);
            this.VLabel1.TabIndex = 1;
            this.VLabel1.Text = "Periode von";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel3
            // 
            this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel3.Location = new System.Drawing.Point(67, 12);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(77, 13);
            this.VLabel3.TabIndex = 3;
            this.VLabel3.Text = "Geschäftsjahr";
            this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel2
            // 
            this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = null;
            this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel2.Location = new System.Drawing.Point(335, 37);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(62, 13);
            this.VLabel2.TabIndex = 2;
            this.VLabel2.Text = "Periode bis";
            this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel4
            // 
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VLabel4.Location = new System.Drawing.Point(63, 113);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(169, 13);
            this.VLabel4.TabIndex = 4;
            this.VLabel4.Text = "Verfügbare Stufenleitervarianten";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // VLabel5
            // 
            this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = true;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VLabel5.Location = new System.Drawing.Point(399, 113);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new System.Drawing.Size(177, 13);
            this.VLabel5.TabIndex = 5;
            this.VLabel5.Text = "Ausgewählte Stufenleitervarianten";
            this.VLabel5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // VLabel8
            // 
            this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel8.AutoTruncate = true;
            this.VLabel8.CheckBox = null;
            this.VLabel8.FocusControl = null;
            this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel8.Location = new System.Drawing.Point(66, 62);
            this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel8.Name = "VLabel8";
            this.VLabel8.Size = new System.Drawing.Size(78, 13);
            this.VLabel8.TabIndex = 10;
            this.VLabel8.Text = "Kostenbereich";
            this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel6
            // 
            this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel6.AutoTruncate = true;
            this.VLabel6.CheckBox = null;
            this.VLabel6.FocusControl = null;
            this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel6.Location = new System.Drawing.Point(321, 62);
            this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel6.Name = "VLabel6";
            this.VLabel6.Size = new System.Drawing.Size(78, 13);
            this.VLabel6.TabIndex = 8;
            this.VLabel6.Text = "Kostenbereich";
            this.VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.VLabel6.Visible = false;
            // 
            // PlanVariantVLabel
            // 
            this.PlanVariantVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PlanVariantVLabel.AutoTruncate = true;
            this.PlanVariantVLabel.CheckBox = null;
            this.PlanVariantVLabel.FocusControl = null;
            this.PlanVariantVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlanVariantVLabel.Location = new System.Drawing.Point(327, 83);
            this.PlanVariantVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PlanVariantVLabel.Name = "PlanVariantVLabel";
            this.PlanVariantVLabel.Size = new System.Drawing.Size(64, 13);
            this.PlanVariantVLabel.TabIndex = 9;
            this.PlanVariantVLabel.Text = "PlanVariant";
            this.PlanVariantVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BookingVLabel
            // 
            this.BookingVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BookingVLabel.AutoTruncate = true;
            this.BookingVLabel.CheckBox = this.IsBooking_VCheckBox;
            this.BookingVLabel.FocusControl = this.IsBooking_VCheckBox;
            this.BookingVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BookingVLabel.Location = new System.Drawing.Point(190, 82);
            this.BookingVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.BookingVLabel.Name = "BookingVLabel";
            this.BookingVLabel.Size = new System.Drawing.Size(82, 13);
            this.BookingVLabel.TabIndex = 11;
            this.BookingVLabel.Text = "autom. buchen";
            this.BookingVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IsBooking_VCheckBox
            // 
            this.IsBooking_VCheckBox.Location = new System.Drawing.Point(282, 82);
            this.IsBooking_VCheckBox.Name = "IsBooking_VCheckBox";
            this.IsBooking_VCheckBox.Size = new System.Drawing.Size(31, 17);
            this.IsBooking_VCheckBox.TabIndex = 10;
            this.IsBooking_VCheckBox.VLabel = this.BookingVLabel;
            // 
            // VariantVGrid
            // 
            this.VariantVGrid.AdditionalExcelInfo = null;
            this.VariantVGrid.AdvanceOnEnter = true;
            this.VariantVGrid.AllowUserToOrderColumns = false;
            this.VariantVGrid.AllowUserToResizeColumns = false;
            this.VariantVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.VariantVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VariantVGrid.ColumnHidden")));
            this.VariantVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VariantVGrid.ColumnHide")));
            VariantVGrid_cols = new Forms.DataGridViewColumn[2];
            VariantVGrid_cols[0] = this.VariantVGrid_code_col;
            VariantVGrid_cols[1] = this.VariantVGrid_desc_col;
            this.VariantVGrid.Columns.AddRange(VariantVGrid_cols);
            this.VariantVGrid.EditMode = Forms.DataGridViewEditMode.EditOnEnter;
            this.VariantVGrid.EditorMode = false;
            this.VariantVGrid.FixedCols = 0;
            this.VariantVGrid.GridImages = null;
            this.VariantVGrid.Location = new System.Drawing.Point(69, 129);
            this.VariantVGrid.Name = "VariantVGrid";
            this.VariantVGrid.RowsCount = 1;
            this.VariantVGrid.RowTemplate.Height = 21;
            this.VariantVGrid.SelectionMode = Forms.DataGridViewSelectionMode.FullRowSelect;
            this.VariantVGrid.ShowMaxMinDate = false;
            this.VariantVGrid.ShowZero = false;
            this.VariantVGrid.Size = new System.Drawing.Size(240, 353);
            this.VariantVGrid.TabIndex = 3;
            this.VariantVGrid.TabStop = false;
            this.VariantVGrid.VFixedColumns = 0;
            this.VariantVGrid.VRowSelection = true;
            this.VariantVGrid.OnCanEditCell += new OnCanEditCellEvent(this.VariantVGridCanEditCell);
            // 
            // VariantVGrid_code_col
            // 
            this.VariantVGrid_code_col.HeaderText = "Code";
            this.VariantVGrid_code_col.Name = "VariantVGrid_code_col";
            this.VariantVGrid_code_col.Width = 64;
            // 
            // VariantVGrid_desc_col
            // 
            this.VariantVGrid_desc_col.AutoSizeMode = Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VariantVGrid_desc_col.HeaderText = "Beschreibung";
            this.VariantVGrid_desc_col.MinimumWidth = 100;
            this.VariantVGrid_desc_col.Name = "VariantVGrid_desc_col";
            // 
            // PeriodFromVComboBox
            // 
            this.PeriodFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodFromVComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodFromVComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.PeriodFromVComboBox.Delimiter = '|';
            this.PeriodFromVComboBox.DropDownColumns = 1;
            this.PeriodFromVComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.PeriodFromVComboBox.ItemHeight = 13;
            this.PeriodFromVComboBox.ItemIndex = -1;
            this.PeriodFromVComboBox.LicenseCode = null;
            this.PeriodFromVComboBox.Location = new System.Drawing.Point(151, 33);
            this.PeriodFromVComboBox.Name = "PeriodFromVComboBox";
            this.PeriodFromVComboBox.Required = false;
            this.PeriodFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodFromVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PeriodFromVComboBox.TabIndex = 1;
            this.PeriodFromVComboBox.VItems = null;
            this.PeriodFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodFromVComboBoxChange);
            // 
            // PeriodToVComboBox
            // 
            this.PeriodToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodToVComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodToVComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.PeriodToVComboBox.Delimiter = '|';
            this.PeriodToVComboBox.DropDownColumns = 1;
            this.PeriodToVComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.PeriodToVComboBox.ItemHeight = 13;
            this.PeriodToVComboBox.ItemIndex = -1;
            this.PeriodToVComboBox.LicenseCode = null;
            this.PeriodToVComboBox.Location = new System.Drawing.Point(400, 33);
            this.PeriodToVComboBox.Name = "PeriodToVComboBox";
            this.PeriodToVComboBox.Required = false;
            this.PeriodToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodToVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PeriodToVComboBox.TabIndex = 2;
            this.PeriodToVComboBox.VItems = null;
            this.PeriodToVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodToVComboBoxChange);
            // 
            // YearVComboBox
            // 
            this.YearVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.YearVComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.YearVComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.YearVComboBox.Delimiter = '|';
            this.YearVComboBox.DropDownColumns = 1;
            this.YearVComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.YearVComboBox.Enabled = false;
            this.YearVComboBox.ItemHeight = 13;
            this.YearVComboBox.ItemIndex = -1;
            this.YearVComboBox.LicenseCode = null;
            this.YearVComboBox.Location = new System.Drawing.Point(151, 8);
            this.YearVComboBox.Name = "YearVComboBox";
            this.YearVComboBox.Required = false;
            this.YearVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearVComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearVComboBox.TabIndex = 0;
            this.YearVComboBox.VItems = null;
            this.YearVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearVComboBoxChange);
            // 
            // SelectionVGrid
            // 
            this.SelectionVGrid.AdditionalExcelInfo = null;
            this.SelectionVGrid.AdvanceOnEnter = true;
            this.SelectionVGrid.AllowUserToOrderColumns = false;
            this.SelectionVGrid.AllowUserToResizeColumns = false;
            this.SelectionVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SelectionVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("SelectionVGrid.ColumnHidden")));
            this.SelectionVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("SelectionVGrid.ColumnHide")));
            SelectionVGrid_cols = new Forms.DataGridViewColumn[2];
            SelectionVGrid_cols[0] = this.SelectionVGrid_code_col;
            SelectionVGrid_cols[1] = this.SelectionVGrid_desc_col;
            this.SelectionVGrid.Columns.AddRange(SelectionVGrid_cols);
            this.SelectionVGrid.EditMode = Forms.DataGridViewEditMode.EditOnEnter;
            this.SelectionVGrid.EditorMode = false;
            this.SelectionVGrid.FixedCols = 0;
            this.SelectionVGrid.GridImages = null;
            this.SelectionVGrid.Location = new System.Drawing.Point(402, 129);
            this.SelectionVGrid.Name = "SelectionVGrid";
            this.SelectionVGrid.RowsCount = 1;
            this.SelectionVGrid.RowTemplate.Height = 21;
            this.SelectionVGrid.SelectionMode = Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SelectionVGrid.ShowMaxMinDate = false;
            this.SelectionVGrid.ShowZero = false;
            this.SelectionVGrid.Size = new System.Drawing.Size(240, 353);
            this.SelectionVGrid.TabIndex = 4;
            this.SelectionVGrid.TabStop = false;
            this.SelectionVGrid.VFixedColumns = 0;
            this.SelectionVGrid.VRowSelection = true;
            this.SelectionVGrid.OnRowChanging += new OnRowChangingEvent(this.SelectionVGridRowChanging);
            this.SelectionVGrid.OnCanEditCell += new OnCanEditCellEvent(this.SelectionVGridCanEditCell);
            // 
            // SelectionVGrid_code_col
            // 
            this.SelectionVGrid_code_col.HeaderText = "Code";
            this.SelectionVGrid_code_col.Name = "SelectionVGrid_code_col";
            this.SelectionVGrid_code_col.Width = 64;
            // 
            // SelectionVGrid_desc_col
            // 
            this.SelectionVGrid_desc_col.AutoSizeMode = Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionVGrid_desc_col.HeaderText = "Beschreibung";
            this.SelectionVGrid_desc_col.MinimumWidth = 100;
            this.SelectionVGrid_desc_col.Name = "SelectionVGrid_desc_col";
            // 
            // AddTntBitBtn
            // 
            this.AddTntBitBtn.ImageIndex = 22;
            this.AddTntBitBtn.ImageList = this.BaseImageListSmall;
            this.AddTntBitBtn.Location = new System.Drawing.Point(318, 201);
            this.AddTntBitBtn.Name = "AddTntBitBtn";
            this.AddTntBitBtn.Size = new System.Drawing.Size(75, 25);
            this.AddTntBitBtn.TabIndex = 5;
            this.AddTntBitBtn.TabStop = false;
            this.AddTntBitBtn.Click += new System.EventHandler(this.AddTntBitBtnClick);
            // 
            // RemoveTntBitBtn
            // 
            this.RemoveTntBitBtn.ImageIndex = 19;
            this.RemoveTntBitBtn.ImageList = this.BaseImageListSmall;
            this.RemoveTntBitBtn.Location = new System.Drawing.Point(318, 233);
            this.RemoveTntBitBtn.Name = "RemoveTntBitBtn";
            this.RemoveTntBitBtn.Size = new System.Drawing.Size(75, 25);
            this.RemoveTntBitBtn.TabIndex = 6;
            this.RemoveTntBitBtn.TabStop = false;
            this.RemoveTntBitBtn.Click += new System.EventHandler(this.RemoveTntBitBtnClick);
            // 
            // AreasVComboBox
            // 
            this.AreasVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.AreasVComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.AreasVComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.AreasVComboBox.Delimiter = '|';
            this.AreasVComboBox.DropDownColumns = 1;
            this.AreasVComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.AreasVComboBox.Enabled = false;
            this.AreasVComboBox.ItemHeight = 13;
            this.AreasVComboBox.ItemIndex = -1;
            this.AreasVComboBox.LicenseCode = null;
            this.AreasVComboBox.Location = new System.Drawing.Point(151, 58);
            this.AreasVComboBox.Name = "AreasVComboBox";
            this.AreasVComboBox.Required = false;
            this.AreasVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AreasVComboBox.Size = new System.Drawing.Size(145, 21);
            this.AreasVComboBox.TabIndex = 8;
            this.AreasVComboBox.VItems = null;
            this.AreasVComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreasVComboBoxChange);
            // 
            // TypeAreaVEdit
            // 
            this.TypeAreaVEdit.Location = new System.Drawing.Point(402, 58);
            this.TypeAreaVEdit.Name = "TypeAreaVEdit";
            this.TypeAreaVEdit.ReadOnly = true;
            this.TypeAreaVEdit.Required = false;
            this.TypeAreaVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.TypeAreaVEdit.Size = new System.Drawing.Size(143, 21);
            this.TypeAreaVEdit.TabIndex = 7;
            this.TypeAreaVEdit.Visible = false;
            // 
            // PlanVariantsVComboBox
            // 
            this.PlanVariantsVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PlanVariantsVComboBox.AutoCompleteMode = Forms.AutoCompleteMode.SuggestAppend;
            this.PlanVariantsVComboBox.AutoCompleteSource = Forms.AutoCompleteSource.ListItems;
            this.PlanVariantsVComboBox.Delimiter = '|';
            this.PlanVariantsVComboBox.DropDownColumns = 1;
            this.PlanVariantsVComboBox.DropDownStyle = Forms.ComboBoxStyle.DropDownList;
            this.PlanVariantsVComboBox.ItemHeight = 13;
            this.PlanVariantsVComboBox.ItemIndex = -1;
            this.PlanVariantsVComboBox.LicenseCode = null;
            this.PlanVariantsVComboBox.Location = new System.Drawing.Point(400, 83);
            this.PlanVariantsVComboBox.Name = "PlanVariantsVComboBox";
            this.PlanVariantsVComboBox.Required = false;
            this.PlanVariantsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlanVariantsVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PlanVariantsVComboBox.TabIndex = 9;
            this.PlanVariantsVComboBox.VItems = null;
            // 
            // TntButton1
            // 
            this.TntButton1.Location = new System.Drawing.Point(70, 481);
            this.TntButton1.Name = "TntButton1";
            this.TntButton1.Size = new System.Drawing.Size(239, 25);
            this.TntButton1.TabIndex = 11;
            this.TntButton1.Text = "sortieren";
            this.TntButton1.Click += new System.EventHandler(this.TntButton1Click);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.CancelButton);
            this.Panel2.Controls.Add(this.OkButton);
            this.Panel2.Controls.Add(this.ProgressBar);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 512);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(708, 47);
            this.Panel2.TabIndex = 1;
            this.Panel2.Text = null;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(627, 12);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(542, 12);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(26, 12);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(500, 17);
            this.ProgressBar.TabIndex = 2;
            this.ProgressBar.Visible = false;
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(100, 10);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "CopyAllocSessionsDlg";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 2;
            // 
            // TVCUASCopyDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(708, 559);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Translator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = Forms.FormBorderStyle.FixedToolWindow;
            this.ID = "VCUASCopyDialog";
            this.Location = new System.Drawing.Point(635, 157);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TVCUASCopyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = Forms.FormStartPosition.CenterScreen;
            this.Text = "Umlagen kopieren";
            this.Load += new System.EventHandler(this.TVCUASCopyDialog_Load);
            this.Shown += new System.EventHandler(this.TntFormShow);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VariantVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionVGrid)).EndInit();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);
        }

        private void TntFormShow(object Sender, System.EventArgs e)
        {
            // The plan variant combo and its label are shown only for a cost area.
            this.PlanVariantsVComboBox.Visible = (mAreaTypes.GetEnum(this.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
            this.PlanVariantVLabel.Visible = this.PlanVariantsVComboBox.Visible;
        }

        private void OkButtonClick(object Sender, System.EventArgs e)
        {
            // SetCopyDelegate must have been called before OK, because the copy runs synchronously
            // before the dialog result is set.
            this.mCUCopy();
            DialogResult = Forms.DialogResult.OK;
        }

        private void CancelButtonClick(object Sender, System.EventArgs e)
        {
            DialogResult = Forms.DialogResult.Cancel;
        }

        private void TntButton1Click(object Sender, System.EventArgs e)
        {
            // Sorts only the available list. The selected list keeps its order.
            SortCUAListFrom();
            // Requests row 1 after sorting, which the clamp turns into row 0 when a single item
            // remains.
            AktGridFrom(1);
        }

        /// <summary>
        /// Public, so SetIndex can run it after setting the area in code, where
        /// SelectionChangeCommitted does not fire.
        /// </summary>
        public void AreasVComboBoxChange(object Sender, System.EventArgs e)
        {
            this.PlanVariantsVComboBox.Visible = (mAreaTypes.GetEnum(this.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
            this.PlanVariantVLabel.Visible = this.PlanVariantsVComboBox.Visible;
            // The plan variants depend on the company and the source year, so mCompany and the
            // years must be set before an area change.
            int yearIndex = this.YearVComboBox.SelectedIndex;
            // The source year is looked up in mYears, so SetCostingYears must have run.
            this.mPlanVariants = new PlanVariantStringList(mCompany, mYears.GetObject(ref yearIndex));
            this.PlanVariantsVComboBox.Items.Clear();
            this.PlanVariantsVComboBox.Items.AddRange(mPlanVariants.Strings.ToArray());
            // The remembered index is applied to the new list, and the caller's choice from
            // SetIndex is written back afterwards.
            this.PlanVariantsVComboBox.SelectedIndex = this.mPlanVariantIndex;
        }

        /// <summary>
        /// Moves the selected rows back to the available list. Items are collected in ascending
        /// order, then removed from the highest index down so earlier indexes stay valid.
        /// </summary>
        private void RemoveTntBitBtnClick(object Sender, System.EventArgs e)
        {
            int i;
            for (i = 0; i <= this.SelectionVGrid.Rows.Count; i++)
            {
                if (this.SelectionVGrid.IsSelected(0, i))
                {
                    // Moves the same object from one list to the other rather than copying it, so
                    // each item stays in exactly one list.
                    this.mCUAListFrom.Add(this.mCUAListSelect[i]);
                }
            }
            for (i = this.SelectionVGrid.Rows.Count; i > -1; i--)
            {
                if (this.SelectionVGrid.IsSelected(0, i))
                {
                    this.mCUAListSelect.RemoveAt(i);
                }
            }
            // The current rows are passed as the requested rows, and each grid clamps them to its
            // new length.
            this.AktGridSelect(this.SelectionVGrid.CurrentRow.Index);
            this.AktGridFrom(this.VariantVGrid.CurrentRow.Index);
        }

        private void AddTntBitBtnClick(object Sender, System.EventArgs e)
        {
            // An empty first code cell means the available grid holds only its blank placeholder
            // row, so there is nothing to add.
            if (this.VariantVGrid.GetCellValueAsString(0, 0) == "")
                return;
            int i;
            for (i = 0; i <= this.VariantVGrid.Rows.Count; i++)
            {
                if (this.VariantVGrid.IsSelected(0, i))
                {
                    // Moves the object reference into the selected list, just as removal moves it
                    // back.
                    this.mCUAListSelect.Add(this.mCUAListFrom[i]);
                }
            }
            // Removes from the end for the same reason as in RemoveTntBitBtnClick.
            for (i = this.VariantVGrid.Rows.Count; i > -1; i--)
            {
                if (this.VariantVGrid.IsSelected(0, i))
                {
                    this.mCUAListFrom.RemoveAt(i);
                }
            }
            // Both grids are redrawn because both lists changed, and each tries to keep its
            // current row.
            this.AktGridSelect(this.SelectionVGrid.CurrentRow.Index);
            this.AktGridFrom(this.VariantVGrid.CurrentRow.Index);
        }

        private void SelectionVGridRowChanging(object Sender, int OldRow, int NewRow, ref bool Allow)
        {
            // Remove is enabled only past row 0. Up is enabled only from row 2 on. Down is enabled
            // for rows after row 0 that are not the last row.
            this.RemoveTntBitBtn.Enabled = (NewRow > 0);
            this.UpTntSpeedButton.Enabled = (NewRow > 1);
            // For example, with four rows Down is enabled only when the new row is row 1 or row 2.
            this.DownTntSpeedButton.Enabled = (NewRow > 0) && (NewRow < this.SelectionVGrid.Rows.Count - 1);
        }

        private void SelectionVGridCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
        {
            // The grid is display only, and its cells are written solely by AktGridSelect.
            CanEdit = false;
        }

        /// <summary>
        /// A change of source year re-applies the stored area and reloads the source periods. The
        /// target periods are not touched.
        /// </summary>
        public void YearVComboBoxChange(object Sender, System.EventArgs e)
        {
            this.AreasVComboBox.SelectedIndex = this.mAreaIndex;
            this.FillFromPeriodsComboBox();
        }

        private void PeriodToVComboBoxChange(object Sender, System.EventArgs e)
        {
            // Both period combos use SyncPeriods, so whichever side the user changes, the target
            // is pulled back to the source when it ends earlier.
            this.SyncPeriods();
        }

        private void PeriodFromVComboBoxChange(object Sender, System.EventArgs e)
        {
            this.SyncPeriods();
        }

        private void VariantVGridCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
        {
            // The available grid is display only, and its cells are written solely by AktGridFrom.
            CanEdit = false;
        }

        private void DownTntSpeedButtonClick(object sender, System.EventArgs e)
        {
            // The last row cannot move down. The grid row is mapped to its data index before
            // swapping.
            if (this.SelectionVGrid.CurrentRow.Index > this.SelectionVGrid.Rows.Count - 2) return;
            int nr = this.SelectionVGrid.CellToDataRowIndex(this.SelectionVGrid.CurrentRow.Index);
            // The item is swapped only when it is not already the last item in the list.
            if (this.mCUAListSelect[nr] != this.mCUAListSelect[this.mCUAListSelect.Count - 1])
            {
                // For example, with three rows and row 1 current, the items at data indexes 1 and
                // 2 trade places and row 2 becomes current.
                NetHelpers.SwapList(ref this.mCUAListSelect, nr, nr + 1);
            }
            // The selection follows the moved item before the grid is rebuilt around it.
            this.SelectionVGrid.SelectRow(this.SelectionVGrid.CurrentRow.Index + 1);
            this.AktGridSelect(this.SelectionVGrid.CurrentRow.Index);
        }

        private void UpTntSpeedButtonClick(object sender, System.EventArgs e)
        {
            // Row 0 cannot move up.
            if (this.SelectionVGrid.CurrentRow.Index < 1) return;
            int nr = this.SelectionVGrid.CellToDataRowIndex(this.SelectionVGrid.CurrentRow.Index);
            // For example, with row 2 current, the items at data indexes 2 and 1 trade places and
            // row 1 becomes current.
            NetHelpers.SwapList(ref this.mCUAListSelect, nr, nr - 1);
            this.SelectionVGrid.SelectRow(this.SelectionVGrid.CurrentRow.Index - 1);
            this.AktGridSelect(this.SelectionVGrid.CurrentRow.Index);
        }

        private void TVCUASCopyDialog_Load(object sender, System.EventArgs e)
        {
            // The dialog takes the icon of the first open form, so at least one form must already
            // be open.
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
        }

        private void YearToComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The years are aligned before the target period list is rebuilt for the newly chosen
            // target year.
            this.SyncPeriods();
            // Runs after SyncPeriods, so it reads the year from YearToComboBox after any
            // adjustment, and it then preselects the last period of that year.
            FillToPeriodsComboBox();
        }
    }
}
