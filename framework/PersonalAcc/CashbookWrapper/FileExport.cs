using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// A bank file written by <see cref="PaymentFileExport"/>: its proposed file name and its bytes.
	/// </summary>
	public class FileExport : IDisposable
	{
		private readonly string mFileName;
		private readonly byte[] mData;

		public FileExport(string fileName, byte[] data)
		{
			mFileName = fileName;
			mData = data;
		}

		public VString GetFileName()
		{
			return new VString(mFileName);
		}

		public byte[] GetData()
		{
			return mData;
		}

		public void Dispose()
		{
		}
	}
}
