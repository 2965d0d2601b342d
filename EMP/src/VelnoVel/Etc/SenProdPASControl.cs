using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.VelnoVel.Etc {
    public partial class SenProdPASControl : UserControl {
        public SenProdPASControl() {
            InitializeComponent();

            // Monday comes first, so Day1 is Monday and Day7 is Sunday, as in the designer's first
            // row.
            var Days = new string[] { "월", "화", "수", "목", "금", "토", "일" };

            // Row 1 comes from the designer, and this loop adds rows 2 to 15 with 30 pixels
            // between rows. For example, row 2's site button sits at y 50.
            for (var iRow = 2; iRow <= 15; iRow++) {
                // 사이트 버튼
                var btn = new Button();
                btn.Name = string.Format("W{0}_Site", iRow);
                btn.Text = "사이트선택";
                btn.Location = new Point(8, 20 + (iRow - 1) * 30);

                // 요일
                var x = 0;
                for (int i = 0; i < Days.Length; i++) {
                    var chk = new CheckBox();
                    chk.Name = string.Format("W{0}_Day{1}", iRow, i + 1);
                    chk.Text = Days[i];
                    chk.Location = new Point(93 + x, 24 + (iRow - 1) * 30);
                    // Each binding names a column of Sen_PASConfig, so the table needs W{n}_Day1
                    // to W{n}_Day7 for every row built here.
                    chk.DataBindings.Add(new Binding("Checked", this.sen_pasBS, string.Format("W{0}_Day{1}", iRow, i + 1), true));
                    chk.AutoSize = true;

                    this.groupBox3.Controls.Add(chk);
                    // x grows by 36 per day, putting the checkboxes at x 93, 129 and so on up to
                    // 309.
                    x += 36;
                }

                // 시간
                var dt = new DateTimePicker();
                dt.CustomFormat = "HH:mm";
                // Checked and Text share the W{n}_Time column, as in the designer row.
                dt.DataBindings.Add(new Binding("Checked", this.sen_pasBS, string.Format("W{0}_Time", iRow), true));
                dt.DataBindings.Add(new Binding("Text", this.sen_pasBS, string.Format("W{0}_Time", iRow), true));
                dt.Format = DateTimePickerFormat.Custom;
                dt.Location = new System.Drawing.Point(351, 24 + (iRow - 1) * 30);
                dt.Name = string.Format("W{0}_Time", iRow);
                dt.ShowUpDown = true;
                dt.Size = new System.Drawing.Size(100, 19);
                dt.TabIndex = 241;
                dt.Value = new System.DateTime(2017, 11, 19, 16, 18, 19, 0);

                // 작업내용
                var wrk = new ComboBox();
                // The combo's Text, not an index, is stored, so the column holds one of the three
                // item strings. Renaming an item changes what is saved.
                wrk.DataBindings.Add(new Binding("Text", this.sen_pasBS, string.Format("W{0}_Work", iRow), true));
                wrk.FormattingEnabled = true;
                wrk.Items.AddRange(new object[] {
                    "상품등록",
                    "일시품절",
                    "상품수정"});
                wrk.Location = new System.Drawing.Point(455, 24 + (iRow - 1) * 30);
                wrk.Name = string.Format("W{0}_Work", iRow);
                wrk.Size = new System.Drawing.Size(82, 20);
                wrk.Text = "상품등록";

                // 최대등록수
                var lbl = new Label();
                lbl.AutoSize = true;
                lbl.Location = new System.Drawing.Point(545, 28 + (iRow - 1) * 30);
                lbl.Name = "label11";
                lbl.Size = new System.Drawing.Size(29, 12);
                lbl.Text = "최대";

                var num = new NumericUpDown();
                num.Name = string.Format("W{0}_MaxCnt", iRow);
                num.DataBindings.Add(new Binding("Value", this.sen_pasBS, string.Format("W{0}_MaxCnt", iRow), true));
                num.Increment = new decimal(new int[] {
                    100,
                    0,
                    0,
                    0});
                num.Location = new System.Drawing.Point(577, 24 + (iRow - 1) * 30);
                // Value rejects numbers outside 0 to 10000, so stored counts must stay in that
                // range. The arrows step by 100.
                num.Maximum = new decimal(new int[] {
                    10000,
                    0,
                    0,
                    0});
                num.Size = new System.Drawing.Size(64, 21);

                var lb2 = new Label();
                lb2.AutoSize = true;
                lb2.Location = new System.Drawing.Point(647, 28 + (iRow - 1) * 30);
                lb2.Name = "label11";
                lb2.Size = new System.Drawing.Size(17, 12);
                lb2.Text = "건";

                // 분류
                var cls = new Button();
                cls.Name = string.Format("W{0}_Class", iRow);
                cls.Text = "분류선택";
                cls.Location = new System.Drawing.Point(668, 22 + (iRow - 1) * 30);
                cls.Size = new System.Drawing.Size(65, 23);

                var lb3 = new Label();
                lb3.AutoSize = true;
                lb3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
                lb3.Location = new System.Drawing.Point(739, 28 + (iRow - 1) * 30);
                lb3.Name = string.Format("W{0}_label27", iRow);
                lb3.Size = new System.Drawing.Size(12, 12);
                lb3.Text = "-";
                lb3.DataBindings.Add(new Binding("Text", this.sen_pasBS, string.Format("W{0}_ClassText", iRow), true));

                this.groupBox3.Controls.Add(btn);
                this.groupBox3.Controls.Add(dt);
                this.groupBox3.Controls.Add(wrk);
                this.groupBox3.Controls.Add(lbl);
                this.groupBox3.Controls.Add(num);
                this.groupBox3.Controls.Add(lb2);
                this.groupBox3.Controls.Add(cls);
                this.groupBox3.Controls.Add(lb3);
            }
        }
    }
}
