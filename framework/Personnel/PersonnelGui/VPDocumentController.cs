using System;
using PForms;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>
	/// The document controller of a payroll view: adds the form that asks which history of a record to show.
	/// </summary>
	public class VPDocumentController : VDocumentController
	{
		private TVEffectiveSelectForm mEffectiveSelectForm;

		public VPDocumentController(TVDocument document)
			: base(document)
		{
		}

		public TVEffectiveSelectForm GetEffectiveSelectForm()
		{
			if (mEffectiveSelectForm == null)
				mEffectiveSelectForm = new TVEffectiveSelectForm();
			return mEffectiveSelectForm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mEffectiveSelectForm != null)
				mEffectiveSelectForm.Dispose();
			base.Dispose(disposing);
		}
	}
}
