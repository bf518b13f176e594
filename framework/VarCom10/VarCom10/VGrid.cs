/*
 * A DataGridView used as an unbound grid. SetCellValue stores raw values and grows the row count
 * as needed. Each cell's formatter comes from OnGetFormatType through FormatterOf and is used for
 * display, parsing and editing. OnCellBeginEdit asks CanEditCell and records the shown text;
 * OnCellEndEdit calls CellEdited only when the text differs. Checkbox cells and cell images are
 * painted by hand, and static helpers convert cell values to text, bool, decimal and VDate.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// The grid of the views: an unbound grid whose cells hold the values a state writes (SetCellValue) and
	/// show them through a cell formatter; edits are asked for (OnCanEditCell), parsed back and reported.
	/// Data and cell indexes are the same (the grid does not reorder rows or columns).
	/// </summary>
	public class VGrid : DataGridView
	{
		/// <summary>The date format of date cells.</summary>
		public const string DateFormat = "dd.MM.yyyy";

		/// <summary>
		/// Nesting depth of BeginUpdate calls; the grid repaints when it drops back to 0.
		/// </summary>
		private int mUpdateCount;
		private bool mEditorMode;
		private bool mShowZero = true;
		/// <summary>
		/// Image indexes into GridImages per cell, keyed by Key(col, row); only Empty,
		/// ClearCellImages and AddCellImage change them.
		/// </summary>
		private readonly Dictionary<long, int> mCellImages = new Dictionary<long, int>();
		private TTntStringList mComboItems;

		public event OnCanEditCellEvent OnCanEditCell;
		public event OnCheckBoxClickEvent OnCheckBoxClick;
		public event OnGetCellColorEvent OnGetCellColor;
		public event OnCellChangingEvent OnCellChanging;
		public event OnRowChangingEvent OnRowChanging;
		public event OnGetAlignmentEvent OnGetAlignment;
		public event OnGetFormatTypeEvent OnGetFormatType;
		public event GetEditorTypeEvent GetEditorType;

		public VGrid()
		{
			// No placeholder row for new input, no row deletion by the user, and one full row
			// selected at a time.
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
		}

		#region Designer properties

		public object AdditionalExcelInfo { get; set; }

		public bool AdvanceOnEnter { get; set; }

		public StringCollection ColumnHidden { get; set; }

		public StringCollection ColumnHide { get; set; }

		public int FixedCols { get; set; }

		public int FixedRows { get; set; }

		public int VFixedColumns { get; set; }

		public bool VRowSelection { get; set; }

		public bool ShowMaxMinDate { get; set; }

		public bool Sortable { get; set; }

		public ImageList GridImages { get; set; }

		/// <summary>Whether zero numbers are shown (else the cell stays blank).</summary>
		public bool ShowZero
		{
			get { return mShowZero; }
			set { mShowZero = value; }
		}

		/// <summary>True while a cell editor is open; setting false closes it.</summary>
		[Browsable(false)]
		public bool EditorMode
		{
			// True also while the built-in cell editor is open.
			get { return mEditorMode || IsCurrentCellInEditMode; }
			set
			{
				mEditorMode = value;
				if (!value)
					HideInplaceEdit();
			}
		}

		/// <summary>The number of rows (rows are added or removed at the end).</summary>
		[Browsable(false)]
		public int RowsCount
		{
			get { return DataRowCount(); }
			set { SetRowCount(value); }
		}

		#endregion

		#region Rows and cells

		public int GetRowCount()
		{
			return DataRowCount();
		}

		/// <summary>The rows without the grid's empty row for new input.</summary>
		private int DataRowCount()
		{
			// The placeholder row is not counted; the constructor turns it off, so this is
			// normally Rows.Count.
			return Rows.Count - (AllowUserToAddRows && NewRowIndex >= 0 ? 1 : 0);
		}

		private void SetRowCount(int count)
		{
			if (count < 0)
				count = 0;
			// Rows cannot exist without columns, so nothing happens until a column exists.
			if (ColumnCount == 0)
				return;
			// Rows are removed from the end, so 5 rows with count 3 loses rows 4 and 3; missing
			// rows are added at the end in one call.
			while (DataRowCount() > count)
				Rows.RemoveAt(DataRowCount() - 1);
			if (DataRowCount() < count)
				Rows.Add(count - DataRowCount());
		}

		/// <summary>Removes every row but one and blanks that one.</summary>
		public void Empty()
		{
			HideInplaceEdit();
			mCellImages.Clear();
			Rows.Clear();
			// Leaves one blank row, provided columns exist.
			SetRowCount(1);
			ClearSelection();
		}

		public void AppendRow()
		{
			AppendRow(true);
		}

		/// <summary>Adds a row at the end; update = false defers the repaint (a batch of rows).</summary>
		public void AppendRow(bool update)
		{
			SetRowCount(DataRowCount() + 1);
			if (update)
				Invalidate();
		}

		public int GetColumnCount()
		{
			return ColumnCount;
		}

		/// <summary>Adds a text column at the end.</summary>
		public void AppendColumn()
		{
			// Column names follow the index at the time, e.g. the third column is "Col2"; the
			// header stays blank.
			Columns.Add("Col" + ColumnCount, "");
		}

		public void RemoveColumn(int col)
		{
			if (col >= 0 && col < ColumnCount)
			{
				HideInplaceEdit();
				Columns.RemoveAt(col);
			}
		}

		public void SetHeaderText(int col, string text)
		{
			if (col >= 0 && col < ColumnCount)
				Columns[col].HeaderText = text;
		}

		/// <summary>Blanks the header of every column.</summary>
		public void ClearHeaderText()
		{
			foreach (DataGridViewColumn column in Columns)
				column.HeaderText = "";
		}

		public void RemoveRow(int row)
		{
			if (IsRowIndexValid(row))
			{
				HideInplaceEdit();
				Rows.RemoveAt(row);
			}
		}

		/// <summary>Removes a row once the current event has finished.</summary>
		public void RemoveRowDelayed(int row)
		{
			// BeginInvoke needs a window handle and runs the removal after the current event
			// handler returns; without a handle the row goes at once.
			if (IsHandleCreated)
				BeginInvoke(new Action<int>(RemoveRow), row);
			else
				RemoveRow(row);
		}

		public bool IsRowIndexValid(int row)
		{
			return row >= 0 && row < DataRowCount();
		}

		/// <summary>Writes a text cell; with firstLineOnly a text of several lines shows its first line.</summary>
		public void SetCellValue(int col, int row, object value, bool firstLineOnly)
		{
			string text = value == null ? "" : value.ToString();
			// Keeps the text before the first line feed without a trailing carriage return, so
			// "a\r\nb" shows "a".
			if (firstLineOnly && text.IndexOf('\n') >= 0)
				text = text.Substring(0, text.IndexOf('\n')).TrimEnd('\r');
			SetCellValue(col, row, text);
		}

		public void SetCellValue(int col, int row, object value)
		{
			// Bad columns and negative rows are ignored; a row past the end grows the grid to fit
			// it.
			if (col < 0 || col >= ColumnCount || row < 0)
				return;
			if (row >= DataRowCount())
				SetRowCount(row + 1);
			this[col, row].Value = value;
			// a value written into the cell whose editor is open shows in the editor (as its text when opened)
			if (IsCurrentCellInEditMode && CurrentCell.ColumnIndex == col && CurrentCell.RowIndex == row && RefreshEdit())
				mEditText = GetCellValueAsString(col, row);
		}

		public object GetCellValue(int col, int row)
		{
			if (col < 0 || col >= ColumnCount || !IsRowIndexValid(row))
				return null;
			return this[col, row].Value;
		}

		/// <summary>The cell's text as shown (through the cell's formatter).</summary>
		public string GetCellValueAsString(int col, int row)
		{
			object value = GetCellValue(col, row);
			// Strings display as stored, except in date cells, where the date formatter reformats
			// them.
			if (value is string && !(GetCellFormatter(col, row) is VDateCellFormatter))
				return (string)value;
			VCellFormatter formatter = GetCellFormatter(col, row);
			return formatter != null ? formatter.Format(value) : ValueToString(value);
		}

		public bool GetCellValueAsBool(int col, int row)
		{
			return ValueToBool(GetCellValue(col, row));
		}

		public int GetCellValueAsInt(int col, int row)
		{
			// The cast cuts toward zero (2.7 gives 2) and throws OverflowException beyond the int
			// range.
			return (int)ValueToDecimal(GetCellValue(col, row));
		}

		public VFixed GetCellValueAsFixed(int col, int row)
		{
			return new VFixed(ValueToDecimal(GetCellValue(col, row)));
		}

		public VDate GetCellValueAsVDate(int col, int row)
		{
			return ValueToVDate(GetCellValue(col, row));
		}

		/// <summary>Shows an image of GridImages in a cell.</summary>
		public void AddCellImage(int col, int row, int imageIndex)
		{
			// The index is kept even for a cell that does not exist yet and is painted once the
			// cell does.
			mCellImages[Key(col, row)] = imageIndex;
			if (col >= 0 && col < ColumnCount && IsRowIndexValid(row))
				InvalidateCell(col, row);
		}

		/// <summary>Removes the image of one cell.</summary>
		public void ClearCellImages(int col, int row)
		{
			mCellImages.Remove(Key(col, row));
			if (col >= 0 && col < ColumnCount && IsRowIndexValid(row))
				InvalidateCell(col, row);
		}

		public void ClearCellImages()
		{
			mCellImages.Clear();
			Invalidate();
		}

		private static long Key(int col, int row)
		{
			// Row in the high bits, column in the low 16: col 3, row 2 gives 0x20003. Keys stay
			// distinct while columns stay below 65536.
			return ((long)row << 16) | (uint)col;
		}

		#endregion

		#region Columns

		public void HideColumn(int col)
		{
			if (col >= 0 && col < ColumnCount)
				Columns[col].Visible = false;
		}

		public void UnHideColumn(int col)
		{
			if (col >= 0 && col < ColumnCount)
				Columns[col].Visible = true;
		}

		/// <summary>The items the combo box editor of the grid offers.</summary>
		public void AssignComboItems(TTntStringList items)
		{
			mComboItems = items;
		}

		public TTntStringList GetComboItems()
		{
			return mComboItems;
		}

		#endregion

		#region Index mapping

		public int CellToDataColumnIndex(int col)
		{
			return col;
		}

		public int CellToDataRowIndex(int row)
		{
			return row;
		}

		public int DataToCellColumnIndex(int col)
		{
			return col;
		}

		public int DataToCellRowIndex(int row)
		{
			return row;
		}

		public int ViewToDataRowIndex(int row)
		{
			return row;
		}

		#endregion

		#region Selection

		public void SelectRow(int row)
		{
			if (!IsRowIndexValid(row))
				return;
			// Keeps the current column, otherwise the first visible one; with no visible column
			// nothing is selected.
			int col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumn();
			if (col < 0)
				return;
			// If the row is already current, setting CurrentCell raises no row change.
			// TellRowChanging is called directly so OnRowChanging fires on every SelectRow, with
			// the old and new row equal.
			bool moves = CurrentCell == null || CurrentCell.RowIndex != row;
			ClearSelection();
			CurrentCell = this[col, row];
			Rows[row].Selected = true;
			if (!moves)
				TellRowChanging(row);
		}

		public void SelectRows(int first, int last)
		{
			ClearSelection();
			// first is clamped to 0 and the loop stops at the last row; first beyond last selects
			// nothing.
			for (int row = Math.Max(0, first); row <= last && row < Rows.Count; row++)
				Rows[row].Selected = true;
		}

		public void SelectCellAt(int col, int row)
		{
			// Hidden columns are refused, as a hidden cell cannot become current.
			if (col >= 0 && col < ColumnCount && IsRowIndexValid(row) && Columns[col].Visible)
				CurrentCell = this[col, row];
		}

		public int GetSelectedRowIndex()
		{
			if (CurrentCell != null)
				return CurrentCell.RowIndex;
			// Without a current cell, the first selected row is used, or -1.
			return SelectedRows.Count > 0 ? SelectedRows[0].Index : -1;
		}

		public int GetSelectedColumnIndex()
		{
			return CurrentCell != null ? CurrentCell.ColumnIndex : -1;
		}

		public bool IsSelected(int col, int row)
		{
			if (col < 0 || col >= ColumnCount || !IsRowIndexValid(row))
				return false;
			// True if either the cell or its whole row is selected.
			return this[col, row].Selected || Rows[row].Selected;
		}

		private int FirstVisibleColumn()
		{
			foreach (DataGridViewColumn column in Columns)
			{
				if (column.Visible)
					return column.Index;
			}
			return -1;
		}

		#endregion

		#region Editing

		/// <summary>Closes the cell editor, keeping what was typed.</summary>
		public void HideInplaceEdit()
		{
			// EndEdit commits the typed text, which runs OnCellParsing and OnCellEndEdit.
			if (IsCurrentCellInEditMode)
				EndEdit();
		}

		public void BeginUpdate()
		{
			mUpdateCount++;
			// Every call pairs SuspendLayout with the ResumeLayout in EndUpdate; an extra
			// EndUpdate does not push the count below 0.
			SuspendLayout();
		}

		public void EndUpdate()
		{
			if (mUpdateCount > 0)
				mUpdateCount--;
			ResumeLayout();
			if (mUpdateCount == 0)
				Invalidate();
		}

		public bool IsInUpdate()
		{
			return mUpdateCount > 0;
		}

		/// <summary>Whether a cell may be edited (the grid's own setting and OnCanEditCell).</summary>
		public virtual bool CanEditCell(int col, int row)
		{
			// The grid's or column's ReadOnly wins before any handler is asked; the row index is
			// not checked here.
			if (ReadOnly || col < 0 || col >= ColumnCount || Columns[col].ReadOnly)
				return false;
			bool canEdit = true;
			if (OnCanEditCell != null)
				OnCanEditCell(this, col, row, ref canEdit);
			// GetEditorType is asked only if OnCanEditCell allowed the edit; an editor type of
			// ReadOnly blocks it.
			if (canEdit && GetEditorType != null)
			{
				TEditorType editor = TEditorType.NormalEditor;
				GetEditorType(this, col, row, ref editor);
				canEdit = editor != TEditorType.ReadOnly;
			}
			return canEdit;
		}

		/// <summary>The formatter of a cell (by its format type); null for plain text.</summary>
		public virtual VCellFormatter GetCellFormatter(int col, int row)
		{
			// Without a handler every cell is plain text.
			if (OnGetFormatType == null)
				return null;
			VFormatType format = VFormatType.NONE;
			// The handler gets 2 decimals unless it sets others; a new formatter is built on each
			// call.
			int decimals = 2;
			OnGetFormatType(col, row, ref format, ref decimals);
			return FormatterOf(format, decimals, mShowZero);
		}

		/// <summary>The formatter that shows a format type.</summary>
		public static VCellFormatter FormatterOf(VFormatType format, int decimals, bool showZero)
		{
			// DATE and DATETIME share the date formatter and NUMBER and MONEY the fixed one; any
			// other type gives null, i.e. plain text.
			switch (format)
			{
				case VFormatType.DATE:
				case VFormatType.DATETIME:
					return new VDateCellFormatter();
				case VFormatType.BOOLEAN:
				case VFormatType.CHECKBOX:
					return new VBoolCellFormatter();
				case VFormatType.INTEGER:
					return new VIntCellFormatter();
				case VFormatType.NUMBER:
				case VFormatType.MONEY:
					VFixedCellFormatter fixedFormatter = new VFixedCellFormatter();
					fixedFormatter.SetDecimalPlaces(decimals);
					fixedFormatter.SetShowZero(showZero);
					return fixedFormatter;
				default:
					return null;
			}
		}

		protected virtual void CheckBoxClicked(int col, int row, bool state)
		{
			if (OnCheckBoxClick != null)
				OnCheckBoxClick(this, col, row, state);
		}

		protected virtual void CellEdited(int col, int row)
		{
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			VCellFormatter formatter = GetCellFormatter(e.ColumnIndex, e.RowIndex);
			// Checkbox cells never open an editor; OnCellClick toggles them.
			if (!CanEditCell(e.ColumnIndex, e.RowIndex) || (formatter != null && formatter.IsCheckBox()))
				e.Cancel = true;
			else
			{
				mEditorMode = true;
				mEditText = GetCellValueAsString(e.ColumnIndex, e.RowIndex);
			}
			base.OnCellBeginEdit(e);
		}

		protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
		{
			VCellFormatter formatter = GetCellFormatter(e.ColumnIndex, e.RowIndex);
			string text = e.Value as string;
			// Text the formatter rejects is not converted here.
			if (formatter != null && text != null && formatter.IsValidText(text))
			{
				// A valid empty text stores "" so the cell stays blank, instead of Parse("")
				// storing a VFixed of 0.
				e.Value = text.Length == 0 ? (object)"" : formatter.Parse(text);
				e.ParsingApplied = true;
			}
			base.OnCellParsing(e);
		}

		/// <summary>The cell's text when its editor opened: an editor left unchanged reports no edit.</summary>
		private string mEditText;

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			mEditorMode = false;
			// base runs first so the edit is committed before the shown text is compared with
			// mEditText; an editor closed with its opening text reports nothing.
			base.OnCellEndEdit(e);
			if (GetCellValueAsString(e.ColumnIndex, e.RowIndex) != mEditText)
				CellEdited(e.ColumnIndex, e.RowIndex);
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// base is not called, so no DataError event is raised, no exception is thrown and no
			// dialog appears.
			e.ThrowException = false;
			e.Cancel = false;
		}

		protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			base.OnCellClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			VCellFormatter formatter = GetCellFormatter(e.ColumnIndex, e.RowIndex);
			// A click anywhere in an editable checkbox cell flips the stored value to a bool. "1"
			// or "true" becomes false, and the new state goes to OnCheckBoxClick.
			if (formatter != null && formatter.IsCheckBox() && CanEditCell(e.ColumnIndex, e.RowIndex))
			{
				bool state = !GetCellValueAsBool(e.ColumnIndex, e.RowIndex);
				this[e.ColumnIndex, e.RowIndex].Value = state;
				CheckBoxClicked(e.ColumnIndex, e.RowIndex, state);
			}
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			VCellFormatter formatter = GetCellFormatter(e.ColumnIndex, e.RowIndex);
			if (formatter != null && formatter.IsCheckBox())
			{
				// Checkbox cells show no text; OnCellPainting draws the box.
				e.Value = "";
				e.FormattingApplied = true;
				return;
			}
			// Non-string values are formatted; strings show as stored, except in date cells.
			if (e.Value != null && (!(e.Value is string) || formatter is VDateCellFormatter))
			{
				e.Value = formatter != null ? formatter.Format(e.Value) : ValueToString(e.Value);
				e.FormattingApplied = true;
			}
			if (OnGetAlignment != null)
			{
				DataGridViewContentAlignment align = DataGridViewContentAlignment.NotSet;
				OnGetAlignment(this, e.ColumnIndex, e.RowIndex, ref align);
				// NotSet keeps the cell style's alignment.
				if (align != DataGridViewContentAlignment.NotSet)
					e.CellStyle.Alignment = align;
			}
			if (OnGetCellColor != null)
			{
				Pen pen = null;
				Font font = null;
				OnGetCellColor(this, e.ColumnIndex, e.RowIndex, this[e.ColumnIndex, e.RowIndex].State, ref pen, ref font);
				// Only the pen's colour is used.
				if (pen != null)
					e.CellStyle.ForeColor = pen.Color;
				if (font != null)
					e.CellStyle.Font = font;
			}
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			VCellFormatter formatter = GetCellFormatter(e.ColumnIndex, e.RowIndex);
			int imageIndex;
			// A stored index outside GridImages is ignored and the cell paints normally.
			bool hasImage = mCellImages.TryGetValue(Key(e.ColumnIndex, e.RowIndex), out imageIndex) && GridImages != null
				&& imageIndex >= 0 && imageIndex < GridImages.Images.Count;
			if ((formatter == null || !formatter.IsCheckBox()) && !hasImage)
				return;
			// Paints background, border and selection but not the content, so no cell text shows
			// under the image or box.
			e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
			if (hasImage)
			{
				Image image = GridImages.Images[imageIndex];
				// The image sits 2 pixels from the left, centred vertically.
				e.Graphics.DrawImage(image, e.CellBounds.Left + 2, e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2);
			}
			else
			{
				// The box is at most 13 pixels, and smaller in rows under 17 pixels high. A 22
				// pixel row gives 13, a 12 pixel row gives 8, and the box is centred.
				int size = Math.Min(13, e.CellBounds.Height - 4);
				Rectangle box = new Rectangle(e.CellBounds.Left + (e.CellBounds.Width - size) / 2, e.CellBounds.Top + (e.CellBounds.Height - size) / 2, size, size);
				ControlPaint.DrawCheckBox(e.Graphics, box, ValueToBool(e.Value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
			}
			e.Handled = true;
		}

		/// <summary>
		/// The row last passed to TellRowChanging; -1 means none.
		/// </summary>
		private int mCurrentRow = -1;

		/// <summary>
		/// A plain grid tells OnRowChanging when another row becomes current and when SelectRow selects one (a
		/// VStateGrid asks it itself before telling its state).
		/// </summary>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			int row = CurrentCell == null ? -1 : CurrentCell.RowIndex;
			// Column moves within the same row report nothing.
			if (row != mCurrentRow)
				TellRowChanging(row);
		}

		private void TellRowChanging(int row)
		{
			int oldRow = mCurrentRow;
			mCurrentRow = row;
			bool allow = true;
			// The move has already happened, so the handler's answer is not read here; a
			// VStateGrid and row -1 are not reported.
			if (!(this is VStateGrid) && row >= 0 && OnRowChanging != null)
				OnRowChanging(this, oldRow, row, ref allow);
		}

		/// <summary>Asks OnRowChanging / OnCellChanging whether the current cell may move.</summary>
		protected bool AllowCellChange(int oldRow, int oldCol, int newRow, int newCol)
		{
			bool allow = true;
			// The row handler is asked only when the row changes; the cell handler only if the row
			// handler allowed the move.
			if (oldRow != newRow && OnRowChanging != null)
				OnRowChanging(this, oldRow, newRow, ref allow);
			if (allow && OnCellChanging != null)
				OnCellChanging(this, oldRow, oldCol, newRow, newCol, ref allow);
			return allow;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// With AdvanceOnEnter, Enter in an open editor commits the edit and consumes the key,
			// so the default Enter handling does not run.
			if ((keyData & Keys.KeyCode) == Keys.Enter && AdvanceOnEnter && IsCurrentCellInEditMode)
			{
				EndEdit();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion

		#region Value conversion

		public static string ValueToString(object value)
		{
			if (value == null)
				return "";
			if (value is VDate)
			{
				VDate date = (VDate)value;
				// An empty VDate and DateTime.MinValue both show as blank.
				return date.IsEmpty() ? "" : date.ToDateTime().ToString(DateFormat);
			}
			if (value is DateTime)
			{
				DateTime dateTime = (DateTime)value;
				return dateTime == DateTime.MinValue ? "" : dateTime.ToString(DateFormat);
			}
			if (value is VFixed)
				return ((VFixed)value).ToDecimal().ToString("N2", CultureInfo.CurrentCulture);
			if (value is decimal)
				return ((decimal)value).ToString("N2", CultureInfo.CurrentCulture);
			return value.ToString();
		}

		public static bool ValueToBool(object value)
		{
			if (value is bool)
				return (bool)value;
			string text = value as string;
			if (text != null)
			{
				text = text.Trim();
				// Only "1" or "true" in any case count as true for text; any other text, null or a
				// non-numeric type is false.
				return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
			}
			if (value is int)
				return (int)value != 0;
			return false;
		}

		public static bool TryParseDecimal(string text, out decimal number)
		{
			text = (text ?? "").Trim();
			// The current culture is tried first; the invariant culture only when that fails.
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
				|| decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number);
		}

		public static decimal ValueToDecimal(object value)
		{
			if (value == null)
				return 0;
			if (value is VFixed)
				return ((VFixed)value).ToDecimal();
			if (value is decimal)
				return (decimal)value;
			// Convert.ToDecimal throws OverflowException for a double or float outside the decimal
			// range.
			if (value is int || value is long || value is double || value is float || value is short)
				return Convert.ToDecimal(value);
			if (value is bool)
				return (bool)value ? 1 : 0;
			decimal number;
			// Any other value is read from its ToString text; text that is no number gives 0.
			return TryParseDecimal(value.ToString(), out number) ? number : 0;
		}

		/// <summary>
		/// A cell value as a date: a VDate or DateTime as it is; a text as dd.MM.yyyy, ddMMyyyy (digits, as the
		/// date editor takes them), ddMMyy, yyyy-MM-dd or the current culture's date.
		/// </summary>
		public static VDate ValueToVDate(object value)
		{
			if (value is VDate)
				return new VDate((VDate)value);
			if (value is DateTime)
				return ((DateTime)value) == DateTime.MinValue ? new VDate("") : new VDate((DateTime)value);
			string text = value as string;
			if (string.IsNullOrEmpty(text))
				return new VDate("");
			text = text.Trim();
			DateTime date;
			// The exact formats are tried with the invariant culture, then a free parse in the
			// current culture.
			string[] formats = { DateFormat, "ddMMyyyy", "ddMMyy", "d.M.yyyy", "d.M.yy", "yyyy-MM-dd" };
			if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
				|| DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				return new VDate(date);
			// Text that matches no format gives an empty VDate.
			return new VDate("");
		}

		#endregion
	}
}
