/*
 * Hosts a list page and a detail page under one controller. The controller switches between them
 * through two states that are linked in both directions. Initialize must run after construction:
 * until it has built the controller, UpdateVActions does nothing. The toolbar is bound in two
 * steps: the list frame's own actions are bound in the constructor, and the main window's shared
 * actions on Load. Closing can be refused in FormClosing. FormClosed disposes the states and then
 * the controller.
 */
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VEEAbsentTime
{
	/// <summary>
	/// The absence view: the list page (single entry in the grid, fast entry on the second tab) and the detail
	/// page of the selected absence on one controller, with the company box and the toolbar bound to the main
	/// window's shared actions.
	/// </summary>
	public class TVEEAbsentTimeForm : TVDocument
	{
		public EEAbsentTimeCBListState mEEAbsentTimeCBListState;
		public EEAbsentTimeDetailState mEEAbsentTimeDetailState;
		public TVToolBar ClientToolBar;
		public ToolStripButton BackToolButton;
		public ToolStripButton DetailToolButton;
		public ToolStripButton SaveButton;
		public ToolStripButton NewButton;
		public ToolStripButton DeleteButton;
		public ToolStripButton ReloadToolButton;
		public ToolStripButton PreValuesToolButton;
		public ToolStripButton HistoryToolButton;
		public ToolStripButton EffectiveToolButton;
		public TVCompanyComboBox FirmaComboBox;
		public TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public TabPage ListTabSheet;
		public TabPage DetailTabSheet;
		public TVEEAbsentTimeCBListFrame VEEAbsentTimeCBListFrame1;
		public TVEEAbsentTimeDetailFrame VEEAbsentTimeDetailFrame1;
		private EEAbsentTimeController mEEAbsentTimeController;

		public TVEEAbsentTimeForm()
		{
			InitializeComponent();
			// These three buttons act on the list itself, so they come from the list frame's
			// action list rather than the main window's.
			VEEAbsentTimeCBListFrame1.ActionList1.SetAction(PreValuesToolButton, VEEAbsentTimeCBListFrame1.PreValuesAction);
			VEEAbsentTimeCBListFrame1.ActionList1.SetAction(HistoryToolButton, VEEAbsentTimeCBListFrame1.HistoryAction);
			VEEAbsentTimeCBListFrame1.ActionList1.SetAction(EffectiveToolButton, VEEAbsentTimeCBListFrame1.EffectiveAction);
		}

		/// <summary>
		/// Builds the controller, the list state and the detail state that walks the list, fills the company box
		/// and shows the list.
		/// </summary>
		public override void Initialize()
		{
			mEEAbsentTimeController = new EEAbsentTimeController(this);
			mEEAbsentTimeCBListState = new EEAbsentTimeCBListState(VEEAbsentTimeCBListFrame1, mEEAbsentTimeController);
			mEEAbsentTimeDetailState = new EEAbsentTimeDetailState(VEEAbsentTimeDetailFrame1, mEEAbsentTimeController, mEEAbsentTimeCBListState);
			// Both states are registered with the controller before they are linked, so it can
			// switch between them.
			mEEAbsentTimeController.AddState(mEEAbsentTimeCBListState);
			mEEAbsentTimeController.AddState(mEEAbsentTimeDetailState);
			mEEAbsentTimeDetailState.SetNavigator(mEEAbsentTimeCBListState);
			// These links drive navigation. UpdateVActions enables Back only where a
			// PREVIOUS_STATE exists, which is on the detail page.
			mEEAbsentTimeCBListState.AddState(StateNavigation.NEXT_STATE, mEEAbsentTimeDetailState);
			mEEAbsentTimeDetailState.AddState(StateNavigation.PREVIOUS_STATE, mEEAbsentTimeCBListState);
			// The indices must match the order the tab pages are added in InitializeComponent,
			// list first and detail second, because SetActivePageIndex selects by that index.
			mEEAbsentTimeCBListState.SetPageIndex(0);
			mEEAbsentTimeDetailState.SetPageIndex(1);
			// The company box is filled before the list state becomes current.
			mEEAbsentTimeController.InitCompanyComboBox(FirmaComboBox);
			mEEAbsentTimeController.SetState(mEEAbsentTimeCBListState);
			UpdateVActions();
		}

		public override void SetActivePageIndex(int index)
		{
			VPageControlWithoutTabs1.SelectedIndex = index;
		}

		public override VDocumentController GetDocumentController()
		{
			return mEEAbsentTimeController;
		}

		public override void UpdateVActions()
		{
			// The controller is null both before Initialize and after FormDestroy, and the buttons
			// are left as they are then.
			if (mEEAbsentTimeController == null)
				return;
			FirmaComboBox.Enabled = mEEAbsentTimeController.IsCompanySelectable();
			SetReload(mEEAbsentTimeController.IsReloadable());
			SetBack(mEEAbsentTimeController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
			// Detail is only offered on the list page, and only when the list allows it.
			SetDetail(mEEAbsentTimeController.GetCurrentState() == mEEAbsentTimeCBListState && mEEAbsentTimeCBListState.IsDetailPossible());
			// First and Previous share one condition, and Next and Last share the other.
			SetFirst(!mEEAbsentTimeController.IsFirstItem());
			SetPrevious(!mEEAbsentTimeController.IsFirstItem());
			SetNext(!mEEAbsentTimeController.IsLastItem());
			SetLast(!mEEAbsentTimeController.IsLastItem());
			SetSave(mEEAbsentTimeController.IsSaveable());
			SetNew(mEEAbsentTimeController.IsCreateable());
			SetDelete(mEEAbsentTimeController.IsDeleteable());
		}

		private void InitializeComponent()
		{
			ClientToolBar = new TVToolBar();
			BackToolButton = new ToolStripButton { Name = "BackToolButton", Text = "Zurück" };
			DetailToolButton = new ToolStripButton { Name = "DetailToolButton", Text = "Detail" };
			SaveButton = new ToolStripButton { Name = "SaveButton", Text = "Speichern" };
			NewButton = new ToolStripButton { Name = "NewButton", Text = "Neu" };
			DeleteButton = new ToolStripButton { Name = "DeleteButton", Text = "Löschen" };
			ReloadToolButton = new ToolStripButton { Name = "ReloadToolButton", Text = "Aktualisieren" };
			PreValuesToolButton = new ToolStripButton { Name = "PreValuesToolButton", Text = "Vorbelegung" };
			HistoryToolButton = new ToolStripButton { Name = "HistoryToolButton", Text = "Aktuell wirksame Werte" };
			EffectiveToolButton = new ToolStripButton { Name = "EffectiveToolButton", Text = "Komplette Historie" };
			FirmaComboBox = new TVCompanyComboBox();
			VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
			ListTabSheet = new TabPage();
			DetailTabSheet = new TabPage();
			VEEAbsentTimeCBListFrame1 = new TVEEAbsentTimeCBListFrame();
			VEEAbsentTimeDetailFrame1 = new TVEEAbsentTimeDetailFrame();
			SuspendLayout();
			ClientToolBar.Items.AddRange(new ToolStripItem[] { BackToolButton, DetailToolButton, new ToolStripSeparator(), NewButton, SaveButton, DeleteButton, new ToolStripSeparator(), FirmaComboBox,
				new ToolStripSeparator(), ReloadToolButton, PreValuesToolButton, new ToolStripSeparator(), HistoryToolButton, EffectiveToolButton });
			ClientToolBar.Name = "ClientToolBar";
			VEEAbsentTimeCBListFrame1.Dock = DockStyle.Fill;
			VEEAbsentTimeCBListFrame1.Name = "VEEAbsentTimeCBListFrame1";
			VEEAbsentTimeDetailFrame1.Dock = DockStyle.Fill;
			VEEAbsentTimeDetailFrame1.Name = "VEEAbsentTimeDetailFrame1";
			ListTabSheet.Controls.Add(VEEAbsentTimeCBListFrame1);
			DetailTabSheet.Controls.Add(VEEAbsentTimeDetailFrame1);
			VPageControlWithoutTabs1.Controls.Add(ListTabSheet);
			VPageControlWithoutTabs1.Controls.Add(DetailTabSheet);
			VPageControlWithoutTabs1.Dock = DockStyle.Fill;
			ClientSize = new System.Drawing.Size(1000, 600);
			Controls.Add(VPageControlWithoutTabs1);
			Controls.Add(ClientToolBar);
			ID = "VEEAbsentTimeForm";
			Name = "TVEEAbsentTimeForm";
			Text = "Mitarbeiter - Fehlzeiten";
			Load += TVEEAbsentTimeForm_Load;
			FormClosed += FormDestroy;
			FormClosing += FormCloseQuery;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>Becomes an MDI child of the main window and binds the toolbar to its shared actions.</summary>
		private void TVEEAbsentTimeForm_Load(object sender, EventArgs e)
		{
			// The first form the application opened is taken as the main window.
			Form lMain = Application.OpenForms[0];
			MdiParent = lMain;
			Icon = lMain.Icon;
			TTntAction lSave = NetHelpers.FindActionByName(lMain, "SaveAction");
			// Every other action is bound through the SaveAction's action list. Without it, none
			// of the main-window buttons are bound.
			if (lSave == null)
				return;
			TTntActionList lList = (TTntActionList)lSave.ActionList;
			lList.SetAction(SaveButton, lSave);
			lList.SetAction(BackToolButton, NetHelpers.FindActionByName(lMain, "BackAction"));
			lList.SetAction(DetailToolButton, NetHelpers.FindActionByName(lMain, "DetailAction"));
			lList.SetAction(NewButton, NetHelpers.FindActionByName(lMain, "NewAction"));
			lList.SetAction(DeleteButton, NetHelpers.FindActionByName(lMain, "DeleteAction"));
			lList.SetAction(ReloadToolButton, NetHelpers.FindActionByName(lMain, "ReloadAction"));
		}

		/// <summary>Closing is refused while the workflow step's record is not saved.</summary>
		private void FormCloseQuery(object sender, FormClosingEventArgs e)
		{
			EEAbsentTimeCBListState lList = mEEAbsentTimeCBListState;
			// Closing is refused only when the view was opened from an entry and its list record
			// is still new. Every other case closes normally.
			if (mEEAbsentTimeController == null || !mEEAbsentTimeController.IsFromEntry || lList == null || !lList.IsNew())
				return;
			TVMessageDialog.MessageDlg("The workflow step is not finished: please save the absence before closing the view.",
				MessageBoxIcon.Information, MessageBoxButtons.OK);
			e.Cancel = true;
		}

		private void FormDestroy(object sender, FormClosedEventArgs e)
		{
			VDocumentController lController = mEEAbsentTimeController;
			// The field is cleared first, so UpdateVActions returns early while the states are
			// disposed. The controller is disposed last, after the states that use it.
			mEEAbsentTimeController = null;
			if (mEEAbsentTimeCBListState != null)
				mEEAbsentTimeCBListState.Dispose();
			if (mEEAbsentTimeDetailState != null)
				mEEAbsentTimeDetailState.Dispose();
			if (lController != null)
				lController.Dispose();
		}
	}
}
