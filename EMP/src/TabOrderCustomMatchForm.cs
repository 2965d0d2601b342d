/*
 * A dialog that adds or edits one row of the user's replace-rule table (AppData.TB_UserReplace),
 * pairing a source name with an English name, a price, a weight and a memo. The caller sets
 * CurrentRow before showing it, and the Shown handler uses that to choose insert or edit mode,
 * filling the inputs through LoadData when editing. Both save buttons go through SaveDo, which
 * validates, writes through the lazily created BeatMysql object and then asks the parent list to
 * refresh. "Save and new" then resets the form to insert mode so the next save adds a fresh row.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using CommonLib;
using System.Linq;
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using MySql.Data.MySqlClient;
namespace EMP
{
    /// <summary>
    /// Adds or edits one source-to-English name rule in the user's rule table.
    /// </summary>
    public class TabOrderCustomMatchForm : Form
    {

        #region 스레드 작업 관련
        /// <summary>
        /// Besides choosing the mode, this row supplies the "number" key that SaveDo uses to
        /// update, and saveBt2_Click sets it back to null.
        /// </summary>
        public Row             CurrentRow;
        #endregion

        #region 멤버변수 및 속성 영역
        /// <summary>
        /// Starts true. It is switched off only in the Shown handler and switched back on after a
        /// "save and new".
        /// </summary>
        private bool insertMode = true;
        #endregion

        #region 폼 이벤트 핸들러 / 메소드 영역
        private BeatMysql _m = null;
        /// <summary>
        /// Created on first use. Returns null if the constructor throws.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    // When the constructor throws, _m stays null, so every later access tries to
                    // build the object again.
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch
                {

                }
                return null;
            }
        }

        /// <summary>
        /// The list that opened this dialog. Its grid is reloaded after each successful save.
        /// </summary>
        TabOrderCustomMatch parent;
        public TabOrderCustomMatchForm(TabOrderCustomMatch parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        private void TabOrderWpriceMatchForm_Shown(object sender, EventArgs e)
        {
            // CurrentRow must be set before the form is shown. Any non-null row switches the
            // dialog to edit mode.
            if (CurrentRow != null)
            {
                insertMode = false;
            }
            if (!insertMode)
            {//수정
                // LoadData runs only when CurrentRow was set. A new rule starts from the designer
                // defaults, with price and weight at 0.
                LoadData();
            }
        }

        void LoadData()
        {
            try
            {
                // Locking the source name on edit is what lets SaveDo skip the duplicate check on
                // update.
                src_word.Enabled = false;
                // If any conversion throws, the catch stops at that
                // field and the later fields keep their defaults.
                src_word.Text = Convert.ToString(CurrentRow["src_word"]);
                dec_word.Text = Convert.ToString(CurrentRow["dec_word"]);
                // A DBNull price or weight becomes 0, because Convert.ToDecimal throws on DBNull.
                price.Value = CurrentRow["price"] is DBNull ? 0m : Convert.ToDecimal(CurrentRow["price"]);
                weight.Value = CurrentRow["weight"] is DBNull ? 0m : Convert.ToDecimal(CurrentRow["weight"]);
                memo.Text = Convert.ToString(CurrentRow["memo"]);
            }
            catch { }
        }
        private void cancelBt_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The inputs are cleared only after a successful save. On failure they keep what the user
        /// typed, so it can be corrected and saved again.
        /// </summary>
        private void saveBt2_Click(object sender, EventArgs e)
        {
            if (SaveDo())
            {
                // LoadData disables the source name in edit mode, so it is enabled again here for
                // the next new rule.
                src_word.Enabled = true;
                src_word.Text = "";
                dec_word.Text = "";
                price.Value = 0;
                weight.Value = 0;
                memo.Text = "";
                // Clearing CurrentRow and going back to insert mode makes the next save add a new
                // rule instead of overwriting the one just edited.
                CurrentRow = null;
                insertMode = true;
            }
        }
        private void saveBt_Click(object sender, EventArgs e)
        {
            // The dialog closes only when SaveDo returns true. After a failed check or write it
            // stays open.
            if (SaveDo())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only after a message-box confirmation and a grid refresh. Every earlier
        /// exit shows its own message and returns false.
        /// </summary>
        private bool SaveDo()
        {
            bool rtn = false;
            // A name of only spaces is rejected, but the text is stored untrimmed.
            if (string.IsNullOrEmpty(src_word.Text.Trim()))
            {
                MessageBox.Show("기준 상품명(옵션)을 작성해주세요.");
                return rtn;
            }
            if (string.IsNullOrEmpty(dec_word.Text.Trim()))
            {
                MessageBox.Show("변경할 영문 상품명(옵션)을 작성해주세요.");
                return rtn;
            }


            Dictionary<string, string> d = new Dictionary<string, string>();
            // The same column set is used for insert and update, so an edit also overwrites wdate
            // and wid with the current save.
            d.Add("wdate", "__FUNC__NOW()");
            d.Add("wid", AppData.User.UserID);
            d.Add("src_word", src_word.Text);
            d.Add("dec_word", dec_word.Text);
            // The price can be negative and is shown without decimals, while the weight keeps two
            // decimals. Both are stored as text in the current culture, so 12.5 is written as
            // "12.5" where the decimal separator is a point.
            d.Add("price", Convert.ToString(price.Value));
            d.Add("weight", Convert.ToString(weight.Value));
            d.Add("memo", memo.Text);

            if (insertMode)
            {
                // Only new rules are checked for duplicates. On edit, src_word is disabled, so the
                // source name cannot change. The text is escaped because it is placed inside the
                // SQL string.
                if (m.SelectCountQuery(string.Format("select count(*) from {0} where src_word='{1}'", AppData.TB_UserReplace, MySqlHelper.EscapeString(src_word.Text))) > 0)
                {
                    MessageBox.Show(string.Format("[{0}]\r\n\r\n이미 추가된 기준상품명 입니다. \r\n기존 규칙을 삭제하시거나 수정작업으로 진행해주세요.", src_word.Text), "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return rtn;
                }
                else
                {
                    if (!m.Insert(AppData.TB_UserReplace, d, false))
                    {
                        MessageBox.Show("저장 중 오류가 발생했습니다.\n 재시도 해주시거나, 작성내용을 다시한번 확인해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return rtn;
                    }
                }
            }
            else
            {
                // The update is keyed on the loaded row's number, so edit mode needs CurrentRow to
                // stay set until the save.
                if (!m.Update(AppData.TB_UserReplace, d, string.Format("number={0}", CurrentRow["number"]), false))
                {
                    MessageBox.Show("저장 중 오류가 발생했습니다.\n 재시도 해주시거나, 작성내용을 다시한번 확인해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return rtn;
                }

            }
            MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The parent list is refreshed only after a successful insert or update.
            parent.RefreshGrid();
            return true;
        }
        

        /// <summary>
        /// The database object is released before the designer components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        #endregion

        #region 디자이너 영역
        private System.ComponentModel.IContainer components = null;
        private C1InputPanel c1InputPanel1;
        private InputGroupHeader title;
        private InputHtmlLabel helpLabel;
        private InputSeparator inputSeparator1;
        private InputButton saveBt;
        private InputLabel inputLabel8;
        private InputButton saveBt2;
        private InputButton cancelBt;
        private InputSeparator inputSeparator3;
        private InputSeparator inputSeparator2;
        private InputLabel inputLabel4;
        private InputLabel inputLabel6;
        private InputTextBox src_word;
        private InputLabel inputLabel7;
        private InputTextBox memo;
        /// <summary>
        /// The designer limits the price to -99999999 through 99999999, stepping by 1000.
        /// </summary>
        private InputNumericBox price;
        private InputLabel inputLabel9;
        /// <summary>
        /// The designer limits the weight to 0 through 99999999 with two decimals. The increment
        /// array { 5, 0, 0, 65536 } has scale 1, so each step is 0.5.
        /// </summary>
        private InputNumericBox weight;
        private InputLabel inputLabel10;
        private InputTextBox dec_word;

        /// <summary>
        /// The order of the items added to c1InputPanel1 sets the layout from top to bottom. Break
        /// None on saveBt and saveBt2 keeps them on one row with cancelBt. The Shown handler is
        /// wired last, and it is where edit mode is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderCustomMatchForm));
            this.c1InputPanel1 = new C1InputPanel();
            this.title = new InputGroupHeader();
            this.helpLabel = new InputHtmlLabel();
            this.inputSeparator1 = new InputSeparator();
            this.inputLabel6 = new InputLabel();
            this.src_word = new InputTextBox();
            this.inputSeparator3 = new InputSeparator();
            this.inputLabel10 = new InputLabel();
            this.dec_word = new InputTextBox();
            this.inputLabel4 = new InputLabel();
            this.price = new InputNumericBox();
            this.inputLabel9 = new InputLabel();
            this.weight = new InputNumericBox();
            this.inputLabel7 = new InputLabel();
            this.memo = new InputTextBox();
            this.inputSeparator2 = new InputSeparator();
            this.inputLabel8 = new InputLabel();
            this.saveBt = new InputButton();
            this.saveBt2 = new InputButton();
            this.cancelBt = new InputButton();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.c1InputPanel1.Dock = DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.Add(this.title);
            this.c1InputPanel1.Items.Add(this.helpLabel);
            this.c1InputPanel1.Items.Add(this.inputSeparator1);
            this.c1InputPanel1.Items.Add(this.inputLabel6);
            this.c1InputPanel1.Items.Add(this.src_word);
            this.c1InputPanel1.Items.Add(this.inputSeparator3);
            this.c1InputPanel1.Items.Add(this.inputLabel10);
            this.c1InputPanel1.Items.Add(this.dec_word);
            this.c1InputPanel1.Items.Add(this.inputLabel4);
            this.c1InputPanel1.Items.Add(this.price);
            this.c1InputPanel1.Items.Add(this.inputLabel9);
            this.c1InputPanel1.Items.Add(this.weight);
            this.c1InputPanel1.Items.Add(this.inputLabel7);
            this.c1InputPanel1.Items.Add(this.memo);
            this.c1InputPanel1.Items.Add(this.inputSeparator2);
            this.c1InputPanel1.Items.Add(this.inputLabel8);
            this.c1InputPanel1.Items.Add(this.saveBt);
            this.c1InputPanel1.Items.Add(this.saveBt2);
            this.c1InputPanel1.Items.Add(this.cancelBt);
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(439, 252);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Black;
            // 
            // title
            // 
            this.title.Name = "title";
            this.title.Text = "[전용] 가나상점 주문 정리 규칙";
            // 
            // helpLabel
            // 
            this.helpLabel.Break = BreakType.Row;
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Padding = new Padding(0, 5, 0, 0);
            this.helpLabel.Text = "<div style='line-height:22px'>\r\n· 기준 상품명(옵션) 에 매칭할 영문상품명(옵션) 을 입력해주세요.<br>\r\n· 판매단가, 무게는 매칭규칙에 따라 주문별로 자동 적용됩니다.\r\n</div>";
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Height = 10;
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Padding = new Padding(0, 0, 0, 5);
            this.inputSeparator1.VerticalAlign = InputContentAlignment.Far;
            this.inputSeparator1.Width = 421;
            // 
            // inputLabel6
            // 
            this.inputLabel6.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "기준 상품명";
            this.inputLabel6.Width = 100;
            // 
            // src_word
            // 
            this.src_word.Name = "src_word";
            this.src_word.Width = 315;
            // 
            // inputSeparator3
            // 
            this.inputSeparator3.Height = 11;
            this.inputSeparator3.Name = "inputSeparator3";
            this.inputSeparator3.Padding = new Padding(0, 5, 0, 0);
            this.inputSeparator3.VerticalAlign = InputContentAlignment.Center;
            this.inputSeparator3.Width = 421;
            // 
            // inputLabel10
            // 
            this.inputLabel10.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel10.Name = "inputLabel10";
            this.inputLabel10.Text = "영문 상품명";
            this.inputLabel10.Width = 100;
            // 
            // dec_word
            // 
            this.dec_word.Name = "dec_word";
            this.dec_word.Width = 315;
            // 
            // inputLabel4
            // 
            this.inputLabel4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Text = "판매단가";
            this.inputLabel4.Width = 100;
            // 
            // price
            // 
            this.price.Format = "N0";
            this.price.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.price.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.price.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.price.Name = "price";
            this.price.TextAlign = HorizontalAlignment.Right;
            this.price.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // inputLabel9
            // 
            this.inputLabel9.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Text = "무게";
            this.inputLabel9.Width = 100;
            // 
            // weight
            // 
            this.weight.DecimalPlaces = 2;
            this.weight.Format = "f";
            this.weight.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.weight.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.weight.Name = "weight";
            this.weight.TextAlign = HorizontalAlignment.Right;
            this.weight.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // inputLabel7
            // 
            this.inputLabel7.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel7.Name = "inputLabel7";
            this.inputLabel7.Text = "메모";
            this.inputLabel7.Width = 100;
            // 
            // memo
            // 
            this.memo.Name = "memo";
            this.memo.Width = 315;
            // 
            // inputSeparator2
            // 
            this.inputSeparator2.Height = 11;
            this.inputSeparator2.Name = "inputSeparator2";
            this.inputSeparator2.Padding = new Padding(0, 5, 0, 0);
            this.inputSeparator2.VerticalAlign = InputContentAlignment.Center;
            this.inputSeparator2.Width = 421;
            // 
            // inputLabel8
            // 
            this.inputLabel8.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Width = 87;
            // 
            // saveBt
            // 
            this.saveBt.Break = BreakType.None;
            this.saveBt.Name = "saveBt";
            this.saveBt.Padding = new Padding(0, 4, 0, 0);
            this.saveBt.Text = "저장";
            this.saveBt.Width = 63;
            this.saveBt.Click += new EventHandler(this.saveBt_Click);
            // 
            // saveBt2
            // 
            this.saveBt2.Break = BreakType.None;
            this.saveBt2.Name = "saveBt2";
            this.saveBt2.Padding = new Padding(0, 4, 0, 0);
            this.saveBt2.Text = "저장 후 새 입력";
            this.saveBt2.Width = 121;
            this.saveBt2.Click += new EventHandler(this.saveBt2_Click);
            // 
            // cancelBt
            // 
            this.cancelBt.Name = "cancelBt";
            this.cancelBt.Padding = new Padding(0, 4, 0, 0);
            this.cancelBt.Text = "취소";
            this.cancelBt.Width = 63;
            this.cancelBt.Click += new EventHandler(this.cancelBt_Click);
            // 
            // TabOrderCustomMatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 252);
            this.Controls.Add(this.c1InputPanel1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderCustomMatchForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "[전용] 가나상점 주문 정리 규칙";
            this.Shown += new EventHandler(this.TabOrderWpriceMatchForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
