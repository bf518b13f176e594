/*
 * Connects an OpenItemDetailParentInterface to a VarCom10 data source. The open item is read and
 * set through the parent. The personal account is copied into a single wrapper that this class
 * creates on first use, refreshes on each later read and disposes along with itself.
 */
namespace VInvoiceAllocation 
{
public class OpenItemDataSource : VarCom10.DataSource<PersonalAccWrapper.OpenItem, PersonalAccWrapper.PersonalAccount>
, System.IDisposable
{
protected OpenItemDetailParentInterface mSource;

protected PersonalAccWrapper.OpenItem mOpenItem;

protected PersonalAccWrapper.PersonalAccount mPersonalAccount;

public OpenItemDataSource(OpenItemDetailParentInterface source)
{
mSource = source;
mOpenItem = null;
mPersonalAccount = null;
}

private void ReleaseResources()
{
// Only the account wrapper this class built is disposed; the parent is left untouched.
if (mPersonalAccount != null)
{
mPersonalAccount.Dispose();
}
}

public virtual PersonalAccWrapper.OpenItem GetSelected()
{
PersonalAccWrapper.OpenItem result = mSource.GetOpenItem();
return result;
}

public virtual PersonalAccWrapper.PersonalAccount GetSelectedData()
{
// The first call builds the wrapper from the parent's account. Later calls Assign the current
// account into that same instance, so every caller shares one object that is refreshed on each
// read.
if (mPersonalAccount == null)
{
mPersonalAccount = new PersonalAccWrapper.PersonalAccount(mSource.GetPersonalAccount());
}
else
{
mPersonalAccount.Assign(mSource.GetPersonalAccount());
}
PersonalAccWrapper.PersonalAccount result = mPersonalAccount;
return result;
}

public void SetOpenItem(PersonalAccWrapper.OpenItem openItem)
{
mSource.SetOpenItem(openItem);
}

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public virtual bool IsValid()
{
// Always reports valid; nothing is checked.
bool result = true;
return result;
}

public virtual void SetSelectedBo(PersonalAccWrapper.OpenItem value)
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
