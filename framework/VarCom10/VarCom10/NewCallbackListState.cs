using System;
using System.Collections.Generic;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A list state that reads its objects from a callback (a result set, GetCallback) item by item
	/// (PollData) instead of GetBos; Stop ends the reading.
	/// </summary>
	public class NewCallbackListState<T, TCallback, D> : VListState<T, D> where TCallback : VCallback
	{
		protected TCallback mCallback;
		private bool mLoading;
		private bool mFinishPending;

		public NewCallbackListState()
		{
		}

		public NewCallbackListState(VDocumentController controller) : base(controller)
		{
		}

		public NewCallbackListState(VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
		}

		/// <summary>The result set the list reads.</summary>
		public virtual TCallback GetCallback()
		{
			return default(TCallback);
		}

		/// <summary>
		/// Starts the result set and reads all it holds; then selects an object and tells Finished (when the
		/// result set is complete).
		/// </summary>
		public override void Load()
		{
			T selected = GetPos(mPos);
			int oldPos = mPos;
			try
			{
				using (new VWaitCursor())
				{
					mBos = new List<T>();
					mPos = -1;
					mFinishPending = false;
					if (mGrid != null)
					{
						using (new Guard(mDocumentController))
						{
							mGrid.Empty();
						}
					}
					mCallback = GetCallback();
					if (mCallback != null)
					{
						mLoading = true;
						try
						{
							using (new Guard(mDocumentController))
							{
								PollData(mCallback.Count);
							}
						}
						finally
						{
							mLoading = false;
						}
					}
					if (SelectedBoAfterLoad() && mBos.Count > 0)
						mPos = PosAfterLoad(selected, oldPos);
					SelectGridRow();
				}
			}
			catch (VException e)
			{
				mBos = new List<T>();
				mPos = -1;
				LoadExceptionHandler(e);
			}
			if (mCallback == null || mFinishPending)
			{
				mFinishPending = false;
				Finished();
			}
		}

		/// <summary>Reads up to length items of the result set into the list and the grid.</summary>
		public virtual void PollData(int length)
		{
			if (mCallback == null)
				return;
			for (int index = 0; index < length && mCallback.HasData(); index++)
			{
				T bo = PopFront(mCallback);
				if (mBos.Count > 0 && mGrid != null)
					mGrid.AppendRow(index == length - 1);
				mBos.Add(bo);
				int keep = mPos;
				mPos = mBos.Count - 1;
				FillData();
				mPos = keep;
			}
			if (mCallback.IsFinished() && !mCallback.HasData())
				CallbackFinishedAndNoDataLeft();
		}

		/// <summary>Takes the next item of a result set as a T (converting a short object by T's constructor).</summary>
		protected T PopFront(TCallback callback)
		{
			object item = callback.PopFront();
			if (item is T)
				return (T)item;
			return (T)Activator.CreateInstance(typeof(T), item);
		}

		/// <summary>The result set is complete and read: Finished runs (once the loading is over).</summary>
		protected virtual void CallbackFinishedAndNoDataLeft()
		{
			if (mLoading)
				mFinishPending = true;
			else
				Finished();
		}

		/// <summary>Called when the result set has been read completely.</summary>
		public virtual void Finished()
		{
			mDocumentController.UpdateActions();
		}

		public override void StopCallback()
		{
			if (mCallback != null && !mCallback.IsFinished())
			{
				mCallback.Stop();
				Finished();
			}
		}

		public void StopPrintCallback()
		{
		}

		public override bool IsStopActionEnabled()
		{
			return mCallback != null && !mCallback.IsFinished();
		}
	}
}
