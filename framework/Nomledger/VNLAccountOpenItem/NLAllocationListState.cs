using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// The open items of the open-item accounts of a posting: the user ticks debit and credit items, and Save
	/// allocates them against each other when they balance (the allocated items leave the list).
	/// </summary>
	public class NLAllocationListState : VListState<NLAccountOpenItem, object>
	{
		public static readonly string STATE_ID = "NLAllocationListState";
		private readonly TVNLAccountOpenItemAllocationListPanel mFrame;
		private readonly HashSet<string> mTicked = new HashSet<string>();
		private ObjectID mOidCompany = new ObjectID();
		private List<ObjectID> mOidAccounts = new List<ObjectID>();

		public NLAllocationListState(TVNLAccountOpenItemAllocationListPanel frame, VDocumentController controller) : base(frame.Grid, controller)
		{
			mFrame = frame;
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>The posting whose open-item accounts the list shows (loaded at the next Initialize).</summary>
		public void SetTransaction(NominalLedgerTransaction transaction)
		{
			mOidCompany = new ObjectID(transaction.GetOidCompany());
			mOidAccounts = transaction.GetEntries().Select(e => e.GetOidAccount()).Where(NLAccountOpenItem.IsOpenItemAccount)
				.GroupBy(a => (string)a).Select(g => g.First()).ToList();
			ClearBos();
		}

		public override List<NLAccountOpenItem> GetBos()
		{
			mTicked.Clear();
			mChanged = false;
			return NLAccountOpenItem.GetOpenItems(mOidCompany, mOidAccounts);
		}

		public override void Load()
		{
			base.Load();
			ShowSums();
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			NLAccountOpenItem item = GetSelected();
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_ALLOCATE, mPos, mTicked.Contains(item.GetKey()));
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_ACCOUNT, mPos, item.GetAccountCode());
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_DATE, mPos, item.GetTransactionDate());
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_SEQUENCENUMBER, mPos, item.GetSequenceNumber());
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_DESCRIPTION, mPos, item.GetDescription());
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_DEBIT, mPos, item.GetDebit());
			mGrid.SetCellValue(TVNLAccountOpenItemAllocationListPanel.COL_CREDIT, mPos, item.GetCredit());
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			return col == TVNLAccountOpenItemAllocationListPanel.COL_ALLOCATE;
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			return col == TVNLAccountOpenItemAllocationListPanel.COL_ALLOCATE ? new VBoolCellFormatter() : null;
		}

		/// <summary>Ticks or unticks an item.</summary>
		public override void GridCheckBoxClick(int col, int row, bool state)
		{
			if (!IsValid(row))
				return;
			if (state)
				mTicked.Add(mBos[row].GetKey());
			else
				mTicked.Remove(mBos[row].GetKey());
			mGrid.SetCellValue(col, row, state);
			ShowSums();
			EnableSave();
		}

		private void ShowSums()
		{
			List<NLAccountOpenItem> ticked = GetTicked();
			decimal debit = ticked.Sum(i => (decimal)i.GetDebit());
			decimal credit = ticked.Sum(i => (decimal)i.GetCredit());
			mFrame.SumLabel.Text = "Ticked: debit " + debit.ToString("N2") + ", credit " + credit.ToString("N2") + ", difference " + (debit - credit).ToString("N2");
		}

		/// <summary>The ticked items.</summary>
		public List<NLAccountOpenItem> GetTicked()
		{
			return mBos == null ? new List<NLAccountOpenItem>() : mBos.Where(i => mTicked.Contains(i.GetKey())).ToList();
		}

		public override bool ShouldSave()
		{
			return mChanged && mTicked.Count > 0;
		}

		/// <summary>The ticks of every row are saved together: a row change asks nothing.</summary>
		public override bool GridSetSelected(int row)
		{
			return SetSelected(row);
		}

		/// <summary>Allocates the ticked items (refused when they don't balance).</summary>
		public override void SaveImpl()
		{
			NLAccountAllocation.Allocate(mOidCompany, GetTicked());
		}

		/// <summary>The allocated items leave the list.</summary>
		protected override void AfterSave()
		{
			Load();
		}

		public override void NotSaved()
		{
			mChanged = false;
			mTicked.Clear();
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public override bool IsDeleteable()
		{
			return false;
		}
	}
}
