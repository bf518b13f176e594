/*
 * Hosts nominal transaction presets as a window with three pages (a list, a detail view and a
 * protocol view) in a page control without tabs. The constructor only builds the controls.
 * Initialize then creates the controller and the three page states, links them into a navigation
 * graph and makes the list current. UpdateVActions asks the controller which toolbar buttons
 * apply, and the Load handler binds most buttons to actions found on the main window. On close,
 * the controller can veto closing; once closed, the states are disposed first and then the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VarCom10;
using Burkovsky.Controls;
using VFrameworkComponents;
namespace VNominalTransactionPreset
{
	public class TVNominalTransactionPresetForm : TVDocument
	{
		public TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton9;
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton5;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton4;
		public System.Windows.Forms.ToolStripButton ProtokollButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton StopCallbackToolButton;
		public TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListTabSheet;
		public TVNominalTransactionPresetListFrame VNominalTransactionPresetListFrame1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVNominalTransactionPresetDetailFrame VNominalTransactionPresetDetailFrame1;
		public System.Windows.Forms.TabPage ProtocolTabSheet;
		public TVProtocolPanel VProtocolPanel1;
		public System.Windows.Forms.StatusStrip BoStatusBar;
		public TTntActionList ActionList1;
		public TTntAction ProtocolAction;
		public TTntAction StopProtocolAction;
		public TVTranslator Translator;
		public TVTranslator ToolbarTranslator;
		public TVHelpInfo VHelpInfo1;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		/// <summary>
		/// Built from the shared image list and assigned to ActionList1.ActionImages, so the
		/// ImageIndex values of ProtocolAction and StopProtocolAction index into this list.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null until Initialize runs and again after FormDestroy. UpdateVActions checks for null
		/// before it uses this field.
		/// </summary>
		private NominalTransactionPresetController mNominalTransactionPresetController;
		private NominalTransactionPresetListState mNominalTransactionPresetListState;
		private NominalTransactionPresetDetailState mNominalTransactionPresetDetailState;
		/// <summary>
		/// Used directly by UpdateVActions and StopProtocolActionExecute. Both of those otherwise
		/// go through the controller.
		/// </summary>
		private ProtocolEntryListState mProtocolState;
		/// <summary>
		/// Set once, at the end of Initialize, and never reset.
		/// </summary>
		private bool mInitialized;

		/// <summary>
		/// Only the designer controls exist after this. All controller and state fields stay null
		/// until Initialize runs.
		/// </summary>
		public TVNominalTransactionPresetForm() {
			
			this.InitializeComponent();
		}
		
		#region Initialization
		
		/// <summary>
		/// Builds the page states and links them before anything is shown. The controller must
		/// exist first because every state is built around it. The detail and protocol states also
		/// take the list state, and both use it as their navigator.
		/// </summary>
		public override void Initialize() {
			mNominalTransactionPresetController = new NominalTransactionPresetController(this);
			mNominalTransactionPresetListState = new NominalTransactionPresetListState(VNominalTransactionPresetListFrame1, this.mNominalTransactionPresetController);
			mNominalTransactionPresetDetailState = new NominalTransactionPresetDetailState(VNominalTransactionPresetDetailFrame1, this.mNominalTransactionPresetController, this.mNominalTransactionPresetListState);
			// The panel's ObjectClass is set in InitializeComponent, so it already holds
			// "TransactionPreset" when the protocol state is built here.
			mProtocolState = new ProtocolEntryListState(this.VProtocolPanel1, this.mNominalTransactionPresetController, this.mNominalTransactionPresetListState, this.VProtocolPanel1.ObjectClass);
			mNominalTransactionPresetController.AddState(this.mNominalTransactionPresetListState);
			mNominalTransactionPresetController.AddState(this.mNominalTransactionPresetDetailState);
			mNominalTransactionPresetController.AddState(this.mProtocolState);
			this.mNominalTransactionPresetDetailState.SetNavigator(this.mNominalTransactionPresetListState);
			this.mProtocolState.SetNavigator(this.mNominalTransactionPresetListState);
			// The state links form a graph. Detail is NEXT from the list, the list is PREVIOUS
			// from detail, protocol is reachable from both, and PREVIOUS from protocol goes to
			// detail, not to the list.
			mNominalTransactionPresetListState.AddState(StateNavigation.NEXT_STATE, mNominalTransactionPresetDetailState);
			mNominalTransactionPresetDetailState.AddState(StateNavigation.PREVIOUS_STATE, mNominalTransactionPresetListState);
			mNominalTransactionPresetListState.AddState(StateNavigation.PROTOCOL_STATE, mProtocolState);
			mNominalTransactionPresetDetailState.AddState(StateNavigation.PROTOCOL_STATE, mProtocolState);
			mProtocolState.AddState(StateNavigation.PREVIOUS_STATE, mNominalTransactionPresetDetailState);
			// These page indexes must match the order in which ListTabSheet, DetailTabSheet and
			// ProtocolTabSheet are added to VPageControlWithoutTabs1 (0, 1, 2). SetActivePageIndex
			// passes the index straight to that control.
			this.mNominalTransactionPresetListState.SetPageIndex(0);
			this.mNominalTransactionPresetDetailState.SetPageIndex(1);
			this.mProtocolState.SetPageIndex(2);
			this.VNominalTransactionPresetListFrame1.SetState(this.mNominalTransactionPresetListState);
			this.VNominalTransactionPresetDetailFrame1.SetState(this.mNominalTransactionPresetDetailState);
			// The company combo box is set up before the first state is made current, so the list
			// state starts with a company chosen.
			this.mNominalTransactionPresetController.InitCompanyComboBox(this.FirmaComboBox);
			// The list state is page 0, which matches the ActivePageIndex of 0 that
			// InitializeComponent sets. Making the list current therefore leaves the visible page
			// where it already is.
			this.mNominalTransactionPresetController.SetState(this.mNominalTransactionPresetListState);
			// UpdateVActions does nothing until this flag is set, so toolbar updates fired during
			// setup are ignored.
			mInitialized = true;
			// The protocol panel is the last frame to get its state. This happens after the list
			// state is current and after the initialized flag is set.
			this.VProtocolPanel1.SetState(mProtocolState);
		}
		
		#endregion
		
		#region Overriden from VDocumentForm
		
		/// <summary>
		/// Called to refresh the toolbar. It is skipped until Initialize has finished and after
		/// FormDestroy has cleared the controller.
		/// </summary>
		public override void UpdateVActions() {
			if (this.mNominalTransactionPresetController != null && this.mInitialized) {
				// The combo box and its separator ToolButton4 are shown or hidden together.
				// Enabled is a separate check, so the combo box can be visible but locked.
				this.FirmaComboBox.Visible = this.mNominalTransactionPresetController.IsCompanySelectionEnabled();
				this.ToolButton4.Visible = this.mNominalTransactionPresetController.IsCompanySelectionEnabled();
				this.FirmaComboBox.Enabled = this.mNominalTransactionPresetController.IsCompanySelectable();
				// Back maps to PREVIOUS_STATE and Detail maps to NEXT_STATE, matching the links
				// made in Initialize.
				SetBack(this.mNominalTransactionPresetController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(this.mNominalTransactionPresetController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last share one condition, and so do Previous and First. On the last
				// item both Next and Last are disabled, and on the first item both Previous and
				// First are disabled.
				SetNext(this.mNominalTransactionPresetController.IsLastItem() == false);
				SetPrevious(this.mNominalTransactionPresetController.IsFirstItem() == false);
				SetLast(this.mNominalTransactionPresetController.IsLastItem() == false);
				SetFirst(this.mNominalTransactionPresetController.IsFirstItem() == false);
				// Save, New, Delete and Reload each follow one controller check, with no extra
				// conditions added here.
				SetSave(this.mNominalTransactionPresetController.IsSaveable());
				SetNew(this.mNominalTransactionPresetController.IsCreateable());
				SetDelete(this.mNominalTransactionPresetController.IsDeleteable());
				SetReload(this.mNominalTransactionPresetController.IsReloadable());
				// Protocol needs both a linked protocol state and a valid current item.
				ProtocolAction.Enabled = this.mNominalTransactionPresetController.IsStateEnabled(StateNavigation.PROTOCOL_STATE) && this.mNominalTransactionPresetController.IsValid();
				// This reads the protocol state directly rather than asking the controller. The
				// action starts with Visible set to false from InitializeComponent.
				StopProtocolAction.Enabled = this.mProtocolState.IsStopActionEnabled();
			}
		}
		
		#endregion
		
		#region Overriden from VBaseForm
		
		/// <summary>
		/// The index is passed to the page control unchecked. The states use only 0, 1 and 2, as
		/// set in Initialize.
		/// </summary>
		public override void SetActivePageIndex(int index) {
			this.VPageControlWithoutTabs1.ActivePageIndex = index;
		}
		
		/// <summary>
		/// This returns null before Initialize runs and after FormDestroy, because it hands back
		/// the field as it stands.
		/// </summary>
		public override VarCom10.VDocumentController GetDocumentController() {
			return this.mNominalTransactionPresetController;
		}
		
		#endregion
		
		#region Overriden from VDocumentForm
		
		/// <summary>
		/// The base handling runs first. Return and Right arrow are then both reported to the
		/// controller as "enter pressed".
		/// </summary>
		public override void HandleKeyDown(object Sender, System.Windows.Forms.KeyEventArgs e) {
			// This only sets the flag to true and never clears it. Other keys have no effect here
			// beyond the base handling.
			base.HandleKeyDown(Sender, e);
			if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Right) {
				this.mNominalTransactionPresetController.SetEnterPressed(true);
			}
		}
		
		#endregion
		
		#region Windows form autogenerated code
		
		/// <summary>
		/// Component disposal runs inside try, so base.Dispose still runs if ReleaseComponents
		/// throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// When disposing is false, ReleaseComponents is skipped, so the component container is
			// disposed only on an explicit dispose.
			if (disposing) {
				try {
					ReleaseComponents();
				} 
				finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		
		private void ReleaseComponents() {
			// The container is created at the start of InitializeComponent and owns ActionList1,
			// VHelpInfo1, the shared image list and BaseImageListSmall. Disposing it releases all
			// of them.
			if (this.components != null) {
				components.Dispose();
			}
		}
		
		/// <summary>
		/// Creates and lays out every control. The order of the toolbar array sets the on-screen
		/// button order. The tab sheets are added as List, Detail and Protocol, which gives them
		/// indexes 0, 1 and 2, the values Initialize relies on. Every item gets a null action from
		/// ActionList1 except ProtokollButton, bound to ProtocolAction, and StopCallbackToolButton,
		/// bound to StopProtocolAction. ProtokollButton and separator ToolButton2 start hidden.
		/// Layout is suspended and the translators and action list are wrapped in BeginInit/EndInit
		/// while properties are set. Load, FormClosing and FormClosed are wired to this form's
		/// handlers.
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.ToolStripItem[] _tempToolStripItems1;
			System.ComponentModel.ComponentResourceManager resources = null;
			_tempToolStripItems1 = null;
			System.Windows.Forms.ToolStripItem[] _tempToolStripItems2 = null;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalTransactionPresetForm));
			this.ClientToolBar = new TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolButton5 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new TVCompanyComboBox();
			this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
			this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.StopCallbackToolButton = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VNominalTransactionPresetListFrame1 = new TVNominalTransactionPresetListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VNominalTransactionPresetDetailFrame1 = new TVNominalTransactionPresetDetailFrame();
			this.ProtocolTabSheet = new System.Windows.Forms.TabPage();
			this.VProtocolPanel1 = new TVProtocolPanel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new TTntActionList(this.components);
			this.ProtocolAction = new TTntAction();
			this.StopProtocolAction = new TTntAction();
			this.Translator = new TVTranslator();
			this.ToolbarTranslator = new TVTranslator();
			this.VHelpInfo1 = new TVHelpInfo(this.components);
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.ProtocolTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.SuspendLayout();
			_tempToolStripItems2 = new System.Windows.Forms.ToolStripItem[20];
			_tempToolStripItems2[0] = this.BackToolButton;
			_tempToolStripItems2[1] = this.DetailToolButton;
			_tempToolStripItems2[2] = this.ToolButton1;
			_tempToolStripItems2[3] = this.NewButton;
			_tempToolStripItems2[4] = this.SaveButton;
			_tempToolStripItems2[5] = this.DeleteButton;
			_tempToolStripItems2[6] = this.ToolButton9;
			_tempToolStripItems2[7] = this.PrintButton;
			_tempToolStripItems2[8] = this.ToolButton5;
			_tempToolStripItems2[9] = this.FirstToolButton;
			_tempToolStripItems2[10] = this.UpToolButton;
			_tempToolStripItems2[11] = this.DownToolButton;
			_tempToolStripItems2[12] = this.LastToolButton;
			_tempToolStripItems2[13] = this.ToolButton3;
			_tempToolStripItems2[14] = this.FirmaComboBox;
			_tempToolStripItems2[15] = this.ToolButton4;
			_tempToolStripItems2[16] = this.ProtokollButton;
			_tempToolStripItems2[17] = this.ToolButton2;
			_tempToolStripItems2[18] = this.ReloadToolButton;
			_tempToolStripItems2[19] = this.StopCallbackToolButton;
			this.ClientToolBar.Items.AddRange(_tempToolStripItems2);
			this.ClientToolBar.LicensedButtons = (System.Collections.Generic.List<System.String>)resources.GetObject("ClientToolBar.LicensedButtons");
			this.ClientToolBar.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.ClientToolBar.Size = new System.Drawing.Size((System.Int32)667, (System.Int32)29);
			this.ClientToolBar.TabIndex = (System.Int32)0;
			this.ClientToolBar.Text = "ClientToolBar";
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size((System.Int32)43, (System.Int32)26);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size((System.Int32)47, (System.Int32)26);
			this.DetailToolButton.Text = "Detail";
			this.DetailToolButton.ToolTipText = "Detail";
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)29);
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size((System.Int32)95, (System.Int32)26);
			this.NewButton.Text = "NewButton";
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size((System.Int32)87, (System.Int32)26);
			this.SaveButton.Text = "SaveButton";
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size((System.Int32)96, (System.Int32)26);
			this.DeleteButton.Text = "DeleteButton";
			this.ActionList1.SetAction(this.ToolButton9, null);
			this.ToolButton9.Name = "ToolButton9";
			this.ToolButton9.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)29);
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size((System.Int32)95, (System.Int32)26);
			this.PrintButton.Text = "PrintButton";
			this.ActionList1.SetAction(this.ToolButton5, null);
			this.ToolButton5.Name = "ToolButton5";
			this.ToolButton5.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)29);
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size((System.Int32)39, (System.Int32)26);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size((System.Int32)66, (System.Int32)26);
			this.UpToolButton.Text = "Previous";
			this.UpToolButton.ToolTipText = "Previous";
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size((System.Int32)43, (System.Int32)26);
			this.DownToolButton.Text = "Next";
			this.DownToolButton.ToolTipText = "Next";
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size((System.Int32)39, (System.Int32)22);
			this.LastToolButton.Text = "Last";
			this.LastToolButton.ToolTipText = "Last";
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)6);
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size((System.Int32)121, (System.Int32)26);
			this.ActionList1.SetAction(this.ToolButton4, null);
			this.ToolButton4.Name = "ToolButton4";
			this.ToolButton4.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)6);
			this.ActionList1.SetAction(this.ProtokollButton, this.ProtocolAction);
			this.ProtokollButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ProtokollButton.Name = "ProtokollButton";
			this.ProtokollButton.Size = new System.Drawing.Size((System.Int32)63, (System.Int32)22);
			this.ProtokollButton.Text = "Protocol";
			this.ProtokollButton.ToolTipText = " Protocol";
			this.ProtokollButton.Visible = false;
			this.ActionList1.SetAction(this.ToolButton2, null);
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size((System.Int32)6, (System.Int32)6);
			this.ToolButton2.Visible = false;
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size((System.Int32)94, (System.Int32)22);
			this.ReloadToolButton.Text = "ReloadAction";
			this.ActionList1.SetAction(this.StopCallbackToolButton, this.StopProtocolAction);
			this.StopCallbackToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.StopCallbackToolButton.Name = "StopCallbackToolButton";
			this.StopCallbackToolButton.Size = new System.Drawing.Size((System.Int32)97, (System.Int32)22);
			this.StopCallbackToolButton.Text = "Stop Protocol";
			this.StopCallbackToolButton.ToolTipText = " Stop Fetching Protocol Data";
			this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.ProtocolTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)29);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size((System.Int32)667, (System.Int32)386);
			this.VPageControlWithoutTabs1.TabIndex = (System.Int32)1;
			this.VPageControlWithoutTabs1.TabStop = false;
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VNominalTransactionPresetListFrame1);
			this.ListTabSheet.ImageIndex = (System.Int32)1;
			this.ListTabSheet.Location = new System.Drawing.Point((System.Int32)4, (System.Int32)22);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.ListTabSheet.TabIndex = (System.Int32)0;
			this.VNominalTransactionPresetListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VNominalTransactionPresetListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VNominalTransactionPresetListFrame1.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)0);
			this.VNominalTransactionPresetListFrame1.Name = "VNominalTransactionPresetListFrame1";
			this.VNominalTransactionPresetListFrame1.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.VNominalTransactionPresetListFrame1.TabIndex = (System.Int32)0;
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.VNominalTransactionPresetDetailFrame1);
			this.DetailTabSheet.ImageIndex = (System.Int32)1;
			this.DetailTabSheet.Location = new System.Drawing.Point((System.Int32)4, (System.Int32)22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.DetailTabSheet.TabIndex = (System.Int32)1;
			this.VNominalTransactionPresetDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VNominalTransactionPresetDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VNominalTransactionPresetDetailFrame1.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)0);
			this.VNominalTransactionPresetDetailFrame1.Name = "VNominalTransactionPresetDetailFrame1";
			this.VNominalTransactionPresetDetailFrame1.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.VNominalTransactionPresetDetailFrame1.TabIndex = (System.Int32)0;
			this.ActionList1.SetAction(this.ProtocolTabSheet, null);
			this.ProtocolTabSheet.Controls.Add(this.VProtocolPanel1);
			this.ProtocolTabSheet.ImageIndex = (System.Int32)2;
			this.ProtocolTabSheet.Location = new System.Drawing.Point((System.Int32)4, (System.Int32)22);
			this.ProtocolTabSheet.Name = "ProtocolTabSheet";
			this.ProtocolTabSheet.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.ProtocolTabSheet.TabIndex = (System.Int32)2;
			this.VProtocolPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VProtocolPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VProtocolPanel1.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)0);
			this.VProtocolPanel1.Name = "VProtocolPanel1";
			this.VProtocolPanel1.ObjectClass = "TransactionPreset";
			this.VProtocolPanel1.Size = new System.Drawing.Size((System.Int32)659, (System.Int32)360);
			this.VProtocolPanel1.TabIndex = (System.Int32)0;
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size((System.Int32)105, (System.Int32)22);
			this.toolStripStatusLabel1.Text = "'Last changed'";
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size((System.Int32)273, (System.Int32)22);
			this.toolStripStatusLabel2.Spring = true;
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size((System.Int32)273, (System.Int32)22);
			this.toolStripStatusLabel3.Spring = true;
			_tempToolStripItems1 = new System.Windows.Forms.ToolStripItem[3];
			_tempToolStripItems1[0] = this.toolStripStatusLabel1;
			_tempToolStripItems1[1] = this.toolStripStatusLabel2;
			_tempToolStripItems1[2] = this.toolStripStatusLabel3;
			this.BoStatusBar.Items.AddRange(_tempToolStripItems1);
			this.BoStatusBar.Location = new System.Drawing.Point((System.Int32)0, (System.Int32)415);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size((System.Int32)667, (System.Int32)27);
			this.BoStatusBar.TabIndex = (System.Int32)2;
			this.BoStatusBar.Tag = "950";
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.ProtocolAction);
			this.ActionList1.Actions.Add(this.StopProtocolAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)resources.GetObject("ActionList1.BackgroundImage"));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point((System.Int32)596, (System.Int32)4);
			this.ActionList1.MaximumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ActionList1.MinimumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ActionList1.TabIndex = (System.Int32)3;
			this.ActionList1.Visible = false;
			this.ProtocolAction.Category = "";
			this.ProtocolAction.Checked = false;
			this.ProtocolAction.ID = "ProtocolAction";
			this.ProtocolAction.ImageIndex = (System.Int32)39;
			this.ProtocolAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ProtocolAction.Text = "Protocol";
			this.ProtocolAction.ToolTipText = " Protocol";
			this.ProtocolAction.Execute += new System.EventHandler(ProtocolActionExecute);
			this.StopProtocolAction.Category = "";
			this.StopProtocolAction.Checked = false;
			this.StopProtocolAction.ID = "StopProtocolAction";
			this.StopProtocolAction.ImageIndex = (System.Int32)42;
			this.StopProtocolAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopProtocolAction.Text = "Stop Protocol";
			this.StopProtocolAction.ToolTipText = " Stop Fetching Protocol Data";
			this.StopProtocolAction.Visible = false;
			this.StopProtocolAction.Execute += new System.EventHandler(StopProtocolActionExecute);
			this.Translator.BackgroundImage = ((System.Drawing.Image)resources.GetObject("Translator.BackgroundImage"));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point((System.Int32)336, (System.Int32)192);
			this.Translator.MaximumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.Translator.MinimumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.Translator.Module = "TransactionPreset";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.Translator.TabIndex = (System.Int32)4;
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)resources.GetObject("ToolbarTranslator.BackgroundImage"));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point((System.Int32)488, (System.Int32)56);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.ToolbarTranslator.TabIndex = (System.Int32)5;
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)resources.GetObject("VHelpInfo1.BackgroundImage"));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "TransactionPreset";
			this.VHelpInfo1.Location = new System.Drawing.Point((System.Int32)120, (System.Int32)120);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size((System.Int32)26, (System.Int32)26);
			this.VHelpInfo1.TabIndex = (System.Int32)6;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size((System.Int32)667, (System.Int32)442);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VNominalTransactionPresetForm";
			this.Location = new System.Drawing.Point((System.Int32)317, (System.Int32)127);
			this.Name = "TVNominalTransactionPresetForm";
			this.ShowInTaskbar = false;
			this.Tag = "8000";
			this.Text = "Nominal Transaction Preset";
			this.Load += new System.EventHandler(TVNominalTransactionPresetForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.ProtocolTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		
		/// <summary>
		/// The states are disposed before the controller they were built around. The field is then
		/// cleared so UpdateVActions stops using it.
		/// </summary>
		private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e) {
			if (mNominalTransactionPresetDetailState != null) {
				mNominalTransactionPresetDetailState.Dispose();
			}
			if (mNominalTransactionPresetListState != null) {
				mNominalTransactionPresetListState.Dispose();
			}
			if (mProtocolState != null) {
				mProtocolState.Dispose();
			}
			// The controller is disposed after all three states that were built around it.
			if (mNominalTransactionPresetController != null) {
				mNominalTransactionPresetController.Dispose();
			}
			// Only the controller field is cleared. The state fields keep references to states
			// that are already disposed.
			mNominalTransactionPresetController = null;
		}
		
		/// <summary>
		/// Closing is cancelled whenever the controller's OnClose returns false.
		/// </summary>
		private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e) {
			// FormClosing fires before FormClosed, so during a normal close this still runs
			// against the live controller. Cancelling here means FormDestroy does not run.
			e.Cancel = this.mNominalTransactionPresetController.OnClose() == false;
		}
		
		/// <summary>
		/// The stop button calls the protocol state directly, not the controller.
		/// </summary>
		private void StopProtocolActionExecute(object Sender, System.EventArgs e) {
			this.mProtocolState.StopCallback();
		}
		
		private void ProtocolActionExecute(object Sender, System.EventArgs e) {
			// UpdateVActions enables this action only when a protocol link exists and the current
			// item is valid.
			this.mNominalTransactionPresetController.Protocol();
		}
		
		/// <summary>
		/// Runs on Load, so Application.OpenForms[0] is taken as the main MDI window; this form
		/// becomes its MDI child, takes its icon and reuses its shared toolbar actions instead of
		/// defining its own.
		/// </summary>
		private void TVNominalTransactionPresetForm_Load(object sender, System.EventArgs e) {
			VarCom10.TTntActionList actionList = null;
			Burkovsky.Controls.TTntAction mainAction = null;
			// Application.OpenForms[0] is the first form in the application's open-forms list. Its
			// icon and actions are reused below.
			this.MdiParent = System.Windows.Forms.Application.OpenForms[0];
			this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
			actionList = null;
			// This first lookup serves only to reach the action list that owns the main window's
			// actions. The same name is looked up again when the Save button is bound.
			mainAction = VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
			if (mainAction != null) {
				actionList = (VarCom10.TTntActionList)mainAction.ActionList;
			}
			// If no "SaveAction" is found on the main form, actionList stays null and this call
			// throws. Every later binding depends on the same action list, so "SaveAction" must
			// stay on the main form.
			actionList.SetAction(this.SaveButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
			// The remaining buttons are bound the same way, each to the main window action with
			// the matching name. ProtokollButton and StopCallbackToolButton are not rebound and
			// keep this form's own ActionList1 actions.
			actionList.SetAction(this.BackToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
			actionList.SetAction(this.DetailToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
			actionList.SetAction(this.NewButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
			actionList.SetAction(this.DeleteButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
			actionList.SetAction(this.PrintButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
			actionList.SetAction(this.FirstToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
			actionList.SetAction(this.UpToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
			actionList.SetAction(this.DownToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
			actionList.SetAction(this.LastToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
			actionList.SetAction(this.ReloadToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));
		}
	}
}
