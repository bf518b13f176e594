using System;
using System.Windows.Forms;

namespace NomledgerComponents
{
	/// <summary>
	/// Shows a foreign amount, its conversion rate and the base amount.
	/// </summary>
	public class TVForeignAmountRateBaseAmountPanel : UserControl
	{
	}
}
