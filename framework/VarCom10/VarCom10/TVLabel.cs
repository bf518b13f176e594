using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A label; a click on it focuses its FocusControl, or toggles its CheckBox.
	/// </summary>
	public class TVLabel : Label
	{
		public TVLabel()
		{
		}

		public bool AutoTruncate
		{
			get { return AutoEllipsis; }
			set { AutoEllipsis = value; }
		}

		public Control FocusControl { get; set; }

		/// <summary>How the label sizes itself when AutoSize is on.</summary>
		public AutoSizeMode AutoSizeMode { get; set; }

		public CheckBox CheckBox { get; set; }

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			if (CheckBox != null && CheckBox.Enabled)
				CheckBox.Checked = !CheckBox.Checked;
			else if (FocusControl != null && FocusControl.CanFocus)
				FocusControl.Focus();
		}
	}
}
