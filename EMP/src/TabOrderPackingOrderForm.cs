/*
 * A dialog that edits one packing-list print format record, holding a title and a printer choice.
 * The constructor fills the printer combo box and then loads the row whose key is pk. Saving
 * writes the title, the printer and a timestamp, updating that row when pk is positive and
 * inserting a new row otherwise. The database helper m is created on first use and disposed with
 * the form.
 */
namespace EMP
{
    using CommonLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class TabOrderPackingOrderForm : Form
    {
        /// <summary>
        /// Backing field for m; it stays null until m is first read.
        /// </summary>
        private BeatMysql _m;

        /// <summary>
        /// Set by the caller; button1_Click closes this form and pparent, so both must be assigned
        /// before that button is used.
        /// </summary>
        public TabOrderPackingForm parent = null;
        public TabOrderExcelForm pparent = null;

        /// <summary>
        /// Row key in TableName; zero or less means a new record, so LoadForm finds nothing and
        /// saving inserts.
        /// </summary>
        private int pk;

        private IContainer components;
        private Label label0;
        private Button button5;
        private Button CancelBT;
        private Label label3;
        private TextBox FormTitle;
        private Panel panel1;
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private Label label12;
        private Button button1;
        private Label label2;
        private Label label1;
        private BeatComboBox PrinterName;
        private Label label5;

        public TabOrderPackingOrderForm(int pk)
        {
            this.InitializeComponent();

            this.TableName  = AppData.TB_PackingForm;
            this.pk         = pk;

            // Keys are the values stored in printer_name and values are the display text.
            // Dictionary.Add throws on a duplicate key, so an installed printer whose name equals
            // one of the two fixed keys would fail here.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("기본프린터", "기본프린터 (시스템 기본프린터)");
            dic.Add("인쇄시묻기", "인쇄시 묻기");

            foreach (string p in PrinterSettings.InstalledPrinters)
            {
                dic.Add(p, p);
            }

            this.PrinterName.SetDataTable(dic);

            // TableName must already be set, because LoadForm builds its query from it.
            this.LoadForm(this.pk);
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whether or not disposing is true, releasing the helper created by m.
            if (this.m != null)
            {
                this.m.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DataTable DecField { get; set; }

        public DataTable FormatList { get; set; }

        private void button5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.FormTitle.Text))
            {
                MessageBox.Show("양식 이름을 입력하십시오.");
                return;
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("wdate", "__FUNC__NOW()");
            dic.Add("subject", this.FormTitle.Text);
            dic.Add("printer_name", this.PrinterName.GetDataValue());

            // For example, pk 7 updates the row matching number=7, while pk 0 inserts a new row.
            if (this.pk > 0)
            {
                this.m.Update(this.TableName, dic, string.Format("number={0}", this.pk), false, 1, 500);
            }
            else
            {
                this.m.Insert(this.TableName, dic, false);
            }

            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void TabOrderExcelOrderForm_Shown(object sender, EventArgs e)
        {
            this.FormTitle.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only a confirmed prompt opens the inquiry tab, with a subject that embeds the cname
            // program value, and then closes both owner forms and this one.
            if (AppData.DoConfirm("포장리스트 인쇄 양식 신청\r\n\r\n1. 사용하고자 하는 인쇄 양식 샘플을 직접 작성하여 문의게시판으로 업로드하시기 바랍니다.\r\n2. 첨부하신 파일은 추가가능 여부를 확인하여 발행된 청구서를 통해 결제할 수 있습니다.\r\n3. 인쇄 양식 구매금액은 기본 50,000원(VAT별도) 입니다.\r\n4. 인쇄 양식의 제작은 주문일로부터 3일의 기간이 소요됩니다.\r\n\r\n파일 첨부를 위해 문의게시판으로 지금 이동하시겠습니까?"))
            {
                Program.mf.ShowTab("home", "AddQna", string.Format("[{0}] [포장리스트 인쇄 양식 업로드]", AppData.User.ProgramData["cname"]));
                this.pparent.Close();
                this.parent.Close();
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TabOrderPackingOrderForm));
            this.label0 = new Label();
            this.button5 = new Button();
            this.CancelBT = new Button();
            this.label3 = new Label();
            this.FormTitle = new TextBox();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.PrinterName = new BeatComboBox();
            this.label5 = new Label();
            this.label12 = new Label();
            this.groupBox4 = new GroupBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();
            this.label0.AutoSize = true;
            this.label0.Location = new System.Drawing.Point(12, 11);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(0xe1, 12);
            this.label0.TabIndex = 1;
            this.label0.Text = "포장 리스트 양식을 설정 할 수 있습니다.";
            this.button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button5.Font = new System.Drawing.Font("돋움", 9f, FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(0x209, 0xce);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.button5.TabIndex = 2;
            this.button5.Text = "저장 (&A)";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.CancelBT.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelBT.DialogResult = DialogResult.Cancel;
            this.CancelBT.Location = new System.Drawing.Point(0x25a, 0xce);
            this.CancelBT.Name = "CancelBT";
            this.CancelBT.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.CancelBT.TabIndex = 3;
            this.CancelBT.Text = "취소 (&X)";
            this.CancelBT.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 0x1d);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x39, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "양식이름:";
            this.FormTitle.Location = new System.Drawing.Point(0x49, 0x19);
            this.FormTitle.Name = "FormTitle";
            this.FormTitle.Size = new System.Drawing.Size(0x23d, 0x15);
            this.FormTitle.TabIndex = 0;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 0x11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x28e, 0x29);
            this.panel1.TabIndex = 13;
            this.button1.Location = new System.Drawing.Point(10, 0x3b);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 0x1b);
            this.button1.TabIndex = 0;
            this.button1.Text = "인쇄 양식 구매 하기";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 0x2a);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x24b, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "귀사 전용으로 설계한 양식이 필요하신 경우는 유료로 양식을 구매하신 후 사용하실 수 있습니다. (주문제작)";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9f, FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x12f, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "포장리스트양식은 세부사항을 변경할 수 없습니다.";
            this.groupBox1.Controls.Add(this.PrinterName);
            this.groupBox1.Controls.Add(this.FormTitle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Location = new System.Drawing.Point(0x13, 0x25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x290, 0x5d);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "기본설정";
            this.PrinterName.DItems = null;
            this.PrinterName.FormattingEnabled = true;
            this.PrinterName.Location = new System.Drawing.Point(0x49, 0x37);
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Size = new System.Drawing.Size(250, 20);
            this.PrinterName.TabIndex = 1;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 0x3b);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x2d, 12);
            this.label5.TabIndex = 0x11;
            this.label5.Text = "프린터:";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(0x149, 0x3b);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0x13d, 12);
            this.label12.TabIndex = 12;
            this.label12.Text = "프린터를 설정 하시면 인쇄 시 묻지 않고 바로 인쇄합니다.";
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Location = new System.Drawing.Point(0x13, 0x88);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(660, 0x3d);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "양식 세부 설정";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelBT;
            base.ClientSize = new System.Drawing.Size(0x2b1, 0xf3);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.CancelBT);
            base.Controls.Add(this.button5);
            base.Controls.Add(this.label0);
            this.Font = new System.Drawing.Font("돋움", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TabOrderPackingOrderForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "포장 리스트 인쇄 양식 편집";
            base.Shown += new EventHandler(this.TabOrderExcelOrderForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Only the first matching row is read. If no row matches, the title box and printer combo
        /// keep their defaults.
        /// </summary>
        private void LoadForm(int PK)
        {
            DataSet set = this.m.GetDataSet(string.Format("select * from {0} where number={1}", this.TableName, PK), this.TableName);
            if ((set != null) && (set.Tables[this.TableName].Rows.Count > 0))
            {
                DataRow row = set.Tables[this.TableName].Rows[0];
                this.FormTitle.Text = Convert.ToString(row["subject"]);
                // Selects the combo entry whose stored key matches the saved printer value.
                this.PrinterName.SetDataValue(Convert.ToString(row["printer_name"]));
            }
        }

        private BeatMysql m
        {
            get
            {
                // Any exception while building the helper is swallowed and null is returned, which
                // callers such as LoadForm and button5_Click do not check.
                try
                {
                    if (this._m == null)
                    {
                        this._m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return this._m;
                }
                catch
                {
                }
                return null;
            }
        }

        public System.Data.DataTable SrcField { get; set; }

        public System.Data.DataTable SrcFieldMaster { get; set; }

        public string TableName { get; set; }
    }
}
