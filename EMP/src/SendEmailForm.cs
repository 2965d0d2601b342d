using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CommonLib;
using CommonData;
using MoreLinq;
using System.Text.RegularExpressions;

namespace EMP
{
    public partial class SendEmailForm : Form, IGuideOpen
    {
        private int haveTotal;
        private int sendTotal;
        private int Fee = 1;
        private Dictionary<string, string> EmailData;

        private long[] pks;

        public bool guide_open = true;

        public SendEmailForm(string[] toEmail, string subject, string content, string FileName, long[] pks)
        {
            // Read once, before the controls exist. An exception here is outside the try, so the
            // form is not created. Credit counts and the sender address stay as loaded until the
            // form is reopened.
            EmailData = AppUtils.JsonDecode(AppData.AmpWeb.GetSMSInfo(AppData.User.AMPKey));
            InitializeComponent();
            try
            {
                this.pks = pks;
                progressBar1.Visible = false;
                if (toEmail != null)
                {
                    ToEmailList.Text = String.Join(Environment.NewLine, toEmail);
                }
                Subject.Text = subject;
                Content.Text = content;
                if (!String.IsNullOrEmpty(FileName))
                {
                    multiFileUpload1.AddFiles(new string[] { FileName });
                }
                // Set last. If "my_email" is missing, the other fields are already filled and the
                // sender stays empty.
                Sender.Text = EmailData["my_email"];
            }
            catch
            {

            }
        }
        /// <summary>
        /// Counts non-blank recipient lines times Fee, e.g. 4 lines with one blank give 3. The
        /// remaining credits come from the values cached at construction, so they are not refreshed
        /// after a send.
        /// </summary>
        private void ShowInfo()
        {
            // Marshalled to the UI thread because it touches labels and the recipient box.
            this.InvokeAsync((c) =>
            {
                try
                {
                    haveCall.Text = String.Format("보유 E-mail건수: {0:N0}건", Convert.ToInt32(EmailData["email_no_use"]).ToString());
                    haveTotal = Convert.ToInt32(EmailData["email_no_use"]);

                    {
                        int count = ToEmailList.Text.Trim().Replace("\r", "").Split('\n').Where(o => !string.IsNullOrEmpty(o.Trim())).Count();
                        if (count > -1)
                        {
                            int total = count * Fee;
                            sendTotal = total;
                            useCall.Text = String.Format("차감예정 E-mail건수: {0:N0}건", total.ToString());
                        }
                    }
                }
                catch { }
            });
        }

        private void multiFileUpload1_UploadCompleted(object ufiles, EventArgs e)
        {
            try
            {
                string[] files = null;
                List<string> msgLst = new List<string>();
                if (ufiles != null)
                {
                    files = ufiles as string[];
                }

                msgLst.Add(Content.Text);
                string HostURL = AppData.User.ProgramData["homeurl_read"];
                if (files != null)
                {
                    msgLst.Add("<hr>");
                    int fileCount = 0;
                    foreach (var item in files)
                    {
                        fileCount++;
                        // Each uploaded item holds a display name and a server path joined by the
                        // separator. The path is appended to homeurl_read to build the link.
                        string[] arrFile = Regex.Split( item , "!@#\\$!@%!@#");
                        msgLst.Add($"첨부파일#{fileCount} ({arrFile[0]}): <a href='{HostURL}{arrFile[1]}' target=_blank>{HostURL}{arrFile[1]}</a>");
                    }
                    msgLst.Add("<hr>");
                    // The stated download deadline is seven days from the moment of sending.
                    msgLst.Add( string.Format("- 상단의 첨부파일은 {0} 까지 다운로드 가능 합니다. 보관이 필요한 경우, 기간내에 다운로드 하십시오." , DateTime.Now.AddDays(7).ToShortDateString() ));
                }

                // The body parts are joined in list order: content, attachment links between
                // rules, deadline note, then this closing line.
                msgLst.Add("- 나의 " + Program.a.sp + " " + Program.a.ss + "에서 보냄");
                
                var mailList = ToEmailList.Text.Trim().Replace("\r", "").Split('\n').Select(o => Convert.ToString(o).Trim()).Where(o => !string.IsNullOrEmpty(o));
                foreach (var item in mailList)
                {
                    try
                    {
                        // Sending happens here, not in Send_Click: this handler runs once the
                        // upload finishes. Each address is sent separately and charged Fee
                        // credits, so 3 recipients with Fee 1 use 3 credits.
                        SendMailAPI.SendMail(item, Sender.Text.Trim(), "", Subject.Text, String.Join("<br>\r\n", msgLst.ToArray()), AppData.User.MemberID, AppData.User.ProgramCode, Fee );

                        // A failed log write is swallowed so it never stops the remaining sends.
                        try //발송로그 남기기
                        {
                            using (BeatMysql IDB = new BeatMysql(AppData.User.UserConn))
                            {
                                OrderProcess.AddOrderLog(IDB, pks, $"E-mail 발송 완료 수신:{item} / 발신:{Sender.Text} / 제목:{Subject.Text}" );
                            }
                        }
                        catch { }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Addresses before the failing one are already sent; later ones are not.
                        // The finally block still runs.
                        return;
                    }

                }
                
                if (MessageBox.Show($"{ToEmailList.Text.Trim().Replace("\r", "").Split('\n').Length}명에게 메일을 발송 요청 했습니다.\r\n" +
                    "발송 결과는 발송내역 보기를 이용해 주십시오.\r\n\r\n발송 창을 닫으시겠습니까?", "완료", MessageBoxButtons.OKCancel,MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }

                ShowInfo();
            }
            catch { }
            finally
            {
                if (sendClearFlag)
                {
                    // The flag is reset before clearing so that a later plain Send keeps the
                    // fields.
                    sendClearFlag = false;
                    ToEmailList.Text = "";
                    Sender.Text = "";
                    Subject.Text = "";
                    Content.Text = "";
                    multiFileUpload1.Clear();
                }
            }
        }

        private bool sendClearFlag;
        private void Send_Click(object sender, EventArgs e)
        {
            // Email 발송

            try
            {
                if (String.IsNullOrEmpty(ToEmailList.Text.Trim()))
                {
                    MessageBox.Show("수신자 이메일 주소를 입력하세요.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                List<string> emailList = ToEmailList.Text.Trim().Replace("\r", "").Split('\n').Select(o => Convert.ToString(o).Trim()).Where(o => !string.IsNullOrEmpty(o)).ToList();

                if( emailList.Any( o => !SendMailAPI.emailIsValid( o ) ) )
                {
                    MessageBox.Show("올바르지 않은 수신자 이메일 주소가 포함되어 있습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if ( String.IsNullOrEmpty(Sender.Text.Trim()))
                {
                    MessageBox.Show("보내는 사람의 이메일 주소를 입력하세요.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if( !SendMailAPI.emailIsValid( Sender.Text.Trim() ) )
                {
                    MessageBox.Show("보내는 사람의 이메일 주소를 올바르게 입력하세요.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Sending is blocked only when email_call is non-empty and at most zero. An empty
                // value lets the send proceed.
                if (!String.IsNullOrEmpty(EmailData["email_call"]) && Convert.ToInt32(EmailData["email_call"]) <= 0)
                {
                    MessageBox.Show("죄송합니다.\r\n\r\n이메일 건수가 부족합니다.\r\n" +
                        "먼저 충전하신 후 사용해 주십시오.\r\n\r\n고맙습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (String.IsNullOrEmpty(Subject.Text.Trim()))
                {
                    // The placeholder is written into the box itself, so it is what the mail
                    // carries.
                    Subject.Text = "(제목없음)";
                }

                if (String.IsNullOrEmpty(Content.Text.Trim()))
                {
                    Content.Text = "(내용없음)";
                }

                // Send_Click only validates. Mail goes out from UploadCompleted, even when no
                // files are attached.
                multiFileUpload1.StartUpload();

            }
            catch { }
        }

        private void paySMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.DoConfirm("충전 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?"))
                {
                    return;
                }
                Program.mf.tabHome2.ChangeHomeWeb("10", "&snumber=OS0008");
                this.Close();
            }
            catch { }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("웹페이지에서 내 정보를 수정하게 됩니다.\r\n수정 완료 후, 이 창을 다시 열어야 수정하신 내용이 반영 됩니다.", "안내");
                AppData.OpenWebInn("editMyInfo");
            }
            catch { }
        }

        private void SendClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before validation. If validation stops the send, the flag stays set and
                // applies to the next completed upload.
                sendClearFlag = true;
                Send_Click(sender, e);
            }
            catch { }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (!AppData.DoConfirm("내역 조회 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?"))
            {
                return;
            }
            AppData.OpenWebInn("listEmail");
            this.Close();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                EMP.Dialog.IeBoard ieB = new EMP.Dialog.IeBoard();
                // Only one help window at a time. guide_open stays false until
                // SetRollBackGuideOpen sets it again.
                if (guide_open)
                {
                    ieB.title = "E-mail 도움말";
                    ieB.urlStr = Program.a.buHome + "/help/guide_010.html";
                    ieB.Width = 920;
                    ieB.Height = 750;
                    ieB.parent = this;
                    this.guide_open = false;
                    ieB.Show();
                }
            }
            catch { }
        }
        public void SetRollBackGuideOpen(bool Opened)
        {
            this.guide_open = Opened;
        }
        private void EmailSenderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        private void ToEmailList_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string[] emails = new string[0];

                using (ContactsList CL = new ContactsList(ContactsMode.EMAIL))
                {
                    if (CL.ShowDialog(this) == DialogResult.OK)
                    {
                        emails = CL.contactsList;
                    }
                }

                if (emails.Length > 0)
                {
                    // Picked contacts are appended after the existing lines. Duplicates are kept.
                    List<string> lines = ToEmailList.Lines.ToList();
                    lines.AddRange(emails);
                    ToEmailList.Lines = lines.ToArray();
                    ShowInfo();
                }
            }
            catch { }
        }

        private void SendEmailForm_Shown(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void ToEmailList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key's edit is applied, so the count reflects the text as it
            // was before this key.
            var lines = ToEmailList.Text.Replace("\r", "").Split('\n');

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back
               || ToEmailList.Text.Length == 0 || lines.Last().Length == 0 )
            {
                ShowInfo();
            }
        }
    }
}
