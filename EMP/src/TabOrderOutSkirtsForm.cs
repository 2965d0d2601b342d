/*
 * A dialog that creates or edits one postal-code rule row (type '도서산간') in the user data table. A
 * rule matches either a three-digit prefix (standard 0, with a code type kept in tel) or a full
 * code (standard 1), and a prefix rule may carry exclusion rows with standard 2. Given a key, the
 * constructor loads the row through EditDataLoad and locks the matching fields; the zip search
 * dialog fills fields back through viewFindedZipCode. Saving writes the rule, replaces its
 * exclusion rows and can apply it to existing orders, all through one lazily created database
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class TabOrderOutSkirtsForm : Form
    {
        BeatMysql _m;
        /// <summary>
        /// The helper is built on first use from the user's connection. If construction throws,
        /// null is returned and _m stays null, so the next access tries again.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError);

                    return _m;
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// The constructor sets this to AppData.TB_UserData, and every query here puts it straight
        /// into the SQL text.
        /// </summary>
        public string TableName { set; get; }

        /// <summary>
        /// Set only once EditDataLoad has read a row. It turns the save into an update and stops a
        /// duplicate count from blocking it.
        /// </summary>
        bool EditMode;
        /// <summary>
        /// The row number as text. It is empty for a new rule and is filled with the insert id on
        /// save, so SetOutSkirtToOrder receives the new row.
        /// </summary>
        string CurrentPk;

        public TabOrderOutSkirtsForm(string pk)
        {
            InitializeComponent();
            TableName = AppData.TB_UserData;
            CurrentPk = String.IsNullOrEmpty(pk) ? "" : pk;
            if (CurrentPk != "")
            {
                EditDataLoad(Convert.ToInt32(CurrentPk));
            }
            else
            {
                standard0.Checked = true;
            }

            // Keeps the loaded code type; when nothing is selected, the first type is used as the
            // default.
            standard_type.Text = String.IsNullOrEmpty(standard_type.Text) ? "구" : standard_type.Text;
        }

        public void EditDataLoad(int pk)
        {
            try
            {
                if (pk <= 0)
                    return;

                using (DataTable dt = OrderProcess.GetOutSkirtsByOne(m, pk))
                {
                    // Rows[0] is taken as the rule being edited. An empty result throws here, and
                    // the catch leaves the form in new-rule mode.
                    var dr = dt.Rows[0];
                    // Exclusion rows (standard=2) keep the parent prefix in "name" and the
                    // excluded code in "gzip", so they are matched by name equal to this rule's
                    // gzip and the same or an empty code type.
                    ignoreList.Text = string.Join(",", dt.AsEnumerable().Where(o => Convert.ToString(o["name"]).Equals(dr["gzip"].ToString()) && Convert.ToString(o["standard"]).Equals("2") && (Convert.ToString(o["tel"]).Equals(dr["tel"].ToString()) || Convert.ToString(o["tel"]) == "")).Select(o => String.Format("{0}", o["gzip"])).ToArray());
                    checkBox2.Checked = ignoreList.Text != "" ? true : false;
                    // Applying the rule to past orders is switched off and locked while editing.
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    button1.Text = "수정";
                    gzip.Text = Convert.ToString(dr["gzip"]);
                    gzip.Tag = Convert.ToString(dr["gzip"]);
                    memo.Text = Convert.ToString(dr["memo"]);

                    if (Convert.ToString(dr["standard"]) == "0")
                    {
                        standard0.Checked = true;
                    }
                    else if (Convert.ToString(dr["standard"]) == "1")
                    {
                        standard1.Checked = true;
                    }
                    standard_type.Text = Convert.ToString(dr["tel"]);
                    // The match mode and code are locked, so an edit can change only the memo, the
                    // exclusions and, for prefix rules, the code type.
                    standard0.Enabled = false;
                    standard1.Enabled = false;
                    gzip.Enabled = false;
                    button2.Enabled = false;
                    button3.Visible = false;
                    EditMode = true;
                }
            }
            catch (Exception)
            {

            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (gzip.Text == "")
            {
                MessageBox.Show("우편번호는 필수값 입니다. 작성 내용을 확인해주세요.");
                return;
            }

            try
            {
                // For prefix rules, the duplicate check also matches rows whose code type is the
                // same or empty; full-code rules ignore the type.
                var istType = standard0.Checked ? $" and (tel = '' or tel = '{MySqlHelper.EscapeString(standard_type.Text)}')" : "";
                // Example: a new prefix rule 120 of type 구 is rejected when a prefix row 120 with
                // an empty tel exists, because the count is 1.
                int searchCount = m.SelectCountQuery($"select count(*) from {TableName} where type='도서산간' and gzip='{MySqlHelper.EscapeString(gzip.Text)}' and standard={(standard1.Checked ? "1" : "0")} {(EditMode ? $" and memo='{MySqlHelper.EscapeString(memo.Text)}'" : "")} {istType}");
                if(searchCount != 0 && !EditMode)
                {
                    MessageBox.Show("동일한 정보로 이미 등록되어 있습니다. 작성 내용을 확인해주세요.");
                    return;
                }

                // Prefix rules store an empty name, while full-code rules copy the code into name.
                var pDic = new Dictionary<string, string>()
                {
                    { "type",                       "도서산간" },
                    { "name",                       $"{(standard1.Checked ? gzip.Text: "")}"},
                    { "gzip",                       $"{gzip.Text}" },
                    { "tel",                        $"{standard_type.Text}" },
                    { "memo",                       $"{memo.Text}" },
                    { "standard",                   $"{(standard1.Checked ? "1": "0")}"},
                    { "state_date",                 "__FUNC__NOW()" },
                };

                if (EditMode)
                {
                    // CurrentPk goes into the filter unquoted, so it must be the numeric key
                    // loaded earlier.
                    m.Update(TableName, pDic, $" number = {CurrentPk}"); //  수정
                }
                else
                {
                    pDic.Add("wdate", "__FUNC__NOW()");
                    m.Insert(TableName, pDic); // 신규
                    CurrentPk = m.MysqlInsertID().ToString();
                }

                // Old exclusions under this code with the same or an empty type are deleted on
                // every save, even when the box is unchecked. The list below therefore fully
                // replaces them.
                var sQuery = $"delete from {TableName} where name='{MySqlHelper.EscapeString(gzip.Text)}' and standard=2 and (tel='{MySqlHelper.EscapeString(standard_type.Text)}' or tel='')";
                m.Execute(sQuery);


                if (checkBox2.Checked && !String.IsNullOrEmpty(ignoreList.Text.Trim()))
                {
                    // Example: "120-110, 12543" gives two rows named after the current code, with
                    // each excluded code stored in both gzip and memo.
                    foreach (var gzipEx in ignoreList.Text.Trim().Split(',').Select(o => o.Trim()))
                    {
                        var pDicEx = new Dictionary<string, string>()
                        {
                            { "type",                       "도서산간" },
                            { "name",                       $"{gzip.Text}"},
                            { "gzip",                        $"{gzipEx}" },
                            { "tel",                        $"{standard_type.Text}" },
                            { "memo",                       $"{gzipEx}" },
                            { "standard",                   "2" /*제외*/},
                            { "state_date",                 "__FUNC__NOW()" },
                            { "wdate",                      "__FUNC__NOW()" },
                        };
                        m.Insert(TableName, pDicEx);
                    }
                }

                if (checkBox1.Checked)
                {
                    // Only orders in the four listed states are updated, which matches the note
                    // shown on the form.
                    OrderProcess.SetOutSkirtToOrder(m, Convert.ToInt32(CurrentPk), "state in('신규주문','송장출력','송장입력','출고')");
                }

                // DialogResult is set before Close so that the FormClosing handler sees OK and
                // refreshes the grid.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                // A failure after the rule row was written only shows this message, and the dialog
                // stays open.
                MessageBox.Show("저장 중 오류가 발생했습니다.");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void standard_CheckedChanged(object sender, EventArgs e)
        {
            // The "Group1" controls are the exclusion checkbox, the list and their labels. They
            // only apply to prefix rules.
            var list = this.Controls.Cast<Control>().Where(o => Convert.ToString(o.Tag).Equals("Group1")).ToList();

            if (standard0.Checked)
            {
                this.gzip.Mask = "000";
                // Restoring Text from Tag resets the box to the loaded code, or empties it for a
                // new rule because Tag is then null.
                this.gzip.Text = Convert.ToString(this.gzip.Tag);
                list.ForEach(o => o.Enabled = true);
                standard_type.Enabled = true;
            }
            else if (standard1.Checked)
            {
                // With no mask, a full code of any length, including a hyphen, can be typed.
                this.gzip.Mask = "";
                this.gzip.Text = Convert.ToString(this.gzip.Tag);
                list.ForEach(o => o.Enabled = false);
                standard_type.Enabled = false;
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // FindZipNew is given this form, and the chosen address comes back through
            // viewFindedZipCode.
            using (FindZipNew fz = new FindZipNew(this))
            {
                fz.ShowDialog(this);
            }
        }

        public void viewFindedZipCode(string zipCode, string address)
        {
            // Example: "12543" has five digits, so the type becomes 신; "120-110" has six digits
            // without its hyphen and gives 구.
            if (standard0.Checked)
                standard_type.Text = zipCode.Replace("-","").Length == 5 ? "신" : "구";
            // Prefix mode keeps only the first three characters, so "12543" becomes "125".
            gzip.Text = standard1.Checked ? zipCode: zipCode.Substring(0,3);                        
            memo.Text = address;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Errors while opening the list are swallowed by the empty catch.
            try
            {
                int SelectedRowCount = Program.mf.tabOrder1.tabOrderGrid1.GetSelectedRowCount();
                using (TabOrderOutSkirtsList form = new TabOrderOutSkirtsList())
                {
                    form.parent = Program.mf.tabOrder1.tabOrderGrid1;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.RDSel1.Text = string.Format("선택 주문 ({0}건) (&1)", SelectedRowCount);
                    form.RDSel2.Text = string.Format("조회된 주문 ({0}건) (&2)", Program.mf.tabOrder1.tabOrderGrid1.GetTotalData());

                    // The list opens on selected orders when any are selected, otherwise on all
                    // listed orders.
                    if (SelectedRowCount > 0)
                        form.RDSel1.Checked = true;
                    else
                        form.RDSel2.Checked = true;

                    form.ShowDialog(this);
                }
            }
            catch { }
        }

        private void TabOrderOutSkirtsForm_Shown(object sender, EventArgs e)
        {
            // Runs the mode handler once the form is shown, so the mask, the Group1 controls and
            // the code type match the radio choice after loading.
            standard_CheckedChanged(null, null);
        }

        private void TabOrderOutSkirtsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a successful save refreshes the main order grid.
            if(this.DialogResult == DialogResult.OK)
            {
                Program.mf.tabOrder1.tabOrderGrid1.RefreshGrid("");
            }
        }
    }
}
