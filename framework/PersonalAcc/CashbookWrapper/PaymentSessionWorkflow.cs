/*
 * Holds six optional workflow steps as nullable Workflow fields, each behind the same four
 * methods: Has tells whether the step is set, Get hands out a copy, Set stores a stamped value and
 * Clear unsets it. Derived session classes read and copy the fields directly, while other callers
 * go through the methods, so Get never hands out the stored object itself.
 */
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The workflow steps that payment runs and advance-payment sessions share (free for payment, bank file,
	/// remittance advice, cheques, payments posted, done), each written with user and date (see Workflow.Stamp).
	/// The fields are protected so that the sessions' field-wise copies (copy constructor, Reload) take them too.
	/// </summary>
	public abstract class PaymentSessionWorkflow : StoreRecord
	{
		protected Workflow mFreeForPayment;
		protected Workflow mBacs;
		protected Workflow mRemittanceAdvice;
		protected Workflow mCheques;
		protected Workflow mPaymentsPosted;
		protected Workflow mIsDone;

		public bool HasFreeForPayment()
		{
			return mFreeForPayment != null;
		}

		public Workflow GetFreeForPayment()
		{
			// An unset step reads as a fresh default Workflow and a set one as a copy, so changing
			// the result doesn't change the session. Use HasFreeForPayment to tell an unset step
			// from a default value.
			return mFreeForPayment == null ? new Workflow() : new Workflow(mFreeForPayment);
		}

		public void SetFreeForPayment(Workflow value)
		{
			// When the new value has the same OK state, the stored step is kept along with its
			// user and date. Every other case, including the first set, stores Workflow.Stamp of
			// the value. For example, setting OK true on a step already OK true keeps the original
			// stamp, while switching it to false stamps it anew. The other steps below follow the
			// same rule.
			mFreeForPayment = mFreeForPayment != null && value != null && mFreeForPayment.GetOK() == value.GetOK() ? mFreeForPayment : Workflow.Stamp(value);
		}

		public void ClearFreeForPayment()
		{
			// After this, HasFreeForPayment answers false and GetFreeForPayment a default
			// Workflow.
			mFreeForPayment = null;
		}

		public bool HasBacs()
		{
			return mBacs != null;
		}

		public Workflow GetBacs()
		{
			return mBacs == null ? new Workflow() : new Workflow(mBacs);
		}

		public void SetBacs(Workflow value)
		{
			mBacs = mBacs != null && value != null && mBacs.GetOK() == value.GetOK() ? mBacs : Workflow.Stamp(value);
		}

		public void ClearBacs()
		{
			mBacs = null;
		}

		public bool HasRemittanceAdvice()
		{
			return mRemittanceAdvice != null;
		}

		public Workflow GetRemittanceAdvice()
		{
			return mRemittanceAdvice == null ? new Workflow() : new Workflow(mRemittanceAdvice);
		}

		public void SetRemittanceAdvice(Workflow value)
		{
			mRemittanceAdvice = mRemittanceAdvice != null && value != null && mRemittanceAdvice.GetOK() == value.GetOK() ? mRemittanceAdvice : Workflow.Stamp(value);
		}

		public void ClearRemittanceAdvice()
		{
			mRemittanceAdvice = null;
		}

		public bool HasCheques()
		{
			return mCheques != null;
		}

		public Workflow GetCheques()
		{
			return mCheques == null ? new Workflow() : new Workflow(mCheques);
		}

		public void SetCheques(Workflow value)
		{
			mCheques = mCheques != null && value != null && mCheques.GetOK() == value.GetOK() ? mCheques : Workflow.Stamp(value);
		}

		public void ClearCheques()
		{
			mCheques = null;
		}

		public bool HasPaymentsPosted()
		{
			return mPaymentsPosted != null;
		}

		public Workflow GetPaymentsPosted()
		{
			return mPaymentsPosted == null ? new Workflow() : new Workflow(mPaymentsPosted);
		}

		public void SetPaymentsPosted(Workflow value)
		{
			mPaymentsPosted = mPaymentsPosted != null && value != null && mPaymentsPosted.GetOK() == value.GetOK() ? mPaymentsPosted : Workflow.Stamp(value);
		}

		public void ClearPaymentsPosted()
		{
			mPaymentsPosted = null;
		}

		public bool HasIsDone()
		{
			return mIsDone != null;
		}

		public Workflow GetIsDone()
		{
			return mIsDone == null ? new Workflow() : new Workflow(mIsDone);
		}

		public void SetIsDone(Workflow value)
		{
			mIsDone = mIsDone != null && value != null && mIsDone.GetOK() == value.GetOK() ? mIsDone : Workflow.Stamp(value);
		}

		public void ClearIsDone()
		{
			mIsDone = null;
		}
	}
}
