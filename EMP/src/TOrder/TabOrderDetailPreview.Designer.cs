namespace EMP.TOrder
{
    partial class TabOrderDetailPreview
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ocode = new C1.Win.C1InputPanel.InputTextBox();
            this.number = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel19 = new C1.Win.C1InputPanel.InputLabel();
            this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
            this.site_id = new C1.Win.C1InputPanel.InputLabel();
            this.site_iid_lab = new C1.Win.C1InputPanel.InputLabel();
            this.site_name = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel14 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel7 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel12 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel13 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel15 = new C1.Win.C1InputPanel.InputLabel();
            this.ProdImage = new C1.Win.C1InputPanel.InputImage();
            this.inputLabel24 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel25 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel41 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel42 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel43 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel45 = new C1.Win.C1InputPanel.InputLabel();
            this.inputButton4 = new C1.Win.C1InputPanel.InputButton();
            this.inputButton2 = new C1.Win.C1Input.C1Button();
            this.ShowPcode = new C1.Win.C1Input.C1Button();
            this.EditMaster = new C1.Win.C1Input.C1Button();
            this.SearchMaster = new C1.Win.C1Input.C1Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Img_Preview = new TabProdImageControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pcount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.price = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.wdate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ocode1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pcode2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ChangeMap = new C1.Win.C1Input.C1Button();
            this.master_code = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ghtelCall = new C1.Win.C1Input.C1Button();
            this.ohtelCall = new C1.Win.C1Input.C1Button();
            this.ghtelSMS = new C1.Win.C1Input.C1Button();
            this.ohtelSMS = new C1.Win.C1Input.C1Button();
            this.msg = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.bonus = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.popt_plus = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.popt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gaddress = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.deliv_method = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gtel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.otel = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.names = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ocode
            // 
            this.ocode.Name = "ocode";
            this.ocode.Width = 160;
            this.ocode.WordWrap = false;
            // 
            // number
            // 
            this.number.Enabled = false;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 160;
            this.number.WordWrap = false;
            // 
            // inputLabel19
            // 
            this.inputLabel19.Name = "inputLabel19";
            this.inputLabel19.Text = "DB번호";
            this.inputLabel19.Width = 80;
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Width = 250;
            // 
            // site_id
            // 
            this.site_id.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.site_id.Name = "site_id";
            this.site_id.Text = "-";
            this.site_id.Width = 80;
            // 
            // site_iid_lab
            // 
            this.site_iid_lab.Name = "site_iid_lab";
            this.site_iid_lab.Text = "판매자ID";
            this.site_iid_lab.Width = 80;
            // 
            // site_name
            // 
            this.site_name.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.site_name.Name = "site_name";
            this.site_name.Text = "-";
            this.site_name.Width = 80;
            // 
            // inputLabel14
            // 
            this.inputLabel14.Name = "inputLabel14";
            this.inputLabel14.Text = "사이트명";
            this.inputLabel14.Width = 80;
            // 
            // inputLabel5
            // 
            this.inputLabel5.Name = "inputLabel5";
            this.inputLabel5.Text = "결제일시:";
            this.inputLabel5.Width = 80;
            // 
            // inputLabel6
            // 
            this.inputLabel6.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "-";
            this.inputLabel6.Width = 80;
            // 
            // inputLabel7
            // 
            this.inputLabel7.Name = "inputLabel7";
            this.inputLabel7.Text = "결제일시:";
            this.inputLabel7.Width = 80;
            // 
            // inputLabel8
            // 
            this.inputLabel8.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Text = "-";
            this.inputLabel8.Width = 80;
            // 
            // inputLabel9
            // 
            this.inputLabel9.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Text = "-";
            this.inputLabel9.Width = 80;
            // 
            // inputLabel10
            // 
            this.inputLabel10.Name = "inputLabel10";
            this.inputLabel10.Text = "결제일시:";
            this.inputLabel10.Width = 80;
            // 
            // inputLabel11
            // 
            this.inputLabel11.Name = "inputLabel11";
            this.inputLabel11.Text = "결제일시:";
            this.inputLabel11.Width = 80;
            // 
            // inputLabel12
            // 
            this.inputLabel12.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel12.Name = "inputLabel12";
            this.inputLabel12.Text = "-";
            this.inputLabel12.Width = 80;
            // 
            // inputLabel13
            // 
            this.inputLabel13.Name = "inputLabel13";
            this.inputLabel13.Text = "결제일시:";
            this.inputLabel13.Width = 80;
            // 
            // inputLabel15
            // 
            this.inputLabel15.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel15.Name = "inputLabel15";
            this.inputLabel15.Text = "-";
            this.inputLabel15.Width = 80;
            // 
            // ProdImage
            // 
            this.ProdImage.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.ProdImage.Height = 85;
            this.ProdImage.Name = "ProdImage";
            this.ProdImage.Width = 92;
            // 
            // inputLabel24
            // 
            this.inputLabel24.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel24.Name = "inputLabel24";
            this.inputLabel24.Text = "-";
            // 
            // inputLabel25
            // 
            this.inputLabel25.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel25.Name = "inputLabel25";
            this.inputLabel25.Text = "-";
            // 
            // inputLabel41
            // 
            this.inputLabel41.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel41.Name = "inputLabel41";
            this.inputLabel41.Text = "-";
            // 
            // inputLabel42
            // 
            this.inputLabel42.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel42.Name = "inputLabel42";
            this.inputLabel42.Text = "-";
            // 
            // inputLabel43
            // 
            this.inputLabel43.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel43.Name = "inputLabel43";
            this.inputLabel43.Text = "-";
            // 
            // inputLabel45
            // 
            this.inputLabel45.Name = "inputLabel45";
            this.inputLabel45.Text = "Label";
            // 
            // inputButton4
            // 
            this.inputButton4.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputButton4.Image = global::EMP.Properties.Resources.퀵검색;
            this.inputButton4.Name = "inputButton4";
            this.inputButton4.Text = "상품보기";
            // 
            // inputButton2
            // 
            this.inputButton2.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputButton2.Location = new System.Drawing.Point(10, 87);
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.inputButton2.Size = new System.Drawing.Size(73, 19);
            this.inputButton2.TabIndex = 3;
            this.inputButton2.Text = "주문상세";
            this.inputButton2.UseVisualStyleBackColor = true;
            this.inputButton2.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.inputButton2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.inputButton2.Click += new System.EventHandler(this.inputButton2_Click);
            // 
            // ShowPcode
            // 
            this.ShowPcode.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ShowPcode.Location = new System.Drawing.Point(10, 107);
            this.ShowPcode.Name = "ShowPcode";
            this.ShowPcode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ShowPcode.Size = new System.Drawing.Size(73, 19);
            this.ShowPcode.TabIndex = 4;
            this.ShowPcode.Text = "미리보기";
            this.ShowPcode.UseVisualStyleBackColor = true;
            this.ShowPcode.VisualStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.ShowPcode.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.ShowPcode.Click += new System.EventHandler(this.ShowPcode_Click);
            // 
            // EditMaster
            // 
            this.EditMaster.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.EditMaster.Location = new System.Drawing.Point(10, 127);
            this.EditMaster.Name = "EditMaster";
            this.EditMaster.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.EditMaster.Size = new System.Drawing.Size(73, 19);
            this.EditMaster.TabIndex = 5;
            this.EditMaster.Text = "상품수정";
            this.EditMaster.UseVisualStyleBackColor = true;
            this.EditMaster.VisualStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.EditMaster.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.EditMaster.Click += new System.EventHandler(this.EditMaster_Click);
            // 
            // SearchMaster
            // 
            this.SearchMaster.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SearchMaster.Location = new System.Drawing.Point(10, 147);
            this.SearchMaster.Name = "SearchMaster";
            this.SearchMaster.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.SearchMaster.Size = new System.Drawing.Size(73, 19);
            this.SearchMaster.TabIndex = 2;
            this.SearchMaster.Text = "상품검색";
            this.SearchMaster.UseVisualStyleBackColor = true;
            this.SearchMaster.VisualStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.SearchMaster.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
            this.SearchMaster.Click += new System.EventHandler(this.inputButton1_Click_2);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.inputButton2);
            this.splitContainer1.Panel1.Controls.Add(this.ShowPcode);
            this.splitContainer1.Panel1.Controls.Add(this.EditMaster);
            this.splitContainer1.Panel1.Controls.Add(this.SearchMaster);
            this.splitContainer1.Panel1.Controls.Add(this.Img_Preview);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10, 7, 7, 7);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.splitContainer1.Size = new System.Drawing.Size(1010, 180);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 6;
            // 
            // Img_Preview
            // 
            this.Img_Preview.BackColor = System.Drawing.Color.Transparent;
            this.Img_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Img_Preview.Dock = System.Windows.Forms.DockStyle.Top;
            this.Img_Preview.Font = new System.Drawing.Font("돋움", 9F);
            this.Img_Preview.ImageFileName = "";
            this.Img_Preview.LabelText = "";
            this.Img_Preview.Location = new System.Drawing.Point(10, 7);
            this.Img_Preview.Name = "Img_Preview";
            this.Img_Preview.Size = new System.Drawing.Size(73, 74);
            this.Img_Preview.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(5, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.pcount);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.price);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.wdate);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.ocode1);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.pcode2);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.pcode);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.ChangeMap);
            this.splitContainer2.Panel1.Controls.Add(this.master_code);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.pname);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.ghtelCall);
            this.splitContainer2.Panel2.Controls.Add(this.ohtelCall);
            this.splitContainer2.Panel2.Controls.Add(this.ghtelSMS);
            this.splitContainer2.Panel2.Controls.Add(this.ohtelSMS);
            this.splitContainer2.Panel2.Controls.Add(this.msg);
            this.splitContainer2.Panel2.Controls.Add(this.label17);
            this.splitContainer2.Panel2.Controls.Add(this.bonus);
            this.splitContainer2.Panel2.Controls.Add(this.label16);
            this.splitContainer2.Panel2.Controls.Add(this.popt_plus);
            this.splitContainer2.Panel2.Controls.Add(this.label15);
            this.splitContainer2.Panel2.Controls.Add(this.popt);
            this.splitContainer2.Panel2.Controls.Add(this.label14);
            this.splitContainer2.Panel2.Controls.Add(this.gaddress);
            this.splitContainer2.Panel2.Controls.Add(this.label13);
            this.splitContainer2.Panel2.Controls.Add(this.deliv_method);
            this.splitContainer2.Panel2.Controls.Add(this.label12);
            this.splitContainer2.Panel2.Controls.Add(this.gtel);
            this.splitContainer2.Panel2.Controls.Add(this.label11);
            this.splitContainer2.Panel2.Controls.Add(this.otel);
            this.splitContainer2.Panel2.Controls.Add(this.label10);
            this.splitContainer2.Panel2.Controls.Add(this.names);
            this.splitContainer2.Panel2.Controls.Add(this.label9);
            this.splitContainer2.Size = new System.Drawing.Size(909, 180);
            this.splitContainer2.SplitterDistance = 70;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // pcount
            // 
            this.pcount.BackColor = System.Drawing.Color.White;
            this.pcount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pcount.Location = new System.Drawing.Point(762, 52);
            this.pcount.Name = "pcount";
            this.pcount.ReadOnly = true;
            this.pcount.Size = new System.Drawing.Size(56, 14);
            this.pcount.TabIndex = 16;
            this.pcount.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(724, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "수량";
            // 
            // price
            // 
            this.price.BackColor = System.Drawing.Color.White;
            this.price.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.price.Location = new System.Drawing.Point(615, 52);
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Size = new System.Drawing.Size(100, 14);
            this.price.TabIndex = 14;
            this.price.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(565, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "판매가";
            // 
            // wdate
            // 
            this.wdate.BackColor = System.Drawing.Color.White;
            this.wdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wdate.Location = new System.Drawing.Point(398, 52);
            this.wdate.Name = "wdate";
            this.wdate.ReadOnly = true;
            this.wdate.Size = new System.Drawing.Size(158, 14);
            this.wdate.TabIndex = 12;
            this.wdate.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(324, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "수집일";
            // 
            // ocode1
            // 
            this.ocode1.BackColor = System.Drawing.Color.White;
            this.ocode1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ocode1.Location = new System.Drawing.Point(88, 52);
            this.ocode1.Name = "ocode1";
            this.ocode1.ReadOnly = true;
            this.ocode1.Size = new System.Drawing.Size(227, 14);
            this.ocode1.TabIndex = 10;
            this.ocode1.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(8, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "주문번호";
            // 
            // pcode2
            // 
            this.pcode2.BackColor = System.Drawing.Color.White;
            this.pcode2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pcode2.Location = new System.Drawing.Point(664, 30);
            this.pcode2.Name = "pcode2";
            this.pcode2.ReadOnly = true;
            this.pcode2.Size = new System.Drawing.Size(182, 14);
            this.pcode2.TabIndex = 8;
            this.pcode2.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(565, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "판매자 상품코드";
            // 
            // pcode
            // 
            this.pcode.BackColor = System.Drawing.Color.White;
            this.pcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pcode.Location = new System.Drawing.Point(423, 30);
            this.pcode.Name = "pcode";
            this.pcode.ReadOnly = true;
            this.pcode.Size = new System.Drawing.Size(133, 14);
            this.pcode.TabIndex = 6;
            this.pcode.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(324, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "사이트 상품코드";
            // 
            // ChangeMap
            // 
            this.ChangeMap.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ChangeMap.Location = new System.Drawing.Point(252, 27);
            this.ChangeMap.Name = "ChangeMap";
            this.ChangeMap.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ChangeMap.Size = new System.Drawing.Size(63, 18);
            this.ChangeMap.TabIndex = 4;
            this.ChangeMap.Text = "상품매칭";
            this.ChangeMap.UseVisualStyleBackColor = true;
            this.ChangeMap.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ChangeMap.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ChangeMap.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // master_code
            // 
            this.master_code.BackColor = System.Drawing.Color.White;
            this.master_code.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.master_code.Location = new System.Drawing.Point(110, 30);
            this.master_code.Name = "master_code";
            this.master_code.ReadOnly = true;
            this.master_code.Size = new System.Drawing.Size(133, 14);
            this.master_code.TabIndex = 3;
            this.master_code.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(8, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "마스터 상품코드";
            // 
            // pname
            // 
            this.pname.BackColor = System.Drawing.Color.White;
            this.pname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pname.Location = new System.Drawing.Point(88, 8);
            this.pname.Name = "pname";
            this.pname.ReadOnly = true;
            this.pname.Size = new System.Drawing.Size(758, 14);
            this.pname.TabIndex = 1;
            this.pname.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "상품명";
            // 
            // ghtelCall
            // 
            this.ghtelCall.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ghtelCall.Location = new System.Drawing.Point(231, 46);
            this.ghtelCall.Name = "ghtelCall";
            this.ghtelCall.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ghtelCall.Size = new System.Drawing.Size(39, 18);
            this.ghtelCall.TabIndex = 32;
            this.ghtelCall.Text = "전화";
            this.ghtelCall.UseVisualStyleBackColor = true;
            this.ghtelCall.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ghtelCall.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ghtelCall.Click += new System.EventHandler(this.TelCall_Click);
            // 
            // ohtelCall
            // 
            this.ohtelCall.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ohtelCall.Location = new System.Drawing.Point(231, 26);
            this.ohtelCall.Name = "ohtelCall";
            this.ohtelCall.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ohtelCall.Size = new System.Drawing.Size(39, 18);
            this.ohtelCall.TabIndex = 31;
            this.ohtelCall.Text = "전화";
            this.ohtelCall.UseVisualStyleBackColor = true;
            this.ohtelCall.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ohtelCall.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ohtelCall.Click += new System.EventHandler(this.TelCall_Click);
            // 
            // ghtelSMS
            // 
            this.ghtelSMS.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ghtelSMS.Location = new System.Drawing.Point(276, 46);
            this.ghtelSMS.Name = "ghtelSMS";
            this.ghtelSMS.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ghtelSMS.Size = new System.Drawing.Size(39, 18);
            this.ghtelSMS.TabIndex = 30;
            this.ghtelSMS.Text = "문자";
            this.ghtelSMS.UseVisualStyleBackColor = true;
            this.ghtelSMS.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ghtelSMS.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ghtelSMS.Click += new System.EventHandler(this.SMSsend_Click);
            // 
            // ohtelSMS
            // 
            this.ohtelSMS.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ohtelSMS.Location = new System.Drawing.Point(276, 26);
            this.ohtelSMS.Name = "ohtelSMS";
            this.ohtelSMS.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ohtelSMS.Size = new System.Drawing.Size(39, 18);
            this.ohtelSMS.TabIndex = 29;
            this.ohtelSMS.Text = "문자";
            this.ohtelSMS.UseVisualStyleBackColor = true;
            this.ohtelSMS.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ohtelSMS.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.ohtelSMS.Click += new System.EventHandler(this.SMSsend_Click);
            // 
            // msg
            // 
            this.msg.BackColor = System.Drawing.Color.White;
            this.msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.msg.Location = new System.Drawing.Point(398, 69);
            this.msg.Name = "msg";
            this.msg.ReadOnly = true;
            this.msg.Size = new System.Drawing.Size(448, 14);
            this.msg.TabIndex = 28;
            this.msg.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Gray;
            this.label17.Location = new System.Drawing.Point(324, 69);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 27;
            this.label17.Text = "배송메세지";
            // 
            // bonus
            // 
            this.bonus.BackColor = System.Drawing.Color.White;
            this.bonus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bonus.Location = new System.Drawing.Point(398, 49);
            this.bonus.Name = "bonus";
            this.bonus.ReadOnly = true;
            this.bonus.Size = new System.Drawing.Size(448, 14);
            this.bonus.TabIndex = 26;
            this.bonus.Text = "-";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Gray;
            this.label16.Location = new System.Drawing.Point(324, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 25;
            this.label16.Text = "사은품";
            // 
            // popt_plus
            // 
            this.popt_plus.BackColor = System.Drawing.Color.White;
            this.popt_plus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.popt_plus.Location = new System.Drawing.Point(398, 29);
            this.popt_plus.Name = "popt_plus";
            this.popt_plus.ReadOnly = true;
            this.popt_plus.Size = new System.Drawing.Size(448, 14);
            this.popt_plus.TabIndex = 24;
            this.popt_plus.Text = "-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Gray;
            this.label15.Location = new System.Drawing.Point(324, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 23;
            this.label15.Text = "추가구매";
            // 
            // popt
            // 
            this.popt.BackColor = System.Drawing.Color.White;
            this.popt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.popt.Location = new System.Drawing.Point(398, 9);
            this.popt.Name = "popt";
            this.popt.ReadOnly = true;
            this.popt.Size = new System.Drawing.Size(448, 14);
            this.popt.TabIndex = 22;
            this.popt.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Gray;
            this.label14.Location = new System.Drawing.Point(324, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 21;
            this.label14.Text = "옵션";
            // 
            // gaddress
            // 
            this.gaddress.BackColor = System.Drawing.Color.White;
            this.gaddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gaddress.Location = new System.Drawing.Point(88, 89);
            this.gaddress.Name = "gaddress";
            this.gaddress.ReadOnly = true;
            this.gaddress.Size = new System.Drawing.Size(758, 14);
            this.gaddress.TabIndex = 20;
            this.gaddress.Text = "-";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(8, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 19;
            this.label13.Text = "주소";
            // 
            // deliv_method
            // 
            this.deliv_method.BackColor = System.Drawing.Color.White;
            this.deliv_method.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.deliv_method.Location = new System.Drawing.Point(88, 69);
            this.deliv_method.Name = "deliv_method";
            this.deliv_method.ReadOnly = true;
            this.deliv_method.Size = new System.Drawing.Size(227, 14);
            this.deliv_method.TabIndex = 18;
            this.deliv_method.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(8, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "배송방법";
            // 
            // gtel
            // 
            this.gtel.BackColor = System.Drawing.Color.White;
            this.gtel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gtel.Location = new System.Drawing.Point(88, 49);
            this.gtel.Name = "gtel";
            this.gtel.ReadOnly = true;
            this.gtel.Size = new System.Drawing.Size(182, 14);
            this.gtel.TabIndex = 16;
            this.gtel.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(8, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(58, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "수령자 tel";
            // 
            // otel
            // 
            this.otel.BackColor = System.Drawing.Color.White;
            this.otel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.otel.Location = new System.Drawing.Point(88, 29);
            this.otel.Name = "otel";
            this.otel.ReadOnly = true;
            this.otel.Size = new System.Drawing.Size(182, 14);
            this.otel.TabIndex = 14;
            this.otel.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(8, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "주문자 tel";
            // 
            // names
            // 
            this.names.BackColor = System.Drawing.Color.White;
            this.names.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.names.Location = new System.Drawing.Point(88, 9);
            this.names.Name = "names";
            this.names.ReadOnly = true;
            this.names.Size = new System.Drawing.Size(227, 14);
            this.names.TabIndex = 12;
            this.names.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(8, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "주문/수령자";
            // 
            // TabOrderDetailPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(1010, 180);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderDetailPreview";
            this.Size = new System.Drawing.Size(1010, 180);
            this.ClientSizeChanged += new System.EventHandler(this.TabOrderDetailPreview_ClientSizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1InputPanel.InputTextBox ocode;
        private C1.Win.C1InputPanel.InputTextBox number;
        private C1.Win.C1InputPanel.InputLabel inputLabel19;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
        private C1.Win.C1InputPanel.InputLabel site_id;
        private C1.Win.C1InputPanel.InputLabel site_iid_lab;
        private C1.Win.C1InputPanel.InputLabel site_name;
        private C1.Win.C1InputPanel.InputLabel inputLabel14;
        private C1.Win.C1InputPanel.InputLabel inputLabel5;
        private C1.Win.C1InputPanel.InputLabel inputLabel6;
        private C1.Win.C1InputPanel.InputLabel inputLabel7;
        private C1.Win.C1InputPanel.InputLabel inputLabel8;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputLabel inputLabel10;
        private C1.Win.C1InputPanel.InputLabel inputLabel11;
        private C1.Win.C1InputPanel.InputLabel inputLabel12;
        private C1.Win.C1InputPanel.InputLabel inputLabel13;
        private C1.Win.C1InputPanel.InputLabel inputLabel15;
        private C1.Win.C1InputPanel.InputImage ProdImage;
        private C1.Win.C1InputPanel.InputLabel inputLabel24;
        private C1.Win.C1InputPanel.InputLabel inputLabel25;
        private C1.Win.C1InputPanel.InputLabel inputLabel41;
        private C1.Win.C1InputPanel.InputLabel inputLabel42;
        private C1.Win.C1InputPanel.InputLabel inputLabel43;
        private C1.Win.C1InputPanel.InputLabel inputLabel45;
        private C1.Win.C1InputPanel.InputButton inputButton4;
        private TabProdImageControl Img_Preview;
        private C1.Win.C1Input.C1Button inputButton2;
        private C1.Win.C1Input.C1Button ShowPcode;
        private C1.Win.C1Input.C1Button EditMaster;
        private C1.Win.C1Input.C1Button SearchMaster;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox pname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox master_code;
        private C1.Win.C1Input.C1Button ChangeMap;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox pcount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox price;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox wdate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ocode1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox pcode2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox pcode;
        private System.Windows.Forms.TextBox msg;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox bonus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox popt_plus;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox popt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox gaddress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox deliv_method;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox gtel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox otel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox names;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1Button ghtelSMS;
        private C1.Win.C1Input.C1Button ohtelSMS;
        private C1.Win.C1Input.C1Button ghtelCall;
        private C1.Win.C1Input.C1Button ohtelCall;
    }
}
