/*
 * Declares the cost unit allocation session list frame as a TVListFrame; its parameterless
 * constructor does nothing but call InitializeComponent, adding no behaviour of its own.
 */
using System.Windows.Forms;
using VarCom10;
namespace VCostUnitAllocationSession
{	
	/// <summary>
	/// Summary description for TVCostUnitAllocationSessionList.
	/// </summary>
	public partial class TVCostUnitAllocationSessionListFrame: VarCom10.TVListFrame
	{
		public TVCostUnitAllocationSessionListFrame ()
		{
			InitializeComponent();
		}
	}
}
