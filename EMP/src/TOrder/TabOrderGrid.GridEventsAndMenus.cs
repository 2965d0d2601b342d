/*
 * Handles mouse, keyboard, context-menu and toolbar commands for the order grid, as part of a user
 * control. A right-click on a cell rebuilds or removes a single "SmartSearch" context-menu item
 * that carries the clicked column and value. Most other handlers act on the grid's selected rows.
 * They read row keys through grid.GetSelected or getSelectedRow, call isCheckEditRefesh before a
 * bulk change, open a dialog or window, and then call RefreshGrid. Shared state includes the grid,
 * TotalData, DicWh and gridContextMenu. Instant sending registers its jobs on a background thread,
 * one job per mall account.
 */
using Bugsnag;
using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using C1.C1Zip;
using EMPLicense;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Linq;
using EMP.Common;

namespace EMP.TOrder
{
    public partial class TabOrderGrid : System.Windows.Forms.UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        /// <summary>
        /// A right-click on a cell in one of the listed columns adds or updates the SmartSearch
        /// item. A right-click on any other column removes it. The item is therefore present only
        /// after a right-click on a listed column.
        /// </summary>
        void grid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid ss1 = (C1FlexGrid)sender;
                HitTestInfo i = ss1.HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right && i.Type == HitTestTypeEnum.Cell)
                {
                    string colName = ss1.Cols[i.Column].Name;
                    switch (colName)
                    {
                        case "wid": case "ocode": case "number": case "site_code": case "site_id": case "state": case "customer": case "oname": case "oemail": case "otel": case "ohtel": case "gname": case "gtel": case "ghtel": case "gname_eng": case "pcode": case "pcode2": case "master_code": case "pname": case "popt": case "popt_plus": case "deliv_method": case "msg": case "bonus": case "gzip": case "gaddress": case "sender": case "sendno": case "note":
                            {
                                try
                                {
                                    // A null cell value makes ToString throw. The inner catch then
                                    // leaves the menu as it was.
                                    object CellValue = ss1.Rows[i.Row][i.Column];
                                    string wValue = CellValue.ToString();

                                    // A new one-entry dictionary (column name to cell text) is
                                    // made on each click. The search window therefore receives
                                    // only the latest column and value.
                                    DicWh = new Dictionary<string, string>();
                                    DicWh.Add(ss1.Cols[i.Column].Name, wValue.ToString());

                                    if (!gridContextMenu.Items.ContainsKey("SmartSearch"))
                                    {
                                        // Values of up to 10 characters are shown whole. Longer
                                        // ones are cut to 10 characters plus "..". For example, a
                                        // 14-character value shows its first 10 characters
                                        // followed by "..".
                                        ToolStripMenuItem 검색 = new ToolStripMenuItem()
                                        {
                                            Text = $"{ss1.Cols[i.Column].Caption} [{(wValue.Length < 11 ? wValue : wValue.Substring(0, 10) + "..")}] 키워드로 새창 검색 (&W)",
                                            Tag = DicWh,
                                            Name = "SmartSearch"
                                        };
                                        // The handler reads the item's Tag when it is clicked
                                        // rather than capturing DicWh. The reused item in the else
                                        // branch therefore searches with whatever dictionary was
                                        // last assigned.
                                        검색.Click += (sender2, e2) =>
                                        {
                                            AppData.ShowOrderMultiSearchWindow((sender2 as ToolStripMenuItem).Tag as Dictionary<string, string>, "");
                                        };
                                        // The item goes directly after OrderDetailViewBT. If that
                                        // key is missing, IndexOfKey returns -1, so the item is
                                        // inserted at index 0.
                                        gridContextMenu.Items.Insert(gridContextMenu.Items.IndexOfKey("OrderDetailViewBT") + 1, 검색);
                                    }
                                    else
                                    {
                                        // Only the caption and Tag are refreshed. The click
                                        // handler attached when the item was created stays in
                                        // place.
                                        ToolStripMenuItem 검색 = (ToolStripMenuItem)gridContextMenu.Items["SmartSearch"];
                                        검색.Text = $"{ss1.Cols[i.Column].Caption} [{(wValue.Length < 11 ? wValue : wValue.Substring(0, 10) + "..")}] 키워드로 새창 검색 (&W)";
                                        검색.Tag = DicWh;
                                    }
                                }
                                catch (Exception) { }
                                break;
                            }
                        default:
                            if (gridContextMenu.Items.ContainsKey("SmartSearch"))
                            {
                                gridContextMenu.Items.RemoveByKey("SmartSearch");
                            }
                            break;
                    }
                }

                // This runs for any button. It requires useNoLog and exactly Control held:
                // Ctrl+Shift does not match. When both hold, the current row's order is selected
                // in the parent tab.
                if (AppData.ConfigRow.useNoLog && System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                {
                    ParentTabOrder.SelectOrder(CurrentPK);
                }
            }
            catch { }
        }

        /// <summary>
        /// The clicked item's Tag becomes the deliv_method value of every selected row. Items with
        /// no Tag change nothing.
        /// </summary>
        void DelivMethodBT_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag != null)
                {
                    grid.Rows.Cast<Row>().Where(o => o.Selected).ToList()
                        .ForEach(o => { o["deliv_method"] = Convert.ToString(e.ClickedItem.Tag); });
                }
            }
            catch { }
        }

        /// <summary>
        /// The current column (grid.Col) is checked, not e.Col. A non-empty sender not already
        /// stored under LatestSenderMulti is added, with the argument 9. The
        /// reviewSenderInfoRegeist flag is then raised.
        /// </summary>
        void grid_LeaveEdit(object sender, RowColEventArgs e)
        {
            try
            {

                if (grid.Cols[grid.Col].Name.Equals("sender"))
                {
                    if (!string.IsNullOrEmpty(grid.Cols["sender"].Editor.Text) && !EMPLicense.INI.ReadStringsIni("LatestSenderMulti", null).Contains(grid.Cols["sender"].Editor.Text))
                    {
                        EMPLicense.INI.AddStringsIni("LatestSenderMulti", grid.Cols["sender"].Editor.Text, 9);
                        reviewSenderInfoRegeist = true;
                    }
                }
            }
            catch
            {

            }
            finally
            {
            }
        }

        /// <summary>
        /// Ctrl+A is caught before normal key handling and routed to SelectAllBT_Click. Returning
        /// true consumes the key. Only the exact combination matches, so Ctrl+Shift+A falls through
        /// to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.A:
                        {
                            SelectAllBT_Click(SelectAllBT, null);
                        }
                        return true;
                    default:
                        break;
                }
            }
            catch { }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A positive delta moves to the previous page through toolStripButton4_Click. Zero or
        /// negative moves to the next page through toolStripButton3_Click. Each move happens only
        /// if its button is enabled.
        /// </summary>
        void grid_OnMouseWheelWithAlt(int delta)
        {
            try
            {
                if (delta > 0)
                {
                    if (BTPrev.Enabled)
                        toolStripButton4_Click(null, null);
                }
                else
                {
                    if (BTNext.Enabled)
                        toolStripButton3_Click(null, null);
                }
            }
            catch { }
        }

        public int GetSelectedRowCount()
        {
            return grid.GetSelectedRowCount();
        }

        public int GetTotalData()
        {
            return TotalData;
        }

        /// <summary>
        /// The confirmation shows the selected count, and declining stops here. The success notice
        /// appears right after the thread starts and does not wait for the jobs to be registered.
        /// </summary>
        void IntantSendBT_Click(object sender, EventArgs e)
        {
            if (!AppData.DoConfirm(string.Format("총 {0}건의 주문건을 발송처리 하시겠습니까?\r\n\r\n* 선택한 주문건의 송장정보를 쇼핑몰에 전송합니다.\r\n\r\n* 전송후, [배송중]으로 변경된 주문건은 [출고]상태로 재변경이 불가능합니다.\r\n\r\n* 발송처리가 완료된 주문은  EMP로 재수집이 불가능하므로 주문건 삭제 시 주의바랍니다.\r\n", GetSelectedRowCount())))
                return;

            Thread thrTrans = new Thread(
                     delegate ()
                     {
                         try
                         {
                             // Row 0 and rows with an empty site_code are skipped. Selected rows
                             // are grouped by the mall account whose Code and ID match both
                             // site_code and site_id.
                             foreach (var group in grid.Rows.Cast<Row>().Where(o => o.Index > 0 && !string.IsNullOrEmpty(Convert.ToString(o["site_code"]))).Where(o => o.Selected).GroupBy(o =>
                                 {
                                     return AppData.User.Malls.FirstOrDefault(xx => xx.Code == Convert.ToString(o["site_code"]) && xx.ID == Convert.ToString(o["site_id"]));
                                 }))
                             {
                                 try
                                 {
                                     // Each group registers one send job for its single mall.
                                     // Duplicate order numbers are merged: rows numbered 100, 100
                                     // and 101 send ["100", "101"].
                                     AppWork.AddSendOrderWorkFunc(true, true, true, true, new List<DMall>() { group.Key },
                                         AppWork.GetGroupCode("즉시_주문보내기"), false,
                                         group.Select(ox => Convert.ToString(ox["number"])).Distinct().ToArray()
                                         );
                                 }
                                 catch (Exception ey) { Console.WriteLine(ey.Message); Console.WriteLine(ey.StackTrace); }
                             }

                         }
                         catch { }
                     }
                 );

            // The apartment state must be set before Start, because SetApartmentState throws once
            // the thread is running.
            thrTrans.SetApartmentState(Program.DefState);
            thrTrans.Start();

            AppData.DoConfirmOnlyOK("선택한 주문건의 송장 전송작업이 등록됐습니다. [작업관리]탭에서 등록된 작업경과를 확인할 수 있습니다.", "즉시 전송 등록 완료", "BEAT20140728-1", false);

        }

        /// <summary>
        /// This needs the AO01 permission. It opens a non-modal list of the selected rows, starting
        /// from the main form's order start date.
        /// </summary>
        void OpenOrderCS_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppData.CheckUserPower("AO01"))
                {
                    new TabOrderCSList() { MultiSearchCodes = getSelectedRow(), SearchDate = Program.mf.OrderSdate.Value }.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// This follows the same AO01 check and window pattern as OpenOrderCS_Click, but for the
        /// telephone list.
        /// </summary>
        void OpenOrderTelCS_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppData.CheckUserPower("AO01"))
                {
                    new TabOrderTelCSList() { MultiSearchCodes = getSelectedRow(), SearchDate = Program.mf.OrderSdate.Value }.Show();
                }
            }
            catch { }
        }



        /// <summary>
        /// Opens the current order in copy mode, with all grid order numbers passed for navigation.
        /// An empty key returns at once.
        /// </summary>
        void CopyOrderEditBT_Click(object sender2, EventArgs ee)
        {
            try
            {
                string OrderCode = grid.GetCurrentPK().ToString();
                if (string.IsNullOrEmpty(OrderCode)) return;

                var grid3 = grid;

                var ss = new EMP.Common.TabOrderDetailNewWindow(OrderCode, grid3.GetGridPksToArray("number", true).ToList(), false);
                // When the window closes, the grid reloads only if it has no pending edits, so a
                // reload does not replace edited cells.
                ss.FormClosed += new FormClosedEventHandler(delegate (Object sender, FormClosedEventArgs e)
                {
                    if (grid.isEdited)
                        return;

                    RefreshGrid("");
                });

                ss.copyMode = true;
                ss.Show();
            }

            catch { }
        }

        /// <summary>
        /// This needs shillait or the m0101 check. isCheckEditRefesh runs before the modal form is
        /// built. The form defaults to the selected rows when any exist and to all data otherwise.
        /// </summary>
        void 커스텀정리toolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (AppData.User.shillait || AppData.CheckEASAndPay("m0101"))
                {
                    isCheckEditRefesh();

                    using (TabOrderCustomChanger f = new TabOrderCustomChanger())
                    {
                        f.parent = this;

                        f.RDSel1.Text = string.Format("선택한자료 ({0})건", GetSelectedRowCount());
                        f.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());

                        if (GetSelectedRowCount() > 0)
                        {
                            f.RDSel1.Checked = true;
                        }
                        else
                        {
                            f.RDSel2.Checked = true;
                        }

                        f.ShowDialog(this);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Every grid row is checked, including row 0. The currency text is split on "::", and a
        /// third segment of "d" counts as a match. "a::b::d" gives three parts and matches. "a::b"
        /// has only two parts, so it matches only through site_code. A match styles the price,
        /// deliv_price and wprice2 cells with site_sprice_global.
        /// </summary>
        void setQoo10Grid()
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                var currency = Convert.ToString(grid.Rows[i]["currency"]).Split(new string[] { "::" }, StringSplitOptions.None);
                if (Convert.ToString(grid.Rows[i]["site_code"]) == "C003" ||
                    Convert.ToString(grid.Rows[i]["site_code"]) == "C005" ||
                    Convert.ToString(grid.Rows[i]["site_code"]) == "C010" ||
                    (currency.Length > 2 && currency[2] == "d"))
                {
                    grid.SetCellStyle(i, grid.Cols["price"].Index, grid.Styles["site_sprice_global"]);
                    grid.SetCellStyle(i, grid.Cols["deliv_price"].Index, grid.Styles["site_sprice_global"]);
                    grid.SetCellStyle(i, grid.Cols["wprice2"].Index, grid.Styles["site_sprice_global"]);
                }
            }

        }

        /// <summary>
        /// A Tag of "orderMatchList" opens the modal list form. Any other Tag opens the non-modal
        /// stock match window for the selected rows.
        /// </summary>
        private void BTOrderStockMatch_Click(object sender, EventArgs e)
        {
            if (((ToolStripItem)sender).Tag.ToString() == "orderMatchList")
            {
                isCheckEditRefesh();

                if (TotalData == 0)
                {
                    MessageBox.Show("변경할 자료가 없습니다.", "자료 없음");
                    return;
                }

                using (TabOrderMakeStockMatchListForm f = new TabOrderMakeStockMatchListForm(this))
                {
                    f.RDSel1.Text = string.Format("선택된 주문 ({0})건", GetSelectedRowCount());
                    f.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());

                    if (GetSelectedRowCount() > 0)
                    {
                        f.RDSel1.Checked = true;
                    }
                    else
                    {
                        // Unlike the custom changer form, the selected-rows option is disabled
                        // when nothing is selected, so only the all-data option can be used.
                        f.RDSel1.Enabled = false;
                        f.RDSel2.Checked = true;
                    }

                    f.ShowDialog(this);
                }
            }
            else
            {
                TOrder.OrderStock.TabOrderStockMatchWindow f = new TOrder.OrderStock.TabOrderStockMatchWindow(getSelectedRow());
                f.Show();
            }
        }

        /// <summary>
        /// Every check adds its own message instead of returning early, so the user sees all failed
        /// conditions at once.
        /// </summary>
        void qxpress라벨출력관리ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> message = new List<string>();
                message.Add("Qxpress라벨출력관리는 지원 예정입니다");
                DateTime checkdate = new DateTime(2015, 12, 17);

                // Any selected row collected before checkdate blocks the action.
                if (grid.GetSelectedRow().Where(o => Convert.ToDateTime(o["wdate"]).Ticks < checkdate.Ticks).Count() > 0)
                    message.Add(" ·수집일이 " + checkdate.ToString("yyy-MM-dd") + " 이후 주문만 가능합니다.");

                // An empty site list fails this check, and so does any site other than C003 or
                // C010.
                if (CurSiteIdDataList.Any(o => o.site_code != "C003" && o.site_code != "C010") || CurSiteIdDataList.Count <= 0)
                    message.Add(" ·좌측 [전체사이트] 리스트 중 큐텐 계정을 선택 후 사용 하셔야 합니다.");

                // Exactly one search state is allowed, and it must be 신규주문, 송장출력 or
                // 송장입력 (the states the order tab searches by). All failed checks are collected and shown together.
                if (ParentTabOrder.SearchNowStateAll || ParentTabOrder.SearchNowState.Count > 1 ||
                    (!ParentTabOrder.SearchNowState.Contains(OrderState.신규주문) &&
                    !ParentTabOrder.SearchNowState.Contains(OrderState.송장출력) &&
                    !ParentTabOrder.SearchNowState.Contains(OrderState.송장입력)))
                    message.Add(" ·[신규주문],[송장출력],[송장입력] 중 1가지 상태로 조회 하셔야 합니다.");

                // When any message was collected, the messages are joined with blank lines and
                // shown, and nothing is printed.
                if (message.Count() > 0)
                {
                    MessageBox.Show(string.Join("\n\n", message.ToArray()), "선택오류");
                    return;
                }

                isCheckEditRefesh();

                // Only selected rows whose qxpress column is "사용함" are counted. The all-data count
                // comes from TotalDataQoo10 and alone decides whether anything is printable.
                int TotalDataGen = grid.GetSelectedRow().Where(o => Convert.ToString(o["qxpress"]) == "사용함").Count();
                int TotalDataQxpre = TotalDataQoo10;

                if (TotalDataQxpre == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                    return;
                }

                using (TabOrderQxpressPrintForm f = new TabOrderQxpressPrintForm(this))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.MinimizeBox = false;
                    f.MaximizeBox = false;
                    f.SizeGripStyle = SizeGripStyle.Hide;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;

                    f.RDSel1.Text = string.Format("선택한주문 일반 : ({0})건 / Qxpress ({1})건", GetSelectedRowCount(), TotalDataGen);
                    f.RDSel2.Text = string.Format("전체자료 일반 : ({0})건 / Qxpress ({1})건", TotalData.ToString(), TotalDataQxpre);

                    // With no qualifying selected rows, the form defaults to all data and the
                    // selected option is disabled.
                    if (TotalDataGen > 0)
                    {
                        f.RDSel1.Checked = true;
                    }
                    else
                    {
                        f.RDSel2.Checked = true;
                        f.RDSel1.Enabled = false;
                    }

                    f.ShowDialog(this);

                    // The grid reloads after the dialog closes, whatever the user chose.
                    RefreshGrid("");
                }
            }
            catch { }

        }

        /// <summary>
        /// This needs at least one selected row, otherwise a prompt is shown. The keys are read
        /// before isCheckEditRefesh, so the selection is captured before any refresh.
        /// </summary>
        void erpStateBT1_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetSelectedRowCount() > 0)
                {
                    string[] RowPKs = grid.GetSelected();
                    isCheckEditRefesh();

                    DAction da = DAction.OrderResult;
                    // The menu item's Tag picks the ERP flag. A null or non-DAction Tag throws on
                    // unboxing, and da then stays OrderResult.
                    try
                    {
                        da = (DAction)((ToolStripMenuItem)sender).Tag;
                    }
                    catch { }

                    string t = da == DAction.OrderResult ? "주문서" : "판매";
                    using (CustomConfirm form = new CustomConfirm(string.Format("선택하신 주문건의 {1} 처리상태를 직접 변경하실 수 있습니다.\r\n일괄 변경하고자 하는 처리 상태를 선택해서 진행해주시기 바랍니다.\r\n\r\n선택하신 {0}건의 주문을 정말로 변경하시겠습니까?\r\n\r\n* EMP의 전송상태만 변경되며, ERP 시스템에 반영되는것은 아닙니다.", RowPKs.Length, t), t, "전송 처리", "미전송 처리"))
                    {
                        form.ShowDialog(this);

                        // Cancel changes nothing. Yes passes true and any other non-cancel result
                        // passes false. Keys must convert to Int32. The count shown is the length
                        // of the returned array.
                        if (form.DialogResult != DialogResult.Cancel)
                        {
                            // 주문서 changes the ERP order flag (erpOrder), 판매 the ERP sale flag (erpSale).
                            var ss = ErpProcess.ChangeStateErp(m, RowPKs.Select(o => Convert.ToInt32(o)).ToArray(), form.DialogResult == DialogResult.Yes, "ERP " + t + " 사용자 직접 명령", da == DAction.OrderResult ? OrderProcess.ChangeStateTypeList.ErpOrder : OrderProcess.ChangeStateTypeList.ErpSale);
                            MessageBox.Show(string.Format("{0}건의 자료가 성공적으로 변경되었습니다.", ss.Length));
                            RefreshGrid("");
                        }
                    }
                    RowPKs = null;
                }
                else
                {
                    MessageBox.Show("변경하실 주문을 선택하십시오.", "주문 선택");
                }
            }
            catch { }
        }

        /// <summary>
        /// This follows the same selection, confirm and change pattern as erpStateBT1_Click, with
        /// the type fixed to sendWMS.
        /// </summary>
        void wmsStatusBT_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetSelectedRowCount() > 0)
                {
                    string[] RowPKs = grid.GetSelected();
                    isCheckEditRefesh();


                    string t = "WMS 전송";
                    using (CustomConfirm form = new CustomConfirm(string.Format("선택하신 주문건의 {1} 처리상태를 직접 변경하실 수 있습니다.\r\n일괄 변경하고자 하는 처리 상태를 선택해서 진행해주시기 바랍니다.\r\n\r\n선택하신 {0}건의 주문을 정말로 변경하시겠습니까?\r\n\r\n* EMP의 전송상태만 변경되며, 스마트물류 시스템에 반영되는것은 아닙니다.", RowPKs.Length, t), t, "전송완료 처리", "전송대기 처리"))
                    {
                        form.ShowDialog(this);

                        if (form.DialogResult != DialogResult.Cancel)
                        {
                            var ss = ErpProcess.ChangeStateErp(m, RowPKs.Select(o => Convert.ToInt32(o)).ToArray(), form.DialogResult == DialogResult.Yes, t + " 사용자 직접 명령", OrderProcess.ChangeStateTypeList.sendWMS);
                            MessageBox.Show(string.Format("{0}건의 자료가 성공적으로 변경되었습니다.", ss.Length));
                            RefreshGrid("");
                        }
                    }
                    RowPKs = null;
                }
                else
                {
                    MessageBox.Show("변경하실 주문을 선택하십시오.", "주문 선택");
                }
            }
            catch { }
        }

        /// <summary>
        /// The dialog receives the selected row keys. The grid reloads after it closes, whatever
        /// the result.
        /// </summary>
        void OrderSplitOnlyCT_Click(object sender, EventArgs e)
        {
            using (TabOrderSplit f = new TabOrderSplit())
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.rows = grid.GetSelected();
                f.ShowDialog(this);
            }

            RefreshGrid("");

        }
    }

}
