/*
 * Chooses one allocation open item from a list the caller hands in. ShowOpenItems first looks for
 * an exact reference match; otherwise it fills the list box and shows the form modally. The choice
 * is held in mSelected until the next ShowOpenItems call, and GetSelectedOpenItem reads it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Lets the user pick one of the open items that can still be added to an allocation; a typed reference
	/// that names exactly one is taken without showing the dialog unless it must be shown.
	/// </summary>
	public class TVSelectInvoiceAllocationOpenItemForm : VarCom10.TVForm
	{
		public ListBox OpenItemListBox = new ListBox();
		public Button OKButton = new Button();
		public Button CancelDialogButton = new Button();
		/// <summary>
		/// Holds the listed items in list-box order, so a list-box index picks the same item here.
		/// </summary>
		private List<InvoiceAllocationOpenItem> mShown = new List<InvoiceAllocationOpenItem>();
		private InvoiceAllocationOpenItem mSelected;

		public TVSelectInvoiceAllocationOpenItemForm(VarCom10.VDocumentController controller)
		{
			Text = "Select open item";
			ClientSize = new System.Drawing.Size(420, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			OpenItemListBox.Location = new System.Drawing.Point(8, 8);
			OpenItemListBox.Size = new System.Drawing.Size(404, 210);
			// Setting DialogResult on a modal form closes it, so a double click acts like OK.
			OpenItemListBox.DoubleClick += (s, e) => DialogResult = DialogResult.OK;
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(256, 226);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.Location = new System.Drawing.Point(337, 226);
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			Controls.AddRange(new Control[] { OpenItemListBox, OKButton, CancelDialogButton });
		}

		/// <summary>Picks one of the items; those whose reference starts with the typed text are listed.</summary>
		public DialogResult ShowOpenItems(List<InvoiceAllocationOpenItem> items, string reference, bool mustShow)
		{
			// Cleared first so that a cancelled call never leaves the previous choice readable.
			mSelected = null;
			string text = (reference ?? "").Trim();
			// The match ignores case and surrounding blanks. With items R1 and R10, typing "r1 "
			// matches only R1, which is taken without showing the form. Typing "R" matches
			// neither, so both are listed.
			List<InvoiceAllocationOpenItem> exact = items.FindAll(i => string.Equals(i.GetReferenceNumber(), text, StringComparison.OrdinalIgnoreCase));
			if (!mustShow && exact.Count == 1)
			{
				mSelected = exact[0];
				return DialogResult.OK;
			}
			mShown = items.FindAll(i => ((string)i.GetReferenceNumber()).StartsWith(text, StringComparison.OrdinalIgnoreCase));
			// When no reference starts with the text, every item is listed instead of an empty
			// box.
			if (mShown.Count == 0)
				mShown = new List<InvoiceAllocationOpenItem>(items);
			OpenItemListBox.Items.Clear();
			foreach (InvoiceAllocationOpenItem item in mShown)
				OpenItemListBox.Items.Add(item.GetReferenceNumber() + "  " + item.GetDocumentDate() + "  " + item.GetForeignOpenAmount() + " " + item.GetOriginalCurrencyCode());
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK && OpenItemListBox.SelectedIndex >= 0)
				mSelected = mShown[OpenItemListBox.SelectedIndex];
			// OK with no row selected is returned as Cancel, so OK always comes with a non-null
			// selection.
			return mSelected == null ? DialogResult.Cancel : result;
		}

		public InvoiceAllocationOpenItem GetSelectedOpenItem()
		{
			return mSelected;
		}
	}
}
