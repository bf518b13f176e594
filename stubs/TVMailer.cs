// Stand-in for the mail component (the dialog that composes an e-mail and the connection that sends it), which can't
// be had. There is no mail system: the dialog is never shown and answers "not sent", so nothing is connected or sent.
using System;

namespace VarCom10
{
	/// <summary>Composes and sends an e-mail to ToAddress; without a mail system MailDialog answers false.</summary>
	public class TVMailer : IDisposable
	{
		/// <summary>The recipient the e-mail is addressed to.</summary>
		public string ToAddress { get; set; }

		/// <summary>Lets the user compose the e-mail; false: not composed (there is no mail system).</summary>
		public bool MailDialog()
		{
			return false;
		}

		/// <summary>Connects to the mail server (never reached: MailDialog answers false).</summary>
		public void Connect()
		{
			throw new InvalidOperationException("There is no mail system.");
		}

		/// <summary>Sends the e-mail (never reached: MailDialog answers false).</summary>
		public void SendMail()
		{
			throw new InvalidOperationException("There is no mail system.");
		}

		public void Dispose()
		{
		}
	}
}
