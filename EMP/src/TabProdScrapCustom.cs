/*
 * Collects a typed list of seller product numbers and hands it to the owning full-auto scrap
 * window. The box text becomes a cleaned, de-duplicated array through Codes. The start button
 * closes the dialog with OK and only then passes that array to parent.ScrapProd, so nothing is
 * sent when parent is unset.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 지정 상품만 가져오기: 판매처 상품번호를 한 줄에 하나씩 넣어 그 상품만 수집한다.
    /// </summary>
    public class TabProdScrapCustom : Form
    {
        public TabProdScrapWindowFullAuto parent;
        TextBox codes;

        public TabProdScrapCustom()
        {
            Text = "지정 상품 가져오기";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 380);
            var label = new Label { Text = "판매처 상품번호 (한 줄에 하나)", Dock = DockStyle.Top, Height = 22 };
            codes = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            var start = new Button { Text = "가져오기" };
            start.Click += start_Click;
            bottom.Controls.Add(close);
            bottom.Controls.Add(start);
            // The fill text box is added before the bottom bar and the label, so docking lays out
            // those edges first and the box takes only the space that remains.
            Controls.Add(codes);
            Controls.Add(bottom);
            Controls.Add(label);
            CancelButton = close;
        }

        public string[] Codes
        {
            // CR characters are removed before splitting on LF, so both line-end styles work; for
            // example "A1\r\n A1 \r\n\r\nB2" yields ["A1", "B2"].
            get { return codes.Text.Replace("\r", "").Split('\n').Select(o => o.Trim()).Where(o => o != "").Distinct().ToArray(); }
        }

        private void start_Click(object sender, EventArgs e)
        {
            // The list is read before Close, so it holds what the box contained when the button
            // was clicked.
            var list = Codes;
            if (list.Length == 0)
            {
                MessageBox.Show("가져올 상품번호를 입력하십시오.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
            if (parent != null) parent.ScrapProd(list);
        }
    }
}
