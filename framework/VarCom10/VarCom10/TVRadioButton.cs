using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A radio button whose caption may be a separate label (VLabel), which then selects it.
	/// </summary>
	public class TVRadioButton : RadioButton
	{
		private TVLabel mVLabel;

		public TVLabel VLabel
		{
			get { return mVLabel; }
			set
			{
				if (mVLabel != null)
					mVLabel.Click -= LabelClick;
				mVLabel = value;
				if (value != null)
					value.Click += LabelClick;
			}
		}

		private void LabelClick(object sender, System.EventArgs e)
		{
			if (Enabled)
				Checked = true;
		}
	}
}
