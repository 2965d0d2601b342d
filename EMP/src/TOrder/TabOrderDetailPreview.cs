/// <summary>
/// 주문리스트 상세보기용 속성창.
/// </summary>

using EMP.TOrder.Detail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using System.Data;
using System.Threading;
using C1.Win.C1InputPanel;
using System.Drawing;
using EMP.Common;
using MySql.Data.MySqlClient;

namespace EMP.TOrder
{
    public partial class TabOrderDetailPreview : UserControl
    {
        #region Declares 
        /// <summary>
        /// Creates the order connection on first read, from AppData.User.UserConn. Before the
        /// control has a parent it returns the still-null field. If construction throws, the getter
        /// returns null and leaves the field null, so the next read tries again.
        /// </summary>
        public CommonLib.BeatMysql m {
            get {
                try
                {
                    if (_m == null && this.Parent != null)
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Same lazy pattern as m, but built from AppData.User.UserConnProd. In the code shown it
        /// is only used to load the product image in ShowData.
        /// </summary>
        public CommonLib.BeatMysql m2
        {
            get
            {
                try
                {
                    if (_m2 == null && this.Parent != null)
                        _m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                    return _m2;
                }
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Backing fields for m and m2, released in Dispose.
        /// </summary>
        private CommonLib.BeatMysql _m, _m2;

        /// <summary>
        /// The order row from the last load that got through both sequence checks. ShowData reads
        /// it, and so does every button handler. It is null until the first successful load, which
        /// is why each handler returns early on null.
        /// </summary>
        private DataRow row;
        /// <summary>
        /// Order number as text, set inside loadLock by LoadDataAsync. It is handed to the SMS
        /// dialog, and parsed to long for the CTI call dialog.
        /// </summary>
        private string CurrentCode;
        /// <summary>
        /// Incremented once per LoadDataAsync call, and each worker keeps its own value. For
        /// example, calls for orders 10 then 11 get seq 1 and 2. When worker 1 reaches a check,
        /// loadSeq is already 2, so it returns without touching the display.
        /// </summary>
        private int loadSeq;
        /// <summary>
        /// Guards the superseded-check together with the writes to CurrentCode and row, so two
        /// workers cannot interleave them.
        /// </summary>
        private readonly object loadLock = new object();
        /// <summary>
        /// Total width already added to the stretchable text boxes by the resize handler. The next
        /// resize adds only the difference.
        /// </summary>
        private int appliedDiff;
        public string CurrentOptType;
        #endregion

        public TabOrderDetailPreview()
        {
            //DesignMode 일 경우 건너뜀.
            if (this.DesignMode) return;

            // Nothing below runs when DesignMode is true.
            InitializeComponent();

            // 텍스트박스 읽기전용 처리(VS에서 인식안됨)
            try
            {
                // Only direct children of this control are examined. The text boxes inside the
                // split panels get ReadOnly from the designer settings instead.
                Controls.Cast<Control>().Where((o) => o is TextBox).ToList().ForEach((o) => ((TextBox)o).ReadOnly = true);
            }
            catch
            {
            }

            // 배송메시지 버튼 숨김
            try
            {
                // Hides the detail button on the image control. A failure here is ignored so
                // construction can go on.
                Img_Preview.deteilButton_view(false);
            }
            catch
            {
            }

            // 콜사용버튼이 없다면 숨기기
            if (AppData.User.UseCti == true)
            {
                // With CTI enabled, the call buttons stay visible, and everything to the right of
                // the phone fields moves 45px right to make room. For example, ohtelCall goes
                // 231→276, which is where ohtelSMS was, and ohtelSMS goes 276→321.
                ChangeMap.Location = new Point(ChangeMap.Location.X + 45, ChangeMap.Location.Y);
                ohtelCall.Location = new Point(ohtelCall.Location.X + 45, ohtelCall.Location.Y);
                ghtelCall.Location = new Point(ghtelCall.Location.X + 45, ghtelCall.Location.Y);
                ohtelSMS.Location = new Point(ohtelSMS.Location.X + 45, ohtelSMS.Location.Y);
                ghtelSMS.Location = new Point(ghtelSMS.Location.X + 45, ghtelSMS.Location.Y);
                label3.Location = new Point(label3.Location.X + 45, label3.Location.Y);
                pcode.Location = new Point(pcode.Location.X + 45, pcode.Location.Y);
                label6.Location = new Point(label6.Location.X + 45, label6.Location.Y);
                wdate.Location = new Point(wdate.Location.X + 45, wdate.Location.Y);
                label14.Location = new Point(label14.Location.X + 45, label14.Location.Y);
                popt.Location = new Point(popt.Location.X + 45, popt.Location.Y);
                label15.Location = new Point(label15.Location.X + 45, label15.Location.Y);
                popt_plus.Location = new Point(popt_plus.Location.X + 45, popt_plus.Location.Y);
                label16.Location = new Point(label16.Location.X + 45, label16.Location.Y);
                bonus.Location = new Point(bonus.Location.X + 45, bonus.Location.Y);
                label17.Location = new Point(label17.Location.X + 45, label17.Location.Y);
                msg.Location = new Point(msg.Location.X + 45, msg.Location.Y);
                label4.Location = new Point(label4.Location.X + 45, label4.Location.Y);
                pcode2.Location = new Point(pcode2.Location.X + 45, pcode2.Location.Y);
                label7.Location = new Point(label7.Location.X + 45, label7.Location.Y);
                price.Location = new Point(price.Location.X + 45, price.Location.Y);
                label8.Location = new Point(label8.Location.X + 45, label8.Location.Y);
                pcount.Location = new Point(pcount.Location.X + 45, pcount.Location.Y);
            }
            else
            {
                // Without CTI only the call buttons are hidden. The SMS buttons stay at x=276,
                // just right of the phone boxes, which end at 88+182=270.
                ohtelCall.Visible = false;
                ghtelCall.Visible = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread through InvokeExt.Invoke. Passing false disables every button.
        /// Passing true re-enables only the order-detail, SMS and call buttons. The four product
        /// buttons are left to ShowData, which decides them from the loaded row.
        /// </summary>
        public void CheckUI(bool ena)
        {
            InvokeExt.Invoke(this, (Action<TabOrderDetailPreview>)((c) =>
            {
                try
                {
                    if (!ena)
                    {
                        this.EditMaster.Enabled = ena;
                        this.SearchMaster.Enabled = ena;
                        this.ChangeMap.Enabled = ena;
                        this.ShowPcode.Enabled = ena;
                    }
                    inputButton2.Enabled = ena;
                    ohtelSMS.Enabled = ena;
                    ghtelSMS.Enabled = ena;

                    // Call buttons are toggled only when CTI is in use, matching the constructor,
                    // which hides them otherwise.
                    if (AppData.User.UseCti == true)
                    {
                        ohtelCall.Enabled = ena;
                        ghtelCall.Enabled = ena;
                    }
                }
                catch { }
            }));
        }
        /// <summary>
        /// Each call starts a new background thread, and later calls supersede earlier ones through
        /// loadSeq. Flow: check seq, set CurrentCode, disable buttons, query the order by number,
        /// check seq again, then store row, refresh the CS tab, fill the display and re-enable
        /// buttons.
        /// </summary>
        public void LoadDataAsync(Control tabOrderCS1, int pk)
        {
            int seq = Interlocked.Increment(ref loadSeq);
            Thread worker = new Thread(() =>
            {
                try
                {
                    lock (loadLock)
                    {
                        // First check: a newer call has already started, so this worker stops
                        // before changing any state.
                        if (seq != loadSeq) return;
                        CurrentCode = pk.ToString();
                    }

                    CheckUI(false);
                    // pk 0 clears the display and leaves the buttons disabled.
                    if (string.IsNullOrEmpty(CurrentCode) || CurrentCode == "0") { ClearData(); return; }

                    // If m is null, for example because the control has no parent yet, the call
                    // throws and the catch block below clears the display.
                    using (DataSet ds = m.GetDataSet($"select * from {AppData.TB_Order} where number='{pk}'", AppData.TB_Order))
                    {
                        // When no row matches, nothing further happens. The buttons stay disabled
                        // and the previous text stays on screen.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            lock (loadLock)
                            {
                            // Second check: a newer load may have started while the query was
                            // running, so this result is dropped.
                            if (seq != loadSeq) return;
                            CurrentCode = pk.ToString();
                            row = ds.Tables[0].Rows[0];

                            // The companion tab is refreshed only when the passed control is named
                            // "tabOrderCS1". Passing null, as the mapping handler does, skips it.
                            if (tabOrderCS1 != null && tabOrderCS1.Name == "tabOrderCS1")
                            {
                                ((TabOrderCS)tabOrderCS1).LoadDataAsync(pk, row["msg3_ok"].ToString());
                            }

                            // ShowData fills the fields on the UI thread from row. CheckUI(true)
                            // enables the general buttons, while the product buttons are set
                            // inside ShowData.
                            ShowData();
                            CheckUI(true);
                            }
                        }
                    }
                }
                catch
                {
                    // Only the newest load may clear the display after a failure. An older failing
                    // worker leaves the screen to the newer one.
                    if (seq != loadSeq) return;
                    CheckUI(false);
                    ClearData();
                }
            });
            // The apartment state must be set before Start, because the thread cannot change it
            // once running.
            worker.SetApartmentState(Program.DefState);
            worker.Start();
        }
        /// <summary>
        /// Copies the stored row into the text boxes on the UI thread, then sets which product
        /// buttons are enabled. It does this first from the row, then by user level, then by
        /// version, so later checks override earlier enables.
        /// </summary>
        private void ShowData()
        {
            InvokeExt.InvokeAsync(this, (Action<TabOrderDetailPreview>)((c) =>
            {
                ocode1.Text = $"{row["ocode"]}";
                wdate.Text = $"{row["wdate"]}";
                // 커머스PLUS 및 스마트스토어 사용자일 경우 Id값 표시되도록
                string oN = !string.IsNullOrEmpty(Convert.ToString(row["oaid"])) ? $"{row["oname"]}({row["oaid"]})" : Convert.ToString(row["oname"]);
                // Appends the parenthesised id or English name only when present. Example: oname
                // "Kim", oaid "k1", gname "Lee", empty gname_eng gives "Kim(k1) / Lee".
                string gN = !string.IsNullOrEmpty(Convert.ToString(row["gname_eng"])) ? $"{row["gname"]}({row["gname_eng"]})" : Convert.ToString(row["gname"]);
                names.Text = $"{oN} / {gN}";
                otel.Text = $"{row["otel"]} / {row["ohtel"]}";
                gtel.Text = $"{row["gtel"]} / {row["ghtel"]}";
                deliv_method.Text = $"{row["deliv_method"]}";
                // The zip code goes in parentheses before the address. An empty zip still leaves
                // "()" in front.
                gaddress.Text = $"({row["gzip"]}){row["gaddress"]}";
                popt.Text = $"{row["popt"]}";
                popt_plus.Text = $"{row["popt_plus"]}";
                msg.Text = $"{row["msg"]}";
                bonus.Text = $"{row["bonus"]}";
                pname.Text = row["pname"].ToString();
                // N0 drops decimals and groups digits by the current culture. Under comma
                // grouping, 12500 shows as "12,500원".
                price.Text = $"{row["price"]:N0}원";
                pcount.Text = $"{row["count"]:N0}개";
                pcode.Text = $"{row["pcode"]}";
                pcode2.Text = $"{row["pcode2"]}";
                // 배송메세지 이미지 로드
                Img_Preview.load_fenralix_logoImage();

                // 상품이미지 컨트롤
                if (!string.IsNullOrEmpty(Convert.ToString(row["master_code"])))
                {
                    master_code.Text = $"{row["master_code"]}";

                    // Lets pending UI messages run before the image load starts.
                    Application.DoEvents();

                    // The image is fetched through the product connection m2, keyed by master
                    // code.
                    Img_Preview.SetProdImageAsync(m2, row["master_code"].ToString(), 1);

                    // 마스터상품코드가 있을경우만 활성화
                    EditMaster.Enabled = true;
                    SearchMaster.Enabled = true;
                    ChangeMap.Enabled = true;

                }
                else
                {
                    // Unmatched order: edit and search need a master code, so they are off.
                    // ChangeMap stays on so a mapping can be made.
                    master_code.Text = "미매칭";
                    EditMaster.Enabled = false;
                    SearchMaster.Enabled = false;
                    ChangeMap.Enabled = true;
                }

                // Viewing on the sales site needs the site product code.
                if (!string.IsNullOrEmpty(Convert.ToString(row["pcode"])))
                {
                    ShowPcode.Enabled = true;
                }
                else
                {
                    ShowPcode.Enabled = false;
                }

                // Amp유저 및 버젼체크
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    // 수정,검색
                    EditMaster.Enabled = false;
                    // For this level, all product actions are turned off whatever the row
                    // contains.
                    SearchMaster.Enabled = false;
                    ChangeMap.Enabled = false;

                    ShowPcode.Enabled = false;

                    pcode.Text = "비공개";
                    pcode2.Text = "비공개";

                    // Price is shown only when the user holds power "AE02"; otherwise the
                    // formatted text is replaced.
                    price.Text = AppData.CheckUserPower("AE02", false) == true ? price.Text : "비공개";
                }
                else if (AppData.User.AMPUserLevel == "공급처")
                {
                    // 수정,검색
                    EditMaster.Enabled = false;
                    SearchMaster.Enabled = false;
                    ChangeMap.Enabled = false;

                    ShowPcode.Enabled = false;

                    // This level hides the product codes but keeps the price.
                    pcode.Text = "비공개";
                    pcode2.Text = "비공개";
                }

                // Runs last, so it can turn off edit, search and mapping even after the checks
                // above enabled them.
                if (AppData.CheckVersion(2) == false)
                {
                    // 수정,검색
                    EditMaster.Enabled = false;
                    SearchMaster.Enabled = false;
                    ChangeMap.Enabled = false;
                }

            }));

        }
        /// <summary>
        /// Resets every field to "-" and shows the logo image, synchronously on the UI thread.
        /// Button state and row are not touched here.
        /// </summary>
        private void ClearData()
        {
            InvokeExt.Invoke(this, (Action<TabOrderDetailPreview>)((c) =>
            {
                try
                {
                    names.Text = "-";
                    wdate.Text = "-";
                    names.Text = "-";
                    otel.Text = "-";
                    gtel.Text = "-";
                    deliv_method.Text = "-";
                    msg.Text = "-";
                    gaddress.Text = "-";
                    popt.Text = "-";
                    popt_plus.Text = "-";
                    pname.Text = "-";
                    price.Text = "-";
                    pcount.Text = "-";
                    pcode.Text = "-";
                    pcode2.Text = "-";
                    master_code.Text = "-";
                    ocode1.Text = "-";
                    bonus.Text = "-";

                    Img_Preview.load_fenralix_logoImage();
                }
                catch { };
            }));
        }
        /// <summary>
        /// 판매처에서 상품보기
        /// </summary>
        private void ShowPcode_Click(object sender, EventArgs e)
        {
            try
            {
                // No order has been loaded yet.
                if (row == null) return;

                // Opening the product page needs both a site code and a site product code.
                // Otherwise a notice is shown.
                if (!string.IsNullOrEmpty(Convert.ToString(row["site_code"])) && !string.IsNullOrEmpty(Convert.ToString(row["pcode"])))
                {
                    AppData.OpenProdPage(row["site_code"].ToString(), row["pcode"].ToString(), Convert.ToString(row["site_id"]), "", row, "ShowPcode_Click");
                }
                else
                {
                    MessageBox.Show("상품 상세 보기가 불가능한 상품 입니다.", "확인");
                }
            }
            catch { }
        }
        /// <summary>
        /// 상품수정
        /// </summary>
        private void EditMaster_Click(object sender, EventArgs e)
        {
            try
            {
                if (row == null) return;

                string m_code = Convert.ToString(row["master_code"]);
                // Second guard behind the disabled button: an order with no master code cannot be
                // edited.
                if (string.IsNullOrEmpty(m_code))
                {
                    MessageBox.Show("마스터상품코드가 매칭되지 않은 주문 입니다.", "확인");
                    return;
                }

                AppData.OpenProdDetailWinAsync(m_code);
            }
            catch { }
        }
        /// <summary>
        /// 상품 매칭
        /// </summary>
        private void inputButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Mapping needs a loaded order to take its number from.
                if (row == null) return;
                using (ProdSearchDialog z = new ProdSearchDialog())
                {
                    if (z.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The code column of the row picked in the search dialog becomes the new
                        // master code.
                        string resCode = Convert.ToString(z.CurrentRow["code"]);
                        int pk = Convert.ToInt32(row["number"]);
                        
                        OrderProcess.CodeMappingManual(m, pk, resCode);
                        // The log reads row before the reload below replaces it, so it records the
                        // old code → new code change.
                        OrderProcess.AddOrderLog(m, (long)pk, "마스터코드 : " + Convert.ToString(row["master_code"]) + " => " + resCode + " 변경됨");
                        MessageBox.Show("상품 매핑을 완료하였습니다.\n화면을 다시 로드 합니다.", "매핑 완료 안내");
                        // Reloads this panel with null, which skips the companion tab, then
                        // refreshes the main order grid.
                        LoadDataAsync(null, pk);

                        Program.mf.tabOrder1.RefreshGrid();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 주문상세보기
        /// </summary>
        private void inputButton2_Click(object sender, EventArgs e)
        {
            try
            {
                if (row == null) return;
                // The row's number column is passed as text. An empty value makes
                // OpenOrderDetailWindow return without opening anything.
                OpenOrderDetailWindow(Convert.ToString(row["number"]));
            }
            catch { }
        }

        public void OpenOrderDetailWindow(string pk)
        {
            try
            {
                if (string.IsNullOrEmpty(pk)) return;

                // Opens a new non-modal window on each call, so several can be open at once.
                TabOrderDetailNewWindow winodw = new TabOrderDetailNewWindow(pk, null, false);

                winodw.Show();
            }
            catch { }
        }   

        /// <summary>
        /// 클립보드 복사
        /// </summary>
        private void inputButton1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (row == null) return;
                // Clipboard text is built from the order number through m, then shown back to the
                // user.
                string str = OrderProcess.GetClipText(m, Convert.ToInt32(row["number"]));
                Clipboard.SetText(str);
                MessageBox.Show($"클립보드에 다음의 내용이 복사되었습니다.\n\n{str}");
            }
            catch { }
        }

        /// <summary>
        /// SMS보내기
        /// </summary>
        private void SMSsend_Click(object sender, EventArgs e)
        {
            // Users at level "거래처" need power "AE04" to send SMS. Other levels always pass this
            // check.
            try
            {
                // 주문확인보기 기본은 가능하도록
                if (AppData.User.AMPUserLevel == "거래처" && AppData.CheckUserPower("AE04", false) == false) return;
                // Both SMS buttons share this handler and are told apart by Name.
                C1.Win.C1Input.C1Button btn = (C1.Win.C1Input.C1Button)sender;
                using (TabOrderSMSForm z = new TabOrderSMSForm(this))
                {
                    z.CurrentCode = CurrentCode;
                    z.DetailSMS = true;

                    z.StartPosition = FormStartPosition.CenterParent;
                    z.MinimizeBox = false;
                    z.MaximizeBox = true;
                    z.SizeGripStyle = SizeGripStyle.Show;
                    z.FormBorderStyle = FormBorderStyle.Sizable;
                    // The dialog is locked to this single order: only the "selected" option is
                    // enabled and checked, with count 1.
                    z.RDSel1.Text = $"선택한자료 ({"1"})건";
                    z.RDSel1.Tag = 1;

                    z.RDSel1.Checked = true;
                    z.RDSel2.Enabled = false;
                    z.RDSel2.Checked = false;
                    // The recipient-phone button switches the target to Gtel. The orderer button
                    // leaves the dialog's own default.
                    if (btn.Name.ToString() == "ghtelSMS")
                    {
                        z.Otel.Checked = false;
                        z.Gtel.Checked = true;
                    }
                    DialogResult r = z.ShowDialog(this);
                }
            }
            catch { }
        }

        /// <summary>
        /// 전화걸기
        /// </summary>
        private void TelCall_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls need a logged-in CTI agent.
                if (AppData.CtiAgent.IsLogined() == false)
                {
                    MessageBox.Show("CTI계정을 로그인 후 이용하여 주시기 바랍니다.");
                    return;
                }

                C1.Win.C1Input.C1Button btn = (C1.Win.C1Input.C1Button)sender;

                // 콜중일 경우 같은전화번호로 콜만 가능하도록 처리
                if ((AppData.CtiAgent.IsConnected() == false) || (otel.Text.Contains(AppData.CtiAgent.GetCallNumber()) || gtel.Text.Contains(AppData.CtiAgent.GetCallNumber())) == true)
                {
                    // The recipient button dials ghtel and the orderer button dials ohtel, both
                    // read from row. The order number is passed as long.
                    using (EMP.Dialog.CTICallForm z = new EMP.Dialog.CTICallForm(m, btn.Name.ToString() == "ghtelCall" ? Convert.ToString(row["ghtel"]) : Convert.ToString(row["ohtel"]), Convert.ToInt64(CurrentCode)))
                    {
                        DialogResult r = z.ShowDialog(this);
                    }
                }
                else
                {
                    MessageBox.Show("통화중에는 전화걸기 메뉴를 사용할 수 없습니다.");
                }
            }
            catch { }
        }

        /// <summary>
        /// 창크기 변경시 자동조절
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabOrderDetailPreview_ClientSizeChanged(object sender, EventArgs e)
        {
            InvokeExt.InvokeAsync(this, (Action<TabOrderDetailPreview>)((c) =>
            {
                try
                {
                    // The boxes grow by splitContainer2 width minus 850, measured against what has
                    // already been applied. Example: width 909 gives diff 59, total 59. Width 959
                    // then gives 959-850-59=50, total 109. Shrinking to 900 gives -59.
                    int diff = this.splitContainer2.Width - 850 - appliedDiff;
                    appliedDiff += diff;
                    pname.Width += diff;
                    bonus.Width += diff;
                    gaddress.Width += diff;
                    popt.Width += diff;
                    popt_plus.Width += diff;
                    msg.Width += diff;
                }
                catch
                {
                }
            }));
        }

        /// <summary>
        /// 상품보기
        /// </summary>
        private void inputButton1_Click_2(object sender, EventArgs e)
        {
            // Wired to the SearchMaster button. It opens the multi-product search with the one
            // master code.
            try
            {
                if (row == null) return;

                string m_code = Convert.ToString(row["master_code"]);
                if (string.IsNullOrEmpty(m_code))
                {
                    MessageBox.Show("마스터상품코드가 매칭되지 않은 주문 입니다.", "확인");
                    return;
                }
                // The search window takes an array, so the single code is wrapped in one.
                List<string> codes = new List<string>();
                codes.Add(m_code);
                AppData.ShowProdMultiSearchWindow(codes.ToArray());
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // m and m2 are read through their getters here. If a field is still null while the
                // control has a parent, the getter builds a connection at this point.
                if (m != null)
                    m.Dispose();
                if (m2 != null)
                    m2.Dispose();
            }
            catch { }

            // Designer components are disposed only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}
