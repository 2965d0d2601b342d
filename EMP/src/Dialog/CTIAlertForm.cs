/*
 * Incoming-call popup that lists one orderer/recipient pair per given row and shows a placeholder
 * row when there are none. Its button hands the order search to the main form and then closes the
 * popup.
 */
using CommonLib;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.Dialog
{
    /// <summary>
    /// 전화가 올 때 뜨는 알림: 발신번호와 그 번호로 주문했던 주문자/수령인 목록. "주문 조회" 로 그 번호의 주문을 찾는다.
    /// 통화가 연결/종료되면 CTIAgentClass 가 이름(CTIAlertForm)으로 찾아 닫는다.
    /// </summary>
    public class CTIAlertForm : Form
    {
        private readonly string callNumber;
        private Label numberLabel;
        private ListView list;

        public CTIAlertForm(BeatMysql m, DataRowCollection rows, string callNumber)
        {
            this.callNumber = callNumber;
            InitializeComponent();
            // A caller number of "0" is shown as no caller ID.
            numberLabel.Text = string.Format("☎ {0}", callNumber == "0" ? "발신번호 없음" : callNumber);
            if (rows != null)
            {
                foreach (DataRow r in rows)
                {
                    list.Items.Add(new ListViewItem(new[] { Convert.ToString(r["oname"]), Convert.ToString(r["gname"]) }));
                }
            }
            if (list.Items.Count == 0)
            {
                list.Items.Add(new ListViewItem(new[] { "주문 내역 없음", "" }));
            }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            try
            {
                Program.mf.cti_OrderSearch();
            }
            catch { }
            // The popup closes even when the search call fails, because its error is swallowed.
            Close();
        }

        private void InitializeComponent()
        {
            this.numberLabel = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font("돋움", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            this.list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.list.Columns.Add("주문자", 130);
            this.list.Columns.Add("수령인", 130);
            Button search = new Button { Text = "주문 조회", Dock = DockStyle.Bottom, Height = 30 };
            search.Click += new EventHandler(this.searchButton_Click);
            this.Controls.Add(this.list);
            this.Controls.Add(this.numberLabel);
            this.Controls.Add(search);
            this.ClientSize = new Size(280, 220);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.TopMost = true;
            this.Name = "CTIAlertForm";
            this.Text = "전화 수신";
        }
    }
}
