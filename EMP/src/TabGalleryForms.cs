using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 갤러리 갱신: 갤러리를 쓰는 판매처 아이디를 골라 갤러리 작업을 만든다 (저장된 갤러리 설정의 출력 개수/순서/우선 출력 상품)
    /// </summary>
    public class TabGallerySyncForm : Form
    {
        public DMall[] PreCheckedMalls = new DMall[] { };
        CheckedListBox list;

        public TabGallerySyncForm()
        {
            Text = "갤러리 갱신";
            ClientSize = new Size(380, 420);
            list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            close.Click += (s, e) => Close();
            var run = new Button { Text = "갱신 시작", AutoSize = true };
            run.Click += (s, e) => StartSync();
            bottom.Controls.Add(close);
            bottom.Controls.Add(run);
            Controls.Add(list);
            Controls.Add(bottom);
            Load += (s, e) => LoadMalls();
        }

        /// <summary>
        /// 갤러리를 쓰는 판매처 아이디 (자동갤러리 사용)
        /// </summary>
        public static List<DMall> GalleryMalls()
        {
            return AppData.User.Malls.Where(o => o.AutoGallery == "1").ToList();
        }

        void LoadMalls()
        {
            foreach (var mall in GalleryMalls())
            {
                bool check = PreCheckedMalls.Length == 0 || PreCheckedMalls.Any(o => o.Code == mall.Code && o.ID == mall.ID);
                list.Items.Add(new MallItem(mall), check);
            }
            if (list.Items.Count == 0)
                list.Items.Add("갤러리를 사용하는 판매처가 없습니다. (판매처 설정 > 자동갤러리)");
        }

        void StartSync()
        {
            int made = 0;
            foreach (var item in list.CheckedItems.OfType<MallItem>())
            {
                var data = GalleryProcess.GetUserData(item.Mall.Code, item.Mall.ID);
                string max = data.ContainsKey("print_prod_max") && !string.IsNullOrEmpty(data["print_prod_max"]) ? data["print_prod_max"] : GalleryProcess.GetSiteMaxCount(item.Mall.Code).ToString();
                string order = data.ContainsKey("print_order") ? data["print_order"] : "";
                bool top = data.ContainsKey("prodtopview_c") && data["prodtopview_c"] == "on";
                var topList = data.ContainsKey("prodtopview") ? data["prodtopview"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()).ToList() : new List<string>();
                ProdProcess.StartGalleryDo(item.Mall, max, order, top, topList);
                made++;
            }
            MessageBox.Show(made > 0 ? string.Format("{0:N0}개 판매처의 갤러리 갱신 작업을 시작했습니다.", made) : "갱신할 판매처를 선택하십시오.");
            if (made > 0) Close();
        }
    }

    /// <summary>
    /// 갤러리 소스 보기: 판매처 상품설명에 넣을 갤러리 HTML 을 보여주고 복사한다
    /// </summary>
    public class TabGallerySource : Form
    {
        TextBox source, sourceNew;
        Label newLabel;
        Button copyNew;

        public string viewSource { get { return source.Text; } set { source.Text = value; } }
        public string viewSourceNew { get { return sourceNew.Text; } set { sourceNew.Text = value; } }

        public TabGallerySource()
        {
            Text = "갤러리 소스";
            ClientSize = new Size(620, 350);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 4, ColumnCount = 1 };
            source = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            sourceNew = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            newLabel = new Label { Text = "새 상품설명용 소스", AutoSize = true };
            var copy = new Button { Text = "소스 복사", AutoSize = true };
            copy.Click += (s, e) => { if (source.Text != "") Clipboard.SetText(source.Text); };
            copyNew = new Button { Text = "새 소스 복사", AutoSize = true };
            copyNew.Click += (s, e) => { if (sourceNew.Text != "") Clipboard.SetText(sourceNew.Text); };
            table.Controls.Add(source, 0, 0);
            table.Controls.Add(copy, 0, 1);
            table.Controls.Add(newLabel, 0, 2);
            table.Controls.Add(sourceNew, 0, 3);
            Controls.Add(table);
            Controls.Add(copyNew);
            copyNew.Dock = DockStyle.Bottom;
        }

        /// <summary>
        /// 새 상품설명용 소스(옥션) 칸을 보일지
        /// </summary>
        public void showLabelAndButton(bool show)
        {
            newLabel.Visible = sourceNew.Visible = copyNew.Visible = show;
        }
    }

    /// <summary>
    /// 갤러리 미리보기 (갤러리 서버가 만든 HTML)
    /// </summary>
    public class TabGalleryView : Form
    {
        public string SiteCode { get; set; }
        public string SiteID { get; set; }
        CommonData.WebView browser;

        public TabGalleryView()
        {
            Text = "갤러리 미리보기";
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;
            browser = new CommonData.WebView { Dock = DockStyle.Fill };
            Controls.Add(browser);
            Shown += (s, e) =>
            {
                string html = GalleryProcess.GetPreviewHTML(SiteCode, SiteID);
                browser.ShowHtml(string.IsNullOrEmpty(html) ? "<html><body>갤러리 미리보기를 가져오지 못했습니다.</body></html>" : html);
            };
        }
    }

    /// <summary>
    /// 갤러리 우선 출력 상품 찾기: 판매처에 등록된 상품을 검색해 고른 상품의 판매처 상품번호를 _inputCodes 로 (쉼표 구분)
    /// </summary>
    public class TabGallerySearchForm : Form
    {
        public string siteCode;
        public string siteID;
        public string siteName;
        public string _inputCodes = "";

        BeatMysql _m;
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }
        TextBox keyword;
        DataGridView list;

        public TabGallerySearchForm()
        {
            Text = "우선 출력 상품 찾기";
            ClientSize = new Size(620, 460);
            StartPosition = FormStartPosition.CenterParent;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            keyword = new TextBox { Width = 300 };
            var search = new Button { Text = "검색" };
            search.Click += (s, e) => Search();
            keyword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) Search(); };
            top.Controls.AddRange(new Control[] { new Label { Text = "상품명/코드", AutoSize = true }, keyword, search });
            list = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(new Button { Text = "취소", DialogResult = DialogResult.Cancel });
            var ok = new Button { Text = "선택" };
            ok.Click += (s, e) =>
            {
                _inputCodes = string.Join(",", list.SelectedRows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["slave_reg_code"].Value)).Where(o => o != "").ToArray());
                DialogResult = DialogResult.OK;
            };
            bottom.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        void Search()
        {
            string kw = keyword.Text.Trim();
            string sql = string.Format("select c.slave_reg_code, a.code, a.name, c.slave_state from {0} as a inner join {1} as c on (a.code=c.code) where c.site_code=@sc and c.site_id=@sid and c.slave_reg_code<>'' and (a.name like concat('%',@kw,'%') or a.code like concat('%',@kw,'%')) order by a.number desc limit 200",
                AppData.TB_Shop, AppData.TB_ShopDetailMall);
            using (DataSet ds = DBQuery.GetDataSet(m, sql, "search", "@sc", siteCode ?? "", "@sid", siteID ?? "", "@kw", kw))
                list.DataSource = ds.Tables[0].Copy();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 갤러리 스킨 고르기 (갤러리 서버의 스킨 그림)
    /// </summary>
    public class TabGallerySkinWindow : Form
    {
        public TabGallerySkinWindow(TabGalleryForm parent)
        {
            Text = "갤러리 스킨 선택";
            ClientSize = new Size(640, 440);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            for (int i = 1; i <= 12; i++)
            {
                string no = i.ToString();
                string img = string.Format("{0}/_skins/skin_{1:00}.gif", Program.a.buGallery, i);
                string title = string.Format("스킨 {0}", i);
                var pic = new PictureBox { Size = new Size(140, 100), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
                try { pic.LoadAsync(img); } catch { }
                pic.Click += (s, e) =>
                {
                    parent.SetMySkinText(no, title);
                    parent.SetMySkinImg(img);
                    DialogResult = DialogResult.OK;
                };
                var box = new Panel { Size = new Size(146, 124) };
                box.Controls.Add(pic);
                box.Controls.Add(new Label { Text = title, Dock = DockStyle.Bottom, Height = 18 });
                flow.Controls.Add(box);
            }
            Controls.Add(flow);
        }
    }

    /// <summary>
    /// 무료배송 아이콘 고르기
    /// </summary>
    public class TabGalleryIconWindow : Form
    {
        public TabGalleryIconWindow(TabGalleryForm parent)
        {
            Text = "무료배송 아이콘 선택";
            ClientSize = new Size(420, 260);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            for (int i = 1; i <= 8; i++)
            {
                string no = i.ToString();
                string img = string.Format("{0}/_icons/freedeliv/icon_{1:00}.gif", Program.a.buGallery, i);
                var pic = new PictureBox { Size = new Size(90, 50), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
                try { pic.LoadAsync(img); } catch { }
                pic.Click += (s, e) =>
                {
                    parent.SetFreeDelivIcon(img, no);
                    DialogResult = DialogResult.OK;
                };
                flow.Controls.Add(pic);
            }
            Controls.Add(flow);
        }
    }
}
