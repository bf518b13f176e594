using System;
using System.Collections.Generic;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The result set of <see cref="GeneratePaymentOpenItem.GetGeneratePaymentOpenItems"/>. The query is complete
	/// when it is handed out, so a reader attaching to EventPutData is told at once of the items waiting, and one
	/// attaching to EventFinish that the set is finished. On a thread with a message loop the notices are posted
	/// to it, as a server's would arrive: the reader has finished its own set-up (its search running) when they
	/// come.
	/// </summary>
	public class GeneratePaymentOpenItemCallback : VarCom10.VCallback<GeneratePaymentOpenItem>
	{
		private PutDataHandler mPutData;
		private FinishHandler mFinish;
		private readonly int mTotal;

		public GeneratePaymentOpenItemCallback(IEnumerable<GeneratePaymentOpenItem> items)
		{
			AddRange(items);
			mTotal = Count;
			Finish();
		}

		private static void Deliver(Action notice)
		{
			System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
			if (context != null)
				context.Post(delegate { notice(); }, null);
			else
				notice();
		}

		public event PutDataHandler EventPutData
		{
			add
			{
				mPutData += value;
				if (value != null && Count > 0)
					Deliver(() => { if (Count > 0) value(Count); });
			}
			remove { mPutData -= value; }
		}

		public event FinishHandler EventFinish
		{
			add
			{
				mFinish += value;
				if (value != null)
					Deliver(() => value(mTotal));
			}
			remove { mFinish -= value; }
		}
	}
}
