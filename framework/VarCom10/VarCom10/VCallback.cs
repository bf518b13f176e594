using System.Collections.Generic;

namespace VarCom10
{
	/// <summary>
	/// A result set that a callback list state reads item by item: the query fills it (Add) and marks it
	/// finished; the state pops the items off the front until it is drained, or stops it.
	/// </summary>
	public abstract class VCallback
	{
		private readonly Queue<object> mItems = new Queue<object>();
		private bool mFinished;
		private bool mStopped;

		protected VCallback()
		{
		}

		/// <summary>The items not yet popped.</summary>
		public int Count
		{
			get { return mItems.Count; }
		}

		protected void AddItem(object item)
		{
			if (!mStopped)
				mItems.Enqueue(item);
		}

		/// <summary>Marks the result set complete: no more items will come.</summary>
		public void Finish()
		{
			mFinished = true;
		}

		/// <summary>True when no more items will come (the query completed or was stopped).</summary>
		public bool IsFinished()
		{
			return mFinished || mStopped;
		}

		public bool IsStopped()
		{
			return mStopped;
		}

		/// <summary>True while items are waiting to be popped.</summary>
		public bool HasData()
		{
			return mItems.Count > 0;
		}

		/// <summary>Takes the first waiting item.</summary>
		public object PopFront()
		{
			return mItems.Dequeue();
		}

		/// <summary>Stops the result set: the waiting items are dropped.</summary>
		public void Stop()
		{
			mStopped = true;
			mItems.Clear();
		}

		/// <summary>Ends the reading (the same as Stop).</summary>
		public void finished()
		{
			Stop();
		}
	}
}
