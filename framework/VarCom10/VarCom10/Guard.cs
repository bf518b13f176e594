using System;

namespace VarCom10
{
	/// <summary>
	/// Keeps a document controller in update mode while it lives: change handlers ask IsInUpdate and ignore the
	/// changes made while a state fills its controls.
	/// </summary>
	public class Guard : IDisposable
	{
		private VDocumentController mController;

		public Guard(VDocumentController controller)
		{
			mController = controller;
			if (mController != null)
				mController.BeginUpdate();
		}

		public void Dispose()
		{
			if (mController != null)
			{
				mController.EndUpdate();
				mController = null;
			}
		}
	}
}
