using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1InputPanel;
using C1.Win.C1FlexGrid;

namespace EMP
{
    /// <summary>
    /// Adds one filter row above the data rows. Each filter cell's text becomes part of a DataView
    /// RowFilter, with cells joined by " And ". Each entry is also saved to the INI file.
    /// </summary>
    public class BeatFilterRow
    {
        C1.Win.C1FlexGrid.C1FlexGrid _flex;
        C1.Win.C1FlexGrid.CellStyle _style;

        /// <summary>
        /// _row stays -1 until Setup has run on the UI thread. _col holds the filter-row column
        /// last entered, or -1 once the selection leaves that row.
        /// </summary>
        int _row = -1, _col = -1;

        string[] FilterFields;
        string strFilter = "";

        bool ShowAllways = false;

        string CoookiePrevName = "";

        public BeatFilterRow(C1.Win.C1FlexGrid.C1FlexGrid flex, Control ParentControl, string[] FilterFields, string CoookiePrevName, bool ShowAllways)
        {
            try
            {
                _flex = flex;
                this.FilterFields = FilterFields;
                this.CoookiePrevName = CoookiePrevName;
                this.ShowAllways = ShowAllways;

                if (!ShowAllways)
                {

                    // Without ShowAllways the row shows only while the parent control has focus.
                    // The Visible setter refuses to hide it while a filter is set.
                    ParentControl.Enter += (s, e) => { Visible = true; };
                    ParentControl.Leave += (s, e) => { Visible = false; };
                }
            }
            catch { }
        }

        public void Setup()
        {
            // Runs only once, because _row is set by the first run.
            if (_row >= 0) return;


            // Off the UI thread this is posted with BeginInvoke, so _row can still be -1 when
            // Setup returns. UpdateFilter checks for that.
            _flex.InvokeAsync((c) =>
            {
                try
                {
                    // The filter row takes the first slot after the existing fixed rows. Making it
                    // fixed keeps it from scrolling, and it is never a data row.
                    _row = _flex.Rows.Fixed;
                    _flex.Rows.Fixed++;

                    _style = _flex.Styles.Add("Filter", _flex.Styles.Normal);
                    _style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    _style.BackColor = Color.White;
                    _style.ForeColor = Color.Blue;
                    _style.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                    _style.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter;
                    _style.ImageSpacing = 5;
                    _style.Margins = new System.Drawing.Printing.Margins(1, 2, 1, 1);


                    FilterFields.ToList().ForEach((o) =>
                      {
                          // Every FilterFields entry must be a grid column name. Otherwise the
                          // indexer fails and the catch skips the rest of the setup, including the
                          // event handlers.
                          _flex.SetCellStyle(_row, _flex.Cols[o].SafeIndex, _style);
                          _flex.SetCellImage(_row, _flex.Cols[o].SafeIndex, Properties.Resources.퀵검색);
                      });

                    _flex.KeyDown += new KeyEventHandler(_flex_KeyDown);
                    _flex.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(_flex_BeforeMouseDown);
                    _flex.RowColChange += new EventHandler(_flex_RowColChange);
                    _flex.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(_flex_AfterEdit);

                    if (!ShowAllways)
                        Visible = false;
                }
                catch { }
            });
        }


        public bool Visible
        {
            set
            {
                try
                {
                    // 검색 조건이 셋팅되어 있거나 항상 보여주는 경우면 끌 수 없다.
                    if (value == false
                        && (string.IsNullOrEmpty(strFilter) == false
                            || ShowAllways == true))
                        return;
                    _flex.Rows[_row].Visible = value;
                }
                catch { }
            }
            get
            {
                try
                {
                    return _flex.Rows[_row].Visible;
                }
                catch { }
                // Reports visible when the row does not exist yet.
                return true;
            }
        }

        public void Clear()
        {
            try
            {
                // Clears from column 0, which also removes the "Err" marker. The Delete key clears
                // only the non-fixed columns.
                for (int i = 0; i < _flex.Cols.Count; i++)
                    _flex[_row, i] = null;

                UpdateFilter();
            }
            catch { }
        }


        #region Event

        void _flex_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F3, or Up from the first data row, moves to the filter row in the same column.
                if (e.KeyCode == Keys.F3 || (e.KeyCode == Keys.Up && _flex.Row == _row + 1))
                {
                    _flex.Select(_row, _flex.Col);
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Delete && _flex.Row == _row)
                {
                    for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
                        _flex[_row, i] = null;

                    UpdateFilter();
                    e.Handled = true;
                }
            }
            catch { }
        }

        void _flex_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) != 0 && _row > 0)
                {
                    if (_flex.MouseRow == _row)
                    {
                        C1.Win.C1FlexGrid.HitTestInfo ht = _flex.HitTest(e.X, e.Y);

                        int c = ht.Column;

                        // A click on a fixed column or a non-filter column selects the whole
                        // filter row and commits any open edit.
                        if (c < _flex.Cols.Fixed)
                        {
                            _flex.Select(_row, _flex.Cols.Fixed, _row, _flex.Cols.Count - 1);
                            _flex.FinishEditing(true);
                        }
                        else
                        {
                            // _flex.Cols[c].Name 는 데이터 필드와 동일 해야 된다.
                            if (FilterFields.Contains(_flex.Cols[c].Name) == false)
                            {
                                _flex.Select(_row, _flex.Cols.Fixed, _row, _flex.Cols.Count - 1);
                                _flex.FinishEditing(true);
                            }
                            else
                                _flex.Select(_row, c);
                        }

                        // The grid's own click handling is cancelled, except on a checkbox, so a
                        // checkbox can still toggle.
                        if (ht.Type != C1.Win.C1FlexGrid.HitTestTypeEnum.Checkbox)
                            e.Cancel = true;
                    }
                }
            }
            catch { }
        }

        void _flex_RowColChange(object sender, EventArgs e)
        {
            try
            {
                if (_row > -1)
                {
                    if (_flex.Row != _row || _flex.Col != _col)
                    {
                        _col = -1;
                        if (_flex.Row == _row)       // 필터 행 선택
                        {
                            _col = _flex.Col;

                            // 필터링에 있는 필드가 아니면 종료
                            if (FilterFields.Contains(_flex.Cols[_col].Name) == false)
                                return;

                            // checkbox 가 아니면 edit 모드 시작
                            if (_flex.Cols[_col].DataType != typeof(bool))
                                _flex.StartEditing();
                        }
                    }
                }
            }
            catch { }
        }
        void _flex_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Row == _row)
                UpdateFilter();
        }

        #endregion

        #region Operation

        public void UpdateFilter()
        {
            try
            {
                Setup();
                if (_row < 0) return;


                // BindingSource / DataSet Table / DataView  는 공통으로 쓰자..
                DataView dataView = _flex.DataSource as DataView;

                if (dataView == null)
                {
                    BindingSource bindingSource = _flex.DataSource as BindingSource;
                    if (bindingSource != null)
                        dataView = bindingSource.List as DataView;
                }

                if (dataView == null)
                {
                    DataTable dataTable = _flex.DataSource as DataTable;
                    if (dataTable != null)
                        dataView = dataTable.DefaultView;
                }

                if (dataView == null)
                {
                    DataSet dataSet = _flex.DataSource as DataSet;
                    if (dataSet != null)
                        dataView = dataSet.Tables[0].DefaultView;

                    if (dataView == null)
                        return;
                }

                // 중요 - 필터 조건에 입력 상태가 들어 갈 수 있으므로 / 유령 데이터 방지
                CurrencyManager cm = (CurrencyManager)_flex.BindingContext[_flex.DataSource, _flex.DataMember];
                cm.EndCurrentEdit();

                //construct current filter string
                StringBuilder sb = new StringBuilder();
                for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
                {
                    if (FilterFields.Contains(_flex.Cols[i].Name))
                    {
                        // The display text is used, with trailing spaces trimmed.
                        string expr = _flex.GetDataDisplay(_row, i).TrimEnd();

                        // Saved even when empty, so a cleared entry is remembered too. For
                        // example, prefix "Orders" and column "Name" give the key
                        // "Orders_KD_Name".
                        if (!string.IsNullOrEmpty(CoookiePrevName))
                            EMPLicense.INI.WriteIni(string.Format("{0}_KD_{1}", CoookiePrevName, _flex.Cols[i].Name), expr);

                        if (expr.Length > 0)
                        {
                            // With a DataMap, the typed text is matched case-insensitively against
                            // the display values, and the first match's key is filtered on. Text
                            // that matches no display value is used as typed.
                            System.Collections.IDictionary dictionary = _flex.Cols[i].DataMap;
                            if (dictionary != null)
                            {
                                foreach (object key in dictionary.Keys)
                                {
                                    if (String.Compare(dictionary[key].ToString(), expr, true) == 0)
                                    {
                                        expr = key.ToString();
                                        break;
                                    }
                                }
                            }
                            // build filter expression taking into account default operator and expression type
                            expr = BuildFilterExpression(i, expr);
                            if (expr.Length > 0)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(" And ");
                                }
                                // The column Name is written unquoted as the field name. For
                                // example, Name "ab" (string) and Qty ">=5" give "Name like '%ab%'
                                // And Qty>= '5'".
                                sb.AppendFormat("{0}{1}", _flex.Cols[i].Name, expr);
                            }
                        }
                    }
                }


                strFilter = sb.ToString();

                // An unchanged filter is not reassigned, so the view is not refreshed for nothing.
                if (strFilter == dataView.RowFilter)
                    return;


                try
                {
                    // Column 0 of the filter row shows "Err" when the view rejects the expression.
                    // It is cleared before each attempt.
                    _flex[_row, 0] = null;
                    dataView.RowFilter = strFilter;
                }
                catch
                {
                    _flex[_row, 0] = "Err";
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the operator and quoted value that go after the field name, or "" when nothing
        /// usable remains. Single quotes are doubled. For example, "&lt;&gt;3" becomes "&lt;&gt;
        /// '3'", and "&gt;=" alone, with no value, yields "".
        /// </summary>
        string BuildFilterExpression(int col, string expr)
        {
            try
            {
                // compare against type of filter; not type of data!
                string compareStr = "<>=";
                if (compareStr.IndexOf(expr[0]) < 0)
                {
                    // no comparison, this is a LIKE filter
                    string value = expr.Replace("'", "''");
                    // Without an operator, a string column gets a contains match ("abc" becomes "
                    // like '%abc%'"). Other types get an equality test against the quoted text.
                    return _flex.Cols[col].DataType == typeof(string) ? string.Format(" like '%{0}%'", value) : string.Format(" = '{0}'", value);
                }
                for (int i = 0; i < expr.Length; i++)
                {
                    if (compareStr.IndexOf(expr[i]) < 0)
                    {
                        // found comparison, add to end of string
                        return string.Concat(expr.Substring(0, i) + " ", string.Format("'{0}'", expr.Substring(i).Trim().Replace("'", "''")));
                    }
                }
            }
            catch { }
            return "";
        }

        #endregion
    }
}
