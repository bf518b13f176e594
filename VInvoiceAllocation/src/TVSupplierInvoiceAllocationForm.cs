/*
 * Supplier version of the invoice allocation form: GetPAType returns SUPPLIER, and
 * InitializeComponent sets the supplier title, ID and Tahoma font, while the rest is inherited
 * from TVInvoiceAllocationForm.
 */
namespace VInvoiceAllocation
{
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class TVSupplierInvoiceAllocationForm : TVInvoiceAllocationForm
{
	// Internal declarations
	private System.ComponentModel.Container components;

	// Constructor
	public TVSupplierInvoiceAllocationForm()
	{
		
		bool __reliability_dispose_flag = false;
		try
		{
			InitializeComponent();
			__reliability_dispose_flag = true;
		}
		finally
		{
			// A false flag means InitializeComponent threw, so the base form is disposed here
			// rather than left half built.
			if (!__reliability_dispose_flag)
			{
				base.Dispose(true);
			}
		}
	}

	private void DisposeComponents()
	{
		// Auto generated context code start
		if (components != null)
		{
			components.Dispose();
		}
		// Auto generated context code end
	}

	protected override InvoiceAllocationListState.PAType GetPAType()
	{
		return InvoiceAllocationListState.PAType.SUPPLIER;
	}

	private void InitializeComponent()
	{
		// Auto generated code start
		this.components=new System.ComponentModel.Container();
		this.SuspendLayout();
		this.Text="VSupplierInvoiceAllocationForm";
		this.ID="VSupplierInvoiceAllocationForm";
		System.Drawing.SizeF __layoutVariable=new System.Drawing.SizeF(6f,13f);
		this.AutoScaleDimensions=__layoutVariable;
		this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		this.Font=new System.Drawing.Font("Tahoma",8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
		this.Name="TVSupplierInvoiceAllocationForm";
		this.ResumeLayout(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
			}
			finally
			{
				// Base disposal sits in finally so that it still runs when DisposeComponents
				// throws.
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
