using System;
using VarCom10;
using PersonalAccWrapper;


namespace VInvoiceAllocation
{		
	public class RemainderOpenItemDataSource : DataSource<InvoiceAllocationOpenItem, InvoiceAllocationData>, IDisposable
	{
		/// <summary>
		/// Initialises a new instance of the <see cref="VInvoiceAllocation.RemainderOpenItemDataSource">RemainderOpenItemDataSource</see> class.
		/// </summary>
		public RemainderOpenItemDataSource(RemainderOpenItemDetailDataSourceInterface source)
		{
			// The source is kept as given; every getter and the setter call it, so a null source
			// fails on first use.
			mSource = source;
		}

		private void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManagedResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// The instance holds nothing needing finalisation, so the finaliser is skipped once
			// Dispose has run.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gets the selected <see cref="PersonalAccWrapper.InvoiceAllocationOpenItem" />.
		/// </summary>
		/// <returns>The selected <see cref="PersonalAccWrapper.InvoiceAllocationOpenItem" />.</returns>
		public virtual InvoiceAllocationOpenItem GetSelected()
		{
			InvoiceAllocationOpenItem ret = default(InvoiceAllocationOpenItem);

			// Each call asks mSource again rather than caching, so the result follows whatever
			// selection the source holds at that moment.
			ret = mSource.GetInvoiceAllocationOpenItem();

			return ret;
		}

		/// <summary>
		/// Gets the selected model data which contains one selected <see cref="PersonalAccWrapper.InvoiceAllocationOpenItem" />.
		/// </summary>
		/// <returns>The selected model data which contains one selected <see cref="PersonalAccWrapper.InvoiceAllocationOpenItem" />.</returns>
		public virtual InvoiceAllocationData GetSelectedData()
		{
			InvoiceAllocationData ret = default(InvoiceAllocationData);

			ret = mSource.GetInvoiceAllocationData();

			return ret;
		}

		
		/// <summary>
		/// Checks whether the model data is valid and submitable to the Eclipse <see cref="VInvoiceAllocation.RemainderOpenItemDataSource">RemainderOpenItemDataSource</see>.
		/// </summary>
		/// <returns>&lt;see langword="true"/&gt; if the model data is valid and submitable; &lt;see langword="false"/&gt; otherwise.</returns>
		public virtual bool IsValid()
		{
			bool ret = false;
			// Always true, so callers gating submission on this check are never blocked by this
			// data source.
			ret = true;
			return ret;

		}

		/// <summary>
		/// Sets the <see cref="PersonalAccWrapper.InvoiceAllocationOpenItem" /> selected in the Eclipse <see cref="VInvoiceAllocation.RemainderOpenItemDataSource">RemainderOpenItemDataSource</see>.
		/// </summary>
		public virtual void SetSelectedBo(InvoiceAllocationOpenItem value)
		{
			// The selection is stored only in mSource; this class does not raise SelectedBoChanged
			// here, so listeners hear of the change only if raise_SelectedBoChanged is called.
			mSource.SetSelectedBo(value);
		}

		/// <summary>
		/// Occurs when the Eclipse Model Data Selected Data Property Changed.
		/// </summary>
		public virtual event EventHandler SelectedBoChanged;

		/// <summary>
		/// Selected Bo Changed.
		/// </summary>
		protected virtual void raise_SelectedBoChanged(object sender, System.EventArgs e)
		{
			// Copying the event to a local first means a listener unsubscribing between the null
			// check and the call cannot make the call hit null.
			EventHandler handler = this.SelectedBoChanged;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		#region "Members"
        protected RemainderOpenItemDetailDataSourceInterface mSource;
        
        #endregion "Members"
	}
}
