/*
 * Modal dialog for searching master products by keyword. Enter or the search button calls
 * RefreshGrid, which builds a query with getSQLData and loads the grid through a lazily created
 * product-database connection. The OK button, or a double-click on a data cell, stores the
 * selected row in CurrentRow and closes with DialogResult.OK; the close button returns Cancel.
 * When GridMode is "Cate", the query joins category names and Shown switches the visible columns
 * to match, so GridMode must be set before the dialog is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonLib;
namespace EMP.TOrder.Detail
{
    public class ProdSearchDialog : System.Windows.Forms.Form
    {

        private BeatMysql _m = null;
        /// <summary>
        /// Creates the connection from AppData.User.UserConnProd on first read. If creation throws,
        /// null is returned and the next read retries.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null) { _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError); }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// 운영에서 가져온 상품 정보
        /// </summary>
        public DataSet ProdDataSet
        {
            get;
            set;
        }

        /// <summary>
        /// 선택된 Row
        /// </summary>
        public C1.Win.C1FlexGrid.Row CurrentRow = null;

        /// <summary>
        /// 현재 화면의 행위를 구분한다(setOpt:설정매칭, setProd:다중수정셋팅, setTransNameProd:1:1 이지어드민_택배사 매칭)
        /// </summary>
        public string setType
        {
            get;
            set;
        }

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1Input.C1Button c1Button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox KeyWord;
        private System.Windows.Forms.ToolStripButton SearchBT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// "Cate" selects the category query and column layout; any other value uses the plain
        /// search.
        /// </summary>
        public string GridMode = "Defalt";
        private BeatGrid grid;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Set while a refresh runs so that a second request arriving meanwhile is ignored.
        /// </summary>
        private bool Loading = false;

        /// <summary>
        /// Pipe-separated column names to hide; showHD holds the ones to show.
        /// </summary>
        private string hideHD
        {
            get;
            set;
        }
        private string showHD
        {
            get;
            set;
        }
        public ProdSearchDialog()
        {
            InitializeComponent();

            hideHD = "wprice1|customer|cate_code|cate_nm";
            showHD = "code|name|model|sprice";

            // The initial column lists set up the plain layout; Shown swaps them for Cate mode.
            grid.InitGrid("TabProdMemoList", "code",false,true,true, null, null, showHD, showHD, hideHD,"",null,true,true,null);
            grid.AddButtons(new BeatGridToolButton("tool_edit", "보기", OpenProdDetailWindow));
            // Refreshes requested by the grid go through RefreshGrid, so they pass the same
            // keyword check.
            grid.OnNeedRefresh += new EventHandler((sender, e) =>
            {
                RefreshGrid();
                return;
            });
            grid.UseConfigDBClick = false;
            // Leaves only the header row, so the grid stays empty until the first search.
            grid.Rows.Count = 1;
            grid.Cols[0].Width = 30;

            grid.Cols.Fixed = 1;
            grid.Cols.Frozen = grid.Cols["code"].SafeIndex;
            grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;

            setType = "setOpt";
        }

        /// <summary>
        /// Grid를 다시 로딩한다
        /// </summary>
        public void RefreshGrid()
        {
            // The length check runs before the Loading guard; for example, the keyword "a" shows
            // the message and runs no query.
            if (string.IsNullOrEmpty(KeyWord.Text) || KeyWord.Text.Length < 2)
            {
                MessageBox.Show("검색어는 최소 2글자 이상 입력해 주십시오.");
                return;
            }

            if (Loading) return;

            Loading = true;

            // Failures are written only to the console; execution continues, so Loading is cleared
            // either way.
            try
            {
                var sql = getSQLData();
                grid.RefreshGrid(m, sql, AppData.TB_Shop);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }

            Loading = false;
        }
        private string getSQLData()
        {
            string returnString = "";
            // The keyword is escaped with MySqlHelper.EscapeString before it goes into the LIKE
            // patterns; null text becomes "".
            string keyword = MySql.Data.MySqlClient.MySqlHelper.EscapeString(KeyWord.Text ?? "");
            // Matches the keyword anywhere in code, name or model, and returns at most 100 rows,
            // highest number first.
            string searchSql = $"select NOT_PRIORITY * from {AppData.TB_Shop} where code like '%{keyword}%' or name like '%{keyword}%' or model like '%{keyword}%' order by number desc limit 0,100";

            var searchType = this.GridMode;
            switch (searchType) {
                case "Cate":
                    // Wraps the search as a subquery and left-joins categories whose code, with
                    // underscores removed, equals cate_code. For levels A, B, C and D, cate_nm is
                    // "A>B>C>D".
                    returnString = $@"select t.*, CONCAT(b.c1_nm, '>', b.c2_nm, '>', b.c3_nm, '>', b.c4_nm) as cate_nm
                                                from ({searchSql}) as t left JOIN {AppData.TB_FenralixCate} as b on ( replace(b.code,'_','') = t.cate_code )";

                    break;
                default:
                    returnString= searchSql;
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// Passes the clicked code together with every code in the grid to the detail window. Any
        /// error is swallowed, and the method always returns true.
        /// </summary>
        public bool OpenProdDetailWindow(string code)
        {
            try
            {
                AppData.OpenProdDetailWinAsync(code, BeatGridUtils.GetGridPksToArray(grid, "code",false).ToList());
            }
            catch
            {
            }

            return true;
        }

        private void SearchBT_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void KeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchBT_Click(null, null);
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // When no row is selected, the thrown exception leads to the "select a product"
                // message and the dialog stays open.
                var row = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (row == null)
                    throw new Exception();

                this.CurrentRow = row;
                // Callers read CurrentRow after ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception) 
            {
                MessageBox.Show("상품을 선택하십시오.");
            }
        }

        private void c1Button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ProdSearchDialog_Shown(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this);
            // Cate mode hides model, shows cate_nm and widens name to 190 to match the category
            // query.
            switch (this.GridMode) {
                case "Cate":
                    hideHD = "wprice1|customer|model|cate_code";
                    showHD = "code|name|sprice|cate_nm";
                    grid.DeleteGridHeader(hideHD, showHD, true);
                    grid.Cols["name"].Width = 190;
                    break;
            }

            this.KeyWord.Focus();
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                var hit = (sender as C1.Win.C1FlexGrid.C1FlexGrid).HitTest(e.X, e.Y);
                // Ignores clicks outside any row or column and on headers, so only a data cell
                // confirms the selection.
                if (hit.Row < 0 || hit.Column <0) return;
                if (hit.Type != C1.Win.C1FlexGrid.HitTestTypeEnum.Cell) return;  // 컬럼타이틀에서 클릭한것은 아닌지 확인

                c1Button1_Click(null, null);
            }
            catch { }
        }

        protected override void Dispose( bool disposing )
        {
            // Disposes the database connection before the designer components.
            if (m != null)
                m.Dispose();

            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 폼 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProdSearchDialog));
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new EMP.BeatGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.SearchBT = new System.Windows.Forms.ToolStripButton();
            this.KeyWord = new System.Windows.Forms.ToolStripTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button1.Location = new System.Drawing.Point(534, 9);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(75, 27);
            this.c1Button1.TabIndex = 2;
            this.c1Button1.Text = "확인 (&A)";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button2.Location = new System.Drawing.Point(614, 9);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(75, 27);
            this.c1Button2.TabIndex = 3;
            this.c1Button2.Text = "닫기 (&X)";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 576);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 25);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(697, 551);
            this.panel3.TabIndex = 11;
            // 
            // grid
            // 
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.Location = new System.Drawing.Point(5, 5);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.DefaultSize = 22;
            this.grid.Size = new System.Drawing.Size(687, 541);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 0;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.SearchBT,
            this.KeyWord});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(697, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(197, 22);
            this.toolStripLabel1.Text = "상품명, 상품코드, 모델명 검색 가능";
            // 
            // SearchBT
            // 
            this.SearchBT.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SearchBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SearchBT.Image = global::EMP.Properties.Resources.퀵검색;
            this.SearchBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchBT.Name = "SearchBT";
            this.SearchBT.Size = new System.Drawing.Size(23, 22);
            this.SearchBT.Text = "toolStripButton1";
            this.SearchBT.Click += new System.EventHandler(this.SearchBT_Click);
            // 
            // KeyWord
            // 
            this.KeyWord.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.KeyWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeyWord.Name = "KeyWord";
            this.KeyWord.Size = new System.Drawing.Size(300, 25);
            this.KeyWord.TextBox.MinimumSize = new System.Drawing.Size(300, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.KeyWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyWord_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.c1Button1);
            this.panel2.Controls.Add(this.c1Button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 576);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(697, 43);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(519, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "상품검색 기능은 입력한 키워드를 조건으로 최근 등록한 상품 100건을 조회 하여 리스팅 됩니다.";
            // 
            // ProdSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.c1Button2;
            this.ClientSize = new System.Drawing.Size(697, 619);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProdSearchDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "마스터 상품 검색";
            this.Shown += new System.EventHandler(this.ProdSearchDialog_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
