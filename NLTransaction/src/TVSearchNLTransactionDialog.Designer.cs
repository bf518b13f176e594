using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using NomledgerWrapper;
using NomledgerComponents;

namespace NLTransaction
{
	/// <summary>
	/// Summary description for VSearchNLTransactionDialog.
	/// </summary>
	public partial class TVSearchNLTransactionDialog:VarCom10.TVForm
	{

		public VarCom10.TVPanel Panel1;
		public NLTransaction.TVNLTransactionSearchListFrame VTransactionSearchListFrame1;
		public VarCom10.TVPanel Panel2;
		public System.Windows.Forms.Button CancelButton;
		public System.Windows.Forms.Button OkButton;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction ReloadAction;
		public VarCom10.TVTranslator OKCancelTranslator;
		public VarCom10.TVTranslator Translator;
		VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList	BaseImageListSmall;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		VarCom10.VDocumentController mDocumentController;

		#region  Constructors, initializers and destructors
		//============================================================================ 
		public TVSearchNLTransactionDialog()
			: base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();			
		}
		// End of constructors

		//============================================================================ 
		/// <summary>
		/// Initializes state classes, those states bind controls to data, and
		/// depend on in order to work inter process communication between states,
		/// document controller is passed to state classes, in order to 
		/// allow obtaining reference to any other state in the application.
		/// </summary>
		//============================================================================ 
		public TVSearchNLTransactionDialog(VarCom10.VDocumentController controller)
			: base()
		{
			mDocumentController = controller;
			mTransactionSearchListState = null;

			//This call is required by the Windows Form Designer.
			InitializeComponent();


			
			mTransactionSearchListState = new NominalLedgerTransactionSearchListState(
				VTransactionSearchListFrame1, mDocumentController);

			VTransactionSearchListFrame1.SetState(mTransactionSearchListState);
			// The dialog has no toolbar: its search is started and stopped by the frame's own buttons.
			VTransactionSearchListFrame1.StartStopVPanel.Visible = true;
			
			mDocumentController.AddState(mTransactionSearchListState);
			if (mTransactionSearchListState != null)
				mTransactionSearchListState.Initialize();
			
		}// End of constructors
		#endregion // Constructors, initializers and destructors


		#region  Public access methods 		
		/// <summary>
		/// returns selected transaction object
		/// </summary>
		/// <returns>Transaction</returns>
		//============================================================================ 
		public NominalLedgerTransaction GetSelected()
		//============================================================================ 
		{
			try
			{
				return mTransactionSearchListState.GetSelected();
			}
			catch(BaseWrapper.InternalException)
			{
				return null;
			}
		}

		#endregion // Public access methods

		//============================================================================ 
		public void SetReferenceNumber(VString referenceNumber)
		//============================================================================ 
		{
			if (mTransactionSearchListState != null)
				mTransactionSearchListState.SetReferenceNumber(referenceNumber);
		}


		//============================================================================ 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if disposing, false otherwise. It is false if called from finalizer</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		//============================================================================ 
		{
			if (disposing)
			{
				try
				{
					// Release all the memory here
					// Release the managed resources you added in this derived class here

					if (mTransactionSearchListState != null)
						mTransactionSearchListState.Dispose();
					
					

					//Release the controls which are protected members of the base form
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// Release the native unmanaged resources here. Some implementations require this statement at the end of the method 
					base.Dispose(disposing);
				}
			}else{
				base.Dispose(disposing);
			}
		}//end Dispose

		#region VarCom Generated Code - do not modify
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSearchNLTransactionDialog));
			this.Panel1 = new VarCom10.TVPanel();
			this.VTransactionSearchListFrame1 = new NLTransaction.TVNLTransactionSearchListFrame();
			this.Panel2 = new VarCom10.TVPanel();
			this.OKCancelTranslator = new VarCom10.TVTranslator();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ReloadAction = new Burkovsky.Controls.TTntAction();
			this.Translator = new VarCom10.TVTranslator();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.ActionList1.SetAction(this.Panel1, null);
			this.Panel1.Controls.Add(this.VTransactionSearchListFrame1);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(832, 524);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			// 
			// VTransactionSearchListFrame1
			// 
			this.VTransactionSearchListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransactionSearchListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionSearchListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VTransactionSearchListFrame1.Name = "VTransactionSearchListFrame1";
			this.VTransactionSearchListFrame1.Size = new System.Drawing.Size(832, 524);
			this.VTransactionSearchListFrame1.TabIndex = 1;
			// 
			// Panel2
			// 
			this.ActionList1.SetAction(this.Panel2, null);
			this.Panel2.Controls.Add(this.OKCancelTranslator);
			this.Panel2.Controls.Add(this.CancelButton);
			this.Panel2.Controls.Add(this.OkButton);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 524);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(832, 41);
			this.Panel2.TabIndex = 1;
			this.Panel2.Text = null;
			// 
			// OKCancelTranslator
			// 
			this.OKCancelTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OKCancelTranslator.BackgroundImage")));
			this.OKCancelTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.OKCancelTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OKCancelTranslator.DifferentParent = "button";
			this.OKCancelTranslator.Location = new System.Drawing.Point(0, 0);
			this.OKCancelTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.Module = "base";
			this.OKCancelTranslator.Name = "OKCancelTranslator";
			this.OKCancelTranslator.ParentControl = this.Panel2;
			this.OKCancelTranslator.Size = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.TabIndex = 3;
			// 
			// CancelButton
			// 
			this.ActionList1.SetAction(this.CancelButton, null);
			this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(745, 10);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 25);
			this.CancelButton.TabIndex = 1;
			this.CancelButton.Text = "Cancel";
			// 
			// OkButton
			// 
			this.ActionList1.SetAction(this.OkButton, null);
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(664, 10);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(280, 384);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
			// 
			// ReloadAction
			// 
			this.ReloadAction.Category = "";
			this.ReloadAction.Checked = false;
			this.ReloadAction.ID = "";
			this.ReloadAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReloadAction.Text = "Reload";
			this.ReloadAction.ToolTipText = "";
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(80, 281);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "transactionsearch";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 4;
			// 
			// TVSearchNLTransactionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(832, 565);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VSearchNLTransactionDialog";
			this.Location = new System.Drawing.Point(192, 107);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TVSearchNLTransactionDialog";
			this.ShowInTaskbar = false;
			this.Text = "NominalLedgerTransaction";
			this.Load += new System.EventHandler(this.TVSearchNLTransactionDialog_Load);
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
		private void TVSearchNLTransactionDialog_Load(object sender, EventArgs e)
			{
			this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
			}
	}//end classTVSearchNLTransactionDialog
}//end namespace NLTransaction
