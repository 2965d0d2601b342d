using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;

using CommonLib;
using CommonData;
using C1.Win.C1FlexGrid;

namespace EMP
{
    public partial class TabProdPreSet : Form
    {
        Row CurrentRow = null;
        DataRow CurrentDataRow = null;

        bool isLoading = false;
        bool isSel = false;

        string _pk = "";
        string PK {
            get {
                return _pk;
            }
            set {
                _pk = value;
                // An empty or zero PK puts the form in add mode.
                if(string.IsNullOrEmpty(_pk) || Convert.ToInt32(_pk) == 0)
                {
                    label2.Text = "";
                    this.Text = string.Format("프리셋(Preset) 추가");
                }
                else
                {
                    CurrentDataRow = this.LoadPK(_pk);
                    if (CurrentDataRow != null)
                    {
                        textBox1.Text = Convert.ToString(CurrentDataRow["subject"]);
                        label2.Text = string.Format("등록자: {0}님", CurrentDataRow["wid"]);
                        this.Text = string.Format("프리셋(Preset) 수정 - {0}", CurrentDataRow["subject"]);
                    }
                }
            }
        }

        public TabProdPreSet(int PresetPK)
        {
            // Assigns the backing field, not PK, because the PK setter writes to label2 and
            // textBox1, which don't exist until InitializeComponent runs.
            _pk = PresetPK.ToString();

            InitializeComponent();

            grid.Rows.Count = 1;
            grid.Cols[0].Width = 0;
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 1;
            BeatGridUtils.SetCommonGridStyle(grid, false);
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.ScrollBars = ScrollBars.Vertical;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.AllowResizing = AllowResizingEnum.Columns;
            grid.HighLight = HighLightEnum.Never;
            grid.SelectionMode = SelectionModeEnum.Row;
            grid.DropMode = DropModeEnum.None;
            grid.FocusRect = FocusRectEnum.Light;
            grid.AllowSorting = AllowSortingEnum.SingleColumn;
            grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.KeyActionEnter = KeyActionEnum.MoveDown;
            grid.ExtendLastCol = true;
            grid.ShowButtons = ShowButtonsEnum.Always;

            // 세트정보
            BeatGridUtils.SetCommonGridStyle(this.beatGrid1, false);
            this.beatGrid1.StopEditingToolTip = true;
        }

        #region MyRegion
        private void LoadData()
        {
            try
            {
                // Guards against re-entry while a load is running. The finally block always clears
                // the flag, even when the load fails.
                if (isLoading) return;
                isLoading = true;

                // Re-running the setter loads CurrentDataRow. This must happen before the mall
                // loop, which reads preset_data from that row.
                PK = _pk;

                grid.AllowSorting = AllowSortingEnum.None;
                // Keeps only the fixed header row before the mall rows are appended.
                grid.Rows.Count = 1;

                this.beatGrid1.Parent = this;

                //세트 리스트 초기화
                beatGrid1.visitedKey = "number";
                // Dictionary.Add throws on a duplicate key, so the queue is added only when it is
                // missing. LoadData can run more than once on the same form.
                if (beatGrid1.visited.ContainsKey("tool_edit") == false) beatGrid1.visited.Add("tool_edit", new Queue());

                BeatEditor editWinTable = new BeatEditor(beatGrid1, "name", "number");
                grid.Cols["set"].Editor = new BeatEditorControl(editWinTable, false);

                #region 애초에 프리셋을 저장할 쇼핑몰 목록을 DB에서 읽어와 로드하는데, 만일 해당 DB에 등록된 세트가 쇼핑몰 목록보다 낮은경우 계산오류가 발생하므로 무조건 쇼핑몰 목록으로부터 세트 리스트를 새롭게 긁어와줌

                SiteIdData siteIdData = new SiteIdData();
                string jsonData = "";

                string sqlQ = TabProdSetList.GetSetSQLQuery2(SQLSelectType.None페이징, siteIdData, true);
                jsonData = AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, sqlQ);
                // An empty list triggers one repeat request. If the second request also returns
                // "[]", that result is used as is.
                if (jsonData == "[]")
                {
                    jsonData = AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, sqlQ);
                }
                siteIdData.Dispose();
                using (DataTable table = AppUtils.JsonDecodePHP2DataTable(jsonData, "temp"))
                {
                    #region 해당 쇼핑몰 선택해서 넣어주기

                    string setPK = "";
                    string set = "";

                    AppData.User.Malls
                    .Where(o => o.AutoProd == "1") // 개별상품등록시 셋팅으로 보내는 쇼핑몰만을 대상으로 함
                    .OrderBy(o => o.SiteIdRid)
                    .ThenBy(o => o.Code)
                    .ThenBy(o => o.PK)
                    .ToList()
                    .ForEach(mall =>
                    {
                        setPK = "";
                        set = "";

                        grid.Rows.Count++;
                        int row = grid.Rows.Count - 1;
                        grid.SetData(row, "site_code", mall.Name);
                        grid.SetData(row, "site_id", $"{mall.ID} ({mall.NickName})");

                        // 기존 프리셋[preset_data] 속에 해당 몰만 있다면 그것을 가져온다.
                        if (CurrentDataRow != null)
                        {
                            string presetData = Convert.ToString(this.CurrentDataRow["preset_data"]);
                            // The trailing separator in the match keeps ID "u1" from matching an
                            // entry for "u10" on the same site code.
                            if (presetData.Contains($"{mall.Code}||^^||{mall.ID}||^^||"))
                            {
                                // Stored preset_data holds one entry per mall, joined by
                                // "{^&&^^&&^}", each as code||^^||id||^^||setPK||^^||set name. For
                                // example, "A||^^||u1||^^||12||^^||Basic" gives setPK "12" and set
                                // "Basic".
                                string cc = Regex.Split(presetData, "\\{\\^&&\\^\\^&&\\^\\}").Where(o => o.Contains($"{mall.Code}||^^||{mall.ID}||^^||")).FirstOrDefault();
                                if (cc != null)
                                {
                                    string[] datas = Regex.Split(cc, "\\|\\|\\^\\^\\|\\|");
                                    setPK = datas[2];
                                    set = datas[3];
                                }
                            }
                        }

                        if (setPK == "")
                        {
                            // 만일 프리셋[preset_data] 속에 해당 몰이 없다면 기존 세트사용몰 테이블을 검색해서 default로 가능 세트사용 중인것을 찾는다.
                            var dd = table.AsEnumerable().Where(o => Convert.ToString(o["site_code"]) == mall.Code && Convert.ToString(o["site_id"]) == mall.ID);
                            // "00" means no set has been chosen. It is kept apart from "0", the
                            // number of the synthetic 선택해제 row in LoadSetList.
                            setPK = dd.Count() > 0 ? dd.First()["number"].ToString() : "00";
                            set = dd.Count() > 0 ? dd.First()["name"].ToString() : "선택하세요";
                        }

                        // 정상적으로 로드되지 않은 경우 00 하여 "선택하세요"로 해주어야함
                        if(PK != "0" && string.IsNullOrEmpty(set))
                        {
                            setPK = "00";
                            set = "선택하세요";
                            MessageBox.Show($"{AppData.GetSiteName(mall.Name)}({mall.ID}) 쇼핑몰 세트가 정상적으로 저장되지 않았으므로 재설정 하여 주시기 바랍니다.");
                        }

                        grid.SetData(row, "setPK", setPK);
                        grid.SetData(row, "set", set);
                        // baseSetPK keeps the set loaded at open time, with "00" stored as "0".
                        grid.SetData(row, "baseSetPK", setPK == "00" ? "0" : setPK);
                        grid.SetData(row, "dmall", mall);

                        grid.Rows[row].HeightDisplay = 21;
                    });
                    #endregion
                }

                #endregion

                grid.Refresh();

                grid.Tree.Column = 2;
                grid.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines | TreeStyleFlags.Leaf;
                grid.Tree.LineStyle = DashStyle.Dot;
                // Subtotal inserts one group row per site_code above its mall rows. The grid must
                // already be filled when this runs, and redraw is suspended while the rows are
                // inserted.
                BeatGridUtils.SetRedraw(grid, false);
                grid.Subtotal(AggregateEnum.Clear);
                grid.Subtotal(AggregateEnum.None, 0, "site_code", "site_id", "{0}");
                BeatGridUtils.SetRedraw(grid, true);

            }
            catch (Exception ex)
            {
                BeatGridUtils.SetRedraw(grid, true);
                MessageBox.Show($"프리셋 정보를 불러오는 중 오류가 발생했습니다.\n{ex.Message}", "확인");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            finally
            {
                isLoading = false;
            }
        }
        #endregion

        #region CLICK EVENT HANDLERS

        private void button2_Click(object sender, EventArgs e)
        {
            // 폼을 닫는다. 
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        private void TabProdRegistForm_Shown(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void grid_SetupEditor(object sender, RowColEventArgs e)
        {
            string colName = grid.Cols[e.Col].Name;

            if (colName == "set")
            {
                BeatEditor flexEditor = ((grid.Editor as BeatEditorControl)._editor as BeatEditor);
                if (flexEditor != null)
                {
                    flexEditor._key = grid[e.Row, "setPK"];

                    DMall mall = grid[e.Row, "dmall"] as DMall;
                    try
                    {
                        // The list is cleared and reloaded every time the dropdown opens, so it
                        // always reflects the mall of the row being edited.
                        isSel = AppUtils.getInt(flexEditor._key.ToString()) > 0;

                        BeatGridUtils.GridDeleteRowAll(flexEditor._flex);
                        LoadSetList(flexEditor._flex, mall, "판매대기");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 세트 창 열기
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public bool OpenSetWindow(string no)
        {
            try
            {
                BeatEditor flexEditor = ((grid.Editor as BeatEditorControl)._editor as BeatEditor);
                // Reads the current row of the dropdown list, not of the main grid, because the
                // link sits inside the dropdown. Returns true in every case, including failure.
                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(flexEditor._flex);

                if (CurrentRow != null)
                {
                    int number = Convert.ToInt32(no);

                    string siteCode = Convert.ToString(CurrentRow["site_code"]);
                    string siteId = Convert.ToString(CurrentRow["site_id"]);
                    string siteName = Convert.ToString(CurrentRow["name"]);

                    DMall dmall = AppData.GetMall(siteCode, siteId);

                    using (TabProdSetForm setform = new TabProdSetForm (dmall, number, siteName))
                    {
                        if (setform.ShowDialog(this) == DialogResult.OK)
                        {
                            LoadSetList(flexEditor._flex, dmall, "");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        private void LoadSetList(C1FlexGrid flex, DMall mall, string prodState)
        {
            SiteIdData siteIdData = new SiteIdData(mall.Code, mall.ID);
            string jsonData = "";

            string sqlQ = TabProdSetList.GetSetSQLQuery2(SQLSelectType.None페이징, siteIdData, false);
            jsonData = AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, sqlQ);
            // isSel must be set by grid_SetupEditor before this call. The 선택해제 row is added only
            // when the mall already has a set and no list entry is marked as the base set. It is
            // inserted as the first array element by rewriting "[{". An empty "[]" response
            // contains no "[{", so nothing is inserted.
            if(isSel == true && jsonData.Contains("\"base_set\":\"1\"") == false)
            {
                // 선택해제 추가
                string asdff = $"{{\"number\":\"{"0"}\",\"wdate\":\"\",\"acode\":\"{AppData.User.ProgramCode}\",\"site_code\":\"{mall.Code}\",\"name\":\"{"선택해제"}\",\"rid\":\"5\",\"mini\":\"0\",\"site_id\":\"{mall.ID}\",\"base_set\":\"0\",\"cate_code\":\"\",\"tid\":\"\",\"mall_cate_name\":\"\"}}";
                jsonData = jsonData.Replace("[{", $"[{asdff},{{");
            }
            siteIdData.Dispose();
            using (DataTable table = AppUtils.JsonDecodePHP2DataTable(jsonData, "temp"))
            {
                // Each set row gets a "보기" link that passes its set number to OpenSetWindow.
                table.Columns.Add("tool_edit", typeof(GridHyperlink));
                table.AsEnumerable().ToList()
                    .ForEach(o =>
                    {
                        o["tool_edit"] = new GridHyperlink("보기", Convert.ToString(o["number"]), OpenSetWindow);
                    });
                table.AcceptChanges();

                // Binds a copy because the using block disposes the table when it ends.
                flex.SetDataBinding(table.Copy(), null, true);

                BeatFilterRow filter = new BeatFilterRow(flex, this, new string[] { "name" }, "", false);
                filter.UpdateFilter();
            }
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Cells with null or empty text cannot be edited, which also blocks cells left empty
            // on group rows.
            string str = (string)grid[e.Row, e.Col];
            // 빈값이면 수정 못하게함
            if (string.IsNullOrEmpty(str))
            {
                e.Cancel = true;
            }
        }

        private void flexEditor_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                String colName = (sender as C1FlexGrid).Cols[e.Col].Name;

                if (colName.Equals("base_set"))
                {
                    // Marks the base set with "ㅇ" and leaves the other rows blank.
                    if (e.Text == "0") e.Text = "";
                    else if (e.Text == "1") e.Text = "ㅇ";
                }
            }
            catch (Exception)
            {
            }
        }

        private void flexEditor_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                BeatEditorControl ec = (grid.Editor as BeatEditorControl);
                BeatEditor flexEditor = (ec._editor as BeatEditor);
                ec._fromClose = false;

                DMall mall = grid[grid.Selection.r1, "dmall"] as DMall;
                using(TabProdSetForm setform = new TabProdSetForm(mall, 0, ""))
                {
                    if (setform.ShowDialog(this) == DialogResult.OK)
                    {
                        LoadSetList(flexEditor._flex, mall, "");
                    }
                }
                ec._fromClose = true;
            }
            catch (Exception)
            {
            }
        }

        private void grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                if (grid.Editor.GetType().Name == "ComboBox")
                {
                    ComboBox cb = (grid.Editor as ComboBox);
                    // An empty combo text falls back to the cell's current value, so the cell is
                    // not blanked.
                    if (cb.Text.Length == 0) cb.Text = Convert.ToString(grid[e.Row, e.Col]);
                }
                else if(grid.Editor.GetType().Name == "BeatEditorControl")
                {
                    BeatEditor flexEditor = ((grid.Editor as BeatEditorControl)._editor as BeatEditor);
                    // Copies the key chosen in the dropdown into setPK, the value that
                    // button1_Click saves.
                    if (flexEditor._key != null) grid[e.Row, "setPK"] = flexEditor._key;
                }
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Trim() == "")
            {
                MessageBox.Show("프리셋 명칭을 입력하십시오.", "확인");
                return;
            }

            using (BeatMysql mysql = new BeatMysql(AppData.User.UserConnProd))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                string presetData = "";

                // Builds the same format that LoadData parses. The filter skips the header row,
                // the group rows added by Subtotal, and rows whose setPK is "00" (never chosen),
                // "0" (the 선택해제 entry) or empty. Clearing a mall's set therefore removes it from
                // the preset.
                presetData = string.Join("{^&&^^&&^}", grid.Rows
                    .Cast<Row>()
                    .Where(o => o.Index > grid.Rows.Fixed - 1 && o.IsNode == false && Convert.ToString(o["setPK"]) != "00" && Convert.ToString(o["setPK"]) != "0" && Convert.ToString(o["setPK"]) != "")
                    .Select(o => $"{((DMall)o["dmall"]).Code}||^^||{((DMall)o["dmall"]).ID}||^^||{o["setPK"]}||^^||{o["set"]}")
                    .ToArray());

                // PK is "0" when a new preset is being added.
                dic.Add("number", PK ?? "0");
                dic.Add("wid", AppData.User.UserID);
                dic.Add("subject", this.textBox1.Text.Trim());
                dic.Add("preset_data", presetData);
                mysql.InsertUpdate(AppData.TB_Preset, dic);
            }

            MessageBox.Show("성공적으로 저장되었습니다.");

            this.Close();
        }

        DataRow LoadPK(string PK)
        {
            try
            {
                int number = Convert.ToInt32(PK);
                // A PK of 0 means there is no row to load. A number with no matching row throws on
                // Rows[0], and the catch returns null, leaving the form in add mode.
                if (number == 0 || string.IsNullOrEmpty(PK)) return null;

                using (BeatMysql mysql = new BeatMysql(AppData.User.UserConnProd))
                {
                    DataRow dr = mysql.GetDataSet($"select * from {AppData.TB_Preset} where number = {number}", AppData.TB_Preset).Tables[0].Rows[0];
                    return dr;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
