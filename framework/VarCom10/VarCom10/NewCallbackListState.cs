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

		/// <summary>Starts the result set and reads all it holds.</summary>
		public override void Load()
		{
			int oldPos = mPos;
			try
			{
				using (new VWaitCursor())
				{
					mBos = new List<T>();
					mPos = -1;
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
						using (new Guard(mDocumentController))
						{
							PollData(mCallback.Count);
						}
					}
					if (mCallback == null || mCallback.IsFinished())
						Finished();
					if (SelectedBoAfterLoad() && mBos.Count > 0)
						mPos = Math.Max(0, Math.Min(oldPos, mBos.Count - 1));
					SelectGridRow();
				}
			}
			catch (VException e)
			{
				mBos = new List<T>();
				mPos = -1;
				LoadExceptionHandler(e);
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

		protected virtual void CallbackFinishedAndNoDataLeft()
		{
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
