using System;
using System.IO;

namespace BaseWrapper
{
	/// <summary>
	/// Writes byte data (e.g. a bank file) to disk.
	/// </summary>
	public static class OctetHelper
	{
		public static void SaveToFile(byte[] data, string fileName)
		{
			File.WriteAllBytes(fileName, data ?? new byte[0]);
		}
	}
}
