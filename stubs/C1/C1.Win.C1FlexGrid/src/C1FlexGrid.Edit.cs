// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): editing cells.
// A text box (or a combo box for a ComboList/DataMap column, or the column's own Editor control) is laid over the
// cell; BeforeEdit, StartEdit and SetupEditor are raised when it opens, ValidateEdit before the value is stored,
// then LeaveEdit and AfterEdit. Check boxes toggle with BeforeEdit, CellChecked and AfterEdit.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        Control _editor;
        TextBox _textEditor;
        ComboBox _comboEditor;
        int _editRow = -1, _editCol = -1;
        bool _finishing;

        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler StartEdit;
        public event RowColEventHandler SetupEditor;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler LeaveEdit;
        public event RowColEventHandler CellChecked;

        /// <summary>The control editing a cell now, null when no cell is being edited.</summary>
        public Control Editor
        {
            get { return _editor; }
        }

        bool CanEdit(int row, int col)
        {
            if (!AllowEditing || row < _rows.Fixed || col < _cols.Fixed || row >= _rows.Count || col >= _cols.Count) return false;
            return _rows[row].AllowEditing && _cols[col].AllowEditing;
        }

        public bool StartEditing()
        {
            return StartEditing(_row, _col);
        }

        /// <summary>Opens the editor on the cell when the grid, row and column allow it and BeforeEdit does not cancel.</summary>
        public bool StartEditing(int row, int col)
        {
            if (_editor != null && !FinishEditing()) return false;
            if (!CanEdit(row, col)) return false;
            if (row != _row || col != _col) Select(row, col);
            var e = new RowColEventArgs(row, col);
            if (BeforeEdit != null) BeforeEdit(this, e);
            if (e.Cancel) return false;
            if (IsBoolCell(row, col))
            {
                ToggleCheck(row, col, false);
                return false;
            }
            var se = new RowColEventArgs(row, col);
            if (StartEdit != null) StartEdit(this, se);
            if (se.Cancel) return false;
            var c = _cols[col];
            object value = GetData(row, col);
            string text = EditText(row, col, value);
            Control ed;
            if (c.Editor != null) ed = c.Editor;
            else if (!string.IsNullOrEmpty(c.ComboList) || c.DataMap != null)
            {
                if (_comboEditor == null)
                {
                    _comboEditor = new ComboBox { Visible = false };
                    _comboEditor.KeyDown += Editor_KeyDown;
                    _comboEditor.Leave += delegate { if (!_finishing) FinishEditing(); };
                }
                _comboEditor.Items.Clear();
                // A ComboList of "..." becomes a single list item in this stub, whereas C1FlexGrid
                // shows an ellipsis button in the cell and raises CellButtonClick.
                if (c.DataMap != null) foreach (DictionaryEntry de in c.DataMap) _comboEditor.Items.Add(Convert.ToString(de.Value));
                else foreach (var s in c.ComboList.Split('|')) if (s.Length > 0) _comboEditor.Items.Add(s);
                _comboEditor.DropDownStyle = c.DataMap != null || !c.ComboList.StartsWith("|") ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                ed = _comboEditor;
            }
            else
            {
                // DateTime columns also get this plain text box in this stub, whereas C1FlexGrid
                // edits dates with a drop-down date picker.
                if (_textEditor == null)
                {
                    _textEditor = new TextBox { Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
                    _textEditor.KeyDown += Editor_KeyDown;
                    _textEditor.Leave += delegate { if (!_finishing) FinishEditing(); };
                }
                _textEditor.Multiline = c.StyleNew.WordWrap;
                ed = _textEditor;
            }
            _editor = ed;
            _editRow = row;
            _editCol = col;
            if (ed.Parent != this) Controls.Add(ed);
            var rc = GetCellRect(row, col, true);
            ed.Bounds = rc;
            ed.Font = DisplayStyle(row, col).Font;
            var cb = ed as ComboBox;
            if (cb != null && cb.DropDownStyle == ComboBoxStyle.DropDownList) cb.SelectedItem = cb.Items.Cast<object>().FirstOrDefault(o => (string)o == text);
            else ed.Text = text;
            if (SetupEditor != null) SetupEditor(this, new RowColEventArgs(row, col));
            ed.Visible = true;
            ed.BringToFront();
            ed.Focus();
            var tb = ed as TextBoxBase;
            if (tb != null) tb.SelectAll();
            return true;
        }

        string EditText(int row, int col, object value)
        {
            if (value == null || value == DBNull.Value) return "";
            var c = _cols[col];
            if (c.DataMap != null && c.DataMap.Contains(value)) return Convert.ToString(c.DataMap[value]);
            if (value is DateTime && !string.IsNullOrEmpty(c.Format)) return ((DateTime)value).ToString(c.Format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                FinishEditing(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter && !(sender is TextBox && ((TextBox)sender).Multiline && e.Shift))
            {
                if (FinishEditing()) KeyAction(KeyActionEnter);
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (FinishEditing()) KeyAction(KeyActionTab, e.Shift);
                e.Handled = e.SuppressKeyPress = true;
            }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && sender is TextBox && !((TextBox)sender).Multiline)
            {
                if (FinishEditing()) MoveCursor(e.KeyCode == Keys.Up ? -1 : 1, 0, false);
                e.Handled = true;
            }
        }

        public bool FinishEditing()
        {
            return FinishEditing(false);
        }

        /// <summary>Closes the editor: unless cancelled, ValidateEdit may keep it open, else the value is stored; then LeaveEdit and AfterEdit.</summary>
        public bool FinishEditing(bool cancel)
        {
            if (_editor == null || _finishing) return true;
            int row = _editRow, col = _editCol;
            _finishing = true;
            try
            {
                if (!cancel)
                {
                    var ve = new ValidateEditEventArgs(row, col);
                    if (ValidateEdit != null) ValidateEdit(this, ve);
                    if (ve.Cancel)
                    {
                        _editor.Focus();
                        return false;
                    }
                    if (_rows[row]._isNew)
                    {
                        if (IsBound) row = AddBoundRow().Index;
                        else { _rows[row]._isNew = false; StructureChanged(); }
                        _row = _rowSel = row;
                    }
                    SetData(row, col, EditValue(col, _editor.Text));
                }
                var ed = _editor;
                _editor = null;
                ed.Visible = false;
                if (ed == _textEditor || ed == _comboEditor) Controls.Remove(ed);
                Focus();
                var e = new RowColEventArgs(row, col);
                if (LeaveEdit != null) LeaveEdit(this, e);
                if (!cancel && AfterEdit != null) AfterEdit(this, e);
                return true;
            }
            finally
            {
                _finishing = false;
            }
        }

        object EditValue(int col, string text)
        {
            var c = _cols[col];
            if (c.DataMap != null)
                foreach (DictionaryEntry de in c.DataMap)
                    if (Convert.ToString(de.Value) == text) return de.Key;
            return text;
        }

        void ToggleCheck(int row, int col)
        {
            ToggleCheck(row, col, true);
        }

        /// <summary>Flips a check box cell; with ask, BeforeEdit may stop it first.</summary>
        void ToggleCheck(int row, int col, bool ask)
        {
            if (!CanEdit(row, col)) return;
            var e = new RowColEventArgs(row, col);
            if (ask)
            {
                if (BeforeEdit != null) BeforeEdit(this, e);
                if (e.Cancel) return;
            }
            var now = GetCellCheck(row, col);
            var next = now == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked;
            if ((EditOptions & EditFlags.MultiCheck) != 0 && IsCellSelected(row, col) && !Selection.IsSingleCell)
            {
                var sel = Selection;
                for (int r = sel.TopRow; r <= sel.BottomRow; r++)
                    if (r >= _rows.Fixed && CanEdit(r, col)) SetCellCheck(r, col, next);
            }
            else SetCellCheck(row, col, next);
            if (CellChecked != null) CellChecked(this, new RowColEventArgs(row, col));
            if (AfterEdit != null) AfterEdit(this, new RowColEventArgs(row, col));
        }
    }
}
