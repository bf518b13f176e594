/*
 * Edits a list of customers for one company in a grid showing code and description. Items holds
 * the customer entries, and BuildGrid rewrites the grid from Items after each change. Customers
 * are chosen through TVSelectCustomerForm in SelectCustomer, which leaves its result in mCustomer
 * for Add and GridDetailInvoked to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using CostingDialogs;
using BaseWrapper;
using VWE.Framework.Base;
using VarCom10;
using CostingStringLists;
using BasicCostingWrapper;


namespace VCostingHelper
{
	public class EditDebitorVGrid : VGridEditExtension
	{
		public TVSelectCustomerForm mSelectCustomer;
		
		public CompanyShort mCompanyShort;
		public List<KoreCustomerShort> Items;
		public KoreCustomerShort mCustomer;

		public EditDebitorVGrid( VGrid grid, CompanyShort company ) : base( grid )
		{
			mSelectCustomer = null;
			try
			{ 
				// The company is stored through its copy constructor; SetCompany replaces it the
				// same way.
				mCompanyShort = new CompanyShort( company );
				Init();
			} 
			catch
			{
				base.Dispose( true );
				throw;
			} // end try
		}


		public EditDebitorVGrid() : base()
		{
			try
			{ 
				Init();
			} 
			catch
			{
				base.Dispose( true );
				throw;
			} // end try
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				try
				{
					DisposeInternals();
				} 
				finally
				{
					base.Dispose( true );
				} // end try
			}
			else {
				base.Dispose( false );
			}
		}
		private void DisposeInternals()
		{
			if( mCompanyShort is IDisposable ) {
				((IDisposable)mCompanyShort).Dispose();
			}
			if( mSelectCustomer != null ) {
				mSelectCustomer.Dispose();
			}
			// Items is released through NetHelpers.delVec, as SetItems and DeleteAll also do
			// before replacing it.
			NetHelpers.delVec( ref Items );
		}


		public void Init()
		{
			mSelectCustomer = new TVSelectCustomerForm();
			Items = new List<KoreCustomerShort>();

		}


		public void SetCompany( CompanyShort company )
		{
			mCompanyShort = new CompanyShort( company );
		}

		public void SetItems( List<KoreCustomerShort> customers )
		{
			int i;
			if( Items != null ) {
				NetHelpers.delVec( ref Items );
				Items = new List<KoreCustomerShort>();
			}
			for( i = 0; i < customers.Count; i++ ) {
				// Each customer is wrapped in a new instance through the copy constructor.
				Items.Add( new KoreCustomerShort( customers[i] ) );
			}
			BuildGrid();
		}


		public List<KoreCustomerShort> GetItems()
		{
			return Items;
		}



		public void Add()
		{
			// The row is appended before the dialog opens. BuildGrid then rewrites the grid from
			// Items, so when nothing is chosen (empty Code) no customer is added.
			mVGrid.AppendRow();

			SelectCustomer( true );
			if( !string.IsNullOrEmpty( mCustomer.Code ) ) {
				Items.Add( new KoreCustomerShort( mCustomer ) );
			}
			BuildGrid();
		}

		public void Delete()
		{
			int n;
			n = mVGrid.GetSelectedRowIndex();
			if( n < 0 ) {
				return;
			}
			mVGrid.RemoveRow( n );

			// A selected row past Items holds no customer, so only the grid is rebuilt.
			if( n >= Items.Count ) {
				BuildGrid();
				return;
			}
			Items.RemoveAt(n);
			BuildGrid();
		}

		public void DeleteAll()
		{
			if( Items != null ) {
				NetHelpers.delVec( ref Items );
				Items = new List<KoreCustomerShort>();
			}
			mVGrid.Empty();
			BuildGrid();
		}


		public void BuildGrid()
		{
			int i, n;
			n = mVGrid.GetSelectedRowIndex();

			if( n >= mVGrid.GetRowCount() ) {
				n = mVGrid.GetRowCount();
			}
			mVGrid.Empty();

			for( i = 0; i < Items.Count; i++ ) {
				if( i > 0 ) {
					mVGrid.AppendRow( i == Items.Count - 1 );
				}
				mVGrid.SetCellValue( Module1.CODE_COL, i, Items[i].Code );
				mVGrid.SetCellValue( Module1.DESC_COL, i, Items[i].Description );
			}
			if( n >= 0 ) {
				mVGrid.SelectRow( n );
				mVGrid.Refresh();
			}

		}


		public bool IsEmpty()
		{
			return Items.Count == 0;
		}


		public void SelectCustomer( bool showForced )
		{
			KoreCustomerFilter filter;
			DialogResult i = DialogResult.Cancel;

			// The filter limits the dialog to the current company, with an empty starting code.
			// The current Items are passed to the form as well.
			filter = new KoreCustomerFilter();
			filter.OidFirma = mCompanyShort.ObjectID;
			filter.FromCode = "";
			try
			{ 
				i = mSelectCustomer.ShowForm( filter, mCompanyShort, showForced, Items );
			}
			catch( VException ) {
			} // end try

			// A VException from the form is swallowed and leaves the result at Cancel. Any result
			// other than OK yields a blank customer with empty Code and Description, which callers
			// test through Code.
			if( i == DialogResult.OK )
			{
				mCustomer = new KoreCustomerShort( mSelectCustomer.GetSelectedCustomer() );
			} 
			else
			{
				mCustomer = new KoreCustomerShort();
				mCustomer.Code = "";
				mCustomer.Description = "";
			} 
		}


		public void StateDebitorVGridGetEditorType( Object Sender, int ACol, int ARow, ref TEditorType AEditor )
		{
			int n = mVGrid.CellToDataColumnIndex( ACol );
			// Both columns use a plain text editor.
			if( n == Module1.CODE_COL ) {
				AEditor = TEditorType.NormalEditor;
			}
			else if( n == Module1.DESC_COL ) {
				AEditor = TEditorType.NormalEditor;
			}
			
		}

		public void GridDetailInvoked( int col, int row, ref String s, bool mustShow )
		{
			// Only the description column opens the dialog, and without forcing it. The chosen
			// code and description go straight into the grid cells and Items is not changed here.
			// A cancelled dialog writes empty strings.
			if( col == Module1.DESC_COL ) {
				SelectCustomer( false );
				mVGrid.SetCellValue( Module1.CODE_COL, row, mCustomer.Code );
				mVGrid.SetCellValue( col, row, mCustomer.Description );
			}
		}
	}
}
