using System.Collections;
using System.Collections.Generic;

namespace EMP.Common.Detail
{
    partial class TabProdOptPlus
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOptPlus));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.AI_soldout = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.AI_weight = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.AI_price = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.AI_stock = new System.Windows.Forms.ToolStripTextBox();
            this.stock_type = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.autoSkuBt = new System.Windows.Forms.ToolStripButton();
            this.grid = new BeatGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tplOptPlusBt = new System.Windows.Forms.Button();
            this.getProdOptSearchBt = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripButton6,
            this.toolStripButton1,
            this.AI_soldout,
            this.toolStripLabel2,
            this.toolStripLabel7,
            this.AI_weight,
            this.toolStripLabel8,
            this.toolStripLabel6,
            this.AI_price,
            this.toolStripLabel4,
            this.toolStripLabel5,
            this.AI_stock,
            this.stock_type,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.autoSkuBt});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1014, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton5.Image = global::EMP.Properties.Resources.전체선택;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton5.Tag = "0";
            this.toolStripButton5.Text = "전체선택";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton2.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton2.Text = "추가";
            this.toolStripButton2.ToolTipText = "한줄추가";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton4.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton4.Text = "삭제";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton6.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton6.Image = global::EMP.Properties.Resources.퀵검색;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton6.Text = "미리보기";
            this.toolStripButton6.Visible = false;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton1.Image = global::EMP.Properties.Resources.입력;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton1.Text = "적용";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // AI_soldout
            // 
            this.AI_soldout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.AI_soldout.AutoSize = false;
            this.AI_soldout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AI_soldout.DropDownWidth = 80;
            this.AI_soldout.Font = new System.Drawing.Font("돋움", 9F);
            this.AI_soldout.Items.AddRange(new object[] {
            "변경안함",
            "품절",
            "품절아님"});
            this.AI_soldout.Name = "AI_soldout";
            this.AI_soldout.Size = new System.Drawing.Size(75, 20);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel2.Text = "품절";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabel7.Text = "g ";
            // 
            // AI_weight
            // 
            this.AI_weight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.AI_weight.Font = new System.Drawing.Font("돋움", 9F);
            this.AI_weight.Name = "AI_weight";
            this.AI_weight.Size = new System.Drawing.Size(40, 25);
            this.AI_weight.TextBox.MinimumSize = new System.Drawing.Size(40, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_weight.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel8.Text = " 무게";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(21, 22);
            this.toolStripLabel6.Text = "원 ";
            // 
            // AI_price
            // 
            this.AI_price.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.AI_price.Font = new System.Drawing.Font("돋움", 9F);
            this.AI_price.Name = "AI_price";
            this.AI_price.Size = new System.Drawing.Size(50, 25);
            this.AI_price.TextBox.MinimumSize = new System.Drawing.Size(50, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_price.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI_price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AI_price_KeyDown);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel4.Text = "금액";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(21, 22);
            this.toolStripLabel5.Text = "개 ";
            // 
            // AI_stock
            // 
            this.AI_stock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.AI_stock.Font = new System.Drawing.Font("돋움", 9F);
            this.AI_stock.Name = "AI_stock";
            this.AI_stock.Size = new System.Drawing.Size(40, 25);
            this.AI_stock.TextBox.MinimumSize = new System.Drawing.Size(40, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_stock.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI_stock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AI_price_KeyDown);
            // 
            // stock_type
            // 
            this.stock_type.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stock_type.AutoSize = false;
            this.stock_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stock_type.DropDownWidth = 75;
            this.stock_type.Font = new System.Drawing.Font("돋움", 9F);
            this.stock_type.Name = "stock_type";
            this.stock_type.Size = new System.Drawing.Size(75, 20);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(57, 22);
            this.toolStripLabel1.Text = "일괄적용:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // autoSkuBt
            // 
            this.autoSkuBt.Font = new System.Drawing.Font("돋움", 9F);
            this.autoSkuBt.Image = global::EMP.Properties.Resources.코드생성;
            this.autoSkuBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoSkuBt.Name = "autoSkuBt";
            this.autoSkuBt.Size = new System.Drawing.Size(73, 22);
            this.autoSkuBt.Text = "코드생성";
            this.autoSkuBt.ToolTipText = "SKU코드 자동생성";
            this.autoSkuBt.Click += new System.EventHandler(this.autoSkuBt_Click);
            // 
            // grid
            // 
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExtendLastCol = true;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.Location = new System.Drawing.Point(0, 28);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 13;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(1014, 156);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 13;
            this.grid.visited = ((Dictionary<string, Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.GetRowErrorInfo += new C1.Win.C1FlexGrid.GetErrorInfoEventHandler(this.grid_GetRowErrorInfo);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid_MouseMove);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1014, 3);
            this.panel1.TabIndex = 15;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 350);
            this.splitContainer1.SplitterDistance = 162;
            this.splitContainer1.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(233, 237, 241);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.tplOptPlusBt);
            this.panel3.Controls.Add(this.getProdOptSearchBt);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1014, 162);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "추가구매 옵션";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(594, 24);
            this.label4.TabIndex = 11;
            this.label4.Text = "※ 추가무게(g)는 11번가 전세계배송 상품의 경우에만 등록해 주시면 됩니다.\r\n※ 유저관리코드 ~현재재고 항목은 재고관리 부가서비스를 사용하시는 판매자 분들만 등록해 주시면 됩니다. ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(4, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(807, 24);
            this.label3.TabIndex = 10;
            this.label3.Text = "· 옵션 별로 품절을 원하실 경우 수량을 o 으로 넣어주시면 인터파크를 제외한 쇼핑몰은 품절 표시가 되며 인터파크는 해당 옵션이 노출되지 않습니다.\r\n· 다음의 기호는 입력이 불가능합니다. (=,엔터)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F);
            this.label2.Location = new System.Drawing.Point(4, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(499, 48);
            this.label2.TabIndex = 9;
            this.label2.Text = "· 구매자가 본 상품 구매 시 추가로 구매할 수 있는 옵션이 있다면 작성하십시오.\r\n· 추가구매옵션 사용가능 쇼핑몰: 옥션,G마켓,11번가, 인터파크-오픈마켓, 스토어팜(구-샵N)\r\n· 옵션구분 : 최대 15개/ 옵션당 상세물품: 최대 300개로 제한 됩니다. \r\n· 판매된 옵션 금액은 본 상품과 동일하게 낙찰 수수료 차감됩니다. ";
            // 
            // tplOptPlusBt
            // 
            this.tplOptPlusBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tplOptPlusBt.Location = new System.Drawing.Point(930, 135);
            this.tplOptPlusBt.Name = "tplOptPlusBt";
            this.tplOptPlusBt.Size = new System.Drawing.Size(75, 23);
            this.tplOptPlusBt.TabIndex = 3;
            this.tplOptPlusBt.Text = "템플릿";
            this.tplOptPlusBt.UseVisualStyleBackColor = true;
            this.tplOptPlusBt.Click += new System.EventHandler(this.tplOptPlusBt_Click);
            // 
            // getProdOptSearchBt
            // 
            this.getProdOptSearchBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.getProdOptSearchBt.Location = new System.Drawing.Point(827, 135);
            this.getProdOptSearchBt.Name = "getProdOptSearchBt";
            this.getProdOptSearchBt.Size = new System.Drawing.Size(100, 23);
            this.getProdOptSearchBt.TabIndex = 2;
            this.getProdOptSearchBt.Text = "옵션불러오기";
            this.getProdOptSearchBt.UseVisualStyleBackColor = true;
            this.getProdOptSearchBt.Click += new System.EventHandler(this.getProdOptSearchBt_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1014, 3);
            this.panel2.TabIndex = 15;
            // 
            // TabProdOptPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabProdOptPlus";
            this.Size = new System.Drawing.Size(1014, 350);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private BeatGrid grid;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox AI_soldout;
        private System.Windows.Forms.ToolStripTextBox AI_stock;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox AI_price;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button tplOptPlusBt;
        private System.Windows.Forms.Button getProdOptSearchBt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripTextBox AI_weight;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripComboBox stock_type;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton autoSkuBt;
    }
}
