/*
 * Hosts the tax confirmation list page under a toolbar with a company combo box, and leaves
 * navigation and closing to a TaxConfirmationController. Initialize must run after construction:
 * it creates the controller, registers the list state, hands that state to the frame and makes it
 * current. Until Initialize runs, UpdateVActions does nothing and closing is never blocked. On
 * closing, the controller can veto through OnClose; once the form has closed, the state and the
 * controller are disposed.
 */
using System;
using System.Windows.Forms;

namespace VTaxConfirmation
{
	/// <summary>
	/// The view that confirms the tax treatment of invoice tax lines whose tax code needs a confirmation.
	/// </summary>
	public class TVTaxConfirmationForm : VarCom10.TVDocument
	{
		public VarCom10.TVToolBar ClientToolBar;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public TVTaxConfirmationListFrame VTaxConfirmationListFrame1;
		public TaxConfirmationListState mTaxConfirmationListState;
		private TaxConfirmationController mTaxConfirmationController;
		private System.ComponentModel.IContainer components = null;

		public TVTaxConfirmationForm()
		{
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

		/// <summary>Builds the controller and the list state and shows the list.</summary>
		public override void Initialize()
		{
			mTaxConfirmationController = new TaxConfirmationController(this);
			// The state is given both the frame and the controller, so the controller has to exist
			// first.
			mTaxConfirmationListState = new TaxConfirmationListState(VTaxConfirmationListFrame1, mTaxConfirmationController);
			mTaxConfirmationController.AddState(mTaxConfirmationListState);
			mTaxConfirmationListState.SetPageIndex(0);
			// The frame must hold the state before any of its buttons are used, since its handlers
			// call the state directly.
			VTaxConfirmationListFrame1.SetState(mTaxConfirmationListState);
			mTaxConfirmationController.InitCompanyComboBox(FirmaComboBox);
			mTaxConfirmationController.SetState(mTaxConfirmationListState);
		}

		public override VarCom10.VDocumentController GetDocumentController()
		{
			return mTaxConfirmationController;
		}

		public override void UpdateVActions()
		{
			if (mTaxConfirmationController != null)
			{
				FirmaComboBox.Enabled = mTaxConfirmationController.IsCompanySelectable();
				// Back, New, Delete and Print are always off in this view, and the remaining
				// buttons follow the controller.
				SetBack(false);
				SetDetail(mTaxConfirmationController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));
				// Next and Last share one condition, and so do Previous and First.
				SetNext(!mTaxConfirmationController.IsLastItem());
				SetPrevious(!mTaxConfirmationController.IsFirstItem());
				SetLast(!mTaxConfirmationController.IsLastItem());
				SetFirst(!mTaxConfirmationController.IsFirstItem());
				SetSave(mTaxConfirmationController.IsSaveable());
				SetNew(false);
				SetDelete(false);
				SetPrint(false);
				SetReload(mTaxConfirmationController.IsReloadable());
			}
		}

		private void FormDestroy(object sender, FormClosedEventArgs e)
		{
			if (mTaxConfirmationListState != null)
				mTaxConfirmationListState.Dispose();
			if (mTaxConfirmationController != null)
			{
				mTaxConfirmationController.Dispose();
				// Nulling the controller makes any later UpdateVActions or close query skip it.
				mTaxConfirmationController = null;
			}
		}

		private void FormCloseQuery(object sender, FormClosingEventArgs e)
		{
			e.Cancel = mTaxConfirmationController != null && !mTaxConfirmationController.OnClose();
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
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.VTaxConfirmationListFrame1 = new TVTaxConfirmationListFrame();
			this.ClientToolBar.SuspendLayout();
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
			// VTaxConfirmationListFrame1
			//
			this.VTaxConfirmationListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTaxConfirmationListFrame1.Name = "VTaxConfirmationListFrame1";
			this.VTaxConfirmationListFrame1.TabIndex = 1;
			//
			// TVTaxConfirmationForm
			//
			this.ClientSize = new System.Drawing.Size(1000, 600);
			this.Controls.Add(this.VTaxConfirmationListFrame1);
			this.Controls.Add(this.ClientToolBar);
			this.Name = "TVTaxConfirmationForm";
			this.Text = "Tax confirmation";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
