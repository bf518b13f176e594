// Stand-in for the mail component (the dialog that composes an e-mail and the connection that sends it), which can't
// be had. It does the work in small: MailDialog lets the user write the mail to ToAddress (subject and text, Send or
// Cancel), Connect opens the outbox (the folder "outbox" in the data folder) and SendMail puts the mail there as a
// plain text mail file (To, Subject and Date lines, a blank line, the text).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>Composes an e-mail to ToAddress (MailDialog) and sends it into the outbox (Connect, SendMail).</summary>
	public class TVMailer : IDisposable
	{
		private string mOutbox;

		/// <summary>The recipient the e-mail is addressed to.</summary>
		public string ToAddress { get; set; }

		public string Subject { get; set; }

		public string Text { get; set; }

		/// <summary>Lets the user write the e-mail; true: Send, false: Cancel.</summary>
		public bool MailDialog()
		{
			using (Form form = new Form())
			{
				form.Name = "TVMailForm";
				form.Text = "E-mail to " + ToAddress;
				form.ClientSize = new Size(420, 290);
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				TextBox subject = new TextBox { Name = "SubjectEdit", Text = Subject ?? "", Bounds = new Rectangle(70, 40, 340, 20) };
				TextBox text = new TextBox { Name = "TextEdit", Text = Text ?? "", Multiline = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(10, 70, 400, 170) };
				Button send = new Button { Name = "SendButton", Text = "Send", DialogResult = DialogResult.OK, Bounds = new Rectangle(250, 252, 75, 26) };
				Button cancel = new Button { Name = "CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(335, 252, 75, 26) };
				form.Controls.AddRange(new Control[] { new Label { Text = "To", Bounds = new Rectangle(10, 13, 60, 20) },
					new Label { Text = ToAddress, Bounds = new Rectangle(70, 13, 340, 20) }, new Label { Text = "Subject", Bounds = new Rectangle(10, 43, 60, 20) },
					subject, text, send, cancel });
				form.AcceptButton = send;
				form.CancelButton = cancel;
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				Subject = subject.Text;
				Text = text.Text;
				return true;
			}
		}

		/// <summary>Opens the outbox: the folder "outbox" in the data folder ($ENTERPRISE_DATA, else the user's application data).</summary>
		public void Connect()
		{
			mOutbox = OpenOutbox();
		}

		/// <summary>Puts the e-mail into the outbox as a plain text mail file.</summary>
		public void SendMail()
		{
			PutIntoOutbox(mOutbox, "mail", ".eml", "To: " + ToAddress, Subject, Text);
		}

		/// <summary>The outbox folder in the data folder, created where missing (the fax stand-in shares it).</summary>
		internal static string OpenOutbox()
		{
			string data = Environment.GetEnvironmentVariable("ENTERPRISE_DATA");
			if (string.IsNullOrEmpty(data))
				data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Enterprise");
			string outbox = Path.Combine(data, "outbox");
			Directory.CreateDirectory(outbox);
			return outbox;
		}

		/// <summary>Writes a plain text file into the outbox: the address line, Subject and Date lines, a blank line, the text.</summary>
		internal static void PutIntoOutbox(string outbox, string kind, string extension, string addressLine, string subject, string text)
		{
			if (outbox == null)
				throw new InvalidOperationException("Not connected.");
			DateTime now = DateTime.UtcNow;
			var file = new StringBuilder();
			file.AppendLine(addressLine);
			file.Append("Subject: ").AppendLine(subject);
			file.Append("Date: ").AppendLine(now.ToString("r", CultureInfo.InvariantCulture));
			file.AppendLine();
			file.AppendLine(text);
			string name = kind + "-" + now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + extension;
			File.WriteAllText(Path.Combine(outbox, name), file.ToString(), new UTF8Encoding(false));
		}

		public void Dispose()
		{
		}
	}
}
