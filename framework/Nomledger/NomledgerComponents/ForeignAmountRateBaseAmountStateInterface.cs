using System;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerComponents
{
	/// <summary>
	/// What a TVForeignAmountRateBaseAmountPanel asks of the state that holds it.
	/// </summary>
	public interface ForeignAmountRateBaseAmountStateInterface
	{
		VCurrency GetBaseCurrency();

		VarCom10.VDocumentController GetDocumentController();

		void ForeignCurrencyChanged(VCurrency currency);

		void ForeignAmountChanged(VFixed amount);
	}
}
