/*
 * Adds or edits a stock-matching rule, which maps an ordered master code at one shop (a site code
 * and site id) and an optional option name to a product master code. That product is matched
 * either by a single stock quantity or by per-option rows kept in the embedded grid. The
 * constructor picks add or edit mode from the key it is given. The Shown handler fills the shop
 * list and then either loads the saved rule or switches to option mode. Save validates the input,
 * rejects a duplicate rule key, writes the header row and then its sub rows, and sets DialogResult
 * to OK so that closing refreshes the parent list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using C1.Win.C1Input;

namespace EMP
{
    public class TabOrderMakeStockMatchEditForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private C1.Win.C1InputPanel.C1InputPanel inputpanel;
        private C1.Win.C1InputPanel.InputGroupHeader OrderGroupHeader;
        private C1.Win.C1InputPanel.InputLabel MasterCodeLabel;
        private C1.Win.C1InputPanel.InputTextBox MasterCodeTxtBox;
        private C1.Win.C1InputPanel.InputLabel SiteLabel;
        private C1.Win.C1InputPanel.InputLabel OptNameLabel;
        private C1.Win.C1InputPanel.InputTextBox OptNameTxtBox;
        private C1.Win.C1InputPanel.InputGroupHeader ProdGroupHeader;
        private C1.Win.C1InputPanel.InputLabel ProdMasterCodeLabel;
        private C1.Win.C1InputPanel.InputTextBox MasterCodeTxtBox2;
        private TabOrderMakeStockMatchEditGrid tabOrderMakeStockMatchEditGrid1;
        private C1.Win.C1Input.C1Button SaveBtn;
        private C1.Win.C1Input.C1Button CloseBtn;
        private System.Windows.Forms.Panel BottomPanel;
        private C1.Win.C1InputPanel.InputButton SearchButton;
        private C1.Win.C1InputPanel.InputButton SearchButton2;
        public C1.Win.C1InputPanel.InputComboBox ShopComboBox;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputLabel MasterStockLabel;
        private C1.Win.C1InputPanel.InputNumericBox MasterStockTextBox;
        private C1.Win.C1InputPanel.InputRadioButton optYnButoonN;
        private C1.Win.C1InputPanel.InputRadioButton optYnButoonY;
        private C1.Win.C1InputPanel.InputLabel OptYnLabel;
        /// <summary>
        /// Backing field for the m property; it is filled on the first read of m and released in
        /// Dispose.
        /// </summary>
        private BeatMysql _m;
        private string TableName = AppData.TB_ShopOptInven;
        private string TableName2 = AppData.TB_ShopOptInvenSub;
        /// <summary>
        /// List grid that is refreshed when the form closes after a successful save; it may be
        /// null, and the closing handler checks for that.
        /// </summary>
        private TabOrderMakeStockMatchGrid parent;
        /// <summary>
        /// Set once in the constructor; it chooses the captions, how a duplicate rule is judged,
        /// and whether save updates or inserts.
        /// </summary>
        private bool EditMode;
        /// <summary>
        /// Empty in add mode; in edit mode it holds the rule's number as text, which is compared
        /// with the duplicate-query result and converted to int for sub rows and loading.
        /// </summary>
        private string CurrentPk;
        /// <summary>
        /// Header row read by EditDataLoad; the save loops declare their own local row that hides
        /// this field.
        /// </summary>
        private DataRow row;

        /// <summary>
        /// The connection is created lazily on first use; if construction throws, null is returned
        /// and callers then fail with a null reference.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        // The connection is built from AppData.User.UserConnProd, with
                        // AppData.ShowServerError passed as its error callback.
                        _m = new BeatMysql(AppData.User.UserConnProd, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch { return null; }
            }
        }

		/// <summary>
		/// p is the list to refresh after saving; pk is the rule's number as text, and null or
		/// empty means a new rule.
		/// </summary>
		public TabOrderMakeStockMatchEditForm(TabOrderMakeStockMatchGrid p, string pk)
        {
            InitializeComponent();
            // The splitter starts locked; Change_SplitterDistance unlocks it only while it moves
            // it.
            splitContainer.IsSplitterFixed = true;
            // Gives the option grid a reference back to this form.
            tabOrderMakeStockMatchEditGrid1.parentForm = this;

            parent = p;
             
            if (string.IsNullOrEmpty(pk))
            {
                CurrentPk = "";
                EditMode = false;
            }
            else
            {
                CurrentPk = pk;
                EditMode = true;
            }

            // Runs after EditMode is set, because InitUI reads it.
            InitUI();
        }

		/// <summary>
		/// Sets the window caption and the save button text by mode; the &amp;A in the button text
		/// makes Alt+A press the button.
		/// </summary>
		private void InitUI()
        {
            try
            {
                if (this.EditMode)
                {
                    this.Text = "매칭 규칙 수정";
                    this.SaveBtn.Text = "수정 (&A)";
                }
                else
                {

                    this.Text = "매칭 규칙 추가";
                    this.SaveBtn.Text = "등록 (&A)";
                }
            }
            catch { }
            finally
            {
                // Focus goes to the save button in either mode, even if setting the captions
                // throws.
                this.ActiveControl = SaveBtn;
            }
        }

		/// <summary>
		/// Fills the form from a saved rule. Each returned row carries the rule's header fields
		/// together with one option's fields, so row 0 supplies the header and the row count
		/// decides the mode. A key of zero or less leaves the form untouched.
		/// </summary>
		public void EditDataLoad(int pk)
        {
            if (pk <= 0)
            {
                return;
            }

            try
            {
                DataSet ds = OrderStockProcess.GetShopOptInvenList(m, pk.ToString());

                // Rows[0] throws on an empty result, which the catch below swallows, leaving the
                // form blank.
                row = ds.Tables[0].Rows[0];

                if (row == null)
                {
                    return;
                }

                this.MasterCodeTxtBox.Text = row["order_master_code"].ToString();
                this.OptNameTxtBox.Text = row["opt_name"].ToString();
                // The value is built in the same code^^^id format that the Shown handler stores as
                // the combo's ValueMember.
                this.ShopComboBox.SelectedValue = row["site_code"] + "^^^" + row["site_id"];
                this.MasterCodeTxtBox2.Text = row["master_code"].ToString();

                // A single row with an empty option or SKU marks a rule saved without options;
                // anything else is shown in the option grid.
                if ((row["opt"].ToString() == "" || row["sku_code"].ToString() == "") && ds.Tables[0].Rows.Count == 1)
                {
                    // Checking N raises CheckedChanged, which shows the stock box and collapses
                    // the grid; for example, a single row with opt "" and stock "5" ends here with
                    // 5 in the box.
                    optYnButoonN.Checked = true;
                    MasterStockTextBox.Text = row["stock"].ToString();
                }
                else
                {
                    optYnButoonY.Checked = true;
                    // The grid loads its own rows by key instead of reusing ds, so two or more
                    // returned rows lead here.
                    tabOrderMakeStockMatchEditGrid1.LoadData(pk);
                }

                // The grid needs the product master code for its own lookups, so it is set after
                // either branch.
                tabOrderMakeStockMatchEditGrid1.master_Code = this.MasterCodeTxtBox2.Text;
            }
            catch (Exception ex){}
        }

		/// <summary>
		/// Checks run in this order: both master codes, then the option rows or stock for the
		/// chosen mode, then the duplicate rule key. Only after all of them pass are the header and
		/// sub rows written.
		/// </summary>
		private void SaveBtn_Click(object sender, EventArgs e)
        {
            // The radio state is read once, so validation and writing use the same mode.
            bool optYn = optYnButoonY.Checked;

            // Whitespace alone counts as empty because of Trim.
            if (string.IsNullOrEmpty(this.MasterCodeTxtBox.Text.Trim()))
            {
                MessageBox.Show("마스터 상품코드는 필수값입니다.");
                this.MasterCodeTxtBox.Focus();
                return;
            }

            // The product code box is read-only, so it can only be filled through the product
            // search or a loaded rule.
            if (string.IsNullOrEmpty(this.MasterCodeTxtBox2.Text.Trim()))
            {
                MessageBox.Show("마스터 상품코드는 필수값입니다.");
                this.MasterCodeTxtBox2.Focus();
                return;
            }

            // The grid data is taken in both modes, but only option mode validates or writes it.
            DataSet ds = tabOrderMakeStockMatchEditGrid1.Get_GridData();

            if (optYn)
            {
                // Option rows removed from the grid stay in the table as deleted rows, so only the
                // live rows count.
                if (ds.Tables[0].AsEnumerable().Count(o => o.RowState != DataRowState.Deleted) == 0)
                {
                    MessageBox.Show("옵션이 있는 규칙일 경우 옵션을 설정해주시기 바랍니다.");
                    return;
                }

                // hasError reports rows the grid has marked with error icons; the message tells
                // the user to hover over them.
                if (tabOrderMakeStockMatchEditGrid1.hasError())
                {
                    MessageBox.Show("상품 옵션정보에 문제가 있습니다.\n에러 표시가 나타난 행을 수정 바랍니다.\n\n에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.");
                    return;
                }
            }
            else
            {
                // The numeric box is limited to 1 through 999999999, so only an empty value needs
                // checking here.
                if (string.IsNullOrEmpty(this.MasterStockTextBox.Text))
                {
                    MessageBox.Show("단품차감재고는 필수입니다.");
                    this.MasterStockTextBox.Focus();
                    return;
                }
            }

            // Stays 0 unless the insert returns a key; the catch block uses pk > 0 to decide
            // whether to remove a new rule.
            int pk = 0;
            string[] sitelist = ((string)this.ShopComboBox.SelectedValue).Split(new string[] { "^^^" }, StringSplitOptions.None);
            // The shop value is stored as "site_code^^^site_id", so splitting on "^^^" yields the
            // code at [0] and the id at [1]; a value without the separator would leave [1] out of
            // range.
            string query = string.Format("select number from {0} where site_code = '{1}' and site_id = '{2}' and master_code = '{3}' and opt_name = '{4}'", AppData.TB_ShopOptInven, MySql.Data.MySqlClient.MySqlHelper.EscapeString(sitelist[0]), MySql.Data.MySqlClient.MySqlHelper.EscapeString(sitelist[1]), MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.MasterCodeTxtBox.Text ?? ""), MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.OptNameTxtBox.Text ?? ""));
            // A rule is unique per shop, site id, ordered master code and option name; a non-empty
            // result means a rule with that key already exists.
            string slt = m.SelectFieldQuery(query);

            // An empty result means no rule has this shop, site id, code and option-name key.
            if (!string.IsNullOrEmpty(slt))
            {
                // Example: while editing rule 12, a result of "12" lets the save go on, but "15"
                // stops it with the message below.
                if (EditMode)
                {
                    // In edit mode a match is only a conflict when it is a different rule; finding
                    // the rule being edited is expected.
                    if (CurrentPk != slt)
                    {
                        // The message names the shop, site id and code, and adds the option-name
                        // clause only when an option name was entered.
                        MessageBox.Show(string.Format("쇼핑몰 {0}({1}) 마스터상품코드({2}){3}이미 다른 규칙으로 등록되어 있습니다.", AppData.GetSiteName(sitelist[0]), sitelist[1], this.MasterCodeTxtBox.Text, string.IsNullOrEmpty(this.OptNameTxtBox.Text) ? "는\r\n" : "\r\n옵션명(" + this.OptNameTxtBox.Text + ")은\r\n"));
                        return;
                    }
                }
                else
                {
                    // In add mode any match blocks the save, because no rule of this form can
                    // share the key yet.
                    MessageBox.Show(string.Format("쇼핑몰 {0}({1}) 마스터상품코드({2}){3}이미 등록되어 있는 규칙입니다.", AppData.GetSiteName(sitelist[0]), sitelist[1], this.MasterCodeTxtBox.Text, string.IsNullOrEmpty(this.OptNameTxtBox.Text) ? "는\r\n" : "\r\n옵션명(" + this.OptNameTxtBox.Text + ")은\r\n"));
                    return;
                }
            }

            try
            {
                if (EditMode)
                {
                    // The header update uses the same four key values that the duplicate check
                    // just tested.
                    if (OrderStockProcess.shopOptInvenEdit(m, CurrentPk, sitelist[0], sitelist[1], this.MasterCodeTxtBox.Text, this.OptNameTxtBox.Text))
                    {
                        // Sub rows are replaced wholesale: all rows for this rule are deleted
                        // first, then re-added from the grid or the single stock box, so removed
                        // grid rows do not linger.
                        if (m.Delete(AppData.TB_ShopOptInvenSub, string.Format("inv_pk='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(CurrentPk))))
                        {
                            if (optYn)
                            {
                                // Rows removed from the grid are deleted rows; reading them throws,
                                // which would leave the rule with only part of its sub rows.
                                foreach (DataRow row in ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted))
                                {
                                    // Grid cells are passed on as text; Convert.ToInt32 throws on
                                    // a non-numeric key, and the catch block below handles that.
                                    OrderStockProcess.shopOptInvenSubAdd(m, Convert.ToInt32(CurrentPk), this.MasterCodeTxtBox2.Text, row["sku_code"].ToString(), row["opt"].ToString(), row["stock"].ToString());
                                }
                            }
                            else
                            {
                                // A rule without options is stored as one sub row with empty SKU
                                // and option, which is what EditDataLoad later reads back as the
                                // no-option case.
                                OrderStockProcess.shopOptInvenSubAdd(m, Convert.ToInt32(CurrentPk), this.MasterCodeTxtBox2.Text, "", "", this.MasterStockTextBox.Text);
                            }
                        }
                        else
                        {
                            // Returning keeps the dialog open with DialogResult not OK, so the
                            // parent list is not refreshed.
                            MessageBox.Show("수정에 실패하였습니다.");
                            return;
                        }
                    }
                    else
                    {
                        // The header update reported failure, so the sub rows are left as they
                        // were.
                        MessageBox.Show("수정에 실패하였습니다.");
                        return;
                    }
                }
                else
                {
                    // The new rule's key is needed before its sub rows can be written; a key of
                    // zero or less is treated as a failed insert.
                    pk = OrderStockProcess.shopOptInvenAdd(m, sitelist[0], sitelist[1], this.MasterCodeTxtBox.Text, this.OptNameTxtBox.Text);

                    // The new key links each sub row written below to this rule.
                    if (pk > 0)
                    {
                        if (optYn)
                        {
                            // Enumerates every row in the grid table, passing each row's SKU,
                            // option and stock.
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                OrderStockProcess.shopOptInvenSubAdd(m, pk, this.MasterCodeTxtBox2.Text, row["sku_code"].ToString(), row["opt"].ToString(), row["stock"].ToString());
                            }
                        }
                        else
                        {
                            // Same single-row layout as in edit mode: empty SKU and option, with
                            // the stock box value.
                            OrderStockProcess.shopOptInvenSubAdd(m, pk, this.MasterCodeTxtBox2.Text, "", "", this.MasterStockTextBox.Text);
                        }
                    }
                    else
                    {
                        // The insert gave no key, so nothing was written and no rollback is
                        // needed.
                        MessageBox.Show("저장에 실패하였습니다.");
                        return;
                    }
                }

                // DialogResult is set before Close, so the FormClosing handler sees OK and
                // refreshes the parent.
                this.DialogResult = DialogResult.OK;
                MessageBox.Show("저장되었습니다.");
                this.Close();
            }
            catch
            {
                // Only a newly inserted rule is rolled back on error; in edit mode the header
                // update and sub-row delete are not undone.
                if (!EditMode)
                {
                    if (pk > 0)
                    {
                        // Removes the rule just inserted, by its key.
                        OrderStockProcess.shopOptInvenDelete(m, new string[] { pk.ToString() });
                    }
                }

                // Shown in both modes after any rollback; the form stays open for another try.
                MessageBox.Show("저장 중 오류가 발생했습니다.");
            }
        }

		/// <summary>
		/// DialogResult is not OK here unless a save already set it, so closing this way does not
		/// refresh the parent.
		/// </summary>
		private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Builds the shop list after the form is visible. Each value column holds code^^^id, which
		/// save splits back into code and id.
		/// </summary>
		private void TabOrderBlackListForm_Shown(object sender, EventArgs e)
        {
            DataTable CList = new DataTable("site_code");
            CList.Columns.Add("site_code", typeof(string));
            CList.Columns.Add("name", typeof(string));
            CList.Columns.Add("value", typeof(string));
            CList.Columns.Add("site_id", typeof(string));

            try
            {
                // One entry is added for each of the user's malls, except the excluded codes
                // below.
                AppData.User.Malls.ToList().ForEach(o =>
                {
                    // These shop codes are left out of the selectable list.
                    if (o.Code != "C003" && o.Code != "C005" && o.Code != "C010")
                    {
                        // Columns in order: site code, display text "Name(ID)", the combined
                        // value, and the id.
                        CList.Rows.Add(new string[] { o.Code, o.Name + "(" + o.ID + ")", o.Code + "^^^" + o.ID, o.ID });
                    }
                });
            }
            catch (Exception ex){}

            // A manual-entry choice is always appended, so the list is never empty and the check
            // below cannot trigger.
            CList.Rows.Add(new string[] { "A999", "직접입력(root)", "A999^^^root", "root" });

            if (CList.Rows.Count == 0)
            {
                MessageBox.Show("현재 사용중인 쇼핑몰이 없습니다. \n해당 기능은 사용중인 쇼핑몰이 하나이상 있어야 사용이 가능합니다.");
                this.Close();
            }


            // The data source is bound first, and then the display and value columns are chosen.
            this.ShopComboBox.DataSource = CList;
            
            this.ShopComboBox.DisplayMember = "name";
            this.ShopComboBox.ValueMember = "value";
            // Selecting the first entry gives SelectedValue a value before a saved rule overwrites
            // it in EditDataLoad.
            this.ShopComboBox.SelectedIndex = 0;

            // Data is loaded on Shown rather than in the constructor because the shop combo's data
            // source must exist before its SelectedValue can be set.
            if(CurrentPk != "")
            {
                // CurrentPk must be numeric text here, and this conversion is not guarded.
                EditDataLoad(Convert.ToInt32(CurrentPk));
            }
            else
            {
                // New rules start in option mode, which also raises CheckedChanged to lay out the
                // panels.
                optYnButoonY.Checked = true;
            }
        }

		/// <summary>
		/// Picks the product that the rule maps to. When a product is already set, the user must
		/// first agree to clear the matched options.
		/// </summary>
		private void SearchButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.MasterCodeTxtBox2.Text))
            {
                // Changing the product invalidates any option rows matched to the old product, so
                // the grid is cleared only after the user confirms.
                if (AppData.DoConfirm("상품정보 마스터상품코드를 수정 시 매칭된 옵션 내용은 모두 삭제됩니다.\r\n진행하시겠습니까?"))
                {
                    tabOrderMakeStockMatchEditGrid1.GridReset();
                }
                else
                {
                    return;
                }
            }

            // Opens the search in "prod" mode; the using block disposes the dialog after it
            // closes.
            using (TabOrderMakeStockProdSearchForm f = new TabOrderMakeStockProdSearchForm("prod", ""))
            {
                f.ShowDialog(this);

                if (f.DialogResult == DialogResult.OK)
                {
                    // The code column of the chosen row becomes the product code, and the grid is
                    // given the same code for its lookups.
                    MasterCodeTxtBox2.Text = f.CurrentRow["code"].ToString();
                    tabOrderMakeStockMatchEditGrid1.master_Code = MasterCodeTxtBox2.Text;

                    // A product whose option type is NONE or INPUT and that has no additional
                    // options is matched by a single stock quantity; every other product needs
                    // per-option rows.
                    if ((f.CurrentRow["opt_type"].ToString() == "NONE" || f.CurrentRow["opt_type"].ToString() == "INPUT") && f.CurrentRow["use_addopt"].ToString() == "False")
                    {
                        optYnButoonN.Checked = true;
                        this.MasterStockTextBox.Focus();
                    }
                    else
                    {
                        optYnButoonY.Checked = true;
                    }

                    // This is checked after the radio is set, so a blank row is added only in
                    // option mode.
                    if (optYnButoonY.Checked)
                    {
                        // In option mode a blank grid row is added so the user can start entering
                        // options straight away.
                        tabOrderMakeStockMatchEditGrid1.gridNewBtn_Click(null, null);   
                    }
                }
            }
        }

		/// <summary>
		/// Opens the search in "order" mode to fill the ordered master code and its shop; the
		/// option name is left as it is.
		/// </summary>
		private void SearchButton2_Click(object sender, EventArgs e)
        {
            using (TabOrderMakeStockProdSearchForm f = new TabOrderMakeStockProdSearchForm("order", ""))
            {
                f.ShowDialog(this);

                if (f.DialogResult == DialogResult.OK)
                {
                    this.MasterCodeTxtBox.Text = f.CurrentRow["code"].ToString();
                    // Picking an ordered product also selects its shop, using the same "code^^^id"
                    // value format as the combo.
                    this.ShopComboBox.SelectedValue = f.CurrentRow["site_code"] + "^^^" + f.CurrentRow["site_id"];

                }
            }
        }

		/// <summary>
		/// Both radios' CheckedChanged events call this handler, so it can run twice per switch; it
		/// reads only the N radio, so both calls end in the same layout.
		/// </summary>
		private void optYnButoon_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (optYnButoonN.Checked)
                {
                    // The stock label, numeric box and unit label are shown or hidden together.
                    MasterStockLabel.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    MasterStockTextBox.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    inputLabel1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;

                    // Without options the grid panel is hidden and the top panel grows to 240 to
                    // show the stock box; with options it shrinks back to the designer's 205.
                    this.splitContainer.Panel2Collapsed = true;
                    this.Change_SplitterDistance(240);
                }
                else
                {
                    MasterStockLabel.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
                    MasterStockTextBox.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
                    inputLabel1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;

                    this.splitContainer.Panel2Collapsed = false;
                    // 205 matches the designer's splitter distance and the input panel's height.
                    this.Change_SplitterDistance(205);
                }
            }
            catch { }
        }

		/// <summary>
		/// The splitter is fixed to stop the user dragging it, so it is unlocked only briefly while
		/// the distance is set, and relocked in finally even if setting it fails.
		/// </summary>
		private void Change_SplitterDistance(int SplitterDistance)
        {
            try
            {
                splitContainer.IsSplitterFixed = false;
                splitContainer.SplitterDistance = SplitterDistance;
            }
            catch { }
            finally
            {
                splitContainer.IsSplitterFixed = true;
            }
        }

		/// <summary>
		/// Runs on every close path; the catch block keeps a failed refresh from stopping the form
		/// closing.
		/// </summary>
		private void TabOrderMakeStockMatchEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The list is refreshed only after a successful save, which sets DialogResult to
                // OK before closing.
                if (this.DialogResult == DialogResult.OK && parent != null)
                {
                    parent.RefreshGrid();
                }
            }
            catch { }
        }

        /// <summary>
        /// The connection is disposed whatever the value of disposing, while designer components
        /// are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Reading the property here creates a connection if none exists, just so it can be
            // disposed.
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

        /// <summary>
        /// Designer layout. A horizontal split puts the input panel above the option grid, with the
        /// bottom panel holding Save and Close. Items with Break None keep the next item on the
        /// same row. The product code box is disabled and read-only. The stock box accepts 1 to
        /// 999999999. Both radios share one CheckedChanged handler, and Shown and FormClosing are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderMakeStockMatchEditForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.inputpanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.OrderGroupHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.MasterCodeLabel = new C1.Win.C1InputPanel.InputLabel();
            this.MasterCodeTxtBox = new C1.Win.C1InputPanel.InputTextBox();
            this.SearchButton2 = new C1.Win.C1InputPanel.InputButton();
            this.SiteLabel = new C1.Win.C1InputPanel.InputLabel();
            this.ShopComboBox = new C1.Win.C1InputPanel.InputComboBox();
            this.OptNameLabel = new C1.Win.C1InputPanel.InputLabel();
            this.OptNameTxtBox = new C1.Win.C1InputPanel.InputTextBox();
            this.ProdGroupHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.ProdMasterCodeLabel = new C1.Win.C1InputPanel.InputLabel();
            this.MasterCodeTxtBox2 = new C1.Win.C1InputPanel.InputTextBox();
            this.SearchButton = new C1.Win.C1InputPanel.InputButton();
            this.OptYnLabel = new C1.Win.C1InputPanel.InputLabel();
            this.optYnButoonY = new C1.Win.C1InputPanel.InputRadioButton();
            this.optYnButoonN = new C1.Win.C1InputPanel.InputRadioButton();
            this.MasterStockLabel = new C1.Win.C1InputPanel.InputLabel();
            this.MasterStockTextBox = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.tabOrderMakeStockMatchEditGrid1 = new TabOrderMakeStockMatchEditGrid();
            this.SaveBtn = new C1.Win.C1Input.C1Button();
            this.CloseBtn = new C1.Win.C1Input.C1Button();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputpanel)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.inputpanel);
            this.splitContainer.Panel2.Controls.Add(this.tabOrderMakeStockMatchEditGrid1);
            this.splitContainer.Size = new System.Drawing.Size(624, 529);
            this.splitContainer.SplitterDistance = 205;
            this.splitContainer.TabIndex = 18;
            // 
            // inputpanel
            // 
            this.inputpanel.ChildSpacing = new System.Drawing.Size(5, 3);
            this.inputpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputpanel.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.inputpanel.Items.Add(this.OrderGroupHeader);
            this.inputpanel.Items.Add(this.MasterCodeLabel);
            this.inputpanel.Items.Add(this.MasterCodeTxtBox);
            this.inputpanel.Items.Add(this.SearchButton2);
            this.inputpanel.Items.Add(this.SiteLabel);
            this.inputpanel.Items.Add(this.ShopComboBox);
            this.inputpanel.Items.Add(this.OptNameLabel);
            this.inputpanel.Items.Add(this.OptNameTxtBox);
            this.inputpanel.Items.Add(this.ProdGroupHeader);
            this.inputpanel.Items.Add(this.ProdMasterCodeLabel);
            this.inputpanel.Items.Add(this.MasterCodeTxtBox2);
            this.inputpanel.Items.Add(this.SearchButton);
            this.inputpanel.Items.Add(this.OptYnLabel);
            this.inputpanel.Items.Add(this.optYnButoonY);
            this.inputpanel.Items.Add(this.optYnButoonN);
            this.inputpanel.Items.Add(this.MasterStockLabel);
            this.inputpanel.Items.Add(this.MasterStockTextBox);
            this.inputpanel.Items.Add(this.inputLabel1);
            this.inputpanel.Location = new System.Drawing.Point(0, 0);
            this.inputpanel.Name = "inputpanel";
            this.inputpanel.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.inputpanel.Size = new System.Drawing.Size(624, 205);
            this.inputpanel.TabIndex = 18;
            this.inputpanel.TabStop = false;
            this.inputpanel.ToolTipSettings.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputpanel.ToolTipSettings.ForeColor = System.Drawing.Color.Red;
            this.inputpanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // OrderGroupHeader
            // 
            this.OrderGroupHeader.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.OrderGroupHeader.Name = "OrderGroupHeader";
            this.OrderGroupHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.OrderGroupHeader.Text = "주문정보";
            // 
            // MasterCodeLabel
            // 
            this.MasterCodeLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.MasterCodeLabel.Name = "MasterCodeLabel";
            this.MasterCodeLabel.Text = "* 마스터 상품코드";
            this.MasterCodeLabel.Width = 111;
            // 
            // MasterCodeTxtBox
            // 
            this.MasterCodeTxtBox.Break = C1.Win.C1InputPanel.BreakType.None;
            this.MasterCodeTxtBox.Name = "MasterCodeTxtBox";
            this.MasterCodeTxtBox.Width = 280;
            // 
            // SearchButton2
            // 
            this.SearchButton2.Name = "SearchButton2";
            this.SearchButton2.Text = "검색";
            this.SearchButton2.Click += new System.EventHandler(this.SearchButton2_Click);
            // 
            // SiteLabel
            // 
            this.SiteLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.SiteLabel.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            this.SiteLabel.Name = "SiteLabel";
            this.SiteLabel.Text = "* 쇼핑몰";
            this.SiteLabel.Width = 111;
            this.SiteLabel.WordWrap = false;
            // 
            // ShopComboBox
            // 
            this.ShopComboBox.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.ShopComboBox.Name = "ShopComboBox";
            this.ShopComboBox.Width = 280;
            // 
            // OptNameLabel
            // 
            this.OptNameLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.OptNameLabel.Name = "OptNameLabel";
            this.OptNameLabel.Text = "옵션명";
            this.OptNameLabel.Width = 111;
            // 
            // OptNameTxtBox
            // 
            this.OptNameTxtBox.Name = "OptNameTxtBox";
            this.OptNameTxtBox.Width = 280;
            // 
            // ProdGroupHeader
            // 
            this.ProdGroupHeader.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ProdGroupHeader.Name = "ProdGroupHeader";
            this.ProdGroupHeader.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.ProdGroupHeader.Text = "상품정보";
            // 
            // ProdMasterCodeLabel
            // 
            this.ProdMasterCodeLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.ProdMasterCodeLabel.Name = "ProdMasterCodeLabel";
            this.ProdMasterCodeLabel.Text = "* 마스터 상품코드";
            this.ProdMasterCodeLabel.Width = 111;
            // 
            // MasterCodeTxtBox2
            // 
            this.MasterCodeTxtBox2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.MasterCodeTxtBox2.Enabled = false;
            this.MasterCodeTxtBox2.Name = "MasterCodeTxtBox2";
            this.MasterCodeTxtBox2.ReadOnly = true;
            this.MasterCodeTxtBox2.Width = 280;
            this.MasterCodeTxtBox2.WordWrap = false;
            // 
            // SearchButton
            // 
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Text = "검색";
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // OptYnLabel
            // 
            this.OptYnLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.OptYnLabel.Name = "OptYnLabel";
            this.OptYnLabel.Text = "* 옵션사용여부";
            this.OptYnLabel.Width = 111;
            // 
            // optYnButoonY
            // 
            this.optYnButoonY.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optYnButoonY.Name = "optYnButoonY";
            this.optYnButoonY.TabStop = false;
            this.optYnButoonY.Tag = "Y";
            this.optYnButoonY.Text = "옵션있음";
            this.optYnButoonY.CheckedChanged += new System.EventHandler(this.optYnButoon_SelectedIndexChanged);
            // 
            // optYnButoonN
            // 
            this.optYnButoonN.Name = "optYnButoonN";
            this.optYnButoonN.TabStop = false;
            this.optYnButoonN.Tag = "N";
            this.optYnButoonN.Text = "옵션없음";
            this.optYnButoonN.CheckedChanged += new System.EventHandler(this.optYnButoon_SelectedIndexChanged);
            // 
            // MasterStockLabel
            // 
            this.MasterStockLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.MasterStockLabel.Name = "MasterStockLabel";
            this.MasterStockLabel.Text = "* 단품차감재고";
            this.MasterStockLabel.Width = 111;
            // 
            // MasterStockTextBox
            // 
            this.MasterStockTextBox.Break = C1.Win.C1InputPanel.BreakType.None;
            this.MasterStockTextBox.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.MasterStockTextBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.MasterStockTextBox.Name = "MasterStockTextBox";
            this.MasterStockTextBox.Width = 60;
            // 
            // inputLabel1
            // 
            this.inputLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "개";
            this.inputLabel1.Width = 13;
            // 
            // tabOrderMakeStockMatchEditGrid1
            // 
            this.tabOrderMakeStockMatchEditGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderMakeStockMatchEditGrid1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabOrderMakeStockMatchEditGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderMakeStockMatchEditGrid1.Name = "tabOrderMakeStockMatchEditGrid1";
            this.tabOrderMakeStockMatchEditGrid1.parentForm = null;
            this.tabOrderMakeStockMatchEditGrid1.Size = new System.Drawing.Size(624, 320);
            this.tabOrderMakeStockMatchEditGrid1.TabIndex = 18;
            this.tabOrderMakeStockMatchEditGrid1.Tag = "TabOrderCSList";
            // 
            // SaveBtn
            // 
            this.SaveBtn.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SaveBtn.Location = new System.Drawing.Point(437, 6);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 30);
            this.SaveBtn.TabIndex = 10;
            this.SaveBtn.Text = "등록 (&A)";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CloseBtn.Location = new System.Drawing.Point(518, 6);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 30);
            this.CloseBtn.TabIndex = 11;
            this.CloseBtn.Text = "닫기 (&X)";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.BottomPanel.Controls.Add(this.CloseBtn);
            this.BottomPanel.Controls.Add(this.SaveBtn);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 486);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(624, 43);
            this.BottomPanel.TabIndex = 19;
            // 
            // TabOrderMakeStockMatchEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 529);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TabOrderMakeStockMatchEditForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "매칭 규칙 추가";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderMakeStockMatchEditForm_FormClosing);
            this.Shown += new System.EventHandler(this.TabOrderBlackListForm_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputpanel)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
