/*
 * Hosts the fixed-asset accounting setup view: a toolbar with the company combo box above a
 * tabless page control, with the list frame on its first page and the detail frame on its second.
 * Initialize wires a controller to a list state and a detail state, links the two states and
 * starts on the list state. UpdateVActions turns the controller's answers into toolbar actions.
 * FormCloseQuery lets the controller stop the close, and FormDestroy disposes the states and then
 * the controller once the form has closed.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VAssetaccountingSetup
{
	/// <summary>
	/// The view of the company's fixed-asset accounting setup: a list page (the setup of the selected company,
	/// at most one) and a detail page with the setup's settings.
	/// </summary>
	public class TVAssetaccountingSetupForm : TVDocument
	{
		public TVToolBar ClientToolBar;
		public TVCompanyComboBox FirmaComboBox;
		public TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public TabPage ListTabSheet;
		public TVAssetaccountingSetupListFrame VAssetaccountingSetupListFrame1;
		public TabPage DetailTabSheet;
		public TVAssetaccountingSetupDetailFrame VAssetaccountingSetupDetailFrame1;
		public AssetaccountingSetupListState mAssetaccountingSetupListState;
		public AssetaccountingSetupDetailState mAssetaccountingSetupDetailState;
		private AssetaccountingSetupController mAssetaccountingSetupController;
		private System.ComponentModel.IContainer components = null;

		public TVAssetaccountingSetupForm()
		{
			// If InitializeComponent throws, the finally block disposes the partly built form
			// through the base class before the exception leaves the constructor.
			bool IsSuccess = false;
			try
			{
				InitializeComponent();
				IsSuccess = true;
			}
			finally
			{
				if (!IsSuccess)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Builds the controller and the states, links detail as NEXT of the list and the list as PREVIOUS of
		/// the detail, and shows the list (which moves on to the detail when the company has a setup).
		/// </summary>
		public override void Initialize()
		{
			// The controller comes first because both states take it, and the list state comes
			// before the detail state because the detail state takes it too. The links and page
			// indexes below need both states to exist.
			mAssetaccountingSetupController = new AssetaccountingSetupController(this);
			mAssetaccountingSetupListState = new AssetaccountingSetupListState(VAssetaccountingSetupListFrame1, mAssetaccountingSetupController);
			mAssetaccountingSetupDetailState = new AssetaccountingSetupDetailState(VAssetaccountingSetupDetailFrame1, mAssetaccountingSetupController, mAssetaccountingSetupListState);
			mAssetaccountingSetupController.AddState(mAssetaccountingSetupListState);
			mAssetaccountingSetupController.AddState(mAssetaccountingSetupDetailState);
			mAssetaccountingSetupDetailState.SetNavigator(mAssetaccountingSetupListState);
			mAssetaccountingSetupListState.AddState(StateNavigation.NEXT_STATE, mAssetaccountingSetupDetailState);
			mAssetaccountingSetupDetailState.AddState(StateNavigation.PREVIOUS_STATE, mAssetaccountingSetupListState);
			// These indexes follow the order in which the pages were added to
			// VPageControlWithoutTabs1: ListTabSheet is page 0 and DetailTabSheet is page 1.
			mAssetaccountingSetupListState.SetPageIndex(0);
			mAssetaccountingSetupDetailState.SetPageIndex(1);
			mAssetaccountingSetupController.InitCompanyComboBox(FirmaComboBox);
			mAssetaccountingSetupController.SetState(mAssetaccountingSetupListState);
		}

		public override VDocumentController GetDocumentController()
		{
			return mAssetaccountingSetupController;
		}

		public override void SetActivePageIndex(int index)
		{
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		public override void UpdateVActions()
		{
			// Nothing changes while the controller is null, which is before Initialize and after
			// FormDestroy. First, last, next, previous and print are always off; the other actions
			// follow the controller.
			if (mAssetaccountingSetupController != null)
			{
				FirmaComboBox.Enabled = mAssetaccountingSetupController.IsCompanySelectable();
				SetBack(mAssetaccountingSetupController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mAssetaccountingSetupController.IsStateEnabled(StateNavigation.NEXT_STATE));
				SetNext(false);
				SetPrevious(false);
				SetLast(false);
				SetFirst(false);
				SetSave(mAssetaccountingSetupController.IsSaveable());
				SetNew(mAssetaccountingSetupController.IsCreateable());
				SetDelete(mAssetaccountingSetupController.IsDeleteable());
				SetPrint(false);
				SetReload(mAssetaccountingSetupController.IsReloadable());
			}
		}

		private void FormDestroy(object sender, FormClosedEventArgs e)
		{
			// The detail state, which was built with the list state, is disposed before it. Only
			// the controller field is nulled, so later UpdateVActions and FormCloseQuery calls
			// skip it.
			if (mAssetaccountingSetupDetailState != null)
				mAssetaccountingSetupDetailState.Dispose();
			if (mAssetaccountingSetupListState != null)
				mAssetaccountingSetupListState.Dispose();
			if (mAssetaccountingSetupController != null)
			{
				mAssetaccountingSetupController.Dispose();
				mAssetaccountingSetupController = null;
			}
		}

		private void FormCloseQuery(object sender, FormClosingEventArgs e)
		{
			// The close is cancelled only when a controller exists and OnClose returns false; with
			// no controller the form always closes.
			e.Cancel = mAssetaccountingSetupController != null && !mAssetaccountingSetupController.OnClose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ClientToolBar = new TVToolBar();
			this.FirmaComboBox = new TVCompanyComboBox();
			this.VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VAssetaccountingSetupListFrame1 = new TVAssetaccountingSetupListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VAssetaccountingSetupDetailFrame1 = new TVAssetaccountingSetupDetailFrame();
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.SuspendLayout();
			//
			// ClientToolBar
			//
			this.ClientToolBar.Items.Add(this.FirmaComboBox);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.TabIndex = 0;
			//
			// FirmaComboBox
			//
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(200, 23);
			//
			// VPageControlWithoutTabs1
			//
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.TabIndex = 1;
			//
			// ListTabSheet
			//
			this.ListTabSheet.Controls.Add(this.VAssetaccountingSetupListFrame1);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.TabIndex = 0;
			this.VAssetaccountingSetupListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VAssetaccountingSetupListFrame1.Name = "VAssetaccountingSetupListFrame1";
			this.VAssetaccountingSetupListFrame1.TabIndex = 0;
			//
			// DetailTabSheet
			//
			this.DetailTabSheet.Controls.Add(this.VAssetaccountingSetupDetailFrame1);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.TabIndex = 1;
			this.VAssetaccountingSetupDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VAssetaccountingSetupDetailFrame1.Name = "VAssetaccountingSetupDetailFrame1";
			this.VAssetaccountingSetupDetailFrame1.TabIndex = 0;
			//
			// TVAssetaccountingSetupForm
			//
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.ClientToolBar);
			this.ID = "VAssetaccountingSetupForm";
			this.Name = "TVAssetaccountingSetupForm";
			this.Text = "Asset Accounting Setup";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
