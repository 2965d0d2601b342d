using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class ContactsForm : Form
    {
        private ContactsList parent;

        /// <summary>
        /// Created on first use and reused after that. Returns null if construction throws.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }
        private BeatMysql _m;

        public ContactsForm(ContactsList parent)
        {
            InitializeComponent();
            this.parent = parent;
            init();
        }

        private void init()
        {
            DataSet ds = m.GetDataSet(string.Format("select number,cname from {0} where wid='{1}' order by cname,parent,rid asc", AppData.TB_ContactsCate, MySqlHelper.EscapeString(AppData.User.UserID ?? "")), AppData.TB_ContactsCate);
            // Adds a local "unassigned" row with value 0 after the query. SaveDo and SaveBt2_Click
            // treat 0 as "no group".
            ds.Tables[AppData.TB_ContactsCate].Rows.Add(0, "미지정");
            tid.DataSource = ds.Tables[AppData.TB_ContactsCate];
            tid.DisplayMember = "cname";
            tid.ValueMember = "number";
            tid.SelectedValue = 0;
        }

        private void CloseBt_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveBt2_Click(object sender, EventArgs e)
        {
            // Clears the entry fields for the next contact but keeps the sharing checkbox as it
            // was.
            if (SaveDo())
            {
                name.Text = "";
                tel.Text = "";
                fax.Text = "";
                email.Text = "";
                memo.Text = "";
                tid.SelectedValue = 0;
            }
        }

        private void SaveBt_Click(object sender, EventArgs e)
        {
            if (SaveDo())
                Close();
        }

        private bool SaveDo()
        {
            bool state = false;
            if (string.IsNullOrEmpty(name.Text.Trim()))
            {
                MessageBox.Show("이름을 입력해주세요.");
                return state;
            }
            // Either phone or e-mail is enough. Whitespace-only input counts as empty, though
            // values are stored untrimmed.
            if (string.IsNullOrEmpty(tel.Text.Trim()) && string.IsNullOrEmpty(email.Text.Trim()))
            {
                MessageBox.Show("연락처를 입력해주세요. (핸드폰번호나 email 중 하나는 입력해주셔야 합니다.");
                return state;
            }
            Dictionary<string, string> tmp = new Dictionary<string, string>();
            tmp.Add("wid", AppData.User.UserID);
            tmp.Add("name", this.name.Text);
            tmp.Add("tel", this.tel.Text);
            tmp.Add("fax", this.fax.Text);
            tmp.Add("email", this.email.Text);
            tmp.Add("memo", this.memo.Text);
            // Stores the owner's UserID when not shared, and an empty string otherwise. The
            // designer starts the box checked.
            tmp.Add("secret", secret.Checked ? AppData.User.UserID : "");
            if (!m.Insert(AppData.TB_Contacts, tmp, false))
            {
                MessageBox.Show("저장 중 오류가 발생했습니다.\n 재시도 해주시거나, 작성내용을 다시한번 확인해주시기 바랍니다.", "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return state;
            }
            // Compared as a string so the check works whatever numeric type the bound column has.
            // For 0, no match row is written.
            if (!tid.SelectedValue.ToString().Equals("0"))
            {
                // Read straight after the contact insert and before the match query, so the id
                // refers to the new contact.
                int num = m.MysqlInsertID();
                string cate = MySqlHelper.EscapeString(tid.SelectedValue.ToString());
                // If the key already exists, the group number is overwritten instead of the insert
                // failing.
                string q = string.Format("INSERT INTO {0}({1}) VALUES {2} ON DUPLICATE KEY UPDATE {3}", AppData.TB_ContactsMatch, "pnum, cnum, wid", string.Format("('{0}','{1}','{2}')", num, cate, MySqlHelper.EscapeString(AppData.User.UserID ?? "")), string.Format("cnum='{0}'", cate));
                m.Execute(q, false, 1, 500, false);
            }
            MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            parent.RefreshGrid();
            return true;
        }

        private void KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, Backspace, Delete and '-'.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != Convert.ToChar(Keys.Delete) && e.KeyChar != '-')
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if(m!=null)
                m.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
