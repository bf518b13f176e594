using System.Windows.Forms;

namespace PForms
{
	/// <summary>Picks a state; the company foundation view keeps one but has no search of states wired.</summary>
	public class TVStateSearchForm : Form
	{
	}
}
