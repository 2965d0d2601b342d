using CommonData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 전역 답변 머리말/꼬리말: 답변을 보낼 때 앞뒤에 붙는 글. 회사 설정(config misc4)에 JSON {top, bottom} 으로 둔다.
    /// </summary>
    public class CsTopBottomForm : Form
    {
        public const string ConfigField = "misc4";

        private TextBox topBox;
        private TextBox bottomBox;

        public CsTopBottomForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 저장된 머리말/꼬리말 (없으면 빈 글)
        /// </summary>
        public static void LoadText(out string top, out string bottom)
        {
            top = bottom = "";
            try
            {
                Dictionary<string, string> d = AppUtils.JsonDecode(AppData.LoadCompanyConfigData(ConfigField));
                if (d != null)
                {
                    if (d.ContainsKey("top")) top = d["top"];
                    if (d.ContainsKey("bottom")) bottom = d["bottom"];
                }
            }
            catch { }
        }

        public static void Save(string top, string bottom)
        {
            AppData.SaveCompanyConfigData(ConfigField, Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string> { { "top", top ?? "" }, { "bottom", bottom ?? "" } }));
        }

        /// <summary>
        /// 답변에 머리말/꼬리말을 붙인 글
        /// </summary>
        public static string Wrap(string answer)
        {
            string top, bottom;
            LoadText(out top, out bottom);
            return string.Join("\r\n", new[] { top, answer, bottom }.Where(o => !string.IsNullOrEmpty(o)).ToArray());
        }

        private void CsTopBottomForm_Load(object sender, EventArgs e)
        {
            string top, bottom;
            LoadText(out top, out bottom);
            topBox.Text = top;
            bottomBox.Text = bottom;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Save(topBox.Text, bottomBox.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "답변 머리말 (답변 앞에 붙습니다)", AutoSize = true, Location = new Point(12, 10) };
            this.topBox = new TextBox { Location = new Point(12, 28), Size = new Size(420, 90), Multiline = true, ScrollBars = ScrollBars.Vertical };
            Label l2 = new Label { Text = "답변 꼬리말 (답변 뒤에 붙습니다)", AutoSize = true, Location = new Point(12, 126) };
            this.bottomBox = new TextBox { Location = new Point(12, 144), Size = new Size(420, 90), Multiline = true, ScrollBars = ScrollBars.Vertical };
            Button save = new Button { Text = "저장", Location = new Point(268, 244), Size = new Size(80, 26) };
            Button cancel = new Button { Text = "닫기", Location = new Point(352, 244), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            save.Click += new EventHandler(this.saveButton_Click);
            this.Controls.AddRange(new Control[] { l1, this.topBox, l2, this.bottomBox, save, cancel });
            this.CancelButton = cancel;
            this.ClientSize = new Size(446, 282);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "전역 TOP/BOTTOM 설정";
            this.Name = "CsTopBottomForm";
            this.Load += new EventHandler(this.CsTopBottomForm_Load);
        }
    }
}
