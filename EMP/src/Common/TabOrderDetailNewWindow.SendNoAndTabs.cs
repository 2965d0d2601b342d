/*
 * Partial form logic for a single-order detail window. It covers courier waybill saving with
 * order-state changes, the parcel-label print entry point, product mapping, lazy loading of the
 * detail tabs, currency-driven price formatting, key filtering for phone and zip fields, and which
 * courier buttons are shown. Most handlers read the order from the first row of the first table in
 * `ds` and identify it by `CurrentCode` or `pk`. Saving goes through `m.Update` and
 * `OrderProcess.ChangeState`, then `LoadData` reloads the order. Many handlers swallow exceptions,
 * so failures such as a missing row end silently.
 */
using CommonData;
using C1.Win.C1Command;
using Microsoft.Win32; 
using System.Windows.Forms; using System.Net;
using System;
using CommonLib;
using C1.Win.C1Ribbon;
using EMPLicense;
using EMPRunner;
using Newtonsoft.Json;
using System.Collections.Generic;
using C1.Win.C1InputPanel;
using System.Data;
using System.Linq;
using System.ServiceModel;
using C1.Win.C1FlexGrid;
using System.Net.Json;
using EMP;
using System.Runtime.Remoting;
using Bugsnag;
using Yogesh;
using Yogesh.Extensions;
using EMP.Common;
using System.Security.Policy;
using Microsoft.Office.Interop.Excel;

namespace EMP.Common
{
    public partial class TabOrderDetailNewWindow : C1RibbonForm, IPrintable
    {
        private void HlcBT_Click(object sender, EventArgs e)
        {
            // Two flags come from the per-user key "print_deliv_hlc_tester". If the key is absent,
            // `IsNotTester` is set. If its value is "1", `HasTesterConfig` is set. If the key is
            // present with any other value, both stay false and that value is shown as the message
            // text instead.
            bool IsNotTester = false;
            bool HasTesterConfig = false;

            try
            {
                // Throws when the dataset has no rows, and the empty catch below then ends the
                // handler without any message.
                DataRow row = ds.Tables[0].Rows[0];

                if (AppData.User.ProgramData.ContainsKey("print_deliv_hlc_tester"))
                {
                    if (AppData.User.ProgramData["print_deliv_hlc_tester"].ToString().Equals("1"))
                    {
                        HasTesterConfig = true;
                    }
                }
                else
                {
                    IsNotTester = true;
                }

                if (AppData.UseLotte)
                {
                    // Runs the print path only for users without the key or with "1". Other users
                    // see the stored key value in a message box.
                    if (HasTesterConfig.Equals(true) || IsNotTester.Equals(true))
                    {
                        // Orders from either of these two site codes are refused before the state
                        // check.
                        if (System.Convert.ToString(row["site_code"]).Equals("C003") || System.Convert.ToString(row["site_code"]).Equals("C010"))
                        {
                            MessageBox.Show("출력대상 주문건에 Qoo10 주문이 포함되어 있습니다.\r\nQoo10 주문서 양식은 별도 제공 예정이오니, \r\n국내마켓 주문건만 선택 후 출력해주시기 바랍니다.", "선택 오류");
                            return;
                        }

                        string state = System.Convert.ToString(row["state"]); //현재 상태

                        // Printing is allowed only in the new-order, waybill-printed and
                        // waybill-entered states. Any other state shows a message and returns.
                        if (state != "신규주문" && state != "송장출력" && state != "송장입력")
                        {
                            MessageBox.Show("택배사 송장을 출력하시려면 상단의 [신규주문], [송장출력], [송장입력] 중\n1가지 상태여야 합니다.", "자료 없음");
                            return;
                        }
                        // The dialog gets this form as its owner. Because the window holds one
                        // order, both the selected and total counts are fixed at 1, and the
                        // whole-data option is preselected.
                        using (HLCForm HLCf = new HLCForm(this))
                        {
                            HLCf.StartPosition = FormStartPosition.CenterParent;
                            HLCf.MinimizeBox = false;
                            HLCf.MaximizeBox = false;
                            HLCf.SizeGripStyle = SizeGripStyle.Hide;
                            HLCf.FormBorderStyle = FormBorderStyle.FixedDialog;
                            HLCf.RDSel1.Text = String.Format("선택한자료 ({0})건", 1);
                            HLCf.RDSel2.Text = String.Format("전체자료 ({0})건", 1);
                            HLCf.RDSel1.Checked = false;
                            HLCf.RDSel2.Checked = true;

                            HLCf.ShowDialog(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show(AppData.User.ProgramData["print_deliv_hlc_tester"].ToString(), "확인");
                    }
                }
                else
                {
                    // When the label feature is not enabled, users without the key or with "1" are
                    // asked whether to apply, and a yes opens the web page for the "APPLYDELIVERY"
                    // target.
                    if (HasTesterConfig.Equals(true) || IsNotTester.Equals(true))
                    {
                        if (AppData.DoConfirm(string.Format("귀하는 롯데(구.현대)택배 송장발행 기능을 신청하지 않으셨습니다.\r\n지금 신청하시겠습니까?")))
                        {
                            AppData.OpenWebInn("APPLYDELIVERY", true);
                        }

                        return;
                    }
                    else
                    {
                        MessageBox.Show(AppData.User.ProgramData["print_deliv_hlc_tester"].ToString(), "확인");
                    }
                }
            }
            catch
            {

            }
        }
        #region : Printing Order Sheet Function

        /// <summary>
        /// Builds a query for the rows of the order table whose number matches `CurrentCode`,
        /// formatted directly into an IN list.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            return string.Format("select * from {0} where number in ({1})", AppData.TB_Order, CurrentCode);
        }

        #endregion

        /// <summary>
        /// Opens the product search dialog. On OK it copies the chosen product code, first
        /// wholesale price and supplier into the mapping fields.
        /// </summary>
        private void inputButton5_Click(object sender, EventArgs e)
        {
            try
            {
                using (EMP.TOrder.Detail.ProdSearchDialog Dialog = new EMP.TOrder.Detail.ProdSearchDialog())
                {
                    if (Dialog.ShowDialog(this) == DialogResult.OK)
                    {

                        string code = Convert.ToString(Dialog.CurrentRow["code"]);

                        // 상품코드를 가져와 setting.
                        master_code.Text = code;
                        // 도매가1 setting
                        wprice1.Text = Convert.ToString(Dialog.CurrentRow["wprice1"]);
                        // 거래처 setting
                        customer.SelectedValue = Convert.ToString(Dialog.CurrentRow["customer"]);
                        // For an existing order the mapping is saved at once through the ribbon
                        // save handler, called with null arguments. In insert mode the values only
                        // fill the fields until a later save.
                        if (!isInsertMode)
                        {
                            MessageBox.Show("상품 매핑을 완료하였습니다.\n내용을 반영하기 위해 저장 합니다.", "매핑 완료 안내");
                            ribbonButton1_Click(null, null);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void saveSendNoBt_Click(object sender, EventArgs e)
        {
            SaveSendNo(false);
        }

        /// <summary>
        /// Saves the courier and waybill number for the current order. It may move the order state
        /// and returns whether the save succeeded. When `Closing` is true the form is not reloaded,
        /// so a caller that is closing the window can act on the result.
        /// </summary>
        private bool SaveSendNo(bool Closing)
        {
            try
            {
                // The original order number is required. Without it nothing is written and focus
                // returns to that field.
                if (string.IsNullOrEmpty(ocode.Text))
                {
                    MessageBox.Show("원 주문번호는 필수값 입니다.", "필수값 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ocode.Focus();
                    return false;
                }

                LockUI();
                GetChangedList(true);

                Dictionary<string, string> Change = new Dictionary<string, string>();
                // Here `sender` is the courier selector control, not an event argument, since this
                // method has no parameter of that name.
                Change.Add("sender", sender.Text.Trim());
                Change.Add("sendno", sendno.Text.Trim());
                m.Update(AppData.TB_Order, Change, String.Format("number={0}", CurrentCode), false, 1, 500);

                DataRow CurrentRow = ds.Tables[0].Rows[0];

                // Maps the stored state text to the `OrderState` enum so it can be compared by
                // ordinal below.
                CommonData.OrderState State = (OrderState)CommonData.AppUtils.getEnum(typeof(CommonData.OrderState), Convert.ToString(CurrentRow["state"]));

                // 배송정보가 있을 경우
                if (sender.Text != "" && sendno.Text != "" && ((int)State) < 2)
                {
                    // Both fields filled while the state ordinal is below 2 moves the order to
                    // `WayBillWait`. For example, entering a courier and number "123" on an order
                    // whose state ordinal is 0 advances it.
                    OrderProcess.ChangeState(m, new int[] { Convert.ToInt32(CurrentCode) }, OrderState.WayBillWait, "사용자 직접 입력 (주문상세)", null, OrderProcess.ChangeStateTypeList.normal);
                }
                // 배송정보가 없을 경우 
                else if (sender.Text == "" && sendno.Text == "" && State == OrderState.WayBillWait)
                {
                    // Clearing both fields while the order is in `WayBillWait` returns it to
                    // `NewOrder`. Partial input, or any other state, leaves the state unchanged.
                    OrderProcess.ChangeState(m, new int[] { Convert.ToInt32(CurrentCode) }, OrderState.NewOrder, "사용자 직접 삭제 (주문상세)", null, OrderProcess.ChangeStateTypeList.normal);
                }

                MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // `CheckUI(false)` runs on both success and failure, so the UI locked by `LockUI`
                // above is handed back either way.
                CheckUI(false);


                if (!Closing)
                {
                    LoadData(CurrentCode);
                    return true;

                }
                else
                {
                    return true;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("저장 중 오류가 발생했습니다.\n" + ex.Message, "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CheckUI(false);
                return false;
            }
        }
        /// <summary>
        /// Opens the category preview dialog and passes `SelCode` as the callback that receives the
        /// chosen code and name.
        /// </summary>
        private void myCateAdd_Click(object sender, EventArgs e)
        {
            using (TabOrderMyCatePreview catePreview = new TabOrderMyCatePreview(SelCode))
            {
                catePreview.StartPosition = FormStartPosition.CenterParent;
                catePreview.ShowDialog(this);
            }
        }

        /// <summary>
        /// Keeps the selected code in `Tag` and the display name in `Text`, so later code can read
        /// the code without parsing the label.
        /// </summary>
        public void SelCode(string tcode, string tname)
        {
            tidNm.Tag = tcode;
            tidNm.Text= tname;
        }
        /// <summary>
        /// Loads the selected tab's content only when that tab is shown. Any error, including a
        /// missing order row, is ignored.
        /// </summary>
        private void DetailTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow row = ds.Tables[0].Rows[0];

                C1DockingTab mainTab = sender as C1DockingTab;

                DetailTabs_LoadData(row, mainTab);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Chooses the loader by the selected tab's control name. Tabs not listed here load
        /// nothing.
        /// </summary>
        private void DetailTabs_LoadData(DataRow row, C1DockingTab a)
        {
            Dictionary<string, string> where = new Dictionary<string, string>();
            string name = a.SelectedTab.Name.ToString();
            switch (name)
            {
                case "orderCS":
                    // The CS tab also refreshes the phone-CS grid, but only while that grid is
                    // visible.
                    tabOrderCS2.LoadDataAsync(pk, row["msg3_ok"].ToString());

                    if (tabOrderTelCSGrid.Visible == true)
                    {
                        tabOrderTelCSGrid.LoadData(pk);
                    }

                    break;

                case "orderCmt":
                    tabOrderLog1.LoadDataAsync(pk);


                    break;

                case "ordSearch":
                    // The grid is initialised before the filter is assigned. `RefreshGrid` then
                    // queries using this window's filter.
                    ordSearchGrid.Loaded = true;
                    ordSearchGrid.isNewWindowMode = true;

                    ordSearchGrid.Init();
                    where.Add("oname", row["oname"].ToString());
                    where.Add("oaid", row["oaid"].ToString());
                    where.Add("__NULL__", String.Format(" number != '{0}' and (oname != '' or oaid != '')", row["number"].ToString()));
                    ordSearchGrid.isNewWindowWhere = where;
                    ordSearchGrid.RefreshGrid("");
                    break;

                case "csSearch":
                    csSearchGrid.Loaded = true;
                    csSearchGrid.isNewWindowMode = true;
                    csSearchGrid.Init();
                    where.Add("__NULL__", String.Format("(qname!='' and qname='{0}') OR (qid!='' and qid='{1}')",
                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(row["oname"].ToString()),
                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(row["oaid"].ToString())));
                    csSearchGrid.isNewWindowWhere = where;
                    csSearchGrid.RefreshGrid();

                    break;
            }
        }
        /// <summary>
        /// Checking the box copies the orderer's name and both phone numbers into the recipient
        /// fields. Unchecking leaves the copied values in place.
        /// </summary>
        private void CopyOdataBt_CheckedChanged(object sender, EventArgs e)
        {
            if (((C1.Win.C1InputPanel.InputCheckBox)sender).Checked)
            {
                gname.Text = oname.Text;
                gtel.Text = otel.Text;
                ghtel.Text = ohtel.Text;
            }
        }

        private void oriOrderView_Click(object sender, EventArgs e)
        {

            // Opens a separate, non-modal detail window for the original order key.
            TabOrderDetailNewWindow tod = new TabOrderDetailNewWindow(original_pk, new List<string>(), false);
            tod.Show();
        }

        private void TabOrderDetailNewWindow_Load(object sender, EventArgs e)
        {
            CheckUICustomer();
            AppData.SetFullHeight(this, true, 50);
        }
        /// <summary>
        /// Filters typed characters. Key presses with Control held always pass, so shortcuts such
        /// as Control+A keep working.
        /// </summary>
        private void only_no_KeyPress(object sender, KeyPressEventArgs e)
        {
            string name = ((C1.Win.C1InputPanel.InputComponent)sender).Name;

            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)     // Control+A 등 적용
                return;

            // Phone and zip fields accept only ASCII digits, backspace (8) and hyphen. For
            // example, typing "a" in gtel is blocked here.
            if (name == "gtel" || name == "ghtel" || name == "gzip"
                    || name == "otel" || name == "ohtel"
                )
            {
                if (!(
                    ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                    || e.KeyChar == 8))
                {

                    if (e.KeyChar != '-')
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // Every field also accepts ASCII letters. For example, "a" typed into a field not in
            // the list above passes.
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == 8 || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z')))
                e.Handled = true;
        }
        /// <summary>
        /// `this.sender` is the courier selector, as distinct from the event argument. If a default
        /// courier is configured, clearing the selector restores the value held in its `Tag` and
        /// shows a warning, so a courier can be changed but not removed.
        /// </summary>
        private void sender_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.sender.Tag != null && !this.sender.Tag.ToString().Equals("") && this.sender.Text == "")
            {
                if (!string.IsNullOrEmpty(AppData.ConfigRow.OrderDefaultSender))
                {
                    this.sender.Text = Convert.ToString(this.sender.Tag);
                    MessageBox.Show("환경설정에 기본택배사가 설정되어 있을 경우에는 다른 택배사로 변경은 가능 하나 삭제는 불가 합니다.\r\n삭제를 원하시는 경우에는 환경설정에서 기본택배사 설정을 해제해 주시기 바랍니다.");
                }
            }
        }

        /// <summary>
        /// The currency value is read as "::"-separated parts and needs at least three. Part 1 is
        /// the currency label shown beside price, wholesale price and delivery fee. Part 2 picks
        /// the number style.
        /// </summary>
        private void currency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(currency.SelectedValue)))
            {
                var comps = Convert.ToString(currency.SelectedValue).Split(new string[] { "::" }, StringSplitOptions.None);
                if (comps.Count() > 2)
                {
                    price_currency.Text = comps[1];
                    wprice2_currency.Text = comps[1];
                    deliv_price_currency.Text = comps[1];

                    // With "d", for example "X::$::d", every label becomes "$" and prices show two
                    // decimals with step 1.
                    if (!string.IsNullOrEmpty(comps[2]) && comps[2] == "d")
                    {
                        price.Format = "N2";
                        price.Increment = 1;
                        wprice2.Format = "N2";
                        wprice2.Increment = 1;
                        deliv_price.Format = "N2";
                        deliv_price.Increment = 1;
                    }
                    else if (!string.IsNullOrEmpty(comps[2]) && comps[2] == "i")
                    {
                        price.Format = "N0";
                        price.Increment = 1000;
                        wprice2.Format = "";
                        wprice2.Increment = 1000;
                        deliv_price.Format = "N0";
                        deliv_price.Increment = 500;
                    }
                }
            }
        }

        /// <summary>
        /// Sets courier button visibility through `InvokeAsync`, so it may be called from a non-UI
        /// thread.
        /// </summary>
        private void InitDelivery()
        {
            this.InvokeAsync(c =>
            {
                // With exactly one courier contract, each courier's own button appears according
                // to its flag and the split button is hidden. Otherwise only the split button is
                // shown.
                if ((AppData.DeliveryCount.Equals(1)))
                {
                    ribbonSplitButton1.Visible = false;
                    DaeHanBT.Visible = AppData.UseDaeHanTongWoon;
                    HanjinBT.Visible = AppData.UseHanjin;
                    EpostBT.Visible = AppData.UseEpost;
                    HlcBT.Visible = AppData.UseLotte;
                    RozenBT.Visible = AppData.UseLogen;
                }
                else
                {
                    ribbonSplitButton1.Visible = true;
                    DaeHanBT.Visible = false;
                    HanjinBT.Visible = false;
                    EpostBT.Visible = false;
                    HlcBT.Visible = false;
                    RozenBT.Visible = false;
                }

                smEpostBT.Visible = AppData.User.ProgramData["isEpost"] == "1" ? true : false;
            });
        }

        /// <summary>
        /// Clicking the main part of the split button opens its drop-down, so the courier list is
        /// reachable with a single click.
        /// </summary>
        private void ribbonSplitButton1_Click(object sender, EventArgs e)
        {
            ribbonSplitButton1.DroppedDown = true;
        }
    }
}
