/*
 * Handles the order grid's context-menu commands and a double-click on the grid, mostly by
 * checking the current search and selection and then opening a modal dialog bound to this control.
 * Most dialog handlers follow the same path: call isCheckEditRefesh, check TotalData or the
 * selected row count, set the dialog's radio buttons to "selected rows" or "all rows", show it,
 * then call RefreshGrid to reload. Other handlers write to the database directly through m or
 * Program.mf.m2. These are the master-code assignment on double-click and the recomputation of the
 * grouping flag. Shared state read here includes AppData configuration and user flags and the
 * parent tab's current search states.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP.TOrder
{
    public partial class TabOrderGrid : UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        private void 로젠택배ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any selected row whose site_code is C003 or C010 blocks the whole print, because
                // the message says the form for those sites is not supported yet.
                int c003Count = this.grid.GetSelectedRow().Where<Row>((Func<Row, bool>)(o => Convert.ToString(o["site_code"]) == "C003")).Count<Row>();
                int c010Count = this.grid.GetSelectedRow().Where<Row>((Func<Row, bool>)(o => Convert.ToString(o["site_code"]) == "C010")).Count<Row>();
                if (c003Count > 0 || c010Count > 0)
                {
                    MessageBox.Show("출력대상 주문건에 Qoo10 주문이 포함되어 있습니다.\r\nQoo10 주문서 양식은 별도 제공 예정이오니, \r\n국내마켓 주문건만 선택 후 출력해주시기 바랍니다.", "선택 오류");
                    return;
                }
                // This call runs before the new-window and empty-data checks, so TotalData below
                // reflects whatever state it leaves.
                this.isCheckEditRefesh();
                if (this.isNewWindowMode)
                {
                    MessageBox.Show("새 창에서 데이터가 출력되고 있습니다.\n본 기능을 사용 할 수 없습니다.", "사용 불가");
                    return;
                }
                if (this.TotalData == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                    return;
                }
                List<OrderState> searchNowState = this.ParentTabOrder.SearchNowState;
                // The search must be exactly one state, not "all", and that state must be 신규, 출력
                // or 입력. For example [출력] passes, while [신규, 출력] fails on the count.
                if (this.ParentTabOrder.SearchNowStateAll || searchNowState.Count > 1 || !searchNowState.Contains(OrderState.신규) && !searchNowState.Contains(OrderState.출력) && !searchNowState.Contains(OrderState.입력))
                {
                    MessageBox.Show("로젠택배 송장발행을 하시려면 [신규주문],[송장출력],[송장입력] 중 1가지 상태로 조회 하셔야 합니다.", "자료 없음");
                    return;
                }
                using (LogenForm logenForm = new LogenForm(this))
                {
                    logenForm.StartPosition = FormStartPosition.CenterParent;
                    logenForm.MinimizeBox = false;
                    logenForm.MaximizeBox = false;
                    logenForm.SizeGripStyle = SizeGripStyle.Hide;
                    logenForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    logenForm.RDSel1.Text = string.Format("선택한자료 ({0})건", this.GetSelectedRowCount());
                    logenForm.RDSel2.Text = string.Format("전체자료 ({0})건", this.TotalData.ToString());
                    // The dialog defaults to "selected rows" when anything is selected and
                    // otherwise to "all rows". Both labels show their counts.
                    if (this.GetSelectedRowCount() > 0)
                        logenForm.RDSel1.Checked = true;
                    else
                        logenForm.RDSel2.Checked = true;
                    logenForm.ShowDialog(this);
                    // The grid is reloaded after the dialog closes, however it was closed.
                    this.RefreshGrid("");
                }
            }
            catch
            {
            }
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid c1FlexGrid = sender as C1FlexGrid;
                HitTestInfo htInfo = c1FlexGrid.HitTest(e.X, e.Y);
                int row = htInfo.Row;
                int col = htInfo.Column;
                // The product search only opens when both double-click settings are on and the
                // cell hit is an empty master_code cell. Cells that already have a code are left
                // alone.
                if (AppData.ConfigRow.useDBCLOpenDetail && this.grid.UseConfigDBClick && c1FlexGrid.Cols[col].Name == "master_code" && string.IsNullOrEmpty(Convert.ToString(c1FlexGrid.Rows[row][col])))
                {
                    using (EMP.TOrder.Detail.ProdSearchDialog prodSearchDialog = new EMP.TOrder.Detail.ProdSearchDialog())
                    {
                        if (prodSearchDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            Dictionary<string, string> hash = new Dictionary<string, string>
                            {
                                { "master_code", Convert.ToString(prodSearchDialog.CurrentRow["code"]) },
                                { "wprice1", Convert.ToString(prodSearchDialog.CurrentRow["wprice1"]) },
                                { "customer", Convert.ToString(prodSearchDialog.CurrentRow["customer"]) }
                            };
                            // The chosen product's code, wprice1 and customer are written to the
                            // order row whose number matches the clicked row. The number is
                            // escaped before it goes into the WHERE text.
                            m.Update(AppData.TB_Order, hash, string.Format("number='{0}'", MySqlHelper.EscapeString(Convert.ToString(c1FlexGrid[row, "number"]))), false, 1, 500);
                            // The order is read back after the update so that master_code,
                            // site_code, count and the product codes used below come from the
                            // stored row.
                            DataRow order = OrderProcess.GetOrder(m, Convert.ToInt64(c1FlexGrid[row, "number"]));
                            // result selects which product code matches the mall detail row: 1
                            // means pcode3, anything else means pcode.
                            int result = 0;
                            try
                            {
                                // The mall's amp_match_pcode is looked up by site_code. If the
                                // mall is missing or the value does not convert, the exception is
                                // discarded and result stays 0.
                                result = Convert.ToInt32(AppData.MallTable.Rows.Find(order["site_code"])["amp_match_pcode"]);
                            }
                            catch
                            {
                            }
                            // Site B378 always uses pcode3, whatever the mall table says.
                            if (order["site_code"].ToString() == "B378")
                                result = 1;
                            // site_buy on the mall detail row is raised by the order count. The
                            // row is matched on code, site_code, site_id and slave_reg_code. Only
                            // when this Execute returns 1 is the shop-level buy counter raised by
                            // the same count, so the two counters move together.
                            if (Program.mf.m2.Execute(string.Format("UPDATE {0} SET site_buy=site_buy+{1} where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, order["count"], MySqlHelper.EscapeString(Convert.ToString(order["master_code"])), MySqlHelper.EscapeString(Convert.ToString(order["site_code"])), MySqlHelper.EscapeString(Convert.ToString(order["site_id"])), MySqlHelper.EscapeString(Convert.ToString(result == 1 ? order["pcode3"] : order["pcode"]))), false, 1, 500, false) == 1)
                                Program.mf.m2.Execute(string.Format("UPDATE {0} SET buy=buy+{1} where code='{2}';", AppData.TB_Shop, order["count"], MySqlHelper.EscapeString(Convert.ToString(order["master_code"]))), false, 1, 500, false);
                            RefreshGrid("");
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void 커스텀정리2toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Users without goodShopCustom get no dialog and no message.
                if (!AppData.User.goodShopCustom)
                    return;
                isCheckEditRefesh();
                using (TabOrderCustomMatch tabOrderCustomMatch = new TabOrderCustomMatch())
                {
                    // The parent reference is assigned before ShowDialog so the dialog can reach
                    // this grid while it is open.
                    tabOrderCustomMatch.parent = this;
                    tabOrderCustomMatch.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        private void rePrintDeliv_Click(object sender, EventArgs e)
        {
            // Reprinting needs at least one selected row. The checks after this group the selected
            // rows by their sender value.
            if (this.GetSelectedRowCount() < 1)
            {
                MessageBox.Show("선택된 주문이 없습니다.");
            }
            else if (this.grid.GetSelectedRow().GroupBy(o => o["sender"]).ToList().Count > 1)
            {
                // More than one distinct sender among the selected rows is rejected, so every
                // reprint covers a single carrier.
                MessageBox.Show("동일한 택배사의 주문건만 선택해주시기 바랍니다.");
            }
            else if (this.grid.GetSelectedRow().GroupBy(o => o["sender"]).ToList().First().Key.ToString() != "CJ대한통운" && this.grid.GetSelectedRow().GroupBy(o => o["sender"]).ToList().First().Key.ToString() != "한진택배" && this.grid.GetSelectedRow().GroupBy(o => o["sender"]).ToList().First().Key.ToString() != "우체국택배")
            {
                // Only the three carrier names tested above may be reprinted. Any other single
                // sender ends here.
                MessageBox.Show("송장재출력은 한진택배, CJ대한통운, 우체국택배 택배사만 가능합니다.");
            }
            else
            {
                // The one sender name is stored in the shared AppData.UseDeliverName before the
                // dialog is built.
                AppData.UseDeliverName = this.grid.GetSelectedRow().GroupBy(o => o["sender"]).ToList().First().Key.ToString();
                using (TabOrderDHForm orderDhForm = new TabOrderDHForm(this))
                {
                    orderDhForm.StartPosition = FormStartPosition.CenterParent;
                    orderDhForm.MinimizeBox = false;
                    orderDhForm.MaximizeBox = false;
                    orderDhForm.SizeGripStyle = SizeGripStyle.Hide;
                    orderDhForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    orderDhForm.RDSel1.Text = string.Format("선택한자료 ({0})건", this.GetSelectedRowCount());
                    orderDhForm.RDSel1.Checked = true;
                    // The "all rows" option is hidden and "selected rows" is forced, so a reprint
                    // covers only the selection.
                    orderDhForm.RDSel2.Visible = false;
                    // rePrintDeliv is set before setHiddenFields is called.
                    orderDhForm.rePrintDeliv = true;
                    orderDhForm.setHiddenFields();
                    orderDhForm.ShowDialog(this);
                    this.RefreshGrid("");
                }
            }
        }

        private void btGrouping_Click(object sender, EventArgs e)
        {
            try
            {
                // The user must confirm, because the update applies to every order matched by the
                // current search, not just the selected rows.
                if (!AppData.DoConfirm("묶음주문 여부를 업데이트 합니다.\n\n현재 검색된 내용을 기준으로 묶음주문 여부가 갱신됩니다.\n\n묶음주문 여부를 업데이트 하시겠습니까?"))
                    return;
                // The current search is built as a counting query. It serves both as the text for
                // the reset and as the source rows to regroup.
                string orderSqlQuery = this.GetOrderSQLQuery(SQLSelectType.카운팅, "*", "", "");
                // The query's select prefix is replaced with an update, which sets grouping to 'N'
                // on every order in the current search before the flags are recomputed.
                m.Execute(orderSqlQuery.Replace("select * from order_master", "update order_master set grouping='N'"), false, 1, 500, false);
                using (DataSet dataSet = m.GetDataSet(orderSqlQuery, AppData.TB_Order, true))
                {
                    if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                    {
                        List<string> nums = new List<string>();
                        // Rows with groupkey "0" are left out, and the rest are grouped by
                        // groupkey.
                        List<IGrouping<object, DataRow>> list = dataSet.Tables[0].AsEnumerable().Where<DataRow>((o => o["groupkey"].ToString() != "0")).GroupBy<DataRow, object>((o => o["groupkey"])).ToList<IGrouping<object, DataRow>>();
                        list.ForEach((o =>
                        {
                            // A groupkey held by only one row is not a bundle, so it keeps 'N'.
                            // For example, rows 5 and 9 with groupkey 17 are both marked 'Y',
                            // while a lone row with groupkey 18 is not.
                            if (o.Count<DataRow>() <= 1)
                                return;
                            o.ToList().ForEach((row => nums.Add(Convert.ToString(row["number"]))));
                        }));
                        if (nums.Count > 0)
                            m.Execute(string.Format("update {0} set grouping='Y' where number in({1})", AppData.TB_Order, string.Join(",", nums.ToArray())), false, 1, 500, false);
                    }
                }
                RefreshGrid("");
                MessageBox.Show("저장 되었습니다.");
            }
            catch
            {
            }
        }

        private void btAldalixPrint_Click(object sender, EventArgs e)
        {
            try
            {
                isCheckEditRefesh();
                // Nothing is printed when the current search has no rows.
                if (TotalData == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                }
                else
                {
                    using (Aldalix.TabOrderAldalixPrintForm ordertmonprintform = new Aldalix.TabOrderAldalixPrintForm(this))
                    {
                        ordertmonprintform.StartPosition = FormStartPosition.CenterParent;
                        ordertmonprintform.MinimizeBox = false;
                        ordertmonprintform.MaximizeBox = false;
                        ordertmonprintform.SizeGripStyle = SizeGripStyle.Hide;
                        ordertmonprintform.FormBorderStyle = FormBorderStyle.FixedDialog;
                        ordertmonprintform.RDSel1.Text = string.Format("선택한자료 ({0})건", GetSelectedRowCount());
                        ordertmonprintform.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());
                        // As in the other print dialogs, the selection is preferred when one
                        // exists, otherwise all rows are used.
                        if (GetSelectedRowCount() > 0)
                            ordertmonprintform.RDSel1.Checked = true;
                        else
                            ordertmonprintform.RDSel2.Checked = true;
                        ordertmonprintform.ShowDialog(this);
                        RefreshGrid("");
                    }
                }
            }
            catch
            {
            }
        }

        private void btnAldalixReceive_Click(object sender, EventArgs e)
        {
            // The list dialog is shown modally with no grid refresh afterwards.
            using (EMP.TabOrderAldalixList orderAldalixList = new EMP.TabOrderAldalixList())
            {
                orderAldalixList.ShowDialog(this);
            }
        }

        private void btTalk_Click(object sender, EventArgs e)
        {
            // The sender and event args are forwarded unchanged.
            this.openAtalkDialog(sender, e);
        }

        private void 주문마스터매칭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isCheckEditRefesh();
            if (TotalData == 0)
            {
                // Matching needs at least one row in the current search.
                MessageBox.Show("매칭할 주문자료가 없습니다.", "자료 없음");
            }
            else
            {
                // This notice is shown before the dialog opens. Orders that already have a master
                // code are not changed.
                MessageBox.Show("마스터코드가 비어있는 주문건만 매칭됩니다.");
                try
                {
                    using (TabOrderMasterMatching masterMatching = new TabOrderMasterMatching(this))
                    {
                        masterMatching.StartPosition = FormStartPosition.CenterParent;
                        masterMatching.MinimizeBox = false;
                        masterMatching.MaximizeBox = false;
                        masterMatching.SizeGripStyle = SizeGripStyle.Hide;
                        masterMatching.FormBorderStyle = FormBorderStyle.FixedDialog;
                        masterMatching.RDSel1.Text = string.Format("선택한자료 ({0})건", GetSelectedRowCount());
                        masterMatching.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());
                        // These two presets are overridden straight away by the check on the
                        // selected row count below.
                        masterMatching.RDSel1.Checked = true;
                        masterMatching.RDSel2.Checked = false;
                        if (GetSelectedRowCount() > 0)
                            masterMatching.RDSel1.Checked = true;
                        else
                            masterMatching.RDSel2.Checked = true;
                        masterMatching.ShowDialog(this);
                        RefreshGrid("");
                    }
                }
                catch
                {
                }
            }
        }

        private void gridContextMenu_MouseClick(object sender, MouseEventArgs e)
        {
            // Only for the user whose ProgramCode is amp_user0001, a right-click on the context
            // menu disables the menu and closes it. Every other click is ignored.
            if (!(AppData.User.ProgramCode == "amp_user0001") || e.Button != MouseButtons.Right)
                return;
            this.gridContextMenu.Enabled = false;
            this.gridContextMenu.Close();
        }
    }
}
