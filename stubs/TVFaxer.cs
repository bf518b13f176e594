// Stand-in for the fax device (the modem or fax server that sends a document to a fax number), which can't be had.
// It does the work in small: Connect opens the outbox (the folder "outbox" in the data folder) and SendFax puts the
// fax there as a plain text file (Fax, Subject and Date lines, a blank line, the text), as TVMailer does with mails.
using System;

namespace VarCom10
{
	/// <summary>Sends a fax to FaxNumber into the outbox (Connect, SendFax).</summary>
	public class TVFaxer : IDisposable
	{
		private string mOutbox;

		/// <summary>The number the fax is sent to.</summary>
		public string FaxNumber { get; set; }

		public string Subject { get; set; }

		public string Text { get; set; }

		/// <summary>Opens the outbox the mail stand-in uses (the folder "outbox" in the data folder).</summary>
		public void Connect()
		{
			mOutbox = TVMailer.OpenOutbox();
		}

		/// <summary>Puts the fax into the outbox as a plain text file.</summary>
		public void SendFax()
		{
			TVMailer.PutIntoOutbox(mOutbox, "fax", ".txt", "Fax: " + FaxNumber, Subject, Text);
		}

		public void Dispose()
		{
		}
	}
}
