using System;
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VFormulaSession
{
	public partial class SessionDetailState
	{
		/// <summary>
		/// Shows the session: its fields, year, periods, area and plan variant, and its formulas (one in the
		/// formula field, several on the order tab).
		/// </summary>
		public override void FillData()
		{
			if (mBo == null)
				return;
			// the years of the current company (another one's may be left from before a company change); a
			// company without one stops below with its message, and a session is not saved without a year
			LoadYears();
			mFrame.NameVEdit.Text = mBo.CodeSession;
			mFrame.ReferenceNoVEdit.Text = mBo.ReferenceNumber;
			mFrame.BookingTextVEdit.Text = mBo.Description;
			mFrame.NoteVMemo.Text = mBo.Note;
			mFrame.BookingVCheckBox.Checked = mBo.IsWithBooking;
			CostingYear year = mBo.OidCostingYear == "" ? CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID) : CostingYear.GetCostingYear(mBo.OidCostingYear);
			mFrame.YearFromVComboBox.SelectedIndex = mFromYears.GetIndex(year);
			FillFromPeriodsComboBox();
			FillToPeriodsComboBox();
			int from = mFromPeriodStringList.GetIndex(mFromPeriodStringList.GetObjectByOid(mBo.OidCostingPeriodFrom));
			int to = mToPeriodStringList.GetIndex(mToPeriodStringList.GetObjectByOid(mBo.OidCostingPeriodTo));
			mFrame.PeriodFromVComboBox.SelectedIndex = from < 0 ? Math.Min(0, mFrame.PeriodFromVComboBox.Items.Count - 1) : from;
			mFrame.PeriodToVComboBox.SelectedIndex = to < 0 ? mFrame.PeriodToVComboBox.Items.Count - 1 : to;
			mFrame.AreasComboBox.SelectedIndex = Math.Max(0, mAreaTypes.GetIndex(mBo.CostingAreaType));
			FillPlanVariants();
			mFrame.PlanVariantsVComboBox.SelectedIndex = mPlanVariants.GetIndex(mPlanVariants.GetObjectByOid(mBo.OidPlanVariant));
			mResultOrders = new List<FormulaSessionResultOrder>(mBo.FormulaSessionResultOrder);
			mFormulaList = null;
			mFrame.FormulaVariantVEditPanel.Text = "";
			if (mResultOrders.Count > 0)
				ResultOrdersToFormulaList();
			else
				LoadVariantGrid();
			SelectFormulaVariantExit();
		}

		/// <summary>Takes the entries into the session, its formulas in the chosen order.</summary>
		public override void RetrieveData()
		{
			if (mBo == null)
				return;
			mBo.CodeSession = mFrame.NameVEdit.Text;
			mBo.ReferenceNumber = mFrame.ReferenceNoVEdit.Text;
			mBo.Description = mFrame.BookingTextVEdit.Text;
			mBo.Note = mFrame.NoteVMemo.Text;
			mBo.IsWithBooking = mFrame.BookingVCheckBox.Checked;
			int index = mFrame.YearFromVComboBox.SelectedIndex;
			CostingYear year = mFromYears.GetObject(ref index);
			mBo.OidCostingYear = year == null ? "" : year.ObjectID;
			index = mFrame.PeriodFromVComboBox.SelectedIndex;
			CostingPeriod period = mFromPeriodStringList == null ? null : mFromPeriodStringList.GetObject(ref index);
			mBo.OidCostingPeriodFrom = period == null ? "" : period.ObjectID;
			index = mFrame.PeriodToVComboBox.SelectedIndex;
			period = mToPeriodStringList == null ? null : mToPeriodStringList.GetObject(ref index);
			mBo.OidCostingPeriodTo = period == null ? "" : period.ObjectID;
			mBo.CostingAreaType = mAreaTypes.GetEnum(mFrame.AreasComboBox.SelectedIndex);
			index = mFrame.PlanVariantsVComboBox.SelectedIndex;
			PlanVariant plan = mBo.CostingAreaType == CostingAreaTypeEnum.Plan && mPlanVariants != null ? mPlanVariants.GetObject(ref index) : null;
			mBo.OidPlanVariant = plan == null ? "" : plan.ObjectID;
			if (mSelectFormulas == null)
				mSelectFormulas = new List<FormulaList>();
			MakeResultOrders();
			mBo.FormulaSessionResultOrder = mResultOrders;
		}

		/// <summary>A new session with the template's year, periods, area, plan variant, notes and formulas.</summary>
		public void FillFromTemplate()
		{
			FormulaSession template = mController.GetTemplateSession();
			mController.SetCreateTemplate(false);
			mBo.OidCostingYear = template.OidCostingYear;
			mBo.OidCostingPeriodFrom = template.OidCostingPeriodFrom;
			mBo.OidCostingPeriodTo = template.OidCostingPeriodTo;
			mBo.CostingAreaType = template.CostingAreaType;
			mBo.OidPlanVariant = template.OidPlanVariant;
			mBo.ReferenceNumber = template.ReferenceNumber;
			mBo.Description = template.Description;
			mBo.Note = template.Note;
			mBo.IsWithBooking = template.IsWithBooking;
			mBo.FormulaSessionResultOrder = template.FormulaSessionResultOrder.ConvertAll(o => new FormulaSessionResultOrder(o));
			FillData();
		}
	}
}
