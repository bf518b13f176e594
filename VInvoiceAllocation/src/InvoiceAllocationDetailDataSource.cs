/*
 * Serves the selected invoice allocation, its data and its validity from a
 * PaymentProposalListState to a VarCom10 data source consumer; every read goes straight to the
 * held state and nothing is cached here.
 */
namespace VInvoiceAllocation 
{
public class InvoiceAllocationDetailDataSource : VarCom10.DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData>
, System.IDisposable
{
protected PaymentProposalListState mSource;

public InvoiceAllocationDetailDataSource(PaymentProposalListState source)
{
mSource = source;
}

private void ReleaseResources()
{
}

public virtual PersonalAccWrapper.InvoiceAllocation GetSelected()
{
// Each call wraps the state's current selection in a new PersonalAccWrapper.InvoiceAllocation, so
// repeated calls return different wrapper objects.
PersonalAccWrapper.InvoiceAllocation result = new PersonalAccWrapper.InvoiceAllocation(mSource.GetSelectedInvoiceAllocation());
return result;
}

public virtual InvoiceAllocationData GetSelectedData()
{
InvoiceAllocationData result = mSource.GetSelectedData();
return result;
}

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public virtual bool IsValid()
{
bool result = mSource.IsValid();
return result;
}

/// <summary>
/// Has no body, so any value passed in is ignored.
/// </summary>
public virtual void SetSelectedBo(PersonalAccWrapper.InvoiceAllocation value)
{
}
[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public virtual event System.EventHandler SelectedBoChanged;
[System.Runtime.CompilerServices.SpecialName]
protected virtual void raise_SelectedBoChanged(object sender, System.EventArgs e)
{
System.EventHandler temp = null;
temp = SelectedBoChanged;
if (temp != null)
{
temp(sender, e);
}

}

protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
{
if (disposing)
{
// ReleaseResources is empty, so disposing frees nothing owned by this class.
ReleaseResources();
}
}

public void Dispose()
{
Dispose(true);
System.GC.SuppressFinalize(this);
}
}


}
