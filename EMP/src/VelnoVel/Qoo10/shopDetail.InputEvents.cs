/*
 * Fills the product-name, gift and origin fields from defaults kept by the enclosing
 * TabProdDetailWindow, and asks before replacing text the user already typed. It also loads the
 * origin category lists from the database on background threads, shows or hides up to three
 * repeated input rows, and compares saved values with loaded ones to build change messages. The
 * window reference is found in shopDetail_Load, and every default-filling handler does nothing
 * until it is set. LoadMadeIn, SetMadeInBig, SetMadeInDetail and the origin combo handlers share
 * the type, type1 and type2 fields. The isBindings flag stops the combo handlers from reloading
 * lists while code is setting the combos.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using CommonLib;
using EMP.Common;
using EMP.Properties;
using MySql.Data.MySqlClient;

#endregion Using Directives

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        #region Class Methods

        //큐텐 탭 상품명 기본상품명 선택시 자동 입력
        private void defaultProdNameType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without the enclosing window there is no default to copy, so the handler does
            // nothing until shopDetail_Load has found it.
            if (TabProdDetailWindow1 != null)
            {
                // The sender's value "direct" switches row 1 to free typing. Any other value is a
                // key passed to getDefaultInputpanelName to fetch the default name.
                if (((C1.Win.C1InputPanel.InputComboBox)sender).SelectedValue.ToString().Equals("direct"))
                {
                    if (!prodTitle_1.Text.Equals(""))
                    {
                        // Typed text is only cleared and unlocked on Yes. On No the row keeps its
                        // text and its current ReadOnly/Enabled state.
                        if (MessageBox.Show("기존에 입력된 내용을 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            prodTitle_1.Text = "";
                            prodTitle_1.ReadOnly = false;
                            prodTitle_1.Enabled = true;
                        }
                    }
                    else
                    {
                        prodTitle_1.ReadOnly = false;
                        prodTitle_1.Enabled = true;
                    }
                }
                else
                {
                    // An empty title is filled from the default without asking, then locked so it
                    // stays equal to the default.
                    if (string.IsNullOrEmpty(prodTitle_1.Text))
                    {
                        prodTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_1.SelectedValue.ToString());
                        prodTitle_1.ReadOnly = true;
                        prodTitle_1.Enabled = false;
                    }
                    else
                    {
                        // If the text already equals the default, nothing happens, not even
                        // locking. Only a different text with a Yes answer is overwritten and
                        // locked.
                        if ((!prodTitle_1.Text.Equals(TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_1.SelectedValue.ToString()))) && (MessageBox.Show("기존에 입력된 내용을 삭제 하고 국내마켓의" + prodNameType_1.SelectedOption.Text + "에 입력하신 상품명으로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            prodTitle_1.ReadOnly = true;
                            prodTitle_1.Enabled = false;
                            prodTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_1.SelectedValue.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as the row 1 handler, for row 2, except that it never changes
        /// ReadOnly or Enabled, so the title stays editable whichever option is chosen.
        /// </summary>
        private void defaultProdNameType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabProdDetailWindow1 != null)
            {
                // When "direct" is chosen and the title is empty, nothing happens, because there
                // is nothing to clear.
                if (((C1.Win.C1InputPanel.InputComboBox)sender).SelectedValue.ToString().Equals("direct"))
                {
                    if (!prodTitle_2.Text.Equals(""))
                    {
                        if (MessageBox.Show("기존에 입력된 내용을 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            prodTitle_2.Text = "";
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(prodTitle_2.Text))
                    {
                        prodTitle_2.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_2.SelectedValue.ToString());
                    }
                    else
                    {
                        if ((!prodTitle_2.Text.Equals(TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_2.SelectedValue.ToString()))) && (MessageBox.Show("기존에 입력된 내용을 삭제 하고 국내마켓의" + prodNameType_2.SelectedOption.Text + "에 입력하신 상품명으로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            prodTitle_2.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_2.SelectedValue.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the row 2 handler, for row 3. It reads prodNameType_3 directly instead of the
        /// sender, so the result is the same whichever control raised the event.
        /// </summary>
        private void defaultProdNameType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabProdDetailWindow1 != null)
            {
                var c1 = (C1.Win.C1InputPanel.InputComboBox)sender;
                if (prodNameType_3.SelectedValue.ToString().Equals("direct"))
                {
                    if (!prodTitle_3.Text.Equals(""))
                    {
                        if (MessageBox.Show("기존에 입력된 내용을 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            prodTitle_3.Text = "";
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(prodTitle_3.Text))
                    {
                        prodTitle_3.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_3.SelectedValue.ToString());
                    }
                    else
                    {
                        if ((!prodTitle_3.Text.Equals(TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_3.SelectedValue.ToString()))) && (MessageBox.Show("기존에 입력된 내용을 삭제 하고 국내마켓의" + prodNameType_3.SelectedOption.Text + "에 입력하신 상품명으로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            prodTitle_3.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelName(prodNameType_3.SelectedValue.ToString());
                        }
                    }
                }
            }
        }

        //큐텐 탭 사은품 기본선택시 자동 입력
        private void defaultModeGift_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills giftTitle_1 from the "bonus" default when the gift mode is "default", and
            // clears it when any other mode is chosen.
            if (TabProdDetailWindow1 != null)
            {
                C1.Win.C1InputPanel.InputComboBox ipc = (C1.Win.C1InputPanel.InputComboBox)sender;
                if (ipc.SelectedValue.ToString() == "default")
                {
                    if (string.IsNullOrEmpty(giftTitle_1.Text))
                    {
                        // The early return keeps an empty field from also reaching the overwrite
                        // question below.
                        giftTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("bonus");
                        return;
                    }
                    if ((!giftTitle_1.Text.Equals(TabProdDetailWindow1.getDefaultInputpanelData("bonus"))) && (MessageBox.Show("기존에 입력된 내용을 삭제 하고 기본에 입력하신 사은품으로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes))
                    {
                        giftTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("bonus");
                        return;
                    }
                }
                else
                {
                    // Choosing the non-default mode on an empty field changes nothing. With text
                    // present, No puts the combo back to "default" so the typed gift is kept.
                    if (!string.IsNullOrEmpty(giftTitle_1.Text))
                    {
                        if (MessageBox.Show("직접입력을 선택하시면 기존에 입력된 내용이 삭제 됩니다 직접입력으로 선택 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            giftTitle_1.Text = "";
                        }
                        else
                        {
                            ipc.SelectedValue = "default";
                        }
                    }
                }
            }
        }

        //큐텐 이미지/링크 전체 버튼
        private void AllButton_Click(object sender, EventArgs e)
        {
            // The button's Tag is passed as the first argument of SetAll, and the value comes from
            // an item in the same input panel whose name is derived from the button name.
            C1.Win.C1InputPanel.InputButton ButtonObject = (C1.Win.C1InputPanel.InputButton)sender;
            for (int i = 1; i <= 3; i++)
            {
                // "quantityAll" becomes the key "quantity". Its text is sent once, and the loop
                // ends on the first pass.
                if (ButtonObject.Name.Equals("quantityAll"))
                {
                    tabProdSlave2.SetAll(
                        ButtonObject.Tag.ToString(),
                        ButtonObject.InputPanel.Items[ButtonObject.Name.Replace("All", "")].Text);
                    break;
                }
                else
                {
                    // "prodTitleAll_1" becomes prodTitle_1, prodTitle_2 and then prodTitle_3. The
                    // first non-empty title is sent. For example, with prodTitle_1 empty and
                    // prodTitle_2 "ABC", SetAll receives "ABC". If all three are empty, nothing is
                    // sent.
                    if (ButtonObject.Name.Equals("prodTitleAll_1"))
                    {
                        if (!ButtonObject.InputPanel.Items[ButtonObject.Name.Replace("All_1", string.Format("_{0}", i))].Text.Equals(""))
                        {
                            tabProdSlave2.SetAll(
                                ButtonObject.Tag.ToString(),
                                ButtonObject.InputPanel.Items[ButtonObject.Name.Replace("All_1", string.Format("_{0}", i))].Text);
                            break;
                        }
                    }
                    else
                    {
                        // Likewise, the first of sellPrice_1 to sellPrice_3 whose text is not "0"
                        // is sent. A button with any other name sends nothing.
                        if (ButtonObject.Name.Equals("sellPriceAll_1"))
                        {
                            if (!ButtonObject.InputPanel.Items[ButtonObject.Name.Replace("All_1", string.Format("_{0}", i))].Text.Equals("0"))
                            {
                                tabProdSlave2.SetAll(
                                    ButtonObject.Tag.ToString(),
                                    ButtonObject.InputPanel.Items[ButtonObject.Name.Replace("All_1", string.Format("_{0}", i))].Text);
                                break;
                            }
                        }
                    }
                }
            }
        }

        //큐텐 원사지 사용자 정의일때 입력창 보이기
        private void madeinTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles the origin choice: the "직접입력" option clears the free-text field, and any
            // other option copies the origin default from the enclosing window.
            if (TabProdDetailWindow1 != null)
            {
                if (madeinTitle.SelectedOption.Text.Equals("직접입력"))
                {
                    // A null sender skips both the question and the clearing. On Yes, madein_type
                    // is set to index 2 and the free text is emptied.
                    if (sender != null && MessageBox.Show("기존에 입력된 내용을 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        madein_type.SelectedIndex = 2;
                        originTitle_1.Text = "";
                    }
                }
                else
                {
                    // Only entries 0, 2 and 3 of the returned default are read, as the group, the
                    // title and a second title.
                    var datas = TabProdDetailWindow1.getDefaultInputpanelMadein();
                    string strGubun = datas[0];
                    string strTitle = datas[2];
                    string strMaidin_type1 = datas[3];

                    // When the two titles differ, they are made equal. For "국내" or "해외" the second
                    // takes the title, and for "기타" the title takes the second. For example,
                    // ["해외", x, "A", "B"] leaves both as "A". Other groups keep both values as
                    // they are.
                    if (!strTitle.Equals(strMaidin_type1))
                    {
                        switch (strGubun)
                        {
                            case "국내":
                            case "해외":
                                strMaidin_type1 = strTitle;
                                break;
                            case "기타":
                                strTitle = strMaidin_type1;
                                break;
                        }
                    }

                    // An empty origin field is filled silently. A differing one is overwritten
                    // only on Yes, or always when the sender is null.
                    if (string.IsNullOrEmpty(originTitle_1.Text))
                    {
                        originTitle_1.Text = strTitle;
                    }
                    else
                    {
                        if (!strMaidin_type1.Equals(originTitle_1.Text))
                        {
                            if (sender == null ? true : MessageBox.Show("기존에 입력된 내용을 삭제 하고 국내마켓의 원산지 정보로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // type2 is updated along with the field, so later origin list
                                // loads select the same value.
                                this.type2 = strTitle;
                                madein_type.SelectedIndex = 2;
                                originTitle_1.Text = this.type2;
                            }
                        }
                    }
                }
            }
        }

        private void shopDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Walks up at most ten parent levels looking for the TabProdDetailWindow. If the
                // chain ends first, reading Parent on null throws, the catch swallows it, and the
                // insert-mode defaults are not applied.
                Control parentControl = this.Parent;
                for (int i = 0; i < 10; i++)
                {
                    if (parentControl is TabProdDetailWindow)
                    {
                        TabProdDetailWindow1 = (TabProdDetailWindow)parentControl;
                        break;
                    }
                    parentControl = parentControl.Parent;
                }

                // In insert mode every default-driven field is filled once the window is known, by
                // replaying the change handlers.
                if (_isInsertMode)
                {
                    sendToQoo10UI();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replays the change handlers with null EventArgs to apply defaults. Number 0 refreshes
        /// all three product-name rows, 1 to 3 refresh only that row, and other numbers refresh
        /// none. The origin, gift, model, sell-price and quantity handlers run in every case.
        /// </summary>
        public void sendToQoo10UI(int number = 0)
        {
            if (number == 0)
            {
                defaultProdNameType1_SelectedIndexChanged(prodNameType_1, null);
                defaultProdNameType2_SelectedIndexChanged(prodNameType_2, null);
                defaultProdNameType3_SelectedIndexChanged(prodNameType_3, null);
            }
            else
            {
                switch (number)
                {
                    case 1:
                        defaultProdNameType1_SelectedIndexChanged(prodNameType_1, null);
                        break;
                    case 2:
                        defaultProdNameType2_SelectedIndexChanged(prodNameType_2, null);
                        break;
                    case 3:
                        defaultProdNameType3_SelectedIndexChanged(prodNameType_3, null);
                        break;
                }
            }
            madeinTitle_SelectedIndexChanged(madeinTitle, null);
            defaultModeGift_SelectedIndexChanged(useModeGift, null);
            defaultModeModel_SelectedIndexChanged(useModeModel, null);
            defaultSellPrice_SelectedIndexChanged(sellPrice_1, null);
            defaultQuantity_SelectedIndexChanged(quantity, null);
        }

        /// <summary>
        /// Gives callers the TabProdSlave that AllButton_Click pushes values into.
        /// </summary>
        public TabProdSlave tabProdSlave()
        {
            return tabProdSlave2;
        }

        /// <summary>
        /// Compares the loaded snapshot in _oldData with saveData and adds one message per changed
        /// key to checkChangeList. With no snapshot, or an empty one, nothing is added. Modes other
        /// than the two below add nothing.
        /// </summary>
        public void checkChange(Dictionary<string, string> saveData, List<string> checkChangeList, checkChangeType chMode)
        {
            string changedMsg = "";
            if (_oldData != null && _oldData.Count > 0)
            {
                if (chMode == default(checkChangeType))
                {
                    foreach (KeyValuePair<string, string> item in _oldData)
                    {
                        // The default mode skips any key whose name contains "img", "number",
                        // "wdate" or "edate".
                        if (!item.Key.Contains("img") && !item.Key.Contains("number") && !item.Key.Contains("wdate") && !item.Key.Contains("edate"))
                        {
                            // A key missing from saveData is added to the caller's dictionary as
                            // "", so a removed value is reported as a change to empty.
                            if (!saveData.ContainsKey(item.Key))
                                saveData.Add(item.Key, "");

                            // Values are compared after trimming, so old " A" and new "A" count as
                            // unchanged here.
                            if (saveData[item.Key].Trim() != item.Value.Trim())
                            {
                                changedMsg = AppData.GetChangedMsg("큐텐 기본상품 정보(" + item.Key + ")", item.Value, saveData[item.Key], false);
                                if (!string.IsNullOrEmpty(changedMsg))
                                    checkChangeList.Add(changedMsg);
                            }
                        }
                    }
                }
                else if (chMode == checkChangeType.imgCheck)
                {
                    foreach (KeyValuePair<string, string> item in _oldData)
                    {
                        // Image mode looks only at keys containing "img" and compares them
                        // exactly, without trimming.
                        if (item.Key.Contains("img"))
                        {
                            if (!saveData.ContainsKey(item.Key))
                                saveData.Add(item.Key, "");

                            if (saveData[item.Key] != item.Value)
                            {
                                changedMsg = AppData.GetChangedMsg("큐텐 기본상품 정보(" + item.Key + ")", item.Value, saveData[item.Key], false);
                                // GetChangedMsg may return an empty string, and those results are
                                // not added to the list.
                                if (!string.IsNullOrEmpty(changedMsg))
                                    checkChangeList.Add(changedMsg);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set while code assigns madein_type or rebinds madein_type1, so their
        /// SelectedIndexChanged handlers skip reloading the lists.
        /// </summary>
        private bool isBindings { get; set; }

        //큐텐 원사지 나누기
        private void LoadMadeIn(string madein, int number = 0)
        {
            // A null madein throws in Split, and the catch leaves every field unchanged.
            try
            {
                // Expects up to three "|"-separated parts. With fewer than three, the list is
                // padded with empty strings until it has four entries. For example, "국내|A" becomes
                // ["국내","A","",""], so indexes 0 to 2 are always readable.
                List<string> ValueList = madein.Split('|').ToList();
                if (ValueList.Count < 3)
                    for (int i = ValueList.Count; i < 4; i++)
                        ValueList.Add("");

                //대분류|중분류|소분류
                this.type = string.IsNullOrEmpty(ValueList[0]) ? "" : ValueList[0];
                this.type1 = string.IsNullOrEmpty(ValueList[1]) ? "" : ValueList[1];
                this.type2 = string.IsNullOrEmpty(ValueList[2]) ? "" : ValueList[2];

                switch (this.type)
                {
                    // For "국내" and "해外", both list loads start at once. They read type1 and type2
                    // when their threads run, so the saved big and detail values are selected once
                    // each list is filled.
                    case "국내":
                    case "해외":
                        isBindings = true; //false 일 때 SelectedIndexChanged 작동함
                        madein_type.Text = this.type;
                        isBindings = false;
                        SetMadeInBig();
                        SetMadeInDetail();
                        break;
                    // For "기타", the second part is free text. It goes into the origin field of the
                    // given row, and number 0 is treated as row 1.
                    case "기타":
                        isBindings = true; //false 일 때 SelectedIndexChanged 작동함
                        madein_type.Text = this.type;
                        isBindings = false;
                        switch (number)
                        {
                            case 0:
                            case 1:
                                originTitle_1.Text = this.type1;
                                break;
                            case 2:
                                originTitle_2.Text = this.type1;
                                break;
                            case 3:
                                originTitle_3.Text = this.type1;
                                break;
                        }
                        break;
                    // An unknown or empty group falls back to "기타" with an empty free-text field.
                    default:
                        isBindings = true; //false 일 때 SelectedIndexChanged 작동함
                        madein_type.Text = "기타";
                        isBindings = false;
                        originTitle_1.Text = "";
                        break;
                }
                // Runs after the group is set, so the combos or the free-text field match the
                // chosen group.
                SetMadeInVisible();
            }
            catch (Exception)
            {
            }
        }

        private void SetMadeInBig(bool thenDetail = false)
        {
            // The database query runs on a separate thread with Program.DefState apartment state,
            // one query on m at a time, as the detail query may run beside it.
            // It starts asynchronously, so callers return before the combo is filled; with
            // thenDetail the detail list is loaded for the big category chosen once it is filled.
            var thread = new Thread(() =>
            {
                try
                {
                    // With no group set there is nothing to filter by, so no query runs and the
                    // combo keeps its old items.
                    if (!string.IsNullOrEmpty(this.type))
                    {
                        string madein_big = "madein_big";
                        System.Data.DataSet dsBig;
                        // The group value is escaped with MySqlHelper.EscapeString before it goes
                        // into the SQL text.
                        lock (m) dsBig = m.GetDataSet(string.Format("select distinct({0}) from {1} where madeinType='{2}'", madein_big, AppData.TB_ShopMadein, MySqlHelper.EscapeString(this.type ?? "")), AppData.TB_ShopMadein);
                        this.InvokeAsync(ui =>
                        {
                            try
                            {
                                madein_type1.DisplayMember = madein_big;
                                madein_type1.ValueMember = madein_big;

                                // Rebinding changes the selection, and isBindings keeps
                                // madein_type1_SelectedIndexChanged from starting a detail load
                                // for a half-bound list.
                                isBindings = true; //false 일 때 SelectedIndexChanged 작동함
                                madein_type1.Items.Clear();
                                // A result with no table leaves the combo unbound rather than
                                // failing.
                                madein_type1.DataSource = dsBig.Tables.Count > 0 ? dsBig.Tables[0] : null;
                                isBindings = false;

                                if (!string.IsNullOrEmpty(this.type1))
                                {
                                    try
                                    {
                                        // If the saved big category cannot be selected, the catch
                                        // switches the origin to "기타" and shows madein_type's Tag
                                        // as the free text.
                                        madein_type1.SelectedValue = this.type1;
                                    }
                                    catch (Exception)
                                    {
                                        this.InvokeAsync(c =>
                                        {
                                            madein_type.Text = "기타";
                                            originTitle_1.Text = madein_type.Tag.ToString();
                                        });
                                    }
                                }
                                if (thenDetail)
                                {
                                    // With thenDetail, type1 takes whatever the combo now selects.
                                    // This may be a row chosen by the binding rather than a saved
                                    // value, and it decides which detail list loads.
                                    this.type1 = Convert.ToString(madein_type1.SelectedValue);
                                    SetMadeInDetail(); //소분류 가져오기
                                }
                            }
                            catch (Exception)
                            {
                                // Clears the flag in case an exception was thrown while isBindings
                                // was set, so later user changes still reload the lists.
                                isBindings = false;
                            }
                        });
                    }
                }
                catch (Exception)
                {
                }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// Loads the detail list for the current type and type1 on a separate thread, under the
        /// same lock on m, and selects type2 in madein_type2 if it is set.
        /// </summary>
        private void SetMadeInDetail()
        {
            var thread = new Thread(() =>
            {
                try
                {
                    // An empty type1, for example from a combo with no selection, means no query
                    // runs.
                    if (!string.IsNullOrEmpty(this.type1))
                    {
                        string madein_detail = "madein_detail";
                        System.Data.DataSet dsDetail;
                        lock (m) dsDetail = m.GetDataSet(string.Format("select distinct({0}) from {1} where madeinType='{2}' and madein_big='{3}'", madein_detail, AppData.TB_ShopMadein, MySqlHelper.EscapeString(this.type ?? ""), MySqlHelper.EscapeString(this.type1 ?? "")), AppData.TB_ShopMadein);
                        this.InvokeAsync(ui =>
                        {
                            try
                            {
                                madein_type2.DisplayMember = madein_detail;
                                madein_type2.ValueMember = madein_detail;

                                madein_type2.Items.Clear();
                                // A result with no table throws here, and the inner catch leaves
                                // madein_type2 unchanged.
                                madein_type2.DataSource = dsDetail.Tables[0];

                                if (!string.IsNullOrEmpty(this.type2))
                                {
                                    try
                                    {
                                        madein_type2.SelectedValue = this.type2;
                                    }
                                    catch (Exception)
                                    {
                                        // An unmatched saved detail value falls back to "기타" in
                                        // the same way as the big-category load does.
                                        this.InvokeAsync(c =>
                                        {
                                            madein_type.Text = "기타";
                                            originTitle_1.Text = madein_type.Tag.ToString();
                                        });
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        });
                    }
                }
                catch (Exception)
                {
                }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        private void madein_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMadeInVisible();
            // While isBindings is set, only the visibility is updated. A user change reloads the
            // big list and, once it is filled, the detail list for the new type.
            if (!isBindings)
            {
                // type1 is cleared so that a big category from the previous group is not
                // reselected for the new one.
                this.type = this.madein_type.Text;
                this.type1 = "";
                SetMadeInBig(true); //대분류 가져오기, 그 뒤 소분류 가져오기
            }
        }

        /// <summary>
        /// A user's choice of big category becomes type1 and reloads the detail list. An empty
        /// selection converts to "", so no query runs.
        /// </summary>
        private void madein_type1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isBindings)
            {
                this.type1 = Convert.ToString(madein_type1.SelectedValue);
                SetMadeInDetail(); //소분류 가져오기
            }
        }

        /// <summary>
        /// Shows the two category combos for "국内" or "해외", and the free-text origin field for any
        /// other group.
        /// </summary>
        private void SetMadeInVisible()
        {
            try
            {
                // The group text is read before the update is handed to InvokeAsync, so the
                // visibility follows the value at the time of the call.
                string type = madein_type.Text.ToString();
                this.InvokeAsync(c =>
                {
                    madein_type.Break = C1.Win.C1InputPanel.BreakType.None;
                    switch (type)
                    {
                        case "국내":
                        case "해외":
                            this.madein_type1.Visibility = Visibility.Visible;
                            this.madein_type2.Visibility = Visibility.Visible;
                            this.originTitle_1.Visibility = Visibility.Collapsed;
                            break;

                        default:
                            this.madein_type1.Visibility = Visibility.Collapsed;
                            this.madein_type2.Visibility = Visibility.Collapsed;
                            this.originTitle_1.Visibility = Visibility.Visible;
                            break;
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes every '1', '2' and '3' character from the string. For example, "prodTitle_2"
        /// becomes "prodTitle_". A null value throws in Replace, and that is rethrown as a plain
        /// Exception.
        /// </summary>
        private string valueNumberReplace(string value)
        {
            try
            {
                for (int i = 1; i <= 3; i++)
                {
                    value = value.Replace(i.ToString(), "");
                }
            }
            catch (Exception)
            {
                throw new Exception();
            }
            return value;
        }

        /// <summary>
        /// Shows the first collapsed row of the three. When all three are visible, a click does
        /// nothing.
        /// </summary>
        private void prodNameBtnPlusClick(object sender, EventArgs e)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (this.shopInfoInputPanel.Items["prodName_" + i].Visibility == Visibility.Collapsed)
                {
                    setQoo10ProdName(i, true);
                    break;
                }
            }
        }

        /// <summary>
        /// The minus button's Tag holds its row number. A Tag that cannot convert to a number
        /// throws in Convert.ToInt16.
        /// </summary>
        private void prodNameBtnMinusClick(object sender, EventArgs e)
        {
            C1.Win.C1InputPanel.InputButton btn = (C1.Win.C1InputPanel.InputButton)sender;
            setQoo10ProdName(Convert.ToInt16(btn.Tag), false);
        }

        /// <summary>
        /// Showing a row first replays the defaults for that row through sendToQoo10UI, which also
        /// reruns the origin, gift, model, sell-price and quantity handlers. Hiding a row empties
        /// its title before collapsing it, so a hidden row carries no text.
        /// </summary>
        private void setQoo10ProdName(int number, bool viewYN)
        {
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    this.sendToQoo10UI(number);
                    this.shopInfoInputPanel.Items["prodName_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["prodNameType_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["prodTitle_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["prodNameBtn_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["titleByteChk_" + number].Visibility = Visibility.Visible;
                }
                else
                {
                    this.shopInfoInputPanel.Items["prodTitle_" + number].Text = "";
                    this.shopInfoInputPanel.Items["prodNameType_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["prodName_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["prodTitle_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["prodNameBtn_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["titleByteChk_" + number].Visibility = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// Short-name rows follow the same first-collapsed-row rule as the product-name rows, but
        /// showing one fills no defaults.
        /// </summary>
        private void shortNameBtnPlusClick(object sender, EventArgs e)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (this.shopInfoInputPanel.Items["shortName_" + i].Visibility == Visibility.Collapsed)
                {
                    setQoo10ShortName(i, true);
                    break;
                }
            }
        }

        private void shortNameBtnMinusClick(object sender, EventArgs e)
        {
            C1.Win.C1InputPanel.InputButton btn = (C1.Win.C1InputPanel.InputButton)sender;
            setQoo10ShortName(Convert.ToInt16(btn.Tag), false);
        }

        /// <summary>
        /// Hiding clears shortTitle of that row and collapses its label, field, button and byte
        /// check.
        /// </summary>
        private void setQoo10ShortName(int number, bool viewYN)
        {
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    this.shopInfoInputPanel.Items["shortName_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["shortTitle_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["shortNameBtn_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["shortTitleByteChk_" + number].Visibility = Visibility.Visible;
                }
                else
                {
                    this.shopInfoInputPanel.Items["shortTitle_" + number].Text = "";
                    this.shopInfoInputPanel.Items["shortName_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["shortTitle_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["shortNameBtn_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["shortTitleByteChk_" + number].Visibility = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// Origin rows follow the same first-collapsed-row rule, and showing one fills no defaults.
        /// </summary>
        private void originNameBtnPlusClick(object sender, EventArgs e)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (this.shopInfoInputPanel.Items["originName_" + i].Visibility == Visibility.Collapsed)
                {
                    setQoo10OriginName(i, true);
                    break;
                }
            }
        }

        private void originNameBtnMinusClick(object sender, EventArgs e)
        {
            C1.Win.C1InputPanel.InputButton btn = (C1.Win.C1InputPanel.InputButton)sender;
            setQoo10OriginName(Convert.ToInt16(btn.Tag), false);
        }

        /// <summary>
        /// Hiding clears originTitle of that row before collapsing it, so a removed row keeps no
        /// origin text.
        /// </summary>
        private void setQoo10OriginName(int number, bool viewYN)
        {
            this.InvokeAsync(c =>
            {
                if (viewYN)
                {
                    this.shopInfoInputPanel.Items["originName_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["originTitle_" + number].Visibility = Visibility.Visible;
                    this.shopInfoInputPanel.Items["originBtn_" + number].Visibility = Visibility.Visible;
                }
                else
                {
                    this.shopInfoInputPanel.Items["originTitle_" + number].Text = "";
                    this.shopInfoInputPanel.Items["originName_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["originTitle_" + number].Visibility = Visibility.Collapsed;
                    this.shopInfoInputPanel.Items["originBtn_" + number].Visibility = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// Model rows follow the same first-collapsed-row rule, checked through the modelName
        /// items.
        /// </summary>
        private void modelBtnPlusClick(object sender, EventArgs e)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (this.shopInfoInputPanel.Items["modelName_" + i].Visibility == Visibility.Collapsed)
                {
                    setQoo10ModelName(i, true);
                    break;
                }
            }
        }

        /// <summary>
        /// The button's Tag holds the model row number to hide.
        /// </summary>
        private void modelBtnMinusClick(object sender, EventArgs e)
        {
            C1.Win.C1InputPanel.InputButton btn = (C1.Win.C1InputPanel.InputButton)sender;
            setQoo10ModelName(Convert.ToInt16(btn.Tag), false);
        }

        #endregion Class Methods
    }
}
