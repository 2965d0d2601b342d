using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 우편번호 찾기 창. 도로명/지번 주소 검색어로 AMP 의 FindZIP 을 불러 목록을 보여 주고, 고른 우편번호와 주소(와 상세주소)를
    /// 연 창의 viewFindedZipCode(우편번호, 주소[, 상세주소]) 로 돌려준다.
    /// AMP 의 답은 JSON 배열: [{"zip":"06236","address":"서울특별시 강남구 테헤란로 123"}, ...].
    /// </summary>
    public class FindZipNew : Form
    {
        private readonly Control owner;
        /// <summary>
        /// 새 우편번호(5자리) 로 찾는다
        /// </summary>
        public bool NewFlag = true;

        private TextBox keyword;
        private Button searchBT;
        private ListView list;
        private TextBox detail;
        private Button okBT, closeBT;

        public FindZipNew(Control owner)
        {
            this.owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// AMP 의 FindZIP 답을 (우편번호, 주소) 목록으로 바꾼다
        /// </summary>
        public static List<KeyValuePair<string, string>> ParseResult(string json)
        {
            var result = new List<KeyValuePair<string, string>>();
            // A null or empty answer yields an empty list, which the caller reports as no results.
            if (string.IsNullOrEmpty(json)) return result;
            // Non-array JSON throws here. searchBT_Click catches it and shows the error.
            var arr = Newtonsoft.Json.Linq.JArray.Parse(json);
            foreach (var o in arr)
            {
                // Alternate field names are accepted. Entries without a zip are dropped, and a
                // missing address becomes "".
                string zip = Convert.ToString(o["zip"] ?? o["zipcode"] ?? o["postcd"] ?? "");
                string addr = Convert.ToString(o["address"] ?? o["addr"] ?? "");
                if (!string.IsNullOrEmpty(zip)) result.Add(new KeyValuePair<string, string>(zip, addr));
            }
            return result;
        }

        private void searchBT_Click(object sender, EventArgs e)
        {
            // Fewer than two characters after trimming is rejected before the server is called.
            if (keyword.Text.Trim().Length < 2)
            {
                MessageBox.Show("검색어를 두 글자 이상 입력하십시오. (예: 테헤란로 123, 역삼동)", "확인");
                return;
            }
            try
            {
                // The list is cleared first, so a failed search leaves it empty rather than stale.
                list.Items.Clear();
                // When NewFlag is false, the query gets "|old" appended, e.g. "역삼동" becomes
                // "역삼동|old".
                string q = NewFlag ? keyword.Text.Trim() : keyword.Text.Trim() + "|old";
                foreach (var kv in ParseResult(AppData.AmpWeb.FindZIP(AppData.User.AMPKey, q)))
                {
                    list.Items.Add(new ListViewItem(new[] { kv.Key, kv.Value }));
                }
                if (list.Items.Count == 0) MessageBox.Show("검색 결과가 없습니다.", "우편번호 찾기");
            }
            catch (Exception ex)
            {
                MessageBox.Show("우편번호를 찾지 못했습니다.\n" + ex.Message, "우편번호 찾기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            if (list.SelectedItems.Count == 0) { MessageBox.Show("주소를 선택하십시오.", "확인"); return; }
            var item = list.SelectedItems[0];
            string zip = item.SubItems[0].Text, addr = item.SubItems[1].Text;
            try
            {
                // 받을 창마다 viewFindedZipCode 의 인자 수가 다르다 (상세주소를 따로 받는 창이 있다)
                var method = owner.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(o => o.Name == "viewFindedZipCode");
                // An owner without viewFindedZipCode still gets DialogResult OK with nothing
                // passed back.
                if (method != null)
                {
                    // Three or more parameters get the detail separately. Otherwise the detail is
                    // joined with a space, e.g. "서울특별시 강남구 테헤란로 123" + "5층" gives "서울특별시 강남구 테헤란로
                    // 123 5층".
                    if (method.GetParameters().Length >= 3)
                        method.Invoke(owner, new object[] { zip, addr, detail.Text.Trim() });
                    else
                        method.Invoke(owner, new object[] { zip, string.IsNullOrEmpty(detail.Text.Trim()) ? addr : addr + " " + detail.Text.Trim() });
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류");
            }
        }

        private void InitializeComponent()
        {
            this.keyword = new TextBox() { Left = 12, Top = 12, Width = 330 };
            this.searchBT = new Button() { Text = "검색", Left = 348, Top = 10, Width = 60 };
            this.list = new ListView() { Left = 12, Top = 40, Width = 396, Height = 250, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            this.list.Columns.Add("우편번호", 80);
            this.list.Columns.Add("주소", 300);
            var l1 = new Label() { Text = "상세주소", Left = 12, Top = 302, Width = 60 };
            this.detail = new TextBox() { Left = 75, Top = 298, Width = 333 };
            this.okBT = new Button() { Text = "선택", Left = 248, Top = 328, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 330, Top = 328, Width = 78, DialogResult = DialogResult.Cancel };
            this.searchBT.Click += searchBT_Click;
            this.okBT.Click += okBT_Click;
            this.list.DoubleClick += okBT_Click;
            this.keyword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { searchBT_Click(s, e); e.SuppressKeyPress = true; } };
            this.ClientSize = new Size(420, 364);
            this.Controls.AddRange(new Control[] { keyword, searchBT, list, l1, detail, okBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "우편번호 찾기";
        }
    }
}
