using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VElo2Account
{
	/// <summary>
	/// The view of the report accounts to the tax authority's employee-data service: one page, the list frame
	/// with its selection and report tabs.
	/// </summary>
	public class TVElo2AccountForm : TVDocument
	{
		public TVElo2AccountListFrame VElo2AccountListFrame1;
		public Elo2AccountListState mElo2AccountListState;
		private Elo2AccountController mElo2AccountController;

		public TVElo2AccountForm()
		{
			VElo2AccountListFrame1 = new TVElo2AccountListFrame();
			VElo2AccountListFrame1.Dock = DockStyle.Fill;
			Controls.Add(VElo2AccountListFrame1);
			ClientSize = new Size(800, 600);
			Name = "TVElo2AccountForm";
			Text = "Meldekonten";
			FormClosed += FormDestroy;
		}

		/// <summary>Builds the controller and the list state and shows the list.</summary>
		public override void Initialize()
		{
			mElo2AccountController = new Elo2AccountController(this);
			mElo2AccountListState = new Elo2AccountListState(VElo2AccountListFrame1, mElo2AccountController);
			mElo2AccountController.AddState(mElo2AccountListState);
			mElo2AccountController.SetState(mElo2AccountListState);
		}

		public override VDocumentController GetDocumentController()
		{
			return mElo2AccountController;
		}

		public override void UpdateVActions()
		{
			if (mElo2AccountController != null)
			{
				SetBack(false);
				SetDetail(false);
				SetFirst(false);
				SetPrevious(false);
				SetNext(false);
				SetLast(false);
				SetNew(false);
				SetDelete(false);
				SetPrint(false);
				SetSave(mElo2AccountController.IsSaveable());
				SetReload(mElo2AccountController.IsReloadable());
			}
		}

		private void FormDestroy(object sender, FormClosedEventArgs e)
		{
			if (mElo2AccountListState != null)
				mElo2AccountListState.Dispose();
			if (mElo2AccountController != null)
			{
				mElo2AccountController.Dispose();
				mElo2AccountController = null;
			}
		}
	}
}
