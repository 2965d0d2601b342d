using C1.Win.C1Command;
using CommonData;
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
	public class TabStatsClaim : UserControl
	{
		public BeatMysql m2;

		private bool _Loaded;

		private string Sql;

		private IContainer components;

		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;

		private C1.Win.C1InputPanel.InputButton inputButton2;

		private C1.Win.C1InputPanel.InputComboBox searchType;

		private C1.Win.C1InputPanel.InputOption inputOption1;

		private C1.Win.C1InputPanel.InputOption inputOption2;

		private C1.Win.C1InputPanel.InputOption inputOption3;

		private C1.Win.C1InputPanel.InputDatePicker sdate;

		private C1.Win.C1InputPanel.InputLabel inputLabel1;

		private C1.Win.C1InputPanel.InputDatePicker edate;

		private C1.Win.C1InputPanel.InputComboBox scode;

		private C1.Win.C1InputPanel.InputComboBox sid;

		private C1.Win.C1InputPanel.InputTextBox searchText;

		private C1.Win.C1InputPanel.InputComboBox searchType2;

		private C1.Win.C1InputPanel.InputOption inputOption6;

		private C1.Win.C1InputPanel.InputOption inputOption4;

		private C1.Win.C1InputPanel.InputOption inputOption5;

		private C1.Win.C1InputPanel.InputButton inputButton1;

		private Label label3;

		private TabStatsProdGrid tabStatsGrid1;

		private TabStatsProdGrid tabStatsSiteGrid1;

		private C1DockingTab tab11;

		public C1DockingTabPage c1DockingTabPage2;

		private C1DockingTab c1DockingTab3;

		public C1DockingTabPage c1DockingTabPage4;

		private Panel panel5;

		private C1.Win.C1SuperTooltip.C1SuperLabel label1;

		private Label label4;

		private SplitContainer splitContainer1;

		private C1.Win.C1InputPanel.InputOption inputOption7;

		public bool Loaded
		{
			get
			{
				return this._Loaded;
			}
			set
			{
				this._Loaded = value;
				// Only the product grid follows this flag; the per-mall grid sets its own.
				this.tabStatsGrid1.Loaded = value;
			}
		}

		public TabStatsClaim()
		{
			this.InitializeComponent();
			this.m2 = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
			StatsProcess.SetComboboxData(this.scode, "전체사이트", "");
			this.c1DockingTab3.BackColor = Program.t.BackColor;
		}

		private void TabStatsProd_Load(object sender, EventArgs e)
		{
			this.Init();
		}

		private void Init()
		{
			this.searchType.SelectedIndex = 0;
			this.searchType2.SelectedIndex = 0;
			// With no configured default the range starts 6 days back, giving 7 days including
			// today. Otherwise the setting is read as a number of days back and must be numeric.
			this.sdate.Value = (AppData.ConfigRow.OrderDefaultDate == "" ? DateTime.Now.AddDays(-6.0) : DateTime.Now.AddDays((double)(-Convert.ToInt32(AppData.ConfigRow.OrderDefaultDate))));
			this.edate.Value = DateTime.Now;
			this.scode.SelectedIndex = 0;
			this.sid.SelectedIndex = 0;
			this.searchText.Text = "";
		}

		private void inputButton2_Click(object sender, EventArgs e)
		{
			this.Init();
			// Resetting the inputs is followed at once by a fresh search.
			this.inputButton1_Click(null, null);
		}

		private void inputButton1_Click(object sender, EventArgs e)
		{
			if (this.CheckDate())
			{
				this.RefreshGrid();
				try
				{
					this.label1.Text = "데이터 로드중..";
				}
				catch (Exception)
				{
				}
			}
		}

		private bool CheckDate()
		{
			// The chosen range may span at most 365 days.
			return StatsProcess.CheckDate(this.sdate, this.edate, 365);
		}

		public void RefreshGrid()
		{
			// Loaded is raised for the whole refresh and always lowered afterwards, because every
			// exception inside is swallowed.
			this.Loaded = true;
			try
			{
				string[] productDataCodes = new string[0];
				if (!string.IsNullOrEmpty(this.searchText.Text))
				{
					productDataCodes = StatsProcess.GetProdDataCodes(this.m2, this.searchText.Text, Convert.ToString(this.searchType2.SelectedOption.Tag));
				}
				// Each code is escaped before being joined into the IN list. For codes A1 and B2
				// the filter is "master_code in ('A1','B2')". When nothing matches or the search
				// box is empty, the filter is "" and the grid is not narrowed by product.
				string[] escapedCodes = Array.ConvertAll(productDataCodes, (string code) => MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? ""));
				this.Sql = this.tabStatsGrid1.GetStatsSQLQuery((productDataCodes.Length != 0 ? string.Format("master_code in ('{0}')", string.Join("','", escapedCodes)) : ""));
				this.tabStatsGrid1.RefreshGrid(this.Sql);
			}
			catch (Exception)
			{
			}
			this.Loaded = false;
		}

		private void tabStatsGrid1_OnAfterSelChange(object sender, EventArgs e)
		{
			this.tabStatsSiteGrid1.Loaded = true;
			try
			{
				// The title stays generic when no row is selected or the row's code is "합계".
				// Otherwise it names the selected product's code and name.
				this.c1DockingTabPage2.Text = ((string.IsNullOrEmpty(this.tabStatsGrid1.CurrentCode) || this.tabStatsGrid1.CurrentCode.Trim() == "합계") ? "상세 클레임 현황" : string.Format("[{0}:{1}] 의 쇼핑몰별 상세 클레임 현황", this.tabStatsGrid1.CurrentCode, this.tabStatsGrid1.CurrentRow["pname"]));
				// An empty code gives an empty filter, so the per-mall grid then shows every
				// product.
				this.Sql = this.tabStatsSiteGrid1.GetStatsSQLQuery(string.IsNullOrEmpty(this.tabStatsGrid1.CurrentCode) ? "" : string.Format("master_code='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.tabStatsGrid1.CurrentCode)));
				this.tabStatsSiteGrid1.RefreshGrid(this.Sql);
			}
			catch (Exception)
			{
			}
			this.tabStatsSiteGrid1.Loaded = false;
		}

		private void searchType_TextChanged(object sender, EventArgs e)
		{
			// Both grids receive the same value so their filters stay in step.
			this.tabStatsGrid1.type = (this.tabStatsSiteGrid1.type = Convert.ToString(this.searchType.SelectedOption.Tag));
		}

		private void date_ValueChanged(object sender, EventArgs e)
		{
			this.tabStatsGrid1.sdate = (this.tabStatsSiteGrid1.sdate = this.sdate.Value);
			this.tabStatsGrid1.edate = (this.tabStatsSiteGrid1.edate = this.edate.Value);
		}

		private void scode_TextChanged(object sender, EventArgs e)
		{
			// The ID list is rebuilt for the newly chosen mall before the mall filter is pushed to
			// the grids.
			StatsProcess.SetComboboxData(this.sid, "전체ID", Convert.ToString(this.scode.SelectedOption.Tag));
			this.tabStatsGrid1.scode = (this.tabStatsSiteGrid1.scode = Convert.ToString(this.scode.SelectedOption.Tag));
		}

		private void sid_TextChanged(object sender, EventArgs e)
		{
			this.tabStatsGrid1.sid = (this.tabStatsSiteGrid1.sid = Convert.ToString(this.sid.SelectedOption.Tag));
		}

		private void LoadDefaltData()
		{
			try
			{
				this.SetLabelData(this.tabStatsGrid1.getStatsTopRow("totCnt"));
			}
			catch (Exception)
			{
				// A null row makes the formatting in SetLabelData throw, so both summary labels
				// end up cleared.
				this.SetLabelData(null);
			}
		}

		private void SetLabelData(C1.Win.C1FlexGrid.Row topRow)
		{
			this.InvokeAsync<TabStatsClaim>(delegate(TabStatsClaim c)
			{
				try
				{
					this.label4.Text = "[상세리포트]";
					this.label1.Text = string.Format("<div style='line-height:1.2em'>\r\n• {0}~{1} 클레임별 판매현황에 대해 보고 드립니다. <br>\r\n<span style='color:red'>• 해당 기간 내 가장 클레임률이 높은 상품은 {2}[{3}...] 상품으로 전체 판매수량 {4}에 대한 반품률 {5}%, 교환률 {6}%, 취소률 {7}% 를 기록하고 있습니다.</span>\r\n</div>", new object[]
					{
					this.sdate.Value.ToString("yyyy년 MM월 dd일"),
					this.edate.Value.ToString("yyyy년 MM월 dd일"),
					topRow["master_code"],
					AppUtils.SubStr(topRow["pname"].ToString(), 0, 10),
					topRow["scnt"],
					topRow["rGrow"],
					topRow["tGrow"],
					topRow["cGrow"]
					});
				}
				catch (Exception)
				{
					this.label4.Text = "";
					this.label1.Text = "";
				}
			});
		}

		private void tabStatsGrid1_OnRefreshComplete(object sender, EventArgs e)
		{
			// The summary is loaded off the UI thread. SetLabelData marshals the label updates
			// back through InvokeAsync.
			Thread thread = new Thread(delegate()
			{
				try
				{
					this.LoadDefaltData();
				}
				catch
				{
				}
			});
			thread.SetApartmentState(Program.DefState);
			thread.Start();
		}

		private void searchText_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.inputButton1_Click(null, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (this.m2 != null)
			{
				this.m2.Dispose();
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
			this.searchType = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption7 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
			this.sdate = new C1.Win.C1InputPanel.InputDatePicker();
			this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
			this.edate = new C1.Win.C1InputPanel.InputDatePicker();
			this.scode = new C1.Win.C1InputPanel.InputComboBox();
			this.sid = new C1.Win.C1InputPanel.InputComboBox();
			this.searchText = new C1.Win.C1InputPanel.InputTextBox();
			this.searchType2 = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption6 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption4 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption5 = new C1.Win.C1InputPanel.InputOption();
			this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
			this.label3 = new Label();
			this.tab11 = new C1DockingTab();
			this.c1DockingTabPage2 = new C1DockingTabPage();
			this.tabStatsSiteGrid1 = new TabStatsProdGrid();
			this.c1DockingTab3 = new C1DockingTab();
			this.c1DockingTabPage4 = new C1DockingTabPage();
			this.tabStatsGrid1 = new TabStatsProdGrid();
			this.panel5 = new Panel();
			this.label1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.label4 = new Label();
			this.splitContainer1 = new SplitContainer();
			((ISupportInitialize)this.c1InputPanel1).BeginInit();
			((ISupportInitialize)this.tab11).BeginInit();
			this.tab11.SuspendLayout();
			this.c1DockingTabPage2.SuspendLayout();
			((ISupportInitialize)this.c1DockingTab3).BeginInit();
			this.c1DockingTab3.SuspendLayout();
			this.c1DockingTabPage4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			base.SuspendLayout();
			this.c1InputPanel1.BackColor = Color.White;
			this.c1InputPanel1.BorderColor = Color.Black;
			this.c1InputPanel1.BorderThickness = 1;
			this.c1InputPanel1.ChildSpacing = new Size(4, 4);
			this.c1InputPanel1.Dock = DockStyle.Top;
			this.c1InputPanel1.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.c1InputPanel1.Items.Add(this.inputButton2);
			this.c1InputPanel1.Items.Add(this.searchType);
			this.c1InputPanel1.Items.Add(this.sdate);
			this.c1InputPanel1.Items.Add(this.inputLabel1);
			this.c1InputPanel1.Items.Add(this.edate);
			this.c1InputPanel1.Items.Add(this.scode);
			this.c1InputPanel1.Items.Add(this.sid);
			this.c1InputPanel1.Items.Add(this.searchText);
			this.c1InputPanel1.Items.Add(this.searchType2);
			this.c1InputPanel1.Items.Add(this.inputButton1);
			this.c1InputPanel1.Location = new Point(5, 5);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Padding = new Padding(2, 8, 2, 2);
			this.c1InputPanel1.Size = new Size(990, 39);
			this.c1InputPanel1.TabIndex = 2;
			this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			this.inputButton2.Break = C1.Win.C1InputPanel.BreakType.None;
			this.inputButton2.Name = "inputButton2";
			this.inputButton2.Text = "검색 초기화";
			this.inputButton2.Click += new EventHandler(this.inputButton2_Click);
			this.searchType.Break = C1.Win.C1InputPanel.BreakType.None;
			this.searchType.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.searchType.Items.Add(this.inputOption1);
			this.searchType.Items.Add(this.inputOption7);
			this.searchType.Items.Add(this.inputOption2);
			this.searchType.Items.Add(this.inputOption3);
			this.searchType.Name = "searchType";
			this.searchType.TextChanged += new EventHandler(this.searchType_TextChanged);
			this.inputOption1.Name = "inputOption1";
			this.inputOption1.Tag = "wdate";
			this.inputOption1.Text = "수집일";
			this.inputOption7.Name = "inputOption7";
			this.inputOption7.Tag = "cdate";
			this.inputOption7.Text = "결제일";
			this.inputOption2.Name = "inputOption2";
			this.inputOption2.Tag = "deli_date";
			this.inputOption2.Text = "배송완료";
			this.inputOption3.Name = "inputOption3";
			this.inputOption3.Tag = "remit_date";
			this.inputOption3.Text = "정산완료";
			this.sdate.Break = C1.Win.C1InputPanel.BreakType.None;
			this.sdate.Name = "sdate";
			this.sdate.Width = 95;
			this.sdate.ValueChanged += new EventHandler(this.date_ValueChanged);
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "~";
			this.edate.Break = C1.Win.C1InputPanel.BreakType.None;
			this.edate.Name = "edate";
			this.edate.Width = 95;
			this.edate.ValueChanged += new EventHandler(this.date_ValueChanged);
			this.scode.Break = C1.Win.C1InputPanel.BreakType.None;
			this.scode.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.scode.Name = "scode";
			this.scode.Width = 95;
			this.scode.TextChanged += new EventHandler(this.scode_TextChanged);
			this.sid.Break = C1.Win.C1InputPanel.BreakType.None;
			this.sid.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.sid.Name = "sid";
			this.sid.Width = 95;
			this.sid.TextChanged += new EventHandler(this.sid_TextChanged);
			this.searchText.Break = C1.Win.C1InputPanel.BreakType.None;
			this.searchText.Name = "searchText";
			this.searchText.Width = 150;
			this.searchText.KeyUp += new KeyEventHandler(this.searchText_KeyUp);
			this.searchType2.Break = C1.Win.C1InputPanel.BreakType.None;
			this.searchType2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.searchType2.Items.Add(this.inputOption6);
			this.searchType2.Items.Add(this.inputOption4);
			this.searchType2.Items.Add(this.inputOption5);
			this.searchType2.Name = "searchType2";
			this.searchType2.Width = 95;
			this.inputOption6.Name = "inputOption6";
			this.inputOption6.Text = "모두";
			this.inputOption4.Name = "inputOption4";
			this.inputOption4.Tag = "name";
			this.inputOption4.Text = "상품명";
			this.inputOption5.Name = "inputOption5";
			this.inputOption5.Tag = "code";
			this.inputOption5.Text = "마스터상품코드";
			this.inputButton1.Name = "inputButton1";
			this.inputButton1.Text = "검색";
			this.inputButton1.Width = 62;
			this.inputButton1.Click += new EventHandler(this.inputButton1_Click);
			this.label3.AutoSize = true;
			this.label3.BackColor = SystemColors.Control;
			this.label3.Font = new Font("돋움", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.label3.ForeColor = Color.RoyalBlue;
			this.label3.Location = new Point(102, 56);
			this.label3.Name = "label3";
			this.label3.Size = new Size(344, 11);
			this.label3.TabIndex = 2;
			this.label3.Text = "· 상품명을 클릭하면 상품별 상세 클레임 현황을 확인할 수 있습니다.";

			this.tab11.AcceptsCtrlTab = false;
			this.tab11.Animate = false;
			this.tab11.BorderStyle = BorderStyle.FixedSingle;
			this.tab11.Controls.Add(this.c1DockingTabPage2);
			this.tab11.Dock = DockStyle.Fill;
			this.tab11.KeepClosedPages = false;
			this.tab11.Location = new Point(0, 0);
			this.tab11.Name = "tab11";
			this.tab11.SelectedIndex = 3;
			this.tab11.SelectedTabBold = true;
			this.tab11.Size = new Size(990, 214);
			this.tab11.TabAreaBackColor = Color.Transparent;
			this.tab11.TabAreaSpacing = 1;
			this.tab11.TabIndex = 12;
			this.tab11.TabsSpacing = 5;
			this.tab11.TabStyle = TabStyleEnum.VS2010;
			this.tab11.VisualStyle = VisualStyle.Custom;
			this.tab11.VisualStyleBase = VisualStyle.Metro;
			this.c1DockingTabPage2.Controls.Add(this.tabStatsSiteGrid1);
			this.c1DockingTabPage2.ImageIndex = 1;
			this.c1DockingTabPage2.Location = new Point(1, 24);
			this.c1DockingTabPage2.Name = "c1DockingTabPage2";
			this.c1DockingTabPage2.Size = new Size(988, 189);
			this.c1DockingTabPage2.TabBackColor = Color.FromArgb(235, 235, 235);
			this.c1DockingTabPage2.TabBackColorSelected = Color.White;
			this.c1DockingTabPage2.TabIndex = 0;
			this.c1DockingTabPage2.Tag = "마스터상품";
			this.c1DockingTabPage2.Text = "상세 클레임 현황";
			this.tabStatsSiteGrid1.Dock = DockStyle.Fill;
			this.tabStatsSiteGrid1.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.tabStatsSiteGrid1.Location = new Point(0, 0);
			this.tabStatsSiteGrid1.myState = StatsType.판매처별;
			this.tabStatsSiteGrid1.Name = "tabStatsSiteGrid1";
			this.tabStatsSiteGrid1.Size = new Size(988, 189);
			this.tabStatsSiteGrid1.TabIndex = 2;

			this.c1DockingTab3.AcceptsCtrlTab = false;
			this.c1DockingTab3.Animate = false;
			this.c1DockingTab3.BorderStyle = BorderStyle.FixedSingle;
			this.c1DockingTab3.Controls.Add(this.c1DockingTabPage4);
			this.c1DockingTab3.Dock = DockStyle.Fill;
			this.c1DockingTab3.KeepClosedPages = false;
			this.c1DockingTab3.Location = new Point(0, 5);
			this.c1DockingTab3.Name = "c1DockingTab3";
			this.c1DockingTab3.SelectedIndex = 3;
			this.c1DockingTab3.SelectedTabBold = true;
			this.c1DockingTab3.Size = new Size(990, 328);
			this.c1DockingTab3.TabAreaBackColor = Color.Transparent;
			this.c1DockingTab3.TabAreaSpacing = 1;
			this.c1DockingTab3.TabIndex = 15;
			this.c1DockingTab3.TabsSpacing = 5;
			this.c1DockingTab3.TabStyle = TabStyleEnum.VS2010;
			this.c1DockingTab3.VisualStyle = VisualStyle.Custom;
			this.c1DockingTab3.VisualStyleBase = VisualStyle.Metro;
			this.c1DockingTabPage4.Controls.Add(this.tabStatsGrid1);
			this.c1DockingTabPage4.Controls.Add(this.panel5);
			this.c1DockingTabPage4.ImageIndex = 1;
			this.c1DockingTabPage4.Location = new Point(1, 24);
			this.c1DockingTabPage4.Name = "c1DockingTabPage4";
			this.c1DockingTabPage4.Size = new Size(988, 303);
			this.c1DockingTabPage4.TabBackColor = Color.FromArgb(235, 235, 235);
			this.c1DockingTabPage4.TabBackColorSelected = Color.White;
			this.c1DockingTabPage4.TabIndex = 0;
			this.c1DockingTabPage4.Tag = "마스터상품";
			this.c1DockingTabPage4.Text = "클레임 현황";
			this.tabStatsGrid1.Dock = DockStyle.Fill;
			this.tabStatsGrid1.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.tabStatsGrid1.Location = new Point(0, 0);
			this.tabStatsGrid1.myState = StatsType.상품별;
			this.tabStatsGrid1.Name = "tabStatsGrid1";
			this.tabStatsGrid1.Size = new Size(988, 268);
			this.tabStatsGrid1.TabIndex = 3;
			this.tabStatsGrid1.OnRefreshComplete += new EventHandler(this.tabStatsGrid1_OnRefreshComplete);
			this.tabStatsGrid1.OnAfterSelChange += new EventHandler(this.tabStatsGrid1_OnAfterSelChange);
			this.panel5.BorderStyle = BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.label4);
			this.panel5.Dock = DockStyle.Bottom;
			this.panel5.Location = new Point(0, 268);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(988, 35);
			this.panel5.TabIndex = 4;
			this.label1.BackColor = SystemColors.Window;
			this.label1.Dock = DockStyle.Fill;
			this.label1.Location = new Point(132, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(854, 33);
			this.label1.TabIndex = 1;
			this.label1.UseMnemonic = true;
			this.label4.BackColor = SystemColors.Window;
			this.label4.Dock = DockStyle.Left;
			this.label4.Font = new Font("돋움", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label4.Location = new Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(132, 33);
			this.label4.TabIndex = 2;
			this.label4.TextAlign = ContentAlignment.MiddleCenter;

			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(5, 44);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.c1DockingTab3);
			this.splitContainer1.Panel1.Padding = new Padding(0, 5, 0, 0);
			this.splitContainer1.Panel2.Controls.Add(this.tab11);
			this.splitContainer1.Size = new Size(990, 551);
			this.splitContainer1.SplitterDistance = 333;
			this.splitContainer1.TabIndex = 5;
			base.AutoScaleDimensions = new SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = Color.Transparent;
			base.Controls.Add(this.label3);
			base.Controls.Add(this.splitContainer1);
			base.Controls.Add(this.c1InputPanel1);
			this.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			base.Name = "TabStatsClaim";
			base.Padding = new Padding(5);
			base.Size = new Size(1000, 600);
			base.Load += new EventHandler(this.TabStatsProd_Load);
			((ISupportInitialize)this.c1InputPanel1).EndInit();
			((ISupportInitialize)this.tab11).EndInit();
			this.tab11.ResumeLayout(false);
			this.c1DockingTabPage2.ResumeLayout(false);
			((ISupportInitialize)this.c1DockingTab3).EndInit();
			this.c1DockingTab3.ResumeLayout(false);
			this.c1DockingTabPage4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
