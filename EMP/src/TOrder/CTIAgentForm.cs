/*
 * Transfer window for the current phone call. When shown, it fills the list from the agent string
 * returned by AppData.CtiAgent, split up by ParseAgents. The target is a typed number or the
 * selected agent's number. A blind transfer closes the window on success, while a consult call
 * leaves it open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP.TOrder
{
    /// <summary>
    /// 전화(CTI) 호전환 창: 상담원 목록(GetAgentInfoList) 에서 고르거나 번호를 넣어 지금 통화를 넘긴다.
    /// 바로 넘기기(BlindTransfer) 또는 먼저 통화해 보고 넘기기(ConsultMakeCall).
    /// 통화가 끝나면 CTIAgentClass 가 이 이름("CTIAgentForm")의 창을 닫는다.
    /// </summary>
    public class CTIAgentForm : Form
    {
        private ListBox agentList;
        private TextBox targetText;
        private Button blindBT, consultBT, closeBT;

        public CTIAgentForm()
        {
            InitializeComponent();
            this.Shown += (s, e) => LoadAgents();
        }

        /// <summary>
        /// 상담원 목록 글("이름:번호" 를 줄, 쉼표, 세미콜론으로 나눔)을 (보일 글, 번호) 로 나눈다
        /// </summary>
        public static string[][] ParseAgents(string list)
        {
            // Example: "A:101;B=102,200" gives ("A (101)", "101"), ("B (102)", "102") and ("200",
            // "200"). Only the first ':', '|' or '=' splits, so "A:1:2" shows as "A (1:2)". Null
            // input gives an empty array.
            return (list ?? "").Split(new[] { '\n', '\r', ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Trim()).Where(o => o != "")
                .Select(o =>
                {
                    var p = o.Split(new[] { ':', '|', '=' }, 2);
                    return p.Length == 2 ? new[] { string.Format("{0} ({1})", p[0].Trim(), p[1].Trim()), p[1].Trim() } : new[] { o, o };
                }).ToArray();
        }

        private void LoadAgents()
        {
            try
            {
                // Any error from the CTI call is ignored, leaving the list empty or partly filled.
                agentList.Items.Clear();
                foreach (var a in ParseAgents(AppData.CtiAgent.GetAgentInfoList()))
                {
                    agentList.Items.Add(new AgentItem() { Text = a[0], Number = a[1] });
                }
            }
            catch { }
        }

        /// <summary>
        /// The list box shows what ToString returns.
        /// </summary>
        private class AgentItem
        {
            public string Text;
            public string Number;
            public override string ToString() { return Text; }
        }

        private string Target()
        {
            // Typed text takes priority over the list selection. An empty result means nothing was
            // chosen.
            if (!string.IsNullOrEmpty(targetText.Text.Trim())) return targetText.Text.Trim();
            var a = agentList.SelectedItem as AgentItem;
            return a == null ? "" : a.Number;
        }

        private void blindBT_Click(object sender, EventArgs e)
        {
            string t = Target();
            if (string.IsNullOrEmpty(t)) { MessageBox.Show("넘길 상담원이나 번호를 고르십시오."); return; }
            // A failed transfer keeps the window open for another attempt.
            if (AppData.CtiAgent.BlindTransfer(t))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("호전환에 실패했습니다.", "호전환");
            }
        }

        private void consultBT_Click(object sender, EventArgs e)
        {
            string t = Target();
            if (string.IsNullOrEmpty(t)) { MessageBox.Show("넘길 상담원이나 번호를 고르십시오."); return; }
            // Only a null or empty return counts as failure. The window stays open either way.
            if (string.IsNullOrEmpty(AppData.CtiAgent.ConsultMakeCall(t)))
            {
                MessageBox.Show("협의 통화를 걸지 못했습니다.", "호전환");
            }
        }

        /// <summary>
        /// Double-clicking an agent runs the same blind transfer as the first button.
        /// </summary>
        private void InitializeComponent()
        {
            this.agentList = new ListBox() { Left = 12, Top = 12, Width = 280, Height = 180 };
            var l1 = new Label() { Text = "번호 직접 입력", Left = 12, Top = 202, Width = 90 };
            this.targetText = new TextBox() { Left = 105, Top = 198, Width = 187 };
            this.blindBT = new Button() { Text = "바로 넘기기", Left = 12, Top = 230, Width = 90 };
            this.consultBT = new Button() { Text = "통화 후 넘기기", Left = 106, Top = 230, Width = 100 };
            this.closeBT = new Button() { Text = "닫기", Left = 212, Top = 230, Width = 80, DialogResult = DialogResult.Cancel };
            this.blindBT.Click += blindBT_Click;
            this.consultBT.Click += consultBT_Click;
            this.agentList.DoubleClick += blindBT_Click;
            this.ClientSize = new Size(305, 266);
            this.Controls.AddRange(new Control[] { agentList, l1, targetText, blindBT, consultBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.Name = "CTIAgentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "호전환";
        }
    }
}
