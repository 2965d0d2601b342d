/*
 * Provides several product-entry windows. The chooser opens the detail window, the upload form or
 * the collection window for a picked shop account, shows each one with the chooser's owner, and
 * then closes itself. The upload form builds a ProdUploadProcess from the chosen file, format and
 * options and runs it on a BackgroundWorker that feeds progress back through ReportProgress. It
 * disposes the process when the worker completes. The set manager reloads the set list for a
 * master or shop-account scope whenever its combo changes. The option-matching form searches
 * option rows, lets only sku_code be edited, and writes back modified rows together with a product
 * log.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EMP.VelnoVel.Excel;

namespace EMP
{
    /// <summary>
    /// 상품 추가 방법 고르기: 직접 등록(상품 상세창), 엑셀/XML 일괄 업로드, 판매처 상품 가져오기(수집)
    /// </summary>
    public class TabProdAddMode : Form
    {
        public TabProdAddMode()
        {
            Text = "상품 추가";
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("돋움", 9F);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 3, ColumnCount = 1, Padding = new Padding(12) };
            table.Controls.Add(MakeButton("직접 등록 (상품 상세창)", (s, e) => OpenInsert()), 0, 0);
            table.Controls.Add(MakeButton("엑셀 / XML 일괄 업로드", (s, e) => OpenUpload()), 0, 1);
            table.Controls.Add(MakeButton("판매처 상품 가져오기", (s, e) => OpenScrap()), 0, 2);
            Controls.Add(table);
        }

        static Button MakeButton(string text, EventHandler click)
        {
            var bt = new Button { Text = text, Dock = DockStyle.Fill, Height = 44 };
            bt.Click += click;
            return bt;
        }

        void OpenInsert()
        {
            var frm = new EMP.Common.TabProdDetailWindow(null, new List<string>(), true);
            // The new window is owned by the chooser's owner rather than by the chooser, so it
            // stays open after Close below.
            frm.Show(Owner);
            Close();
        }

        void OpenUpload()
        {
            var frm = new TabProdExcelUploadForm(ProdUploadProcess.ProdUpoadType.MASTER) { StartPosition = FormStartPosition.CenterParent };
            frm.Show(Owner);
            Close();
        }

        void OpenScrap()
        {
            // Offers the accounts that have either automatic product flag set to "1". If none has
            // one, every account of the user is offered.
            var malls = AppData.User.Malls.Where(o => o.AutoGetProd == "1" || o.AutoProd == "1").ToList();
            if (malls.Count == 0) malls = AppData.User.Malls.ToList();
            using (var pick = new Form { Text = "판매처 선택", ClientSize = new Size(320, 360), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                // Items are added in the same order as malls, so SelectedIndex maps straight back
                // into malls below.
                malls.ForEach(o => list.Items.Add(string.Format("{0} ({1})", o.Name, o.ID)));
                var ok = new Button { Text = "가져오기", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                pick.Controls.Add(list);
                pick.Controls.Add(ok);
                // Cancelling, or confirming without a selection, returns early and leaves the
                // chooser open.
                if (pick.ShowDialog(this) != DialogResult.OK || list.SelectedIndex < 0) return;
                var frm = new TabProdScrapWindowFullAuto(malls[list.SelectedIndex]);
                frm.Show(Owner);
            }
            // Reached only after a collection window has been opened.
            Close();
        }
    }

    /// <summary>
    /// 상품 엑셀/XML 업로드 창: 파일과 형식(마스터/슬레이브/옵션/옵션이미지/본문/품목정보/큐텐/엔소고/쿠팡/단일)을 골라
    /// ProdUploadProcess 로 저장하고 결과 엑셀을 연다. 진행은 작업 스레드(BackgroundWorker)에서.
    /// </summary>
    public class TabProdExcelUploadForm : Form
    {
        protected ComboBox typeBox;
        protected TextBox fileBox;
        protected CheckBox editOnly, noEditSlave, forceImgCate, stopError, addOnly;
        protected ProgressBar progress;
        protected Button startBt, cancelBt;
        protected BackgroundWorker bg1;
        /// <summary>
        /// Progress bookkeeping: max is the total reported by the worker and is kept at least 1,
        /// and done is the count so far. Both are reset on every start.
        /// </summary>
        int max = 1, done = 0;
        DateTime startTime;
        /// <summary>
        /// Upload process for the current run. It is created in StartUpload and disposed when the
        /// worker completes.
        /// </summary>
        ProdUploadProcess pig;

        /// <summary>
        /// Maps combo captions to upload types; the key order here sets the order of the combo
        /// items.
        /// </summary>
        static readonly Dictionary<string, ProdUploadProcess.ProdUpoadType> Types = new Dictionary<string, ProdUploadProcess.ProdUpoadType>
        {
            { "상품(마스터)", ProdUploadProcess.ProdUpoadType.MASTER },
            { "판매처별 정보(슬레이브)", ProdUploadProcess.ProdUpoadType.SLAVE },
            { "상품 옵션", ProdUploadProcess.ProdUpoadType.OPT },
            { "옵션 이미지", ProdUploadProcess.ProdUpoadType.OPTIMAGE },
            { "판매처별 상세설명", ProdUploadProcess.ProdUpoadType.CONTENT },
            { "품목정보", ProdUploadProcess.ProdUpoadType.INFO },
            { "큐텐(Global)", ProdUploadProcess.ProdUpoadType.QOO10MASTER },
            { "엔소고", ProdUploadProcess.ProdUpoadType.ENSOGO },
            { "쿠팡", ProdUploadProcess.ProdUpoadType.COUPANG },
            { "단일형식", ProdUploadProcess.ProdUpoadType.SINGLE },
        };

        public TabProdExcelUploadForm(ProdUploadProcess.ProdUpoadType type)
        {
            Text = "상품 엑셀/XML 업로드";
            ClientSize = new Size(520, 260);
            Font = new Font("돋움", 9F);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
            typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            typeBox.Items.AddRange(Types.Keys.ToArray());
            // The type given to the constructor must be one of the values above, otherwise First
            // throws.
            typeBox.SelectedItem = Types.First(o => o.Value == type).Key;
            fileBox = new TextBox { Width = 300, ReadOnly = true };
            var browse = new Button { Text = "찾기" };
            browse.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "EXCEL, XML|*.xls;*.xlsx;*.xml" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) fileBox.Text = dlg.FileName;
            };
            editOnly = new CheckBox { Text = "수정만 (신규등록 안함)", AutoSize = true };
            addOnly = new CheckBox { Text = "신규등록만", AutoSize = true };
            noEditSlave = new CheckBox { Text = "판매처 정보는 바꾸지 않음", AutoSize = true };
            forceImgCate = new CheckBox { Text = "카테고리 오류가 있어도 진행", AutoSize = true };
            stopError = new CheckBox { Text = "오류가 나면 멈춤", AutoSize = true };
            var opts = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            opts.Controls.AddRange(new Control[] { editOnly, addOnly, noEditSlave, forceImgCate, stopError });
            table.Controls.Add(new Label { Text = "형식", AutoSize = true }, 0, 0); table.Controls.Add(typeBox, 1, 0);
            table.Controls.Add(new Label { Text = "파일", AutoSize = true }, 0, 1); table.Controls.Add(fileBox, 1, 1); table.Controls.Add(browse, 2, 1);
            table.Controls.Add(opts, 0, 2); table.SetColumnSpan(opts, 3);
            progress = new ProgressBar { Dock = DockStyle.Bottom, Height = 18 };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            cancelBt = new Button { Text = "닫기" };
            // While a run is active, this only requests cancellation on bg1, the same worker
            // handed to ProdUploadProcess. When idle, it closes the form.
            cancelBt.Click += (s, e) => { if (bg1.IsBusy) bg1.CancelAsync(); else Close(); };
            startBt = new Button { Text = "업로드 시작" };
            startBt.Click += (s, e) => StartUpload();
            bottom.Controls.Add(cancelBt);
            bottom.Controls.Add(startBt);
            Controls.Add(table);
            Controls.Add(progress);
            Controls.Add(bottom);

            bg1 = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bg1.DoWork += bg1_DoWork;
            bg1.ProgressChanged += bg1_ProgressChanged;
            bg1.RunWorkerCompleted += bg1_RunWorkerCompleted;
        }

        void StartUpload()
        {
            // A missing or empty path stops here with a prompt.
            if (!File.Exists(fileBox.Text)) { MessageBox.Show("업로드할 파일을 선택하십시오."); return; }
            // Only a .xml extension, in any letter case, selects XML mode; .xls, .xlsx and
            // anything else are treated as Excel.
            var mode = Path.GetExtension(fileBox.Text).ToLower() == ".xml" ? ProdUploadProcess.ProdUpoadByEXCELorXMLMode.XML : ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL;
            // The process receives bg1 and a callback that forwards its (value, state) pairs to
            // ReportProgress, which raises ProgressChanged on the UI thread.
            pig = new ProdUploadProcess(fileBox.Text, mode, Types[Convert.ToString(typeBox.SelectedItem)], editOnly.Checked, noEditSlave.Checked, forceImgCate.Checked, stopError.Checked, addOnly.Checked, bg1,
                (p, state) => bg1.ReportProgress(p, state));
            // Start stays disabled for the whole run, so RunWorkerAsync is not called again while
            // the worker is busy.
            startBt.Enabled = false;
            cancelBt.Text = "중단";
            startTime = DateTime.Now;
            max = 1; done = 0;
            bg1.RunWorkerAsync();
        }

        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; any exception thrown here arrives in
            // RunWorkerCompletedEventArgs.Error.
            pig.ProdUpoadByEXCELorXML(5);
        }

        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // "MAX" 는 전체 건수, "ADD" 는 하나 더, 그 밖은 지금까지 건수
            string state = Convert.ToString(e.UserState);
            // For example, MAX 250 sets max to 250 and done to 0, then ADD 1 makes done 1, and a
            // plain value of 120 sets done to 120. A MAX of 0 still leaves max at 1.
            if (state == "MAX") { max = Math.Max(1, e.ProgressPercentage); done = 0; }
            else if (state == "ADD") done += e.ProgressPercentage;
            else done = e.ProgressPercentage;
            progress.Maximum = max;
            // Value is clamped into 0..max because ProgressBar throws on an out-of-range value.
            progress.Value = Math.Min(max, Math.Max(0, done));
        }

        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            startBt.Enabled = true;
            cancelBt.Text = "닫기";
            // On error only the message is shown; the counts, the result file and the grid refresh
            // are skipped.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "업로드 오류");
            else
            {
                MessageBox.Show(string.Format("총 {0:N0}건 중 {1:N0}건 실패", pig.TotalCount, pig.FailedCount), "업로드 완료");
                // The result-file dialog is offered only when the process produced a file name.
                if (!string.IsNullOrEmpty(pig.ResultFileName))
                    ProdUploadProcess.OpenResultExcelDialog(this, pig.TotalCount, pig.FailedCount, pig.ResultFileName, startTime);
                // Refreshes the main product grid when it exists, ignoring any failure.
                try { if (Program.mf != null && Program.mf.tabProd1 != null) Program.mf.tabProd1.RefreshGrid(); } catch { }
            }
            // Disposed on both outcomes; the next start builds a new process.
            pig.Dispose();
        }
    }

    /// <summary>
    /// 세트 그룹 관리: 판매처 아이디별 상품등록 세트 목록 (세트 관리 모드의 세트 목록)
    /// </summary>
    public class TabProdSetManager : Form
    {
        TabProdSetList setList;
        ComboBox malls;

        public TabProdSetManager()
        {
            Text = "세트 그룹 관리";
            ClientSize = new Size(900, 600);
            Font = new Font("돋움", 9F);
            malls = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            malls.Items.Add("전체 판매처");
            // Index 0 is a plain string meaning all shops, and each later item wraps one shop
            // account.
            AppData.User.Malls.ForEach(o => malls.Items.Add(new MallItem(o)));
            setList = new TabProdSetList { Dock = DockStyle.Fill, SetManagerOpen = true };
            Controls.Add(setList);
            Controls.Add(malls);
            malls.SelectedIndexChanged += (s, e) => LoadSets();
            // Selecting index 0 on Load raises SelectedIndexChanged, which performs the first
            // load.
            Load += (s, e) => malls.SelectedIndex = 0;
        }

        void LoadSets()
        {
            // For the first item the cast yields null, so the list loads in master mode. Otherwise
            // the account's code and ID load it in site mode.
            var item = malls.SelectedItem as MallItem;
            var site = item == null ? new SiteIdData() { mode = SiteIdMode.Master } : new SiteIdData(item.Mall.Code, item.Mall.ID) { mode = SiteIdMode.SiteId };
            setList.LoadSetList(site, 0);
        }
    }
}

namespace EMP.Common.Excel
{
    /// <summary>
    /// 공급처용 상품 추가: 판매처별 정보(슬레이브) 엑셀 업로드
    /// </summary>
    public class TabProdExcelSlaveForm : EMP.TabProdExcelUploadForm
    {
        public mainForm parent { get; set; }

        public TabProdExcelSlaveForm() : base(EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.SLAVE)
        {
            Text = "판매처별 상품정보 엑셀 업로드";
            // The base constructor fixes the type to SLAVE, and disabling the combo keeps it from
            // being changed.
            typeBox.Enabled = false;
        }
    }
}

namespace EMP.VelnoVel.Etc
{
    /// <summary>
    /// 옵션 매칭: 상품 옵션(옵션명 조합)마다 SKU 코드를 이어 재고/주문 매칭에 쓴다
    /// </summary>
    public class TabProdOptMatch : Form
    {
        BeatMysql _m;
        /// <summary>
        /// The connection opens lazily on first use and is disposed together with the form.
        /// </summary>
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }
        TextBox keyword;
        DataGridView grid;
        DataTable table;

        public TabProdOptMatch()
        {
            Text = "옵션 매칭 (SKU)";
            ClientSize = new Size(860, 560);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("돋움", 9F);
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            keyword = new TextBox { Width = 260 };
            var search = new Button { Text = "검색" };
            search.Click += (s, e) => Search();
            keyword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) Search(); };
            top.Controls.AddRange(new Control[] { new Label { Text = "상품코드/상품명", AutoSize = true }, keyword, search });
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(new Button { Text = "닫기", DialogResult = DialogResult.Cancel });
            var save = new Button { Text = "SKU 저장", AutoSize = true };
            save.Click += (s, e) => Save();
            bottom.Controls.Add(save);
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        void Search()
        {
            string kw = keyword.Text.Trim();
            // Matches product codes or names that contain the keyword, so an empty keyword matches
            // all. It skips options of type NONE and returns at most 1000 rows.
            using (DataSet ds = DBQuery.GetDataSet(m, string.Format(@"select o.number, o.code, a.name, o.type, o.opt1, o.opt2, o.opt3, o.sku_code from {0} as o inner join {1} as a on (a.code=o.code)
                where o.type<>'NONE' and (a.code like concat('%',@kw,'%') or a.name like concat('%',@kw,'%')) order by o.code, o.rid, o.number limit 1000", AppData.TB_ShopOpt, AppData.TB_Shop), "opt", "@kw", kw))
            {
                // The table is copied so it outlives the disposed DataSet. AcceptChanges marks
                // every row Unchanged, so only later edits count as Modified.
                table = ds.Tables[0].Copy();
                table.AcceptChanges();
                grid.DataSource = table;
                // Makes every column except sku_code read-only.
                foreach (DataGridViewColumn c in grid.Columns) c.ReadOnly = c.Name != "sku_code";
            }
        }

        void Save()
        {
            if (table == null) return;
            // Commits a pending cell edit into the DataTable before the rows are checked.
            grid.EndEdit();
            int n = 0;
            foreach (DataRow r in table.Rows)
            {
                // Rows not edited since the last search or save are skipped.
                if (r.RowState != DataRowState.Modified) continue;
                // The SKU is trimmed before it is stored, and the row is matched by its number
                // key.
                DBQuery.Run(m, string.Format("update {0} set sku_code=@sku where number=@pk", AppData.TB_ShopOpt),
                    "@sku", Convert.ToString(r["sku_code"]).Trim(), "@pk", Convert.ToString(r["number"]));
                // Each saved row also writes a product log entry holding the three option values
                // and the row's sku_code.
                ProdProcess.AddProdLog(m, Convert.ToString(r["code"]), string.Format("옵션 SKU 매칭 ({0} {1} {2} → {3})", r["opt1"], r["opt2"], r["opt3"], r["sku_code"]), false);
                n++;
            }
            // Resets the row states, so a second save does not write the same rows again.
            table.AcceptChanges();
            MessageBox.Show(string.Format("{0:N0}건 저장되었습니다.", n));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }
    }
}
