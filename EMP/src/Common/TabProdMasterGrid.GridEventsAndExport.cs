/*
 * Drives the product master grid's cell display, edit permissions and export handling. The
 * drawing, edit-gating, validation and double-click handlers all branch on each row's
 * "groupCheckNode" value: "subtotal0" rows, "subtotal1" rows, and all other rows. The drawing
 * handler blanks the same set of detail-row columns that the edit-gating handler refuses to edit,
 * so those columns look empty and stay read-only on detail rows. A double-click opens an editor
 * through StartEditForce, which reruns the edit gate by hand. The GetSQLByGrid family turns either
 * the selected rows or the full filtered result into a code list for ProdProcess, and the toolbar
 * handlers open modal dialogs over this control.
 */
using CommonLib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using EMP.Common.Excel;
using EMP.Properties;

namespace EMP.Common
{
    public partial class TabProdMasterGrid : UserControl, IPrintable, ISelectable, IPrintable2, IPrintable4,
        IPrintableSingleTable
    {
        /// <summary>
        /// Changes only what is painted, never the stored cell values. Rows are handled by their
        /// "groupCheckNode" tag, and column-specific text or style rules apply inside each branch.
        /// Any exception is swallowed, so a failed lookup leaves the cell drawn with its default
        /// text.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid _flex = sender as C1FlexGrid;

            try
            {
                // The top-left header cell shows the tree toggle icon unless UnsetTree is set. The
                // icon follows treeViewpp, which TreeNodeView flips, so it matches the current
                // expand state.
                if (e.Col == 0 && e.Row == 0 && !UnsetTree)
                {
                    e.Style.ImageAlign = ImageAlignEnum.RightCenter;
                    e.Image = treeViewpp ? Resources.treeBTe : Resources.treeBTc;
                }

                // Fixed header rows are left as drawn, because the branches below read row data
                // columns that header rows do not carry.
                if (e.Row < _flex.Rows.Fixed)
                    return;

                // "subtotal0" rows show decoded option types, O/X flags for the boolean columns,
                // and a highlighted purchase count.
                if (Convert.ToString(_flex.Rows[e.Row]["groupCheckNode"]) == "subtotal0")
                {
                    switch (_flex.Cols[e.Col].Name)
                    {
                        case "opt_type":
                            e.Text = ProdProcess.GetOptTypeName(e.Text);
                            break;
                        case "use_addopt":
                        case "use_siil_data":
                        case "use_optImg":
                            // Any text other than exactly "True" (including "False" and empty) is
                            // drawn as "X".
                            e.Text = e.Text.Equals("True") ? "O" : "X";
                            break;
                        case "site_buy":
                            // When the grid is sorted by site_buy, these rows are drawn gray in
                            // place of the bold count style. Otherwise a count such as "1,234" has
                            // its commas stripped, parses to 1234 and, being above zero, is drawn
                            // bold.
                            if (_flex.SortColumn != null && _flex.SortColumn.Name.Equals("site_buy"))
                                e.Style = grid.Styles["Gray"];
                            else if (!string.IsNullOrEmpty(e.Text) && Convert.ToInt32(e.Text.Replace(",", "")) > 0)
                                e.Style = grid.Styles["CountBold"];
                            break;
                        case "currency":
                            // The currency label comes from site_code, not the cell text. For
                            // example, C003 gives SGD, C005 USD, C010 JPY, and any other code,
                            // including a missing one, falls through to KRW.
                            if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C003") e.Text = "SGD";
                            else if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C005") e.Text = "USD";
                            else if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C010") e.Text = "JPY";
                            else e.Text = "KRW";
                            break;
                    }
                }
                else if (Convert.ToString(_flex.Rows[e.Row]["groupCheckNode"]) == "subtotal1")
                {
                    switch (_flex.Cols[e.Col].Name)
                    {
                        case "slave_state":
                            break;
                        case "site_id":
                            e.Text = "";
                            break;
                    }
                }
                else
                    switch (_flex.Cols[e.Col].Name)
                    {
                        // Detail rows: deliv2 is left untouched, and site columns may borrow their
                        // text from the next row.
                        case "deliv2":
                            break;
                        case "site_name":
                            // A row whose "code" is null takes its site_name from the following
                            // row and is recolored blue. Because StyleNew is changed while
                            // drawing, the blue forecolor sticks to the whole row. The lookup of
                            // e.Row + 1 fails on the last row, and the catch then leaves the cell
                            // with its default text.
                            if (_flex.Rows[e.Row]["code"] == null)
                            {
                                e.Text = Convert.ToString(_flex.Rows[e.Row + 1]["site_name"]);
                                _flex.Rows[e.Row].StyleNew.ForeColor = Color.Blue;
                            }
                            else
                            {
                                e.Text = Convert.ToString(_flex.Rows[e.Row]["site_name"]);
                            }

                            break;
                        case "site_id":
                            // Same borrowing rule as site_name, but without the color change.
                            if (_flex.Rows[e.Row]["code"] == null)
                            {
                                e.Text = Convert.ToString(_flex.Rows[e.Row + 1]["site_id"]);
                            }
                            else
                            {
                                e.Text = Convert.ToString(_flex.Rows[e.Row]["site_id"]);
                            }

                            break;
                        case "site_buy":

                            // A positive purchase count, after commas are removed, is drawn bold.
                            // Empty text is skipped before parsing.
                            if (!string.IsNullOrEmpty(e.Text) && Convert.ToInt32(e.Text.Replace(",", "")) > 0)
                                e.Style = grid.Styles["CountBold"];
                            break;
                        case "slave_state":
                            // slave_state works only as a row marker. The "판매제외" value grays the
                            // whole row, and the text itself is always blanked.
                            if (e.Text == "판매제외") _flex.Rows[e.Row].Style = grid.Styles["Gray"];
                            e.Text = "";
                            break;
                        case "currency":
                            // Same site_code to currency mapping as in subtotal0 rows, with KRW as
                            // the fallback.
                            if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C003") e.Text = "SGD";
                            else if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C005") e.Text = "USD";
                            else if (Convert.ToString(_flex.Rows[e.Row]["site_code"]) == "C010") e.Text = "JPY";
                            else e.Text = "KRW";
                            break;
                        // These detail-row columns are drawn empty. grid_BeforeEdit cancels
                        // editing on exactly this list, plus site_id and slave_state.
                        case "wid":
                        case "name2":
                        case "bonus":
                        case "model":
                        case "brand":
                        case "maker":
                        case "madein":
                        case "nprice":
                        case "wprice1":
                        case "wprice2":
                        case "use_coupang":
                        case "opt_type":
                        case "use_addopt":
                        case "use_siil_data":
                        case "use_optImg":
                        case "stock_real":
                        case "weight":
                        case "stock_safe":
                            e.Text = "";
                            break;
                        default:
                            break;
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks an edited value before the grid commits it. Setting e.Cancel keeps the editor
        /// open with the rejected text, and exceptions are swallowed, which lets the edit through.
        /// </summary>
        private void grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            var _flex = sender as C1FlexGrid;

            try
            {
                switch (_flex.Cols[e.Col].Name)
                {
                    case "deliv_fee2":
                        // A delivery fee of "0" forces the delivery method to "무료", but only when
                        // deliv2 already holds a value. Note that this writes to another column
                        // while the current edit is still being validated.
                        if (_flex.Rows[e.Row]["deliv2"] != null)
                        {
                            if (_flex.Editor.Text == "0" && Convert.ToString(_flex.Rows[e.Row]["deliv2"]) != "무료")
                                _flex.Rows[e.Row]["deliv2"] = "무료";
                        }

                        break;
                    case "deliv2":
                        // The allowed delivery methods are the column's ComboList split on '|'
                        // with empty entries dropped. The editor text is compared after trimming
                        // trailing spaces.
                        var CBItems = _flex.Cols[e.Col].ComboList.Split('|').ToList().Where(o => !string.IsNullOrEmpty(o))
                            .ToList();
                        if (!CBItems.Contains(_flex.Editor.Text.TrimEnd()))
                        {
                            // For the message, the pipes become commas and the first character is
                            // dropped, so a list such as "|A|B" is shown as "A,B".
                            MessageBox.Show(string.Format(@"배송방법은 {0} 중 1가지로 입력하십시오.",
                                _flex.Cols[e.Col].ComboList.Replace("|", ",").Substring(1)));
                            e.Cancel = true;
                        }

                        // The reverse of the fee rule above: "무료" is refused while the row's fee
                        // is anything other than "0". Both checks can fire, which shows two
                        // messages in turn.
                        if (_flex.Rows[e.Row]["deliv_fee2"] != null)
                        {
                            if (_flex.Editor.Text == "무료" && Convert.ToString(_flex.Rows[e.Row]["deliv_fee2"]) != "0")
                            {
                                MessageBox.Show("배송비가 0원 이상일 경우 무료로 설정할 수 없습니다.");
                                e.Cancel = true;
                            }
                        }

                        break;
                    // An empty value is rejected here with the same required-name message used for
                    // name3.
                    case "slave_state":

                        // 상품명 필수입력
                        if (string.IsNullOrEmpty(_flex.Editor.Text))
                        {
                            MessageBox.Show(@"상품명은 필수입력입니다. 상품명을 입력하세요.");
                            e.Cancel = true;
                        }

                        break;
                    case "name3":
                        // 상품명 필수입력
                        if (string.IsNullOrEmpty(_flex.Editor.Text))
                        {
                            MessageBox.Show(@"상품명은 필수입력입니다. 상품명을 입력하세요.");
                            e.Cancel = true;
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Decides whether a cell may be edited. It is raised by the grid and also called directly
        /// from StartEditForce with a synthetic argument, so all edit rules must stay in here.
        /// </summary>
        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            C1FlexGrid _flex = sender as C1FlexGrid;

            if (e.Row < _flex.Rows.Fixed) return;

            try
            {
                // On "subtotal0" rows, editing is blocked only for the "공급처" user level. Other
                // levels may edit any column of these rows.
                if (Convert.ToString(_flex.Rows[e.Row]["groupCheckNode"]) == "subtotal0")
                {
                    switch (AppData.User.AMPUserLevel)
                    {
                        case "공급처":
                            e.Cancel = true;
                            break;
                        default:
                            break;
                    }
                }
                else if (Convert.ToString(_flex.Rows[e.Row]["groupCheckNode"]) == "subtotal1")
                {
                    // "subtotal1" rows are never editable.
                    e.Cancel = true;
                }
                else
                {
                    // On detail rows, these columns are read-only. This matches the columns that
                    // grid_OwnerDrawCell blanks, plus site_id and slave_state.
                    switch (_flex.Cols[e.Col].Name)
                    {
                        case "site_id":
                        case "slave_state":
                        case "wid":
                        case "name2":
                        case "bonus":
                        case "model":
                        case "brand":
                        case "maker":
                        case "madein":
                        case "nprice":
                        case "wprice1":
                        case "wprice2":
                        case "use_coupang":
                        case "opt_type":
                        case "use_addopt":
                        case "use_siil_data":
                        case "use_optImg":
                        case "stock_real":
                        case "weight":
                        case "stock_safe":
                            e.Cancel = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens an editor on a left double-click over a data cell. Column AllowEditing is changed
        /// temporarily so that StartEditForce's gate reflects the user level and ownership rules.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    var _flex = sender as C1FlexGrid;
                    var hti = _flex.HitTest(e.X, e.Y);
                    var v = hti.Row;

                    var h = hti.Column;

                    if (hti.Type != HitTestTypeEnum.Cell) return;

                    // Columns whose names start with "tool_" never open an editor from a
                    // double-click.
                    if (_flex.Cols[h].Name.StartsWith("tool_"))
                        return;

                    // For the "공급처" level, these three columns are switched off before allowedit
                    // is captured below. The restore therefore puts back false, and the change
                    // stays on the column after this call.
                    if (AppData.User.AMPUserLevel == "공급처")
                        if (_flex.Cols[h].Name.Equals("site_stock") || _flex.Cols[h].Name.Equals("site_buy") ||
                            _flex.Cols[h].Name.Equals("model"))
                        {
                            _flex.Cols[h].AllowEditing = false;
                        }

                    // Verify the cell start editing
                    if (v < _flex.Rows.Fixed || h < _flex.Cols.Fixed) return;

                    var row = _flex.Rows[v];
                    if (row == null) return;

                    var allowedit = _flex.Cols[h].AllowEditing;

                    // In the "EMP LEADERS" program, rows whose leaders_ownerYN is not "ONLY_ME"
                    // are gated as non-editable for this one call. If the row has no such column,
                    // the exception ends the handler before AllowEditing is restored.
                    if (AppData.User.ProgramVersion == "EMP LEADERS" &&
                        row["leaders_ownerYN"].ToString() != "ONLY_ME")
                        _flex.Cols[h].AllowEditing = false;

                    StartEditForce(sender, _flex, v, h);

                    // Puts back the value captured before the ownership rule, so the temporary
                    // lock does not leak into later edits.
                    _flex.Cols[h].AllowEditing = allowedit;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts editing when the column allows it, or when the row is a tree node and the column
        /// index is between 2 and 5 inclusive. It runs grid_BeforeEdit first and returns true
        /// whenever that gate passes, even if BeforeEdit then cancels. Otherwise, or on any
        /// exception, it returns false.
        /// </summary>
        private bool StartEditForce(object sender, C1FlexGrid _flex, int rown, int coln)
        {
            try
            {
                if (_flex.Cols[coln].AllowEditing || (_flex.Rows[rown].IsNode && (coln == 2 || coln == 3 || coln == 4 ||
                                                                                  coln == 5 || coln == 6)))
                {
                    var e = new RowColEventArgs(rown, coln);
                    grid_BeforeEdit(sender, e);
                    if (!e.Cancel) _flex.StartEditing(rown, coln);
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Builds the export SQL for ProdProcess.GetMasterSQLToExport. With Selected, the codes
        /// come from the grid's selection with duplicates removed. Otherwise the full filtered
        /// product list is queried without paging. Any exception yields "".
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            try
            {
                string SQL;
                string[] Codes;

                if (Selected)
                {
                    Codes = grid.GetSelected().ToList().Distinct().ToList().ToArray();
                }
                else
                {
                    var ShopDetailMallWhere = GetWhereStringFromShopDetailMall(SQLSelectType.None페이징);

                    var ProdWhere = "";

                    // When the mall-detail filter is exactly the manual-category condition, the
                    // shop-filtered codes are joined to the mall-detail table and filtered again.
                    // Otherwise only the shop filter is applied. ProdWhere receives the shop
                    // filter inline as part of the interpolation.
                    if (ShopDetailMallWhere.Equals("c.cate_manual = '1'"))
                    {
                        SQL = $@"
                                                SELECT a.code FROM
                                                (
	                                                SELECT code FROM {AppData.TB_Shop} WHERE {
                                ProdWhere = GetWhereStringFromShop(SQLSelectType.None페이징, null, m_prod, ParentTabProd, null)
                            }
                                                ) a
                                                INNER JOIN {AppData.TB_ShopDetailMall} as c ON (a.code = c.code) WHERE {ShopDetailMallWhere}";
                    }
                    else
                    {
                        SQL =
                            $"SELECT code FROM {AppData.TB_Shop} as a WHERE {ProdWhere = GetWhereStringFromShop(SQLSelectType.None페이징, null, m_prod, ParentTabProd, null)}";
                    }

                    // Every row of the first table contributes its "code", and duplicates are kept
                    // here, unlike the later variants.
                    Codes = m_prod.GetDataSet(SQL, "tt")
                        .Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToArray();
                }

                return ProdProcess.GetMasterSQLToExport(m_prod, Codes);
            }
            catch (Exception)
            {
            }

            return "";
        }
        /// <summary>
        /// Same selection logic as the variants below: the selection, or all codes from
        /// GetMasterSQLQuery without paging, de-duplicated. The result goes to
        /// GetMasterSQLToSelect, with "" returned on any exception.
        /// </summary>
        public string GetSQLByGrid2(bool Selected)
        {
            try
            {
                string SQL;
                string[] Codes;

                if (Selected)
                {
                    Codes = grid.GetSelected().ToList().Distinct().ToList().ToArray();
                }
                else
                {
                    SQL = GetMasterSQLQuery(SQLSelectType.None페이징);
                    var ds = m_prod.GetDataSet(SQL, "tt");
                    Codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).Distinct().ToArray();
                    // The dataset is disposed once the codes have been copied into the array.
                    ds.Dispose();
                }

                return ProdProcess.GetMasterSQLToSelect(m_prod, Codes);
            }
            catch (Exception)
            {
            }

            return "";
        }
        /// <summary>
        /// Same code gathering as GetSQLByGrid2, passed to GetMasterSQLToExport2.
        /// </summary>
        public string GetSQLByGrid3(bool Selected)
        {
            try
            {
                string SQL;
                string[] Codes;

                if (Selected)
                {
                    Codes = grid.GetSelected().ToList().Distinct().ToList().ToArray();
                }
                else
                {
                    SQL = GetMasterSQLQuery(SQLSelectType.None페이징);
                    var ds = m_prod.GetDataSet(SQL, "tt");
                    Codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).Distinct().ToArray();
                    ds.Dispose();
                }

                return ProdProcess.GetMasterSQLToExport2(m_prod, Codes);
            }
            catch (Exception)
            {
            }

            return "";
        }
        /// <summary>
        /// Same code gathering, and globalType is handed unchanged to GetMasterSQLToExport3.
        /// </summary>
        public string GetSQLByGrid4(bool Selected, string globalType)
        {
            try
            {
                string SQL;
                string[] Codes;

                if (Selected)
                {
                    Codes = grid.GetSelected().ToList().Distinct().ToList().ToArray();
                }
                else
                {
                    SQL = GetMasterSQLQuery(SQLSelectType.None페이징);
                    var ds = m_prod.GetDataSet(SQL, "tt");
                    Codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).Distinct().ToArray();
                    ds.Dispose();
                }

                return ProdProcess.GetMasterSQLToExport3(m_prod, Codes, globalType);
            }
            catch (Exception)
            {
            }

            return "";
        }
        /// <summary>
        /// Same code gathering, with tableName handed to GetMasterSQLToExport4 to build a
        /// single-table query.
        /// </summary>
        public string GetSQLByGridSingTable(bool Selected, string tableName)
        {
            try
            {
                string SQL;
                string[] Codes;

                if (Selected)
                {
                    Codes = grid.GetSelected().ToList().Distinct().ToList().ToArray();
                }
                else
                {
                    SQL = GetMasterSQLQuery(SQLSelectType.None페이징);
                    var ds = m_prod.GetDataSet(SQL, "tt");
                    Codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).Distinct().ToArray();
                    ds.Dispose();
                }

                return ProdProcess.GetMasterSQLToExport4(m_prod, Codes, tableName);
            }
            catch (Exception)
            {
            }

            return "";
        }

        /// <summary>
        /// Opens the Excel download dialog. It does nothing beyond a message when TotalData is 0,
        /// and nothing when the AP03 permission check fails.
        /// </summary>
        public void BTExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (TotalData == 0)
                {
                    MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }

                if (!AppData.CheckUserPower("AP03", true)) return;

                using (var frm = new TabProdExcelForm(this))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MinimizeBox = false;
                    frm.MaximizeBox = false;
                    frm.SizeGripStyle = SizeGripStyle.Hide;
                    frm.FormBorderStyle = FormBorderStyle.FixedDialog;

                    // The radio labels show the current counts, and the "selected" option is
                    // preselected only when at least one row is selected.
                    frm.RDSel1.Text = $@"선택한자료 ({grid.GetSelectedRowCount()})건";
                    frm.RDSel2.Text = $@"전체자료 ({TotalData.ToString()})건";

                    if (grid.GetSelectedRowCount() > 0)
                        frm.RDSel1.Checked = true;
                    else
                        frm.RDSel2.Checked = true;

                    frm.ShowDialog(this);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the price-change dialog once isCheckEditRefesh allows it and there is data. The
        /// grid is reloaded after the dialog closes, whatever the user did in it.
        /// </summary>
        public void BTChangePrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                if (TotalData == 0)
                {
                    MessageBox.Show("선택된 자료가 없습니다.", "자료 없음");
                    return;
                }

                using (var frm = new TabProdChangePrice(this))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MinimizeBox = false;
                    frm.MaximizeBox = false;
                    frm.SizeGripStyle = SizeGripStyle.Hide;
                    frm.FormBorderStyle = FormBorderStyle.FixedDialog;

                    frm.RDSel1.Text = $@"선택한자료 ({grid.GetSelectedRowCount()})건";
                    frm.RDSel2.Text = $@"전체자료 ({TotalData.ToString()})건";

                    if (grid.GetSelectedRowCount() > 0)
                        frm.RDSel1.Checked = true;
                    else
                        frm.RDSel2.Checked = true;

                    // A failure while loading the grid into the form is ignored, so the dialog
                    // still opens.
                    try
                    {
                        frm.LoadData(grid);
                    }
                    catch (Exception)
                    {
                    }

                    frm.ShowDialog(this);
                    RefreshGrid();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the counting sync dialog for the current mall, passing an empty code when no Mall
        /// is set.
        /// </summary>
        private void 카운팅매니저ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                if (TotalData == 0)
                {
                    MessageBox.Show("선택된 자료가 없습니다.", "자료 없음");
                    return;
                }

                using (var frm = new TabProdSyncOrder(Mall == null ? "" : Mall.Code, ""))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MinimizeBox = false;
                    frm.MaximizeBox = false;
                    frm.SizeGripStyle = SizeGripStyle.Hide;
                    frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frm.parent = this;
                    frm.parentGrid = grid;
                    // With no Mall, the all-sites option starts checked.
                    frm.allSiteChk.Checked = Mall == null ? true : false;
                    frm.RDSel1.Text = $@"선택한자료 ({grid.GetSelectedRowCount()})건";
                    frm.RDSel2.Text = $@"전체자료 ({TotalData.ToString()})건";

                    if (grid.GetSelectedRowCount() > 0)
                        frm.RDSel1.Checked = true;
                    else
                        frm.RDSel2.Checked = true;

                    frm.ShowDialog(this);
                    RefreshGrid();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the tree between collapsed to level 0 and shown to level 2, flipping treeViewpp
        /// to match. grid_OwnerDrawCell reads treeViewpp to choose the header icon. The work runs
        /// through this control's Invoke helper.
        /// </summary>
        private void TreeNodeView()
        {
            this.Invoke(c =>
            {
                try
                {
                    if (treeViewpp)
                    {
                        grid.Tree.Show(0);
                        treeViewpp = false;
                    }
                    else
                    {
                        grid.Tree.Show(2);
                        treeViewpp = true;
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
