using BaseWrapper;
using PersonnelStringLists;
using PersonnelWrapper;
using VarCom10;

namespace VStatementOfEarningsReportPre
{
	/// <summary>
	/// The controller of the payslip view: a list of print definitions and their detail page. The form's company
	/// type (0 = the current company, 1 = multi-company, 2 = consolidation) and P-company combos scope both.
	/// </summary>
	public class StatementOfEarningsReportPreController : VDocumentController
	{
		private readonly TVStatementOfEarningsReportPreForm mForm;

		public StatementOfEarningsReportPreController(TVStatementOfEarningsReportPreForm form)
			: base(form)
		{
			mForm = form;
		}

		/// <summary>The chosen company type (0 when none is chosen).</summary>
		public int GetCompanyType()
		{
			return mForm.CompanyTypeVComboBox.SelectedIndex < 0 ? 0 : mForm.CompanyTypeVComboBox.SelectedIndex;
		}

		/// <summary>The oid of the chosen P-company of the company type's list (empty when none is chosen).</summary>
		public string GetOidPCompany()
		{
			int index = mForm.PCompanyVComboBox.SelectedIndex;
			if (GetCompanyType() == 0 || index < 0)
				return "";
			using (CCompanyFoundationNewStringList list = new CCompanyFoundationNewStringList(GetCompanyType() == 1 ? ThreeStatusEnum.One : ThreeStatusEnum.Zero,
				GetCompanyType() == 2 ? ThreeStatusEnum.One : ThreeStatusEnum.Zero, true))
			{
				return index < list.Count ? (string)list.Objects[index] : "";
			}
		}

		public void SetFocusPCompanyVComboBox()
		{
			mForm.PCompanyVComboBox.Focus();
		}

		public StatementOfEarningsReportPreDetailState GetDetailState()
		{
			return mForm.mStatementOfEarningsReportPreDetailState;
		}

		/// <summary>The code of the run's company: the chosen P-company, else the current company.</summary>
		public string GetCompanyCode()
		{
			CompanyShort company = GetOidPCompany().Length != 0 ? CompanyShort.GetCompanyShort(GetOidPCompany()) : GetCurrentCompany();
			return company == null ? "" : company.Code;
		}

		/// <summary>The definitions' order: by report name.</summary>
		public static void GetSortierung(ref Sortierung sortierung)
		{
			sortierung = new Sortierung();
			sortierung.SetSortierungElements(new System.Collections.Generic.List<SortierungElement> { new SortierungElement("ReportName", false) });
		}

		/// <summary>Prints; a refused run (e.g. differing passwords) is shown, not thrown.</summary>
		public override void Print()
		{
			try
			{
				base.Print();
			}
			catch (VException e)
			{
				ShowException(e);
			}
		}

		public bool IsArchivLicense()
		{
			return VLicenseManagerFactory.GetLicenseManager().CheckLicense("Archiv");
		}

		public bool IsRechercheLicense()
		{
			return VLicenseManagerFactory.GetLicenseManager().CheckLicense("Recherche");
		}
	}
}
