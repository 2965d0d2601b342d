/*
 * Declares and lays out the controls of the cost-rule dialog: a top panel with site, site ID,
 * apply-timing and order-quantity options, a bottom panel with save and close buttons, and a
 * middle panel with a toolbar above the grid. InitializeComponent wires the buttons, combo
 * selection changes, grid owner-draw and the Shown event to handlers in the other partial file.
 */
using CommonLib;
using CommonData;
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO.Ports;
using C1.Win.C1InputPanel;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using MySql.Data.MySqlClient;
namespace EMP
{
	public partial class TabOrderWprice1MatchForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
		private InputGroupHeader title;
		private InputHtmlLabel helpLabel;
		private InputSeparator inputSeparator1;
		private InputSeparator inputSeparator4;
		private InputLabel inputLabel7;
		/// <summary>
		/// The chosen option's text is saved as-is and matched back by text when a rule loads, so
		/// renaming an option leaves saved rules with no selection.
		/// </summary>
		private InputComboBox adtiming;
		private InputOption inputOption1;
		private InputOption inputOption2;
		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
		private InputLabel inputLabel2;
		private InputButton inputButton1;
		private InputButton inputButton3;
		/// <summary>
		/// Owner-draw mode lets grid_OwnerDrawCell gray out read-only columns; column layout comes
		/// from resources.
		/// </summary>
		private BeatGrid grid;
		private InputSeparator inputSeparator2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripButton toolStripButton12;
		private System.Windows.Forms.ToolStripButton toolStripButton11;
		private InputLabel inputLabel4;
		private InputComboBox site_code;
		private InputLabel inputLabel5;
		private InputComboBox site_id;
		private InputLabel inputLabel1;
		private InputComboBox inputComboBox1;
		private InputOption inputOption3;
		private InputOption inputOption4;
		private InputLabel inputLabel3;
		private InputComboBox inputComboBox2;
		private InputOption inputOption5;
		private InputOption inputOption6;
		/// <summary>
		/// Saved as "1" or "0" in the rule's addCount field.
		/// </summary>
		private InputCheckBox addCount;

		protected override void Dispose(bool disposing)
		{
			// Reading m runs its lazy getter, which creates the database helper if no query has
			// yet, and yields null if creation throws.
			if (m != null)
			{
				m.Dispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderWprice1MatchForm));
			this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.title = new InputGroupHeader();
			this.helpLabel = new InputHtmlLabel();
			this.inputSeparator1 = new InputSeparator();
			this.inputLabel4 = new InputLabel();
			this.site_code = new InputComboBox();
			this.inputLabel5 = new InputLabel();
			this.site_id = new InputComboBox();
			this.inputLabel7 = new InputLabel();
			this.adtiming = new InputComboBox();
			this.inputOption1 = new InputOption();
			this.inputOption2 = new InputOption();
			this.inputSeparator4 = new InputSeparator();
			this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputSeparator2 = new InputSeparator();
			this.inputLabel2 = new InputLabel();
			this.inputButton1 = new InputButton();
			this.inputButton3 = new InputButton();
			this.grid = new BeatGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.inputLabel1 = new InputLabel();
			this.inputComboBox1 = new InputComboBox();
			this.inputOption3 = new InputOption();
			this.inputOption4 = new InputOption();
			this.inputLabel3 = new InputLabel();
			this.inputComboBox2 = new InputComboBox();
			this.inputOption5 = new InputOption();
			this.inputOption6 = new InputOption();
			this.addCount = new InputCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.panel2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// c1InputPanel1
			// 
			this.c1InputPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.c1InputPanel1.Items.Add(this.title);
			this.c1InputPanel1.Items.Add(this.helpLabel);
			this.c1InputPanel1.Items.Add(this.inputSeparator1);
			this.c1InputPanel1.Items.Add(this.inputLabel4);
			this.c1InputPanel1.Items.Add(this.site_code);
			this.c1InputPanel1.Items.Add(this.inputLabel5);
			this.c1InputPanel1.Items.Add(this.site_id);
			this.c1InputPanel1.Items.Add(this.inputLabel7);
			this.c1InputPanel1.Items.Add(this.adtiming);
			this.c1InputPanel1.Items.Add(this.addCount);
			this.c1InputPanel1.Items.Add(this.inputSeparator4);
			this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Size = new System.Drawing.Size(540, 190);
			this.c1InputPanel1.TabIndex = 0;
			this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// title
			// 
			this.title.Name = "title";
			this.title.Text = "원가 정리 규칙";
			// 
			// helpLabel
			// 
			this.helpLabel.Break = BreakType.Row;
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.helpLabel.Text = "<div style='line-height:22px'>\r\n쇼핑몰의 사이트상품코드 별 원가를 직접 등록하여 주문 원가 정보에 적용할 수 있는 기능입니다.<br>\r\n· 해당 쇼핑몰의 사이트명, 사이트 ID, 사이트상품코드, 원가를 입력해주십시요.<br>\r\n· 적용 원가는 설정하신 상품코드에 따라 주문별로 자동 적용됩니다.\r\n</div>";
			// 
			// inputSeparator1
			// 
			this.inputSeparator1.Height = 10;
			this.inputSeparator1.Name = "inputSeparator1";
			this.inputSeparator1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.inputSeparator1.VerticalAlign = InputContentAlignment.Center;
			this.inputSeparator1.Width = 520;
			// 
			// inputLabel4
			// 
			this.inputLabel4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
			this.inputLabel4.Name = "inputLabel4";
			this.inputLabel4.Text = "사이트";
			this.inputLabel4.Width = 85;
			// 
			// site_code
			// 
			this.site_code.DropDownStyle = InputComboBoxStyle.DropDownList;
			this.site_code.Name = "site_code";
			this.site_code.Width = 150;
			this.site_code.SelectedIndexChanged += new System.EventHandler(this.site_code_SelectedIndexChanged);
			// 
			// inputLabel5
			// 
			this.inputLabel5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
			this.inputLabel5.Name = "inputLabel5";
			this.inputLabel5.Text = "사이트 ID";
			this.inputLabel5.Width = 85;
			// 
			// site_id
			// 
			this.site_id.DropDownStyle = InputComboBoxStyle.DropDownList;
			this.site_id.Name = "site_id";
			this.site_id.Width = 150;
			this.site_id.SelectedIndexChanged += new System.EventHandler(this.site_id_SelectedIndexChanged);
			// 
			// inputLabel7
			// 
			this.inputLabel7.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel7.Name = "inputLabel7";
			this.inputLabel7.Text = "적용 시점";
			this.inputLabel7.Width = 85;
			// 
			// adtiming
			// 
			this.adtiming.DropDownStyle = InputComboBoxStyle.DropDownList;
			this.adtiming.Items.Add(this.inputOption1);
			this.adtiming.Items.Add(this.inputOption2);
			this.adtiming.Name = "adtiming";
			this.adtiming.Width = 150;
			// 
			// inputOption1
			// 
			this.inputOption1.Name = "inputOption1";
			this.inputOption1.Text = "수동적용";
			// 
			// inputOption2
			// 
			this.inputOption2.Name = "inputOption2";
			this.inputOption2.Text = "수집시 자동적용";
			// 
			// inputSeparator4
			// 
			this.inputSeparator4.Height = -1;
			this.inputSeparator4.Name = "inputSeparator4";
			this.inputSeparator4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.inputSeparator4.VerticalAlign = InputContentAlignment.Near;
			this.inputSeparator4.Width = 520;
			// 
			// c1InputPanel2
			// 
			this.c1InputPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.c1InputPanel2.Items.Add(this.inputSeparator2);
			this.c1InputPanel2.Items.Add(this.inputLabel2);
			this.c1InputPanel2.Items.Add(this.inputButton1);
			this.c1InputPanel2.Items.Add(this.inputButton3);
			this.c1InputPanel2.Location = new System.Drawing.Point(0, 611);
			this.c1InputPanel2.Name = "c1InputPanel2";
			this.c1InputPanel2.Size = new System.Drawing.Size(540, 53);
			this.c1InputPanel2.TabIndex = 1;
			this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputSeparator2
			// 
			this.inputSeparator2.Height = 14;
			this.inputSeparator2.Name = "inputSeparator2";
			this.inputSeparator2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.inputSeparator2.Width = 520;
			// 
			// inputLabel2
			// 
			this.inputLabel2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel2.Name = "inputLabel2";
			this.inputLabel2.Width = 187;
			// 
			// inputButton1
			// 
			this.inputButton1.Break = BreakType.None;
			this.inputButton1.Name = "inputButton1";
			this.inputButton1.Text = "저장";
			this.inputButton1.Width = 63;
			this.inputButton1.Click += new System.EventHandler(this.saveBt_Click);
			// 
			// inputButton3
			// 
			this.inputButton3.Break = BreakType.None;
			this.inputButton3.Name = "inputButton3";
			this.inputButton3.Text = "닫기";
			this.inputButton3.Width = 63;
			this.inputButton3.Click += new System.EventHandler(this.cancelBt_Click);
			// 
			// grid
			// 
			this.grid.BackColor = System.Drawing.Color.Transparent;
			this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.DrawMode = DrawModeEnum.OwnerDraw;
			this.grid.Font = new System.Drawing.Font("돋움", 9F);
			this.grid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
			this.grid.KeyActionTab = KeyActionEnum.MoveAcross;
			this.grid.Location = new System.Drawing.Point(10, 25);
			this.grid.Name = "grid";
			this.grid.PrimaryKeyFieldName = null;
			this.grid.Rows.Count = 13;
			this.grid.Rows.DefaultSize = 20;
			this.grid.SelectionMode = SelectionModeEnum.ListBox;
			this.grid.Size = new System.Drawing.Size(520, 396);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 16;
			this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
			this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grid);
			this.panel2.Controls.Add(this.toolStrip1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 190);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.panel2.Size = new System.Drawing.Size(540, 421);
			this.panel2.TabIndex = 17;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton7,
			this.toolStripSeparator3,
			this.toolStripButton6,
			this.toolStripButton8,
			this.toolStripButton12,
			this.toolStripButton11});
			this.toolStrip1.Location = new System.Drawing.Point(10, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(520, 25);
			this.toolStrip1.TabIndex = 33;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.Font = new System.Drawing.Font("돋움", 9F);
			this.toolStripButton7.Image = global::EMP.Properties.Resources.전체선택;
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(73, 22);
			this.toolStripButton7.Tag = "0";
			this.toolStripButton7.Text = "전체선택";
			this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.Image = global::EMP.Properties.Resources.삭제;
			this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton6.Text = "삭제";
			this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.Font = new System.Drawing.Font("돋움", 9F);
			this.toolStripButton8.Image = global::EMP.Properties.Resources.추가_한줄추가;
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton8.Text = "추가";
			this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton12.Font = new System.Drawing.Font("돋움", 9F);
			this.toolStripButton12.Image = global::EMP.Properties.Resources.엑셀;
			this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Size = new System.Drawing.Size(73, 22);
			this.toolStripButton12.Text = "다운로드";
			this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton11.Font = new System.Drawing.Font("돋움", 9F);
			this.toolStripButton11.Image = global::EMP.Properties.Resources.엑셀;
			this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Size = new System.Drawing.Size(61, 22);
			this.toolStripButton11.Text = "업로드";
			this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
			// 
			// inputLabel1
			// 
			this.inputLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "적용 시점";
			this.inputLabel1.Width = 85;
			// 
			// inputComboBox1
			// 
			this.inputComboBox1.DropDownStyle = InputComboBoxStyle.DropDownList;
			this.inputComboBox1.Items.Add(this.inputOption3);
			this.inputComboBox1.Items.Add(this.inputOption4);
			this.inputComboBox1.Name = "inputComboBox1";
			this.inputComboBox1.Width = 150;
			// 
			// inputOption3
			// 
			this.inputOption3.Name = "inputOption3";
			this.inputOption3.Text = "수동적용";
			// 
			// inputOption4
			// 
			this.inputOption4.Name = "inputOption4";
			this.inputOption4.Text = "수집시 자동적용";
			// 
			// inputLabel3
			// 
			this.inputLabel3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel3.Name = "inputLabel3";
			this.inputLabel3.Text = "적용 시점";
			this.inputLabel3.Width = 85;
			// 
			// inputComboBox2
			// 
			this.inputComboBox2.DropDownStyle = InputComboBoxStyle.DropDownList;
			this.inputComboBox2.Items.Add(this.inputOption5);
			this.inputComboBox2.Items.Add(this.inputOption6);
			this.inputComboBox2.Name = "inputComboBox2";
			this.inputComboBox2.Width = 150;
			// 
			// inputOption5
			// 
			this.inputOption5.Name = "inputOption5";
			this.inputOption5.Text = "수동적용";
			// 
			// inputOption6
			// 
			this.inputOption6.Name = "inputOption6";
			this.inputOption6.Text = "수집시 자동적용";
			// 
			// addCount
			// 
			this.addCount.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.addCount.Name = "addCount";
			this.addCount.Padding = new System.Windows.Forms.Padding(90, 2, 2, 2);
			this.addCount.Text = "주문 수량 곱하기";
			// 
			// TabOrderWprice1MatchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(540, 664);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.c1InputPanel2);
			this.Controls.Add(this.c1InputPanel1);
			this.Font = new System.Drawing.Font("돋움", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabOrderWprice1MatchForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "원가 정리 규칙";
			this.Shown += new System.EventHandler(this.TabOrderWprice1MatchForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
