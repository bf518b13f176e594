using System;
using VarCom10;

namespace VFrameworkComponents
{
	/// <summary>
	/// The protocol entries of one record (of every record of a class for an empty oid), oldest first.
	/// </summary>
	public class ProtocolEntryCallback : VCallback<ProtocolEntry>
	{
		public ProtocolEntryCallback(string objectClass, string oidObject)
		{
			AddRange(ProtocolEntry.GetProtocolEntries(objectClass, oidObject));
			Finish();
		}
	}
}
