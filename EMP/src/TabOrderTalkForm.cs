/*
 * A dialog that sends template-based talk messages, with an optional SMS fallback, for the orders
 * chosen in the parent window's grid. The constructor starts two worker threads that load the
 * sender channels and the fallback numbers. It also queues a balance lookup. Every control update
 * goes back through the captured uiContext. Picking a channel reloads the templates, and picking a
 * template fills the message box. Send builds the order query through the parent, loads the data
 * set and passes it to TOrder.TalkProcess, whose events drive the progress bar and the after-send
 * result dialog. Several choices are saved to and restored from INI keys, so the CheckedChanged
 * handlers also run while those settings are loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Yogesh.Extensions;

using CommonLib;
using CommonData;
using RabbitMQ.Client.Events;
using System.Reflection.Emit;
using MySql.Data.MySqlClient;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace EMP
{
    public class TabOrderTalkForm : Form
    {
        /// <summary>
        /// The window that opened this dialog. SendButton_Click casts it to IPrintable to get the
        /// order query, so a parent that does not implement that interface makes every send fail
        /// with an InvalidCastException.
        /// </summary>
        Control parent;
        /// <summary>
        /// Backing field for the lazily created m connection. It stays null until m is first read,
        /// and Dispose releases it when it was created.
        /// </summary>
        BeatMysql _m = null;
        /// <summary>
        /// The UI thread's context, captured in the constructor. Worker threads post their control
        /// updates through it because they cannot touch the controls directly.
        /// </summary>
        SynchronizationContext uiContext;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SendButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label Complete;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton radioClose;
        private System.Windows.Forms.RadioButton radioKeep;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.RadioButton RDSel2;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.RadioButton RDSel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button ChargeAtalkButton;
        private System.Windows.Forms.Button InqueryAtalkButton;
        private System.Windows.Forms.Label useCall;
        private System.Windows.Forms.Label haveCall;
        public System.Windows.Forms.CheckBox Gtel;
        public System.Windows.Forms.RadioButton Otel;
        public System.Windows.Forms.CheckBox Htel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button ContactsBt;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.ComboBox TemplateComboBox;
        private System.Windows.Forms.ComboBox PlusFriendComboBox;
        private System.Windows.Forms.TextBox altTel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button SettingTemplateButton;
        private System.Windows.Forms.Button SetttingPlusFriendButton;
        public System.Windows.Forms.TextBox HtelText;
        public System.Windows.Forms.TextBox TalkTextBox;
        private System.Windows.Forms.Button SignInAtalkButton;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.RadioButton DisuseAltSMSRadioButton;
        private System.Windows.Forms.RadioButton UseAltSMSRadioButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button AlterPhoneNumberEditButton;
        private System.Windows.Forms.ComboBox AltPhoneComboBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton EntirePrintRadioButton;
        private System.Windows.Forms.RadioButton RepresentPrintRadioButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton ReplacedPrintRadioButton;
        private System.Windows.Forms.RadioButton OriginalPrintRadioButton;
        private System.Windows.Forms.Label label11;

        /// <summary>
        /// Creates the connection on first access and returns the same instance afterwards. If the
        /// constructor throws, the exception is swallowed and null is returned, so every caller has
        /// to handle null. The next read then tries to create the connection again.
        /// </summary>
        BeatMysql m {
			get {
				try {
					if(_m == null) {
						_m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
					}
					return _m;
				} catch { }
				return null;            
			}			
		}

        /// <summary>
        /// The most recent info reply, parsed as JSON. SetBalance writes it from a pool thread, and
        /// ShowInfo either reads the cached value or replaces it.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject TalkData { set; get; }

        Dictionary<string, string> plusFriendDict { set; get; }
        /// <summary>
        /// The last balance that parsed. A failed lookup leaves the previous value unchanged.
        /// </summary>
        int haveTotal { set; get; }

        /// <summary>
        /// Order matters here: the controls must exist before uiContext is captured, and both must
        /// exist before InitUIDataSource and SetBalance start background work that posts back to
        /// the controls.
        /// </summary>
        public TabOrderTalkForm(Control parent)
        {
            // For this user level without the AE04 power, Close is called from inside the
            // constructor and the form is never initialised. Callers must not assume
            // InitializeComponent ran.
            if (AppData.User.AMPUserLevel == "거래처" && AppData.CheckUserPower("AE04", false) == false)
            {
                this.Close();
                return;
            }
            this.parent = parent;//부모를 호출자로 setting

            InitializeComponent();
            // If no context is installed yet on this thread, a WindowsFormsSynchronizationContext
            // is created, so Post always has a UI-thread target.
            uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();

            // The progress bar stays hidden until EnableUI runs for the first send.
            this.progressBar1.Visible   = false;
            InitUIDataSource();

            SetBalance();

            // Both buttons are disabled for this user level. ChargeAtalkButton_Click repeats the
            // same check, but InqueryAtalkButton_Click does not.
            InqueryAtalkButton.Enabled = ChargeAtalkButton.Enabled = !AppData.User.AMPUserLevel.Equals("거래처");

            // Setting Checked here fires radioButton1_CheckedChanged when the saved value is
            // "USE". That handler depends on the Tag still being "1" at this point, so this line
            // must run before the Tag assignment further down.
            UseAltSMSRadioButton.Checked = (string)CommonData.INI.ReadIni("TalkUsingAlterSMS", "DISUSE") == "USE";

            // This only changes the checked state when the saved value is "USE". That change fires
            // radioButton4_CheckedChanged, which writes "USE" back to the same key. With "DISUSE"
            // the button is already unchecked, so no event fires.
            RepresentPrintRadioButton.Checked = (string)CommonData.INI.ReadIni("representative_product_print", "DISUSE") == "USE";

            
            InitToolTip();

            // If the saved setting left the button unchecked, no load-time CheckedChanged happened
            // to consume the "1" tag. Setting it to "2" here makes the first real user toggle get
            // handled in full.
            if (UseAltSMSRadioButton.Checked == false)
            {
                UseAltSMSRadioButton.Tag = "2";
            }
            
        }

        /// <summary>
        /// The send runs in these steps: validate the input, lock the UI, build the query from the
        /// parent, load the data set, configure TalkProcess with the current choices, and call
        /// Send. Known server errors become specific messages, and any other error is reported. The
        /// finally block re-enables the controls whatever the outcome.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateUI())
                {
                    return;
                }

                // Disables the inputs and shows the progress bar before the query runs, so the
                // settings cannot be changed while the data is loading.
                EnableUI(false);

                // The parent must implement IPrintable. The selected-rows flag picks between the
                // grid selection and the full search result for the query.
                String query = ((IPrintable)this.parent).GetSQLByGrid(RDSel1.Checked);

                // This uses its own connection instead of the shared m property. The connection
                // and the data set are both disposed when this block ends, which is after Send
                // returns.
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                using (var ds = m.GetDataSet(query, "sms"))
                {
                    // This pumps pending UI messages before reading the controls. The existing
                    // note says search failed without it because the form was not loaded yet.
                    Application.DoEvents(); //Form UI 로딩 안 되어 검색 실패 처리되는 현상 수정


                    // SelectedValue is the raw channel name, without the "@" prefix. The
                    // template's display name is sent together with the possibly edited text.
                    string plusFriend = this.PlusFriendComboBox.SelectedValue.ToString();
                    // DisplayMember is "Key", so this returns the template's name and not its
                    // content.
                    string templateText = this.TemplateComboBox.GetItemText(this.TemplateComboBox.SelectedItem);
                    string postal_text = this.TalkTextBox.Text;
                    // Only Entire and Represent exist, so anything other than Entire is treated as
                    // Represent.
                    EMP.TOrder.TalkPrintType talkPrintType = (EntirePrintRadioButton.Checked ? EMP.TOrder.TalkPrintType.ENTIRE : EMP.TOrder.TalkPrintType.REPRESENT);


                    // The fallback flag and the fallback number are read once here. Changing them
                    // later does not affect this send.
                    bool useAltSMS = UseAltSMSRadioButton.Checked;
                    // Text is the displayed Value of the chosen entry, not its Key. When no
                    // numbers are registered, it is the placeholder sentence.
                    string altPhone = AltPhoneComboBox.Text;

                    // True sends the product names with the name-cleanup changes applied, and
                    // false sends the original names.
                    var printReplacedText = this.ReplacedPrintRadioButton.Checked;

                    // The arguments are positional, so their order must match TalkProcess's
                    // constructor exactly.
                    TOrder.TalkProcess magic = new TOrder.TalkProcess(ds, plusFriend, templateText, postal_text, talkPrintType, true, useAltSMS, altPhone, printReplacedText);
                    // Resets the bar so that a second send from a kept-open window starts at zero.
                    this.progressBar1.Value = 0;
                    //진행바 프로그레스 변경 이벤트 처리
                    magic.ProgressChanged += (int percent) =>
                    {
                        // The reported percent is assigned directly to Value, so it must stay
                        // within the bar's Minimum to Maximum range.
                        this.progressBar1.Value = percent;
                    };

                    //처리 끝나고 발송 결과 확인하고 남겨둘 지, 닫을 지 결정
                    magic.AfterFinishSend += () =>
                    {
                        // After a send completes, the controls are unlocked and the balance is
                        // refreshed. The result dialog is shown modally, and the form closes only
                        // when the "close after sending" option is checked.
                        this.EnableUI(true);
                        SetBalance();

                        using (var form = new TabOrderTalkForm2())
                        {
                            form.ShowDialog(this);
                        }

                        if (this.radioClose.Checked)
                        {
                            this.Close();
                        }
                    };
                    // The handlers above must be attached before this call, or progress and
                    // completion events would be missed.
                    magic.Send();
                }
            }
            catch (Exception err)
            {
                // Both combo boxes are re-enabled here as well as in finally, before the error
                // message box appears.
                this.PlusFriendComboBox.Enabled = true;
                this.TemplateComboBox.Enabled = true;
                // The known server errors are recognised by matching substrings of the message
                // text, so changing that wording on the server side breaks this mapping.
                if (err.Message.Contains("발송자 멤버쉽 ID"))
                {
                    MessageBox.Show("발송자 멤버쉽 ID가 누락되었습니다.");
                }
                else if (err.Message.Contains("발송가능한 건수"))
                {
                    MessageBox.Show("발송가능한 건수가 모자랍니다.");
                }
                else
                {
                    // Only unrecognised errors are sent to the error report. The two known cases
                    // only show a message.
                    AppData.ErrorReport(err, "발송 중 처리 에러", false, true);
                    MessageBox.Show("발송중 오류가 발생했습니다.\n잠시 후 다시 시도해 주십시오.");
                }
                return;
            }
            finally
            {
                // Runs on success, on every error path and after the early return, so the main
                // controls end up enabled whatever happened.
                this.PlusFriendComboBox.Enabled = true;
                this.TemplateComboBox.Enabled = true;
                this.PreviewButton.Enabled = true;
                this.SendButton.Enabled = true;
                this.FormPanel.Enabled = true;
            }
        }

        /// <summary>
        /// All three controls get the same long help text. Any change to it has to be made in all
        /// three calls.
        /// </summary>
        private void InitToolTip()
        {

            this.toolTip1.SetToolTip(this.EntirePrintRadioButton, "환경설정 > 주문관리 > 묶음배송 기준 설정에 따라 아래와 같이 처리됩니다.\r\n\r\n" +
                "1)대표 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\r\n" +
                "- 출력 예시 : 대표 정보 포함 O건 / #{상품명} :A상품명 외 2건 \r\n\r\n" +
                "2)전체 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\u000B" +
                "#{수량}, #{판매가}, #{옵션가격}, #{사은품}\r\n- 출력 예시 : “+ “ 또는 “,”구분하여 전체 정보 출력 / #{상품명} : A상품명 + B상품명 + C상품명)\r\n\r\n" +
                "※ 옵션이 없는 경우는 단품으로 출력되며, 사은품정보가 없는 경우는 “해당 없음”으로 출력");

            this.toolTip1.SetToolTip(this.label10, "환경설정 > 주문관리 > 묶음배송 기준 설정에 따라 아래와 같이 처리됩니다.\r\n\r\n" +
                "1)대표 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\r\n" +
                "- 출력 예시 : 대표 정보 포함 O건 / #{상품명} :A상품명 외 2건 \r\n\r\n" +
                "2)전체 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\u000B" +
                "#{수량}, #{판매가}, #{옵션가격}, #{사은품}\r\n- 출력 예시 : “+ “ 또는 “,”구분하여 전체 정보 출력 / #{상품명} : A상품명 + B상품명 + C상품명)\r\n\r\n" +
                "※ 옵션이 없는 경우는 단품으로 출력되며, 사은품정보가 없는 경우는 “해당 없음”으로 출력");

            this.toolTip1.SetToolTip(this.RepresentPrintRadioButton, "환경설정 > 주문관리 > 묶음배송 기준 설정에 따라 아래와 같이 처리됩니다.\r\n\r\n" +
                "1)대표 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\r\n" +
                "- 출력 예시 : 대표 정보 포함 O건 / #{상품명} :A상품명 외 2건 \r\n\r\n" +
                "2)전체 정보 출력 가능 변수 : #{상품명}, #{옵션}, #{주문번호}, #{결제일}, #{배송예정일},#{추가구매옵션}\u000B" +
                "#{수량}, #{판매가}, #{옵션가격}, #{사은품}\r\n- 출력 예시 : “+ “ 또는 “,”구분하여 전체 정보 출력 / #{상품명} : A상품명 + B상품명 + C상품명)\r\n\r\n" +
                "※ 옵션이 없는 경우는 단품으로 출력되며, 사은품정보가 없는 경우는 “해당 없음”으로 출력");
            

        }
        /// <summary>
        /// The two threads are independent and may finish in either order. Neither depends on the
        /// other's result.
        /// </summary>
        private void InitUIDataSource() {
            // Both lists are loaded on worker threads so the web calls do not block the dialog
            // from opening. Their combo-box assignments are posted back to the UI thread.
            var plusFriendsThread = new Thread(() =>
            {
                try
                {
                    // A new dictionary is assigned before the web call. If the call fails, the
                    // property holds an empty dictionary and the combo box stays unbound.
                    plusFriendDict = new Dictionary<string, string>();
                    // If the decoded reply is not a list of dictionaries, the cast throws. The
                    // catch below handles it, and the combo box is not bound.
                    var plusFriends = (List<Dictionary<string, Object>>)CommonData.AppUtils.JsonDecodeArray(AppData.AmpWeb.GetTalkPlusFriend(AppData.User.AMPKey));
                    foreach (Dictionary<string, Object> aData in plusFriends)
                    {
                        // An entry without a "name" key throws KeyNotFoundException, which the
                        // catch below also handles.
                        var aName = aData["name"].ToString();
                        // The display key has "@" prepended and the value keeps the raw name. A
                        // duplicate name throws from Add and ends up in the catch below.
                        plusFriendDict.Add($"@{aName}", aName);
                    }

                    // An empty list gets a single placeholder entry with an empty value, so the
                    // combo box always has a selection. The text box is locked and Send is
                    // disabled so nothing can be sent through the placeholder.
                    uiContext.Post(_ =>
                    {
                    if (plusFriendDict.Count == 0)
                    {
                        plusFriendDict.Add("등록 및 승인된 플러스친구가 없습니다.", "");
                        this.TalkTextBox.ReadOnly = true;
                        this.SendButton.Enabled = false;
                    }

                    // DisplayMember and ValueMember are set before DataSource, so the first
                    // SelectedIndexChanged already sees the correct SelectedValue.
                    this.PlusFriendComboBox.DisplayMember = "Key";
                    this.PlusFriendComboBox.ValueMember = "Value";
                    // Assigning DataSource selects the first entry, which raises
                    // SelectedIndexChanged. That in turn loads the templates for this sender
                    // channel.
                    this.PlusFriendComboBox.DataSource = new BindingSource(plusFriendDict, null);
                    }, null);
                }
                catch (Exception)
                {
                    // Any failure only shows this generic message. The channel list stays empty,
                    // so no templates are loaded.
                    MessageBox.Show("본사에 문의하여주세요."
                            , "알림톡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // Fallback sender numbers come from the in-memory AppData.signSmsList, so this thread
            // makes no web call.
            var altPhonesThread = new Thread(() =>
            {
                try
                {
                    // The list is copied so that adding the placeholder does not change
                    // AppData.signSmsList. The placeholder has an empty key, which is the value
                    // used when nothing is registered.
                    Dictionary<string, string> phonesDict = new Dictionary<string, string>(AppData.signSmsList);
                    if(phonesDict.Count == 0)
                    {
                        phonesDict.Add("", "등록된 SMS 번호가 없습니다.");
                    }
                    uiContext.Post(_ =>
                    {
                        AltPhoneComboBox.DisplayMember = "Value";
                        AltPhoneComboBox.ValueMember = "Key";
                        AltPhoneComboBox.DataSource = new BindingSource(phonesDict, null);
                    }, null);
                }
                catch (Exception)
                {
                    MessageBox.Show("본사에 문의하여주세요."
                            , "알림톡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            });

            // Both threads start at the end, after their lambdas are defined. The constructor
            // returns without waiting for either one.
            plusFriendsThread.Start();
            altPhonesThread.Start();
        }

        /// <summary>
        /// Hides the completion label as soon as the message text changes, so an old result is not
        /// shown next to edited text.
        /// </summary>
        private void TalkText_TextChanged(object sender, EventArgs e)
        {
            this.Complete.Visible = false;
        }

        /// <summary>
        /// Only the Represent button is wired to this handler. Checking Entire unchecks Represent
        /// and fires it with Checked false, which saves "DISUSE".
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            CommonData.INI.WriteIni("representative_product_print", (sender as RadioButton).Checked ? "USE" : "DISUSE");
        }

        private void SetBalance()
        {
            // The balance is loaded on a pool thread. haveTotal keeps the last value that parsed,
            // and any failure leaves a fixed error text in the label instead.
            ThreadPool.QueueUserWorkItem(state => {
                try
                {
                    var jsonResult = AppData.AmpWeb.GetTalkInfo(AppData.User.AMPKey);
                    TalkData = JObject.Parse(jsonResult);
                    if (TalkData != null && TalkData["atalk_balance"] != null)
                    {
                        // For example, a balance of 12345 is formatted with N0 as "잔여 건수 :
                        // 12,345건". The group separator comes from the current culture.
                        haveTotal = Convert.ToInt32(TalkData["atalk_balance"]);
                        var balanceText = String.Format("잔여 건수 : {0:N0}건", haveTotal);
                        // balanceText is computed on the pool thread and captured, so the UI
                        // thread only assigns a finished string.
                        uiContext.Post(_ => this.haveCall.Text = balanceText, null);

                    }
                    else
                    {
                        uiContext.Post(_ => this.haveCall.Text = "알림톡 잔여량 가져오기에서 문제 발생. 본사 문의 요망", null);
                    }
                }
                catch
                {
                    uiContext.Post(_ => this.haveCall.Text = "알림톡 잔여량 가져오기에서 문제 발생. 본사 문의 요망", null);
                }
            });
        }

        /// <summary>
        /// Triggered both by the user and by the DataSource assignment in InitUIDataSource.
        /// </summary>
        private void PlusFriendComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Templates are fetched again on a worker thread every time the sender channel
            // changes. Later events can run before earlier ones finish, and whichever thread
            // finishes last decides the template list.
            Thread thr = new Thread(() => {
                try
                {

                    Dictionary<string, string> templates = new Dictionary<string, string>();
                    // SelectedValue is read from the worker thread. For the "no channel"
                    // placeholder it is an empty string, and that empty value is sent to the
                    // template request.
                    var templateData = (List<Dictionary<string, Object>>)CommonData.AppUtils.JsonDecodeArray(AppData.AmpWeb.GetTalkTemplates(AppData.User.AMPKey, this.PlusFriendComboBox.SelectedValue.ToString()));
                    foreach (Dictionary<string, Object> aData in templateData)
                    {
                        // Newlines from the server are converted to Environment.NewLine so the
                        // multiline TextBox breaks lines correctly. Template names act as
                        // dictionary keys, so a repeated name throws ArgumentException.
                        templates.Add(aData["name"].ToString(), aData["content"].ToString().Replace("\n", Environment.NewLine));
                    }

                    // The list and the controls are set on the UI thread.
                    uiContext.Post(_ =>
                    {
                    // ReadOnly and SendButton are reset first, so a channel that has templates
                    // unlocks input that an earlier empty channel had locked.
                    this.TalkTextBox.ReadOnly = false;
                    this.SendButton.Enabled = true;
                    if (templates.Count == 0)
                    {
                        templates.Add("등록 및 승인된 템플릿이 없습니다.", "");
                        this.TalkTextBox.ReadOnly = true;
                        this.SendButton.Enabled = false;
                    }

                    this.TemplateComboBox.DisplayMember = "Key";
                    this.TemplateComboBox.ValueMember = "Value";
                    // Binding the new list selects its first template, which fires
                    // TemplateComboBox_SelectedIndexChanged and overwrites TalkTextBox.
                    this.TemplateComboBox.DataSource = new BindingSource(templates, null);
                    }, null);
                }
                catch (Exception err)
                {
                    // Only the duplicate-name case is reported to the user. Any other failure is
                    // swallowed, and the previous template list stays in place.
                    if (err is ArgumentException && err.Message.Contains("동일한 키"))
                    {
                        MessageBox.Show("템플릿의 이름이 중복되어 등록되어 있습니다. 본사에 문의하여 주십시오.", "MIVOTO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }); thr.SetApartmentState(Program.DefState);
            thr.Start();

          
        }

        /// <summary>
        /// Returns false without changing any state when the text is only whitespace, or when the
        /// user cancels the send-all confirmation.
        /// </summary>
        private bool ValidateUI()
        {
            if (this.TalkTextBox.Text.Trim() == "")
            {
                MessageBox.Show("발송 내용을 입력하십시오.");
                return false;
            }

            // When sending to every search result, the user must confirm the count stored in
            // RDSel2.Tag. Cancel stops the send before any query runs.
            if (RDSel2.Checked && MessageBox.Show("검색된 전체 자료 (" + RDSel2.Tag + "건)를 대상으로 전송합니다.\r\n\r\n" +
                "발송 대상이 검색 결과 전체가 맞는지\r\n발송 건수를 다시한번 확인하시고 진행해 주시기 바랍니다.\r\n\r\n" +
                 "전체 자료를 대상으로 전송하시겠습니까?", "확인", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// EnableUI(false) is called before a send and EnableUI(true) after it. The Complete label
        /// is shown only in the enabled state, which is how a finished send is marked.
        /// </summary>
        private void EnableUI(bool enable)
        {
            this.PreviewButton.Enabled = enable;
            this.SendButton.Enabled = enable;
            this.FormPanel.Enabled = enable;
            this.Complete.Visible = enable;
            // The progress bar is made visible in both directions, so once a send has started it
            // stays shown.
            this.progressBar1.Visible = true;
            this.PlusFriendComboBox.Enabled = enable;
            this.TemplateComboBox.Enabled = enable;
        }

        private void ChargeAtalkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled for this level in the constructor. This check also guards
                // against the handler being called directly.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    return;
                }
                if (AppData.DoConfirm("충전 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?") == false)
                {
                    return;
                }
                // Opens the charge page and then closes this dialog. The closing happens only
                // after the user has confirmed.
                AppData.OpenWebInn("talkPay");
                Close();
            }
            catch { }                      
        }

        /// <summary>
        /// Unlike the charge handler, this has no user-level check. It relies on the constructor
        /// having disabled the button.
        /// </summary>
        private void InqueryAtalkButton_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("내역 조회 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?") == false)
            {
                return;
            }
            AppData.OpenWebInn("talkLog");
            Close();
        }

        /// <summary>
        /// Shows the contacts picker modally. Any exception, including one from the dialog itself,
        /// is swallowed and leaves HtelText unchanged.
        /// </summary>
        private void ContactsBt_Click(object sender, EventArgs e)
        {
            try 
            {
                string[] ContactsData = new string[] { };
                using(var f = new ContactsList(ContactsMode.TEL)) 
                {
                    if(f.ShowDialog(this) == DialogResult.OK) 
                    {
                        ContactsData = f.contactsList;
                    }
                }
                if (ContactsData.Length > 0)
                {
                    // Selected contacts are appended after the existing lines, one number per
                    // line. Cancelling the dialog leaves the text unchanged.
                    var temp = HtelText.Lines.ToList();
                    temp.AddRange(ContactsData);
                    HtelText.Lines = temp.ToArray();
                }
            } catch{}
        }

        /// <summary>
        /// CloseButton is also the form's CancelButton, so pressing Escape reaches the same close
        /// path.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both radioClose and radioKeep use this handler, so one switch raises it twice. Both
        /// calls read radioKeep.Checked and write the same value.
        /// </summary>
        private void radioKeep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CommonData.INI.WriteIni("AtalkAfterSendingAction", (radioKeep.Checked ? "KEEP" : "CLOSE"));     
            }
            catch { }
        }

        /// <summary>
        /// The saved after-send choice is applied on Shown and not in the constructor, so it
        /// overrides the designer default of radioClose.
        /// </summary>
        private void TabOrderTalkForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // A missing INI value defaults to CLOSE. Setting a radio here fires
                // radioKeep_CheckedChanged, which writes the same value back.
                if ((string)CommonData.INI.ReadIni("AtalkAfterSendingAction", "CLOSE") == "CLOSE")
                {
                    radioClose.Checked = true;
                }
                else
                {
                    radioKeep.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Also fires when a new template list is bound. SelectedValue must not be null here,
        /// because ToString would throw.
        /// </summary>
        private void TemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a template replaces whatever is typed in the text box. The "no template"
            // placeholder has an empty value, so choosing it clears the text.
            this.TalkTextBox.Text = TemplateComboBox.SelectedValue.ToString();           
        }

        /// <summary>
        /// Confirms first because the dialog closes when the management page opens. A refusal
        /// leaves everything unchanged.
        /// </summary>
        private void SettingTemplateButton_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("템플릿 관리 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?") == false)
            {
                return;
            }
            AppData.OpenWebInn("talkTemplate");
            Close();
        }

        /// <summary>
        /// Follows the same confirm, open and close pattern as the template button, for the channel
        /// management page.
        /// </summary>
        private void SetttingPlusFriendButton_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("플러스친구 관리 페이지로 이동 시, 이 창을 닫으셔야 합니다.\r\n창을 닫고 계속 진행하시겠습니까?") == false)
            {
                return;
            }
            AppData.OpenWebInn("talkPlusFriend");
            Close();
        }

        /// <summary>
        /// Opens the sign-up page with the user's key in the query string. The dialog stays open.
        /// </summary>
        private void SignInAtalkButton_Click(object sender, EventArgs e)
        {
            AppData.OpenWeb(
                    $"{Program.a.EMPurl}/_mem/talk.html?q={AppData.User.AMPKey}");
        }

        /// <summary>
        /// Opens a fixed help page with the user's key. The dialog stays open.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(
                $"{Program.a.EMPurl}/help/help.html?no=227&refer=_preview&solution=MIVOTO&q={AppData.User.AMPKey}");
        }

        /// <summary>
        /// Opens the sender-number registration page. New numbers reach AltPhoneComboBox only
        /// through AppData.signSmsList, which this form reads only when it loads.
        /// </summary>
        private void AlterPhoneNumberEditButton_Click(object sender, EventArgs e)
        {
            AppData.OpenWeb(
                $"{Program.a.EMPurl}/_mem/send_tel_register.html?q={AppData.User.AMPKey}");
        }

        /// <summary>
        /// The designer sets UseAltSMSRadioButton.Tag to "1", and the constructor changes it to "2"
        /// only when the saved setting leaves the button unchecked. So when the saved setting
        /// checks the button during construction, the first CheckedChanged sees "1", flips the tag
        /// to "2" and returns. That way loading the setting neither writes it back nor shows the
        /// notices. Every later change goes through the full path below.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The sender's Tag must not be null, because ToString would throw. The designer sets
            // it to "1" on the Use button.
            var btn = (sender as RadioButton);
            if (btn.Tag.ToString().Equals("1"))
            {
                btn.Tag = "2";
                return;
            }
            // The INI value is written before the sender-number check. If that check then reverts
            // the radios, the handler runs again and overwrites this value.
            CommonData.INI.WriteIni("TalkUsingAlterSMS", (UseAltSMSRadioButton.Checked ? "USE" : "DISUSE"));
            if (UseAltSMSRadioButton.Checked)
            {
                // Turning on fallback with no registered sender numbers is undone right away. Both
                // radios are reset, and the user gets a prompt that depends on whether this is a
                // member login. Checking Disuse fires this handler again for the Use button, which
                // now rewrites the INI value as "DISUSE".
                if (AppData.signSmsList.Count() <= 0)
                {
                    // Unchecking the sender here raises this handler again from inside itself. The
                    // tag is already "2", so that nested call saves "DISUSE" and skips this block.
                    btn.Checked = false;
                    DisuseAltSMSRadioButton.Checked = true;
                    if (AppData.User.MemberLogin && DialogResult.OK == MessageBox.Show("발신번호 등록 후 이용바랍니다. 확인을 누르면 발신번호 등록 화면으\r\n로 이동합니다.", "안내",MessageBoxButtons.OKCancel ,MessageBoxIcon.Question))
                    {
                        // The return skips the other notice, so a member who chose to go to the
                        // registration page sees no second prompt.
                        Process.Start($"{Program.a.EMPurl}/_mem/edit_myself.html?q={AppData.User.AMPKey}");
                        return;
                    }
                    // Non-members get a notice with only an OK button and an HTML link, because
                    // registration needs a member login.
                    if (!AppData.User.MemberLogin)
                    {
                        AppData.DoConfirmOnlyOK(
                            $"가입자 계정으로 접속하여 SMS 번호를 등록해주시기 바랍니다.<br>\r\n" +
                            $"<a href='{Program.a.EMPurl}/_mem/edit_myself.html?q={AppData.User.AMPKey}'>SMS 발실번호 사전등록 안내</a>",
                            "안내",
                            "SMSInfo",true);                        
                    }

                    return;
                }
                // Fallback messages longer than 80 bytes go out as LMS. Each SMS uses 2 units of
                // balance and each LMS uses 4, so 10 fallbacks sent as LMS use 40 units.
                MessageBox.Show("발송할 메세지의 길이가 80byte를 초과하면 LMS로 자동 전환되어 발송되며, SMS는 2건, LMS는 4건으로 차감됩니다.", "대체 발송 사용안내");
            }
            
        }

        /// <summary>
        /// Runs on the calling thread. When getTalkDataAgain is true, it blocks on the web call.
        /// Its label text starts with "보유:", which differs from SetBalance's wording.
        /// </summary>
        private void ShowInfo(bool getTalkDataAgain)
        {
            try
            {
                // When false, this uses the cached TalkData that SetBalance stored.
                if (getTalkDataAgain == true)
                {
                    var jsonResult = AppData.AmpWeb.GetTalkInfo(AppData.User.AMPKey);
                    TalkData = JObject.Parse(jsonResult);
                }

                if (TalkData !=null && TalkData["atalk_balance"] != null)
                {
                    // For example, 980 in atalk_balance is shown as "보유: 980건". If the key is
                    // missing, the label is left unchanged.
                    this.haveCall.Text = String.Format("보유: {0:N0}건", Convert.ToInt32(TalkData["atalk_balance"]));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("알림톡 정보를 가져오는 과정에서 문제가 발생하였습니다. 본사에 문의주세요.");
            }


        }

        private void TabOrderTalkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        private void PreviewButton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The lazily created _m is disposed whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // _m is disposed before components and before the base Dispose. It is only non-null if
            // the m property was read at least once.
            if (_m != null)
            {
                _m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. Several defaults here are relied on by
        /// the code above: radioClose, EntirePrintRadioButton, ReplacedPrintRadioButton,
        /// DisuseAltSMSRadioButton and RDSel1 start checked, and the UseAltSMSRadioButton Tag "1"
        /// is what radioButton1_CheckedChanged checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderTalkForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.radioClose = new System.Windows.Forms.RadioButton();
            this.radioKeep = new System.Windows.Forms.RadioButton();
            this.CloseButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.SendButton = new System.Windows.Forms.Button();
            this.Complete = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.Gtel = new System.Windows.Forms.CheckBox();
            this.Htel = new System.Windows.Forms.CheckBox();
            this.ContactsBt = new System.Windows.Forms.Button();
            this.Otel = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.RepresentPrintRadioButton = new System.Windows.Forms.RadioButton();
            this.ChargeAtalkButton = new System.Windows.Forms.Button();
            this.InqueryAtalkButton = new System.Windows.Forms.Button();
            this.SettingTemplateButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.useCall = new System.Windows.Forms.Label();
            this.haveCall = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ReplacedPrintRadioButton = new System.Windows.Forms.RadioButton();
            this.OriginalPrintRadioButton = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.EntirePrintRadioButton = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.DisuseAltSMSRadioButton = new System.Windows.Forms.RadioButton();
            this.UseAltSMSRadioButton = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AlterPhoneNumberEditButton = new System.Windows.Forms.Button();
            this.AltPhoneComboBox = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.SignInAtalkButton = new System.Windows.Forms.Button();
            this.HtelText = new System.Windows.Forms.TextBox();
            this.TalkTextBox = new System.Windows.Forms.TextBox();
            this.SetttingPlusFriendButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.altTel = new System.Windows.Forms.TextBox();
            this.TemplateComboBox = new System.Windows.Forms.ComboBox();
            this.PlusFriendComboBox = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1263, 220);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 27);
            this.button2.TabIndex = 11;
            this.button2.Text = "양식 관리";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.radioClose);
            this.panel1.Controls.Add(this.radioKeep);
            this.panel1.Controls.Add(this.CloseButton);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.PreviewButton);
            this.panel1.Controls.Add(this.SendButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 683);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 40);
            this.panel1.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(290, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 12);
            this.label14.TabIndex = 90;
            this.label14.Text = "발송 후";
            // 
            // radioClose
            // 
            this.radioClose.AutoSize = true;
            this.radioClose.Checked = true;
            this.radioClose.Location = new System.Drawing.Point(341, 22);
            this.radioClose.Name = "radioClose";
            this.radioClose.Size = new System.Drawing.Size(82, 16);
            this.radioClose.TabIndex = 23;
            this.radioClose.TabStop = true;
            this.radioClose.Text = "창 닫기(&C)";
            this.c1SuperTooltip1.SetToolTip(this.radioClose, "발송 후 창을 닫습니다.");
            this.radioClose.UseVisualStyleBackColor = true;
            this.radioClose.CheckedChanged += new System.EventHandler(this.radioKeep_CheckedChanged);
            // 
            // radioKeep
            // 
            this.radioKeep.AutoSize = true;
            this.radioKeep.Location = new System.Drawing.Point(341, 4);
            this.radioKeep.Name = "radioKeep";
            this.radioKeep.Size = new System.Drawing.Size(80, 16);
            this.radioKeep.TabIndex = 22;
            this.radioKeep.TabStop = true;
            this.radioKeep.Text = "창 유지(&K)";
            this.c1SuperTooltip1.SetToolTip(this.radioKeep, "발송 후 창과 내용을 유지 합니다.");
            this.radioKeep.UseVisualStyleBackColor = true;
            this.radioKeep.CheckedChanged += new System.EventHandler(this.radioKeep_CheckedChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Font = new System.Drawing.Font("돋움", 8F);
            this.CloseButton.Location = new System.Drawing.Point(532, 6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(56, 27);
            this.CloseButton.TabIndex = 25;
            this.CloseButton.Text = "닫기 (&X)";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(6, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(192, 27);
            this.progressBar1.TabIndex = 22;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Font = new System.Drawing.Font("돋움", 8F);
            this.PreviewButton.Location = new System.Drawing.Point(204, 6);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(80, 27);
            this.PreviewButton.TabIndex = 23;
            this.PreviewButton.Text = "미리보기 (&P)";
            this.c1SuperTooltip1.SetToolTip(this.PreviewButton, "알림톡이 발송될 모습을 미리보실 수 있습니다.");
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Visible = false;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
            this.SendButton.Location = new System.Drawing.Point(433, 6);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(93, 27);
            this.SendButton.TabIndex = 24;
            this.SendButton.Text = "발송 (&A)";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // Complete
            // 
            this.Complete.AutoSize = true;
            this.Complete.Location = new System.Drawing.Point(482, 318);
            this.Complete.Name = "Complete";
            this.Complete.Size = new System.Drawing.Size(38, 12);
            this.Complete.TabIndex = 14;
            this.Complete.Text = "label4";
            this.Complete.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.SMS;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 723);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // Gtel
            // 
            this.Gtel.AutoSize = true;
            this.Gtel.Enabled = false;
            this.Gtel.Location = new System.Drawing.Point(484, 216);
            this.Gtel.Name = "Gtel";
            this.Gtel.Size = new System.Drawing.Size(152, 16);
            this.Gtel.TabIndex = 90;
            this.Gtel.Text = "수령자 핸드폰 번호 (&W)";
            this.c1SuperTooltip1.SetToolTip(this.Gtel, "주문 정보의 수령자 핸드폰 번호로 알림톡을 발송합니다.");
            this.Gtel.UseVisualStyleBackColor = true;
            this.Gtel.Visible = false;
            // 
            // Htel
            // 
            this.Htel.AutoSize = true;
            this.Htel.Enabled = false;
            this.Htel.Location = new System.Drawing.Point(484, 228);
            this.Htel.Name = "Htel";
            this.Htel.Size = new System.Drawing.Size(162, 16);
            this.Htel.TabIndex = 90;
            this.Htel.Text = "직접입력 핸드폰 번호 (&E)";
            this.c1SuperTooltip1.SetToolTip(this.Htel, "우측 칸에 직접 입력한 휴대폰 번호로 알림톡이 발송되며, 주문 메모로 자동기록 되지는 않습니다.");
            this.Htel.UseVisualStyleBackColor = true;
            this.Htel.Visible = false;
            // 
            // ContactsBt
            // 
            this.ContactsBt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContactsBt.Enabled = false;
            this.ContactsBt.Font = new System.Drawing.Font("돋움", 8F);
            this.ContactsBt.Location = new System.Drawing.Point(532, 243);
            this.ContactsBt.Name = "ContactsBt";
            this.ContactsBt.Size = new System.Drawing.Size(59, 20);
            this.ContactsBt.TabIndex = 90;
            this.ContactsBt.Text = "주소록";
            this.c1SuperTooltip1.SetToolTip(this.ContactsBt, "자주 사용하는 알림톡 문구를 미리 저장해두시고 언제든지 사용하실 수 있습니다.");
            this.ContactsBt.UseVisualStyleBackColor = true;
            this.ContactsBt.Visible = false;
            this.ContactsBt.Click += new System.EventHandler(this.ContactsBt_Click);
            // 
            // Otel
            // 
            this.Otel.AutoSize = true;
            this.Otel.Checked = true;
            this.Otel.Location = new System.Drawing.Point(3, 3);
            this.Otel.Name = "Otel";
            this.Otel.Size = new System.Drawing.Size(150, 16);
            this.Otel.TabIndex = 10;
            this.Otel.TabStop = true;
            this.Otel.Text = "주문자 핸드폰 번호 (&O)";
            this.c1SuperTooltip1.SetToolTip(this.Otel, "알림톡 정책상 주문자 정보로만 발송이 가능합니다.");
            this.Otel.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(293, 502);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(269, 12);
            this.label11.TabIndex = 95;
            this.label11.Text = "상품명 정리 매니저 적용 안된 정보로 보내기";
            this.c1SuperTooltip1.SetToolTip(this.label11, "상품명 정리 매니저를 이용하여, 상품명/옵션명을 수정한 경우, 수정 전의 원본 데이터를 바탕으로 알림톡을 전송합니다 예를 들어, 정리 매니저를 통하여 무료배송을 무배로 바꾸었어도, 알림톡 전송은 무료배송으로 됩니다.");
            // 
            // RepresentPrintRadioButton
            // 
            this.RepresentPrintRadioButton.AutoSize = true;
            this.RepresentPrintRadioButton.Location = new System.Drawing.Point(131, 3);
            this.RepresentPrintRadioButton.Name = "RepresentPrintRadioButton";
            this.RepresentPrintRadioButton.Size = new System.Drawing.Size(103, 16);
            this.RepresentPrintRadioButton.TabIndex = 16;
            this.RepresentPrintRadioButton.Text = "대표 정보 출력";
            this.RepresentPrintRadioButton.UseVisualStyleBackColor = true;
            this.RepresentPrintRadioButton.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // ChargeAtalkButton
            // 
            this.ChargeAtalkButton.Font = new System.Drawing.Font("돋움", 8F);
            this.ChargeAtalkButton.Location = new System.Drawing.Point(428, 644);
            this.ChargeAtalkButton.Name = "ChargeAtalkButton";
            this.ChargeAtalkButton.Size = new System.Drawing.Size(75, 27);
            this.ChargeAtalkButton.TabIndex = 20;
            this.ChargeAtalkButton.Text = "충전 (&P)";
            this.ChargeAtalkButton.UseVisualStyleBackColor = true;
            this.ChargeAtalkButton.Click += new System.EventHandler(this.ChargeAtalkButton_Click);
            // 
            // InqueryAtalkButton
            // 
            this.InqueryAtalkButton.Font = new System.Drawing.Font("돋움", 8F);
            this.InqueryAtalkButton.Location = new System.Drawing.Point(507, 644);
            this.InqueryAtalkButton.Name = "InqueryAtalkButton";
            this.InqueryAtalkButton.Size = new System.Drawing.Size(75, 27);
            this.InqueryAtalkButton.TabIndex = 21;
            this.InqueryAtalkButton.Text = "내역조회 (&L)";
            this.InqueryAtalkButton.UseVisualStyleBackColor = true;
            this.InqueryAtalkButton.Click += new System.EventHandler(this.InqueryAtalkButton_Click);
            // 
            // SettingTemplateButton
            // 
            this.SettingTemplateButton.Font = new System.Drawing.Font("돋움", 8F);
            this.SettingTemplateButton.Location = new System.Drawing.Point(378, 71);
            this.SettingTemplateButton.Name = "SettingTemplateButton";
            this.SettingTemplateButton.Size = new System.Drawing.Size(100, 27);
            this.SettingTemplateButton.TabIndex = 3;
            this.SettingTemplateButton.Text = "템플릿 관리";
            this.SettingTemplateButton.UseVisualStyleBackColor = true;
            this.SettingTemplateButton.Click += new System.EventHandler(this.SettingTemplateButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(12, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "알림톡 발송 내용";
            // 
            // RDSel2
            // 
            this.RDSel2.AutoSize = true;
            this.RDSel2.Location = new System.Drawing.Point(3, 25);
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Size = new System.Drawing.Size(127, 16);
            this.RDSel2.TabIndex = 8;
            this.RDSel2.Text = "전체 자료 (0건) (&2)";
            this.RDSel2.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(292, 634);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "발송 요금 확인";
            // 
            // RDSel1
            // 
            this.RDSel1.AutoSize = true;
            this.RDSel1.Checked = true;
            this.RDSel1.Location = new System.Drawing.Point(3, 3);
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Size = new System.Drawing.Size(139, 16);
            this.RDSel1.TabIndex = 7;
            this.RDSel1.TabStop = true;
            this.RDSel1.Text = "선택한 자료 (0건) (&1)";
            this.RDSel1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(290, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "알림톡을 발송할 범위를 선택하신 후,\r\n알림톡 발송 내용을 작성 하세요.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(290, 282);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "수신자를 선택 하세요.";
            // 
            // useCall
            // 
            this.useCall.AutoSize = true;
            this.useCall.Enabled = false;
            this.useCall.Location = new System.Drawing.Point(482, 306);
            this.useCall.Name = "useCall";
            this.useCall.Size = new System.Drawing.Size(79, 12);
            this.useCall.TabIndex = 90;
            this.useCall.Text = "차감예정: 0건";
            this.useCall.Visible = false;
            // 
            // haveCall
            // 
            this.haveCall.AutoSize = true;
            this.haveCall.Location = new System.Drawing.Point(292, 659);
            this.haveCall.Name = "haveCall";
            this.haveCall.Size = new System.Drawing.Size(83, 12);
            this.haveCall.TabIndex = 13;
            this.haveCall.Text = "잔여 건수: 0건";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(482, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(253, 12);
            this.label7.TabIndex = 90;
            this.label7.Text = "※ 줄바꿈을 기준으로 여러건 등록가능합니다.";
            this.label7.Visible = false;
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.panel6);
            this.FormPanel.Controls.Add(this.label11);
            this.FormPanel.Controls.Add(this.label10);
            this.FormPanel.Controls.Add(this.panel5);
            this.FormPanel.Controls.Add(this.panel4);
            this.FormPanel.Controls.Add(this.panel3);
            this.FormPanel.Controls.Add(this.panel2);
            this.FormPanel.Controls.Add(this.AlterPhoneNumberEditButton);
            this.FormPanel.Controls.Add(this.Complete);
            this.FormPanel.Controls.Add(this.AltPhoneComboBox);
            this.FormPanel.Controls.Add(this.linkLabel1);
            this.FormPanel.Controls.Add(this.label4);
            this.FormPanel.Controls.Add(this.SignInAtalkButton);
            this.FormPanel.Controls.Add(this.HtelText);
            this.FormPanel.Controls.Add(this.TalkTextBox);
            this.FormPanel.Controls.Add(this.SetttingPlusFriendButton);
            this.FormPanel.Controls.Add(this.SettingTemplateButton);
            this.FormPanel.Controls.Add(this.label6);
            this.FormPanel.Controls.Add(this.label9);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.altTel);
            this.FormPanel.Controls.Add(this.TemplateComboBox);
            this.FormPanel.Controls.Add(this.PlusFriendComboBox);
            this.FormPanel.Controls.Add(this.ContactsBt);
            this.FormPanel.Controls.Add(this.label7);
            this.FormPanel.Controls.Add(this.Htel);
            this.FormPanel.Controls.Add(this.Gtel);
            this.FormPanel.Controls.Add(this.haveCall);
            this.FormPanel.Controls.Add(this.useCall);
            this.FormPanel.Controls.Add(this.InqueryAtalkButton);
            this.FormPanel.Controls.Add(this.ChargeAtalkButton);
            this.FormPanel.Controls.Add(this.label5);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.label8);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(594, 723);
            this.FormPanel.TabIndex = 15;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ReplacedPrintRadioButton);
            this.panel6.Controls.Add(this.OriginalPrintRadioButton);
            this.panel6.Location = new System.Drawing.Point(292, 527);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(259, 25);
            this.panel6.TabIndex = 17;
            // 
            // ReplacedPrintRadioButton
            // 
            this.ReplacedPrintRadioButton.AutoSize = true;
            this.ReplacedPrintRadioButton.Checked = true;
            this.ReplacedPrintRadioButton.Location = new System.Drawing.Point(3, 3);
            this.ReplacedPrintRadioButton.Name = "ReplacedPrintRadioButton";
            this.ReplacedPrintRadioButton.Size = new System.Drawing.Size(115, 16);
            this.ReplacedPrintRadioButton.TabIndex = 15;
            this.ReplacedPrintRadioButton.TabStop = true;
            this.ReplacedPrintRadioButton.Text = "적용된 정보 출력";
            this.ReplacedPrintRadioButton.UseVisualStyleBackColor = true;
            // 
            // OriginalPrintRadioButton
            // 
            this.OriginalPrintRadioButton.AutoSize = true;
            this.OriginalPrintRadioButton.Location = new System.Drawing.Point(131, 3);
            this.OriginalPrintRadioButton.Name = "OriginalPrintRadioButton";
            this.OriginalPrintRadioButton.Size = new System.Drawing.Size(103, 16);
            this.OriginalPrintRadioButton.TabIndex = 16;
            this.OriginalPrintRadioButton.Text = "원본 정보 출력";
            this.OriginalPrintRadioButton.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(293, 426);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(142, 12);
            this.label10.TabIndex = 94;
            this.label10.Text = "묶음 주문 시 출력 방식";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.EntirePrintRadioButton);
            this.panel5.Controls.Add(this.RepresentPrintRadioButton);
            this.panel5.Location = new System.Drawing.Point(292, 450);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(259, 25);
            this.panel5.TabIndex = 14;
            // 
            // EntirePrintRadioButton
            // 
            this.EntirePrintRadioButton.AutoSize = true;
            this.EntirePrintRadioButton.Checked = true;
            this.EntirePrintRadioButton.Location = new System.Drawing.Point(3, 3);
            this.EntirePrintRadioButton.Name = "EntirePrintRadioButton";
            this.EntirePrintRadioButton.Size = new System.Drawing.Size(103, 16);
            this.EntirePrintRadioButton.TabIndex = 15;
            this.EntirePrintRadioButton.TabStop = true;
            this.EntirePrintRadioButton.Text = "전체 정보 출력";
            this.EntirePrintRadioButton.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Otel);
            this.panel4.Location = new System.Drawing.Point(292, 305);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 23);
            this.panel4.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.DisuseAltSMSRadioButton);
            this.panel3.Controls.Add(this.UseAltSMSRadioButton);
            this.panel3.Location = new System.Drawing.Point(292, 380);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(234, 20);
            this.panel3.TabIndex = 11;
            // 
            // DisuseAltSMSRadioButton
            // 
            this.DisuseAltSMSRadioButton.AutoSize = true;
            this.DisuseAltSMSRadioButton.Checked = true;
            this.DisuseAltSMSRadioButton.Location = new System.Drawing.Point(100, 3);
            this.DisuseAltSMSRadioButton.Name = "DisuseAltSMSRadioButton";
            this.DisuseAltSMSRadioButton.Size = new System.Drawing.Size(123, 16);
            this.DisuseAltSMSRadioButton.TabIndex = 13;
            this.DisuseAltSMSRadioButton.TabStop = true;
            this.DisuseAltSMSRadioButton.Text = "사용하지 않습니다";
            this.DisuseAltSMSRadioButton.UseVisualStyleBackColor = true;
            // 
            // UseAltSMSRadioButton
            // 
            this.UseAltSMSRadioButton.AutoSize = true;
            this.UseAltSMSRadioButton.Location = new System.Drawing.Point(2, 3);
            this.UseAltSMSRadioButton.Name = "UseAltSMSRadioButton";
            this.UseAltSMSRadioButton.Size = new System.Drawing.Size(47, 16);
            this.UseAltSMSRadioButton.TabIndex = 12;
            this.UseAltSMSRadioButton.Tag = "1";
            this.UseAltSMSRadioButton.Text = "사용";
            this.UseAltSMSRadioButton.UseVisualStyleBackColor = true;
            this.UseAltSMSRadioButton.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.RDSel1);
            this.panel2.Controls.Add(this.RDSel2);
            this.panel2.Location = new System.Drawing.Point(292, 216);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(148, 47);
            this.panel2.TabIndex = 6;
            // 
            // AlterPhoneNumberEditButton
            // 
            this.AlterPhoneNumberEditButton.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.AlterPhoneNumberEditButton.Location = new System.Drawing.Point(484, 585);
            this.AlterPhoneNumberEditButton.Name = "AlterPhoneNumberEditButton";
            this.AlterPhoneNumberEditButton.Size = new System.Drawing.Size(100, 27);
            this.AlterPhoneNumberEditButton.TabIndex = 19;
            this.AlterPhoneNumberEditButton.Text = "정보수정";
            this.AlterPhoneNumberEditButton.UseVisualStyleBackColor = true;
            this.AlterPhoneNumberEditButton.Click += new System.EventHandler(this.AlterPhoneNumberEditButton_Click);
            // 
            // AltPhoneComboBox
            // 
            this.AltPhoneComboBox.FormattingEnabled = true;
            this.AltPhoneComboBox.Location = new System.Drawing.Point(291, 589);
            this.AltPhoneComboBox.Name = "AltPhoneComboBox";
            this.AltPhoneComboBox.Size = new System.Drawing.Size(184, 20);
            this.AltPhoneComboBox.TabIndex = 18;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(457, 502);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(9, 12);
            this.linkLabel1.TabIndex = 17;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = " ";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(290, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(243, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "알림톡 발송 실패 시 대체 문자 발송여부";
            // 
            // SignInAtalkButton
            // 
            this.SignInAtalkButton.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SignInAtalkButton.Location = new System.Drawing.Point(485, 56);
            this.SignInAtalkButton.Name = "SignInAtalkButton";
            this.SignInAtalkButton.Size = new System.Drawing.Size(100, 27);
            this.SignInAtalkButton.TabIndex = 4;
            this.SignInAtalkButton.Text = "알림톡 신청";
            this.SignInAtalkButton.UseVisualStyleBackColor = true;
            this.SignInAtalkButton.Click += new System.EventHandler(this.SignInAtalkButton_Click);
            // 
            // HtelText
            // 
            this.HtelText.Enabled = false;
            this.HtelText.Location = new System.Drawing.Point(484, 279);
            this.HtelText.Multiline = true;
            this.HtelText.Name = "HtelText";
            this.HtelText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HtelText.Size = new System.Drawing.Size(107, 24);
            this.HtelText.TabIndex = 90;
            this.HtelText.Visible = false;
            // 
            // TalkTextBox
            // 
            this.TalkTextBox.Enabled = false;
            this.TalkTextBox.Location = new System.Drawing.Point(24, 178);
            this.TalkTextBox.Multiline = true;
            this.TalkTextBox.Name = "TalkTextBox";
            this.TalkTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TalkTextBox.Size = new System.Drawing.Size(251, 460);
            this.TalkTextBox.TabIndex = 39;
            this.TalkTextBox.TabStop = false;
            // 
            // SetttingPlusFriendButton
            // 
            this.SetttingPlusFriendButton.Font = new System.Drawing.Font("돋움", 8F);
            this.SetttingPlusFriendButton.Location = new System.Drawing.Point(378, 43);
            this.SetttingPlusFriendButton.Name = "SetttingPlusFriendButton";
            this.SetttingPlusFriendButton.Size = new System.Drawing.Size(100, 27);
            this.SetttingPlusFriendButton.TabIndex = 1;
            this.SetttingPlusFriendButton.Text = "플러스친구 관리";
            this.SetttingPlusFriendButton.UseVisualStyleBackColor = true;
            this.SetttingPlusFriendButton.Click += new System.EventHandler(this.SetttingPlusFriendButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(12, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "알림톡 플러스친구 선택";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(289, 564);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "발신 번호(대체 문자 전용)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "알림톡 템플릿 선택";
            // 
            // altTel
            // 
            this.altTel.Enabled = false;
            this.altTel.Location = new System.Drawing.Point(484, 258);
            this.altTel.Name = "altTel";
            this.altTel.Size = new System.Drawing.Size(203, 21);
            this.altTel.TabIndex = 90;
            this.altTel.Visible = false;
            // 
            // TemplateComboBox
            // 
            this.TemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemplateComboBox.FormattingEnabled = true;
            this.TemplateComboBox.Location = new System.Drawing.Point(165, 75);
            this.TemplateComboBox.Name = "TemplateComboBox";
            this.TemplateComboBox.Size = new System.Drawing.Size(207, 20);
            this.TemplateComboBox.TabIndex = 2;
            this.TemplateComboBox.SelectedIndexChanged += new System.EventHandler(this.TemplateComboBox_SelectedIndexChanged);
            // 
            // PlusFriendComboBox
            // 
            this.PlusFriendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PlusFriendComboBox.FormattingEnabled = true;
            this.PlusFriendComboBox.Location = new System.Drawing.Point(165, 47);
            this.PlusFriendComboBox.Name = "PlusFriendComboBox";
            this.PlusFriendComboBox.Size = new System.Drawing.Size(207, 20);
            this.PlusFriendComboBox.TabIndex = 0;
            this.PlusFriendComboBox.SelectedIndexChanged += new System.EventHandler(this.PlusFriendComboBox_SelectedIndexChanged);
            // 
            // TabOrderTalkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(749, 723);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderTalkForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "알림톡 발송";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderTalkForm_FormClosing);
            this.Shown += new System.EventHandler(this.TabOrderTalkForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
