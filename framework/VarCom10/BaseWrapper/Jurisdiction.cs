using System;

namespace BaseWrapper
{
	/// <summary>
	/// The country rules a company follows (tax, documents, payments).
	/// </summary>
	public class Jurisdiction : IDisposable
	{
		private readonly JurisdictionEnum mCode;

		/// <summary>No jurisdiction of its own (OUTLAND): every rule is off.</summary>
		public Jurisdiction()
		{
			mCode = JurisdictionEnum.OUTLAND;
		}

		public Jurisdiction(JurisdictionEnum code)
		{
			mCode = code;
		}

		/// <summary>The jurisdiction of a country (OUTLAND for a country without rules of its own).</summary>
		public Jurisdiction(CountryShort country)
		{
			JurisdictionEnum code;
			mCode = country != null && Enum.TryParse(country.ISOCode, out code) ? code : JurisdictionEnum.OUTLAND;
		}

		public Jurisdiction(Jurisdiction other)
			: this(other == null ? JurisdictionEnum.OUTLAND : other.mCode)
		{
		}

		public JurisdictionEnum ToIdl
		{
			get { return mCode; }
		}

		private bool Is(params string[] codes)
		{
			return Array.IndexOf(codes, mCode.ToString()) >= 0;
		}

		/// <summary>Spanish cash-basis VAT ("pura IVA") transactions.</summary>
		public bool UsesPuraIva
		{
			get { return Is("ES"); }
		}

		/// <summary>Correction documents of postings.</summary>
		public bool UsesCorrectionDocument
		{
			get { return Is("PL", "CZ", "SK"); }
		}

		/// <summary>A tax date apart from the transaction date.</summary>
		public bool UsesTaxDate
		{
			get { return Is("PL", "CZ", "SK", "HU"); }
		}

		/// <summary>VAT registers (numbered per register).</summary>
		public bool UsesTaxRegister
		{
			get { return Is("IT"); }
		}

		/// <summary>Tax on adjustments of open items, for a company in that country.</summary>
		public bool UseTaxInAdjustment(CountryShort country)
		{
			return Is("ES", "IT", "PT") && country != null && country.ISOCode == mCode.ToString();
		}

		public bool UsesDeliveryAddress
		{
			get { return Is("IT", "ES"); }
		}

		public bool UsesDirectdebitAnticipated
		{
			get { return Is("IT"); }
		}

		/// <summary>Split payment of supplier invoices: their VAT part paid apart (with the payee's tax number).</summary>
		public bool UsesSplitPayments
		{
			get { return Is("IT", "PL"); }
		}

		/// <summary>Swiss payment slips with reference number.</summary>
		public bool UsesESR
		{
			get { return Is("CH"); }
		}

		public bool UsesPostChequeAccountNumber
		{
			get { return Is("CH"); }
		}

		public bool UsesPostChequeAccountNumberForCustomer
		{
			get { return Is("CH"); }
		}

		public bool UsesMemberNumber
		{
			get { return Is("CH"); }
		}

		public bool TermsOfPaymentCouldBeChangedForOpenItem
		{
			get { return Is("IT", "ES"); }
		}

		public void Dispose()
		{
		}
	}
}
