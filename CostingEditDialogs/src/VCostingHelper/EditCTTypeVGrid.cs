/*
 * Edits a list of CTB type values in a grid. The visible description column shows each value's
 * text from CTBTypeStringList. Items drives the grid: SetItems, AddItem, Delete and DeleteAll
 * change it and then call BuildGrid, which empties the grid and writes one row per item. Add only
 * appends a blank trailing row. The editor-type handler fills that row's combo with unused type
 * texts, and the text chosen there reaches AddItem, which appends the value or replaces the
 * selected one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;


using BaseWrapper;
using VWE.Framework.Base;
using VarCom10;
using CostingStringLists;
using BasicCostingWrapper;


namespace VCostingHelper
{
	public class EditCTTypeVGrid : VGridEditExtension
	{
		public List< CTBTypeEnum > Items;
		public CTBTypeStringList mCTBTypeStringList;
		
		public TTntStringList mShowList;
		public TTntStringList mMessageList;
		
		public String mOldItem;

		public EditCTTypeVGrid( VGrid grid, TVTranslator translator, TTntStringList list ) : base( grid )
		{
			try
			{ 

				Init();
				// The code column is hidden and the string list is registered with the translator
				// under a fixed name. On any failure the base is disposed before the exception is
				// rethrown.
				mVGrid.HideColumn( Module1.CODE_COL );
				mMessageList = list;
				translator.Register( mCTBTypeStringList, "CTBTypeStringList" );
			} 
			catch
			{
				base.Dispose( true );
				throw;
			} // end try
		}


		public EditCTTypeVGrid() : base()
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
			if( mCTBTypeStringList != null ) {
				mCTBTypeStringList.Dispose();
			}
			if( mShowList is IDisposable ) {
				((IDisposable)mShowList).Dispose();
			}
			if( Items is IDisposable ) {
				((IDisposable)Items).Dispose();
			}
		}


		public void Init()
		{
			mCTBTypeStringList = new CTBTypeStringList();
			Items = new List<CTBTypeEnum>();

			mShowList = new TTntStringList();

			mOldItem = "";
		}


		public void SetItems( List<CTBTypeEnum> senums )
		{
			int i;
			if( Items != null )
			{
				if( Items is IDisposable ) {
					((IDisposable)Items).Dispose();
				}
				Items = new List<CTBTypeEnum>();
			} // end if
			for( i = 0; i < senums.Count; i++ ) {
				Items.Add( senums[i] );
			}
			BuildGrid();
		}


		public List<CTBTypeEnum> GetItems()
		{
			return Items;
		}



		public void Add()
		{
			// n is the last row. A new blank row is only appended once that row has a description;
			// otherwise entry 11 of the supplied message list is shown.
			int n = mVGrid.GetRowCount() - 1;

			if( !string.IsNullOrEmpty( mVGrid.GetCellValueAsString( Module1.DESC_COL, n ) ) ) {
				mVGrid.AppendRow();
			}
			else {
				MessageBox.Show( mMessageList.Strings[11] );
			}
		}
		public void AddItem( String ws )
		{
			// The same text arriving twice in a row is ignored once and mOldItem is reset. For
			// example, "A" then "A" handles only the first, while a third "A" is handled again.
			if( ws == mOldItem ) {
				mOldItem = "";
				return;
			}
			mOldItem = ws;

			int selected = mVGrid.GetSelectedRowIndex();

			// A text that names no type (the empty entry) changes nothing.
			if( mCTBTypeStringList.GetIndex( ws ) < 0 ) {
				return;
			}
			CTBTypeEnum e = mCTBTypeStringList.GetEnum( mCTBTypeStringList.GetIndex( ws ) );
			// lastRow is 1 when the selected row lies past Items, which is the trailing row
			// appended by Add. With 2 items, selected 2 gives 1.
			int lastRow = ( selected >= Items.Count ) ? 1 : 0;

			if( ( ExistsInItems( e ) == Module1.NOT_FOUND ) && !string.IsNullOrEmpty( ws ) && ( lastRow != 0 ) ) {
				Items.Add( e );
				BuildGrid();
			}
			else {

				// A duplicate chosen on the trailing row ends here without change.
				if( selected >= Items.Count ) {
					return;
				}
				CTBTypeEnum state = Items[selected];
				String str = mCTBTypeStringList.GetString( state );

				if( !string.Equals( ws, str ) && !string.IsNullOrEmpty( ws ) ) {
					// Insert then remove replaces in place: Items [X, Y] with selected 1 and new Z
					// gives [X, Z, Y], then [X, Z].
					Items.Insert( selected, e );
					Items.RemoveAt( selected + 1 );
					BuildGrid();
				} // end if
			}
		}


		public void Delete()
		{
			int n;
			n = mVGrid.GetSelectedRowIndex();
			if( n < 0 ) {
				return;
			}
			mVGrid.RemoveRow( n );

			// A selected row past Items holds no item, so only the grid is rebuilt.
			if( n >= Items.Count ) {
				BuildGrid();
				return;
			}
			Items.RemoveAt( n );
			BuildGrid();
		}


		public void DeleteAll()
		{
			if( Items != null ) {
				if( Items is IDisposable ) {
					((IDisposable)Items).Dispose();
				}
				Items = new List<CTBTypeEnum>();
			}
			mVGrid.Empty();
			BuildGrid();
		}


		public void BuildGrid()
		{
			int i, n;
			// The selection is saved before the grid is emptied. It is restored afterwards only
			// when n >= 0, since a negative index means no row was selected.
			n = mVGrid.GetSelectedRowIndex();

			if( n >= mVGrid.GetRowCount() ) {
				n = mVGrid.GetRowCount();
			}
			mVGrid.Empty();

			for( i = 0; i < Items.Count; i++ ) {
				if( i > 0 ) {
					// Rows after the first are appended, and the flag is true only for the last
					// item.
					mVGrid.AppendRow( i == Items.Count - 1 );
				}
				mVGrid.SetCellValue( Module1.DESC_COL, i, mCTBTypeStringList.GetString( Items[i] ) );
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


		/// <summary>
		/// Linear search that returns the first index of enumx, or NOT_FOUND.
		/// </summary>
		public int ExistsInItems( CTBTypeEnum enumx )
		{
			for( int i = 0; i < Items.Count; i++ ) {
				if( Items[i] == enumx ) {
					return i;
				}
			}
			return Module1.NOT_FOUND;
		}


		public void State_StateVGridGetEditorType( Object Sender, int ACol, int ARow, ref TEditorType AEditor )
		{
			int i;
			int n = mVGrid.CellToDataColumnIndex( ACol );

			// The combo list is rebuilt on each request from type texts that are non-empty and not
			// yet in the description column. The current cell's text is inserted first, so the
			// existing choice stays selectable.
			mShowList.Clear();
			for( i = 0; i < mCTBTypeStringList.Count; i++ ) {
				if( FindInColumn( Module1.DESC_COL, mCTBTypeStringList.Strings[i] ) == Module1.NOT_FOUND
				    && !string.IsNullOrEmpty( mCTBTypeStringList.Strings[i] ) ) {
					mShowList.Add( mCTBTypeStringList.Strings[i] );
				}
			}
			mShowList.Insert( 0, mVGrid.GetCellValueAsString( Module1.DESC_COL, mVGrid.GetSelectedRowIndex() ) );
			// The same list feeds both columns: the hidden code column gets a list editor and the
			// description column a combo box.
			if( n == Module1.CODE_COL ) {
				mVGrid.AssignComboItems( mShowList );
				AEditor = TEditorType.ListEditor;
			}
			else if( n == Module1.DESC_COL ) {
				mVGrid.AssignComboItems( mShowList );
				AEditor = TEditorType.ComboBoxEditor;
			}
		}

	}
}
