using System;
using System.Reflection;

namespace PersonalAccWrapper
{
	/// <summary>
	/// Copies every instance field of one business object into another of the same class (the copy
	/// constructors and Assign of the personal-account objects).
	/// </summary>
	internal static class RecordCopy
	{
		public static void CopyFields(object from, object to)
		{
			if (from == null || to == null)
				return;
			for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, f.GetValue(from));
			}
		}
	}
}
