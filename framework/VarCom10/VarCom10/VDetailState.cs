using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A detail page: shows the object its data source (the list state) has selected, copies the edited values
	/// back into it on Save (RetrieveData) and commits it through the list state (its SaveImpl). New, Delete
	/// and First/Previous/Next/Last act on the list state and show its new selection.
	/// </summary>
	public class VDetailState<T, D> : VState
	{
		protected T mBo;
		protected D mData;
		protected DataSource<T, D> mDataSource;

		public VDetailState()
		{
		}

		public VDetailState(VDocumentController controller, DataSource<T, D> dataSource) : base(controller)
		{
			mDataSource = dataSource;
		}

		/// <summary>The object the page shows.</summary>
		public T GetBo()
		{
			return mBo;
		}

		/// <summary>The state that owns the objects: the navigator, else the data source when it is a state.</summary>
		protected VState GetListState()
		{
			return mNavigator ?? mDataSource as VState;
		}

		/// <summary>
		/// Back from a child page (left without a question, see VDocumentController.SetState) the page keeps the
		/// user's unsaved change of the same object: answers true when it does, with the status bar and the
		/// actions brought up to date, so Initialize has nothing more to do.
		/// </summary>
		protected bool KeepChangeOnReturn()
		{
			if (!mChanged || mBo == null || mDataSource == null || !ReferenceEquals(mBo, mDataSource.GetSelected()))
				return false;
			if (ShouldSetBoInterface())
				mDocumentController.SetBoInterface(mBo);
			mDocumentController.UpdateActions();
			return true;
		}

		/// <summary>Takes the data source's selected object and shows it (a page back from a child page keeps its change).</summary>
		public override void Initialize()
		{
			if (KeepChangeOnReturn())
				return;
			mBo = mDataSource != null ? mDataSource.GetSelected() : default(T);
			mData = mDataSource != null ? mDataSource.GetSelectedData() : default(D);
			mChanged = false;
			if (mBo != null)
			{
				using (new Guard(mDocumentController))
				{
					EnableView(true);
					FillData();
				}
				mChanged = IsNew();
			}
			else
				DisableView();
			if (ShouldSetBoInterface())
			{
				if (mBo != null)
					mDocumentController.SetBoInterface(mBo);
				else
					mDocumentController.SetBoInterface(new EmptyBoInterface());
			}
			mDocumentController.UpdateActions();
		}

		public override bool IsValid()
		{
			return mBo != null;
		}

		/// <summary>Forgets the shown object.</summary>
		public virtual void ClearBo()
		{
			mBo = default(T);
			mChanged = false;
		}

		/// <summary>True while the shown object is not stored yet.</summary>
		public virtual bool IsNew()
		{
			return BoHelper.IsNew(mBo);
		}

		/// <summary>The message shown when a required field is empty.</summary>
		public const string RequiredFieldText = "Please fill in all required fields.";

		/// <summary>Saves after checking that every required field of the page is filled.</summary>
		public override void DoSave()
		{
			TVTranslator translator = GetTranslator();
			Control missing = translator != null ? FindMissingRequired(translator.ParentControl) : null;
			if (missing != null)
			{
				if (missing.CanFocus)
					missing.Focus();
				throw new VException("VarCom10", RequiredFieldText, 1);
			}
			base.DoSave();
		}

		/// <summary>The first enabled, visible field that is required and empty, or null.</summary>
		private static Control FindMissingRequired(Control parent)
		{
			if (parent == null)
				return null;
			foreach (Control control in parent.Controls)
			{
				if (!control.Visible || !control.Enabled)
					continue;
				bool missing = (control is TVEdit && ((TVEdit)control).IsRequiredMissing())
					|| (control is TVMemo && ((TVMemo)control).IsRequiredMissing())
					|| (control is TVDateField && ((TVDateField)control).IsRequiredMissing())
					|| (control is TVComboBox && ((TVComboBox)control).IsRequiredMissing())
					|| (control is TVEditPanel && ((TVEditPanel)control).IsRequiredMissing());
				if (missing)
					return control;
				if (!(control is TVEditPanel))
				{
					Control inner = FindMissingRequired(control);
					if (inner != null)
						return inner;
				}
			}
			return null;
		}

		/// <summary>Commits the object through the list state.</summary>
		public override void SaveImpl()
		{
			VState list = GetListState();
			if (list != null)
				list.SaveImpl();
			else
				BoHelper.Commit(mBo);
		}

		/// <summary>After a save the page and the list's row show the object as stored.</summary>
		protected override void AfterSave()
		{
			using (new Guard(mDocumentController))
			{
				VState list = GetListState();
				if (list != null && list.IsValid())
					list.FillData();
				FillData();
			}
			if (mBo != null && ShouldSetBoInterface())
				mDocumentController.SetBoInterface(mBo);
		}

		/// <summary>The changes were dropped: the list state drops them too (a new object leaves it).</summary>
		public override void NotSaved()
		{
			base.NotSaved();
			VState list = GetListState();
			if (list != null)
				list.NotSaved();
		}

		public override bool IsCreateable()
		{
			VState list = GetListState();
			return list != null && list.IsCreateable();
		}

		public override bool IsDeleteable()
		{
			VState list = GetListState();
			return mBo != null && list != null && list.IsDeleteable();
		}

		public override bool IsReloadable()
		{
			return mBo != null && !IsNew();
		}

		/// <summary>New: asks about unsaved changes, has the list state add an object and shows it.</summary>
		public override void Create()
		{
			if (!CheckChanges())
				return;
			VState list = GetListState();
			if (list == null)
				return;
			list.DoCreate();
			Initialize();
		}

		/// <summary>Delete: the list state asks and deletes; then the page goes back to the list.</summary>
		public override void Delete()
		{
			VState list = GetListState();
			if (list == null || mBo == null)
				return;
			T bo = mBo;
			list.Delete();
			if (mDataSource != null && !ReferenceEquals(mDataSource.GetSelected(), bo))
			{
				mChanged = false;
				VState previous = GetState(StateNavigation.PREVIOUS_STATE);
				if (previous != null)
					mDocumentController.SetState(previous);
				else
					Initialize();
			}
		}

		public override void ReloadImpl()
		{
			VState list = GetListState();
			if (list != null)
				list.ReloadImpl();
			Initialize();
		}

		private void Move(System.Action move)
		{
			if (!CheckChanges())
				return;
			VState list = GetListState();
			if (list == null)
				return;
			move();
			Initialize();
		}

		public override void FirstItem()
		{
			Move(delegate { GetListState().FirstItem(); });
		}

		public override void PreviousItem()
		{
			Move(delegate { GetListState().PreviousItem(); });
		}

		public override void NextItem()
		{
			Move(delegate { GetListState().NextItem(); });
		}

		public override void LastItem()
		{
			Move(delegate { GetListState().LastItem(); });
		}

		public override bool IsFirstItem()
		{
			VState list = GetListState();
			return list == null || list.IsFirstItem();
		}

		public override bool IsLastItem()
		{
			VState list = GetListState();
			return list == null || list.IsLastItem();
		}
	}
}
