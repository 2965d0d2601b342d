/*
 * Event handlers for the configuration dialog. Most handlers edit AppData.ConfigRow, the in-memory
 * config row. FormClosing reloads that row from storage unless the dialog closes with OK, so edits
 * are kept only on OK. Barcode scanner registration takes two steps: button4_Click turns scan mode
 * on, WndProc passes each window message to id, and m_KeyPressed records the first device that
 * sends Enter. Slow work (the mall table, the API service switch, the external image hosting list)
 * runs on worker threads. Those threads update controls through InvokeAsync. The API service
 * switch saves its result at once, whatever the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using System.Data;
using EMP.Dialog;
using Newtonsoft.Json;
using EMP.ext.kr.co.fenralix.amp;
using EMPLicense;
using MySql.Data.MySqlClient;
using C1.Win.C1FlexGrid;
using System.Data.SqlTypes;
using System.Web;
using System.Runtime.Remoting.Lifetime;
using CommonData;
using System.ServiceModel;
using System.Net.Json;
using EMP.Common;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace EMP
{
    internal partial class ConfigForm : Form, IGuideOpen
    {
        private void ConfigForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.Shift && e.KeyCode == Keys.I)
                {

                    if (!AppData.DoConfirm("환경설정을 초기화 하시겠습니까?\r\n\r\n* 설정하신 모든 환경설정값이 초기값으로 돌아갑니다.\r\n* 초기화 후 원래대로 되돌릴수 없습니다.\r\n"))
                    {
                        return;
                    }
                    // The reset only stores an empty value under the "xml_data" key; no other
                    // stored setting is touched here.
                    AppData.SaveConfigData("xml_data", "");
                    this.DialogResult = DialogResult.Retry;
                    this.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Does not close the dialog; it only discards edits. FormClosing also calls it, with null
        /// arguments, for every close that is not OK.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            RefreshConfigData();
        }

        /// <summary>
        /// Reloads the config dataset through m and points ConfigRow at its first row, so any
        /// unsaved edits to the old row are dropped. If the table has no rows, Rows[0] throws, the
        /// empty catch swallows it, and ConfigRow keeps its old value.
        /// </summary>
        private void RefreshConfigData()
        {
            try
            {
                AppData.GetConfigDataSet(m);
                AppData.ConfigRow = (EMP.Common.AMPDataSet.ConfigDataRow)AppData.AMPDataSet1.ConfigData.Rows[0];

                // Runs only when EditIdPwFlag is set; it assigns Malls to its own current value.
                if (EditIdPwFlag)
                {
                    AppData.User.Malls = AppData.User.Malls;
                }
            }
            catch { }
        }

        private void linkUserManager_LinkClicked(object sender, EventArgs e)
        {
            AppData.OpenWebInn("ADMINUSERS");
        }

        /// <summary>
        /// Turns scan mode on: a Tag of true is the flag that m_KeyPressed checks before it accepts
        /// a device name.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            button4.Text = "스캔중..";
            button4.Tag = true;
        }

        /// <summary>
        /// Each message goes first to id, when id is set, and then to the base handler, so the form
        /// still gets its normal message handling. Any exception, including one from base.WndProc,
        /// is swallowed.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            try
            {
                if (id != null)
                    id.ProcessMessage(message);
                base.WndProc(ref message);
            }
            catch { }
        }


        /// <summary>
        /// Registers a barcode scanner while scan mode is on. If Tag does not hold a bool, the cast
        /// throws and the empty catch drops the keystroke.
        /// </summary>
        private void m_KeyPressed(object sender, InputDevice.KeyControlEventArgs e)
        {
            try
            {
                if ((bool)button4.Tag)
                {
                    // A scan counts only on the Enter key (code 13) from a device that reports a
                    // name; other keys leave scan mode on.
                    if (e.Keyboard.key == 13 && !String.IsNullOrEmpty(e.Keyboard.deviceName))
                    {
                        // This only changes the in-memory config row; it is saved when the dialog
                        // is confirmed with OK and rolled back by RefreshConfigData otherwise.
                        AppData.ConfigRow.BarcodeScannerDeviceName = e.Keyboard.deviceName;
                        // Scan mode is turned off first, so later Enter presses from other devices
                        // cannot replace the device just registered.
                        button4.Tag = false;
                        button4.Text = "스캔시작";
                        SetBarcodeScannerText();
                        MessageBox.Show(String.Format("다음의 기기가 성공적으로 바코드스캐너로 등록 되었습니다.\r\n\r\n{0}\r\n\r\n환경설정의 [확인] 버튼을 누르시면 저장됩니다.", AppData.ConfigRow.BarcodeScannerDeviceName), "바코드 등록 성공", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        // Focus goes back to the tab control after the message box closes.
                        tabControl1.Focus();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With no device registered, the label shows a black prompt; otherwise it shows the device
        /// name in blue.
        /// </summary>
        private void SetBarcodeScannerText()
        {
            if (String.IsNullOrEmpty(AppData.ConfigRow.BarcodeScannerDeviceName))
            {
                BarcodeScannerDeviceNameLabel.Text = "현재 등록된 기기가 없습니다. 아래의 방법을 참조하여 등록하십시오.";
                BarcodeScannerDeviceNameLabel.ForeColor = Color.Black;
                return;
            }
            BarcodeScannerDeviceNameLabel.Text = AppData.ConfigRow.BarcodeScannerDeviceName;
            BarcodeScannerDeviceNameLabel.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Reloads the mall table and the site tab on a worker thread. SetApartmentState must be
        /// called before Start, because the apartment state cannot be changed once the thread is
        /// running.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            System.Threading.Thread t1 = new System.Threading.Thread(
              new System.Threading.ThreadStart(() =>
              {
                  try
                  {
                      AppData.GetMallTable();
                      RefreshSiteTab(true);
                  }
                  catch { }
              }));
            t1.SetApartmentState(Program.DefState);
            t1.Start();
        }

        /// <summary>
        /// Runs for every way of closing. It first runs the DoIt callback if one is set, then shows
        /// the pre-work notice at most once per notice key, and last rolls back settings on any
        /// result other than OK.
        /// </summary>
        private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.DoIt != null)
                    DoIt();

                #region 작업전 주의사항 안내
                if (this.EditNoticeFlag.Trim() != "")
                {
                    // The acknowledgement key is member-user-sdate-flag. For example, member "A",
                    // user "B", sdate "S" and flag "F" give "A-B-S-F".
                    string tempseq = String.Format("{0}-{1}-{2}-{3}",
                        AppData.User.MemberID,
                        AppData.User.UserID,
                        AppData.User.NoticeBeforeWorking[this.EditNoticeFlag]["sdate"],
                        this.EditNoticeFlag
                        );
                    List<string> tempseqs = new List<string>();
                    List<string> chkseqs = EMPLicense.INI.ReadStringsIni("WNchk");
                    // If this exact key is already stored, nothing is shown. Otherwise every
                    // stored key whose last '-' segment equals the flag is removed, so only the
                    // newest sdate per notice is kept. For example, "A-B-S1-F|A-B-S1-G" plus the
                    // new "A-B-S2-F" is saved as "A-B-S1-G|A-B-S2-F".
                    if (!chkseqs.Contains(tempseq))
                    {
                        foreach (string id in chkseqs)
                        {
                            if (id.Split('-').Last() != this.EditNoticeFlag)
                                tempseqs.Add(id);
                        }
                        tempseqs.Add(tempseq);
                        EMPLicense.INI.WriteIni("WNchk", String.Join("|", tempseqs.ToArray()));
                        chkseqs = null;
                        tempseqs = null;

                        AppData.DoConfirmOnlyOK("추가하신 사이트의 <font color=red>작업 전 주의사항 내용</font>이 존재합니다. <br><br>해당 사이트 작업 전 필수 로 확인하시기 바랍니다.", "작업전 주의사항 안내", "WorkNotice20160825", true);

                        // Program_chk becomes false when any open form has the same Name as the
                        // newly built notice form; only then is the new form left unshown.
                        bool Program_chk = true;
                        this.InvokeAsync(c =>
                        {
                            EMP.BeforeWorkNoticeForm p = new BeforeWorkNoticeForm(this.EditNoticeFlag);

                            foreach (Form fm in Application.OpenForms)
                            {
                                if (fm.Name == p.Name)
                                {
                                    Program_chk = false;
                                }
                            }

                            if (Program_chk)
                            {
                                p.StartPosition = FormStartPosition.CenterScreen;
                                // The new notice form is shown without blocking, with Program.mf
                                // as its owner, centred on the screen.
                                p.Owner = Program.mf;
                                p.Show();
                            }
                            else
                            {
                                p.Activate();
                            }
                        });
                    }
                }
                #endregion

                // Cancel, the window close box and both reset paths (Retry) all end up here and
                // reload the stored config row.
                if (this.DialogResult != DialogResult.OK)
                {
                    Cancel_Click(null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets guide_open, the flag that button1_Click checks and clears. Setting it back to true
        /// lets the guide be opened again.
        /// </summary>
        public void SetRollBackGuideOpen(bool Opened)
        {
            this.guide_open = Opened;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                EMP.Dialog.IeBoard ieBoard = new EMP.Dialog.IeBoard();

                // guide_open works as a one-shot latch: opening the guide clears it, so later
                // clicks do nothing until SetRollBackGuideOpen(true) is called.
                if (this.guide_open)
                {
                    ieBoard.title        = "환경설정 가이드";
                    ieBoard.urlStr       = Program.a.buHome + "/help/guide_008.html";
                    ieBoard.Width        = 920;
                    ieBoard.Height       = 750;
                    ieBoard.parent       = this;
                    this.guide_open      = false;
                    ieBoard.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Stops the tab from changing when a paid-feature check fails; setting e.Cancel keeps the
        /// current tab selected. Tabs with any other caption are never blocked.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // In the designer the feature checks are skipped.
            if (DesignMode)
                return;

            try
            {
                switch (e.TabPage.Text)
                {
                    case "바코드등록":
                        if (!AppData.CheckEASAndPay("m0009"))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "상품관리":
                        if (!AppData.CheckVersionAndPay(2, "상품관리"))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "외부이미지호스팅":
                        // Access is given if either m0027 or m0028 is already active. Only when
                        // both are inactive does the check fall through to
                        // CheckEASAndPay("m0027").
                        if (!AppData.CheckEAS("m0027") && !AppData.CheckEAS("m0028") && !AppData.CheckEASAndPay("m0027"))
                        {
                            e.Cancel = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch { }
        }

        private void viewSiteList_Click(object sender, EventArgs e)
        {
            new WatiN.Core.IE(Program.a.buWebSite+"/support.html", true);
        }

        /// <summary>
        /// Asks Program.mf to show its "home" tab with page "3-2" when ProgramVersion is "EMP A"
        /// and "10" otherwise, then closes this dialog without setting a result.
        /// </summary>
        private void siteIdAdd_Click(object sender, EventArgs e)
        {
            Program.mf.ShowTab("home", null, null);
            Program.mf.tabHome2.ChangeHomeWeb(AppData.User.ProgramVersion == "EMP A" ? "3-2" : "10", "&snumber=m0001");
            this.Close();
        }

        /// <summary>
        /// One handler serves both backup-count checkboxes and picks the field by the sender's
        /// Name. Unchecking a box disables its field and puts back the default text, 100000 for
        /// orders and 2000000 for CS. Any other sender name does nothing.
        /// </summary>
        private void UseDBBakCnt_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            switch (cb.Name)
            {

                case "UseDBBakOrderCnt":
                    DBBakOrderCnt.Enabled = cb.Checked;
                    if (!cb.Checked)
                    {
                        DBBakOrderCnt.Text = "100000";
                    }
                    break;
                case "UseDBBakCSCnt":
                    DBBakCSCnt.Enabled = cb.Checked;
                    if (!cb.Checked)
                    {
                        DBBakCSCnt.Text = "2000000";
                    }
                    break;
            }
        }

        private void UseAutoDBBak_CheckedChanged(object sender, EventArgs e)
        {
            // The auto-backup options group is shown only while auto backup is checked.
            this.groupBox16.Visible = this.UseAutoDBBak.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The password is shown in plain text while checkBox1 is checked.
            DBBakPass.UseSystemPasswordChar = !checkBox1.Checked;
        }

        /// <summary>
        /// The text box keeps the path with forward slashes. It is turned into backslashes for the
        /// dialog and back after it, so "C:/bak" becomes "C:\bak" and then "C:/bak" again.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = DBBakFilePath.Text.Replace("/", "\\");
            try
            {
                // The folder is created before the dialog opens. If creation fails, for example on
                // an empty or invalid path, the error is ignored and the dialog still opens.
                if (!Directory.Exists(folderBrowserDialog1.SelectedPath))
                {
                    Directory.CreateDirectory(folderBrowserDialog1.SelectedPath);
                }
            }
            catch
            { }
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                DBBakFilePath.Text = folderBrowserDialog1.SelectedPath.Replace("\\", "/");
            }
        }

        /// <summary>
        /// Warns by matching text, not by index. A choice without "쇼핑몰+판매자ID" gets the first
        /// warning whether or not it has "날짜". A choice that has it but lacks "날짜" gets the second
        /// warning. A choice with both gets no warning.
        /// </summary>
        private void OrderGroupKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!OrderGroupKey.Text.Contains("쇼핑몰+판매자ID"))
            {
                MessageBox.Show("선택하신 항목은 묶음 기준 중 [날짜, 쇼핑몰, 판매자ID] 옵션이 제외된 항목으로,\r\n쇼핑몰이 달라도, 판매자 ID가 달라도, 또 같은 날짜가 아니어도 모두 묶음 적용 될 수 있사오니\r\n각별히 주의하여 주시기 바랍니다.", "[날짜+쇼핑몰+판매자ID] 없음 주의", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (!OrderGroupKey.Text.Contains("날짜"))
            {
                MessageBox.Show("선택하신 항목은 묶음 기준 중 [날짜] 옵션이 제외된 항목으로,\r\n같은 날짜에 주문하지 않은 고객도 기존의 미처리된 오래된 주문과 묶음 적용 될 수 있사오니\r\n각별히 주의하여 주시기 바랍니다.", "[날짜] 없음 주의", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }




        /// <summary>
        /// Unticks the box again when the m0008 check fails.
        /// </summary>
        private void checkBox14_Click(object sender, EventArgs e)
        {
            if (checkBox14.Checked)
            {
                if (!AppData.CheckEASAndPay("m0008"))
                {
                    checkBox14.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs the same m0008 check from the keyboard, reading Checked as it stands when the key
        /// goes down.
        /// </summary>
        private void checkBox14_KeyDown(object sender, KeyEventArgs e)
        {
            if (checkBox14.Checked)
            {
                if (!AppData.CheckEASAndPay("m0008"))
                {
                    checkBox14.Checked = false;
                }
            }
        }

        /// <summary>
        /// The link's Tag holds the help article number. A null Tag shows a "being prepared"
        /// message. A sender that is not a LinkLabel makes ll null, and the exception is swallowed.
        /// </summary>
        private void FAQLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                LinkLabel ll = sender as LinkLabel;
                if (ll.Tag == null)
                {
                    MessageBox.Show("안내 사항을 준비중 입니다.");
                    return;
                }

                string no = Convert.ToString(ll.Tag);
                AppData.OpenWeb(String.Format("{0}/help_preview.html?solution=EMP&no={1}", Program.a.buHelpWeb, no));
            }
            catch { }
        }

        /// <summary>
        /// Starts or stops the local API service, depending on AppData.CheckWCF. Only Yes goes on;
        /// No and Cancel both reach the default branch and return.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            switch(MessageBox.Show("API 연동 서비스를 시작/종료할때는 환경설정창의 [확인]/[취소]와 무관하게 저장하게 됩니다.\r\n진행하시겠습니까?", "저장확인", MessageBoxButtons.YesNoCancel))
            {
                default: return;
                case DialogResult.Yes:
                    break;
            }

            WCFStart.Enabled = false;

            System.Threading.Thread t1 = new System.Threading.Thread(
              new System.Threading.ThreadStart(() =>
              {
                  try
                  {
                      if (!AppData.CheckWCF())
                      {
                          // Starting fetches the WSDL through GetLAPI and uses the user's GUID as
                          // the auth key. SetLAPI is then sent that same GUID, and only after that
                          // is the service started and useWCF set.
                          AppData.ConfigRow.WCF_WSDL = AppData.AmpWeb.GetLAPI(AppData.User.AMPKey, AppData.User.MemberID, AppData.User.ProgramCode, AppData.User.GUID);
                          AppData.ConfigRow.WCF_AUTHKEY = AppData.User.GUID;

                          AppData.AmpWeb.SetLAPI(AppData.User.AMPKey, AppData.User.MemberID, AppData.User.ProgramCode, AppData.User.GUID, AppData.ConfigRow.WCF_AUTHKEY);

                          AppData.StartLAPI();
                          AppData.ConfigRow.useWCF = true;

                          CheckWCFStatus();
                      }
                      else
                      {
                          AppData.StopLAPI();
                          AppData.ConfigRow.useWCF = false;
                          CheckWCFStatus();
                      }
                      // SaveConfigAll runs on the UI thread after the worker has changed useWCF,
                      // so the new state is saved right away, whatever the dialog later returns.
                      this.InvokeAsync(c => { this.SaveConfigAll(); });
                  }
                  catch { }
              }));
            t1.SetApartmentState(Program.DefState);
            t1.Start();

            // The re-enable runs right after the thread starts, not after it ends; the save runs
            // on the UI thread once the worker has set the new useWCF or WSDL values.
            WCFStart.Enabled = true;
        }

        /// <summary>
        /// Updates the service controls through InvokeAsync, because button3_Click calls it from a
        /// worker thread. When the service is not running, only the button and status label are
        /// reset; the WSDL and auth key boxes keep their old text.
        /// </summary>
        private void CheckWCFStatus()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    if (!AppData.CheckWCF())
                    {
                        WCFStart.Text = "시작";
                        WCFStatusLabel.Text = "-";
                        WCFStatusLabel.ForeColor = Color.Gray;
                    }
                    else
                    {
                        // In server mode a running service cannot be stopped from here, because
                        // the button is disabled.
                        if(Program.serverMode)
                        {
                            WCFStart.Enabled = false;
                        }
                        WCFStart.Text = "중지";
                        WCFStatusLabel.Text = String.Format("서비스가 시작되었습니다. 하단의 전용 WSDL({0})과 인증키({1})를 이용하여 귀사의 프로그래밍 언어에서 SOAP API로 통신하십시오.", AppData.ConfigRow.WCF_WSDL, AppData.ConfigRow.WCF_AUTHKEY);
                        WCFStatusLabel.ForeColor = Color.Blue;
                        WCFWSDL.Text = AppData.ConfigRow.WCF_WSDL;
                        WCFAuthkey.Text = AppData.ConfigRow.WCF_AUTHKEY;
                    }
                }
                catch { }
            });
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Copies the shown WSDL text and repeats it in the confirmation box; there is no try
            // block here.
            Clipboard.SetText(this.WCFWSDL.Text);
            MessageBox.Show(String.Format("{0}\r\n내용이 클립보드에 복사되었습니다.", WCFWSDL.Text), "클립보드 복사완료");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Copies the auth key the same way as the WSDL copy button.
            Clipboard.SetText(this.WCFAuthkey.Text);
            MessageBox.Show(String.Format("{0}\r\n내용이 클립보드에 복사되었습니다.", WCFAuthkey.Text), "클립보드 복사완료");
        }




        /// <summary>
        /// Opens the site ID order editor as a modal dialog. sendEditFlag is connected before
        /// ShowDialog so that edits made inside reach SetEditFlag. The site list and grid are
        /// rebuilt after any dialog result.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                using (ConfigFormIDSeq cIDs = new ConfigFormIDSeq())
                {
                    cIDs.sendEditFlag += new ConfigFormIDSeq.sendEditFlagDelegate(SetEditFlag);
                    cIDs.ShowDialog(this);

                    setUserSite(true);
                    setUserSiteGrid();
                }
            }
            catch { }
        }

        /// <summary>
        /// Each usingMalls entry has the form "code|id", and it is matched against Malls by Code
        /// and ID. "X1|seller" becomes code "X1" and id "seller". The grid keeps usingMalls order.
        /// An entry with no '|' or no match makes Split or First throw, and the catch then skips
        /// the grid refresh altogether.
        /// </summary>
        private void setUserSiteGrid()
        {
            try
            {
                string code, id;
                List<DMall> temp = new List<DMall>();

                AppData.User.usingMalls.ForEach(site =>
                {
                    code = site.Split('|')[0];
                    id = site.Split('|')[1];
                    temp.Add(AppData.User.Malls.Where(o => o.Code.Equals(code) && o.ID.Equals(id)).First());
                });

                this.site_grid1.RefreshGrid(temp);
            }
            catch { }

        }

        /// <summary>
        /// Cells of the service_mode column are drawn with empty text; the underlying value is left
        /// as it is.
        /// </summary>
        private void site_grid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if((sender as C1FlexGrid).Cols[e.Col].Name.Equals("service_mode"))
            {
                e.Text = "";
            }
        }




        /// <summary>
        /// Sets up the hosting grid with "number" as its key column and connects a double-click on
        /// a row to OpenDetailIHTEX, then starts the first load.
        /// </summary>
        public void InitIHTEXTab()
        {
            try
            {
                ihtex_grid.InitGrid("IHTEXGrid", "number", false);
                ihtex_grid.SelectionMode = SelectionModeEnum.Row;
                ihtex_grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
                ihtex_grid.OpenDetailDBClickFunc = this.OpenDetailIHTEX;

                this.RefreshIHTEXTab(true);
            }
            catch { }
        }

        public void RefreshIHTEXTab(bool reGrid)
        {
            // Without m0027 or m0028 nothing is loaded and the label keeps its old text.
            if (AppData.CheckEAS("m0027") || AppData.CheckEAS("m0028"))
            {
                System.Threading.Thread t1 = new System.Threading.Thread(
              new System.Threading.ThreadStart(() =>
              {
                  try
                  {
                      AppData.GetIHTEXList();
                      if (reGrid)
                          ihtex_grid.RefreshGrid(AppData.User.IHTEXes);
                      this.InvokeAsync(c =>
                      {
                          try
                          {
                              // The label reads the plan from m0027 and otherwise shows the
                              // 10-account type. For example, with only m0028 active and 3 rows it
                              // reads "파워형 버전 / 총 10개중 3개 사용중".
                              this.IHTLabel.Text = String.Format("{0} 버전 / 총 {1}개중 {2}개 사용중",
                                  (AppData.CheckEAS("m0027") ? "일반형" : "파워형"),
                                  (AppData.CheckEAS("m0027") ? "1" : "10"),
                                  AppData.User.IHTEXes.Rows.Count.ToString()
                              );
                          }
                          catch { }
                      });
                  }
                  catch { }
              }));


                t1.SetApartmentState(Program.DefState);
                t1.Start();
            }
        }

        /// <summary>
        /// Opens the detail editor as a modal dialog for the given number; button14 passes "0". The
        /// list is reloaded after the editor closes. A pk that is not numeric throws from
        /// Convert.ToInt32 before any form opens. Otherwise it returns true.
        /// </summary>
        public bool OpenDetailIHTEX(string pk)
        {
            using (IHTEXFormDetail f = new IHTEXFormDetail(Convert.ToInt32(pk), this))
            {
                f.ShowDialog(this);
                this.RefreshIHTEXTab(true);
            }

            return true;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            this.OpenDetailIHTEX("0");
        }

        /// <summary>
        /// With no current row, the lookup throws and the empty catch ignores the click.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                string pk = Convert.ToString(ihtex_grid.GetCurrentRow()["number"]);
                this.OpenDetailIHTEX(pk);
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected hosting account on the server and then reloads the list. Errors
        /// from the service call are shown in a message box. Earlier errors, such as no selection
        /// or no matching row, are dropped silently.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.DoConfirm("선택하신 외부이미지호스팅 계정을 삭제하시겠습니까?\r\n\r\n*주의) \r\n 더 이상 관리하지 않는 경우에만 삭제하십시오."))
                {
                    return;
                }

                int pk = Convert.ToInt32(ihtex_grid.GetCurrentRow()["number"]);
                // First throws when no row in IHTEXes has this number, and the outer catch handles
                // it.
                DataRow dr = AppData.User.IHTEXes.AsEnumerable().Where(o => Convert.ToInt32(o["number"]) == pk).First();

                try
                {
                    using (EMP.ext.kr.co.fenralix.amp.EXTServiceService b = new EMP.ext.kr.co.fenralix.amp.EXTServiceService())
                    {
                        // The service client shares AmpWeb's cookie container, so the delete
                        // request carries the same cookies as AmpWeb.
                        b.CookieContainer = AppData.AmpWeb.CookieContainer;
                        // Sends action "del" with ProgramCode, UserID and the row name joined by
                        // "|^|^|". The plan code is m0028 when that is active and m0027 otherwise.
                        b.EditIHTAcc(AppData.User.AMPKey, "del", AppData.User.ProgramCode + "|^|^|" + AppData.User.UserID + "|^|^|" + dr["name"].ToString(), Convert.ToString(dr["lcode"]), Convert.ToString(dr["id"]), "", "", dr["myname"].ToString(), pk, "", AppData.CheckEAS("m0028") ? "m0028" : "m0027");
                    }
                    this.RefreshIHTEXTab(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch { }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            this.RefreshIHTEXTab(true);
        }

        private void linkLabel31_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("\r\n- 일반형\r\n\r\n외부이미지호스팅 계정 1개 관리 가능 (Light버전 월 1만원, Pro/Premium 무료)\r\n\r\n\r\n- 파워형\r\n\r\n외부이미지호스팅 계정 5개 관리 가능 (Light버전 월 2만원, Pro/Premium 월 1만원)\r\n\r\n\r\n* 5개 이상의 계정을 관리하실 때는 1:1 문의로 요청 주시면 협의후 적용하여 드립니다.\r\n\r\n", "버전 차이 안내");
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Opens the context menu that holds the reset items at the cursor position.
            contextMenuStrip1.Show(MousePosition);
        }

        /// <summary>
        /// The same reset as Ctrl+Shift+I, but it also reloads the config row right away and logs
        /// the reset through ConfigCh_log before closing with Retry.
        /// </summary>
        private void 환경설정초기화ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AppData.DoConfirm("환경설정을 초기화 하시겠습니까?\r\n\r\n* 설정하신 모든 환경설정값이 초기값으로 돌아갑니다.\r\n* 초기화 후 원래대로 되돌릴수 없습니다.\r\n"))
            {
                return;
            }
            AppData.SaveConfigData("xml_data", "");
            this.RefreshConfigData();
            AppData.AmpWeb.ConfigCh_log(AppData.User.ProgramCode, AppData.User.AMPUserInfo["id"], "normal", "설정 초기화 : EMP의 모든 환경설정을 기본상태로 설정하였습니다.");
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void 작업안내팝업창다시보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(!AppData.DoConfirm("다시 묻지 않음으로 설정된 모든 작업 안내 팝업창 설정을 초기화 하시겠습니까?\r\n\r\n* 다시 묻지 않음 설정하신 팝업창이 모두 실행됩니다.\r\n* 초기화 후 원래대로 되돌릴수 없습니다.\r\n"))
            {
                return;
            }
            // Clears every "don't ask again" choice, so those popups appear again.
            AppData.ClearPopUpRegist();
            MessageBox.Show("작업 안내 팝업창 다시보기 설정이 완료되었습니다.");
        }

        /// <summary>
        /// When a default shop code and name were both given, OpenDetail("0") runs as soon as the
        /// dialog is first shown.
        /// </summary>
        private void ConfigForm_Shown(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(default_shop_code) && !String.IsNullOrEmpty(default_shop_name))
            {
                this.OpenDetail("0");
            }
        }

        private void 검색기록일괄삭제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AppData.DoConfirm("상품관리,주문관리,문의관리 에서 검색했던 검색기록을 초기화 하시겠습니까?\r\n\r\n* 초기화 후 원래대로 되돌릴수 없습니다.\r\n"))
            {
                return;
            }
            // Clears the saved search keywords, with no way to undo it.
            AppData.ClearKeywordRegist();
            MessageBox.Show("검색기록이 일괄 삭제되었습니다.");
        }

        private void ProdSearchDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom date controls are shown only while "직접입력" is selected and are hidden for
            // any other choice.
            ProdSearchDirectDate.Visible = directDateLabel.Visible = ProdSearchDate.Text.Equals("직접입력");
        }

    }
}
