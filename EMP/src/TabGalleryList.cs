using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabGalleryList : Form
    {
        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        List<DMall> _Malls;
        /// <summary>
        /// The value must not be null, since its Count feeds the account total in the header label.
        /// </summary>
        public List<DMall> Malls { get { return _Malls; } set { _Malls = value; inputLabel1.Text = string.Format("갤러리 설정이 가능한 {0:N0}개의 오픈마켓 계정이 등록되어 있습니다.", _Malls.Count); } }
        bool ld = false; //refreshing
        C1.Win.C1FlexGrid.Row CurrentRow = null;

        public DataSet _DataSet = new DataSet();
        object objLock = new object();


        public TabGalleryList()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            try
            {
                gridgry.InitGrid("galleryGrid", "site_id", false, false, false, null, OpenGalleryDetail, "", "", "", "site_id", null, false, false, ToggleButtonClick, false);
                gridgry.Tree.Column = gridgry.Cols["site_id"].SafeIndex;
                gridgry.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols | TreeStyleFlags.Leaf;
                gridgry.Tree.LineStyle = DashStyle.Solid;
                gridgry.DropMode = DropModeEnum.None;
                // Columns up to site_id stay fixed when scrolling.
                gridgry.Cols.Frozen = gridgry.Cols["site_id"].SafeIndex;
                gridgry.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
                gridgry.AllowMerging = AllowMergingEnum.FixedOnly;
                gridgry.ScrollBars = ScrollBars.Vertical;

                gridgry.AddButtons(new BeatGridToolButton("tool_detail", "갤러리관리", OpenGalleryDetail));
                gridgry.AddButtons(new BeatGridToolButton("tool_source", "소스확인", OpenGallerySource));
                gridgry.AddButtons(new BeatGridToolButton("tool_preview", "미리보기", OpenGalleryView));
                BeatGridUtils.SetImageMapSiteLogo(gridgry, "site_logo");
                BeatGridUtils.SetImageMapStar(gridgry, "use_mode");

                gridgry.OnAfterRefresh += (sender, e) =>
                {
                    try
                    {
                        BeatGridUtils.SetRedraw(gridgry, false);
                        gridgry.MergedRanges.Clear();
                        gridgry.Subtotal(AggregateEnum.Clear);
                        // Groups rows by site_name under one node row per name. The node caption
                        // shows in the site_id tree column, which is what the owner draw later
                        // tests.
                        gridgry.Subtotal(AggregateEnum.None, 0, "site_name", "site_id", "{0}");
                        BeatGridUtils.SetRedraw(gridgry, true);
                    }
                    catch (Exception) { }
                    // Clears the selection so no row looks chosen after a rebuild.
                    gridgry.Row = -1;//select clear
                    OnAfterRefresh(this, EventArgs.Empty);//adjust title count
                };

                LoadData();
            }
            catch { }
        }


        #region Galley Grid Process

        //load source
        void LoadData()
        {
            // Only one reload runs at a time. A call made while a load is running is dropped, not
            // queued. The flag is cleared in the finally block, even when the load throws.
            if (ld) return;
            ld = true;
            var ui = SynchronizationContext.Current ?? new SynchronizationContext();
            Thread th = new Thread(() =>
            {
                try
                {
                    ui.Send(_ => gridgry.SetRedraw(false), null);

                    #region #.Init : 수정이 되었더라도 .. 파일을 갱신한다음 처리한다.
                    // Gallery data is re-read on every load, so earlier edits are not kept over
                    // the stored data.
                    AppData.User.UserGalleryInfo = GalleryProcess.GetUserDataAll();
                    #endregion

                    // Keeps the four listed codes, plus any code that starts with a digit and
                    // contains one of the same four tails. The length check keeps an empty code
                    // from throwing on the index.
                    ui.Send(_ => Malls = (from DMall o in AppData.User.Malls where (o.Code == "A001" || o.Code == "A006" || o.Code == "A027" || o.Code == "A112" || (o.Code.Length > 0 && AppData.IsDigit(o.Code[0]) && (o.Code.Contains("001") || o.Code.Contains("006") || o.Code.Contains("027") || o.Code.Contains("112")))) select o).ToList(), null);

                    // The previous DataSet is disposed before being replaced on each reload.
                    if (_DataSet != null) _DataSet.Dispose();
                    _DataSet = new DataSet();
                    MakeDataTable(_DataSet);

                    var isESM = false;

                    foreach (var mall in Malls.OrderBy(o => o.SiteIdRid))
                    {
                        // The part before the first '-' is the key into UserGalleryInfo and goes
                        // into site_logo, so "A027-2" is looked up as "A027".
                        var code = mall.Code.Split('-')[0];

                        if (code.Equals("A001") || code.Equals("A006"))
                        {
                            isESM = true;
                        }
                        else
                        {
                            isESM = false;
                        }

                        DataRow dr = _DataSet.Tables["GalleryTable"].NewRow();

                        dr["site_name"] = mall.Name; //name
                        dr["site_code"] = mall.Code; //code
                        dr["site_logo"] = code; //code
                        dr["site_id"] = mall.ID;

                        // This key is spelled "galley_height" and must match the key written in
                        // ToggleButtonClick. A missing account entry throws, and the catch
                        // supplies the default.
                        try { dr["gallery_height"] = AppData.User.UserGalleryInfo[code][mall.ID]["galley_height"]; }
                        catch (Exception) { dr["gallery_height"] = "975"; }

                        try { dr["print_prod_max"] = AppData.User.UserGalleryInfo[code][mall.ID]["print_prod_max"]; }
                        catch (Exception) { dr["print_prod_max"] = "20"; }

                        // A001/A006 rows always show off, with no lookup. Other rows with no saved
                        // entry show on ("1").
                        try { dr["use_mode"] = isESM ? "0" : (AppData.User.UserGalleryInfo[code][mall.ID]["use_mode"] == "Y" ? "1" : "0"); }
                        catch (Exception) { dr["use_mode"] = "1"; }

                        _DataSet.Tables["GalleryTable"].Rows.Add(dr);
                    }

                    //Button
                    ui.Send(_ =>
                    {
                        gridgry.ImageButtons.ForEach(o => o.AddButton(_DataSet.Tables["GalleryTable"], "site_id"));
                        gridgry.Buttons.ForEach(o => o.AddButton(_DataSet.Tables["GalleryTable"], "site_id"));

                        gridgry.SetDataBinding(_DataSet, "GalleryTable", true);
                        OnAfterRefresh(this, EventArgs.Empty);
                    }, null);
                }
                catch { }
                finally
                {
                    try
                    {
                        ui.Send(_ => gridgry.SetRedraw(true), null);
                        ld = false;
                    }
                    catch { }
                }
            });
            th.SetApartmentState(Program.DefState);
            th.Start();
        }

        //make table
        void MakeDataTable(DataSet _DataSet)
        {
            try
            {
                DataTable dt = new DataTable("GalleryTable");

                dt.Columns.Add("site_name", typeof(string));
                dt.Columns.Add("site_code", typeof(string));
                dt.Columns.Add("site_logo", typeof(object));
                dt.Columns.Add("site_id", typeof(string));
                dt.Columns.Add("print_prod_max", typeof(string));
                dt.Columns.Add("use_mode", typeof(string));
                dt.Columns.Add("gallery_height", typeof(string));
                _DataSet.Tables.Add(dt);
            }
            catch { }
        }

        #region ESM 서비스 중단안내 메세지 출력
        /// <summary>
        /// ESM 서비스 중단안내 메세지 출력
        /// </summary>
        /// <param name="site_code"></param>
        /// <returns></returns>
        private bool CheckESM(string site_code)
        {
            if (site_code.Equals("A001") || site_code.Equals("A006"))
            {
                MessageBox.Show("ESM (옥션/G마켓) 의 스토어뷰 갤러리 서비스가 잠정 중단 됩니다." + "\r\n\r\n일시: 2014년 5월 29일 부터\r\n사유: ESM 의 태그 제한 , 링크 제한 , 품질지수 반영\r\n\r\n보다 자세한 사항은 당사 공지사항을 참조하여 주십시오.\r\n불편을 드려 대단히 죄송합니다.");
                return true;
            }
            return false;
        }
        #endregion

        //setting
        public bool OpenGalleryDetail(string any)
        {
            // A null row means nothing is selected, and the method returns false.
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(gridgry);
            if (CurrentRow != null)
            {
                // site_logo holds the code before '-'. Suspended codes show the notice and open
                // nothing.
                if (CheckESM(CurrentRow["site_logo"].ToString())) return false;

                using (TabGalleryForm f = new TabGalleryForm())
                {
                    f._siteRealCode = CurrentRow["site_code"].ToString();
                    f._siteCode = CurrentRow["site_logo"].ToString();
                    f._siteID = CurrentRow["site_id"].ToString();
                    f._siteName = CurrentRow["site_name"].ToString();
                    f._galleryHeight = CurrentRow["gallery_height"].ToString();

                    f.ShowDialog();
                    // Reloads after the dialog closes so edited settings show in the grid.
                    LoadData();
                }
                return true;
            }
            return false;
        }

        //source view
        public bool OpenGallerySource(string any)
        {
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(gridgry);
            if (CurrentRow != null)
            {
                if (CheckESM(CurrentRow["site_logo"].ToString())) return false;

                using (TabGallerySource f = new TabGallerySource())
                {
                    // An empty height or "0" (the default saved by ToggleButtonClick) falls back
                    // to 975.
                    var gallery_height = (string.IsNullOrEmpty(CurrentRow["gallery_height"].ToString()) || CurrentRow["gallery_height"].ToString() == "0" ? "975" : CurrentRow["gallery_height"].ToString());
                    var siteCode = CurrentRow["site_logo"].ToString();
                    var siteRealCode = "";

                    // A code with a leading digit has that digit replaced by 'A' and the original
                    // is kept as siteRealCode, so "5027" maps as "A027" with real code "5027".
                    if (siteCode.Length > 0 && AppData.IsDigit(siteCode[0]))
                    {
                        siteRealCode = CurrentRow["site_logo"].ToString();
                        siteCode = siteCode.Remove(0, 1);
                        siteCode = siteCode.Insert(0, "A");
                    }
                    f.viewSource = BaseShop.MappingGallerySource(AppData.User.ProgramCode, siteCode, CurrentRow["site_id"].ToString(), gallery_height, "", siteRealCode);
                    // A006 gets a second source built with "new" from the unmodified site_logo,
                    // and a taller dialog to show both.
                    if (siteCode.Equals("A006"))
                    {
                        f.showLabelAndButton(true);
                        f.viewSourceNew = BaseShop.MappingGallerySource(AppData.User.ProgramCode, CurrentRow["site_logo"].ToString(), CurrentRow["site_id"].ToString(), gallery_height, "new", siteRealCode);
                        f.Height = 700;
                    }
                    else
                    {
                        f.showLabelAndButton(false);
                        f.Height = 350;
                    }

                    f.ShowDialog();
                }
                return true;
            }
            return false;
        }

        //view gallery
        public bool OpenGalleryView(string any)
        {
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(gridgry);
            if (CurrentRow != null)
            {
                if (CheckESM(CurrentRow["site_logo"].ToString())) return false;

                using (TabGalleryView f = new TabGalleryView())
                {
                    f.SiteCode = CurrentRow["site_logo"].ToString();
                    f.SiteID = CurrentRow["site_id"].ToString();

                    f.ShowDialog();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Galley Grid Event

        public void ToggleButtonClick(string field, string key, bool toggled)
        {
            try
            {
                CurrentRow = gridgry.GetCurrentRow();
                if (CheckESM(CurrentRow["site_logo"].ToString())) return;

                if (AppData.DoConfirm(string.Format("선택하신 갤러리를 {0} 하시겠습니까?", toggled ? "사용" : "사용해지")))
                {
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    // This takes the cached dictionary itself, not a copy, so the changes below
                    // also change AppData.User.UserGalleryInfo in place.
                    if (AppData.User.UserGalleryInfo.ContainsKey(CurrentRow["site_logo"].ToString()) && AppData.User.UserGalleryInfo[CurrentRow["site_logo"].ToString()].ContainsKey(CurrentRow["site_id"].ToString()))
                        data = AppData.User.UserGalleryInfo[CurrentRow["site_logo"].ToString()][CurrentRow["site_id"].ToString()];
                    // No "number" key means the account has no saved settings, so the full default
                    // set is written before use_mode is overridden.
                    if (!data.ContainsKey("number"))
                    {
                        #region #.Set Default
                        data["number"] = "";
                        data["skin_no"] = "1";
                        data["print_prod_max"] = "20";
                        data["print_order"] = "최근등록순";
                        data["use_mode"] = "Y";
                        data["galley_height"] = "0";
                        data["freedelivicon_c"] = "on";
                        data["freedelivicon_no"] = "3";
                        #endregion
                    }
                    data["use_mode"] = toggled ? "Y" : "N";

                    // These identify the account to GalleryProcess.SetUserData. They are added
                    // after the defaults, so they are present whether or not saved data existed.
                    data["Code"] = AppData.User.ProgramCode;
                    data["SiteCode"] = CurrentRow["site_logo"].ToString();
                    data["SiteID"] = CurrentRow["site_id"].ToString();

                    GalleryProcess.SetUserData(data);
                    // The reload re-reads all gallery data, so the grid reflects what was saved,
                    // not the in-memory edit.
                    LoadData();
                }
            }
            catch { }
        }

        //Owner Darw
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                var _grid = sender as C1FlexGrid;
                //ROW Index Header
                if (e.Row < _grid.Rows.Fixed || e.Col < _grid.Cols.Fixed) return;

                //이미지 버튼 처리
                if (_grid.Cols[e.Col].Name.Contains("tool_"))
                {
                    GridImageButton gridBtn = _grid[e.Row, e.Col] as GridImageButton;
                    if (gridBtn != null) e.Image = gridBtn.ToImage();
                }

                if (_grid.Cols[e.Col].Name.Equals("use_mode"))
                {
                    // The value is drawn only through the star image map set in Init, so the raw
                    // "0"/"1" text is hidden.
                    e.Text = "";
                }
                else if (_grid.Rows[e.Row].IsNode && _grid.Cols[e.Col].Name.Equals("site_id"))
                {
                    // Child rows of these two marketplace nodes are grayed until the next node
                    // row.
                    if (e.Text == "옥션" || e.Text == "G마켓")
                    {
                        for (var i = (e.Row + 1); i < _grid.Rows.Count - 1; i++)
                        {
                            if (_grid.Rows[i].IsNode) break;
                            _grid.Rows[i].Style = gridgry.Styles["Gray3"];
                        }
                    }
                }
            }
            catch { }
        }

        //image button click event
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid grid = sender as C1FlexGrid;
                // Clicks act only while the grid shows the hand cursor, so ordinary cell clicks do
                // not trigger buttons.
                if (grid.Cursor == Cursors.Hand)
                {
                    HitTestInfo ht = grid.HitTest(e.X, e.Y);
                    if (ht.Type == HitTestTypeEnum.Cell)
                    {
                        GridImageButton gridBtn = grid[ht.Row, ht.Column] as GridImageButton;
                        if (gridBtn != null) gridBtn.Activate();
                    }
                }
            }
            catch { }
        }
        #endregion

        #region Form Event
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 갤러리 도움말 링크
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=57");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 갤러리 설정방법 링크
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=52");
        }
        #endregion
    }
}
