/*
 * Declares the cost unit allocation session detail frame as a TVDetailFrame; its parameterless
 * constructor does nothing but call InitializeComponent.
 */
using System.Windows.Forms;
using VarCom10;
namespace VCostUnitAllocationSession
{	
    public partial class TVCostUnitAllocationSessionDetailFrame : VarCom10.TVDetailFrame
	{
		public TVCostUnitAllocationSessionDetailFrame ()
		{
			InitializeComponent();
		}
	}
}
