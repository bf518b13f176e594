using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace PComponents
{
	/// <summary>The sort order of a payroll report: by personnel number or by name.</summary>
	public class TPReportSortPanel : UserControl
	{
		public readonly RadioButton PersonnelNumberRadioButton = new RadioButton();
		public readonly RadioButton NameRadioButton = new RadioButton();

		public TPReportSortPanel()
		{
			PersonnelNumberRadioButton.Text = "Sort by personnel number";
			PersonnelNumberRadioButton.SetBounds(8, 8, 250, 20);
			PersonnelNumberRadioButton.Checked = true;
			NameRadioButton.Text = "Sort by name";
			NameRadioButton.SetBounds(8, 32, 250, 20);
			Controls.Add(PersonnelNumberRadioButton);
			Controls.Add(NameRadioButton);
		}

		/// <summary>The left edge of the panel's fields (kept for the designer).</summary>
		public int Left0 { get; set; }

		/// <summary>The width of the panel's fields (kept for the designer).</summary>
		public int Width0 { get; set; }

		/// <summary>The chosen order: "Name" or "PersonnelNumber".</summary>
		public Sortierung GetSelectedSorts()
		{
			Sortierung result = new Sortierung();
			result.SetSortierungElements(new List<SortierungElement> { new SortierungElement(NameRadioButton.Checked ? "Name" : "PersonnelNumber", false) });
			return result;
		}
	}
}
