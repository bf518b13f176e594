/*
 * Builds an MDI export document with a list page and a detail page in a tabless page control, plus
 * a toolbar, a status bar, translators and an action list. Initialize creates a controller and two
 * states (list and detail), links them as next and previous, binds each frame to its state and
 * starts in the list state. On Load, most toolbar buttons are bound to actions looked up by name
 * on the first open form. UpdateVActions then sets which of them are enabled, based on the
 * controller. Closing asks the controller for permission, and after close the states and
 * controller are disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using ForwardSoftware.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using System.Windows.Forms;
using System.Drawing;

namespace VDataExportNL
{
	public class TVDataExportNLForm : VarCom10.TVDocument
	{
		private VarCom10.SharedImageList1 sharedImageList11;
		private VarCom10.TVToolBar ClientToolBar;
		private System.Windows.Forms.ToolStripButton BackToolButton;
		private System.Windows.Forms.ToolStripButton DetailToolButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator1;
		private System.Windows.Forms.ToolStripSplitButton NewButton;
		private System.Windows.Forms.ToolStripButton SaveButton;
		private System.Windows.Forms.ToolStripButton DeleteButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator2;
		private System.Windows.Forms.ToolStripSplitButton PrintButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator3;
		private System.Windows.Forms.ToolStripButton FirstToolButton;
		private System.Windows.Forms.ToolStripButton UpToolButton;
		private System.Windows.Forms.ToolStripButton DownToolButton;
		private System.Windows.Forms.ToolStripButton LastToolButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator4;
		private System.Windows.Forms.ToolStripButton ProtokollButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator5;
		private VarCom10.TVCompanyComboBox FirmaComboBox;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator6;
		private System.Windows.Forms.ToolStripButton ReloadToolButton;
		private System.Windows.Forms.ToolStripSeparator ToolSeparator7;
		public  System.Windows.Forms.ToolStripButton ExportToolButton;
		private VarCom10.TVHelpInfo VHelpInfo1;
		private VarCom10.TVTranslator ToolbarTranslator;
		private VarCom10.TVTranslator FormTranslator;
		private VarCom10.TTntActionList ActionList;
		public Burkovsky.Controls.TTntAction ExportAction;
		private System.Windows.Forms.StatusStrip BoStatusBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs;
		private System.Windows.Forms.TabPage ListTabSheet;
		private System.Windows.Forms.TabPage DetailTabSheet;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created in Initialize and set back to null in FormDestroy, so code that runs outside
		/// that window has to check it for null.
		/// </summary>
		private DataExportNLController mDataExportNLController;
		private TVDataExportNLListFrame VDataExportNLListFrame;
		public TVDataExportNLDetailFrame VDataExportNLDetailFrame;
		private DataExportNLListState mDataExportNLListState;
		private VarCom10.SharedImageList1 sharedImageList12;
		/// <summary>
		/// Supplies the images for ActionList; ExportAction's ImageIndex refers to this list.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private DataExportNLDetailState mDataExportNLDetailState;

		public TVDataExportNLForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only ExportToolButton is given an action here (ExportAction). The other buttons are set
		/// to null and rebound to the main form's actions in TVDataExportNLForm_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVDataExportNLForm));
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
			this.ToolSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ToolSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ExportToolButton = new System.Windows.Forms.ToolStripButton();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.FormTranslator = new VarCom10.TVTranslator();
			this.ActionList = new VarCom10.TTntActionList(this.components);
			this.ExportAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList12 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList12.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList12.GetSharedImageLists()).BaseImageListSmall);
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VDataExportNLListFrame = new TVDataExportNLListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VDataExportNLDetailFrame = new TVDataExportNLDetailFrame();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.VPageControlWithoutTabs = new VarCom10.TVPageControlWithoutTabs();
			this.ClientToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList)).BeginInit();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			this.VPageControlWithoutTabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.BackToolButton,
				this.DetailToolButton,
				this.ToolSeparator1,
				this.NewButton,
				this.SaveButton,
				this.DeleteButton,
				this.ToolSeparator2,
				this.PrintButton,
				this.ToolSeparator3,
				this.FirstToolButton,
				this.UpToolButton,
				this.DownToolButton,
				this.LastToolButton,
				this.ToolSeparator4,
				this.ProtokollButton,
				this.ToolSeparator5,
				this.FirmaComboBox,
				this.ToolSeparator6,
				this.ReloadToolButton,
				this.ToolSeparator7,
				this.ExportToolButton});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(414, 26);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			// 
			// BackToolButton
			// 
			this.ActionList.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(36, 23);
			this.BackToolButton.Text = "Back";
			// 
			// DetailToolButton
			// 
			this.ActionList.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
			this.DetailToolButton.Text = "Detail";
			// 
			// ToolSeparator1
			// 
			this.ActionList.SetAction(this.ToolSeparator1, null);
			this.ToolSeparator1.Name = "ToolSeparator1";
			this.ToolSeparator1.Size = new System.Drawing.Size(6, 26);
			// 
			// NewButton
			// 
			this.ActionList.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(83, 23);
			this.NewButton.Text = "NewButton";
			// 
			// SaveButton
			// 
			this.ActionList.SetAction(this.SaveButton, null);
			this.SaveButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(71, 23);
			this.SaveButton.Text = "SaveButton";
			// 
			// DeleteButton
			// 
			this.ActionList.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(80, 23);
			this.DeleteButton.Text = "DeleteButton";
			// 
			// ToolSeparator2
			// 
			this.ActionList.SetAction(this.ToolSeparator2, null);
			this.ToolSeparator2.Name = "ToolSeparator2";
			this.ToolSeparator2.Size = new System.Drawing.Size(6, 26);
			// 
			// PrintButton
			// 
			this.ActionList.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(84, 19);
			this.PrintButton.Text = "PrintButton";
			// 
			// ToolSeparator3
			// 
			this.ActionList.SetAction(this.ToolSeparator3, null);
			this.ToolSeparator3.Name = "ToolSeparator3";
			this.ToolSeparator3.Size = new System.Drawing.Size(6, 26);
			// 
			// FirstToolButton
			// 
			this.ActionList.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(33, 19);
			this.FirstToolButton.Text = "First";
			// 
			// UpToolButton
			// 
			this.ActionList.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(26, 19);
			this.UpToolButton.Text = "Up";
			this.UpToolButton.ToolTipText = "Previous";
			// 
			// DownToolButton
			// 
			this.ActionList.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(42, 19);
			this.DownToolButton.Text = "Down";
			this.DownToolButton.ToolTipText = "Next";
			// 
			// LastToolButton
			// 
			this.ActionList.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(67, 19);
			this.LastToolButton.Text = "LastAction";
			this.LastToolButton.ToolTipText = "Last";
			// 
			// ToolSeparator4
			// 
			this.ActionList.SetAction(this.ToolSeparator4, null);
			this.ToolSeparator4.Name = "ToolSeparator4";
			this.ToolSeparator4.Size = new System.Drawing.Size(6, 6);
			// 
			// ProtokollButton
			// 
			this.ActionList.SetAction(this.ProtokollButton, null);
			this.ProtokollButton.Name = "ProtokollButton";
			this.ProtokollButton.Size = new System.Drawing.Size(59, 19);
			this.ProtokollButton.Text = "Protokoll";
			this.ProtokollButton.Visible = false;
			// 
			// ToolSeparator5
			// 
			this.ActionList.SetAction(this.ToolSeparator5, null);
			this.ToolSeparator5.Name = "ToolSeparator5";
			this.ToolSeparator5.Size = new System.Drawing.Size(6, 6);
			// 
			// FirmaComboBox
			// 
			this.ActionList.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(121, 23);
			// 
			// ToolSeparator6
			// 
			this.ActionList.SetAction(this.ToolSeparator6, null);
			this.ToolSeparator6.Name = "ToolSeparator6";
			this.ToolSeparator6.Size = new System.Drawing.Size(6, 6);
			// 
			// ReloadToolButton
			// 
			this.ActionList.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(47, 19);
			this.ReloadToolButton.Text = "Reload";
			// 
			// ToolSeparator7
			// 
			this.ActionList.SetAction(this.ToolSeparator7, null);
			this.ToolSeparator7.Name = "ToolSeparator7";
			this.ToolSeparator7.Size = new System.Drawing.Size(6, 6);
			// 
			// ExportToolButton
			// 
			this.ActionList.SetAction(this.ExportToolButton, this.ExportAction);
			this.ExportToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ExportToolButton.Image")));
			this.ExportToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ExportToolButton.Name = "ExportToolButton";
			this.ExportToolButton.Size = new System.Drawing.Size(81, 20);
			this.ExportToolButton.Text = "Export File";
			this.ExportToolButton.ToolTipText = "Export File";
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "DataExportNL";
			this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 6;
			// 
			// ToolbarTranslator
			// 
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point(30, 30);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 5;
			// 
			// FormTranslator
			// 
			this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
			this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FormTranslator.DifferentParent = null;
			this.FormTranslator.Location = new System.Drawing.Point(10, 10);
			this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.Module = "VDataExportNLForm";
			this.FormTranslator.Name = "FormTranslator";
			this.FormTranslator.ParentControl = this;
			this.FormTranslator.Size = new System.Drawing.Size(26, 26);
			this.FormTranslator.TabIndex = 4;
			// 
			// ActionList
			// 
			this.ActionList.ActionImages = this.BaseImageListSmall;
			this.ActionList.Actions.Add(this.ExportAction);
			this.ActionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList.BackgroundImage")));
			this.ActionList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList.Location = new System.Drawing.Point(159, 187);
			this.ActionList.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList.Name = "ActionList";
			this.ActionList.Size = new System.Drawing.Size(26, 26);
			this.ActionList.TabIndex = 3;
			this.ActionList.Visible = false;
			// 
			// ExportAction
			// 
			this.ExportAction.Category = "";
			this.ExportAction.Checked = false;
			this.ExportAction.ID = "ExportAction";
			this.ExportAction.ImageIndex = 113;
			this.ExportAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ExportAction.Text = "Export File";
			this.ExportAction.ToolTipText = "Export File";
			this.ExportAction.Execute += new System.EventHandler(this.ExportActionExecute);
			// 
			// toolStripStatusLabel1
			// 
			this.ActionList.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "'Last changed'";
			// 
			// toolStripStatusLabel2
			// 
			this.ActionList.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(156, 19);
			this.toolStripStatusLabel2.Spring = true;
			// 
			// toolStripStatusLabel3
			// 
			this.ActionList.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(156, 19);
			this.toolStripStatusLabel3.Spring = true;
			// 
			// ListTabSheet
			// 
			this.ActionList.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.BackColor = System.Drawing.SystemColors.Control;
			this.ListTabSheet.Controls.Add(this.VDataExportNLListFrame);
			this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(406, 258);
			this.ListTabSheet.TabIndex = 0;
			// 
			// VDataExportNLListFrame
			// 
			this.VDataExportNLListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VDataExportNLListFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VDataExportNLListFrame.Location = new System.Drawing.Point(0, 0);
			this.VDataExportNLListFrame.Name = "VDataExportNLListFrame";
			this.VDataExportNLListFrame.Size = new System.Drawing.Size(406, 258);
			this.VDataExportNLListFrame.TabIndex = 0;
			// 
			// DetailTabSheet
			// 
			this.ActionList.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.BackColor = System.Drawing.SystemColors.Control;
			this.DetailTabSheet.Controls.Add(this.VDataExportNLDetailFrame);
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(406, 258);
			this.DetailTabSheet.TabIndex = 1;
			// 
			// VDataExportNLDetailFrame
			// 
			this.VDataExportNLDetailFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VDataExportNLDetailFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VDataExportNLDetailFrame.Location = new System.Drawing.Point(0, 0);
			this.VDataExportNLDetailFrame.Name = "VDataExportNLDetailFrame";
			this.VDataExportNLDetailFrame.Size = new System.Drawing.Size(406, 258);
			this.VDataExportNLDetailFrame.TabIndex = 0;
			// 
			// BoStatusBar
			// 
			this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2,
				this.toolStripStatusLabel3});
			this.BoStatusBar.Location = new System.Drawing.Point(0, 310);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(414, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			// 
			// VPageControlWithoutTabs
			// 
			this.VPageControlWithoutTabs.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs.ActivePageIndex = 0;
			this.VPageControlWithoutTabs.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs.ItemSize = new System.Drawing.Size(42, 18);
			this.VPageControlWithoutTabs.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs.Multiline = true;
			this.VPageControlWithoutTabs.Name = "VPageControlWithoutTabs";
			this.VPageControlWithoutTabs.SelectedIndex = 0;
			this.VPageControlWithoutTabs.Size = new System.Drawing.Size(414, 284);
			this.VPageControlWithoutTabs.TabIndex = 1;
			this.VPageControlWithoutTabs.TabStop = false;
			// 
			// TVDataExportNLForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.VPageControlWithoutTabs);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.FormTranslator);
			this.Controls.Add(this.ClientToolBar);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.ActionList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ID = "VDataExportNLForm";
			this.Location = new System.Drawing.Point(243, 183);
			this.Name = "TVDataExportNLForm";
			this.Tag = "1000";
			this.Text = "DataExportNL";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.Load += new System.EventHandler(this.TVDataExportNLForm_Load);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList)).EndInit();
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			this.VPageControlWithoutTabs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Runs after InitializeComponent, replacing the null action bindings on the navigation and
		/// editing buttons.
		/// </summary>
		private void TVDataExportNLForm_Load(object sender, System.EventArgs e)
		{
            VarCom10.TTntActionList saTntActionList = null;
            Burkovsky.Controls.TTntAction aAction = null;


            // The first open form becomes both the MDI parent and the source of the icon and of
            // the shared actions.
            MdiParent = Application.OpenForms[0];
            Icon = Application.OpenForms[0].Icon;

            saTntActionList = null;
            // The action list that owns the main form's SaveAction is the one every following
            // binding registers on. This form's own ActionList holds only ExportAction.
            aAction = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
            if (aAction != null)
                saTntActionList = (VarCom10.TTntActionList)aAction.ActionList;

            saTntActionList.SetAction(SaveButton, NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
            saTntActionList.SetAction(BackToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
            saTntActionList.SetAction(DetailToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
            saTntActionList.SetAction(NewButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
            saTntActionList.SetAction(DeleteButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
            saTntActionList.SetAction(PrintButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
            saTntActionList.SetAction(FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
            saTntActionList.SetAction(UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
            saTntActionList.SetAction(DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
            saTntActionList.SetAction(LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
            saTntActionList.SetAction(ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }
		/// <summary>
		/// Order matters here. Both states must exist before they are cross-linked, and SetState
		/// runs last so the controller starts on a fully wired list state.
		/// </summary>
		public override void Initialize()
		{
			mDataExportNLController = new DataExportNLController(this);
			mDataExportNLListState = new DataExportNLListState(VDataExportNLListFrame, mDataExportNLController);
			mDataExportNLDetailState = new DataExportNLDetailState(VDataExportNLDetailFrame, mDataExportNLController, mDataExportNLListState);
            mDataExportNLController.AddState(mDataExportNLListState);
            mDataExportNLController.AddState(mDataExportNLDetailState);
			mDataExportNLDetailState.SetNavigator(mDataExportNLListState);
			mDataExportNLListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mDataExportNLDetailState);
			mDataExportNLDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mDataExportNLListState);
			// Page indices 0 and 1 match the order in which ListTabSheet and DetailTabSheet were
			// added to VPageControlWithoutTabs.
			mDataExportNLListState.SetPageIndex(0);
			mDataExportNLDetailState.SetPageIndex(1);
			VDataExportNLListFrame.SetState(mDataExportNLListState);
			VDataExportNLDetailFrame.SetState(mDataExportNLDetailState);
			// When company selection is off, the separator next to the combo box is removed. The
			// combo box itself is hidden later by UpdateVActions.
			if (mDataExportNLController.IsCompanySelectionEnabled() == false)
			{
				ClientToolBar.Items.Remove(ToolSeparator7);
			}
			else
			{
				mDataExportNLController.InitCompanyComboBox(FirmaComboBox);
			} 
			mDataExportNLController.SetState(mDataExportNLListState);
		}

		/// <summary>
		/// Refreshes toolbar state from the controller. The null check skips the refresh before
		/// Initialize and after FormDestroy.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mDataExportNLController != null)
			{
				FirmaComboBox.Visible = mDataExportNLController.IsCompanySelectionEnabled();
				FirmaComboBox.Enabled = mDataExportNLController.IsCompanySelectable();
				SetReload(mDataExportNLController.IsReloadable());
				SetBack(mDataExportNLController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
				SetDetail(mDataExportNLController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));
				// Next and Last both depend on IsLastItem, and Previous and First both depend on
				// IsFirstItem. At the last record, for example, Next and Last are disabled while
				// First and Previous stay enabled unless that record is also the first. Print is
				// always disabled.
				SetNext((mDataExportNLController.IsLastItem() == false));
				SetPrevious((mDataExportNLController.IsFirstItem() == false));
				SetLast((mDataExportNLController.IsLastItem() == false));
				SetFirst((mDataExportNLController.IsFirstItem() == false));
				SetSave(mDataExportNLController.IsSaveable());
				SetNew(mDataExportNLController.IsCreateable());
				SetDelete(mDataExportNLController.IsDeleteable());
				SetPrint(false);
				// While an export is running, the export action and the wait cursor keep their
				// current values. Otherwise the wait cursor is shown whenever the controller
				// reports the document as not printable.
				if(!mDataExportNLDetailState.IsExportActionInProgress())
				{
					ExportAction.Enabled = mDataExportNLController.IsPrintable();
					this.UseWaitCursor = !mDataExportNLController.IsPrintable();
				}
			}
		}
		
		/// <summary>
		/// Disposes the detail state, then the list state, then the controller. Setting the
		/// controller to null makes later UpdateVActions calls do nothing.
		/// </summary>
		private void FormDestroy(object Sender, FormClosedEventArgs e)
		{
			if (mDataExportNLDetailState != null)
				mDataExportNLDetailState.Dispose();
			if (mDataExportNLListState != null)
				mDataExportNLListState.Dispose();
			if (mDataExportNLController != null)
				mDataExportNLController.Dispose();
			mDataExportNLController = null;
		}
		
		private void FormCloseQuery(object Sender, FormClosingEventArgs e)
		{
			// The form stays open when the controller's OnClose returns false.
			e.Cancel = !mDataExportNLController.OnClose();
		}
		/// <summary>
		/// Index 0 shows the list page and index 1 shows the detail page, as set in Initialize.
		/// </summary>
		public override void SetActivePageIndex(int index)
		{
			VPageControlWithoutTabs.ActivePageIndex = index;
		}
		/// <summary>
		/// An export started from the list page first initializes the detail state, so the export
		/// always runs through that state.
		/// </summary>
		private void ExportActionExecute(System.Object Sender, System.EventArgs e)
		{
			if(!mDataExportNLDetailState.IsCurrentState())
			{
				mDataExportNLDetailState.Initialize();
			}
			mDataExportNLDetailState.ExportActionExecute();
		}

		/// <summary>
		/// Returns null before Initialize has run and after the form has closed.
		/// </summary>
		public override VarCom10.VDocumentController GetDocumentController()
		{
			return mDataExportNLController;
		}
	}
}
