/*
 * Sends SMS to order phone numbers or to typed numbers and records what was sent. The constructor
 * loads the SMS skins, sender numbers and remaining balance. Picking a skin fills the message box,
 * and typing updates a byte counter. On send, a dictionary from phone number to text is built,
 * either from the typed numbers or from order rows with #{...} placeholders filled in per row.
 * After confirmation it goes as JSON to SendSMSMulti. Only when the reply code is "200" does each
 * order get a CS memo recording the text and number, after which the form closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    /// <summary>
    /// 주문 SMS 발송 창. 선택한 주문/조회된 주문 전체(부모 목록의 IPrintable)/한 주문(DetailSMS) 또는
    /// 직접 입력한 번호로, SMS 스킨(skin 테이블의 SMS스킨)의 #{...} 를 주문 값으로 바꿔 AMP 의 SendSMSMulti 로 보낸다.
    /// 보낸 내용은 주문마다 "[SMS:번호]" CS 메모로 남는다.
    /// </summary>
    public class TabOrderSMSForm : Form
    {
        /// <summary>
        /// Used as IPrintable for the selected or listed orders; not read for direct numbers or
        /// DetailSMS.
        /// </summary>
        private Control parent;
        private BeatMysql _m;
        /// <summary>
        /// Created on first use, without a try, so a failure propagates to the caller.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        /// <summary>
        /// 한 주문만 보낼 때 그 주문의 DB번호 (DetailSMS 와 함께)
        /// </summary>
        public string CurrentCode = "";
        /// <summary>
        /// 주문 상세/미리보기에서 연 경우 (CurrentCode 한 건만 보낸다)
        /// </summary>
        public bool DetailSMS = false;

        public RadioButton RDSel1;
        public RadioButton RDSel2;
        public RadioButton RDSel3;
        public RadioButton Otel;
        public RadioButton Gtel;
        private TextBox directTel;
        private ComboBox skinCombo;
        private ComboBox senderCombo;
        private TextBox msgText;
        private Label byteLabel;
        private Label infoLabel;
        private Button sendBT;
        private Button closeBT;
        private ProgressBar progressBar1;

        /// <summary>
        /// Maps each placeholder to an order column. site_code is then turned into a site name.
        /// </summary>
        private static readonly Dictionary<string, string> Vars = new Dictionary<string, string>()
        {
            { "#{주문자}", "oname" },
            { "#{수령자}", "gname" },
            { "#{주문번호}", "ocode" },
            { "#{상품명}", "pname" },
            { "#{옵션}", "popt" },
            { "#{수량}", "count" },
            { "#{택배사}", "sender" },
            { "#{송장번호}", "sendno" },
            { "#{쇼핑몰}", "site_code" },
        };

        public TabOrderSMSForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            LoadSkins();
            LoadSenders();
            RDSel3.CheckedChanged += (s, e) => directTel.Enabled = RDSel3.Checked;
            directTel.Enabled = false;
            Otel.Checked = true;
        }

        private void LoadSkins()
        {
            try
            {
                // Only skin rows of type 'SMS스킨' are loaded, sorted by name.
                using (var ds = m.GetDataSet(string.Format("select number,name,content from {0} where type='SMS스킨' order by name asc", AppData.TB_Skin), AppData.TB_Skin))
                {
                    // A copy is bound so the combo's data does not depend on the DataSet disposed
                    // at the end of the using block.
                    var dt = ds.Tables[0].Copy();
                    var r = dt.NewRow();
                    // The "(직접 입력)" row has number 0. The selection handler ignores numbers of 0
                    // or less, so choosing it keeps whatever text is already typed.
                    r["number"] = 0; r["name"] = "(직접 입력)"; r["content"] = "";
                    dt.Rows.InsertAt(r, 0);
                    skinCombo.DisplayMember = "name";
                    skinCombo.ValueMember = "number";
                    skinCombo.DataSource = dt;
                }
            }
            catch { }
        }

        private void LoadSenders()
        {
            try
            {
                // The shared list is copied so the placeholder below is never added to it.
                var phones = new Dictionary<string, string>(AppData.signSmsList ?? new Dictionary<string, string>());
                // The placeholder has an empty key, which sendBT_Click rejects as "no sender
                // selected".
                if (phones.Count == 0) phones.Add("", "등록된 SMS 번호가 없습니다.");
                senderCombo.DisplayMember = "Value";
                senderCombo.ValueMember = "Key";
                senderCombo.DataSource = new BindingSource(phones, null);
            }
            catch { }
            try
            {
                // The balance appears only if the reply contains sms_balance; any failure leaves
                // the label blank.
                var info = CommonData.AppUtils.JsonDecode(AppData.AmpWeb.GetSMSInfo(AppData.User.AMPKey));
                if (info != null && info.ContainsKey("sms_balance"))
                {
                    infoLabel.Text = string.Format("잔여 SMS : {0}건", info["sms_balance"]);
                }
            }
            catch { }
        }

        private void skinCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var drv = skinCombo.SelectedItem as DataRowView;
                if (drv != null && Convert.ToInt32(drv["number"]) > 0)
                {
                    msgText.Text = Convert.ToString(drv["content"]);
                }
            }
            catch { }
        }

        private void msgText_TextChanged(object sender, EventArgs e)
        {
            // SMS 는 90byte (EUC-KR), 넘으면 LMS
            int bytes = System.Text.Encoding.GetEncoding(949).GetByteCount(msgText.Text);
            // Each Hangul syllable counts two bytes here, so 46 syllables give 92 bytes and the
            // label adds "(LMS)".
            byteLabel.Text = string.Format("{0} byte{1}", bytes, bytes > 90 ? " (LMS)" : "");
        }

        /// <summary>
        /// 주문 한 건의 값으로 #{...} 를 바꾼 글
        /// </summary>
        public static string MakeMessage(string template, DataRow row)
        {
            // A null template is treated as empty text.
            string text = template ?? "";
            foreach (var v in Vars)
            {
                if (!text.Contains(v.Key)) continue;
                // A placeholder whose column is missing is replaced with an empty string.
                string value = row.Table.Columns.Contains(v.Value) ? Convert.ToString(row[v.Value]) : "";
                if (v.Value == "site_code") value = AppData.GetSiteName(value);
                text = text.Replace(v.Key, value);
            }
            return text;
        }

        private static string NormalizeTel(string tel)
        {
            // Keeps digits only, e.g. "02) 123-4567" becomes "021234567", which is 9 digits and
            // just passes the length checks below.
            return Regex.Replace(tel ?? "", "[^0-9]", "");
        }

        private void sendBT_Click(object sender, EventArgs e)
        {
            try
            {
                string senderNo = Convert.ToString(senderCombo.SelectedValue);
                if (string.IsNullOrEmpty(senderNo))
                {
                    MessageBox.Show("발신번호를 선택하십시오. (발신번호는 홈페이지에서 등록합니다.)", "확인");
                    return;
                }
                if (string.IsNullOrEmpty(msgText.Text.Trim()))
                {
                    MessageBox.Show("보낼 내용을 입력하십시오.", "확인");
                    msgText.Focus();
                    return;
                }

                // 받는 번호 -> 보낼 글
                var sms = new Dictionary<string, string>();
                var logs = new List<KeyValuePair<long, string>>();

                if (RDSel3.Checked)
                {
                    // Typed numbers may be separated by commas, spaces or line breaks.
                    foreach (var t in directTel.Text.Split(new[] { ',', '\n', '\r', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var tel = NormalizeTel(t);
                        // Numbers shorter than 9 digits are dropped and repeats collapse into one
                        // entry. Direct numbers get the raw text, placeholders included, and no CS
                        // log.
                        if (tel.Length >= 9) sms[tel] = msgText.Text;
                    }
                }
                else
                {
                    // DetailSMS reads the single order CurrentCode; otherwise the parent's SQL for
                    // selected (RDSel1) or all listed orders.
                    string query = DetailSMS
                        ? string.Format("select * from {0} where number=@pk", AppData.TB_Order)
                        : ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                    using (var ds = DetailSMS ? DBQuery.GetDataSet(m, query, "sms", "@pk", CurrentCode ?? "") : m.GetDataSet(query, "sms"))
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            string telField = Otel.Checked ? "ohtel" : "ghtel";
                            string tel = NormalizeTel(Convert.ToString(row[telField]));
                            // If the mobile field has fewer than 9 digits, the order's other phone
                            // field for the same person is tried.
                            if (tel.Length < 9) tel = NormalizeTel(Convert.ToString(row[Otel.Checked ? "otel" : "gtel"]));
                            if (tel.Length < 9) continue;
                            var text = MakeMessage(msgText.Text, row);
                            // If several orders share a phone number, the last order's text wins
                            // and only one SMS goes out. Every order is still logged.
                            sms[tel] = text;
                            logs.Add(new KeyValuePair<long, string>(Convert.ToInt64(row["number"]), string.Format("[SMS:{0}] {1}", tel, text)));
                        }
                    }
                }

                if (sms.Count == 0)
                {
                    MessageBox.Show("보낼 수 있는 휴대폰 번호가 없습니다.", "확인");
                    return;
                }
                // The count shown is distinct phone numbers, which can be fewer than the orders
                // involved.
                if (!AppData.DoConfirm(string.Format("총 {0}건의 SMS를 발송하시겠습니까?", sms.Count))) return;

                sendBT.Enabled = false;
                progressBar1.Visible = true;
                progressBar1.Value = 30;
                // The dictionary is sent as a JSON object of phone number to text.
                string result = AppData.AmpWeb.SendSMSMulti(AppData.User.AMPKey, senderNo, CommonData.AppUtils.JsonEncode(sms));
                progressBar1.Value = 70;
                var res = CommonData.AppUtils.JsonDecode(result);
                // Any reply without code "200" is a failure. Its msg is shown if present,
                // otherwise the raw reply, and no memos are written.
                if (!res.ContainsKey("code") || res["code"] != "200")
                {
                    MessageBox.Show("SMS 발송에 실패했습니다.\n" + (res.ContainsKey("msg") ? res["msg"] : result), "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Memos are written only after the send succeeded, one per order, through
                // AddOrderCS.
                foreach (var l in logs)
                {
                    OrderProcess.AddOrderCS(m, l.Key, l.Value);
                }
                progressBar1.Value = 100;

                // The count shown comes from the reply, not from the local dictionary.
                MessageBox.Show(string.Format("{0}건의 SMS를 발송했습니다.", res["count"]), "발송 완료");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("발송중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early returns, so the button and progress bar
                // are always restored.
                sendBT.Enabled = true;
                progressBar1.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The connection is disposed only when disposing is true.
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택한자료 (0)건 (&1)", Left = 15, Top = 12, Width = 200 };
            this.RDSel2 = new RadioButton() { Text = "전체자료 (0)건 (&2)", Left = 220, Top = 12, Width = 200 };
            this.RDSel3 = new RadioButton() { Text = "번호 직접입력 (&3)", Left = 15, Top = 38, Width = 150 };
            this.directTel = new TextBox() { Left = 170, Top = 36, Width = 250 };
            var group = new Panel() { Left = 15, Top = 64, Width = 405, Height = 26 };
            this.Otel = new RadioButton() { Text = "주문자 휴대폰", Left = 0, Top = 3, Width = 150 };
            this.Gtel = new RadioButton() { Text = "수령자 휴대폰", Left = 160, Top = 3, Width = 150 };
            group.Controls.AddRange(new Control[] { Otel, Gtel });
            var l1 = new Label() { Text = "발신번호", Left = 15, Top = 100, Width = 70 };
            this.senderCombo = new ComboBox() { Left = 90, Top = 96, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            var l2 = new Label() { Text = "SMS 스킨", Left = 15, Top = 128, Width = 70 };
            this.skinCombo = new ComboBox() { Left = 90, Top = 124, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.skinCombo.SelectedIndexChanged += skinCombo_SelectedIndexChanged;
            this.msgText = new TextBox() { Left = 15, Top = 154, Width = 405, Height = 150, Multiline = true, ScrollBars = ScrollBars.Vertical, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            this.msgText.TextChanged += msgText_TextChanged;
            this.byteLabel = new Label() { Text = "0 byte", Left = 15, Top = 310, Width = 150, Anchor = AnchorStyles.Left | AnchorStyles.Bottom };
            var varLabel = new Label() { Text = "변수: " + string.Join(" ", Vars.Keys.ToArray()), Left = 15, Top = 330, Width = 405, Height = 30, Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right };
            this.infoLabel = new Label() { Text = "", Left = 170, Top = 310, Width = 250, TextAlign = ContentAlignment.TopRight, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 368, Width = 220, Height = 20, Visible = false, Anchor = AnchorStyles.Left | AnchorStyles.Bottom };
            this.sendBT = new Button() { Text = "발송", Left = 260, Top = 365, Width = 75, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            this.closeBT = new Button() { Text = "닫기", Left = 345, Top = 365, Width = 75, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            this.sendBT.Click += sendBT_Click;

            this.ClientSize = new Size(435, 400);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, RDSel3, directTel, group, l1, senderCombo, l2, skinCombo, msgText, byteLabel, varLabel, infoLabel, progressBar1, sendBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.MinimumSize = new Size(451, 438);
            this.ShowInTaskbar = false;
            this.Text = "SMS 발송";
        }
    }
}
