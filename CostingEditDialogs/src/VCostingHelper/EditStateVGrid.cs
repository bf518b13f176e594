/*
 * Edits a list of KtrState values in a grid. The description column shows each value's text from
 * KtrStateStringList and the code column is hidden. Each change goes into Items and then through
 * BuildGrid, which empties and refills the grid and restores the selected row. Add appends a blank
 * row only after the last row has a description. The editor-type handler fills that row's combo
 * with unused state texts, and the text chosen there reaches AddItem, which appends or replaces
 * the value.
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
	public class EditStateVGrid : VGridEditExtension
	{
		public List<KtrStateEnum> Items;
		public KtrStateStringList mKtrStateStringList;
		
		public TTntStringList mShowList;
		public TTntStringList mMessageList;
		
		public String mOldItem;

		public EditStateVGrid( VGrid grid, TVTranslator translator, TTntStringList list ) : base( grid )
		{
			try
			{ 

				Init();
				// The code column is hidden and the string list is registered with the translator
				// under a fixed name. On failure the base is disposed and the exception rethrown.
				mVGrid.HideColumn( Module1.CODE_COL );
				mMessageList = list;
				translator.Register( mKtrStateStringList, "KtrStateStringList" );
			} 
			catch
			{
				base.Dispose( true );
				throw;
			} // end try
		}


		public EditStateVGrid() : base()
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
			if( mKtrStateStringList != null ) {
				mKtrStateStringList.Dispose();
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
			mKtrStateStringList = new KtrStateStringList();
			Items = new List<KtrStateEnum>();

			mShowList = new TTntStringList();

			mOldItem = "";
		}


		public void SetItems( List<KtrStateEnum> senums )
		{
			int i;
			if( Items != null )
			{
				if( Items is IDisposable ) {
					((IDisposable)Items).Dispose();
				}
				Items = new List<KtrStateEnum>();
			} // end if
			for( i = 0; i < senums.Count; i++ ) {
				Items.Add( senums[i] );
			}
			BuildGrid();
		}


		public List<KtrStateEnum> GetItems()
		{
			return Items;
		}



		public void Add()
		{
			// A blank row is appended only when the last row (n) already has a description;
			// otherwise entry 11 of the message list is shown.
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
			// A text equal to the previous one is skipped once and mOldItem is cleared, so a
			// repeat after that is handled again.
			if( ws == mOldItem ) {
				mOldItem = "";
				return;
			}
			mOldItem = ws;

			int selected = mVGrid.GetSelectedRowIndex();

			// The text is mapped to its enum through its index in the string list.
			KtrStateEnum e = mKtrStateStringList.GetEnum( mKtrStateStringList.GetIndex( ws ) );
			// lastRow is 1 when the selected row lies past Items, which is the trailing row Add
			// appended; with 3 items, selected 3 gives 1.
			int lastRow = ( selected >= Items.Count ) ? 1 : 0;

			// A non-empty state not yet in Items, chosen on the trailing row, is appended; a
			// duplicate chosen there changes nothing.
			if( ( ExistsInItems( e ) == Module1.NOT_FOUND ) && !string.IsNullOrEmpty( ws ) && ( lastRow != 0 ) ) {
				Items.Add( e );
				BuildGrid();
			}
			else if( lastRow == 0 ) {

				// Only rows holding an item are replaced, and only when the text differs. For
				// example, Items [A, B] with selected 0 and the text of C gives [C, A, B], then
				// [C, B].
				KtrStateEnum state = Items[selected];
				String str = mKtrStateStringList.GetString( state );

				if( !string.Equals( ws, str ) && !string.IsNullOrEmpty( ws ) ) {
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
				Items = new List<KtrStateEnum>();
			}
			mVGrid.Empty();
			BuildGrid();
		}


		public void BuildGrid()
		{
			int i, n;
			// The selection is taken before the grid is emptied; a value above the row count is
			// clamped to the row count.
			n = mVGrid.GetSelectedRowIndex();

			if( n >= mVGrid.GetRowCount() ) {
				n = mVGrid.GetRowCount();
			}
			mVGrid.Empty();

			for( i = 0; i < Items.Count; i++ ) {
				if( i > 0 ) {
					// Rows after the first are appended, with the flag true only for the last
					// item.
					mVGrid.AppendRow( i == Items.Count - 1 );
				}
				mVGrid.SetCellValue( Module1.DESC_COL, i, mKtrStateStringList.GetString( Items[i] ) );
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
		public int ExistsInItems( KtrStateEnum enumx )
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

			// Each request rebuilds the combo list from state texts that are non-empty and absent
			// from the description column. The current cell's text is put first so it stays
			// selectable.
			mShowList.Clear();
			for( i = 0; i < mKtrStateStringList.Count; i++ ) {
				if( FindInColumn( Module1.DESC_COL, mKtrStateStringList.Strings[i] ) == Module1.NOT_FOUND
				    && !string.IsNullOrEmpty( mKtrStateStringList.Strings[i] ) ) {
					mShowList.Add( mKtrStateStringList.Strings[i] );
				}
			}
			mShowList.Insert( 0, mVGrid.GetCellValueAsString( Module1.DESC_COL, mVGrid.GetSelectedRowIndex() ) );
			// Both columns get the same list: a list editor for the code column and a combo box
			// for the description column.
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
