/*
 * Builds the shared layout onto an existing form: CreateGrid adds a read-only grid with full-row
 * selection and one column per header, and CreateButtons adds an OK/Cancel panel docked to the
 * bottom. Call CreateGrid before CreateButtons, because WinForms docks the controls added later
 * first, so the bottom panel takes its space and the Fill grid gets the rest. A double click on a
 * data row sets the form's DialogResult to OK.
 */
using System.Windows.Forms;

namespace CostingDialogs
{
    /// <summary>
    /// The layout the small costing pick dialogs share: a read-only list filling the form and an OK/Cancel
    /// bar below it; a double click or Enter in the list confirms.
    /// </summary>
    internal static class CostingDialogLayout
    {
        public static DataGridView CreateGrid(Form form, params string[] headers)
        {
            var grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Each header text serves as both the column name and its caption.
            foreach (string header in headers)
                grid.Columns.Add(header, header);
            // A RowIndex of -1 is the header row, so a double click there doesn't confirm.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) form.DialogResult = DialogResult.OK; };
            form.Controls.Add(grid);
            // A client area of 480 × 320 pixels, which the button positions below are laid out
            // for.
            form.ClientSize = new System.Drawing.Size(480, 320);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;
            return grid;
        }

        public static Panel CreateButtons(Form form, out Button okButton, out Button cancelButton)
        {
            var panel = new Panel();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 40;
            okButton = new Button();
            okButton.Text = "OK";
            // Because the button has a DialogResult, clicking it closes a modal form with that
            // result.
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(300, 8, 80, 24);
            cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            // Cancel ends at x 470, inside the 480-pixel client width.
            cancelButton.SetBounds(390, 8, 80, 24);
            panel.Controls.Add(okButton);
            panel.Controls.Add(cancelButton);
            form.Controls.Add(panel);
            // These map Enter and Esc on the form to OK and Cancel.
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            return panel;
        }
    }
}
