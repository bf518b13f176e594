using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Picks one of the company's invoices or credit notes (for a Pura-IVA link): the list shows those whose
	/// reference holds the text of the search field; OK answers the selected one (GetSelected).
	/// </summary>
	public class TVSearchTransactionDialog : TVForm
	{
		public TVTransactionSearchListFrame VTransactionSearchListFrame1;
		public Button OkButton;
		public Button CancelButton;
		private CompanyShort mCompanyShort;
		private List<InvoiceOrCreditNoteTransaction> mTransactions = new List<InvoiceOrCreditNoteTransaction>();

		public TVSearchTransactionDialog()
		{
			VTransactionSearchListFrame1 = new TVTransactionSearchListFrame();
			OkButton = new Button();
			CancelButton = new Button();
			Panel buttons = new Panel();
			Text = "Search Invoice or Credit Note";
			ClientSize = new Size(560, 360);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			VTransactionSearchListFrame1.Dock = DockStyle.Fill;
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			OkButton.Text = "OK";
			OkButton.DialogResult = DialogResult.OK;
			OkButton.Location = new Point(380, 6);
			CancelButton.Text = "Cancel";
			CancelButton.DialogResult = DialogResult.Cancel;
			CancelButton.Location = new Point(465, 6);
			buttons.Controls.Add(OkButton);
			buttons.Controls.Add(CancelButton);
			Controls.Add(VTransactionSearchListFrame1);
			Controls.Add(buttons);
			AcceptButton = OkButton;
			base.CancelButton = CancelButton;
			VTransactionSearchListFrame1.StartButton.Click += delegate { Search(); };
			Shown += delegate { Search(); };
		}

		/// <summary>The company whose invoices and credit notes the dialog lists.</summary>
		public void SetCompanyShort(CompanyShort company)
		{
			mCompanyShort = company == null ? null : new CompanyShort(company);
		}

		/// <summary>Whether the dialog searches the document a Pura-IVA posting refers to (its title says so).</summary>
		public void SetSearchPuraIva(bool searchPuraIva)
		{
			Text = searchPuraIva ? "Search Pura IVA Invoice or Credit Note" : "Search Invoice or Credit Note";
		}

		/// <summary>Lists the company's invoices and credit notes whose reference holds the search text.</summary>
		public void Search()
		{
			string reference = VTransactionSearchListFrame1.ReferenceEdit.Text ?? "";
			mTransactions = InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransactions(mCompanyShort)
				.Where(t => ((string)t.GetReferenceNumber()).IndexOf(reference, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
			DataGridView grid = VTransactionSearchListFrame1.Grid;
			grid.Rows.Clear();
			foreach (InvoiceOrCreditNoteTransaction transaction in mTransactions)
				grid.Rows.Add((string)transaction.GetReferenceNumber(), (string)transaction.GetSequenceNumber(), transaction.GetDocumentDate().ToShortDateString(),
					transaction.GetTotal().ToDecimal().ToString("N2"), transaction.IsCreditNote() ? "Credit note" : "Invoice");
		}

		/// <summary>The listed invoices and credit notes.</summary>
		public List<InvoiceOrCreditNoteTransaction> GetTransactions()
		{
			return mTransactions;
		}

		/// <summary>Selects a listed one by its place.</summary>
		public void SetSelected(int index)
		{
			DataGridView grid = VTransactionSearchListFrame1.Grid;
			if (index >= 0 && index < grid.Rows.Count)
				grid.CurrentCell = grid.Rows[index].Cells[0];
		}

		/// <summary>The selected invoice or credit note, or null.</summary>
		public InvoiceOrCreditNoteTransaction GetSelected()
		{
			DataGridViewRow row = VTransactionSearchListFrame1.Grid.CurrentRow;
			return row == null || row.Index < 0 || row.Index >= mTransactions.Count ? null : new InvoiceOrCreditNoteTransaction(mTransactions[row.Index]);
		}
	}
}
