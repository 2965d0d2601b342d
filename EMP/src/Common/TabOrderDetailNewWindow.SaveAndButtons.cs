/*
 * Saves the order shown in this detail window and handles its ribbon and panel buttons: copy,
 * delete, previous and next order, shipment tracking, SMS, printing, courier labels and postcode
 * lookup. SaveDo checks the required fields and builds column dictionaries from the three input
 * panels. In insert mode it creates a new order; otherwise it updates the current one. It then
 * writes the product and matching panels, adjusts purchase counts and state, and logs what
 * changed. GetChangedList compares each control's Tag (the value as loaded) with its Text. SaveDo
 * uses that list for the log, and the FormClosing handler uses it to ask about unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EMP.Common.Detail;
using EMP.Ext;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace EMP.Common
{
    public partial class TabOrderDetailNewWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable
    {
        #region [주문 저장하기]

        /// <summary>
        /// 주문 저장하기
        /// </summary>
        /// <returns></returns>
        private bool SaveDo(bool Closing)
        {
            // Each validation step that fails sets this to a focus action before it throws. The
            // catch block runs it, so the cursor lands on the offending field; errors thrown by
            // other steps leave it null.
            System.Action OnErrorAction = null;

            // Only one order save may run at a time across the application. A save turned away
            // here returns before the try, so its finally does not clear the running save's flag.
            if (!AppData.CheckEditingOrder())
            {
                return false;
            }

            try
            {
                // EditingOrder is set here and always cleared in the finally block, including on
                // the early returns below.
                AppData.SetCursorBusy(true);
                // Every exit after this point, whether by return, success or exception, passes
                // through the finally block, so the flag cannot stay set.
                AppData.EditingOrder = true;
                LockUI();

                #region [기본 값 체크하기]

                // 원 주문번호
                if (isInsertMode)
                {
                    if (OCodeCheckBox.Checked)
                    {
                        // When the checkbox is ticked on a new order, the order number is
                        // overwritten with a 17-digit timestamp to the millisecond. An edited
                        // order is never regenerated this way; lines below only require it to be
                        // non-blank.
                        ocode.Text = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    }

                    if (string.IsNullOrEmpty(ocode.Text.Trim()))
                    {
                        OnErrorAction = () =>
                        {
                            ocode.Focus();
                        };

                        // Validation failures are thrown as plain exceptions so they reach the
                        // shared catch block, which shows the message and runs OnErrorAction.
                        throw new Exception("원 주문번호는 필수값 입니다.");
                    }
                }
                else if (!isInsertMode && OCodeCheckBox.Checked && string.IsNullOrEmpty(ocode.Text.Trim()))
                {
                    OnErrorAction = () =>
                    {
                        ocode.Focus();
                    };

                    throw new Exception("원 주문번호는 필수값 입니다.");
                }

                // 주문상품명
                if (string.IsNullOrEmpty(pname.Text.Trim()))
                {
                    OnErrorAction = () =>
                    {
                        pname.Focus();
                    };

                    throw new Exception("주문상품명은 필수값 입니다.");
                }

                // 수령자명
                if (string.IsNullOrEmpty(gname.Text.Trim()))
                {
                    OnErrorAction = () =>
                    {
                        gname.Focus();
                    };

                    throw new Exception("수령자명은 필수값 입니다.");
                }

                // 주민번호(통관부호)
                gprivate_no.Text = gprivate_no.Text.Replace("-", "").Trim();
                // The value is accepted when it is empty or when removing the pattern matches
                // leaves nothing. "8001011234567" is emptied by the 13-digit pattern.
                // "P123456789012" leaves "P" after the first pass and is emptied by the second.
                // "123456" survives the first two passes and is emptied by the anchored six-digit
                // pattern. An empty value passes at the first test.
                string temp = System.Text.RegularExpressions.Regex.Replace(gprivate_no.Text, "[0-9]{13}", "");
                if (!string.IsNullOrEmpty(temp))
                {
                    temp = System.Text.RegularExpressions.Regex.Replace(gprivate_no.Text, "P[0-9]{12}", "");
                }

                if (!string.IsNullOrEmpty(temp))
                {
                    temp = System.Text.RegularExpressions.Regex.Replace(gprivate_no.Text, "^[0-9]{6}$", "");
                }

                if (!string.IsNullOrEmpty(temp))
                {
                    OnErrorAction = () =>
                    {
                        gprivate_no.Focus();
                    };

                    // Only the last remainder decides the outcome. A value that fails all three
                    // patterns keeps a non-empty temp and is rejected here.
                    throw new Exception("주민번호(통관부호) 는 총 13자리 숫자 또는 총 13자리 P + 12자리 숫자 로만 입력 가능 합니다.");
                }

                //우편번호
                if (System.Text.RegularExpressions.Regex.Match(gzip.Text, "[0-9]{6}").Success
                    && gzip.Text.Length == 6
                    )
                {
                    // A six-character all-digit postcode is reformatted as 3-3, so "123456" is
                    // saved as "123-456". Any other length is saved as typed.
                    gzip.Text = gzip.Text.Substring(0, 3) + "-" + gzip.Text.Substring(3, 3);
                }

                #endregion

                try
                {
                    // Removes the thumbs-up character from the product name, options, extra
                    // options and message text before they are read into the dictionaries below.
                    // Any exception here is ignored so the save continues.
                    pname.Text = pname.Text.Replace("👍", "");
                    popt.Text = popt.Text.Replace("👍", "");
                    popt_plus.Text = popt_plus.Text.Replace("👍", "");
                    msg.Text = msg.Text.Replace("👍", "");

                }
                catch
                {

                }

                #region [입력된 값 가져오기]

                // The change list is computed before the values are gathered. It compares each
                // control's loaded Tag with its current Text, and is used later for the log and
                // for the master-code and additional-fee checks.
                string[] changedList = GetChangedList(true);
                AppData.GetInputPanelMakeUP(InputPanel1);

                // One column dictionary is built from each panel against the order table schema.
                // Panel 1 feeds the order insert or first update, panel 2 the product columns, and
                // panel 2_1 the option and matching columns.
                var dicInputPanel1 = AppData.GetInputPanelDic(InputPanel1, ds.Tables[0]);
                var dicInputPanel2 = AppData.GetInputPanelDic(InputPanel2, ds.Tables[0]);
                var dicInputPanel2_1 = AppData.GetInputPanelDic(InputPanel2_1, ds.Tables[0]);

                if (!string.IsNullOrEmpty(tidNm.Text))
                {
                    // The tid column is written only when a display name is present, and its value
                    // comes from tidNm.Tag, not from the shown text.
                    dicInputPanel1.Add("tid", Convert.ToString(tidNm.Tag));
                }
                // Each date is stored as "date hour" joined from its two controls. Dictionary.Add
                // throws if the panel dictionary already has one of these keys, and that ends the
                // save in the catch block.
                dicInputPanel1.Add("cdate", string.Format("{0} {1}", cdateD.Text, cdateH.Text));
                dicInputPanel1.Add("odate", string.Format("{0} {1}", odateD.Text, odateH.Text));
                dicInputPanel1.Add("ddate", string.Format("{0} {1}", ddateD.Text, ddateH.Text));
                dicInputPanel1.Add("remit_date", string.Format("{0} {1}", remit_dateD.Text, remit_dateH.Text));
                #endregion

                #region [저장하기]

                string sendWMS = "";
                if (isInsertMode)
                {
                    // NotLinkKey holds m.FieldDesc(AppData.TB_Order) and is passed unchanged to
                    // AddOrderDataNew.
                    string[] NotLinkKey = m.FieldDesc(AppData.TB_Order);

                    // The new order object is built from dicInputPanel1 alone, so the product
                    // name, code, options and master code are copied in from the other two panels
                    // first.
                    dicInputPanel1.Add("pname", Convert.ToString(dicInputPanel2_1["pname"]));
                    dicInputPanel1.Add("pcode", Convert.ToString(dicInputPanel2["pcode"]));
                    dicInputPanel1.Add("popt", Convert.ToString(dicInputPanel2_1["popt"]));
                    dicInputPanel1.Add("popt_plus", Convert.ToString(dicInputPanel2_1["popt_plus"]));
                    dicInputPanel1.Add("master_code", Convert.ToString(dicInputPanel2["master_code"]));

                    var orderData = CommonData.DOrderData.FromDictionary(dicInputPanel1);

                    // The number argument is empty because a new order has no row of its own to
                    // exclude. A match on order number, product code and option for site A999 and
                    // account root aborts the insert.
                    if (OrderProcess.IsDuplicateOCode(this.m, "A999", "root", "", Convert.ToString(dicInputPanel1["ocode"]), Convert.ToString(dicInputPanel2["pcode"]), Convert.ToString(dicInputPanel2_1["popt"])))
                    {
                        throw new Exception("[실패] 이미 등록된 주문입니다.\r\n\r\n- 중복기준은 [주문번호, 상품번호, 옵션] 내용이 모두 같은 주문입니다.");
                    }

                    try
                    {
                        // Blacklist and outskirts flags are set on the order object before it is
                        // stored. A failure in either is ignored, so the order is still saved
                        // without those flags.
                        var lstData = (new CommonData.DOrderData[] { orderData }).ToList();
                        OrderProcess.FindAndSetBlack(this.m, lstData);
                        OrderProcess.FindAndSetOutskirts(this.m, lstData);
                    }
                    catch { }

                    var tabName = AppData.GetSummaryTableName(this.m2);
                    // The insert reports back through a string dictionary. "result" must convert
                    // to true and "__pk" must be non-empty, or the save fails with a message
                    // suggesting the order number be changed.
                    var rt = OrderProcess.AddOrderDataNew(this.m, this.m2, orderData, "DETAIL_DIRECT", null, NotLinkKey, 0, tabName);
                    if (Convert.ToBoolean(rt["result"]) == false)
                    {
                        throw new Exception("[실패] 주문 저장에 실패하였습니다. 잠시 후 다시 시도하여주시거나, 주문번호를 변경후 다시 시도해 주십시오.");
                    }

                    if (string.IsNullOrEmpty(rt["__pk"]))
                    {
                        throw new Exception("[실패] 주문 저장에 실패하였습니다. PK를 얻지 못했습니다. 잠시 후 다시 시도하여주시거나, 주문번호를 변경후 다시 시도해 주십시오.");
                    }

                    // From here on CurrentCode holds the new key. The panel 2 and 2_1 updates
                    // below and the reload after saving all target it.
                    this.CurrentCode = rt["__pk"];
                }
                else
                {
                    var row = ds.Tables[0].Rows[0];
                    // The stored WMS status is read only for SmartWMS users. For everyone else it
                    // stays "", the same as in insert mode.
                    sendWMS = AppData.User.SmartWMS ? Convert.ToString(row["sendWMS"]) : "";

                    // An order in the invoice-entered state with both courier and invoice fields
                    // blank is moved back to the invoice-printed state further down, so the user
                    // confirms first. Declining ends the save without writing anything; the
                    // finally block still clears EditingOrder.
                    if (Convert.ToString(row["state"]).Equals("송장입력")
                        && string.IsNullOrEmpty(sender.Text)
                        && string.IsNullOrEmpty(sendno.Text)
                        && AppData.DoConfirm("주문 정보가 수정되었습니다. 수정된 내용을 적용 하시겠습니까?\n[송장입력] 상태의 주문은 [배송사][송장번호] 정보가 없는 경우 [송장출력] 상태로 변경 됩니다.") == false)
                    {
                        CheckUI(false);
                        return false;
                    }

                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                    {
                        // For one specific program version, a change whose message mentions the
                        // additional shipping fee sets send_leadersYN to "N" on the order.
                        if (changedList.Any(o => o.Contains("추가배송비")))
                        {
                            dicInputPanel1.Add("send_leadersYN", "N");
                        }
                    }

                    #region [옥션 & 지마켓 중복주문 확인 하기]

                    if (Convert.ToString(row["site_code"]) == "A999")
                    {
                        // Unlike the insert check, this passes the order's own number, so the
                        // order is not reported as a duplicate of itself.
                        if (OrderProcess.IsDuplicateOCode(this.m, "A999", "root", Convert.ToString(row["number"]), dicInputPanel1["ocode"], dicInputPanel2["pcode"], dicInputPanel2_1["popt"]))
                        {
                            throw new Exception("[실패] 이미 등록된 주문입니다.\r\n\r\n- 중복기준은 [주문번호, 상품번호, 옵션] 내용이 모두 같은 주문입니다.");
                        }

                        // The uniq value is written as a __FUNC__-prefixed SHA1 expression over
                        // the site code, account, order number, product code and option. Each user
                        // value goes through MySqlHelper.EscapeString before it is placed between
                        // the quotes.
                        var uniq = string.Format("__FUNC__SHA1(CONCAT('{0}','{1}','{2}','{3}','{4}'))", "A999", "root",
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dicInputPanel1["ocode"])),
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dicInputPanel2["pcode"])),
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dicInputPanel2_1["popt"])));
                        dicInputPanel1.Add("uniq", uniq);
                    }

                    #endregion

                    #region [일반업데이트]

                    if (!string.IsNullOrEmpty(dicInputPanel1["gprivate_no"]))
                    {
                        // A non-empty personal or customs number is written as a __FUNC__ ENCODE
                        // expression with AppData.SecureDBKey, not as plain text. An empty one is
                        // written as "__FUNC__null".
                        dicInputPanel1["gprivate_no"] = string.Format("__FUNC__ENCODE('{0}', '{1}')", MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dicInputPanel1["gprivate_no"])), AppData.SecureDBKey);
                    } else
                    {
                        dicInputPanel1["gprivate_no"] = "__FUNC__null";
                    }

                    // The first update writes only the panel 1 columns. The product and option
                    // columns follow in two more updates against the same order number.
                    m.Update(AppData.TB_Order, dicInputPanel1, "number=" + CurrentCode);
                    #endregion

                }

                #region [그룹키 업데이트]
                // Group keys are set only for this one member id. An order with no customer, or
                // with customer SELBEVO, uses the alternate group key.
                if (AppData.User.MemberID == "demo_member01")
                {
                    // The default group key comes from the config row. It is swapped for
                    // AppData.SelbevoGroupKey2 under the condition described above.
                    var groupKey = AppData.ConfigRow.OrderGroupKey;
                    if (string.IsNullOrEmpty(dicInputPanel1["customer"]) || dicInputPanel1["customer"] == "SELBEVO")
                    {
                        groupKey = AppData.SelbevoGroupKey2;
                    }
                    // Both keys are added to dicInputPanel2, so they are written by the
                    // product-column update that follows this region.
                    dicInputPanel2.Add("groupkey", string.Format("__FUNC__CRC32(CONCAT({0}))", groupKey));
                    dicInputPanel2.Add("groupkey2", string.Format("__FUNC__LEFT(MD5(CONCAT({0})),30)", groupKey));
                }
                #endregion

                //_th_prod
                m.Update(AppData.TB_Order, dicInputPanel2, "number=" + CurrentCode);
                
                // With SmartWMS, an order that has not been sent, meaning a status of "" or
                // "none", is marked "ready" once it has a non-blank style number. New orders
                // always start with "", so any new order with a style number is marked.
                if (AppData.User.SmartWMS)
                {
                    if (sendWMS == "none" || sendWMS == "")
                    {
                        if (!string.IsNullOrEmpty(dicInputPanel2_1["style_number"].ToString().Trim())) dicInputPanel2_1.Add("sendWMS", "ready");
                    }
                }

                //_th_prod_opt
                m.Update(AppData.TB_Order, dicInputPanel2_1, "number=" + CurrentCode);

                #region [로그 남기기]

                // Logging, count updates and state changes run only when an existing order
                // changed. row still holds the values as they were before this save, because
                // nothing is reloaded until after the save finishes.
                if (!isInsertMode && changedList.Length > 0)
                {
                    var row = ds.Tables[0].Rows[0];
                    if (string.Join("\r\n", changedList).Contains("[마스터상품코드] 항목이 변경되었습니다"))
                    {
                        #region 주문수량 갱신

                        // matchPcode selects which product code of the mall listing is matched:
                        // pcode3 when 1, pcode otherwise. It stays 0 if the mall has no row or the
                        // column cannot be converted, and site B378 always uses 1.
                        int matchPcode = 0;
                        try
                        {
                            matchPcode = Convert.ToInt32(AppData.MallTable.Rows.Find(row["site_code"])["amp_match_pcode"]);
                        }
                        catch { }

                        if (row["site_code"].ToString() == "B378")
                        {
                            matchPcode = 1;
                        }

                        long addCount;
                        // An unparseable or missing count leaves addCount at 0, so both UPDATE
                        // statements add nothing.
                        long.TryParse(Convert.ToString(dicInputPanel2_1["count"]), out addCount);
                        string masterCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dicInputPanel2["master_code"]));

                        // The mall listing's site_buy is raised by the order count. The shop
                        // table's buy column is raised only when this m2.Execute call returns 1.
                        // All string values go through EscapeString; addCount is a long.
                        if (m2.Execute(string.Format("UPDATE {0} SET site_buy=site_buy+{1} where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';",
                            AppData.TB_ShopDetailMall,
                            addCount,
                            masterCode,
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["site_code"])),
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["site_id"])),
                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(matchPcode == 1 ? row["pcode3"] : row["pcode"]))), false, 1, 500, false) == 1)
                        {
                            m2.Execute(string.Format("UPDATE {0} SET buy=buy+{1} where code='{2}';", AppData.TB_Shop, addCount, masterCode), false, 1, 500, false);
                        }

                        #endregion
                    }

                    // The previous state is parsed from the state text of the loaded row. The
                    // checks below compare its enum position and value, not the text.
                    var oldState = (CommonData.OrderState)CommonData.AppUtils.getEnum(typeof(CommonData.OrderState), Convert.ToString(row["state"]));
                    // Entering both courier and invoice number on an order whose state is below
                    // position 2 moves it to the invoice-entered state. Clearing both on an
                    // invoice-entered order moves it back to the invoice-printed state, as the
                    // earlier confirmation warned.
                    if (sender.Text != "" && sendno.Text != "" && (int)oldState < 2)
                    {
                        OrderProcess.ChangeState(this.m, new int[] { Convert.ToInt32(CurrentCode) }, CommonData.OrderState.송장입력, "사용자 직접 입력 (주문상세)", null, OrderProcess.ChangeStateTypeList.normal);
                    }
                    else if (sender.Text == "" && sendno.Text == "" && oldState == CommonData.OrderState.송장입력)
                    {
                        OrderProcess.ChangeState(this.m, new int[] { Convert.ToInt32(CurrentCode) }, CommonData.OrderState.송장출력, "사용자 직접 삭제 (주문상세)", null, OrderProcess.ChangeStateTypeList.normal);
                    }

                    // All change messages are joined with CRLF into a single log entry for the
                    // order.
                    string msg = string.Join("\r\n", changedList);
                    OrderProcess.AddOrderLog(this.m, Convert.ToInt32(CurrentCode), msg);
                }

                #endregion

                #endregion

                #region [정리하기]

                CheckUI(false);
                AppData.SetCursorBusy(false);

                MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // When called from FormClosing with Closing true, the form is already closing, so
                // it is neither closed again nor reloaded.
                if (!Closing)
                {
                    if (AppData.ConfigRow.useDetailFormClose)
                    {
                        // mustClosed makes FormClosing allow the close at once, without running
                        // the change check a second time.
                        mustClosed = true;
                        Close();
                    }
                    else
                    {
                        // After a first save, the form leaves insert mode and reloads the saved
                        // order by its new key. Later saves then take the update path.
                        isInsertMode = false;
                        LoadData(CurrentCode);
                    }
                    return true;
                }
                else
                {
                    return true;
                }
                #endregion
            }
            catch (Exception e)
            {
                AppData.SetCursorBusy(false);
                // Validation messages and exceptions from the calls in the try block all surface
                // here as one message box.
                MessageBox.Show("저장 중 오류가 발생했습니다.\n" + e.Message, "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (OnErrorAction != null)
                {
                    // The focus action is queued through InvokeExt.InvokeAsync instead of being
                    // called inline, and any exception it throws is swallowed.
                    InvokeExt.InvokeAsync(this, (c) =>
                    {
                        try { OnErrorAction(); } catch { }
                    });
                }

                CheckUI(false);
                return false;
            }
            finally
            {
                AppData.SetCursorBusy(false);
                // This runs only for saves that got past CheckEditingOrder, because the rejected
                // case returns before the try block.
                AppData.EditingOrder = false;
            }
        }

        #endregion

        #region [주문 복사하기]

        /// <summary>
        /// 주문 복사하기
        /// </summary>
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            // A copy needs a stored key, so an unsaved new order, whose CurrentCode is empty,
            // cannot be copied.
            if (string.IsNullOrEmpty(CurrentCode))
            {
                MessageBox.Show("저장 후 복사하실 수 있습니다.");
                return;
            }

            using (TabOrderCopy frm = new TabOrderCopy(this))
            {
                // The copy dialog is opened for exactly one order, the current one, and disposed
                // when it closes.
                frm.total = 1;
                frm.pks = new string[] { CurrentCode };
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region [주문 삭제하기]

        /// <summary>
        /// 주문 삭제하기
        /// </summary>
        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            // An order that was never saved has no database rows to delete, so deletion is
            // refused.
            if (isInsertMode)
            {
                MessageBox.Show("저장되지 않은 주문 입니다. 삭제 작업이 취소되었습니다.");
                return;
            }

            // The AO04 permission is checked with its second argument true. A false result ends
            // the handler without deleting.
            if (AppData.CheckUserPower("AO04", true) == false)
            {
                return;
            }

            if (AppData.DoConfirm("본 주문의 모든 내용을 삭제하시겠습니까?\r\n\r\n"
                + "* 실제 DB에서 데이터를 완전 삭제하므로, 복구가 불가능 합니다.\r\n"
                + "* 주문 상담 내역, 로그 등 연관된 모든 정보가 삭제 됩니다.\r\n"
                + "* 재고관리에서 진행중인 상태가 있는 주문건은 삭제되지 않습니다."))
            {
                DataTable LogTable = new DataTable();
                // LogTable is passed to DeleteOrder with the "DIRECT" tag. It is disposed whether
                // or not the deletion succeeds, and the window closes only on success.
                if (OrderProcess.DeleteOrder(this.m, this.m2, CurrentCode, LogTable, "DIRECT"))
                {
                    MessageBox.Show("주문이 성공적으로 삭제 되었습니다.\n창을 닫습니다.", "삭제 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LogTable.Dispose();

                    this.Close();
                }
                LogTable.Dispose();
            }

        }
        #endregion

        #region [이전 주문 명세서]

        /// <summary>
        /// 이전 주문명세서
        /// </summary>
        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            // IndexOf returns -1 when CurrentCode is not in CodeList. The index > 0 test therefore
            // also does nothing in that case, as well as on the first entry.
            int index = CodeList.IndexOf(CurrentCode);
            if (index > 0)
            {
                LoadData(CodeList[index - 1]);
            }
        }
        #endregion

        #region [다음 주문 명세서]

        /// <summary>
        /// 다음 주문명세서
        /// </summary>
        private void ribbonButton5_Click(object sender, EventArgs e)
        {
            // With an index of -1, the test -1 < Count - 1 holds for any non-empty list. An order
            // missing from CodeList therefore loads CodeList[0]. An empty list gives -1 < -1,
            // which is false, so nothing loads.
            int index = CodeList.IndexOf(CurrentCode);
            if (index < CodeList.Count - 1)
            {
                LoadData(CodeList[index + 1]);
            }
        }
        #endregion

        #region [닫기]

        /// <summary>
        /// 닫기
        /// </summary>
        private void NextProd1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 배송추적
        /// </summary>
        private void CloseBT1_Click(object sender, EventArgs e)
        {
            // This handler runs the tracking action by calling inputButton2_Click with null
            // arguments; that method ignores its arguments.
            inputButton2_Click(null, null);
        }
        #endregion

        #region [보기]

        #region [빠른상품상세보기]

        /// <summary>
        /// 빠른상품상세보기
        /// </summary>
        private void QuickLog_Click(object sender, EventArgs e)
        {
            // The log window is opened modeless for the current order key and is not disposed
            // here.
            TabProdLogWindow frm = new TabProdLogWindow(CurrentCode);
            frm.Show();
        }

        #endregion
        #endregion

        #region 자료
        #region [변경사항 체크]

        /// <summary>
        /// Builds a list of human-readable change messages in a fixed order: panel 1, then payment,
        /// order, settlement and delivery dates, then panel 2 and panel 2_1. saveDo is passed
        /// through to GetChangedInputPanel. Each section has its own try, so a failure in one only
        /// drops that section's messages.
        /// </summary>
        private string[] GetChangedList(bool saveDo)
        {
            List<string> changedList = new List<string>();

            #region 기본정보

            try
            {
                changedList.AddRange(AppData.GetChangedInputPanel(InputPanel1, EMP.Ext.TableDefine.GetOrderName, saveDo).ToList());
            }
            catch { }

            string oldV;
            string newV;
            string msg;

            #region 결제일
            try
            {
                // The original date and hour are kept in the controls' Tags and the edited ones in
                // their Text. Both are formatted as "date hour" and compared as strings, so a
                // change in either part counts.
                oldV = string.Format("{0} {1}", cdateD.Tag, cdateH.Tag);
                newV = string.Format("{0} {1}", cdateD.Text, cdateH.Text);
                if (oldV != newV)
                {
                    // GetChangedMsg may return an empty message, and such results are not added.
                    msg = AppData.GetChangedMsg("결제일", oldV, newV);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        changedList.Add(msg);
                    }
                }
            }
            catch { }
            #endregion

            #region 주문일
            try
            {
                oldV = string.Format("{0} {1}", odateD.Tag, odateH.Tag);
                newV = string.Format("{0} {1}", odateD.Text, odateH.Text);
                if (oldV != newV)
                {
                    msg = AppData.GetChangedMsg("주문일", oldV, newV);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        changedList.Add(msg);
                    }
                }
            }
            catch { }
            #endregion

            #region 정산예정일
            try
            {
                oldV = string.Format("{0} {1}", remit_dateD.Tag, remit_dateH.Tag);
                newV = string.Format("{0} {1}", remit_dateD.Text, remit_dateH.Text);
                if (oldV != newV)
                {
                    msg = AppData.GetChangedMsg("정산예정일", oldV, newV);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        changedList.Add(msg);
                    }
                }
            }
            catch { }
            #endregion

            #region 배송예정일
            try
            {
                oldV = string.Format("{0} {1}", ddateD.Tag, ddateH.Tag);
                newV = string.Format("{0} {1}", ddateD.Text, ddateH.Text);
                if (oldV != newV)
                {
                    msg = AppData.GetChangedMsg("배송예정일", oldV, newV);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        changedList.Add(msg);
                    }
                }
            }
            catch { }
            #endregion
            #endregion

            #region 상품정보
            try
            {
                changedList.AddRange(AppData.GetChangedInputPanel(InputPanel2, EMP.Ext.TableDefine.GetOrderName, saveDo).ToList());
            }
            catch { }
            #endregion

            #region 매칭정보
            try
            {
                changedList.AddRange(AppData.GetChangedInputPanel(InputPanel2_1, EMP.Ext.TableDefine.GetOrderName, saveDo).ToList());
            }
            catch { }
            #endregion

            // The result is never null; with no changes it is an empty array.
            return changedList.ToArray();
        }
        #endregion
        #region [창 닫을 시]

        /// <summary>
        /// 창 닫을 시
        /// </summary>
        private void TabProdDetailWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For this user level the window always closes, without checking the ribbon state or
            // unsaved changes.
            if (AppData.User.AMPUserLevel == "거래처")
            {
                e.Cancel = false;
                return;
            }
            else
            {
                // A disabled ribbon blocks closing for all other users.
                if (c1Ribbon1.Enabled == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // A disabled panel1, or a close requested by SaveDo through mustClosed, skips the
            // change prompt.
            if (panel1.Enabled == false || mustClosed == true)
            {
                e.Cancel = false;
                return;
            }

            // A new order that was never saved closes without asking, so its typed values are
            // discarded.
            if (isInsertMode)
            {
                e.Cancel = false;
                return;
            }

            // Called with saveDo false, unlike the call inside SaveDo.
            string[] changedList = GetChangedList(false);
            if (changedList != null)
            {
                if (changedList.Length > 0)
                {
                    DialogResult dr = MessageBox.Show(string.Format("총 {0} 항목의 변경사항이 있습니다.\r\n변경 내용을 저장하시겠습니까?\r\n\r\n[예]     : 저장 후 닫기\r\n[아니오] : 저장하지 않고 닫기 (변경사항 무시)\r\n[취소]   : 창닫기 취소", changedList.Length), "변경사항 발견", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        // Yes saves with Closing true, so SaveDo neither closes nor reloads. The
                        // close proceeds only if the save returns true; a failed or declined save
                        // keeps the window open.
                        e.Cancel = !SaveDo(true);
                    }
                    else if (dr == DialogResult.No)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        // Any result other than Yes or No, such as closing the message box, keeps
                        // the window open.
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                e.Cancel = false;
            }
        }
        #endregion
        #endregion

        #region 멀티 팝업용. 이벤트 전달 함수들

        #region [우편번호 찾기]

        #region 우편번호 찾기 이벤트 호출

        /// <summary>
        /// 우편번호 찾기 이벤트 호출
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputButton1_Click(object sender, EventArgs e)
        {
            // The postcode dialog gets this form as its constructor argument and runs modally with
            // NewFlag set.
            using (FindZipNew frm = new FindZipNew(this))
            {
                frm.NewFlag = true;
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region 우편번호 찾기 리턴 값 받기

        /// <summary>
        /// 우편번호 찾기 리턴 값 받기
        /// </summary>
        /// <param name="zipCode">우편번호</param>
        /// <param name="address">전체주소</param>
        public void viewFindedZipCode(string zipCode, string address)
        {
            // This method is public so it can be called from outside the form. It fills the
            // postcode and full address, then focuses the address box for further entry.
            this.gzip.Text = zipCode;
            this.gaddress.Text = address;
            this.gaddress.Focus();
        }
        #endregion

        #endregion
        #region [상품상세보기]

        /// <summary>
        /// 상품상세보기
        /// </summary>
        private void inputButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // The master code is read from the loaded row, not the text box, so an edited but
                // unsaved master code is not used.
                string pcode = Convert.ToString(ds.Tables[0].Rows[0]["master_code"]);
                if (string.IsNullOrEmpty(pcode))
                {
                    MessageBox.Show("마스터상품코드가 매칭되지 않은 주문 입니다.", "확인");
                    return;
                }

                // Any exception from reading the row or opening the window is swallowed without a
                // message.
                AppData.OpenProdDetailWinAsync(pcode, null, false, null);
            }
            catch (Exception) { }
        }
        #endregion
        #region [상품링크]


        /// <summary>
        /// 상품링크
        /// </summary>
        private void inputButton4_Click(object sender, EventArgs e)
        {
            try
            {
                var row = ds.Tables[0].Rows[0];
                // The product page opens only when the loaded row has both a site code and a
                // product code. The site id is passed along as well.
                if (!string.IsNullOrEmpty(Convert.ToString(row["site_code"])) && !string.IsNullOrEmpty(Convert.ToString(row["pcode"])))
                {
                    AppData.OpenProdPage(Convert.ToString(row["site_code"]), Convert.ToString(row["pcode"]), Convert.ToString(row["site_id"]), "", null, "");
                }
                else
                {
                    MessageBox.Show("상품 상세 보기가 불가능한 상품 입니다.", "확인");
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region [배송추적]

        /// <summary>
        /// 배송추적
        /// </summary>
        private void inputButton2_Click(object sender11, EventArgs e11)
        {
            try
            {
                var row = ds.Tables[0].Rows[0];

                // Saved courier and invoice values take priority. If either is empty, both are
                // taken from the unsaved text boxes instead.
                var sender1 = Convert.ToString(row["sender"]);
                var sendno1 = Convert.ToString(row["sendno"]);
                if (string.IsNullOrEmpty(sender1) || string.IsNullOrEmpty(sendno1))
                {
                    sender1 = sender.Text;
                    sendno1 = sendno.Text;
                }

                if (string.IsNullOrEmpty(sender1) || string.IsNullOrEmpty(sendno1))
                {
                    MessageBox.Show("배송 추적할 데이터가 없는 주문건 입니다.", "자료 없음");
                    return;
                }


                // The tracking URL is requested with the user's AMP key. An empty result opens
                // nothing and shows no message.
                string trackingUrl = AppData.AmpWeb.GetTrackingURL(AppData.User.AMPKey, sender1, sendno1);

                if (!string.IsNullOrEmpty(trackingUrl))
                {
                    AppData.OpenWeb(trackingUrl);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other view handlers, tracking errors are shown to the user.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
        #region [SMS 보내기]

        /// <summary>
        /// SMS 보내기
        /// </summary>
        private void SMSBT_Click(object sender, EventArgs e)
        {
            try
            {
                // Users at this level also need the AE04 permission to send SMS; all other users
                // skip the check.
                if (AppData.User.AMPUserLevel == "거래처" && AppData.CheckUserPower("AE04", false) == false)
                {
                    return;
                }

           
                using (TabOrderSMSForm form = new TabOrderSMSForm(this))
                {
                    form.CurrentCode = CurrentCode;
                    form.DetailSMS = true;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.MinimizeBox = false;  //창 최소화 버튼 막기  
                    form.MaximizeBox = true;
                    form.SizeGripStyle = SizeGripStyle.Show; //크기조절 바 
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    // The SMS form is limited to the selected-items option with a count of 1. The
                    // all-items option is disabled and unchecked.
                    form.RDSel1.Text = string.Format("선택한자료 ({0})건", 1);
                    form.RDSel1.Tag = 1;
                    form.RDSel1.Enabled = true;
                    form.RDSel1.Checked = true;
                    form.RDSel2.Enabled = false;
                    form.RDSel2.Checked = false;
                    form.ShowDialog(this);
                }
            }
            catch { }
        }
        #endregion
        #region [출력]

        /// <summary>
        /// 출력
        /// </summary>
        private void PrintBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (TabOrderPrintForm form = new TabOrderPrintForm(this))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.MinimizeBox = false;  //창 최소화 버튼 막기  
                    form.MaximizeBox = false;
                    form.SizeGripStyle = SizeGripStyle.Hide; //크기조절 바 
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;

                    // The print form is preset to the all-items option with a count of 1, and the
                    // selected-items option is disabled.
                    form.RDSel1.Text = string.Format("선택한자료 ({0})건", 1);
                    form.RDSel2.Text = string.Format("전체자료 ({0})건", 1);
                    form.RDSel1.Enabled = false;
                    form.RDSel2.Checked = true;
                    form.ShowDialog(this);
                }
            }
            catch { }
        }
        #endregion
        #region [내품고 택배 송장 출력]

        /// <summary>
        /// 내품고 택배 송장 출력
        /// </summary>
        private void DaeHanBT_Click(object sender, EventArgs e)
        {
            try
            {
                // The courier name comes from the clicked ribbon button's Tag and is stored in
                // AppData.UseDeliverName before any checks run. A button without a Tag throws into
                // the outer catch, which does nothing.
                AppData.UseDeliverName = ((C1.Win.C1Ribbon.RibbonButton)sender).Tag.ToString();
                DataRow row1 = ds.Tables[0].Rows[0];
                var orderState = Convert.ToString(row1["state"]);
                // Labels can be printed only when the loaded order is in the new, invoice-printed
                // or invoice-entered state.
                if (orderState != "신규주문" && orderState != "송장출력" && orderState != "송장입력")
                {
                    MessageBox.Show("택배사 송장을 출력하시려면 상단의 [신규주문], [송장출력], [송장입력] 중\n1가지 상태여야 합니다.", "자료 없음");
                    return;
                }

                // Orders from site codes C003 and C010 are refused with a message.
                if (Convert.ToString(row1["site_code"]).Equals("C003")
                    || Convert.ToString(row1["site_code"]).Equals("C010"))
                {
                    MessageBox.Show("출력대상 주문건에 Qoo10 주문이 포함되어 있습니다.\r\nQoo10 주문서 양식은 별도 제공 예정이오니, \r\n국내마켓 주문건만 선택 후 출력해주시기 바랍니다.", "선택 오류");
                    return;
                }


                try
                {
                    // A courier whose label service is not enabled throws a message prefixed with
                    // NOUSE___. The catch below strips the prefix to name the courier in the
                    // sign-up prompt.
                    if (AppData.UseDeliverName.Equals("CJ대한통운") && AppData.UseDaeHanTongWoon == false)
                    {
                        throw new Exception("NOUSE___CJ대한통운");
                    }

                    if (AppData.UseDeliverName.Equals("한진택배") && AppData.UseHanjin == false)
                    {
                        throw new Exception("NOUSE___한진택배");
                    }

                    if (AppData.UseDeliverName.Equals("우체국택배") && AppData.UseEpost == false)
                    {
                        throw new Exception("NOUSE___우체국택배");
                    }

                    if (AppData.UseDeliverName.Equals("로젠택배") && AppData.UseLogen == false)
                    {
                        throw new Exception("NOUSE___로젠택배");
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("NOUSE"))
                    {
                        if (AppData.DoConfirm(string.Format("귀하는 {0} 택배사 송장발행 기능을 신청하지 않으셨습니다.\r\n지금 신청하시겠습니까?", ex.Message.Replace("NOUSE___", ""))))
                        {
                            // Agreeing opens the APPLYDELIVERY page; the handler returns either
                            // way without printing.
                            AppData.OpenWebInn("APPLYDELIVERY", true);
                        }
                        return;
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }

                // The first three courier names share TabOrderDHForm, and the fourth uses
                // LogenForm. Any other Tag value opens no form.
                if (AppData.UseDeliverName.Equals("CJ대한통운")
                    || AppData.UseDeliverName.Equals("한진택배")
                    || AppData.UseDeliverName.Equals("우체국택배")
                    )
                {
                    using (TabOrderDHForm frm = new TabOrderDHForm(this))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.MinimizeBox = false;  //창 최소화 버튼 막기  
                        frm.MaximizeBox = false;
                        frm.SizeGripStyle = SizeGripStyle.Hide; //크기조절 바 
                        frm.FormBorderStyle = FormBorderStyle.FixedDialog;

                        frm.RDSel1.Text = string.Format("선택한자료 ({0})건", 1);
                        frm.RDSel2.Text = string.Format("전체자료 ({0})건", 1);
                        // The dialog is preset to the all-items option with a count of 1, and the
                        // selected-items option is disabled.
                        frm.RDSel1.Enabled = false;
                        frm.RDSel2.Checked = true;
                        frm.ShowDialog(this);
                    }
                }
                else if (AppData.UseDeliverName.Equals("로젠택배"))
                {
                    using (LogenForm frm = new LogenForm(this))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.MinimizeBox = false;  //창 최소화 버튼 막기  
                        frm.MaximizeBox = false;
                        frm.SizeGripStyle = SizeGripStyle.Hide; //크기조절 바 
                        frm.FormBorderStyle = FormBorderStyle.FixedDialog;

                        frm.RDSel1.Text = string.Format("선택한자료 ({0})건", 1);
                        frm.RDSel2.Text = string.Format("전체자료 ({0})건", 1);
                        // In this dialog the selected-items option is only unchecked, not
                        // disabled.
                        frm.RDSel1.Checked = false;
                        frm.RDSel2.Checked = true;
                        frm.ShowDialog(this);
                    }
                }
            }
            catch { }
        }
        #endregion
        #endregion
    }
}
