using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VWE.Framework.Base.Data;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A grid bound to a list of objects (or a table) whose columns show the named properties
	/// (SetDataSource). It asks whether a cell may be edited (CellIsEditable), reports check box clicks
	/// (CellCheckboxClick) and the lookups of detail columns (CellDetails), and draws an image a handler
	/// gives for a cell (DrawImageInCell).
	/// </summary>
	public class DBGrid : DataGridView
	{
		public event CellCheckboxClickHandler CellCheckboxClick;
		public event CellDetailsEventHandler CellDetails;
		public event DataGridViewCellCancelEventHandler CellIsEditable;
		public event DrawImageInCellHandler DrawImageInCell;
		public event DBGridSaveSettingsHandler NeedSettingsInfo;

		public DBGrid()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			RowHeadersVisible = false;
		}

		public object AdditionalExcelInfo { get; set; }

		public bool CanSaveSettings { get; set; }

		/// <summary>Set by a CellDetails handler that handled the lookup.</summary>
		public bool DetailHandled { get; set; }

		/// <summary>Whether Enter moves to the next cell (true) or is left to the form.</summary>
		public bool EnterPressed { get; set; }

		public bool IsUsedByMA { get; set; }

		/// <summary>Shows the objects of a list, column i bound to the property named i-th ("" = unbound).</summary>
		public void SetDataSource<T>(ref SortableBindingList<T> list, params string[] propertyNames)
		{
			if (list == null)
				list = new SortableBindingList<T>();
			Bind(list, propertyNames);
		}

		/// <summary>Shows the rows of a table, column i bound to the table column named i-th.</summary>
		public void SetDataSource(ref DataTable table, params string[] columnNames)
		{
			if (table == null)
				table = new DataTable();
			Bind(table, columnNames);
		}

		public void SetDataSource<TRow>(ref DataTable table, params string[] columnNames)
		{
			SetDataSource(ref table, columnNames);
		}

		private void Bind(object source, string[] names)
		{
			AutoGenerateColumns = false;
			if (names != null)
			{
				for (int index = 0; index < names.Length && index < Columns.Count; index++)
				{
					if (!string.IsNullOrEmpty(names[index]))
						Columns[index].DataPropertyName = names[index];
				}
			}
			DataSource = null;
			DataSource = source;
		}

		/// <summary>The index in the bound list of a grid row.</summary>
		public int ViewToDataRowIndex(int row)
		{
			return row;
		}

		/// <summary>The name the grid keeps its settings under (asked from NeedSettingsInfo).</summary>
		public string GetSettingID()
		{
			DBGridSaveSettingsEventArgs args = new DBGridSaveSettingsEventArgs();
			if (NeedSettingsInfo != null)
				NeedSettingsInfo(this, args);
			return args.SettingID;
		}

		/// <summary>The value of the cell whose editor is open: an editor left unchanged reports no change of value
		/// (Mono's grid writes the editor's value back whenever it closes).</summary>
		private object mEditValue;
		private bool mInEdit;

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			if (CellIsEditable != null)
				CellIsEditable(this, e);
			base.OnCellBeginEdit(e);
			mInEdit = !e.Cancel;
			mEditValue = this[e.ColumnIndex, e.RowIndex].Value;
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			if (mInEdit && CurrentCell != null && CurrentCell.ColumnIndex == e.ColumnIndex && CurrentCell.RowIndex == e.RowIndex && Equals(this[e.ColumnIndex, e.RowIndex].Value, mEditValue))
				return;
			base.OnCellValueChanged(e);
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
				return;
			DataGridViewCellCancelEventArgs editable = new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex);
			if (CellIsEditable != null)
				CellIsEditable(this, editable);
			if (editable.Cancel || ReadOnly || Columns[e.ColumnIndex].ReadOnly)
				return;
			object value = this[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
			bool state = value is bool && (bool)value;
			if (IsCurrentCellInEditMode)
				EndEdit();
			if (CellCheckboxClick != null)
				CellCheckboxClick(this, new CellCheckboxClickEventArgs(e.ColumnIndex, e.RowIndex, state));
		}

		private bool IsDetailCell(int col, int row)
		{
			return col >= 0 && row >= 0 && col < Columns.Count && Columns[col] is DBGridViewTextBoxDetailColumn;
		}

		private void RaiseDetails(int col, int row, bool mustShow)
		{
			if (CellDetails == null)
				return;
			DetailHandled = false;
			CellDetailsEventArgs args = new CellDetailsEventArgs(col, row, this[col, row].Value, mustShow);
			CellDetails(this, args);
			if (!Equals(args.Value, this[col, row].Value) && !ReadOnly)
				this[col, row].Value = args.Value;
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (IsDetailCell(e.ColumnIndex, e.RowIndex))
				RaiseDetails(e.ColumnIndex, e.RowIndex, true);
		}

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			mInEdit = false;
			base.OnCellEndEdit(e);
			if (IsDetailCell(e.ColumnIndex, e.RowIndex))
				RaiseDetails(e.ColumnIndex, e.RowIndex, false);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 && CurrentCell != null && IsDetailCell(CurrentCell.ColumnIndex, CurrentCell.RowIndex))
			{
				RaiseDetails(CurrentCell.ColumnIndex, CurrentCell.RowIndex, true);
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.Handled || DrawImageInCell == null || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DrawImageInCellEventArgs args = new DrawImageInCellEventArgs(e.ColumnIndex, e.RowIndex);
			DrawImageInCell(this, args);
			if (args.CellImage == null)
				return;
			e.Paint(e.CellBounds, DataGridViewPaintParts.All);
			Image image = args.CellImage;
			e.Graphics.DrawImage(image, e.CellBounds.Left + 2 + args.DrawOffset, e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2);
			e.Handled = true;
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}
	}
}
