using System.Windows.Forms;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// What the payment run's selection panels share: a range from/to in one row, for customers or suppliers, frozen
	/// while the run is free for payment (see <see cref="TVPersonalAccountSelectionPanel"/>, <see cref="TVOpenItemSelectionPanel"/>).
	/// </summary>
	public class TVRangeSelectionPanel : UserControl
	{
		private readonly TVLabel mFromLabel = new TVLabel();
		protected readonly TVEdit mFromEdit = new TVEdit();
		private readonly TVLabel mToLabel = new TVLabel();
		protected readonly TVEdit mToEdit = new TVEdit();
		private PersonalAccountTypeEnum mType;
		private bool mCorporateAccounts;

		protected TVRangeSelectionPanel(string fromLabel)
		{
			mFromLabel.Text = fromLabel;
			mFromLabel.SetBounds(8, 3, 120, 17);
			mFromEdit.SetBounds(130, 0, 120, 21);
			mToLabel.Text = "to";
			mToLabel.SetBounds(260, 3, 30, 17);
			mToEdit.SetBounds(292, 0, 120, 21);
			Controls.AddRange(new Control[] { mFromLabel, mFromEdit, mToLabel, mToEdit });
			Height = 24;
		}

		public void SetDocumentController(VDocumentController controller, PersonalAccountTypeEnum type)
		{
			mType = type;
		}

		/// <summary>Whether the corporate (association) accounts are selected instead of single accounts.</summary>
		public void SetCorporateAccounts(bool corporateAccounts)
		{
			mCorporateAccounts = corporateAccounts;
		}

		public void SetIsEditable(bool editable)
		{
			mFromEdit.ReadOnly = !editable;
			mToEdit.ReadOnly = !editable;
		}
	}
}
