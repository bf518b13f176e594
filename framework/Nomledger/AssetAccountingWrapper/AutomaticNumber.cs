using System;
using BaseWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// The automatic asset number range of an asset accounting setup: prefix, number of digits (with or without
	/// leading zeros), start, end (0 = open), increment and the last number given out. Kept inside its setup.
	/// </summary>
	public class AutomaticNumber : StoreRecord, IDisposable
	{
		private string mPrefix = "";
		private short mNumOfDigits;
		private bool mLeadingZeros;
		private decimal mStartNumber;
		private decimal mToNumber;
		private decimal mIncrement;
		private decimal mLastNumber;

		public AutomaticNumber()
		{
		}

		public AutomaticNumber(AutomaticNumber other)
		{
			mPrefix = other.mPrefix;
			mNumOfDigits = other.mNumOfDigits;
			mLeadingZeros = other.mLeadingZeros;
			mStartNumber = other.mStartNumber;
			mToNumber = other.mToNumber;
			mIncrement = other.mIncrement;
			mLastNumber = other.mLastNumber;
		}

		public string Prefix
		{
			get { return mPrefix; }
			set { mPrefix = value ?? ""; }
		}

		public short NumOfDigits
		{
			get { return mNumOfDigits; }
			set { mNumOfDigits = value; }
		}

		public bool LeadingZeros
		{
			get { return mLeadingZeros; }
			set { mLeadingZeros = value; }
		}

		public decimal StartNumber
		{
			get { return mStartNumber; }
			set { mStartNumber = value; }
		}

		/// <summary>The last number of the range; 0 leaves the range open.</summary>
		public decimal ToNumber
		{
			get { return mToNumber; }
			set { mToNumber = value; }
		}

		public decimal Increment
		{
			get { return mIncrement; }
			set { mIncrement = value; }
		}

		/// <summary>The number given out last; 0 when none was given out yet.</summary>
		public decimal LastNumber
		{
			get { return mLastNumber; }
			set { mLastNumber = value; }
		}

		/// <summary>Throws a VException when the range breaks a rule (prefix and digits at most 15 characters, start and increment at least 1, end 0 or above the start).</summary>
		public void Check()
		{
			if (mNumOfDigits < 1 || mPrefix.Length + mNumOfDigits > 15)
				throw new VException("AssetaccountingSetup", "Prefix and digits of the asset number must take 1 to 15 characters.", 20);
			if (mStartNumber < 1 || mIncrement < 1)
				throw new VException("AssetaccountingSetup", "Start number and increment must be at least 1.", 21);
			if (mToNumber != 0 && mToNumber <= mStartNumber)
				throw new VException("AssetaccountingSetup", "The to-number must be greater than the start number or zero.", 22);
			if (mStartNumber.ToString("0").Length > mNumOfDigits || mToNumber.ToString("0").Length > mNumOfDigits)
				throw new VException("AssetaccountingSetup", "The numbers of the range must fit into the number of digits.", 23);
		}

		public void Dispose()
		{
		}
	}
}
