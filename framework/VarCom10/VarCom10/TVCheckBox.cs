using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A check box whose caption may be a separate label (VLabel), which then toggles it.
	/// </summary>
	public class TVCheckBox : CheckBox
	{
		private TVLabel mVLabel;

		public TVCheckBox()
		{
		}

		public TVLabel VLabel
		{
			get { return mVLabel; }
			set
			{
				mVLabel = value;
				if (value != null)
					value.CheckBox = this;
			}
		}
	}
}
