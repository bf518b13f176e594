using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The translator of a form or frame. The program keeps the designed texts (there is one language), so a
	/// translation run changes no text; it still runs once when the form is loaded (or on Execute) and tells
	/// the form (OnStartTranslate) and the states registered with it (VState.TranslationStarted ...), as they
	/// expect. String lists registered under a name can be fetched back by that name.
	/// </summary>
	public class TVTranslator : UserControl, ISupportInitialize
	{
		private readonly Dictionary<string, TTntStringList> mStringLists = new Dictionary<string, TTntStringList>();
		private readonly List<VState> mStates = new List<VState>();
		private Form mForm;
		private bool mTranslated;

		/// <summary>Raised when a translation run starts (gets the module).</summary>
		public event StartTranslateEventHandler OnStartTranslate;

		public TVTranslator()
		{
			Visible = false;
		}

		/// <summary>The module the texts belong to.</summary>
		public string Module { get; set; }

		/// <summary>Another parent the texts are taken from (e.g. "toolbar").</summary>
		public string DifferentParent { get; set; }

		/// <summary>The control whose texts are translated.</summary>
		public Control ParentControl { get; set; }

		/// <summary>Registers a string list to translate under a name.</summary>
		public void Register(TTntStringList list, string name)
		{
			if (list != null)
				mStringLists[name ?? ""] = list;
		}

		/// <summary>The string list registered under a name, or null.</summary>
		public TTntStringList GetStringList(string name)
		{
			TTntStringList list;
			mStringLists.TryGetValue(name ?? "", out list);
			return list;
		}

		/// <summary>Registers a state to be told of translation runs.</summary>
		public void AddState(VState state)
		{
			if (state != null && !mStates.Contains(state))
				mStates.Add(state);
		}

		/// <summary>Runs a translation: the designed texts stay; the form and the states are told.</summary>
		public void Execute()
		{
			mTranslated = true;
			if (OnStartTranslate != null)
				OnStartTranslate(this, Module ?? "");
			foreach (VState state in mStates.ToArray())
			{
				state.BeforeLocaleUpdate();
				state.StartLocaleUpdate();
				state.TranslationStarted();
				state.EndLocaleUpdate();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			FindFormLater();
		}

		/// <summary>
		/// Subscribes to the Load of the form the translator ends up on; while a frame holding it is not yet on
		/// a form, waits for the topmost parent to be placed.
		/// </summary>
		private void FindFormLater()
		{
			Form form = FindForm();
			if (form == null)
			{
				Control top = this;
				while (top.Parent != null)
					top = top.Parent;
				if (top != this)
				{
					top.ParentChanged -= AncestorParentChanged;
					top.ParentChanged += AncestorParentChanged;
				}
				return;
			}
			if (form == mForm)
				return;
			if (mForm != null)
				mForm.Load -= FormLoad;
			mForm = form;
			mForm.Load += FormLoad;
		}

		private void AncestorParentChanged(object sender, EventArgs e)
		{
			((Control)sender).ParentChanged -= AncestorParentChanged;
			FindFormLater();
		}

		private void FormLoad(object sender, EventArgs e)
		{
			if (!mTranslated)
				Execute();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mForm != null)
			{
				mForm.Load -= FormLoad;
				mForm = null;
			}
			base.Dispose(disposing);
		}
	}
}
