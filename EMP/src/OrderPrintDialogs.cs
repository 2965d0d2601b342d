/*
 * Three small dialogs for order documents. TabOrderPrintView shows a local HTML file in an
 * embedded web view once the window is shown, and closes with OK after printing it or handing it
 * to the shell. SendFaxForm cleans the typed fax numbers, uploads the file to the file server,
 * then calls the fax API for a key, a check and the send, in that order, logs the send against
 * every given order and closes with OK. TabOrderQxpressPrintAlert only shows a fixed notice.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 서버에서 만든 주문서(HTML)를 보여 주고 인쇄하는 창. 인쇄하면 DialogResult.OK 로 닫힌다.
    /// </summary>
    public class TabOrderPrintView : Form
    {
        private readonly string fileName;
        private CommonData.WebView browser;
        private Button printBT, openBT, closeBT;

        public TabOrderPrintView(string fileName)
        {
            this.fileName = fileName;
            InitializeComponent();
            this.Text = string.Format("주문서 미리보기 - {0}", Path.GetFileName(fileName));
            // Navigation waits for Shown; a missing file leaves the view blank, and any exception
            // hides the view so only the buttons remain. GetFullPath turns a relative name into an
            // absolute file URI.
            this.Shown += (s, e) =>
            {
                try
                {
                    if (File.Exists(fileName)) browser.Navigate(new Uri(Path.GetFullPath(fileName)).AbsoluteUri);
                }
                catch
                {
                    browser.Visible = false;
                }
            };
        }

        private void printBT_Click(object sender, EventArgs e)
        {
            try
            {
                // When Print reports false the window stays open and no message is shown.
                if (!browser.Print()) return;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("인쇄하지 못했습니다. [브라우저로 열기] 에서 인쇄해 주십시오.\n" + ex.Message, "인쇄 오류");
            }
        }

        private void openBT_Click(object sender, EventArgs e)
        {
            try
            {
                // The shell opens the file with its associated program, and that counts as success
                // without waiting for it.
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "열기 오류");
            }
        }

        private void InitializeComponent()
        {
            this.browser = new CommonData.WebView() { Dock = DockStyle.Fill };
            var bottom = new Panel() { Dock = DockStyle.Bottom, Height = 40, Width = 900 };
            this.printBT = new Button() { Text = "인쇄", Width = 90, Top = 7, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.openBT = new Button() { Text = "브라우저로 열기", Width = 110, Top = 7, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.closeBT = new Button() { Text = "닫기", Width = 90, Top = 7, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.printBT.Click += printBT_Click;
            this.openBT.Click += openBT_Click;
            bottom.Controls.AddRange(new Control[] { printBT, openBT, closeBT });
            this.ClientSize = new Size(900, 640);
            this.printBT.Left = 900 - 310; this.openBT.Left = 900 - 215; this.closeBT.Left = 900 - 100;
            this.Controls.Add(browser);
            this.Controls.Add(bottom);
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// 주문서(파일)를 FAX 로 보내는 창 (SendFaxAPI: 인증키 → 전송 가능 확인 → 전송). 받는 번호는 한 줄에 하나.
    /// 보내면 주문마다 로그를 남기고 DialogResult.OK 로 닫힌다.
    /// </summary>
    public class SendFaxForm : Form
    {
        private readonly string fileName;
        private readonly long[] pks;
        private TextBox toList;
        private ComboBox fromCombo;
        private Label infoLabel;
        private Button sendBT, closeBT;

        public SendFaxForm(string[] toFax, string fileName, long[] pks)
        {
            this.fileName = fileName;
            this.pks = pks ?? new long[0];
            InitializeComponent();
            if (toFax != null) toList.Text = string.Join(Environment.NewLine, toFax);
            try
            {
                // A copy of the shared sender list is bound, so the placeholder added to an empty
                // list never reaches AppData; its empty key is what the sender check in
                // sendBT_Click rejects.
                var phones = new Dictionary<string, string>(AppData.signSmsList ?? new Dictionary<string, string>());
                if (phones.Count == 0) phones.Add("", "등록된 발신번호가 없습니다.");
                fromCombo.DisplayMember = "Value";
                fromCombo.ValueMember = "Key";
                // If binding fails the combo stays empty, SelectedValue is null and sending is
                // refused at the sender check.
                fromCombo.DataSource = new BindingSource(phones, null);
            }
            catch { }
            infoLabel.Text = string.Format("보낼 문서 : {0}", Path.GetFileName(fileName));
        }

        private void sendBT_Click(object sender, EventArgs e)
        {
            // Each line is trimmed and stripped of hyphens, kept only with 8 or more characters,
            // then deduplicated: 1234-5678 becomes 12345678 and is kept, while 123-4567 becomes
            // 1234567 and is dropped.
            var to = toList.Lines.Select(o => o.Trim().Replace("-", "")).Where(o => o.Length >= 8).Distinct().ToArray();
            if (to.Length == 0) { MessageBox.Show("받는 FAX 번호를 입력하십시오.", "확인"); return; }
            string from = Convert.ToString(fromCombo.SelectedValue);
            if (string.IsNullOrEmpty(from)) { MessageBox.Show("보내는 번호를 선택하십시오.", "확인"); return; }
            if (!File.Exists(fileName)) { MessageBox.Show("보낼 문서가 없습니다.", "확인"); return; }

            try
            {
                // Disabled during the blocking calls below so a second click cannot start another
                // send; finally re-enables it on every path.
                sendBT.Enabled = false;
                string auth = SendFaxAPI.GetFaxAuthKey();
                if (string.IsNullOrEmpty(auth)) throw new Exception("FAX 서버 인증에 실패했습니다.");
                // the fax server fetches the document from the file server: upload it there first, as mail attachments are
                string dir = string.Format("/file/{0}_up/fax/{1:yyyyMM}", AppData.User.ProgramCode, DateTime.Now);
                // The stored name is built from a new 32-digit hex GUID, and the fax server
                // receives the read URL of that copy, filed under the program code and a
                // year-month folder.
                string url = AppData.User.ProgramData["homeurl_read"] + dir + "/" + WebFile.SaveFile(AppData.User.ProgramData["homeurl"], dir, fileName, Guid.NewGuid().ToString("N"), null);
                // CheckFax returns the index that SendFax needs; an empty index stops the process
                // before anything is sent.
                string idx = SendFaxAPI.CheckFax(auth, Path.GetExtension(fileName), url, "", AppData.User.UserID);
                if (string.IsNullOrEmpty(idx)) throw new Exception("FAX 전송을 준비하지 못했습니다.");
                if (!SendFaxAPI.SendFax(auth, from, string.Join(",", to), idx, AppData.User.UserID, AppData.User.ProgramCode, to.Length))
                    throw new Exception("FAX 전송에 실패했습니다.");

                // Orders are logged only after SendFax succeeded, on a connection opened for this
                // alone and disposed at once.
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    OrderProcess.AddOrderLog(m, pks, string.Format("주문서 FAX 발송 ({0})", string.Join(",", to)));
                }
                MessageBox.Show(string.Format("{0}곳으로 FAX 를 보냈습니다.", to.Length), "FAX 발송");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FAX 발송 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                sendBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            var l1 = new Label() { Text = "받는 FAX 번호 (한 줄에 하나)", Left = 12, Top = 12, Width = 300 };
            this.toList = new TextBox() { Left = 12, Top = 32, Width = 330, Height = 120, Multiline = true, ScrollBars = ScrollBars.Vertical };
            var l2 = new Label() { Text = "보내는 번호", Left = 12, Top = 164, Width = 80 };
            this.fromCombo = new ComboBox() { Left = 95, Top = 160, Width = 247, DropDownStyle = ComboBoxStyle.DropDownList };
            this.infoLabel = new Label() { Left = 12, Top = 192, Width = 330 };
            this.sendBT = new Button() { Text = "보내기", Left = 180, Top = 216, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 264, Top = 216, Width = 78, DialogResult = DialogResult.Cancel };
            this.sendBT.Click += sendBT_Click;
            this.ClientSize = new Size(356, 252);
            this.Controls.AddRange(new Control[] { l1, toList, l2, fromCombo, infoLabel, sendBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FAX 보내기";
        }
    }

    /// <summary>
    /// Qxpress 라벨 출력용 서버 양식(C1Q)이 없을 때 알리는 창.
    /// </summary>
    public class TabOrderQxpressPrintAlert : Form
    {
        public TabOrderQxpressPrintAlert()
        {
            var msg = new Label()
            {
                Text = "Qxpress 라벨 출력에 쓸 서버 양식이 없습니다.\r\n\r\n고객센터에 Qxpress(C1Q) 라벨 양식 등록을 요청하신 뒤 다시 시도해 주십시오.",
                Left = 15, Top = 15, Width = 360, Height = 70
            };
            var ok = new Button() { Text = "확인", Left = 297, Top = 92, Width = 78, DialogResult = DialogResult.OK };
            this.ClientSize = new Size(390, 128);
            this.Controls.AddRange(new Control[] { msg, ok });
            // Accept and Cancel both point at the OK button, so Enter and Escape each close the
            // window with OK.
            this.AcceptButton = ok;
            this.CancelButton = ok;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.Text = "Qxpress 라벨 양식 없음";
        }
    }
}
