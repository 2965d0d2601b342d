/*
 * A form that shows a TabOrder grid filtered by a dictionary of WHERE fragments, picked by which
 * constructor is used: a list of order numbers, a keyword search, or a dictionary passed in by the
 * caller (optionally in CTI mode). The constructors set the title and fill DicWh. Load prepares
 * tabOrder1 in new-window mode, and Shown then gives DicWh to the grid and refreshes it.
 * FormClosing blocks closing while the grid is saving.
 */
using EMP.Ext;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
	[LicenseProvider(typeof(LicenseProvider))]
	public class TabOrderSimpleWindow : Form
	{
		private string[] pks;

		private IContainer components;

		public TabOrder tabOrder1;

		public ImageList Icons27;

		public EMP.TOrder.CTIStatusBarControl ctiStatusBarControl1;

		private void InitBy()
		{
			try
			{
				BackColor = Program.t.BackColor;
				ForeColor = Program.t.ForeColor;
				if (!AppData.User.UseCti)
				{
					ctiStatusBarControl1.Visible = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Doubles backslashes and single quotes so the value can sit inside the quoted SQL
		/// literals built below. Null passes through unchanged. For example, O'B\ becomes O''B\\.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Filter entries handed to the grid in Shown. The dictionary constructor replaces this
		/// instance with the caller's own.
		/// </summary>
		private Dictionary<string, string> DicWh = new Dictionary<string, string>();
		public TabOrderSimpleWindow(string[] pks)
		{
			InitializeComponent();
			InitBy();
			this.pks = pks;
			// Escaped keys are joined with ',' so {"A1","B2"} gives A1','B2 with no outer quotes.
			// An empty array makes pks.First() below throw.
			DicWh.Add("__PL__number", string.Join("','", pks.Select(EscapeSql)));
			this.Text = string.Format("{0}외 총 {1}건의 멀티검색", pks.First(), pks.Count());
		}

		public TabOrderSimpleWindow(string keyword, string ocode = "", string oaid = "")
		{
			InitializeComponent();
			InitBy();
			ctiStatusBarControl1.Visible = false;
			this.Text = string.Format("{0} 키워드 검색 결과 (최근1년)", keyword);
			// '*' becomes '_' before escaping, so it matches one character in LIKE. The ocode and
			// oaid clauses are added only when those values are non-empty. For example, keyword
			// "ab*" with ocode "X" yields oname like '%ab_%' … or ocode = 'X'.
			DicWh.Add("__NULL__", string.Format("(oname like '%{0}%' or gname like '%{0}%' or oaid like '%{0}%' {1} {2})", EscapeSql(keyword.Replace("*", "_")),
				!string.IsNullOrEmpty(ocode) ? string.Format("or ocode = '{0}'", EscapeSql(ocode)) : "",
				!string.IsNullOrEmpty(oaid) ? string.Format("or oaid = '{0}'", EscapeSql(oaid)) : ""));
		}

		public TabOrderSimpleWindow(Dictionary<string, string> param_dicWH, string mode = "")
		{
			InitializeComponent();
			InitBy();
			try
			{
				if (mode == "CTI")
				{
					ctiStatusBarControl1.inIt();
					string strSubject = "";
					// Unknown period codes leave the title suffix empty.
					switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["Date"]))
					{
						case "M1": strSubject = " (1개월 이내)"; break;
						case "M3": strSubject = " (3개월 이내)"; break;
						case "M6": strSubject = " (6개월 이내)"; break;
						case "Y1": strSubject = " (1년 이내)"; break;
					}
					this.Text = string.Format("[조회용] 연락처 [ {0} ] 키워드 검색 결과{1}", AppData.CtiAgent.GetCallNumber(), strSubject);
				}
				else
				{
					this.Text = string.Format(string.Format("[조회용] {0} [ {1} ] 키워드 검색 결과", EMP.Ext.TableDefine.GetOrderName(param_dicWH.First().Key), param_dicWH.First().Value));
					ctiStatusBarControl1.Visible = false;
				}
				// Reached only if nothing above throws. Otherwise DicWh stays the empty
				// dictionary.
				DicWh = param_dicWH;
			}
			catch
			{
			}

		}

		private void TabOrderSimpleWindow_Load(object sender, EventArgs e)
		{
			AppData.SetFullHeight(this, false, 50);

			this.tabOrder1.isNewWindowMode = true;
			this.tabOrder1.Init();
			this.tabOrder1.InitSearchToolBar();
		}

		private void TabOrderSimpleWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (tabOrder1.tabOrderGrid1.saving)
			{
				MessageBox.Show("변경사항 저장중입니다. 저장이 모두 완료된 후 창을 닫을 수 있습니다.");
				e.Cancel = true;
				return;
			}
		}

		private void TabOrderSimpleWindow_Shown(object sender, EventArgs e)
		{
			try
			{
				// Only the order-number constructor sets pks.
				if (pks != null)
				{
					this.tabOrder1.MultiSearchTextBox_view(pks);
				}
				//검색
				this.tabOrder1.tabOrderGrid1.Loaded = true;
				this.tabOrder1.tabOrderGrid1.isNewWindowMode = true;
				this.tabOrder1.tabOrderGrid1.isNewWindowWhere = DicWh;
				// The flags and filter must be set before this refresh, which reads them.
				this.tabOrder1.tabOrderGrid1.RefreshGrid("cs");
			}
			catch
			{ }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TabOrderSimpleWindow));
			this.Icons27 = new ImageList(this.components);
			this.ctiStatusBarControl1 = new EMP.TOrder.CTIStatusBarControl();
			this.tabOrder1 = new TabOrder();
			this.SuspendLayout();
			// 
			// Icons27
			// 
			this.Icons27.ImageStream = (ImageListStreamer)resources.GetObject("Icons27.ImageStream");
			this.Icons27.Images.AddRange(global::EMP.Properties.Resources.BlankImages(2));
			this.Icons27.TransparentColor = Color.Transparent;
			this.Icons27.Images.SetKeyName(0, "use1");
			this.Icons27.Images.SetKeyName(1, "use0");
			// 
			// ctiStatusBarControl1
			// 
			this.ctiStatusBarControl1.AutoSize = true;
			this.ctiStatusBarControl1.Dock = DockStyle.Bottom;
			this.ctiStatusBarControl1.Location = new Point(5, 639);
			this.ctiStatusBarControl1.Margin = new Padding(6, 6, 6, 6);
			this.ctiStatusBarControl1.Name = "ctiStatusBarControl1";
			this.ctiStatusBarControl1.Size = new Size(1286, 22);
			this.ctiStatusBarControl1.TabIndex = 4;
			// 
			// tabOrder1
			// 
			this.tabOrder1.BackColor = Color.Transparent;
			this.tabOrder1.Dock = DockStyle.Fill;
			this.tabOrder1.Font = new Font("돋움", 9f);
			this.tabOrder1.ForeColor = Color.Black;
			this.tabOrder1.isNewWindowMode = false;
			this.tabOrder1.Loaded = false;
			this.tabOrder1.Location = new Point(5, 5);
			this.tabOrder1.Name = "tabOrder1";
			this.tabOrder1.Size = new Size(1286, 634);
			this.tabOrder1.TabIndex = 0;
			// 
			// TabOrderSimpleWindow
			// 
			this.AutoScaleDimensions = new SizeF(13f, 24f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1296, 666);
			this.Controls.Add(this.tabOrder1);
			this.Controls.Add(this.ctiStatusBarControl1);
			this.Font = new Font("돋움", 9f);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "TabOrderSimpleWindow";
			this.Padding = new Padding(5);
			this.Text = "주문 리스트";
			this.FormClosing += new FormClosingEventHandler(this.TabOrderSimpleWindow_FormClosing);
			this.Load += new EventHandler(this.TabOrderSimpleWindow_Load);
			this.Shown += new EventHandler(this.TabOrderSimpleWindow_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
