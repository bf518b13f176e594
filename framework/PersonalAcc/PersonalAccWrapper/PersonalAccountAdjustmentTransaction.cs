using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A write-off adjustment: a nominal-ledger split against the personal account's control account.
	/// </summary>
	public class PersonalAccountAdjustmentTransaction : StoreRecord, IDisposable
	{
		public PersonalAccountAdjustmentTransaction()
		{
		}

		public PersonalAccountAdjustmentTransaction(PersonalAccountAdjustmentTransaction other)
		{
			RecordCopy.CopyFields(other, this);
		}

		public void Dispose()
		{
		}
	}
}
