using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Sets the left and top print margins (in millimetres) of reports; they are kept per user in the
	/// settings (category "ReportMargins", one section per report file name, "" for the report types set).
	/// </summary>
	public class TReportMarginForm : TVForm
	{
		/// <summary>The settings category the margins are kept under.</summary>
		public const string SettingsCategory = "ReportMargins";

		private readonly TVNumberField mLeftField;
		private readonly TVNumberField mTopField;
		private List<TVReportType> mReportTypes = new List<TVReportType>();

		public TReportMarginForm()
		{
			Text = "Report margins";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(260, 110);
			mLeftField = AddField("Left margin (mm)", 10);
			mTopField = AddField("Top margin (mm)", 40);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(90, 75);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(175, 75);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private TVNumberField AddField(string caption, int top)
		{
			TVLabel label = new TVLabel();
			label.Text = caption;
			label.Location = new Point(10, top + 3);
			label.AutoSize = true;
			TVNumberField field = new TVNumberField();
			field.IntegerOnly = true;
			field.PositiveValuesOnly = true;
			field.Location = new Point(175, top);
			field.Width = 75;
			Controls.Add(label);
			Controls.Add(field);
			return field;
		}

		/// <summary>The reports whose margins the dialog sets.</summary>
		public void SetReportTypes(List<TVReportType> reportTypes)
		{
			mReportTypes = reportTypes ?? new List<TVReportType>();
		}

		public List<TVReportType> GetReportTypes()
		{
			return mReportTypes;
		}

		/// <summary>The section the margins of the report types are kept under.</summary>
		protected virtual string GetSection()
		{
			return "";
		}

		public int GetLeftMargin()
		{
			return GetLeftMargin(GetSection());
		}

		public int GetTopMargin()
		{
			return GetTopMargin(GetSection());
		}

		/// <summary>The left margin of a report file; a file without margins of its own takes the dialog's.</summary>
		public int GetLeftMargin(string fileName)
		{
			return ReadMargin(HasMargins(fileName) ? fileName : GetSection(), "Left");
		}

		/// <summary>The top margin of a report file; a file without margins of its own takes the dialog's.</summary>
		public int GetTopMargin(string fileName)
		{
			return ReadMargin(HasMargins(fileName) ? fileName : GetSection(), "Top");
		}

		private static bool HasMargins(string section)
		{
			return Setting.GetSettings(UserID(), SettingsCategory).Exists(s => s.GetSection() == (section ?? ""));
		}

		private static string UserID()
		{
			return (string)Priravio.Instance().GetUserID();
		}

		private static int ReadMargin(string section, string key)
		{
			foreach (Setting setting in Setting.GetSettings(UserID(), SettingsCategory))
			{
				int value;
				if (setting.GetSection() == (section ?? "") && setting.GetIdent() == key && int.TryParse(setting.GetValue(), out value))
					return value;
			}
			return 0;
		}

		/// <summary>Stores the margins of a section (the other sections stay).</summary>
		public static void SaveMargins(string section, int left, int top)
		{
			List<Setting> settings = Setting.GetSettings(UserID(), SettingsCategory);
			settings.RemoveAll(s => s.GetSection() == (section ?? ""));
			foreach (KeyValuePair<string, int> margin in new[] { new KeyValuePair<string, int>("Left", left), new KeyValuePair<string, int>("Top", top) })
			{
				Setting setting = new Setting();
				setting.SetSection(section ?? "");
				setting.SetIdent(margin.Key);
				setting.SetValue(margin.Value.ToString());
				settings.Add(setting);
			}
			Setting.Save(settings, UserID(), SettingsCategory);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			mLeftField.SetInt(GetLeftMargin());
			mTopField.SetInt(GetTopMargin());
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult == DialogResult.OK && !e.Cancel)
				SaveMargins(GetSection(), mLeftField.GetInt(), mTopField.GetInt());
		}
	}
}
