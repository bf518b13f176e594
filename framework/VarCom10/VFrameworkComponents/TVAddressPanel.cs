/*
 * A panel of four stacked text boxes that shows a postal address and raises OnChange when the user
 * edits it. SetPostalAddress keeps the given address and fills the boxes. GetPostalAddress builds
 * a new address from the kept one plus the boxes' texts. mFilling silences OnChange while the
 * panel fills itself.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace VFrameworkComponents
{
	/// <summary>
	/// Shows and edits a postal address: name, street, postal code and town.
	/// </summary>
	public class TVAddressPanel : UserControl
	{
		public TextBox DataNameMemo = new TextBox();
		public TextBox StreetEdit = new TextBox();
		public TextBox PostalCodeEdit = new TextBox();
		public TextBox TownEdit = new TextBox();
		private PostalAddress mAddress = new PostalAddress();
		private bool mFilling;

		public event OnAddressChangeEvent OnChange;

		public TVAddressPanel()
		{
			// Boxes go 24 pixels apart: y = 4, 28, 52, 76.
			int y = 4;
			foreach (TextBox edit in new[] { DataNameMemo, StreetEdit, PostalCodeEdit, TownEdit })
			{
				edit.Location = new System.Drawing.Point(4, y);
				edit.Width = 240;
				edit.TextChanged += EditTextChanged;
				Controls.Add(edit);
				y += 24;
			}
		}

		public int FirstX { get; set; }
		public int FirstWidth { get; set; }
		public int SecondX { get; set; }
		public int SecondWidth { get; set; }
		public bool EnablePostOfficeBox { get; set; }
		public bool VCountryRequired { get; set; }

		/// <summary>Whether the fields can be edited.</summary>
		public bool ChildrenEnabled
		{
			// Reads only the first box; the setter writes every text box alike, so that box stands
			// for all of them.
			get { return !DataNameMemo.ReadOnly; }
			set
			{
				foreach (Control control in Controls)
				{
					if (control is TextBox)
						((TextBox)control).ReadOnly = !value;
				}
			}
		}

		public void SetDocumentController(VDocumentController controller)
		{
		}

		public void SetPostalAddress(PostalAddress address)
		{
			// A null address leaves the panel holding a new empty PostalAddress.
			mAddress = address == null ? new PostalAddress() : new PostalAddress(address);
			// Set before the texts change so that the TextChanged handlers stay quiet; finally
			// clears it even if a setter throws.
			mFilling = true;
			try
			{
				DataNameMemo.Text = mAddress.Name;
				StreetEdit.Text = mAddress.Street;
				PostalCodeEdit.Text = mAddress.PostalCode;
				TownEdit.Text = mAddress.Town;
			}
			finally
			{
				mFilling = false;
			}
		}

		public PostalAddress GetPostalAddress()
		{
			// Starts from the kept address, so any field the panel does not show keeps the value
			// from SetPostalAddress.
			PostalAddress address = new PostalAddress(mAddress);
			address.Name = DataNameMemo.Text;
			address.Street = StreetEdit.Text;
			address.PostalCode = PostalCodeEdit.Text;
			address.Town = TownEdit.Text;
			return address;
		}

		private void EditTextChanged(object sender, EventArgs e)
		{
			// Only user edits reach listeners; changes made by SetPostalAddress are filtered out
			// by mFilling.
			if (!mFilling && OnChange != null)
				OnChange(this);
		}
	}
}
