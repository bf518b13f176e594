using System;
using System.Collections.Generic;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkDialogs
{
	/// <summary>
	/// An edit field for the advisor of a record: leaving it takes the company's advisor whose code starts with
	/// the text when there is exactly one (an empty text: none); BoChange tells of the change.
	/// </summary>
	public class TVAdvisorField : TVEditPanel
	{
		private AdvisorFilter mFilter = new AdvisorFilter();
		private Advisor mAdvisor;

		public event EventHandler BoChange;

		public TVAdvisorField()
		{
			OnPanelExit += delegate(object sender) { if (IsChanged()) Lookup(); };
			OnButtonClick += delegate(object sender) { Lookup(); };
		}

		public void SetFilter(AdvisorFilter filter)
		{
			mFilter = filter;
		}

		public void SetAdvisor(Advisor advisor)
		{
			mAdvisor = advisor;
			Text = advisor == null ? "" : advisor.Code;
		}

		/// <summary>The advisor taken (an empty one when none).</summary>
		public Advisor GetAdvisor()
		{
			return mAdvisor ?? new Advisor();
		}

		private void Lookup()
		{
			List<Advisor> advisors = Text.Trim().Length == 0 ? new List<Advisor>() : Advisor.GetAdvisors(mFilter, Text.Trim());
			Advisor advisor = advisors.Count == 1 ? advisors[0] : null;
			if (advisor == null && Text.Trim().Length != 0)
				return;
			SetAdvisor(advisor);
			if (BoChange != null)
				BoChange(this, EventArgs.Empty);
		}
	}
}
