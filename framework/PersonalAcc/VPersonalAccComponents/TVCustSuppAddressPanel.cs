/*
 * Edits the short address, name, street, postal code and town of a customer or supplier in five
 * text boxes stacked 24 pixels apart. SetPersonalAccountAddress keeps the given address and fills
 * the boxes. While it fills them, the mFilling flag holds back OnChange, so loading an address
 * does not look like a user edit. GetPersonalAccountAddress starts from the address last set and
 * writes the five box texts into it, so every other field comes from that address. The V* and
 * layout properties are only stored, and SetDocumentController and ReloadComboBoxes do nothing.
 */
using System;
using System.Windows.Forms;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// Shows and edits the address of a customer or supplier (short address, name, street, postal code, town).
	/// </summary>
	public class TVCustSuppAddressPanel : UserControl
	{
		public TextBox ShortAddressEdit = new TextBox();
		public TextBox NameEdit = new TextBox();
		public TextBox StreetEdit = new TextBox();
		public TextBox PostCodeEdit = new TextBox();
		public TextBox TownEdit = new TextBox();
		private PersonalAccountAddress mAddress = new PersonalAccountAddress();
		private bool mFilling;

		public event OnChangeEvent OnChange;

		public TVCustSuppAddressPanel()
		{
			int y = 4;
			// The order of the array sets the order from top to bottom; y runs 4, 28, 52, 76 and
			// 100.
			foreach (TextBox edit in new[] { ShortAddressEdit, NameEdit, StreetEdit, PostCodeEdit, TownEdit })
			{
				edit.Location = new System.Drawing.Point(4, y);
				edit.Width = 240;
				edit.TextChanged += EditTextChanged;
				Controls.Add(edit);
				y += 24;
			}
		}

		public int Left0 { get; set; }
		public int Left1 { get; set; }
		public int Width0 { get; set; }
		public int Width1 { get; set; }
		public bool VCountryRequired { get; set; }
		public bool VEnableCompanyNumber { get; set; }
		public bool VEnableContacts { get; set; }
		public bool VEnableDataIT { get; set; }
		public bool VEnableShortAddress { get; set; }
		public bool VEnableSupplierDataIT { get; set; }
		public bool VEnableTaxes { get; set; }
		public bool VFieldsRequired { get; set; }
		public bool VMarkAsRequired { get; set; }
		public bool VNameRequired { get; set; }
		public bool VShortAddressRequired { get; set; }
		public bool VTownRequired { get; set; }

		public void SetDocumentController(VDocumentController controller, bool withCountries)
		{
		}

		public void ReloadComboBoxes()
		{
		}

		public void SetPersonalAccountAddress(PersonalAccountAddress address)
		{
			mAddress = new PersonalAccountAddress(address);
			// Set before any text changes, because each assignment below raises TextChanged.
			mFilling = true;
			try
			{
				ShortAddressEdit.Text = mAddress.ShortAddress;
				NameEdit.Text = mAddress.Name;
				StreetEdit.Text = mAddress.Street;
				PostCodeEdit.Text = mAddress.PostCode;
				TownEdit.Text = mAddress.Town;
			}
			finally
			{
				// Cleared in a finally block, so that if a setter throws, later user edits still
				// raise OnChange.
				mFilling = false;
			}
		}

		public PersonalAccountAddress GetPersonalAccountAddress()
		{
			// Starts from the address last set, so the fields this panel does not show keep their
			// values.
			PersonalAccountAddress address = new PersonalAccountAddress(mAddress);
			address.ShortAddress = ShortAddressEdit.Text;
			address.Name = NameEdit.Text;
			address.Street = StreetEdit.Text;
			address.PostCode = PostCodeEdit.Text;
			address.Town = TownEdit.Text;
			return address;
		}

		private void EditTextChanged(object sender, EventArgs e)
		{
			// Only user edits reach subscribers; changes made while filling are ignored.
			if (!mFilling && OnChange != null)
				OnChange(this);
		}
	}
}
