using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents
{
	/// <summary>
	/// The document type of a transaction (a combo box of the company's document types) and, where the
	/// jurisdiction keeps tax registers, the tax register it belongs to. Left0/Width0 place the document type,
	/// Left1/Width1 the tax register.
	/// </summary>
	public class TVTaxRegisterAndDocumentTypePanel : TVPanel
	{
		public TVLabel DocumentTypeLabel;
		public TVComboBox DocumentTypeComboBox;
		public TVLabel TaxRegisterLabel;
		public TVEdit TaxRegisterEdit;
		private CompanyShort mCompanyShort;
		private DocumentCategoryEnum mDocumentCategory = DocumentCategoryEnum.DC_UNDEFINED;
		private List<DocumentType> mDocumentTypes = new List<DocumentType>();
		private bool mFilling;
		private bool mDocumentTypeChanged;

		/// <summary>The user changed the document type or the tax register.</summary>
		public event EventHandler OnChange;
		/// <summary>The user left the document type.</summary>
		public event EventHandler VOnDocumentTypeExit;

		public TVTaxRegisterAndDocumentTypePanel()
		{
			DocumentTypeLabel = new TVLabel();
			DocumentTypeComboBox = new TVComboBox();
			TaxRegisterLabel = new TVLabel();
			TaxRegisterEdit = new TVEdit();
			DocumentTypeLabel.Text = "Document Type";
			DocumentTypeLabel.AutoSize = true;
			DocumentTypeLabel.Location = new Point(0, 3);
			TaxRegisterLabel.Text = "Tax Register";
			TaxRegisterLabel.AutoSize = true;
			DocumentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			DocumentTypeComboBox.Name = "DocumentTypeComboBox";
			Controls.Add(DocumentTypeLabel);
			Controls.Add(DocumentTypeComboBox);
			Controls.Add(TaxRegisterLabel);
			Controls.Add(TaxRegisterEdit);
			Left0 = 120;
			Left1 = 380;
			Width0 = 120;
			Width1 = 120;
			DocumentTypeComboBox.SelectedIndexChanged += delegate
			{
				if (mFilling)
					return;
				mDocumentTypeChanged = true;
				if (OnChange != null)
					OnChange(this, EventArgs.Empty);
			};
			DocumentTypeComboBox.Leave += delegate
			{
				if (VOnDocumentTypeExit != null)
					VOnDocumentTypeExit(this, EventArgs.Empty);
				mDocumentTypeChanged = false;
			};
			TaxRegisterEdit.TextChanged += delegate { if (!mFilling && OnChange != null) OnChange(this, EventArgs.Empty); };
		}

		public int Left0
		{
			get { return DocumentTypeComboBox.Left; }
			set { DocumentTypeComboBox.Left = value; }
		}

		public int Width0
		{
			get { return DocumentTypeComboBox.Width; }
			set { DocumentTypeComboBox.Width = value; }
		}

		public int Left1
		{
			get { return TaxRegisterEdit.Left; }
			set { TaxRegisterEdit.Left = value; TaxRegisterLabel.Left = Math.Max(0, value - 100); TaxRegisterLabel.Top = 3; }
		}

		public int Width1
		{
			get { return TaxRegisterEdit.Width; }
			set { TaxRegisterEdit.Width = value; }
		}

		public void SetCompanyShort(CompanyShort company)
		{
			mCompanyShort = company == null ? null : new CompanyShort(company);
			Reload();
		}

		/// <summary>The area the document types number documents for.</summary>
		public void SetDocumentCategory(DocumentCategoryEnum category)
		{
			mDocumentCategory = category;
		}

		/// <summary>Hides the tax register where the jurisdiction keeps none.</summary>
		public void SetWithoutTaxRegister(bool withoutTaxRegister)
		{
			TaxRegisterLabel.Visible = !withoutTaxRegister;
			TaxRegisterEdit.Visible = !withoutTaxRegister;
		}

		/// <summary>Reads the company's document types again, keeping the selected one.</summary>
		public void Reload()
		{
			DocumentType selected = null;
			GetDocumentType(ref selected);
			mDocumentTypes = mCompanyShort == null ? new List<DocumentType>() : DocumentType.GetDocumentTypes(new ObjectID(mCompanyShort.ObjectID));
			mFilling = true;
			try
			{
				DocumentTypeComboBox.Items.Clear();
				DocumentTypeComboBox.Items.Add("");
				foreach (DocumentType documentType in mDocumentTypes)
					DocumentTypeComboBox.Items.Add(documentType.GetCode() + " " + documentType.GetDescription());
				DocumentTypeComboBox.SelectedIndex = selected == null ? 0 : mDocumentTypes.FindIndex(d => d.GetStoreOid() == selected.GetStoreOid()) + 1;
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>Hands out a copy of the selected document type (a new, empty one when none is selected).</summary>
		public void GetDocumentType(ref DocumentType documentType)
		{
			int index = DocumentTypeComboBox.SelectedIndex - 1;
			documentType = index >= 0 && index < mDocumentTypes.Count ? new DocumentType(mDocumentTypes[index]) : new DocumentType();
		}

		/// <summary>Selects the document type (none for an empty or unknown one) without raising OnChange.</summary>
		public void SetDocumentType(DocumentType documentType)
		{
			mFilling = true;
			try
			{
				DocumentTypeComboBox.SelectedIndex = documentType == null ? 0 : mDocumentTypes.FindIndex(d => d.GetStoreOid() == documentType.GetStoreOid()) + 1;
				mDocumentTypeChanged = false;
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>True when the user chose another document type since it was set or last left.</summary>
		public bool IsDocumentTypeChanged()
		{
			return mDocumentTypeChanged;
		}

		public ObjectID GetOidTaxRegister()
		{
			return new ObjectID(TaxRegisterEdit.Visible ? TaxRegisterEdit.Text : "");
		}

		public void SetOidTaxRegister(ObjectID oidTaxRegister)
		{
			mFilling = true;
			try
			{
				TaxRegisterEdit.Text = oidTaxRegister == null ? "" : oidTaxRegister.ToString();
			}
			finally
			{
				mFilling = false;
			}
		}
	}
}
