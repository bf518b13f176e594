using System;

namespace BaseWrapper
{
	/// <summary>
	/// A user of the program, known by the operating system's login name (which is also its oid).
	/// </summary>
	public class User
	{
		private readonly string mLogin;

		public User(string login)
		{
			mLogin = login ?? "";
		}

		public string ObjectID
		{
			get { return mLogin; }
		}

		public string Name
		{
			get { return mLogin; }
		}
	}
}
