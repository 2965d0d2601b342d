/*
 * Shows one product's image, code, recent orders and inquiries, memos and change and stock log
 * grids, and lets the user add memos. Callers call Init once and then LoadDataAsync per product.
 * LoadDataAsync stores the key and site filters in PK, site_code and site_id, then starts a worker
 * thread. That thread starts the image load, one SetViewBox thread per read-only box, and the grid
 * loads. Each SetViewBox thread queries through one of three lazily built BeatMysql objects,
 * builds RTF, and hands it to the UI thread through InvokeAsync. Saving a memo, by button or Enter
 * key, writes through m2 and reloads only the memo box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMPRunner;
using System.Drawing;
using LORROLIN;

namespace EMP.VelnoVel.Detail
{
    public class TabProdLogMain : UserControl
    {
        /// <summary>
        /// Built on first read from the user connection and then reused; the recent order and
        /// recent inquiry queries in SetViewBox go through it.
        /// </summary>
        BeatMysql m
        {
           
            get
            {             
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                   
                }
                return _m;

            }
        }
                
        /// <summary>
        /// Built on first read from the product connection; the image load, the system-log query
        /// and memo saving all use this object.
        /// </summary>
        BeatMysql m2
        {
            get
            {
                if (_m2 == null)
                {
                    _m2 = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                   
                }
                return _m2;

            }
        }

        BeatMysql m3
        {
            get
            {
                if (_m3 == null)
                {
                    _m3 = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    
                }
                return _m3;

            }
        }

        /// <summary>
        /// Current product key, null until the first load with a non-empty key. An empty key passed
        /// later leaves it unchanged, so the buttons keep acting on the last product shown.
        /// </summary>
        public string PK { get; set; }
        /// <summary>
        /// Site filter passed to the recent order and inquiry queries; the reload button and the
        /// memo dialog reset it and site_id to empty strings.
        /// </summary>
        public string site_code { get; set; }
        public string site_id { get; set; }
        BeatMysql _m;
        BeatMysql _m2;
        BeatMysql _m3;
        /// <summary>
        /// SetViewBox declares a local tb that hides this field inside that method.
        /// </summary>
        DataTable tb;
        /// <summary>
        /// Holds the number column of each row in the recent-order box, in display order;
        /// SetViewBox replaces the whole list on each load.
        /// </summary>
        List<string> OrderDBNums = new List<string>();
        /// <summary>
        /// Same as OrderDBNums, filled from the recent-inquiry rows.
        /// </summary>
        List<string> CSDBNums = new List<string>();

        /// <summary>
        /// Starts with an empty delegate, so raising it with no subscribers does not throw a null
        /// reference.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        public TabProdLogMain()
        {
            try
            {
                // Errors while building the layout are swallowed, so the control still gets its
                // theme colours from InitBy.
                InitializeComponent();
                Img_preView.BorderStyle = BorderStyle.None;
                Img_preView.deteilButton_view(false);
            }
            catch { }
            InitBy();
        }

        public void Init()
        {
            // The stock-log tab is removed for users without stock rights, and LoadDataAsync then
            // skips loading that grid.
            if (!AppData.User.OrderStock)
            {
                c1DockingTab1.TabPages.Remove(stockLogPage);
            }
        }

        /// <summary>
        /// Copies the theme colours from Program.t onto the control and its containers. If reading
        /// the theme throws, the designer colours stay.
        /// </summary>
        void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
                c1DockingTab4.BackColor = this.BackColor;
                c1DockingTab1.BackColor = this.BackColor;
                c1DockingTab2.BackColor = this.BackColor;
                c1Button1.BackColor = this.BackColor;
                c1Button2.BackColor = this.BackColor;
                c1SplitContainer1.SplitterColor = this.BackColor;
            }
            catch { }
        }
        
        /// <summary>
        /// Returns at once and does the loading on a background thread; an empty pk only clears the
        /// image and code. The arguments are stored in PK, site_code and site_id before the thread
        /// starts, and the view loads read them from there.
        /// </summary>
        public void LoadDataAsync(string pk, string site_code, string site_id)
        {
            if (string.IsNullOrEmpty(pk))
            {
                ShowEmpty();
                return;
            }
            // These are written before the worker starts. A second call while an earlier load is
            // still running overwrites them, and threads from the earlier call then read the new
            // values.
            PK = pk;
            this.site_code = site_code;
            this.site_id = site_id;

            Thread t = new Thread(() =>
            {
                try
                {
                    // Logs load when the config leaves logging on, or when Ctrl is held at the
                    // moment the worker thread runs, which forces a full load while logging is
                    // off.
                    if (!AppData.ConfigRow.useNoLog || Control.ModifierKeys == Keys.Control)
                    {
                        // This check never succeeds, since an empty pk already returned above.
                        if (string.IsNullOrEmpty(pk))
                        {
                            ShowEmpty();
                        }
                        else
                        {
                            // The image is fetched through m2; the call returns while the image
                            // loads on its own.
                            Img_preView.SetProdImageAsync(m2, PK, 1);
                        }

                        SetViewBox(ordLatetyView);
                        SetViewBox(csLatetyView);                      
                        SetViewBox(csMsgView);

                        // The change-log grid always loads here; the stock grid loads only with
                        // stock rights, matching the tab removed in Init.
                        this.tabProdLogGrid1.LoadDataAsync(PK);
                        if (AppData.User.OrderStock)
                        {
                            this.tabProdStockLogGrid1.LoadDataAsync(PK);
                        }
                        // Queues the label update without waiting for the view-box threads, so the
                        // code can appear before the lists fill.
                        ShowData();
                        // Raised on the worker thread, not the UI thread, and before the view
                        // boxes and grids have finished loading.
                        OnAfterRefresh(this, EventArgs.Empty);
                        return;
                    }
                    // The logging-off path still loads memos but clears the change-log grid and
                    // blanks both recent boxes.
                    if (AppData.ConfigRow.useNoLog)
                    {
                        SetViewBox(csMsgView);
                        // The grid and boxes are UI controls, so they are cleared through
                        // InvokeAsync rather than from the worker thread.
                        this.InvokeAsync((c) =>
                        {
                            this.tabProdLogGrid1.ClearGrid();
                        ordLatetyView.SetViewBox(""); csLatetyView.SetViewBox("");                        
                        });
                    }
                }
                catch { }
            });

            // Every worker thread uses the apartment state set in Program.DefState, since the
            // image and rich-text controls can need an STA thread.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        void ShowData()
        {
            // ShowData is called from the worker thread, so label and layout changes are queued
            // onto the UI thread.
            this.InvokeAsync((c) =>
            {
                // Codes longer than 13 characters are split after character 13 so they fit the
                // narrow label, for example "DRB-978486-04X" shows as "DRB-978486-04" and "X" on
                // two lines.
                if (PK.Length > 13)
                {
                    //DRB-978486-04
                    masterCodeView.Text = PK.Substring(0, 13) + "\n" + PK.Substring(13);
                    // Both branches, and ShowEmpty, set the same 140-pixel image row, so only the
                    // label text differs between them.
                    splitContainer1.SplitterDistance = 140;

                }
                else
                {
                    masterCodeView.Text = PK;
                    splitContainer1.SplitterDistance = 140;
                }

                // Only ShowData sets Enabled and the white background; the empty and logging-off
                // paths leave both as they were.
                this.Enabled = true;
                this.BackColor = Color.White;
            });
        }

        void ShowEmpty()
        {
            this.InvokeAsync((c) =>
            {
                // Only the image and code label are cleared here. The recent boxes, memo box and
                // grids keep the previous product's content, and PK keeps its old value.
                Img_preView.ChangeIMG("");
                masterCodeView.Text = "";
                splitContainer1.SplitterDistance = 140;
            });
        }

        /// <summary>
        /// Fills one read-only box on its own thread and hands the RTF to the UI thread. The box is
        /// picked by its control Name, so renaming a control in the designer stops it from loading.
        /// </summary>
        void SetViewBox(BeatRichTextBox ViewBox)
        {
            // A null PK skips the load; an empty PK does not.
            if (PK == null) return;

            Thread t = new Thread(() =>
            {
                try
                {
                    List<string> lines = new List<string>();
                    string empty = "";
                    string rtf = "";
                    DataTable tb = null;
                    try
                    {
                        // The control's Name selects the query, the connection object, the no-rows
                        // message and the line format used below.
                        string name = ViewBox.Name.ToString();

                        switch (name)
                        {
                            case "ordLatetyView":
                                // tb is local to each worker thread started from SetViewBox, so
                                // the three loads started together in LoadDataAsync do not
                                // overwrite one another's table.
                                tb = ProdProcess.GetProdLatetySearch(this.m, this.PK, AppData.TB_Order, site_code, site_id).Tables[AppData.TB_Order];
                                empty = "최근 주문 내역이 없습니다.";
                                // The list is replaced, not cleared, on every load, so a reader
                                // holding the old list never sees it emptied midway.
                                OrderDBNums = new List<string>();
                                if (tb != null)
                                {
                                    foreach (DataRow dr in tb.Rows)
                                    {
                                        // Every value is passed through GetRTFByte before it goes
                                        // into the RTF string, so text from the database is not
                                        // read as RTF control words. Placeholders {4} and {2}({3})
                                        // put the number after the name and the site id after the
                                        // site name.
                                        lines.Add(string.Format("\\b0\\cf0\\pard[{0}] : {1}({4}) - {2}({3})\\par\\pard", AppUtils.GetRTFByte(Convert.ToString(dr["latety_date"])), AppUtils.GetRTFByte(Convert.ToString(dr["oname"])), AppUtils.GetRTFByte(AppData.GetSiteName(Convert.ToString(dr["site_code"]))), AppUtils.GetRTFByte(Convert.ToString(dr["site_id"])), AppUtils.GetRTFByte(Convert.ToString(dr["number"]))));
                                        OrderDBNums.Add(dr["number"].ToString());
                                    }
                                }
                                break;
                            case "csLatetyView":
                                // Same steps as the order case, using the inquiry table, the qname
                                // column and CSDBNums.
                                tb = ProdProcess.GetProdLatetySearch(this.m, this.PK, AppData.TB_CS, site_code, site_id).Tables[AppData.TB_CS];
                                empty = "최근 상품문의 내역이 없습니다.";
                                CSDBNums = new List<string>();
                                if (tb != null)
                                {
                                    foreach (DataRow dr in tb.Rows)
                                    {
                                        lines.Add(string.Format("\\b0\\cf0\\pard[{0}] : {1}({4}) - {2}({3})\\par\\pard", AppUtils.GetRTFByte(Convert.ToString(dr["latety_date"])), AppUtils.GetRTFByte(Convert.ToString(dr["qname"])), AppUtils.GetRTFByte(AppData.GetSiteName(Convert.ToString(dr["site_code"]))), AppUtils.GetRTFByte(Convert.ToString(dr["site_id"])), AppUtils.GetRTFByte(Convert.ToString(dr["number"]))));
                                        CSDBNums.Add(dr["number"].ToString());
                                    }
                                }
                                break;
                            case "sysMsgView":
                                // Runs the same log query as the memo box but through m2, and
                                // keeps only the other row type.
                                tb = ProdProcess.GetProdLog(this.m2, this.PK).Tables[AppData.TB_ShopCS];
                                empty = "자동로그 내역이 없습니다.";
                                if (tb != null)
                                {
                                    foreach (DataRow dr in tb.Rows)
                                    {
                                        // Only SYSTEM rows are shown here; a message containing
                                        // the failure word gets colour 2 in place of colour 0.
                                        if (Convert.ToString(dr["type"]).Equals("SYSTEM"))
                                        {
                                            if (Convert.ToString(dr["msg"]).Contains("실패"))
                                            {
                                                // wdate is inserted as it stands, while the writer
                                                // id and message go through GetRTFByte. \li284
                                                // indents the message 284 twips, about 0.2 inch,
                                                // under the bold header line; \cf2 picks the third
                                                // colour-table entry of the box.
                                                lines.Add(string.Format("\\cf0\\b {0} {1} 님의 작업:\\cf2\\b0\\par\\r\\n\\pard\\li284{2}\\par\\pard", dr["wdate"], (AppUtils.GetRTFByte(Convert.ToString(dr["wid"]))), AppUtils.GetRTFByte(Convert.ToString(dr["msg"]))));
                                            }
                                            else
                                                lines.Add(string.Format("\\cf0\\b {0} {1} 님의 작업:\\cf0\\b0\\par\\r\\n\\pard\\li284{2}\\par\\pard", dr["wdate"], (AppUtils.GetRTFByte(Convert.ToString(dr["wid"]))), AppUtils.GetRTFByte(Convert.ToString(dr["msg"]))));
                                        }
                                    }
                                }   
                                break;
                            case "csMsgView":
                                // Memos read through m3, a second connection object on the product
                                // connection, while the image load in LoadDataAsync uses m2; both
                                // can run on worker threads at once, so each keeps its own
                                // BeatMysql.
                                tb = ProdProcess.GetProdLog(this.m3, this.PK).Tables[AppData.TB_ShopCS];
                                empty = "기록 내역이 없습니다.";
                                if (tb != null)
                                {
                                    foreach (DataRow dr in tb.Rows)
                                    {
                                        // Only USER rows are shown; each writer is displayed as
                                        // name(id).
                                        if (Convert.ToString(dr["type"]).Equals("USER"))
                                        {
                                            lines.Add(string.Format("\\cf0\\b {0} {1} 님의 말:\\b0\\par\\r\\n\\pard\\li284{2}\\cf0\\par\\pard",
                                            dr["wdate"], AppUtils.GetRTFByte(string.Format("{0}({1})", AppData.GetUserName(Convert.ToString(dr["wid"])), dr["wid"])),
                                            AppUtils.GetRTFByte(Convert.ToString(dr["msg"]))));
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {                       
                        // A failure discards any lines built so far. If the query itself throws,
                        // empty is still "", so the box shows one blank bold line. If a later row
                        // fails, the box shows the no-rows message.
                        lines = new List<string>();
                    }

                    // With no rows the box gets a single bold line holding the message picked in
                    // the matching case; a view name matching no case gets that line with empty
                    // text.
                    if (lines.Count == 0)
                    {
                        rtf = string.Format("\\cf0\\b {0}\\par\\pard", empty);
                    }
                    else
                    {
                        // The CRLF between lines is only for readability, since RTF ignores bare
                        // line breaks; each line ends its own paragraph with \par.
                        rtf = string.Join("\r\n", lines.ToArray());
                    }
                    lines = null;
                    
                    // The finished RTF is handed to the box on the UI thread; the box's own
                    // SetViewBox applies it.
                    this.InvokeAsync((c) =>
                    {
                        ViewBox.SetViewBox(rtf);

                        // Only the memo and recent-inquiry boxes are scrolled to the end, so the
                        // newest entries there show first; the recent-order box keeps its top.
                        if (!ViewBox.Name.Equals("ordLatetyView"))
                            AppUtils.SetScrollBottom(ViewBox);
                    });
                }
                catch { }
            });

            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Saves the memo box text as a log for the current product, then reloads the memo box. On
        /// a failed save the text is left in place so it can be sent again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // PK is null when no product has been loaded yet, because LoadDataAsync never
                // stores an empty key.
                if (string.IsNullOrEmpty(PK))
                {
                    MessageBox.Show("상품 선택 후 메모 작성이 가능합니다. 상품을 선택하세요.");
                    return;
                }
                // An empty memo box does nothing and shows no message.
                if (!string.IsNullOrEmpty(this.csMsg.Text))
                {
                    // The insert runs on the UI thread through m2, so the window waits for it
                    // before reloading.
                    if (!ProdProcess.AddProdLog(this.m2, PK, csMsg.Text, true))
                    {
                        MessageBox.Show("저장하지 못했습니다.\n잠시 후 다시시도해 주십시오.");
                        return;
                    }
                    // The memo-box reload starts on its own thread before the text is cleared, so
                    // clearing does not wait for the reload.
                    SetViewBox(csMsgView);
                    csMsg.Text = "";
                    csMsg.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears any text already typed before moving focus to the memo box.
        /// </summary>
        public void TextBoxFocus()
        {
            try
            {
                csMsg.Text = "";
                csMsg.Focus();
            }
            catch { }
        }

        private void csMsg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter alone sends the memo; Ctrl+Enter adds a line break. Both are suppressed so
                // the multiline box adds no newline of its own.
                if (!e.Control && e.KeyCode == Keys.Return)
                {
                    // button1_Click does not read its EventArgs, so null can be passed here.
                    this.button1_Click(sender, null);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.Return)
                {
                    csMsg.AppendText("\r\n");
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            catch { }
        }
        
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Reloads with empty site code and id, so the recent lists are not narrowed to the
            // site passed before.
            LoadDataAsync(PK, "", "");
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (PK == null) return;

                Dictionary<string, string> DicWh = new Dictionary<string, string>();

                // Tab 0 is the order list and tab 1 the inquiry list; the order of pages in
                // c1DockingTab4 has to keep matching these indexes.
                switch (c1DockingTab4.SelectedIndex)
                {
                    // The order search gets only the product filter, with no date range, unlike
                    // the inquiry case below.
                    case 0:
                        DicWh.Add("master_code", PK);
                        AppData.ShowOrderMultiSearchWindow(DicWh, "");
                        break;
                    case 1:
                        // A new non-modal window opens on each click, so repeated clicks open
                        // several windows.
                        TabCSSimpleWindow _csWindow = new TabCSSimpleWindow();
                        try
                        {
                            _csWindow.Text = string.Format("[조회용] 최근 상품문의 상세 (3개월이내)");

                            DicWh.Add("master_code", PK);

                            // The range runs from midnight three months back to the end of today,
                            // e.g. on 2 May it covers 2 Feb 00:00:00 to 2 May 23:59:59.
                            DicWh.Add("__DATE__qdate", string.Format(" '{0} 00:00:00' and '{1} 23:59:59' ", DateTime.Today.AddMonths(-3).ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd")));
                            
                            // Filters are set and the grid is loaded only once the window is
                            // shown, so its controls exist before the query runs.
                            _csWindow.Shown += (sender2, e2) =>
                            {
                                _csWindow.tabCSGrid1.Loaded = true;
                                _csWindow.tabCSGrid1.isNewWindowMode = true;
                                _csWindow.tabCSGrid1.isNewWindowWhere = DicWh;
                                _csWindow.tabCSGrid1.RefreshGrid();
                            };

                            _csWindow.Show();                            
                        }
                        catch (Exception)
                        {
                            // The window is disposed only when setup or Show throws; once shown,
                            // it is closed and disposed like any other form.
                            _csWindow.Dispose();
                            MessageBox.Show("상품문의 데이터를 불러올수 없습니다.");
                        }
                        break;                   
                }
            }
            catch { }
        }


        private void ProdMemoBt_Click(object sender, EventArgs e)
        {
            try
            {
                // With no product loaded PK is null. The dialog still opens, and the reload after
                // it reaches ShowEmpty and only clears the image and label.
                using (TabProdMemoList LogWindow = new TabProdMemoList())
                {
                    LogWindow.StartPosition = FormStartPosition.CenterParent;
                    LogWindow.SetProdCode(PK);
                    LogWindow.ShowDialog(this);
                    // Runs after the dialog closes, so memo changes made in the window show up
                    // here.
                    LoadDataAsync(PK, "", "");
                }
            }
            catch { }
        }

        /// <summary>
        /// The hover look is turned on by MouseMove and off by MouseLeave; both memo and detail
        /// buttons share these handlers.
        /// </summary>
        private void c1Button1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as C1.Win.C1Input.C1Button).UseVisualStyleBackColor = true;
            }
            catch { }
        }

        private void c1Button1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as C1.Win.C1Input.C1Button).UseVisualStyleBackColor = false;
            }
            catch { }
        }

        /// <summary>
        /// Errors from disposing the connection objects are swallowed, so the designer components
        /// and the base control are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Reading m or m2 here creates the connection object if it was never used, only to
                // dispose of it. m3 is not disposed here.
                if (m != null) m.Dispose();
                if (m2 != null) m2.Dispose();
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds three side-by-side panels: recent orders and inquiries, then image, code and log
        /// tabs, then memos. The Name values set here are the strings SetViewBox switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.c1DockingTab4 = new C1.Win.C1Command.C1DockingTab();
            this.OrderSearch = new C1.Win.C1Command.C1DockingTabPage();
            this.ordLatetyView = new BeatRichTextBox();
            this.CSSearch = new C1.Win.C1Command.C1DockingTabPage();
            this.csLatetyView = new BeatRichTextBox();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.csMsgView = new BeatRichTextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.csMsg = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Img_preView = new TabProdImageControl();
            this.masterCodeView = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabProdLogGrid1 = new TabProdLogGrid();
            this.stockLogPage = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdStockLogGrid1 = new TabProdStockLogGrid();
            this.c1SplitterPanel4 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.c1DockingTab2 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab4)).BeginInit();
            this.c1DockingTab4.SuspendLayout();
            this.OrderSearch.SuspendLayout();
            this.CSSearch.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.stockLogPage.SuspendLayout();
            this.c1SplitterPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).BeginInit();
            this.c1DockingTab2.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1DockingTab4
            // 
            this.c1DockingTab4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab4.Controls.Add(this.OrderSearch);
            this.c1DockingTab4.Controls.Add(this.CSSearch);
            this.c1DockingTab4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab4.KeepClosedPages = false;
            this.c1DockingTab4.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab4.Name = "c1DockingTab4";
            this.c1DockingTab4.ShowSingleTab = false;
            this.c1DockingTab4.Size = new System.Drawing.Size(271, 174);
            this.c1DockingTab4.TabAreaBackColor = System.Drawing.Color.Transparent;
            this.c1DockingTab4.TabIndex = 9;
            this.c1DockingTab4.TabsSpacing = 0;
            this.c1DockingTab4.TabStyle = (C1.Win.C1Command.TabStyleEnum)2;
            this.c1DockingTab4.VisualStyle = (C1.Win.C1Command.VisualStyle)0;
            this.c1DockingTab4.VisualStyleBase = (C1.Win.C1Command.VisualStyle)12;
            // 
            // OrderSearch
            // 
            this.OrderSearch.Controls.Add(this.ordLatetyView);
            this.OrderSearch.Location = new System.Drawing.Point(1, 25);
            this.OrderSearch.Name = "OrderSearch";
            this.OrderSearch.Size = new System.Drawing.Size(269, 148);
            this.OrderSearch.TabBackColorSelected = System.Drawing.Color.White;
            this.OrderSearch.TabIndex = 0;
            this.OrderSearch.Text = "주문";
            // 
            // ordLatetyView
            // 
            this.ordLatetyView.BackColor = System.Drawing.Color.White;
            this.ordLatetyView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ordLatetyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordLatetyView.ForeColor = System.Drawing.Color.Black;
            this.ordLatetyView.HideSelection = false;
            this.ordLatetyView.Location = new System.Drawing.Point(0, 0);
            this.ordLatetyView.Name = "ordLatetyView";
            this.ordLatetyView.ReadOnly = true;
            this.ordLatetyView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ordLatetyView.Size = new System.Drawing.Size(269, 148);
            this.ordLatetyView.TabIndex = 5;
            this.ordLatetyView.TabStop = false;
            this.ordLatetyView.Text = "";
            // 
            // CSSearch
            // 
            this.CSSearch.Controls.Add(this.csLatetyView);
            this.CSSearch.Location = new System.Drawing.Point(1, 25);
            this.CSSearch.Name = "CSSearch";
            this.CSSearch.Size = new System.Drawing.Size(269, 148);
            this.CSSearch.TabBackColorSelected = System.Drawing.Color.White;
            this.CSSearch.TabIndex = 1;
            this.CSSearch.Text = "문의";
            // 
            // csLatetyView
            // 
            this.csLatetyView.BackColor = System.Drawing.Color.White;
            this.csLatetyView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.csLatetyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csLatetyView.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.csLatetyView.HideSelection = false;
            this.csLatetyView.Location = new System.Drawing.Point(0, 0);
            this.csLatetyView.Name = "csLatetyView";
            this.csLatetyView.ReadOnly = true;
            this.csLatetyView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.csLatetyView.Size = new System.Drawing.Size(269, 148);
            this.csLatetyView.TabIndex = 6;
            this.csLatetyView.TabStop = false;
            this.csLatetyView.Text = "";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BackColor = System.Drawing.Color.FromArgb(255, 254, 241);
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Panel1.Controls.Add(this.panel2);
            this.splitContainer6.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer6.Panel2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.splitContainer6.Size = new System.Drawing.Size(235, 148);
            this.splitContainer6.SplitterDistance = 98;
            this.splitContainer6.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.csMsgView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(225, 88);
            this.panel2.TabIndex = 1;
            // 
            // csMsgView
            // 
            this.csMsgView.BackColor = System.Drawing.Color.FromArgb(255, 254, 241);
            this.csMsgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.csMsgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csMsgView.HideSelection = false;
            this.csMsgView.Location = new System.Drawing.Point(0, 0);
            this.csMsgView.Name = "csMsgView";
            this.csMsgView.ReadOnly = true;
            this.csMsgView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.csMsgView.Size = new System.Drawing.Size(225, 88);
            this.csMsgView.TabIndex = 0;
            this.csMsgView.TabStop = false;
            this.csMsgView.Text = "";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(5, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.csMsg);
            this.splitContainer3.Panel2.Controls.Add(this.button1);
            this.splitContainer3.Size = new System.Drawing.Size(225, 41);
            this.splitContainer3.SplitterDistance = 177;
            this.splitContainer3.TabIndex = 0;
            // 
            // csMsg
            // 
            this.csMsg.BackColor = System.Drawing.Color.Snow;
            this.csMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.csMsg.Location = new System.Drawing.Point(0, 0);
            this.csMsg.Multiline = true;
            this.csMsg.Name = "csMsg";
            this.csMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.csMsg.Size = new System.Drawing.Size(177, 41);
            this.csMsg.TabIndex = 1;
            this.csMsg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.csMsg_KeyDown);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(44, 41);
            this.button1.TabIndex = 2;
            this.button1.Text = "등록";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(100, 96);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.BorderColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel4);
            this.c1SplitContainer1.Size = new System.Drawing.Size(1284, 174);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.SplitterWidth = 10;
            this.c1SplitContainer1.TabIndex = 2;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel1.Controls.Add(this.c1Button1);
            this.c1SplitterPanel1.Controls.Add(this.c1DockingTab4);
            this.c1SplitterPanel1.Dock = (C1.Win.C1SplitContainer.PanelDockStyle)2;
            this.c1SplitterPanel1.KeepRelativeSize = false;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Size = new System.Drawing.Size(271, 174);
            this.c1SplitterPanel1.SizeRatio = 21.272D;
            this.c1SplitterPanel1.TabIndex = 0;
            this.c1SplitterPanel1.Text = "최근 주문/문의";
            this.c1SplitterPanel1.Width = 271;
            // 
            // c1Button1
            // 
            this.c1Button1.AutoSize = true;
            this.c1Button1.BackColor = System.Drawing.Color.Transparent;
            this.c1Button1.FlatAppearance.BorderSize = 0;
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Image = global::EMP.Properties.Resources.상세보기;
            this.c1Button1.Location = new System.Drawing.Point(92, 1);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(69, 22);
            this.c1Button1.TabIndex = 10;
            this.c1Button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c1Button1.UseVisualStyleBackColor = false;
            this.c1Button1.VisualStyleBaseStyle = (C1.Win.C1Input.VisualStyle)2;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            this.c1Button1.MouseLeave += new System.EventHandler(this.c1Button1_MouseLeave);
            this.c1Button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c1Button1_MouseMove);
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel3.Controls.Add(this.c1DockingTab1);
            this.c1SplitterPanel3.Dock = (C1.Win.C1SplitContainer.PanelDockStyle)2;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(281, 0);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Size = new System.Drawing.Size(756, 174);
            this.c1SplitterPanel3.SizeRatio = 76.133D;
            this.c1SplitterPanel3.TabIndex = 2;
            this.c1SplitterPanel3.Text = "로그";
            this.c1SplitterPanel3.Width = 756;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab1.Controls.Add(this.stockLogPage);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.KeepClosedPages = false;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.c1DockingTab1.Size = new System.Drawing.Size(756, 174);
            this.c1DockingTab1.TabAreaBackColor = System.Drawing.Color.Transparent;
            this.c1DockingTab1.TabIndex = 1;
            this.c1DockingTab1.TabsSpacing = 0;
            this.c1DockingTab1.TabStyle = (C1.Win.C1Command.TabStyleEnum)2;
            this.c1DockingTab1.VisualStyle = (C1.Win.C1Command.VisualStyle)0;
            this.c1DockingTab1.VisualStyleBase = (C1.Win.C1Command.VisualStyle)12;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.Controls.Add(this.splitContainer2);
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(754, 148);
            this.c1DockingTabPage1.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "로그";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.tabProdLogGrid1);
            this.splitContainer2.Size = new System.Drawing.Size(754, 148);
            this.splitContainer2.SplitterDistance = 115;
            this.splitContainer2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitContainer1.Panel1.Controls.Add(this.Img_preView);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 6, 2, 6);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.masterCodeView);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(6, 0, 2, 6);
            this.splitContainer1.Size = new System.Drawing.Size(115, 148);
            this.splitContainer1.SplitterDistance = 115;
            this.splitContainer1.TabIndex = 0;
            // 
            // Img_preView
            // 
            this.Img_preView.BackColor = System.Drawing.Color.White;
            this.Img_preView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Img_preView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Img_preView.Font = new System.Drawing.Font("돋움", 9F);
            this.Img_preView.ForeColor = System.Drawing.Color.White;
            this.Img_preView.ImageFileName = "";
            this.Img_preView.LabelText = "";
            this.Img_preView.Location = new System.Drawing.Point(6, 6);
            this.Img_preView.Margin = new System.Windows.Forms.Padding(0);
            this.Img_preView.Name = "Img_preView";
            this.Img_preView.Size = new System.Drawing.Size(107, 103);
            this.Img_preView.TabIndex = 2;
            // 
            // masterCodeView
            // 
            this.masterCodeView.AutoSize = true;
            this.masterCodeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.masterCodeView.Font = new System.Drawing.Font("돋움", 7.7F, System.Drawing.FontStyle.Bold);
            this.masterCodeView.Location = new System.Drawing.Point(6, 0);
            this.masterCodeView.Name = "masterCodeView";
            this.masterCodeView.Size = new System.Drawing.Size(0, 11);
            this.masterCodeView.TabIndex = 0;
            this.masterCodeView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 148);
            this.panel1.TabIndex = 1;
            // 
            // tabProdLogGrid1
            // 
            this.tabProdLogGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdLogGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabProdLogGrid1.Name = "tabProdLogGrid1";
            this.tabProdLogGrid1.PK = "0";
            this.tabProdLogGrid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabProdLogGrid1.Size = new System.Drawing.Size(635, 148);
            this.tabProdLogGrid1.TabIndex = 0;
            // 
            // stockLogPage
            // 
            this.stockLogPage.CaptionText = "재고로그";
            this.stockLogPage.Controls.Add(this.tabProdStockLogGrid1);
            this.stockLogPage.Location = new System.Drawing.Point(1, 25);
            this.stockLogPage.Name = "stockLogPage";
            this.stockLogPage.Size = new System.Drawing.Size(754, 148);
            this.stockLogPage.TabBackColorSelected = System.Drawing.Color.White;
            this.stockLogPage.TabIndex = 1;
            this.stockLogPage.Text = "재고로그";
            // 
            // tabProdStockLogGrid1
            // 
            this.tabProdStockLogGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdStockLogGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabProdStockLogGrid1.Name = "tabProdStockLogGrid1";
            this.tabProdStockLogGrid1.PK = null;
            this.tabProdStockLogGrid1.Size = new System.Drawing.Size(754, 148);
            this.tabProdStockLogGrid1.TabIndex = 0;
            // 
            // c1SplitterPanel4
            // 
            this.c1SplitterPanel4.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel4.Controls.Add(this.c1Button2);
            this.c1SplitterPanel4.Controls.Add(this.c1DockingTab2);
            this.c1SplitterPanel4.Height = 174;
            this.c1SplitterPanel4.Location = new System.Drawing.Point(1047, 0);
            this.c1SplitterPanel4.Name = "c1SplitterPanel4";
            this.c1SplitterPanel4.Size = new System.Drawing.Size(237, 174);
            this.c1SplitterPanel4.TabIndex = 3;
            this.c1SplitterPanel4.Text = "메모";
            // 
            // c1Button2
            // 
            this.c1Button2.AutoSize = true;
            this.c1Button2.FlatAppearance.BorderSize = 0;
            this.c1Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button2.Image = global::EMP.Properties.Resources.메모관리;
            this.c1Button2.Location = new System.Drawing.Point(75, 1);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(67, 22);
            this.c1Button2.TabIndex = 11;
            this.c1Button2.TabStop = false;
            this.c1Button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c1Button2.UseVisualStyleBackColor = false;
            this.c1Button2.VisualStyleBaseStyle = (C1.Win.C1Input.VisualStyle)2;
            this.c1Button2.Click += new System.EventHandler(this.ProdMemoBt_Click);
            this.c1Button2.MouseLeave += new System.EventHandler(this.c1Button1_MouseLeave);
            this.c1Button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c1Button1_MouseMove);
            // 
            // c1DockingTab2
            // 
            this.c1DockingTab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab2.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab2.KeepClosedPages = false;
            this.c1DockingTab2.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab2.Name = "c1DockingTab2";
            this.c1DockingTab2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.c1DockingTab2.Size = new System.Drawing.Size(237, 174);
            this.c1DockingTab2.TabAreaBackColor = System.Drawing.Color.Transparent;
            this.c1DockingTab2.TabIndex = 2;
            this.c1DockingTab2.TabsSpacing = 0;
            this.c1DockingTab2.TabStyle = (C1.Win.C1Command.TabStyleEnum)2;
            this.c1DockingTab2.VisualStyle = (C1.Win.C1Command.VisualStyle)0;
            this.c1DockingTab2.VisualStyleBase = (C1.Win.C1Command.VisualStyle)12;
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.Controls.Add(this.splitContainer6);
            this.c1DockingTabPage2.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(235, 148);
            this.c1DockingTabPage2.TabBackColorSelected = System.Drawing.Color.FromArgb(255, 254, 241);
            this.c1DockingTabPage2.TabIndex = 0;
            this.c1DockingTabPage2.Text = "상품메모";
            // 
            // TabProdLogMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdLogMain";
            this.Size = new System.Drawing.Size(1284, 174);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab4)).EndInit();
            this.c1DockingTab4.ResumeLayout(false);
            this.OrderSearch.ResumeLayout(false);
            this.CSSearch.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel1.PerformLayout();
            this.c1SplitterPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.c1DockingTabPage1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.stockLogPage.ResumeLayout(false);
            this.c1SplitterPanel4.ResumeLayout(false);
            this.c1SplitterPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).EndInit();
            this.c1DockingTab2.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox csMsg;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private TabProdImageControl Img_preView;
        private C1.Win.C1Command.C1DockingTab c1DockingTab4;
        private C1.Win.C1Command.C1DockingTabPage OrderSearch;
        private C1.Win.C1Command.C1DockingTabPage CSSearch;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel4;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Its Name must stay "ordLatetyView" for SetViewBox to fill it and to skip scrolling it to
        /// the end.
        /// </summary>
        private BeatRichTextBox ordLatetyView;
        private BeatRichTextBox csLatetyView;
        private BeatRichTextBox csMsgView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label masterCodeView;
        private TabProdLogGrid tabProdLogGrid1;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1Input.C1Button c1Button2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Removed from c1DockingTab1 by Init for users without stock rights; its grid is then
        /// never loaded.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage stockLogPage;
        private TabProdStockLogGrid tabProdStockLogGrid1;
    }
}
