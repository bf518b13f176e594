using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using VarCom10;
using PersonnelWrapper;

namespace VEEAbsentTime
{
	/// <summary>
	/// The state of the fast-entry page: each filled line becomes a new absence of the company's employee with
	/// that personnel number; lines saved leave the page, a line refused stays with its message.
	/// </summary>
	public class EEAbsentTimeFastListState
	{
		private readonly TVEEAbsentTimeFastListFrame mFrame;
		private EEAbsentTimeController mController;

		public EEAbsentTimeFastListState(TVEEAbsentTimeFastListFrame frame)
		{
			mFrame = frame;
		}

		public void SetController(EEAbsentTimeController controller)
		{
			mController = controller;
		}

		/// <summary>Drops the lines entered.</summary>
		public void ClearBos()
		{
			mFrame.Grid.Rows.Clear();
		}

		/// <summary>True while lines with entries are left.</summary>
		public bool IsChanged()
		{
			foreach (DataGridViewRow lRow in mFrame.Grid.Rows)
			{
				if (!lRow.IsNewRow && !IsEmpty(lRow))
					return true;
			}
			return false;
		}

		/// <summary>True (after showing why) when a line holds a date that can't be read.</summary>
		public bool DateHasError()
		{
			try
			{
				foreach (DataGridViewRow lRow in mFrame.Grid.Rows)
				{
					if (lRow.IsNewRow)
						continue;
					DateHelper._GuessDate(Text(lRow, 2));
					DateHelper._GuessDate(Text(lRow, 3));
				}
			}
			catch (VException e)
			{
				mController.ShowException(e);
				return true;
			}
			return false;
		}

		/// <summary>Saves every filled line as a new absence; the saved lines are removed, the first refusal is shown.</summary>
		public void FastSave()
		{
			mFrame.Grid.EndEdit();
			VException lFirstError = null;
			var lSaved = new List<DataGridViewRow>();
			foreach (DataGridViewRow lRow in mFrame.Grid.Rows)
			{
				if (lRow.IsNewRow || IsEmpty(lRow))
					continue;
				try
				{
					SaveRow(lRow);
					lSaved.Add(lRow);
				}
				catch (VException e)
				{
					if (lFirstError == null)
						lFirstError = e;
				}
			}
			foreach (DataGridViewRow lRow in lSaved)
				mFrame.Grid.Rows.Remove(lRow);
			if (lFirstError != null)
				mController.ShowException(lFirstError);
		}

		private void SaveRow(DataGridViewRow aRow)
		{
			int lPnr;
			int.TryParse(Text(aRow, 0), out lPnr);
			EmployeeShort lEmployee = EmployeeShort.GetEmployeeShorts(mController.GetCurrentCompany().ObjectID).Find(e => e.GetPersonnelNumber() == lPnr);
			if (lEmployee == null)
				throw new VException("EEAbsentTime", "There is no employee with the personnel number '" + Text(aRow, 0) + "'.", 11);
			VDate lValidFrom = DateHelper._GuessDate(Text(aRow, 2));
			AbsentTime lType = AbsentTime.GetAbsentTimes(lValidFrom).Find(a => a.GetRoot().GetAbsentTimeKey() == Text(aRow, 1));
			var lAbsentTime = new EEAbsentTime();
			var lRoot = new EEAbsentTimeRoot(lAbsentTime.GetRoot());
			lRoot.SetEmployeeShort(lEmployee);
			lRoot.SetOidAbsentTime(lType == null ? "" : lType.GetRoot().GetObjectID().ToString());
			lAbsentTime.SetRoot(lRoot);
			if (lType != null)
			{
				var lHistory = new EEAbsentTimeTP(lAbsentTime.GetHistory());
				lHistory.SetPrintOnStatementOfEarnings(lType.GetHistory().GetPrintOnStatementOfEarnings());
				lAbsentTime.SetHistory(lHistory);
			}
			lAbsentTime.SetValidFrom(lValidFrom);
			lAbsentTime.SetValidUntil(DateHelper._GuessDate(Text(aRow, 3)));
			lAbsentTime.Commit();
		}

		private static bool IsEmpty(DataGridViewRow aRow)
		{
			for (int i = 0; i < aRow.Cells.Count; i++)
			{
				if (Text(aRow, i).Length > 0)
					return false;
			}
			return true;
		}

		private static string Text(DataGridViewRow aRow, int aColumn)
		{
			return Convert.ToString(aRow.Cells[aColumn].Value).Trim();
		}
	}
}
