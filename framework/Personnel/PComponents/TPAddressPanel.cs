/*
 * Three edits for street, postal code and city, with postal code and city sharing the second row.
 * SetPostalAddress fills them from an address and GetPostalAddress builds an address from them.
 * Any text change raises Changed, including the changes SetPostalAddress makes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using PostalAddress = PersonnelWrapper.PostalAddress;

namespace PComponents
{
	/// <summary>Edits a postal address (street, postal code, city) of a payroll record.</summary>
	public class TPAddressPanel : UserControl
	{
		public TVEdit StreetVEdit;
		public TVEdit PostalCodeVEdit;
		public TVEdit CityVEdit;

		/// <summary>Raised when a field is edited.</summary>
		public event EventHandler Changed;

		public TPAddressPanel()
		{
			StreetVEdit = new TVEdit { Location = new Point(0, 0), Size = new Size(200, 21) };
			PostalCodeVEdit = new TVEdit { Location = new Point(0, 24), Size = new Size(60, 21) };
			CityVEdit = new TVEdit { Location = new Point(64, 24), Size = new Size(136, 21) };
			foreach (TVEdit edit in new[] { StreetVEdit, PostalCodeVEdit, CityVEdit })
				edit.TextChanged += (s, e) => { if (Changed != null) Changed(this, e); };
			Controls.AddRange(new Control[] { StreetVEdit, PostalCodeVEdit, CityVEdit });
			Size = new Size(200, 48);
		}

		public void SetPostalAddress(PostalAddress address)
		{
			StreetVEdit.Text = address.GetStreet();
			PostalCodeVEdit.Text = address.GetPostalCode();
			CityVEdit.Text = address.GetCity();
		}

		/// <summary>A new address holding the fields' values.</summary>
		public void GetPostalAddress(ref PostalAddress address)
		{
			// The caller's reference is replaced, not updated, so nothing else the old address
			// held is carried over.
			address = new PostalAddress();
			address.SetStreet(StreetVEdit.Text);
			address.SetPostalCode(PostalCodeVEdit.Text);
			address.SetCity(CityVEdit.Text);
		}
	}
}
