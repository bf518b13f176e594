using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// One step of a payment session's workflow (free for payment, printed, file created, posted, done): whether it
	/// is done, by whom and when. The session writes the user and date when a step is set without them.
	/// </summary>
	public class Workflow : StoreRecord, IDisposable
	{
		private bool mOK;
		private string mIdent = "";
		private VDate mDate = new VDate("");

		public Workflow()
		{
		}

		public Workflow(Workflow other)
		{
			mOK = other.mOK;
			mIdent = other.mIdent;
			mDate = new VDate(other.mDate);
		}

		public bool GetOK()
		{
			return mOK;
		}

		public void SetOK(bool ok)
		{
			mOK = ok;
		}

		public VString GetIdent()
		{
			return new VString(mIdent);
		}

		public void SetIdent(VString ident)
		{
			mIdent = (object)ident == null ? "" : ident.ToString();
		}

		public VDate GetDate()
		{
			return new VDate(mDate);
		}

		public void SetDate(VDate date)
		{
			mDate = date == null ? new VDate("") : new VDate(date);
		}

		/// <summary>A copy of the step stamped with the current user and today where the caller left them empty.</summary>
		public static Workflow Stamp(Workflow step)
		{
			if (step == null)
				return null;
			Workflow stamped = new Workflow(step);
			if (stamped.mIdent.Length == 0)
				stamped.mIdent = Priravio.Instance().GetUserID().ToString();
			if (stamped.mDate.IsEmpty())
				stamped.mDate = VDate.Today();
			return stamped;
		}

		/// <summary>A done step of the current user, today.</summary>
		public static Workflow Done()
		{
			Workflow step = new Workflow();
			step.mOK = true;
			return Stamp(step);
		}

		public void Dispose()
		{
		}
	}
}
