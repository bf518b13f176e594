// Stand-in for the fax device (the modem or fax server that sends a document to a fax number), which can't be had.
// It does the work in small: Connect opens the outbox (the folder "outbox" in the data folder) and SendFax puts the
// fax there as a plain text file (Fax, Subject and Date lines, a blank line, the text), as TVMailer does with mails.
using System;
using System.Globalization;
using System.IO;
using System.Text;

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

		/// <summary>Opens the outbox: the folder "outbox" in the data folder ($ENTERPRISE_DATA, else the user's application data).</summary>
		public void Connect()
		{
			string data = Environment.GetEnvironmentVariable("ENTERPRISE_DATA");
			if (string.IsNullOrEmpty(data))
				data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Enterprise");
			mOutbox = Path.Combine(data, "outbox");
			Directory.CreateDirectory(mOutbox);
		}

		/// <summary>Puts the fax into the outbox as a plain text file.</summary>
		public void SendFax()
		{
			if (mOutbox == null)
				throw new InvalidOperationException("Not connected.");
			DateTime now = DateTime.UtcNow;
			var fax = new StringBuilder();
			fax.Append("Fax: ").AppendLine(FaxNumber);
			fax.Append("Subject: ").AppendLine(Subject);
			fax.Append("Date: ").AppendLine(now.ToString("r", CultureInfo.InvariantCulture));
			fax.AppendLine();
			fax.AppendLine(Text);
			string name = "fax-" + now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + ".txt";
			File.WriteAllText(Path.Combine(mOutbox, name), fax.ToString(), new UTF8Encoding(false));
		}

		public void Dispose()
		{
		}
	}
}
