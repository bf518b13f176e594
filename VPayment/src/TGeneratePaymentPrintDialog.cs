/*
 * Shows a fixed-size dialog where the user picks a transaction date and financial year, closed by
 * OK or Cancel with the matching DialogResult. The caller shows it and then reads the choices
 * through GetFinancialYear and GetDate. Only the controller constructor translates the form's
 * texts.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace VPayment
{
	/// <summary>
	/// Zusammenfassung für GeneratePaymentPrintDialog.
	/// </summary>
	public	class TGeneratePaymentPrintDialog : VarCom10.TVForm
	{
		public  VarCom10.TVPanel VPanel1;
		 public  NomledgerComponents.TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
		 public  VarCom10.TVPanel VPanel2;
		 public  System.Windows.Forms.Button OKButton;
		 public  System.Windows.Forms.Button CancelButton;
		 public  VarCom10.TVTranslator VTranslator1;
		 public  VarCom10.TVTranslator VTranslator2;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components;
	
		private VarCom10.VDocumentController mDocumentController;
	
		public TGeneratePaymentPrintDialog(VarCom10.VDocumentController controller)
		{
			mDocumentController = controller;
			
			{
				InitializeComponent();
				VarCom10.GuiHelper.TranslateComponent(this);
			}
		}

		/// <summary>
		/// Builds the same layout but skips translation and leaves mDocumentController null.
		/// </summary>
		public TGeneratePaymentPrintDialog()
		{
			
			{
				InitializeComponent();
			}
		}
		
		public NomledgerWrapper.FinancialYear GetFinancialYear()
		{
			NomledgerWrapper.FinancialYear year = null;
			// The panel fills year by reference.
			VTransactionDateFinancialYearPanel1.GetFinancialYear(ref year);
			// The using block disposes the panel's instance, so the caller gets a separate
			// FinancialYear built from it and must dispose that one itself.
			using (year){
				return new NomledgerWrapper.FinancialYear(year);
			}
		}
		public void GetDate(ref VDate date)
		{
			// Replaces whatever the caller's reference held with a new VDate wrapping the panel's
			// date.
			date = new VDate(VTransactionDateFinancialYearPanel1.GetDate());
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// Sits in finally so base disposal still runs if components.Dispose throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TGeneratePaymentPrintDialog));
			this.VPanel1 = new VarCom10.TVPanel();
			this.VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			this.VPanel2 = new VarCom10.TVPanel();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.VTranslator2 = new VarCom10.TVTranslator();
			this.VPanel1.SuspendLayout();
			this.VPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator2)).BeginInit();
			this.SuspendLayout();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.VPanel1.Controls.Add(this.VTransactionDateFinancialYearPanel1);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel1.Location = new System.Drawing.Point(0, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(486, 94);
			this.VPanel1.TabIndex = 0;
			this.VTransactionDateFinancialYearPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.VTransactionDateFinancialYearPanel1.Left0 = 140;
			this.VTransactionDateFinancialYearPanel1.Left1 = 355;
			this.VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0, 10);
			this.VTransactionDateFinancialYearPanel1.Name = "VTransactionDateFinancialYearPanel1";
			this.VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(481, 29);
			this.VTransactionDateFinancialYearPanel1.TabIndex = 0;
			this.VTransactionDateFinancialYearPanel1.Top0 = 0;
			this.VTransactionDateFinancialYearPanel1.Top1 = 0;
			this.VTransactionDateFinancialYearPanel1.Width0 = 100;
			this.VTransactionDateFinancialYearPanel1.Width1 = 121;
			this.VPanel2.Controls.Add(this.VTranslator2);
			this.VPanel2.Controls.Add(this.OKButton);
			this.VPanel2.Controls.Add(this.CancelButton);
			this.VPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.VPanel2.Location = new System.Drawing.Point(0, 45);
			this.VPanel2.Name = "VPanel2";
			this.VPanel2.ShouldTranslate = true;
			this.VPanel2.Size = new System.Drawing.Size(486, 49);
			this.VPanel2.TabIndex = 1;
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(312, 8);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(400, 8);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 25);
			this.CancelButton.TabIndex = 1;
			this.CancelButton.Text = "Cancel";
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(40, 8);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "GeneratePaymentPrintDialog";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			this.VTranslator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator2.BackgroundImage")));
			this.VTranslator2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator2.DifferentParent = "button";
			this.VTranslator2.Location = new System.Drawing.Point(0, 0);
			this.VTranslator2.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator2.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator2.Module = "base";
			this.VTranslator2.Name = "VTranslator2";
			this.VTranslator2.ParentControl = this.VPanel2;
			this.VTranslator2.Size = new System.Drawing.Size(26, 26);
			this.VTranslator2.TabIndex = 3;
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(486, 94);
			this.Controls.Add(this.VPanel2);
			this.Controls.Add(this.VTranslator1);
			this.Controls.Add(this.VPanel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ID = "GeneratePaymentPrintDialog";
			this.Location = new System.Drawing.Point(367, 243);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TGeneratePaymentPrintDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Post";
			this.Load += new System.EventHandler(this.TGeneratePaymentPrintDialog_Load);
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			this.VPanel2.ResumeLayout(false);
			this.VPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator2)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private void TGeneratePaymentPrintDialog_Load(object sender, System.EventArgs e)
		{
			// Borrows the icon of the first form in Application.OpenForms.
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}
	}
}
