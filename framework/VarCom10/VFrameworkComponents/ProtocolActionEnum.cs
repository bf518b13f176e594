using System;

namespace VFrameworkComponents
{
	/// <summary>
	/// What a protocol entry records: a record was created, changed or deleted.
	/// </summary>
	public enum ProtocolActionEnum
	{
		Pa_Created,
		Pa_Changed,
		Pa_Deleted
	}
}
