using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The base of the program's forms and dialogs: a form with an ID (the name its texts are kept under).
	/// </summary>
	public class TVForm : Form
	{
		private string mId = "";

		public TVForm()
		{
		}

		/// <summary>The form's identifier.</summary>
		[DefaultValue("")]
		public string ID
		{
			get { return mId; }
			set { mId = value ?? ""; }
		}
	}
}
