using System;
using System.Windows.Forms;

namespace VEEAbsentTime
{
	/// <summary>
	/// The fast-entry page ("Schnellerfassung"): one line per absence with personnel number, absence key and
	/// period; its state saves the lines in one go.
	/// </summary>
	public class TVEEAbsentTimeFastListFrame : UserControl
	{
		public DataGridView Grid;
		private EEAbsentTimeFastListState mState;

		public TVEEAbsentTimeFastListFrame()
		{
			Grid = new DataGridView();
			Grid.Dock = DockStyle.Fill;
			Grid.Columns.Add("Pnr", "Pers.-Nr.");
			Grid.Columns.Add("AbsentTimeKey", "Fehlzeit");
			Grid.Columns.Add("ValidFrom", "Gültig von");
			Grid.Columns.Add("ValidUntil", "Gültig bis");
			Controls.Add(Grid);
			mState = new EEAbsentTimeFastListState(this);
		}

		public EEAbsentTimeFastListState GetState()
		{
			return mState;
		}
	}
}
