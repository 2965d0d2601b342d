/*
 * Handles the order grid's toolbar and menu actions: saving edited rows, deleting, select-all,
 * Excel export and upload, printing, carrier label printing, SMS and talk messages, quick state
 * changes, and opening product, detail and tracking windows. Most dialog actions follow one
 * pattern: optionally call isCheckEditRefesh, check a user power and TotalData, open a modal
 * dialog built with this control, preset its two range options from the selected count and
 * TotalData, then call RefreshGrid. SaveDo collects the changed rows and writes each with
 * m.Update. It moves orders between the 신규주문/송장출력 and 송장입력 states by whether sender or sendno is
 * filled, logs each saved order, refreshes, and reports the result through InvokeAsync. Selection
 * travels up through ParentTabOrder.SelectOrder, where 0 stands for no valid order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonLib;
using EMP.Ext;
using C1.Win.C1FlexGrid;
using CommonData;
using EMP.Common;
using System.Linq;

namespace EMP.TOrder
{
    public partial class TabOrderGrid : System.Windows.Forms.UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        private void SaveDo()
        {
            // Only one order save may run at a time. A save turned away here returns before the
            // try, so its finally does not release the flags of the save already running.
            if (!AppData.CheckEditingOrder()) return;
            try {
                // The shared EditingOrder flag is taken here and always released in finally,
                // even on the early returns below.
                AppData.EditingOrder = true;
                // The saving flag is held for exactly as long as the shared EditingOrder flag and
                // is cleared in the same finally.
                saving = true;
                BTSaveBtEnabled(false);

                // Committing the cell editor and the binding's current edit first puts the last
                // typed value into the DataRow. Without it, the change scan below would miss the
                // cell still being edited.
                grid.FinishEditing();
                if (grid.DataSource != null) BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();


                string[] nogood = null;
                // Each entry pairs a changed DataRow with a dictionary of column name to new
                // value; nogood is passed as null. Those per-row dictionaries are the ones
                // extended below and handed to m.Update.
                var list = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], TableDefine.GetOrderName, nogood).ToDictionary(x => x.Key, y => y.Value);

                // With nothing changed, the grid is still refreshed before returning, and the
                // finally block clears the flags.
                if (list.Count <= 0)
                {
                    this.InvokeAsync(c =>
                    {
                        MessageBox.Show("변경하신 내용이 없습니다.", "변경사항없음",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    });
                    RefreshGrid("");
                    return;
                }

                // The question is asked only when some changed row is in 송장입력 with both sender and
                // sendno empty, which is exactly a row the loop below moves back to 송장출력.
                // Otherwise the save proceeds without asking. Declining returns before anything is
                // written.
                if (list.Any(o => Convert.ToString(o.Key["state"]).Equals("송장입력") && string.IsNullOrEmpty(Convert.ToString(o.Key["sender"])) && string.IsNullOrEmpty(Convert.ToString(o.Key["sendno"])))
                    && AppData.DoConfirm("주문 정보가 수정되었습니다. 수정된 내용을 적용 하시겠습니까?\n[송장입력] 상태의 주문은 [배송사][송장번호] 정보가 없는 경우 [송장출력] 상태로 변경 됩니다.") == false)
                {
                    return;
                }


                // Keyed by order number. Each value holds ocode, pcode and popt in that order, the
                // three parts the duplicate check after the refresh reads by index 0, 1 and 2.
                var rootOrderList = new Dictionary<string, List<string>>();

                foreach (var k in list)
                {
                    DataRow row = k.Key;
                    Dictionary<string, string> change = k.Value;


                    // Example: a user types a tracking number into a row whose sender is blank and
                    // leaves sender untouched. The change gains sender set to the configured
                    // default sender, so the stored order has both fields. If the user also edited
                    // sender, that value is kept.
                    if (change.ContainsKey("sendno") && !change.ContainsKey("sender") && string.IsNullOrEmpty(Convert.ToString(row["sender"])))
                    {
                        change.Add("sender", AppData.ConfigRow.OrderDefaultSender);
                    }

                    if (Convert.ToString(row["site_code"]) == "A999")
                    {
                        // The uniq value is text that wraps SHA1 over CONCAT of A999, root and the
                        // row's ocode, pcode and popt. Each row value is escaped with
                        // MySqlHelper.EscapeString so a quote inside it cannot close its
                        // single-quoted literal. IsDuplicateOCode later receives the same A999 and
                        // root plus these three values.
                        string uniq_sql = string.Format("__FUNC__SHA1(CONCAT('{0}','{1}','{2}','{3}','{4}'))", "A999", "root", MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["ocode"])), MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["pcode"])), MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["popt"])));
                        change.Add("uniq", uniq_sql);
                    }

                    // The final arguments to m.Update are passed as they stand. A failed update is
                    // recorded for every site, so that after the refresh the duplicate check can
                    // count a rejected direct-entry order and any other failure is reported. The
                    // state changes below are skipped for it, as its edit was not saved.
                    if (m.Update(AppData.TB_Order, change, string.Format("number='{0}'", Convert.ToString(row["number"])), false, 1, 500) == false)
                    {
                        List<string> row_info = new List<string>();
                        row_info.Add(Convert.ToString(row["ocode"]));
                        row_info.Add(Convert.ToString(row["pcode"]));
                        row_info.Add(Convert.ToString(row["popt"]));

                        rootOrderList.Add(Convert.ToString(row["number"]), row_info);
                        continue;
                    }

                    // The row holds the edited values here. Example: a 송장출력 row gets sendno 123
                    // and a blank sender; the update succeeds and, since sendno is not empty, the
                    // order moves to 송장입력. Either field alone is enough for the move.
                    if (Convert.ToString(row["state"]).Equals("신규주문") || Convert.ToString(row["state"]).Equals("송장출력"))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(row["sender"])) || !string.IsNullOrEmpty(Convert.ToString(row["sendno"])))
                        {
                            OrderProcess.ChangeState(m, Convert.ToInt64(row["number"]), OrderState.송장입력, "리스트에서 배송사/송장번호 입력");
                        }
                    }

                    // This is the reverse move announced in the confirmation above. It cannot
                    // overlap the previous check, because both read the same row state value and
                    // test different states.
                    if (Convert.ToString(row["state"]).Equals("송장입력") && string.IsNullOrEmpty(Convert.ToString(row["sender"])) && string.IsNullOrEmpty(Convert.ToString(row["sendno"])))
                    {
                        OrderProcess.ChangeState(m, Convert.ToInt64(row["number"]), OrderState.송장출력, "리스트에서 배송사/송장번호 삭제");
                    }
                }


                // The changed rows are read a second time, as a log text per row, to write one log
                // entry per order. Orders whose update failed are skipped so no log claims an
                // edit that was not saved. A failure to log one order is swallowed so the other
                // orders still get their entries.
                foreach (var k in AppData.GetChangedDataTable(grid._DataSet.Tables[0], TableDefine.GetOrderName, nogood))
                {
                    try
                    {
                        if (rootOrderList.ContainsKey(Convert.ToString(k.Key["number"])))
                        {
                            continue;
                        }

                        OrderProcess.AddOrderLog(m, Convert.ToInt32(k.Key["number"]), string.Format("리스트 일괄 수정으로 {0}", k.Value));
                    }
                    catch (Exception) { }
                }

                // The refresh happens before the result message, so the duplicate check and the
                // user both see stored values. The save button is re-enabled here only on the
                // failed-update paths and in the error handler.
                RefreshGrid("");
                // The result is reported only after the refresh. rootOrderList is empty only when
                // every m.Update call returned true.
                this.InvokeAsync(c =>
                {
                    if (rootOrderList.Count > 0)
                    {
                        int cnt = 0;
                        foreach (var row in rootOrderList)
                        {
                            // A failed A999 update counts only if the order is now a duplicate by
                            // order number, product code and option. Failures for other reasons
                            // are not counted here; the error message below reports them.
                            bool dupe_order = OrderProcess.IsDuplicateOCode(m, "A999", "root", Convert.ToString(row.Key), Convert.ToString(row.Value[0]), Convert.ToString(row.Value[1]), Convert.ToString(row.Value[2]));
                            if (dupe_order)
                            {
                                cnt++;
                            }
                        }
                        // Example: three updates failed and two are A999 orders that
                        // IsDuplicateOCode now reports as duplicates. cnt is 2, the
                        // partial-success message shows 2, the save button is re-enabled, and the
                        // generic error message is not shown.
                        if (cnt > 0)
                        {//수정실패 건이 존재
                            MessageBox.Show(string.Format("주문저장 작업은 완료가 되었으나,\r\n직접입력 주문건 중복입력으로 인해 {0}건의 주문정보 저장이 실패 되었습니다.\r\n[중복기준:주문번호,상품코드,옵션명]", cnt), "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            BTSaveBtEnabled(true);
                            return;
                        }
                        // Reached when updates failed but none of them counts as a duplicate.
                        MessageBox.Show("저장 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "저장오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        BTSaveBtEnabled(true);
                    }
                    else
                    {//성공
                        MessageBox.Show("성공적으로 저장 되었습니다.\n변경 사항은 각 주문의 로그를 확인하십시오.", "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                });
            }
            catch (Exception ee)
            {
                // Any exception in the try shows the generic save error and turns the save button
                // back on. The flags are still cleared in finally.
                this.Invoke(c =>
                {
                    MessageBox.Show("저장 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "저장오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BTSaveBtEnabled(true);
                });
            }

            finally
            {
                saving = false;
                AppData.EditingOrder = false;
            }

        }

        /// <summary>
        /// Deletes the selected orders after the AO04 power check, a non-empty selection and a
        /// confirmation that shows the selected count. The deletion itself runs inside
        /// TabOrderDeleteFrom, which is given this control.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            try
            {
                isCheckEditRefesh();
                if (AppData.CheckUserPower("AO04", true) == false)
                {
                    return;
                }
                int count = GetSelectedRowCount();
                if (count <= 0)
                {
                    MessageBox.Show("삭제하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }

                if (AppData.DoConfirmSetDefault(string.Format("선택하신 {0}건의 주문을 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.{1}\r\n\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오."
                    , count
                    , "\r\n\r\n* 취소마감, 교환마감등의 상태변경으로 자동 생성된 주문건은 직접 삭제가 불가 합니다. \r\n\r\n원주문 DB 의 상태를 이전 상태로 변경 (ex. 반품마감 > 반품요청) 하시면 자동으로 삭제 됩니다."
                    ), false))
                {
                    try
                    {
                        using (TabOrderDeleteFrom dlg = new TabOrderDeleteFrom(this))
                        {
                            // The success message reads this field after the dialog closes, so it
                            // is zeroed first to count only this run.
                            real_deleted_order_count = 0;
                            dlg.StartPosition = FormStartPosition.CenterParent;
                            dlg.FormBorderStyle = FormBorderStyle.None;
                            dlg.rows = grid.GetSelectedRow();
                            dlg.ShowDialog(this);
                            RefreshGrid("");

                            // Compares the number of rows handed to the dialog with
                            // real_deleted_order_count. With 5 rows handed over and the field left
                            // at 4, the message reports 5 and 4.
                            MessageBox.Show(string.Format("선택한 {0}건의 자료 중 {1}건이 성공적으로 삭제되었습니다.", dlg.rows.Count(), real_deleted_order_count));
                            // Passes 0, the same value SelectOrder sends when no valid order is
                            // current.
                            ParentTabOrder.SelectOrder(0);
                        }
                    }
                    catch (Exception ee)
                    {
                        System.Windows.Forms.MessageBox.Show(ee.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {

            }
        }

        private void SelectOrder()
        {
            try
            {
                // While grid.selLoading is true the call does nothing, so neither CurrentRow nor
                // the parent's selection changes.
                if (grid.selLoading == true)
                {
                    return;
                }
                // CurrentRow is kept on the control; OpenProdPreviewWindow and OpenOrderTracking
                // assign it again before they read it.
                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (CurrentRow == null)
                {
                    ParentTabOrder.SelectOrder(0);
                    return;
                }

                // A DBNull or non-numeric number throws here, and the empty catch leaves CurrentPK
                // and the parent's selection as they were. A number of 0 or below is treated like
                // having no row.
                int pk = Convert.ToInt32(CurrentRow["number"]);
                if (pk <= 0)
                {
                    ParentTabOrder.SelectOrder(0);
                    return;
                }
                CurrentPK = pk;
                ParentTabOrder.SelectOrder(pk);
            }
            catch
            {
            }
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
        }
        /// <summary>
        /// 주문 전체/전체해제 선택기능
        /// </summary>
        public void SelectAllBT_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem btn = sender as ToolStripItem;

                // Tag records the mode: 0 means the next click selects all, 1 means it clears.
                // Convert.ToInt16 turns a null Tag into 0, so an untagged button starts in
                // select-all mode.
                if (Convert.ToInt16(btn.Tag) == 0)
                {
                    //일괄선택 모드일때
                    grid.SelectAll();
                    // When SelectAll leaves nothing selected, the Tag and text stay as they were,
                    // so the next click tries to select again.
                    if (GetSelectedRowCount() < 1)
                    {
                        MessageBox.Show("선택된 주문이 없습니다.");
                        return;
                    }

                    btn.Tag = 1;
                    btn.Text = "선택해제";
                    // A grid in new-window mode leaves the main form's selection count text alone.
                    if (isNewWindowMode == false)
                    {
                        Program.mf.SetSelectDataCntText(" 총 " + GetSelectedRowCount() + " 개 선택됨");
                    }
                }
                else
                {
                    //일괄해제 모드일때
                    btn.Tag = 0;

                    grid.UnSelectAll();

                    btn.Text = "전체선택";
                    if (isNewWindowMode == false)
                    {
                        Program.mf.SetSelectDataCntText("");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 엑셀 다운로드
        /// </summary>
        public void btExcelDown_Click(object sender, EventArgs e)
        {
            try
            {
                isCheckEditRefesh();
                // TotalData is tested before the power check, so an empty grid gets the no-data
                // message even for a user without AO03.
                if (TotalData == 0)
                {
                    MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }
                if (AppData.CheckUserPower("AO03", true) == false)
                {
                    return;
                }

                using (TabOrderExcelForm diag = new TabOrderExcelForm(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    diag.MinimizeBox = false;
                    diag.MaximizeBox = false;
                    diag.SizeGripStyle = SizeGripStyle.Hide;
                    diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                    diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                    diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                    // The range option defaults to the selection when at least one row is
                    // selected, and to all rows otherwise. Example: 0 selected out of 120 checks
                    // the option labelled with 120.
                    if (GetSelectedRowCount() > 0)
                        diag.RDSel1.Checked = true;
                    else
                        diag.RDSel2.Checked = true;

                    diag.ShowDialog(this);

                    RefreshGrid("");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 출력기능
        /// </summary>
        public void btPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Orders with site code C003 or C010, which the message names as Qoo10 orders,
                // block printing outright; one such row among the selection is enough. Only
                // selected rows are checked, and this runs before isCheckEditRefesh and the
                // TotalData test.
                int qoo10OpenMarketCount = (from o in grid.GetSelectedRow()
                                            where Convert.ToString(o["site_code"]) == "C003"
                                            select o).Count();
                int qoo10MallCount = (from o in grid.GetSelectedRow()
                                      where Convert.ToString(o["site_code"]) == "C010"
                                      select o).Count();
                if (qoo10OpenMarketCount > 0 || qoo10MallCount > 0)
                {
                    MessageBox.Show("출력대상 주문건에 Qoo10 주문이 포함되어 있습니다.\r\nQoo10 주문서 양식은 별도 제공 예정이오니, \r\n국내마켓 주문건만 선택 후 출력해주시기 바랍니다.", "선택 오류");
                    return;
                }
                isCheckEditRefesh();
                if (TotalData == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                    return;
                }
                using (TabOrderPrintForm diag = new TabOrderPrintForm(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    diag.MinimizeBox = false;
                    diag.MaximizeBox = false;
                    diag.SizeGripStyle = SizeGripStyle.Hide;
                    diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                    diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                    diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                    if (GetSelectedRowCount() > 0)
                        diag.RDSel1.Checked = true;
                    else
                        diag.RDSel2.Checked = true;

                    diag.ShowDialog(this);
                    RefreshGrid("");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 배송출력기능
        /// </summary>
        public void btDH_Click(object sender, EventArgs e)
        {
            try
            {

                // The clicked item's Tag names the carrier and is stored in the shared
                // AppData.UseDeliverName, which the checks and the dispatch below read. A null
                // sender keeps whichever carrier was stored last; a null Tag throws and the outer
                // catch swallows it.
                if (sender != null)
                {
                    AppData.UseDeliverName = ((ToolStripItem)sender).Tag.ToString();
                }

                // For one specific member ID, the number and oname of each selected row are
                // written to the local orderCollect log before any other check. Rows are therefore
                // logged even when printing is refused afterwards.
                if (AppData.User.MemberID == "sample_member1")
                {
                    AppData.InsertlocalLog("==========================Start=========================", "orderCollect");
                    foreach (var el in grid.GetSelectedRow())
                    {
                        AppData.InsertlocalLog(string.Format("송장 출력한 DB번호 => {0}  주문자명 => {1}", el["number"], el["oname"]), "orderCollect");
                    }
                    AppData.InsertlocalLog("==========================End=========================", "orderCollect");
                }
                int qoo10OpenMarketCount = (from o in grid.GetSelectedRow()
                                            where Convert.ToString(o["site_code"]) == "C003"
                                            select o).Count();
                int qoo10MallCount = (from o in grid.GetSelectedRow()
                                      where Convert.ToString(o["site_code"]) == "C010"
                                      select o).Count();
                if (qoo10OpenMarketCount > 0 || qoo10MallCount > 0)
                {
                    MessageBox.Show("출력대상 주문건에 Qoo10 주문이 포함되어 있습니다.\r\nQoo10 주문서 양식은 별도 제공 예정이오니, \r\n국내마켓 주문건만 선택 후 출력해주시기 바랍니다.", "선택 오류");
                    return;
                }
                isCheckEditRefesh();
                // Label printing is refused in new-window mode, after the Qoo10 check has already
                // run.
                if (this.isNewWindowMode == true)
                {
                    MessageBox.Show("새 창에서 데이터가 출력되고 있습니다.\n본 기능을 사용 할 수 없습니다.", "사용 불가");
                    return;
                }

                try
                {
                    // Each carrier whose service flag is off throws a message made of the NOUSE___
                    // prefix and the carrier name. The catch uses the prefix to tell these from
                    // other errors and strips it to recover the name. Example: 로젠택배 with UseLogen
                    // false gives NOUSE___로젠택배, and the prompt shows 로젠택배.
                    if (AppData.UseDeliverName.Equals("CJ대한통운") && !AppData.UseDaeHanTongWoon) throw new Exception("NOUSE___CJ대한통운");
                    if (AppData.UseDeliverName.Equals("한진택배") && !AppData.UseHanjin) throw new Exception("NOUSE___한진택배");
                    if (AppData.UseDeliverName.Equals("로젠택배") && !AppData.UseLogen) throw new Exception("NOUSE___로젠택배");
                    if (AppData.UseDeliverName.Equals("롯데택배") && !AppData.UseLotte) throw new Exception("NOUSE___롯데택배");
                    if (AppData.UseDeliverName.Equals("우체국택배") && !AppData.UseEpost) throw new Exception("NOUSE___우체국택배");
                }
                catch (Exception ey)
                {
                    if (ey.Message.Contains("NOUSE___"))
                    {
                        // Confirming opens the APPLYDELIVERY web page. Either answer ends the
                        // print.
                        if (AppData.DoConfirm(string.Format("{0} 송장발행 기능은 사전 신청이 필요한 서비스 입니다. (무료)\r\n지금 자세히 알아보시겠습니까?", ey.Message.Replace("NOUSE___", "")))) AppData.OpenWebInn("APPLYDELIVERY", true);
                        return;
                    }
                    else
                    {
                        MessageBox.Show(ey.Message);
                        return;
                    }
                }
                if (TotalData == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                    return;
                }
                // Printing needs the current search to cover exactly one state, and it must be
                // 신규주문, 송장출력 or 송장입력. Searching all states, two states, or any other single state
                // stops here. An empty state set without SearchNowStateAll also stops, since it
                // contains none of the three.
                if (ParentTabOrder.SearchNowStateAll || ParentTabOrder.SearchNowState.Count > 1 || (ParentTabOrder.SearchNowState.Contains(OrderState.신규주문) == false && ParentTabOrder.SearchNowState.Contains(OrderState.송장출력) == false && ParentTabOrder.SearchNowState.Contains(OrderState.송장입력) == false))
                {
                    MessageBox.Show("택배사 송장을 출력하시려면 상단의 [신규주문], [송장출력], [송장입력] 중\n1가지 상태로 조회 하셔야 합니다.", "자료 없음");
                    return;
                }

                // CJ대한통운, 한진택배 and 우체국택배 share TabOrderDHForm; 로젠택배 and 롯데택배 each have their own
                // form. Any other UseDeliverName value opens no dialog and skips the refresh.
                if (AppData.UseDeliverName.Equals("CJ대한통운") || AppData.UseDeliverName.Equals("한진택배") || AppData.UseDeliverName.Equals("우체국택배"))
                {
                    using (TabOrderDHForm diag = new TabOrderDHForm(this))
                    {
                        diag.StartPosition = FormStartPosition.CenterParent;
                        diag.MinimizeBox = false;
                        diag.MaximizeBox = false;
                        diag.SizeGripStyle = SizeGripStyle.Hide;
                        diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                        diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                        diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                        if (GetSelectedRowCount() > 0)
                            diag.RDSel1.Checked = true;
                        else
                            diag.RDSel2.Checked = true;

                        diag.ShowDialog(this);
                        RefreshGrid("");
                    }
                }
                else if (AppData.UseDeliverName.Equals("로젠택배"))
                {
                    using (LogenForm diag = new LogenForm(this))
                    {
                        diag.StartPosition = FormStartPosition.CenterParent;
                        diag.MinimizeBox = false;
                        diag.MaximizeBox = false;
                        diag.SizeGripStyle = SizeGripStyle.Hide;
                        diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                        diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                        diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                        if (GetSelectedRowCount() > 0)
                            diag.RDSel1.Checked = true;
                        else
                            diag.RDSel2.Checked = true;

                        diag.ShowDialog(this);
                        RefreshGrid("");
                    }
                }
                else if (AppData.UseDeliverName.Equals("롯데택배"))
                {
                    using (HLCForm diag = new HLCForm(this))
                    {
                        diag.StartPosition = FormStartPosition.CenterParent;
                        diag.MinimizeBox = false;
                        diag.MaximizeBox = false;
                        diag.SizeGripStyle = SizeGripStyle.Hide;
                        diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                        diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                        diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                        if (GetSelectedRowCount() > 0)
                            diag.RDSel1.Checked = true;
                        else
                            diag.RDSel2.Checked = true;

                        diag.ShowDialog(this);
                        RefreshGrid("");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// SMS 전송
        /// </summary>
        public void btSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // The AE04 power is checked only for users at the 거래처 level; other levels open the
                // dialog without it.
                if (AppData.User.AMPUserLevel == "거래처" &&
                    AppData.CheckUserPower("AE04", false) == false)
                {
                    return;
                }
                // The dialog can be resized and maximized, and the grid is not refreshed after it
                // closes.
                using (TabOrderSMSForm diag = new TabOrderSMSForm(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    diag.MinimizeBox = false;
                    diag.MaximizeBox = true;
                    diag.SizeGripStyle = SizeGripStyle.Show;
                    diag.FormBorderStyle = FormBorderStyle.Sizable;

                    // Each range option's Tag carries its count, the selected rows or TotalData,
                    // next to the label. The &1 and &2 in the labels give Alt+1 and Alt+2
                    // mnemonics. With no data, both range options are disabled and RDSel3 is
                    // checked instead.
                    if (TotalData != 0)
                    {
                        diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건 (&1)";
                        diag.RDSel1.Tag = GetSelectedRowCount();
                        diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건 (&2)";
                        diag.RDSel2.Tag = TotalData;
                        if (GetSelectedRowCount() > 0)
                            diag.RDSel1.Checked = true;
                        else
                            diag.RDSel2.Checked = true;
                    }
                    else
                    {
                        diag.RDSel1.Enabled = false;
                        diag.RDSel2.Enabled = false;
                        diag.RDSel3.Checked = true;
                    }
                    diag.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        public void openAtalkDialog(Object sender, EventArgs e)
        {


            // Follows the same flow as btSMS_Click with TabOrderTalkForm, and falls back to the
            // Otel option when TotalData is 0.
            try
            {
                if (AppData.User.AMPUserLevel == "거래처" &&
                        AppData.CheckUserPower("AE04", false) == false)
                {
                    return;
                }

                using (TabOrderTalkForm diag = new TabOrderTalkForm(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    diag.MinimizeBox = false;
                    diag.MaximizeBox = true;
                    diag.SizeGripStyle = SizeGripStyle.Show;
                    diag.FormBorderStyle = FormBorderStyle.Sizable;

                    if (TotalData != 0)
                    {
                        diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건 (&1)";
                        diag.RDSel1.Tag = GetSelectedRowCount();
                        diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건 (&2)";
                        diag.RDSel2.Tag = TotalData;
                        if (GetSelectedRowCount() > 0)
                            diag.RDSel1.Checked = true;
                        else
                            diag.RDSel2.Checked = true;
                    }
                    else
                    {
                        diag.RDSel1.Enabled = false;
                        diag.RDSel2.Enabled = false;
                        diag.Otel.Checked = true;
                    }
                    diag.ShowDialog(this);
                }
            }
            catch(Exception ex)
            {
                // Unlike the SMS handler, an exception here is shown to the user instead of being
                // swallowed.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 간편 상태 변경
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no power check here and no RefreshGrid after the dialog closes.
                isCheckEditRefesh();
                if (TotalData == 0)
                {
                    MessageBox.Show("변경할 자료가 없습니다.", "자료 없음");
                    return;
                }

                using (TabOrderSmartChanger diag = new TabOrderSmartChanger(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;

                    diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                    diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";

                    if (GetSelectedRowCount() > 0)
                        diag.RDSel1.Checked = true;
                    else
                        diag.RDSel2.Checked = true;
                    diag.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 엑셀 올리기
        /// </summary>
        public void btExcelUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires AO03, the same power as the Excel download, but checks it before
                // isCheckEditRefesh, the reverse of the download's order. The grid is refreshed
                // after the upload dialog closes.
                if (AppData.CheckUserPower("AO03", true) == false)
                {
                    return;
                }
                isCheckEditRefesh();
                using (TabOrderExcelUploadForm diag = new TabOrderExcelUploadForm(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    diag.MinimizeBox = false;
                    diag.MaximizeBox = false;
                    diag.SizeGripStyle = SizeGripStyle.Hide;
                    diag.FormBorderStyle = FormBorderStyle.FixedDialog;
                    diag.ShowDialog(this);
                    RefreshGrid("");
                }
            }
            catch
            {

            }
        }


        public bool OpenProdPreviewWindow(string any)
        {
            // Returns true when a current row existed and was handled, whether by opening the
            // product page or by a message. Returns false when there is no current row or an
            // exception is thrown.
            try
            {

                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (CurrentRow != null)
                {
                    // The raw column value is compared with A999 through object Equals, so it
                    // matches only when the stored value is a string. These orders, called
                    // direct-entry orders in the message, get no product page.
                    if ((CurrentRow["site_code"]).Equals("A999"))
                    {
                        MessageBox.Show("직접입력 주문은 상품 상세보기가 불가능합니다.", "확인");
                        return true;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["site_code"])) && !string.IsNullOrEmpty(Convert.ToString(CurrentRow["pcode"])))
                        {
                            // OpenProdPage receives the site code, pcode, site_id, an empty
                            // string, the DataRow behind the bound DataRowView, and the caller's
                            // name.
                            AppData.OpenProdPage(Convert.ToString(CurrentRow["site_code"]), Convert.ToString(CurrentRow["pcode"]), Convert.ToString(CurrentRow["site_id"]), "", ((DataRowView)CurrentRow.DataSource).Row, "OpenProdPreviewWindow");
                        }
                        else
                        {
                            MessageBox.Show("상품 상세 보기가 불가능한 상품 입니다.", "확인");
                        }
                        return true;
                    }
                }
                return false;
            }
            catch
            { }
            return false;

        }

        #region ISelectable 멤버

        /// <summary>
        /// 주어진 주문의 상세정보창을 띄운다.
        /// </summary>
        /// <param name="pk">주문의 primary key</param>
        public bool OpenOrderDetailWindow(string pk)
        {
            // Returns false only for an empty pk. An exception is swallowed, and the method still
            // returns true.
            try
            {
                if (string.IsNullOrEmpty(pk))
                {
                    return false;
                }
                var index = grid;
                // The window gets the pk plus the number values of the grid rows from
                // GetGridPksToArray. It opens modeless with Show, so this method returns while the
                // window is still open.
                TabOrderDetailNewWindow m = new TabOrderDetailNewWindow(pk, BeatGridUtils.GetGridPksToArray(index, "number", false).ToList(), false);
                m.StartPosition = FormStartPosition.CenterScreen;
                // When the window closes the grid is reloaded, except while grid.isEdited is set,
                // which leaves edits in progress in place.
                m.FormClosed += (sender, e) =>
                {
                    if (grid.isEdited)
                    {
                        return;
                    }
                    RefreshGrid("");
                };
                m.Show();
                return true;
            }
            catch
            { }
            return true;

        }

        #endregion

        public bool OpenOrderTracking(string pkstr)
        {
            try
            {
                if (string.IsNullOrEmpty(pkstr))
                {
                    return false;
                }

                Convert.ToInt32(pkstr); //exception 을 발생시키기 위해 한줄작성함

                // The tracked order is the grid's current row; pkstr is only validated and never
                // used to look the order up.
                CurrentRow = grid.GetCurrentRow();

                string sender = Convert.ToString(CurrentRow["sender"]);
                string sendno = Convert.ToString(CurrentRow["sendno"]);

                if (string.IsNullOrEmpty(sender) || string.IsNullOrEmpty(sendno))
                {
                    MessageBox.Show("배송 추적할 데이터가 없는 주문건 입니다.", "자료 없음");
                    return false;
                }
                else
                {
                    // The URL comes from AmpWeb.GetTrackingURL with the user's AMPKey. An empty
                    // result opens nothing, yet the method still returns true.
                    var trackingURL = AppData.AmpWeb.GetTrackingURL(AppData.User.AMPKey, sender, sendno);
                    if (!String.IsNullOrEmpty(trackingURL))
                        AppData.OpenWeb(trackingURL);
                    return true;
                }
            }
            catch (Exception ee)
            {
                // An exception from converting pkstr or from reading the current row ends here:
                // its text is shown and false is returned.
                MessageBox.Show(ee.Message);
                return false;
            }
        }

    }
}
