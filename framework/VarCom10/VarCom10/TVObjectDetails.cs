using System;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// Opens another view by its form class name (through the main window) at an object: a click on it (or
	/// Open) opens the view with the parameter OID=..., COMPANY=... plus Parameter. The opened view may send
	/// messages back (OnReceiveMessage).
	/// </summary>
	public class TVObjectDetails : UserControl
	{
		/// <summary>A message from the opened view.</summary>
		public event MasterMessageEvent OnReceiveMessage;

		private TVDocument mOpened;

		public TVObjectDetails()
		{
			Cursor = Cursors.Hand;
		}

		public string FormClassName { get; set; }

		public string PackageName { get; set; }

		public EnumModuleType ModuleType { get; set; }

		public string ObjectID { get; set; }

		public string OIDCompany { get; set; }

		public string Parameter { get; set; }

		public string ListStateGridName { get; set; }

		public string SlaveComponentName { get; set; }

		/// <summary>Whether the opened view goes to the detail of the object.</summary>
		public bool SwitchToDetail { get; set; }

		/// <summary>Whether an open view of the class is reused.</summary>
		public bool UseExisting { get; set; }

		/// <summary>Opens the view; answers it (null when it is not in the build).</summary>
		public TVDocument Open()
		{
			if (string.IsNullOrEmpty(FormClassName) || TVDocument.ViewOpener == null)
				return null;
			string parameter = "";
			if (!string.IsNullOrEmpty(ObjectID))
				parameter += "OID=" + ObjectID + ";";
			if (!string.IsNullOrEmpty(OIDCompany))
				parameter += "COMPANY=" + OIDCompany + ";";
			if (SwitchToDetail)
				parameter += "DETAIL=1;";
			parameter += Parameter ?? "";
			mOpened = TVDocument.ViewOpener(FormClassName + (parameter.Length != 0 ? "?" + parameter : ""));
			return mOpened;
		}

		/// <summary>Passes a message of the opened view on to OnReceiveMessage.</summary>
		public void SendMessage(int message, object data)
		{
			if (OnReceiveMessage != null)
				OnReceiveMessage(message, data);
		}

		/// <summary>Sends a message to the view opened last (it receives it through its OnReceiveMessage).</summary>
		public void SendMsg(int message, object data)
		{
			if (mOpened != null && !mOpened.IsDisposed)
			{
				foreach (TVObjectDetails details in FindDetails(mOpened))
					details.SendMessage(message, data);
			}
		}

		private static System.Collections.Generic.List<TVObjectDetails> FindDetails(Control parent)
		{
			System.Collections.Generic.List<TVObjectDetails> found = new System.Collections.Generic.List<TVObjectDetails>();
			foreach (Control control in parent.Controls)
			{
				if (control is TVObjectDetails)
					found.Add((TVObjectDetails)control);
				else
					found.AddRange(FindDetails(control));
			}
			return found;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Open();
		}
	}
}
