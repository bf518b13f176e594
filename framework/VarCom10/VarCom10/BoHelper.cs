using System.Reflection;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// What the state bases do with a business object they know only as T: ask whether it is new and its key, commit it
	/// and delete it, through the object's own IsNew/GetObjectID/Commit/Delete methods (the store's when it has none).
	/// </summary>
	internal static class BoHelper
	{
		public static bool IsNew(object bo)
		{
			if (bo == null)
				return false;
			MethodInfo method = bo.GetType().GetMethod("IsNew", BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
			if (method != null && method.ReturnType == typeof(bool))
				return (bool)Invoke(method, bo);
			StoreRecord record = bo as StoreRecord;
			return record != null && !record.IsStored();
		}

		/// <summary>The object's key: the store's oid, else what its GetObjectID says ("" while it is new or has none).</summary>
		public static string GetOid(object bo)
		{
			if (bo is StoreRecord)
				return ((StoreRecord)bo).GetStoreOid();
			MethodInfo method = bo == null ? null : bo.GetType().GetMethod("GetObjectID", BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
			object oid = method == null ? null : Invoke(method, bo);
			return oid == null ? "" : oid.ToString();
		}

		public static void Commit(object bo)
		{
			if (!Call(bo, "Commit") && bo is StoreRecord)
				ObjectStore.Commit((StoreRecord)bo);
		}

		public static void Delete(object bo)
		{
			if (!Call(bo, "Delete") && bo is StoreRecord)
				ObjectStore.Delete((StoreRecord)bo);
		}

		private static bool Call(object bo, string name)
		{
			if (bo == null)
				return true;
			MethodInfo method = bo.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
			if (method == null)
				return false;
			Invoke(method, bo);
			return true;
		}

		/// <summary>Calls a method, letting its own exception (a VException) through.</summary>
		private static object Invoke(MethodInfo method, object bo)
		{
			try
			{
				return method.Invoke(bo, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
