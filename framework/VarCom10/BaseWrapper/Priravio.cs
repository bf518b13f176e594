using System;

namespace BaseWrapper
{
	/// <summary>
	/// The session of the program: the current user is the operating system's login (there is no sign-in).
	/// </summary>
	public class Priravio
	{
		private static Priravio mInstance;
		private readonly User mUser;

		private Priravio()
		{
			mUser = new User(Environment.UserName);
		}

		/// <summary>The one session of the program.</summary>
		public static Priravio Instance()
		{
			if (mInstance == null)
				mInstance = new Priravio();
			return mInstance;
		}

		/// <summary>The login name of the current user.</summary>
		public VString GetUserID()
		{
			return new VString(mUser.ObjectID);
		}

		public User GetUser()
		{
			return mUser;
		}

		/// <summary>True while the user writes translations of the texts; this program has no translation mode.</summary>
		public bool IsWritingTranslation()
		{
			return false;
		}
	}
}
