/*
 * Handles the product detail window's edit-time behavior. It unlocks the master code field behind
 * a confirmation, copies master values into the per-site grid, builds a list of change messages
 * and intercepts form closing to offer a save. GetChangedList walks each tab panel and compares
 * original with current state. Most comparisons sit in their own try, so one failing panel does
 * not stop the rest. The close handler uses the resulting count to decide whether to prompt. The
 * origin inputs form a three-level cascade: LoadMadeIn splits a pipe-joined value into the shared
 * fields type, type1 and type2, then SetMadeInBig and SetMadeInDetail fill the second and third
 * combos from the origin table. The isBindings flag keeps the selection handlers from re-running
 * that cascade while values are set in code.
 */
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1InputPanel;
using EMP.Common.Detail;
using EMP.Common.Excel;
using EMP.Ext;
using EMP.VelnoVel.Detail.Panels;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Yogesh.Extensions;

namespace EMP.Common
{
    public partial class TabProdDetailWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable, IGuideOpen
    {
        /// <summary>
        /// In edit mode, checking the box shows a warning and enables the code and master-code
        /// inputs only if the user confirms. Declining unchecks the box, which re-enters this
        /// handler through the unchecked branch. In insert mode the box works the other way round:
        /// checked disables both inputs and unchecked enables them.
        /// </summary>
        private void ProdCodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ProdCodeCheckBox.Checked && isInsertMode == false)
            {
                if (!AppData.DoConfirm("※ 관리상품코드(마스터코드) 수정 시 주의사항\r\n\r\n* 상품과 관련된 모든 관련 코드가 일괄 변경 됩니다. (상품자체, 이미지, 상세, 옵션, 추가구매 등)\r\n* 주문데이터에 매핑된 마스터코드는 일괄 변경되지 않습니다. (주문 데이터 내 과거 마스터코드 유지)\r\n* 현재 이 상품으로 작업관리에서 상품 관련 작업이 진행중일 경우는 변경되지 않습니다.\r\n* 각 사이트마다 제공하는 내부 관리코드가 있을 경우, 본 코드 변경으로 추후 문제가 발생할 가능성이 매우 높습니다.\r\n* 부득이한 경우가 아니라면, 관리상품코드 변경은 시스템에 많은 혼선을 줄 수 있으므로 자제하여 주십시오.\r\n\r\n모든 사항을 숙지하였으며, 그래도 변경하시겠습니까?"))
                {
                    code.Enabled = false;
                    // Unchecking here raises CheckedChanged again, which lands in the unchecked
                    // edit-mode branch and disables the inputs a second time.
                    ProdCodeCheckBox.Checked = false;
                    masterCodeChk.Enabled = false;
                }
                else
                {
                    code.Enabled = true;
                    masterCodeChk.Enabled = true;
                }
            }
            else if (ProdCodeCheckBox.Checked == false && isInsertMode == false)
            {
                code.Enabled = false;
                masterCodeChk.Enabled = false;
            }
            else if (isInsertMode)
            {
                code.Enabled = !ProdCodeCheckBox.Checked;
                masterCodeChk.Enabled = !ProdCodeCheckBox.Checked;
            }
        }

        /// <summary>
        /// Handler for the "apply to all" buttons. Users whose level is "거래처" skip the
        /// confirmation, while every other user must confirm first. Any exception from the copy is
        /// swallowed here.
        /// </summary>
        private void ClickAllBT(object sender, EventArgs e)
        {
            try
            {
                InputButton bt = (sender as InputButton);
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    SetSlaveData(bt);
                }
                else if (AppData.DoConfirm(String.Format("이 값을 하단의 사이트별 개별 정보에 일괄 적용 하시겠습니까?", bt.ErrorText)))
                {
                    SetSlaveData(bt);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetSlaveData(InputButton bt)
        {
            // The button name minus the "allbt_" prefix is the column key passed to SetAll. For
            // example, a button named "allbt_site_stock" copies stock.Value into every site's
            // "site_stock". Names not listed in the switch copy nothing.
            string type = bt.Name.Replace("allbt_", "");
            switch (type)
            {
                case "name3":
                    tabProdSlave1.SetAll(type, name.Text);
                    break;
                case "site_sprice":
                    tabProdSlave1.SetAll(type, sprice.Value);
                    break;
                case "site_stock":
                    tabProdSlave1.SetAll(type, stock.Value);
                    break;
                case "deliv2":
                    tabProdSlave1.SetAll(type, deliv.Text);
                    break;
                case "deliv_fee2":
                    tabProdSlave1.SetAll(type, deliv_fee.Value);
                    break;
                default:
                    break;
            }
            // Switches to tab index 0 after the copy whether or not a case matched.
            DetailTabs.SelectedIndex = 0;
        }

        private void NextProd1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so unsaved changes still lead to the save prompt in
            // TabProdDetailWindow_FormClosing.
            this.Close();
        }

        #region RibbonButton(NextProd1,NextProd2,Save,SaveNext1,SaveNext2, myOption, myCate)
        /// <summary>
        /// Collects one readable message per changed area by comparing each panel's current values
        /// with the values kept from load. An empty array means nothing changed. Message text comes
        /// from AppData.GetChangedMsg. Several checks test changed.Contains against the same
        /// message so that message is added at most once.
        /// </summary>
        private string[] GetChangedList()
        {
            List<string> changed = new List<string>();
            string chageCate = "";
            string imgTag = "";
            try
            {
                // These two tab-changing handlers are called with null arguments before any
                // comparison reads the editor content arrays or the notice-data arrays below.
                this.fckEditorControl1.tabContent_SelectedIndexChanging(null, null);
            }
            catch { }
            try
            {
                this.tabProdInfo1.tabSiilData_SelectedIndexChanging(null, null);
            }
            catch { }
            try
            {
                // Adds whatever messages AppData.GetChangedInputPanel returns for the main input
                // panel, using TableDefine.GetProdName as its name source.
                changed.AddRange(AppData.GetChangedInputPanel(c1InputPanel1, EMP.Ext.TableDefine.GetProdName, true));
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Controls tracked this way keep their loaded value in Tag, so comparing Text with
                // Tag is the change test.
                if (imgtag.Text != Convert.ToString(imgtag.Tag))
                {
                    imgTag = AppData.GetChangedMsg("상품 품질표시 TAG", imgtag.Tag, imgtag.Text, false);
                    if (!string.IsNullOrEmpty(imgTag))
                    {
                        changed.Add(imgTag);
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Tag holds the index selected at load. A null Tag becomes -1, so any selection
                // counts as a change and the old label is reported as empty.
                int embed = expr_month.Tag != null ? Convert.ToInt32(expr_month.Tag) : -1;
                if (expr_month.SelectedIndex != embed)
                {
                    string datecompare = AppData.GetChangedMsg("유효일자", embed >= 0 ? expr_month.Items[embed].Text : "", expr_month.Text, false);
                    if (!string.IsNullOrEmpty(datecompare))
                    {
                        changed.Add(datecompare);
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                List<string> tokens = new List<string>();
                // An empty first-level origin is treated as "기타", matching the default that
                // LoadMadeIn applies to unknown types.
                tokens.Add(string.IsNullOrEmpty(madein_type.Text) ? "기타" : madein_type.Text);
                try
                {
                    // Only visible sub-inputs contribute, which gives the string the same shape
                    // LoadMadeIn parses. For example, type, big and detail values give "국내|A|B",
                    // while the free-text case gives "기타|text".
                    if (madein_type1.SelectedValue != null && !string.IsNullOrEmpty(madein_type1.SelectedValue.ToString()) && madein_type1.Visibility == Visibility.Visible)
                    {
                        tokens.Add(madein_type1.SelectedValue.ToString());
                    }
                }
                catch { }
                try
                {
                    if (madein_type2.SelectedValue != null && !string.IsNullOrEmpty(madein_type2.SelectedValue.ToString()) && madein_type2.Visibility == Visibility.Visible)
                    {
                        tokens.Add(madein_type2.SelectedValue.ToString());
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(madein_text.Text) && madein_text.Visibility == Visibility.Visible)
                    {
                        tokens.Add(madein_text.Text);
                    }
                }
                catch { }
                string madein = string.Join("|", tokens.ToArray());
                // No message is produced when the loaded value in Tag is empty, so a product with
                // no stored origin never reports an origin change.
                if (!madein.Equals(madein_type.Tag.ToString()) && !string.IsNullOrEmpty(madein_type.Tag.ToString()))
                {
                    string madeincompare = AppData.GetChangedMsg("원산지", Convert.ToString(madein_type.Tag), madein, false);
                    if (!string.IsNullOrEmpty(madeincompare))
                    {
                        changed.Add(madeincompare);
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // For each option mode, compares the stored type from getOptType with the radio
                // that is now checked. Because of the else-if order, at most one message is added
                // per mode. A switch to NONE is not reported when the stored type is empty.
                foreach (TabOPTMode mode in Enum.GetValues(typeof(TabOPTMode)))
                {
                    string opt_type = tabProdOpt1.getOptType(mode);
                    if (tabProdOpt1.isChecked("NONE", mode) && opt_type != "NONE" && opt_type != "")
                    {
                        string optchangedmsg = AppData.GetChangedMsg("옵션타입", ProdProcess.GetOptTypeName(opt_type), ProdProcess.GetOptTypeName("NONE"), false);
                        if (!string.IsNullOrEmpty(optchangedmsg))
                        {
                            changed.Add(optchangedmsg);
                        }
                    }
                    else if (tabProdOpt1.isChecked("SELECT", mode) && opt_type != "SELECT")
                    {
                        string optchangedmsg = AppData.GetChangedMsg("옵션타입", ProdProcess.GetOptTypeName(opt_type), ProdProcess.GetOptTypeName("SELECT"), false);
                        if (!string.IsNullOrEmpty(optchangedmsg))
                        {
                            changed.Add(optchangedmsg);
                        }
                    }
                    else if (tabProdOpt1.isChecked("INPUT", mode) && opt_type != "INPUT")
                    {
                        string optchangedmsg = AppData.GetChangedMsg("옵션타입", ProdProcess.GetOptTypeName(opt_type), ProdProcess.GetOptTypeName("INPUT"), false);
                        if (!string.IsNullOrEmpty(optchangedmsg))
                        {
                            changed.Add(optchangedmsg);
                        }
                    }
                    else if (tabProdOpt1.isChecked("MIX", mode) && opt_type != "MIX")
                    {
                        string optchangedmsg = AppData.GetChangedMsg("옵션타입", ProdProcess.GetOptTypeName(opt_type), ProdProcess.GetOptTypeName("MIX"), false);
                        if (!string.IsNullOrEmpty(optchangedmsg))
                        {
                            changed.Add(optchangedmsg);
                        }
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // The image tab appends its own messages straight into the list.
                imgTab.GetChangeImage(changed);
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Category changes produce a single generic message with no detail of what
                // changed.
                if (tabProdCate1.HasChanges())
                {
                    chageCate = AppData.GetChangedMsg("카테고리");
                    changed.Add(chageCate);
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // GetChanges returns null when no site row changed. Otherwise its text is appended
                // under a per-site header.
                string slavechanges = tabProdSlave1.GetChanges();
                if (slavechanges != null)
                {
                    changed.Add(AppData.GetChangedMsg("-사이트별 상품정보-\r\n" + slavechanges));
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // One "no option" message is added per TabOPTMode whose NONE data differs.
                foreach (TabOPTMode t in Enum.GetValues(typeof(TabOPTMode)))
                {
                    if (tabProdOpt1.HasChanges("NONE", "", t))
                    {
                        changed.Add(AppData.GetChangedMsg(String.Format("옵션없음 정보({0})", t)));
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Select-type option grids are compared only when the mode's select type is "SS"
                // or "SM". The message labels "SS" as 독립형 and the other as 조합형. Option images are
                // checked under the same condition.
                foreach (TabOPTMode t in Enum.GetValues(typeof(TabOPTMode)))
                {
                    string opt = tabProdOpt1.opt_type_select(t);
                    if ((opt == "SS" || opt == "SM"))
                    {
                        if (tabProdOpt1.HasChanges("SELECT", opt, t))
                        {
                            changed.Add(AppData.GetChangedMsg(String.Format("선택형 - {0} 옵션정보({1})", (opt == "SS" ? "독립형" : "조합형"), t)));
                        }
                        if (tabProdOpt1.HasChanges("OPTIMAGE", opt, t))
                        {
                            changed.Add(AppData.GetChangedMsg(String.Format("옵션이미지({0})", t)));
                        }
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Input-type options are checked once per TabOPTMode, and the mode name goes into
                // the message.
                foreach (TabOPTMode t in Enum.GetValues(typeof(TabOPTMode)))
                {
                    if (tabProdOpt1.HasChanges("INPUT", "", t))
                    {
                        changed.Add(AppData.GetChangedMsg(String.Format("입력형 옵션정보({0})", t)));
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // The add-on purchase panel reports a change through its DataSet's HasChanges.
                if (tabProdOptPlus1.ds.HasChanges())
                {
                    changed.Add(AppData.GetChangedMsg("추가구매옵션 정보"));
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                if (tabProdCatalog1.HasChanges())
                {
                    changed.Add(AppData.GetChangedMsg("모델명매칭 정보"));
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // A change is reported when the certificate text differs from what SaveData now
                // returns, or when the use-certificate flag differs from b_use_cert(false).
                if (!tabProdPcertInfo1.certText.Equals(tabProdPcertInfo1.SaveData()) || !tabProdPcertInfo1.use_cert().Equals(tabProdPcertInfo1.b_use_cert(false)))
                {
                    changed.Add(AppData.GetChangedMsg("안전인증정보"));
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Five notice-data slots are compared. The Contains check ends the loop after the
                // first differing slot, so the message appears once.
                for (int i = 0; i < 5; i++)
                {
                    if (changed.Contains(AppData.GetChangedMsg("품목정보고시 정보")))
                    {
                        break;
                    }
                    else if (tabProdInfo1.siilDataOrg[i] != tabProdInfo1.siilData[i])
                    {
                        changed.Add(AppData.GetChangedMsg("품목정보고시 정보"));
                    }
                }
            }
            catch { }
            //기본상태와 수정된 영역의 차이가 있는 경우
            try
            {
                // Six editor contents are compared with line breaks removed and ends trimmed, so
                // those edits alone do not count. A current value equal to the literal "null" is
                // never counted as a change.
                for (int i = 0; i < 6; i++)
                {
                    if (changed.Contains(AppData.GetChangedMsg("상세설명 정보")))
                    {
                        break;
                    }
                    else if ((fckEditorControl1.contentOrg[i].Replace("\r", "").Replace("\n", "").Trim() != fckEditorControl1.content[i].Replace("\r", "").Replace("\n", "").Trim()) && !fckEditorControl1.content[i].Equals("null"))
                    {
                        changed.Add(AppData.GetChangedMsg("상세설명 정보"));
                    }
                }
                // Per-site detail contents are compared only when AppData.CheckEAS accepts
                // "m0020".
                if (AppData.CheckEAS("m0020"))
                {
                    foreach (var item in fckEditorControl1.contentSlave)
                    {
                        // Each key is split on '/' into a site code and a second part, which
                        // together label the message. Entries for site "B851" are skipped while
                        // B851 is set; in that case contentImgs is checked below instead.
                        string[] site = item.Key.Split('/');
                        if (site[0] == "B851" && B851)
                        {
                            continue;
                        }
                        for (int i = 0; i < item.Value.Length; i++)
                        {
                            if (changed.Contains(AppData.GetChangedMsg(String.Format("{0}_{1} 개별상세설명 정보", AppData.GetSiteName(site[0]), site[1]))))
                            {
                                break;
                            }
                            else if ((fckEditorControl1.contentSlaveOrg[item.Key][i].Replace("\r", "").Trim() != item.Value[i].Replace("\r", "").Trim()) && !item.Value[i].Equals("null"))
                            {
                                changed.Add(AppData.GetChangedMsg(String.Format("{0}_{1} 개별상세설명 정보", AppData.GetSiteName(site[0]), site[1])));
                            }
                        }
                    }
                }
                if (B851 && contentImgs != null)
                {
                    // Each image panel in contentImgs appends its own messages to the shared list.
                    contentImgs.ToList().ForEach(o => o.Value.GetChangeImage(changed));
                }
            }
            catch { }

            if (Qoo10shopDetail != null)
            {
                // Called with a true flag and the shared list, so that panel can add its messages.
                // It is not inside a try, so an exception here reaches the caller.
                Qoo10shopDetail.SaveData(pk, CurrentCode, true, changed);
            }
            try
            {
                if (tabProdOptPlusQoo10 != null)
                {
                    if (tabProdOptPlusQoo10.ds.HasChanges())
                    {
                        changed.Add(AppData.GetChangedMsg("추가구매옵션 정보"));
                    }
                }
            }
            catch { }

            return changed.ToArray();
        }

        /// <summary>
        /// Closing is blocked while the ribbon is disabled. The form closes without checks when the
        /// default tab is disabled or mustClosed is set. Otherwise the change list is built and, if
        /// it is non-empty and leadersProduct is false, a Yes/No/Cancel prompt decides.
        /// </summary>
        private void TabProdDetailWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.c1Ribbon1.Enabled)
            {
                e.Cancel = true;
                return;
            }
            if (!defaultProdTab.Enabled || mustClosed)
            {
                e.Cancel = false;
                return;
            }
            var changed = GetChangedList();
            // With an empty list, or when leadersProduct is true, no prompt appears and e.Cancel
            // keeps its incoming value.
            if (changed != null)
            {
                if (changed.Length > 0 && leadersProduct == false)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(string.Format("총 {0} 항목의 변경사항이 있습니다.\r\n변경 내용을 저장하시겠습니까?\r\n\r\n[예]     : 저장 후 닫기\r\n[아니오] : 저장하지 않고 닫기 (변경사항 무시)\r\n[취소]   : 창닫기 취소", changed.Length), "변경사항 발견", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Closing is cancelled here and SaveDo(true) takes over; whether the
                        // window closes afterwards is decided there.
                        e.Cancel = true;
                        SaveDo(true);
                    }
                    else if (result == DialogResult.No)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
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
        /// <summary>
        /// Set while origin combos are filled or set from code, so their SelectedIndexChanged
        /// handlers skip re-running the cascade.
        /// </summary>
        private bool isBindings { get; set; }

        /// <summary>
        /// Runs its body through InvokeAsync. The value is split on '|' and, when it has fewer than
        /// three parts, padded with empty strings to four, so indexes 0 to 2 exist. For example,
        /// "국내" becomes ["국내","","",""]. "국내" and "해외" fill levels two and three, "기타" puts the
        /// second token into the free-text box, and any other type is shown as "기타" with empty
        /// text.
        /// </summary>
        private void LoadMadeIn(string madein)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    //원산지 타입 필터
                    List<string> values = madein.Split('|').ToList();
                    if (values.Count < 3)
                    {
                        for (int i = values.Count; i < 4; i++)
                        {
                            values.Add("");
                        }
                    }
                    type = string.IsNullOrEmpty(values[0]) ? "" : values[0];
                    type1 = string.IsNullOrEmpty(values[1]) ? "" : values[1];
                    type2 = string.IsNullOrEmpty(values[2]) ? "" : values[2];
                    switch (type)
                    {
                        case "국내":
                            // isBindings wraps only the Text assignment, so the type handler still
                            // updates visibility but skips its own cascade, which is run
                            // explicitly on the next lines.
                            isBindings = true;
                            madein_type.Text = type;
                            isBindings = false;
                            SetMadeInBig();
                            SetMadeInDetail();
                            break;
                        case "해외":
                            isBindings = true;
                            madein_type.Text = type;
                            isBindings = false;
                            SetMadeInBig();
                            SetMadeInDetail();
                            break;
                        case "기타":
                            isBindings = true;
                            madein_type.Text = type;
                            isBindings = false;
                            madein_text.Text = type1;
                            break;
                        default:
                            isBindings = true;
                            madein_type.Text = "기타";
                            isBindings = false;
                            madein_text.Text = "";
                            break;
                    }
                    SetMadeInVisible();
                }
                catch { }
            });
        }

        /// <summary>
        /// Fills the second-level combo with distinct values for the current type, then selects
        /// type1. If that selection throws, the whole origin falls back to "기타" with the loaded Tag
        /// value as free text.
        /// </summary>
        private void SetMadeInBig()
        {
            //원산지 2Depth
            try
            {
                if (!string.IsNullOrEmpty(type))
                {
                    string column = "madein_big";
                    DataSet ds = m.GetDataSet(string.Format("select distinct({0}) from {1} where madeinType='{2}'", column, AppData.TB_ShopMadein, MySqlHelper.EscapeString(type ?? "")), AppData.TB_ShopMadein);
                    madein_type1.DisplayMember = column;
                    madein_type1.ValueMember = column;
                    // With isBindings set, selection events raised while clearing and rebinding
                    // are ignored by madein_type1_SelectedIndexChanged, so type1 keeps its value
                    // for the selection below.
                    isBindings = true;
                    madein_type1.Items.Clear();
                    madein_type1.DataSource = ds.Tables[0];
                    isBindings = false;
                    if (!string.IsNullOrEmpty(type1))
                    {
                        try
                        {
                            madein_type1.SelectedValue = type1;
                        }
                        catch (Exception)
                        {
                            madein_type.Text = "기타";
                            madein_text.Text = madein_type.Tag.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Third level: distinct detail values filtered by both type and type1. It uses the same
        /// fallback to "기타" as SetMadeInBig when type2 cannot be selected.
        /// </summary>
        private void SetMadeInDetail()
        {
            //원산지 3Depth
            try
            {
                if (!string.IsNullOrEmpty(type1))
                {
                    string column = "madein_detail";
                    DataSet ds = m.GetDataSet(string.Format("select distinct({0}) from {1} where madeinType='{2}' and madein_big='{3}'", column, AppData.TB_ShopMadein, MySqlHelper.EscapeString(type ?? ""), MySqlHelper.EscapeString(type1 ?? "")), AppData.TB_ShopMadein);
                    madein_type2.DisplayMember = column;
                    madein_type2.ValueMember = column;
                    madein_type2.Items.Clear();
                    madein_type2.DataSource = ds.Tables[0];
                    if (!string.IsNullOrEmpty(type2))
                    {
                        try
                        {
                            madein_type2.SelectedValue = type2;
                        }
                        catch (Exception)
                        {
                            madein_type.Text = "기타";
                            madein_text.Text = madein_type.Tag.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Visibility is always recomputed. On user changes the cascade re-runs: the new type
        /// refills level two, and whatever level two then selects becomes type1 for level three.
        /// </summary>
        private void madein_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMadeInVisible();
            if (!isBindings)
            {
                type = madein_type.Text;
                SetMadeInBig();
                type1 = Convert.ToString(madein_type1.SelectedValue);
                SetMadeInDetail();
            }
        }


        /// <summary>
        /// A user change at level two refills level three. During bound updates, type1 is left as
        /// set by the caller.
        /// </summary>
        private void madein_type1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isBindings)
            {
                type1 = Convert.ToString(madein_type1.SelectedValue);
                SetMadeInDetail();
            }
        }
        /// <summary>
        /// Shows both combos for "국내" and "해외" and the free-text box for any other type, running
        /// through InvokeAsync.
        /// </summary>
        private void SetMadeInVisible()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    madein_type.Break = BreakType.None;
                    switch (madein_type.Text)
                    {
                        case "국내":
                            madein_type1.Visibility = Visibility.Visible;
                            madein_type2.Visibility = Visibility.Visible;
                            madein_text.Visibility = Visibility.Collapsed;
                            break;
                        case "해외":
                            madein_type1.Visibility = Visibility.Visible;
                            madein_type2.Visibility = Visibility.Visible;
                            madein_text.Visibility = Visibility.Collapsed;
                            break;
                        default:
                            madein_type1.Visibility = Visibility.Collapsed;
                            madein_type2.Visibility = Visibility.Collapsed;
                            madein_text.Visibility = Visibility.Visible;
                            break;
                    }
                }
                catch { }
            });
        }


        private void myCateAdd_Click(object sender, EventArgs e)
        {
            // SelCode is passed to the preview as the callback that returns the chosen code and
            // name.
            using (TabProdMyCatePreview frmPreview = new TabProdMyCatePreview(SelCode))
            {
                frmPreview.StartPosition = FormStartPosition.CenterParent;
                frmPreview.ShowDialog(this);
            }
        }
        /// <summary>
        /// The code is kept in tidNm.Tag while the name is shown as its text.
        /// </summary>
        public void SelCode(string tcode, string tname)
        {
            tidNm.Tag = tcode;
            tidNm.Text = tname;
        }

        /// <summary>
        /// Binds the customer combo to the user's customer list. A "거래처"-level user creating a
        /// product is forced to their own user ID. The selection is applied through InvokeAsync,
        /// and if setting it throws, the text is cleared.
        /// </summary>
        private void SetCustomer(string Customer)
        {

            try
            {
                customer.DataSource = CommonData.AppUtils.getCustomerData(AppData.User.CustomerData);
                customer.DisplayMember = "cName";
                customer.ValueMember = "cCode";
                //거래서 생성시 cCode를 강제지정
                if (AppData.User.AMPUserLevel == "거래처" && isInsertMode == true)
                {
                    Customer = AppData.User.UserID;
                }
                if (!string.IsNullOrEmpty(Customer))
                {
                    this.InvokeAsync(c =>
                    {
                        try
                        {
                            customer.SelectedValue = Customer;
                        }
                        catch (Exception)
                        {
                            customer.Text = "";
                        }
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// Index 0 is the direct-input row, so the date field is shown beside it. Any month choice
        /// hides the date, breaks the column and fixes the width at 150.
        /// </summary>
        private void expr_month_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (expr_month.SelectedIndex == 0)
            {
                expr_month.Break = BreakType.None;
                expr_month.Width = -1;
                expr_date.Visibility = Visibility.Visible;
            }
            else
            {
                expr_month.Break = BreakType.Column;
                expr_month.Width = 150;
                expr_date.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Row 0 with code "0" is direct input, and rows 1 to 50 are month counts from manufacture.
        /// The index of each row therefore equals its eCode, and GetChangedList uses the stored
        /// index to read the old label.
        /// </summary>
        private void SetExprMonthCombobox()
        {
            using (System.Data.DataTable dt = new System.Data.DataTable())
            {
                dt.Columns.Add("eCode", typeof(string));
                dt.Columns.Add("eName", typeof(string));
                dt.BeginLoadData();
                dt.Rows.Add("0", "직접입력");
                for (int i = 1; i <= 50; i++)
                {
                    dt.Rows.Add(i.ToString(), string.Format("제조일로부터{0}개월", i));
                }
                dt.EndLoadData();
                expr_month.ValueMember = "eCode";
                expr_month.DisplayMember = "eName";
                expr_month.DataSource = dt;
            }
        }

        /// <summary>
        /// Opens the Excel export form for this one product. Both scope labels show a count of 1,
        /// the selected-rows option is preselected, two extra checkboxes are hidden and the form is
        /// made 70 pixels shorter.
        /// </summary>
        private void optExcelDownBt_Click(object sender, EventArgs e)
        {
            using (TabProdExcelForm frm = new TabProdExcelForm(this))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.SizeGripStyle = SizeGripStyle.Hide;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.RDSel1.Text = string.Format("선택한자료 ({0})건", 1);
                frm.RDSel2.Text = string.Format("전체자료 ({0})건", 1);
                frm.RDSel1.Checked = true;
                frm.etc3CheckBox.Visible = false;
                frm.etc2CheckBox.Visible = false;
                frm.Size = new System.Drawing.Size(frm.Size.Width, frm.Size.Height - 70);
                frm.ShowDialog(this);
            }
        }

        private void optExcelUploadBt_Click(object sender, EventArgs e)
        {
            using (TabProdExcelOptForm frm = new TabProdExcelOptForm(this))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // After a confirmed upload, the option type is re-read from the shop table for
                // CurrentCode, and the first returned row is passed to LoadOptData to reload the
                // options.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string sql = string.Format("select opt_type from {0} where code='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(CurrentCode ?? ""));
                    DataRow row = m.GetDataSet(sql, AppData.TB_Shop).Tables[0].Rows[0];
                    LoadOptData(row, null);
                }
            }
        }

        /// <summary>
        /// Key-event adapter that forwards to the CheckStringByte overload taking only the sender.
        /// </summary>
        private void CheckStringByte(object sender, KeyEventArgs e)
        {
            CheckStringByte(sender);
        }
    }
}
