/*
 * Chat panel that joins a per-member fanout exchange over AMQP and sends the user's chat lines and
 * control signals with sender details in message headers. It draws incoming messages into two
 * read-only rich text tabs. LoginMQ builds the connection, a send channel with one shared header
 * set (prop), and a receive queue named after clientId; a background thread consumes that queue
 * through MessageHandler. MessageHandler routes by the message Type: work-server updates go to
 * ChattingProcessForWork, login-duplication and admin signals to ProcAccountDuplication, reload
 * requests to AppData, and the rest to AppendText. Font and colour headers stored on prop ride on
 * every later message. The WhoIsThat/MakeList round trip fills AppData.CurrentUserMQList for head
 * counts and duplicate-login checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using System.Threading;
using EMPLicense;
using C1.Win.C1Win7Pack;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using EMPServer;
using CommonData;
using Newtonsoft.Json;
using Bugsnag;
using MoreLinq;
using EMP;
using RabbitMQ.Client.Exceptions;


namespace EMP.Common
{
    /// <summary>
    /// Each message this client publishes comes back to it, because its own queue is bound to the
    /// fanout exchange it publishes to. Handlers tell their own messages apart by comparing the
    /// ClientID header with clientId.
    /// </summary>
    public class ChattingControlMQ : UserControl
    {
        /// <summary>
        /// byme is true when the sender's UserId header equals this user's UserID, so a line typed
        /// by the same account on another PC also counts as byme. AppendText raises the event after
        /// drawing a line, except for the types it skips outside admin mode.
        /// </summary>
        public delegate void OnArrivedChatMsgHandler(MQType type, string text, bool byme);
        public event OnArrivedChatMsgHandler OnArrivedChat;

        /// <summary>
        /// Fanout exchange shared by every client of one member, built as Program.a.ss + "_" +
        /// MemberID. LoginMQ computes it again so it follows the current AppData.User.
        /// </summary>
        string exchangeName;
        /// <summary>
        /// Per-client identity "MemberID!^UserID!^GUID"; for example M1, u1 and g7 give
        /// "M1!^u1!^g7". It is also the receive queue's name and the ClientID header, and the
        /// duplicate-login flow relies on it differing between two sessions of one user.
        /// </summary>
        string clientId;

        RabbitMQ.Client.IConnection connection;
        /// <summary>
        /// Serializes the login body in LoginMQ so overlapping calls run one after another; later
        /// ones find the open connection and return.
        /// </summary>
        private readonly object loginLock = new object();

        /// <summary>
        /// Publishing and consuming use separate channels of the one connection; LogoutMQ closes
        /// both before closing the connection.
        /// </summary>
        RabbitMQ.Client.IModel channelSend;
        RabbitMQ.Client.IModel channelReceive;

        Thread receivingThread;

        /// <summary>
        /// Properties object reused for every publish. SendMessage overwrites Type and the link and
        /// recipient headers each time, while UserFont and UserFontColor keep whatever the Load
        /// handler or the font and colour buttons last stored. It is created only inside LoginMQ.
        /// </summary>
        RabbitMQ.Client.IBasicProperties prop;

        Font font;
        FontConverter cvt;

        ColorConverter cvt2;

        System.Drawing.Color color = System.Drawing.Color.Black;

        /// <summary>
        /// XP-style waiting window shown while the earlier session decides; the Approve branch
        /// closes it and Dispose releases it.
        /// </summary>
        private DuplicationLoginReadyXP DupReadyXP;
        /// <summary>
        /// Sender and time of the last drawn line; the ChattingGrpCS branch of AppendText uses them
        /// to decide whether to print a sender header before a chat line.
        /// </summary>
        private string LastReceivedID = "";
        private DateTime LastReceivedTime = DateTime.MinValue;

        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        public ChattingControlMQ()
        {
            // Names are computed here as well as in LoginMQ. Any failure in setup, including
            // reading AppData.User, is swallowed and leaves the control partly set up.
            try
            {
                InitializeComponent();

                cvt = new FontConverter();
                cvt2 = new ColorConverter();

                exchangeName = $"{Program.a.ss}_{AppData.User.MemberID}";
                clientId = string.Format("{0}!^{1}!^{2}", AppData.User.MemberID, AppData.User.UserID, AppData.User.GUID);

                font = new Font("돋움", 9, FontStyle.Regular);

                // In admin mode the input box and send button are disabled and the box shows a
                // notice. SendMessage also returns early for admins, so nothing is published
                // either way.
                if (Program.adminMode)
                {
                    textBox1.Enabled = false;
                    textBox1.Text = "관리자모드 접속중입니다. 채팅내용을 발송할 수 없습니다.";
                    button1.Enabled = false;
                }

                // The designer turns EnableAutoDragDrop on. Turning it off after
                // InitializeComponent means drops on the system log reach textBox1_DragDrop
                // instead of the RichTextBox's own drag-and-drop handling.
                richTextBox1.EnableAutoDragDrop = false;
                richTextBox1.AllowDrop = true;
                richTextBox1.DragDrop += textBox1_DragDrop;
                richTextBox1.DragEnter += textBox1_DragEnter;
                richTextBox1.DragOver += textBox1_DragEnter;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Designer components are disposed first, then the font, any XP waiting window and the
        /// broker connection. A failure skips the rest of that teardown block, but base.Dispose
        /// still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                cvt = null;
                cvt2 = null;
                font.Dispose();
                DupReadyXP?.Dispose();
                LogoutMQ();
            }
            catch
            {
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores the font and colour saved per member and user in the INI file, under the same
        /// keys the font and colour buttons write. It copies them into the outgoing headers so
        /// other clients draw this user's lines with them.
        /// </summary>
        private void ChattingControlMQ_Load(object sender, EventArgs e)
        {
            try
            {
                string savedValue = (string)EMPLicense.INI.ReadIni("CHAT_FONT" + AppData.User.MemberID + AppData.User.UserID, "");
                if (!string.IsNullOrEmpty(savedValue))
                {
                    // The string produced by FontConverter.ConvertToString is the format of both
                    // the INI entry and the UserFont header. MessageHandler converts the header
                    // back with the same converter.
                    font = (Font)cvt.ConvertFromString(savedValue);
                    prop.Headers["UserFont"] = Encoding.UTF8.GetBytes(cvt.ConvertToString(font));
                }

                savedValue = (string)EMPLicense.INI.ReadIni("CHAT_FONT_COLOR" + AppData.User.MemberID + AppData.User.UserID, "");
                if (!string.IsNullOrEmpty(savedValue))
                {
                    color = (System.Drawing.Color)cvt2.ConvertFromString(savedValue);
                    prop.Headers["UserFontColor"] = Encoding.UTF8.GetBytes(cvt2.ConvertToString(color));
                }

                textBox1.Font = font;
                textBox1.ForeColor = color;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a thread that, under loginLock, connects to the broker, declares the member
        /// exchange and this client's queue, starts consuming, and runs the duplicate-login
        /// handshake. It returns at once, so callers such as SendMessage cannot assume the
        /// connection exists yet.
        /// </summary>
        public void LoginMQ()
        {
            ThreadStart login = () =>
            {
                try
                {
                    // An open connection with no CloseReason counts as logged in, and the whole
                    // body is skipped. This keeps the LoginMQ call made by every SendMessage cheap
                    // once connected.
                    if (connection != null &&
                       connection.IsOpen &&
                       connection.CloseReason == null)
                    {
                        return;
                    }

                    // Without a MemberID there is no member exchange to join, so nothing is built.
                    if (string.IsNullOrEmpty(AppData.User.MemberID)) return;
                }
                catch
                {
                }

                try
                {
                    // Old channels and connection are torn down before a new one is built, so a
                    // reconnect after a drop does not keep the previous connection open.
                    LogoutMQ();
                }
                catch
                {
                }

                try
                {
                    var factory = new RabbitMQ.Client.ConnectionFactory()
                    {
                        HostName = Program.a.MQServerHost,
                        Port = Program.a.MQServerPort,
                        UserName = Program.a.MQServerUser,
                        Password = Program.a.MQServerPW,
                        VirtualHost = Program.a.MQServerVHost
                    };

                    // Recomputed because AppData.User can change between construction and login.
                    exchangeName = $"{Program.a.ss}_{AppData.User.MemberID}";
                    clientId = string.Format("{0}!^{1}!^{2}", AppData.User.MemberID, AppData.User.UserID, AppData.User.GUID);

                    // Client properties show up in the broker's connection list. MemberID gets an
                    // _ADMIN suffix in admin mode so admin sessions can be told apart there.
                    factory.ClientProperties.Add("FenralixVersion", $"{AppData.User.ProgramLabel} {AppData.Version}");
                    factory.ClientProperties.Add("MemberID", $"{AppData.User.MemberID}{(Program.adminMode ? "_ADMIN" : "")}");
                    factory.ClientProperties.Add("UserID", AppData.User.UserID);
                    factory.ClientProperties.Add("UserName", AppData.User.UserName);
                    factory.ClientProperties.Add("ClientID", clientId);
                    factory.ClientProperties.Add("AdminMode", Program.adminMode);

                    try
                    {
                        // A 10-second heartbeat lets the client library notice a dead link. A
                        // closed connection then fails the IsOpen/CloseReason check, so the next
                        // LoginMQ rebuilds it.
                        factory.RequestedHeartbeat = TimeSpan.FromSeconds(10);
                        connection = factory.CreateConnection();
                        // RabbitMQ.Client 6.x has no AutoClose (was set false here): a connection stays open until closed
                    }
                    catch (BrokerUnreachableException)
                    {
                    }

                    //전송 채널
                    channelSend = connection.CreateModel();

                    //전송 prop
                    prop = channelSend.CreateBasicProperties();
                    // Every header key is created up front, some as null, so MessageHandler finds
                    // each key present on messages built by SendMessage.
                    prop.Headers = new Dictionary<string, object>();
                    prop.Headers["MemberId"] = Encoding.UTF8.GetBytes(AppData.User.MemberID);
                    prop.Headers["UserId"] = Encoding.UTF8.GetBytes(AppData.User.UserID);
                    prop.Headers["UserName"] = Encoding.UTF8.GetBytes(AppData.User.UserName);
                    prop.Headers["ClientID"] = Encoding.UTF8.GetBytes(clientId);
                    prop.Headers["UserFont"] = null;
                    prop.Headers["UserFontColor"] = null;
                    prop.Headers["UserLinkTitle"] = null;
                    prop.Headers["UserLinkContent"] = null;
                    prop.Headers["ToUsers"] = null;
                    prop.Headers["UserSiteCodes"] = null;

                    // Non-durable, auto-delete fanout exchange: every queue bound to it gets a
                    // copy of each message, and the broker drops the exchange once its last
                    // binding is gone.
                    channelSend.ExchangeDeclare(exchangeName, "fanout", false, true, null);

                    //수신 채널
                    channelReceive = connection.CreateModel();

                    //수신 큐
                    channelReceive.QueueDeclare(clientId, false, false, true, null);
                    //수신 큐 바인딩(전체 공용)
                    channelReceive.QueueBind(clientId, exchangeName, "");
                    //수신 큐 바인딩(다른 사용자 접속상황 감지용)
                    channelReceive.QueueBind(clientId, "amq.fanout", "");

                    // The queue now receives from its member exchange and the broker-wide
                    // amq.fanout exchange. This call adds the work-server exchange about a second
                    // later, on its own thread, so WS_* messages also reach MessageHandler.
                    SubscribeEmpWorkServerNotify(true);

                    //수신 시작
                    receivingThread = new Thread(new ThreadStart(() =>
                    {
                        try
                        {
                            // Consuming runs on its own named thread; MessageHandler touches
                            // controls only through InvokeAsync.
                            channelReceive.StartConsume(clientId, MessageHandler);
                        }
                        catch
                        {
                        }
                    }));

                    receivingThread.Name = "ReceivingThread";
                    receivingThread.Start();

                    // Admin and server sessions skip the duplicate check and the greeting.
                    // Otherwise, when multi-login is off, two WhoIsThat polls 500 ms apart must
                    // both find this UserID more than once before the DuplicationLoginConfirm
                    // handshake starts; one positive poll alone counts as no duplicate.
                    // doNormalLogin ends up true only in the duplicate case, and then the Greeting
                    // is skipped.
                    if (!Program.adminMode && !Program.serverMode)
                    {
                        bool doNormalLogin = false;
                        if (!AppData.User.ProgramMultiLogin)
                        {
                            if (CheckDuplicationLogin())
                            {
                                Thread.Sleep(500);
                                if (CheckDuplicationLogin())
                                {
                                    doNormalLogin = true;
                                    // ProcAccountDuplication on the earlier session shows the
                                    // confirm dialog for this message, while this client's own
                                    // echo opens its waiting dialog. Note that SendMessage calls
                                    // LoginMQ again; that call's thread waits on loginLock and
                                    // then returns early.
                                    SendMessage(MQType.DuplicationLoginConfirm, $"{AppData.User.UserID} ID는 기존에 로그인한 사용자가 있습니다.{Environment.NewLine}ID 중복 로그인으로 먼저 접속하신 사용자에게 묻고 있습니다.");
                                }
                            }
                        }

                        if (!doNormalLogin)
                        {
                            // The link title and URL pair puts a clickable user-list link under
                            // the greeting line; clicking it goes through AppData.DoLinkAction.
                            SendMessage(MQType.Greeting, $"{AppData.User.UserName}({AppData.User.UserID})님이 로그인 하셨습니다.", "현재 접속자 보기", "emp://showuserlist/all", null);
                            //접속자 목록 업데이트
                            GetCurrentUserList(false);
                        }
                    }
                }
                catch (Exception EX)
                {
                    // Login errors reach the log only for admins. For everyone else a failed login
                    // is silent, and the next SendMessage starts another attempt through LoginMQ.
                    if (Program.adminMode)
                        AppendText(MQType.ServerError, "", EX.Message);
                }
            };

            // 한 번에 하나씩: 겹쳐 불린 로그인은 앞의 것이 만든 연결을 쓰고, 연결을 하나 더 만들어 남기지 않는다
            Thread thr = new Thread(new ThreadStart(() => { lock (loginLock) login(); }));
            // Program.DefState sets the apartment state of every worker thread this control
            // starts.
            thr.SetApartmentState(Program.DefState);
            thr.Start();
        }

        /// <summary>
        /// Unbinds the queue from the member exchange, amq.fanout and the current work-server
        /// exchange, then closes the receive channel, the send channel and the connection, each
        /// group in its own try. The fields keep their references; LoginMQ decides whether to
        /// reconnect from connection.IsOpen and CloseReason.
        /// </summary>
        public void LogoutMQ()
        {
            try
            {
                if (channelReceive != null)
                {
                    channelReceive.QueueUnbind(clientId, exchangeName, "", null);
                    channelReceive.QueueUnbind(clientId, "amq.fanout", "", null);
                    if (!string.IsNullOrEmpty(Program.WS_GUID))
                        channelReceive.QueueUnbind(clientId, Program.WS_GUID, "", null);
                    channelReceive.Close();
                }
            }
            catch
            {
            }

            try
            {
                if (channelSend != null)
                {
                    channelSend.Close();
                }
            }
            catch
            {
            }

            try
            {
                if (connection != null && connection.IsOpen)
                {
                    connection.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a one-second wait, binds this client's queue to the work-server exchange named by
        /// AppData.EMPServer. It does so when force is set, when no name is stored yet, or when the
        /// stored Program.WS_GUID differs from the current name. Binding happens only while the
        /// receive channel is open; otherwise nothing changes.
        /// </summary>
        public void SubscribeEmpWorkServerNotify(bool force)
        {
            Thread thr = new Thread(new ThreadStart(() =>
            {
                try
                {
                    Thread.Sleep(1000);

                    // Program.WS_GUID is shared program-wide, and LogoutMQ later unbinds whatever
                    // name it holds, so it is set together with the new binding.
                    if (force || string.IsNullOrEmpty(Program.WS_GUID) || Program.WS_GUID != AppData.EMPServer.GetMQServerExchangeName())
                    {
                        if (channelReceive != null && channelReceive.IsOpen)
                        {
                            Program.WS_GUID = AppData.EMPServer.GetMQServerExchangeName();
                            if (!string.IsNullOrEmpty(Program.WS_GUID))
                            {
                                channelReceive.QueueBind(clientId, Program.WS_GUID, "");
                            }
                        }
                    }
                }
                catch
                {
                }
            }));

            thr.SetApartmentState(Program.DefState);
            thr.Start();
        }

        /// <summary>
        /// Only a bare Enter sends: KeyData carries modifier bits, so Shift+Enter and similar keys
        /// do not match Keys.Return. An exception escaping the send shows a failure line in the
        /// log.
        /// </summary>
        private void toolStripTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyData.Equals(Keys.Return)) && (!e.Shift && !e.Alt && !e.Control))
                {
                    SendDoIt();
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                AppendText(MQType.ServerError, "", "메세지 전송에 실패하였습니다.");
            }
        }

        /// <summary>
        /// Shared by the Enter key and the send button: switches to the second tab (the chat view,
        /// richTextBox2) and parses the input. Exceptions from parsing end here silently; for
        /// example, a bare "/o" with no number fails on words[0] and leaves the typed text in the
        /// box.
        /// </summary>
        private void SendDoIt()
        {
            try
            {
                if (!string.IsNullOrEmpty(textBox1.Text))
                {
                    c1DockingTab1.SelectedIndex = 1;
                    ParseCommandAndSendMessage(textBox1.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 중복 로그인 여부 체크
        /// </summary>
        /// <returns>true:중복, false:단일</returns>
        public bool CheckDuplicationLogin()
        {
            // Polls all clients with WhoIsThat and waits 1.5 s for MakeList replies, which
            // MessageHandler adds to AppData.CurrentUserMQList only while IsCheckingWhoIsThat is
            // set. Each reply is "UserName(UserID)", so two sessions of u1 give two entries
            // containing "(u1)", and 2 > 1 reports a duplicate. The flag is cleared in finally,
            // and any exception reports no duplicate.
            try
            {
                AppData.IsCheckingWhoIsThat = true;
                AppData.SendMessage(MQType.WhoIsThat, AppData.User.UserID, null, null, null);
                Thread.Sleep(1500);

                return AppData.CurrentUserMQList.Count(o => o.Contains($"({AppData.User.UserID})")) > 1;
            }
            catch
            {
            }
            finally
            {
                AppData.IsCheckingWhoIsThat = false;
            }

            return false;
        }

        /// <summary>
        /// Public entry point for user-list polls; greeting lines and the user-count button both
        /// come through here.
        /// </summary>
        public void GetCurrentUserList(bool showList)
        {
            GetCurrentUserListFromWeb(showList);
        }

        private void GetCurrentUserListFromWeb(bool showList)
        {
            // A request made while another poll is still collecting is dropped, including one that
            // asked to print the list, so replies are not gathered by two polls at once.
            if (AppData.IsCheckingWhoIsThat) return;

            Thread thr = new Thread(new ThreadStart(() =>
            {
                try
                {
                    AppData.IsCheckingWhoIsThat = true;
                    AppData.SendMessage(MQType.WhoIsThat, AppData.User.UserID, null, null, null);
                    Thread.Sleep(1500);

                    // Sets the toolbar button text to the number of collected replies followed by
                    // the unit suffix; for example, three replies show 3.
                    BTUserList.Text = string.Format("{0:N0}명", AppData.CurrentUserMQList.Count.ToString());

                    if (showList)
                    {
                        // Prints the collected names as a framed block with DialogOnNotice, whose
                        // target box AppendText chooses itself.
                        string msg = $"-----------------------------------{Environment.NewLine}{AppData.User.MemberName}의 현재 접속자 (총: {AppData.CurrentUserMQList.Count.ToString()}명){Environment.NewLine}-----------------------------------{Environment.NewLine}{string.Join(Environment.NewLine, AppData.CurrentUserMQList.ToArray())}{Environment.NewLine}-----------------------------------";

                        AppendText(MQType.DialogOnNotice, "", msg);
                    }
                }
                catch
                {
                }
                finally
                {
                    AppData.IsCheckingWhoIsThat = false;
                }
            }));

            thr.SetApartmentState(Program.DefState);
            thr.Start();
        }

        /// <summary>
        /// 단순 메세지를 서버로 전송하는 도구입니다.
        /// </summary>
        public void SendMessage(MQType type, string message)
        {
            // Plain message with no link and no recipient list, so every client on the member
            // exchange shows it.
            SendMessage(type, message, null, null, null);
        }

        /// <summary>
        /// 단순 메세지를 서버로 전송하는 도구입니다.
        /// </summary>
        public void SendMessage(MQType type, string message, string LinkTitle, string LinkContent, string[] ToUsers)
        {
            // Publishes one message to the member exchange with Type set to the enum name;
            // receivers map it back with getEnum. It returns without sending in admin mode and for
            // the excluded user level. LoginMQ only starts a background attempt, so while not yet
            // connected channelSend can still be null and the message is not sent.
            try
            {
                if (Program.adminMode) return;

                // 거래처 유저는 채팅 서버를 연결하지 않는다
                if (AppData.User.AMPUserLevel == "거래처")
                    return;

                LoginMQ();
                if (channelSend != null)
                {
                    byte[] msgBuffer = Encoding.UTF8.GetBytes(message);

                    prop.Type = type.ToString();
                    // richTextBox1_LinkClicked takes the piece after the first '#' of a clicked
                    // link, so a '#' kept in the title could change which piece it takes; here
                    // each '#' becomes '@'.
                    if (!string.IsNullOrEmpty(LinkTitle) && LinkTitle.Contains("#")) LinkTitle = LinkTitle.Replace("#", "@");
                    // Absent link data is sent as empty strings. AppendText draws a link only when
                    // both title and URL are non-empty.
                    prop.Headers["UserLinkTitle"] = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(LinkTitle) ? "" : LinkTitle);
                    prop.Headers["UserLinkContent"] = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(LinkContent) ? "" : LinkContent);
                    // Recipients travel as one '^'-joined string; for example, {"u1","u2"} gives
                    // "u1^u2". A null list becomes "", which the receiver splits into one empty
                    // entry, and the ToUsers filters treat that as everyone.
                    prop.Headers["ToUsers"] = Encoding.UTF8.GetBytes(ToUsers == null ? "" : string.Join("^", ToUsers));

                    // The routing key is empty because a fanout exchange ignores it.
                    channelSend.BasicPublish(exchangeName, "", prop, msgBuffer);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dispatches one delivery by its Type property. Work-server types go to
        /// ChattingProcessForWork and Report_* types are ignored. For all other types the sender
        /// and option headers are decoded before a second switch picks the action. Any exception,
        /// such as a malformed header value, drops the message silently.
        /// </summary>
        public void MessageHandler(RabbitMQ.Client.IModel channel, RabbitMQ.Client.DefaultBasicConsumer consumer, RabbitMQ.Client.Events.BasicDeliverEventArgs ev)
        {
            try
            {
                MQType type = (MQType)CommonData.AppUtils.getEnum(typeof(MQType), ev.BasicProperties.Type);

                switch (type)
                {
                    //업무재지 변경 씌그널 받음
                    case MQType.WS_StatusChanged:
                        ChattingProcessForWork.WS_StateChanged(ev);
                        break;
                    //업무재지 완료 상태 변경에 따른 메세지
                    case MQType.WS_StateMsgChanged:
                        ChattingProcessForWork.WS_StateMsgChanged(ev);
                        break;
                    //업무재지 투입시간 변경에 따른 메세지
                    case MQType.WS_WorkTimeChanged:
                        ChattingProcessForWork.WS_WorkTimeChanged(ev);
                        break;
                    //업무재지 시작시간 변경에 따른 메세지
                    case MQType.WS_StartTimeChanged:
                        ChattingProcessForWork.WS_StartTimeChanged(ev);
                        break;
                    //업무재지 종료시간 변경에 따른 메세지
                    case MQType.WS_EndTimeChanged:
                        ChattingProcessForWork.WS_EndTimeChanged(ev);
                        break;
                    //업무재지 진행율 변경에 따른 메세지
                    case MQType.WS_PercentChanged:
                        ChattingProcessForWork.WS_PercentChanged(ev);
                        break;
                    //업무내용 추가에 따른 메세지
                    case MQType.WS_NewWorkAdded:
                        ChattingProcessForWork.WS_NewWorkAdded(ev);
                        break;
                    //업무내용 일괄 추가에 따른 메세지
                    case MQType.WS_NewWorkAddedMulti:
                        ChattingProcessForWork.WS_NewWorkAddedMulti(ev);
                        break;
                    //업무파트 일괄 수정에 따른 메세지
                    case MQType.WS_PartStateChanged:
                        ChattingProcessForWork.WS_PartStateChanged(ev);
                        break;
                    case MQType.WS_ProgressChanged:
                        ChattingProcessForWork.WS_ProgressChanged(ev);
                        break;
                    //관리자 메세지는 일반유저 딴엔 무시(모니터링중)
                    case MQType.Report_Progress:
                    case MQType.Report_Complete:
                        break;
                    default:

                        // Defaults for a message with no headers: the sender shows as SYSTEM with
                        // the default name, black text and this control's own font.
                        string clientid = null;
                        string senderMemberId = "SYSTEM";
                        string senderNameKo = "시스템";
                        Color usercolor = Color.Black;
                        Font userfont = font;
                        string paramLinkTitle = null;
                        string paramLinkUrl = null;
                        string[] paramToUsers = null;
                        string[] paramUserSiteCodes = null;
                        string[] paramUserEmpHosts = null;

                        if (ev.BasicProperties.Headers != null)
                        {
                            // Headers arrive as byte arrays and are UTF-8 decoded. Font and colour
                            // strings go back through the same converters that produced them.
                            clientid = ev.BasicProperties.Headers["ClientID"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["ClientID"]) : "";
                            senderMemberId = ev.BasicProperties.Headers["UserId"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserId"]) : "SYSTEM";
                            senderNameKo = ev.BasicProperties.Headers["UserName"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserName"]) : "시스템";
                            usercolor = ev.BasicProperties.Headers["UserFontColor"] != null ? (Color)cvt2.ConvertFromString(Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserFontColor"])) : Color.Black;
                            userfont = ev.BasicProperties.Headers["UserFont"] != null ? (Font)cvt.ConvertFromString(Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserFont"])) : font;

                            paramLinkTitle = ev.BasicProperties.Headers["UserLinkTitle"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserLinkTitle"]) : null;
                            paramLinkUrl = ev.BasicProperties.Headers["UserLinkContent"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserLinkContent"]) : null;
                            // ToUsers is split on '^' to undo SendMessage's join. Site codes and
                            // hosts are comma lists with empty pieces removed, so "A,,B" gives {A,
                            // B}.
                            paramToUsers = ev.BasicProperties.Headers["ToUsers"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["ToUsers"]).Split('^') : null;
                            paramUserSiteCodes = ev.BasicProperties.Headers["UserSiteCodes"] != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserSiteCodes"]).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries) : null;
                            // UserEmpHosts is read with TryGetValue because this control's own
                            // prop never sets that key, so it can be absent; the other keys are
                            // read with the indexer.
                            paramUserEmpHosts = ev.BasicProperties.Headers.TryGetValue("UserEmpHosts", out object empHosts) && empHosts != null ? Encoding.UTF8.GetString((byte[])ev.BasicProperties.Headers["UserEmpHosts"]).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries) : null;
                        }

                        switch (type)
                        {
                            // Login-duplication handshake messages and admin broadcasts share one
                            // handler, which also applies the recipient, site and host filters.
                            case MQType.DuplicationLoginConfirm:
                            case MQType.DuplicationLoginApprove:
                            case MQType.DuplicationLoginDenine:
                            case MQType.DuplicationLoginForceRemoveAndAlert:
                            case MQType.AdminNotice:
                            case MQType.ForceQuitAndRestartUpdate:
                                //중복 로그인 방지
                                ProcAccountDuplication(type, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, paramToUsers, paramUserSiteCodes, paramUserEmpHosts);

                                break;

                            //라이브 설정을 업데이트 요청 받음
                            case MQType.DoDownloadNowDMall:
                                // This client's own request, echoed back, is ignored; the return
                                // leaves MessageHandler entirely.
                                if (clientid == clientId) return;

                                // The mall list reloads on a separate thread, and the info line is
                                // drawn without waiting for the reload to finish.
                                System.Threading.Thread thrTxt = new Thread(new ThreadStart(() =>
                                {
                                    try
                                    {
                                        AppData.GetAllMallsFromAPI();
                                    }
                                    catch
                                    {
                                    }
                                }));
                                thrTxt.SetApartmentState(Program.DefState);
                                thrTxt.Start();

                                AppendText(MQType.ServerInfo, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, senderMemberId == AppData.User.UserID, usercolor, userfont, paramLinkTitle, paramLinkUrl, null);

                                break;

                            //상품 카테고리 변경
                            case MQType.DoChangeProdCategory:
                                if (clientid == clientId) return;

                                AppData.User.FireProdCateChanged();

                                AppendText(MQType.ServerInfo, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, senderMemberId == AppData.User.UserID, usercolor, userfont, paramLinkTitle, paramLinkUrl, null);

                                break;

                            //주문 카테고리 변경
                            case MQType.DoChangeOrderCategory:
                                if (clientid == clientId) return;

                                AppData.User.FireOrderCateChanged();

                                AppendText(MQType.ServerInfo, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, senderMemberId == AppData.User.UserID, usercolor, userfont, paramLinkTitle, paramLinkUrl, null);

                                break;

                            //설정 데이터 변경
                            case MQType.DoSetMallCategoryOA:
                            case MQType.DoSetMallCategoryPA:
                            case MQType.DoSetMallCategoryCA:
                            case MQType.DoSetMallCategoryStoreClassify:
                            case MQType.DoSetMallCategorySendPA:

                                // Each settings type reloads only its own config set, through a
                                // BeatMysql connection opened for this message and disposed right
                                // after. Failures skip both the reload and the info line.
                                try
                                {
                                    if (clientid == clientId) return;

                                    using (BeatMysql g = new BeatMysql(AppData.User.UserConn, null))
                                    {
                                        switch (type)
                                        {
                                            case MQType.DoSetMallCategoryOA:
                                                AppData.GetOASConfigDataSet(g);
                                                break;
                                            case MQType.DoSetMallCategoryPA:
                                                AppData.GetPASConfigDataSet(g);
                                                break;
                                            case MQType.DoSetMallCategoryCA:
                                                AppData.GetCASConfigDataSet(g);
                                                break;
                                            case MQType.DoSetMallCategoryStoreClassify:
                                                AppData.GetHASConfigDataSet(g);
                                                break;
                                            case MQType.DoSetMallCategorySendPA:
                                                AppData.GetSenPASConfigDataSet(g);
                                                break;
                                        }
                                    }

                                    AppendText(MQType.ServerInfo, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, senderMemberId == AppData.User.UserID, usercolor, userfont, paramLinkTitle, paramLinkUrl, null);
                                }
                                catch
                                {
                                }

                                break;

                            //핑퐁처리
                            case MQType.WhoIsThat:
                                //관리자 호출시 MakeList 메세지 발생되면 안됨.
                                if (!Program.adminMode)
                                {
                                    // Answers a poll with "UserName(UserID)", addressed only to
                                    // the poller through ToUsers. The poller also receives its own
                                    // WhoIsThat and answers it, so a user logged in once appears
                                    // once in the poller's list.
                                    AppData.SendMessage(MQType.MakeList, string.Format("{0}({1})", AppData.User.UserName, AppData.User.UserID), null, null, new string[] { senderMemberId });
                                }

                                break;

                            case MQType.MakeList:
                                // Replies are kept only while a poll is collecting and only when
                                // addressed to this user id. Every session of that id keeps them,
                                // so each of them sees the full list.
                                if (AppData.IsCheckingWhoIsThat && paramToUsers != null && paramToUsers.Contains(AppData.User.UserID))
                                {
                                    AppData.CurrentUserMQList.Add(Encoding.UTF8.GetString(ev.Body.ToArray()));
                                }

                                break;

                            //작업 전 주의사항
                            case MQType.WorkNotice:
                                // Refreshes the notices, then keeps the master malls whose code is
                                // in UserSiteCodes, one per code. When at least one matches, the
                                // user gets a confirm box, the notice form for the first matching
                                // site, and an INI record of the notice start date for each listed
                                // site.
                                try
                                {
                                    AppData.GetNoticeBeforeWorkingAsync("");

                                    List<string> sites = new List<string>();
                                    List<string> sitenames = new List<string>();

                                    foreach (DMall mm in AppData.User.MasterMalls)
                                    {
                                        if (paramUserSiteCodes.ToList().Contains(mm.Code) && !sites.Contains(mm.Code))
                                        {
                                            sites.Add(mm.Code);
                                            sitenames.Add(AppData.GetSiteName(mm.Code));
                                        }
                                    }

                                    if (sites.Count() > 0)
                                    {
                                        AppData.DoConfirmOnlyOK($"<b>'{string.Join(", ", sitenames.ToArray()).Trim()}'</b> 사이트의 <font color=red>작업 전 주의사항 내용</font>이 업데이트 되었습니다. <br><br>해당 사이트 작업 전 필수 로 확인하시기 바랍니다.", "작업전 주의사항 안내", "WorkNotice20160825", true);

                                        bool Program_chk = true;

                                        // The form is built on the main form's thread. If a form
                                        // with the same Name is already open, no second window is
                                        // shown.
                                        Program.mf.InvokeAsync(c =>
                                        {
                                            BeforeWorkNoticeForm bf = new BeforeWorkNoticeForm(sites.First());

                                            foreach (var f1 in Application.OpenForms)
                                            {
                                                if(((Form)f1).Name == bf.Name)
                                                    Program_chk = false;
                                            }

                                            if (Program_chk)
                                            {
                                                bf.StartPosition = FormStartPosition.CenterScreen;
                                                bf.Owner = Program.mf;
                                                bf.Show();
                                            }
                                            else
                                            {
                                                bf.Activate();
                                            }
                                        });

                                        // "WNchk" holds '|'-joined entries
                                        // "MemberID-UserID-sdate-site". For each listed site, a
                                        // new entry replaces every stored entry whose last '-'
                                        // piece is that site. For example, stored
                                        // "M-u-d1-S1|M-u-d2-S2" with a new d3 for S1 becomes
                                        // "M-u-d2-S2|M-u-d3-S1". The site code must be the last
                                        // '-' piece for this match to work.
                                        if (AppData.User.NoticeBeforeWorking.Count > 0)
                                        {
                                            foreach (string sitecodes in paramUserSiteCodes.ToList())
                                            {
                                                string tmpwn1 = $"{AppData.User.MemberID}-{AppData.User.UserID}-{AppData.User.NoticeBeforeWorking[sitecodes]["sdate"]}-{sitecodes}";
                                                List<string> wnlist2 = new List<string>();
                                                List<string> tmppswn = EMPLicense.INI.ReadStringsIni("WNchk", "");

                                                if (!tmppswn.Contains(tmpwn1))
                                                {
                                                    foreach (string tm in tmppswn)
                                                    {
                                                        if (tm.Split('-').Last() != sitecodes)
                                                        {
                                                            wnlist2.Add(tm);
                                                        }
                                                    }
                                                    wnlist2.Add(tmpwn1);
                                                    EMPLicense.INI.WriteIni("WNchk", string.Join("|", wnlist2.ToArray()));
                                                }
                                                tmppswn = null;
                                                wnlist2 = null;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                break;

                            //채팅 및 처리사항 표시
                            default:
                                // All remaining types, including chat lines and notices, are
                                // drawn. paramToUsers is passed so AppendText can hide messages
                                // meant for other users.
                                AppendText(type, String.Format("{0}({1})", senderNameKo, senderMemberId), System.Text.Encoding.UTF8.GetString(ev.Body.ToArray()), clientid, senderMemberId == AppData.User.UserID, usercolor, userfont, paramLinkTitle, paramLinkUrl, paramToUsers);
                                break;
                        }
                        break;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Local line with no sender, black text and the current font, used for help text, errors
        /// and user lists.
        /// </summary>
        private void AppendText(MQType type, string from, string text)
        {
            AppendText(type, from, text, null, false, Color.Black, font, null, null, null);
        }

        /// <summary>
        /// Picks the target box, applies the recipient filter, then formats and appends through
        /// InvokeAsync and raises OnArrivedChat. Chat lines (ChattingGrpCS) go to richTextBox2 and
        /// every other type to richTextBox1.
        /// </summary>
        private void AppendText(MQType type, string from, string text, string FromClientID, bool byme, Color col, Font fon, string linkTitle, string linkUrl, string[] toUsers)
        {
            try
            {
                // 거래처 유저는 채팅 서버를 연결하지 않는다
                if (AppData.User.AMPUserLevel == "거래처")
                    return;

                RichTextBoxEx viewTextbox = (type == MQType.ChattingGrpCS ? richTextBox2 : richTextBox1);

                // Focus() both moves focus to the system box and reports whether it worked. When
                // the box cannot take focus, the notice goes to the chat box instead.
                if (type == MQType.DialogOnNotice)
                    viewTextbox = (this.richTextBox1.Focus() ? richTextBox1 : richTextBox2);

                if (viewTextbox == null || viewTextbox.IsDisposed) return;

                //받아보는 사용자ID 옵션 걸렸으면, 다른사용자는 무시
                if (toUsers != null)
                {
                    // A list with at least one non-blank entry limits the line to the users named
                    // in it. A list of only blanks, as an empty ToUsers header produces, shows the
                    // line to everyone. For example, {""} passes, while {"u2"} hides the line from
                    // u1.
                    if (toUsers.Any(o => !string.IsNullOrEmpty(o.Trim())) && !toUsers.Contains(AppData.User.UserID)) return;
                }

                this.InvokeAsync(c =>
                {
                    try
                    {
                        // The caret moves to the end so the Selection* settings below apply to the
                        // text appended next.
                        viewTextbox.SelectionStart = viewTextbox.Text.Length;

                        switch (type)
                        {
                            case MQType.ChattingGrpCS:
                                // A sender header is printed when the sender differs from the last
                                // drawn line or the gap's Seconds component exceeds 5; a 7-second
                                // gap gives Seconds 7 and prints one. An empty from prints no
                                // header.
                                TimeSpan mstc = (DateTime.Now - LastReceivedTime);
                                if (!string.IsNullOrEmpty(from))
                                {
                                    if (!LastReceivedID.Equals(from) || mstc.Seconds > 5)
                                    {
                                        viewTextbox.SelectionColor = Color.Gray;
                                        viewTextbox.SelectionFont = new Font("돋움", (float)9, FontStyle.Regular);

                                        viewTextbox.AppendText($"{from} 님의 말: {Environment.NewLine}");
                                        viewTextbox.SelectionStart = viewTextbox.Text.Length;
                                    }
                                }

                                LastReceivedTime = DateTime.Now;

                                // Every chat line starts with a grey bullet; the message then
                                // takes the sender's colour and font from the headers.
                                viewTextbox.SelectionColor = Color.Gray;
                                viewTextbox.SelectionFont = new Font("돋움", (float)9, FontStyle.Regular);

                                viewTextbox.AppendText("·");
                                viewTextbox.SelectionStart = viewTextbox.Text.Length;
                                viewTextbox.SelectionColor = col;
                                viewTextbox.SelectionFont = fon;
                                break;
                            case MQType.ServerInfo:
                                viewTextbox.SelectionColor = Color.Green;
                                viewTextbox.SelectionFont = new Font("돋움", 9, FontStyle.Regular);
                                break;
                            case MQType.Notice:
                                viewTextbox.SelectionColor = Color.Chocolate;
                                viewTextbox.SelectionFont = new Font("돋움", 10, FontStyle.Bold);
                                break;
                            case MQType.Greeting:
                            case MQType.DialogOnWarn:
                                viewTextbox.SelectionColor = Color.HotPink;
                                viewTextbox.SelectionFont = new Font("돋움", 9, FontStyle.Bold);
                                // A greeting or warning line also starts a fresh user-count poll.
                                GetCurrentUserList(false);
                                break;
                            case MQType.DialogOnNotice:
                                viewTextbox.SelectionColor = Color.HotPink;
                                viewTextbox.SelectionFont = new Font("돋움", 9, FontStyle.Bold);
                                break;
                            case MQType.DialogOnConfirmQuitNRestart:
                                viewTextbox.SelectionColor = Color.Red;
                                viewTextbox.SelectionFont = new Font("돋움", 9, FontStyle.Italic);
                                break;
                            default:
                                // Other types are drawn only for admins. For ordinary users the
                                // return skips both the text and OnArrivedChat.
                                if (!Program.adminMode) return;
                                viewTextbox.SelectionColor = Color.Green;
                                viewTextbox.SelectionFont = new Font("돋움", 9, FontStyle.Regular);
                                break;
                        }

                        // LastReceivedID is set for every drawn type. A system line between two
                        // chat lines from one sender therefore makes the next chat line print the
                        // sender header again.
                        LastReceivedID = from;
                        // A newline is added only when the text lacks one, so each message ends on
                        // its own line.
                        if (text.EndsWith(Environment.NewLine))
                            viewTextbox.AppendText(text);
                        else
                            viewTextbox.AppendText(text + Environment.NewLine);

                        // A link is drawn only when both title and URL are non-empty; clicking it
                        // goes through richTextBox1_LinkClicked.
                        if (!string.IsNullOrEmpty(linkTitle) && !string.IsNullOrEmpty(linkUrl))
                        {
                            viewTextbox.AppendText("  ");
                            viewTextbox.InsertLink(linkTitle, linkUrl);
                            viewTextbox.AppendText(Environment.NewLine);
                        }

                        // Scrolls the box so the newest line stays in view.
                        CommonData.AppUtils.SetScrollBottom(viewTextbox);

                        //이벤트 발생 시키기
                        OnArrivedChat(type, text, byme);
                    }
                    catch
                    {
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repaints both logs and scrolls each to the bottom through InvokeAsync, the same way
        /// AppendText reaches the controls.
        /// </summary>
        public void RefreshWindow()
        {
            this.InvokeAsync(c =>
            {
                richTextBox1.Refresh();
                richTextBox2.Refresh();
                CommonData.AppUtils.SetScrollBottom(richTextBox1);
                CommonData.AppUtils.SetScrollBottom(richTextBox2);
            });
        }

        private delegate void UpdateTextCallback(MQType type, string from, string text, string FromClientID, bool byme, Color col, Font fon, string linkTitle, string linkUrl, string[] toUsers);

        /// <summary>
        /// Handles the login-duplication handshake and admin broadcasts after three filters.
        /// ToUsers follows the same rule as AppendText. UserSiteCodes needs at least one code among
        /// the user's malls. UserEmpHosts needs the wildcard entry or this user's DB host. An empty
        /// site or host list does not filter. 'from' is "Name(UserID)", so from.Contains("(u1)")
        /// matches messages from any session of u1.
        /// </summary>
        private void ProcAccountDuplication(MQType type, string from, string text, string FromClientID, string[] toUsers, string[] userSiteCodes, string[] userEmpHosts)
        {
            try
            {
                if (toUsers != null)
                {
                    if (toUsers.Any(o => !string.IsNullOrEmpty(o.Trim())) && !toUsers.Contains(AppData.User.UserID)) return;
                }

                if (userSiteCodes != null && userSiteCodes.Length > 0 && AppData.User.Malls.Select(o => o.Code).ToArray().Intersect(userSiteCodes).Count() == 0) return;
                if (userEmpHosts != null && userEmpHosts.Length > 0 && !userEmpHosts.Contains("전체") && !userEmpHosts.Contains(AppData.User.DBServerHostName)) return;

                switch (type)
                {
                    //로그인 한 사람에게는 TaskDialog 창이 뜸
                    case MQType.DuplicationLoginConfirm:
                        // Two sessions share one user id: A logged in earlier and B is new. B's
                        // Confirm reaches A from another client, and A asks its user whether to
                        // give way, answering Approve or Denine. B receives its own echo and falls
                        // to the else branch, which shows the waiting dialog.
                        if (from.Contains($"({AppData.User.UserID})") && FromClientID != clientId)
                        {
                            bool DoExit = false;
                            if (AppData.isXP())
                            {
                                using (DuplicationLoginConfirmXP DupConfirmXP = new DuplicationLoginConfirmXP())
                                {
                                    // On XP systems a modal form stands in for the task dialog;
                                    // answering No means this earlier session agrees to exit.
                                    DoExit = DupConfirmXP.ShowDialog() == DialogResult.No;
                                }
                            }
                            else
                            {
                                var taskDialog = Program.mf.TaskDialogDupLoginConfirm;
                                taskDialog.MainInstruction = $"{AppData.User.UserID} ID로 다른 PC에서 로그인 되었습니다.";
                                taskDialog.EnableCheckBox = false;
                                taskDialog.Show();
                                // The name of the clicked custom button decides: ExitMe means give
                                // way to the new login.
                                DoExit = taskDialog.ClickedCustomButton.Name.Equals("ExitMe");
                            }

                            if (DoExit)
                            {
                                // Both answers go to this user id only, so only sessions of this
                                // user act on them.
                                SendMessage(MQType.DuplicationLoginApprove, "-", null, null, new string[] { AppData.User.UserID });
                            }
                            else
                            {
                                SendMessage(MQType.DuplicationLoginDenine, "-", null, null, new string[] { AppData.User.UserID });
                            }
                        }
                        else if (from.Contains($"({AppData.User.UserID})") && FromClientID == clientId)
                        {
                            //대기창은 시간이 아주 오래걸려서 스레드에서 분리함
                            if (AppData.isXP())
                            {
                                // The XP waiting window is created through InvokeAsync and kept in
                                // DupReadyXP so the Approve branch can close it later.
                                this.InvokeAsync((Action<ChattingControlMQ>)delegate
                               {
                                   DupReadyXP = new DuplicationLoginReadyXP();
                                   DupReadyXP.TopLevel = true;
                                   DupReadyXP.Show();
                               });
                            }
                            else
                            {
                                // The waiting task dialog runs on its own thread, so
                                // MessageHandler is free while it is up. Choosing ExitMe there
                                // quits this new session.
                                Thread thr = new Thread(new ThreadStart(() =>
                                {
                                    try
                                    {
                                        var taskDialog = Program.mf.TaskDialogDupLoginReady;
                                        taskDialog.MainInstruction = $"{AppData.User.UserID} ID는 다른 PC에서 사용중 입니다.";
                                        taskDialog.EnableCheckBox = false;
                                        taskDialog.Show();

                                        if (taskDialog.ClickedCustomButton.Name.Equals("ExitMe"))
                                        {
                                            Program.mf.끝내기ToolStripMenuItem_Click("DONTQ", null);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }));
                                thr.SetApartmentState(Program.DefState);
                                thr.Start();
                            }
                        }
                        break;

                    //허락 받으면
                    case MQType.DuplicationLoginApprove:
                        // Approve from another client reaches B: B closes its waiting dialog and
                        // sends the greeting it skipped at login, then polls the user list. A
                        // receives its own Approve in the else branch and exits.
                        if (from.Contains($"({AppData.User.UserID})") && FromClientID != clientId)
                        {
                            if (AppData.isXP())
                            {
                                this.InvokeAsync(c =>
                                {
                                    //대기창 자동으로 닫힘
                                    DupReadyXP.doexit = false;
                                    DupReadyXP.Close();
                                });
                            }
                            else
                            {
                                //대기창 클로즈처리
                                Program.mf.TaskDialogDupLoginReady.MainInstruction = "상대방이 허락하고 종료하였습니다. 잠시후에 이 창은 자동으로 닫힙니다.";
                                Program.mf.TaskDialogDupLoginReady.CustomButtons["ExitMe"].Enabled = false;

                                //대기창은 시간이 아주 오래걸려서 스레드에서 분리함
                                Thread thr = new Thread(new ThreadStart(() =>
                                {
                                    try
                                    {
                                        // The dialog stays up for 3 s showing the updated text,
                                        // then closes.
                                        Thread.Sleep(3000);
                                        Program.mf.TaskDialogDupLoginReady.Close();
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }));
                                thr.SetApartmentState(Program.DefState);
                                thr.Start();
                            }

                            SendMessage(MQType.Greeting, $"{AppData.User.UserName}({AppData.User.UserID})님이 로그인 하셨습니다.", "현재 접속자 보기", "emp://showuserlist/all", null);
                            //접속자 목록 업데이트
                            GetCurrentUserList(false);
                        }
                        else if (from.Contains($"({AppData.User.UserID})") && FromClientID == clientId)
                        {
                            Program.mf.끝내기ToolStripMenuItem_Click("DONTQ", null);
                        }
                        break;

                    case MQType.DuplicationLoginDenine:
                        // Denine from another client reaches B only. B quits, at once on XP or 3 s
                        // after updating its waiting dialog otherwise. A, the session that denied,
                        // gets its own echo and does nothing.
                        if (from.Contains($"({AppData.User.UserID})") && FromClientID != clientId)
                        {
                            if (AppData.isXP())
                            {
                                Program.mf.끝내기ToolStripMenuItem_Click("DONTQ", null);
                            }
                            else
                            {
                                //대기창 클로즈처리 및 자동 종료
                                Program.mf.TaskDialogDupLoginReady.MainInstruction = "상대방이 거부하였습니다. 잠시후에 종료됩니다.";

                                //대기창은 시간이 아주 오래걸려서 스레드에서 분리함
                                Thread thr = new Thread(new ThreadStart(() =>
                                {
                                    try
                                    {
                                        Thread.Sleep(3000);
                                        Program.mf.끝내기ToolStripMenuItem_Click("DONTQ", null);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }));
                                thr.SetApartmentState(Program.DefState);
                                thr.Start();
                            }
                        }
                        break;
                    // Broadcast signals act only when ClientID equals a fixed system id or this
                    // MemberID. An ordinary client's ClientID, with its '!^'-separated form, never
                    // matches.
                    case MQType.DuplicationLoginForceRemoveAndAlert:
                    case MQType.AdminNotice:
                    case MQType.ForceQuitAndRestartUpdate:
                        //관리자가 쓴것
                        if (FromClientID.Equals("-THE-MAIN-SYSTEM-") || FromClientID.Equals(AppData.User.MemberID))
                        {
                            Program.mf.InvokeAsync(c =>
                            {
                                if (Program.serverMode) return;

                                // Server-mode sessions skip the message box.
                                MessageBox.Show(text, $"{Program.a.sp} 알림", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            });

                            // The two forcing types then close the program through the main form's
                            // exit handler, passing a different argument for the update restart.
                            if (type == MQType.DuplicationLoginForceRemoveAndAlert || type == MQType.ForceQuitAndRestartUpdate)
                            {
                                Program.mf.InvokeAsync(c =>
                                {
                                    Program.mf.끝내기ToolStripMenuItem_Click(type == MQType.ForceQuitAndRestartUpdate ? "NOTCANCEL" : "DONTQ", null);
                                });
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns keyboard focus to the input box through InvokeAsync after a send.
        /// </summary>
        public void SetFocusInput(RichTextBoxEx viewTextBox)
        {
            if (viewTextBox.Name.Equals(""))
            {
                viewTextBox = richTextBox1;
            }

            this.InvokeAsync(c =>
            {
                textBox1.Focus();
            });
        }

        /// <summary>
        /// Link text containing '#' is cut to the piece after the first '#'; for example, "A#B"
        /// gives "B". Text with no '#' is used whole. The result goes to AppData.DoLinkAction, and
        /// both rich boxes use this handler.
        /// </summary>
        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
				string linkStr = "";

				if (e.LinkText.Contains($"#"))
					linkStr = e.LinkText.Split('#').ToList()[1];
				else
					linkStr = e.LinkText;

				AppData.DoLinkAction(linkStr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears both logs and resets the main form's unread-chat counter.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Program.mf.NonReadChatMsg = 0;
            richTextBox1.Clear();
            richTextBox2.Clear();
        }

        /// <summary>
        /// 전송버튼 클릭이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            SendDoIt();
        }

        /// <summary>
        /// 글꼴 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The chosen font goes into the UserFont header for all later messages and into the
            // INI key the Load handler reads. It is also applied to the input box.
            try
            {
                fontDialog1.Font = font;

                if (fontDialog1.ShowDialog() == DialogResult.OK)
                {
                    font = fontDialog1.Font;
                    prop.Headers["UserFont"] = Encoding.UTF8.GetBytes(cvt.ConvertToString(font));

                    EMPLicense.INI.WriteIni("CHAT_FONT" + AppData.User.MemberID + AppData.User.UserID, cvt.ConvertToString(font));

                    textBox1.Font = font;
                    textBox1.ForeColor = color;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 글꼴 색 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Same steps as the font button, for the colour: UserFontColor header, INI key and
            // input box.
            try
            {
                colorDialog1.Color = color;

                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    color = colorDialog1.Color;
                    prop.Headers["UserFontColor"] = Encoding.UTF8.GetBytes(cvt2.ConvertToString(color));

                    EMPLicense.INI.WriteIni("CHAT_FONT_COLOR" + AppData.User.MemberID + AppData.User.UserID, cvt2.ConvertToString(color));

                    textBox1.Font = font;
                    textBox1.ForeColor = color;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The user-count button polls and prints the list of connected users.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            GetCurrentUserList(true);
        }

        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            // Help text for the slash commands; it is printed locally only and nothing is sent.
            string msg = $"-----------------------------------{Environment.NewLine}채팅 대화창 특수기능 도움말 {Environment.NewLine}{Environment.NewLine}'/' 기호로 시작하도록 입력하시면{Environment.NewLine}아래의 특수기능이 실행됩니다.{Environment.NewLine}-----------------------------------{Environment.NewLine}*주문창 링크를 포함하여 메세지{Environment.NewLine}*메세지는 생략 가능{Environment.NewLine}{Environment.NewLine}/주문 DB번호 메세지{Environment.NewLine}/o DB번호 메세지{Environment.NewLine}{Environment.NewLine}ex) /주문 56081 참조하세요.{Environment.NewLine}ex) /o 56081 발송여부 확인 부탁{Environment.NewLine}-----------------------------------{Environment.NewLine}*상품창 링크를 포함하여 메세지{Environment.NewLine}*메세지는 생략 가능{Environment.NewLine}{Environment.NewLine}/상품 상품코드 메세지{Environment.NewLine}/p 상품코드 메세지{Environment.NewLine}{Environment.NewLine}ex) /상품 A0001X2 이거 올렸나요?{Environment.NewLine}ex) /p A0001X2 이거 내렸나요?{Environment.NewLine}-----------------------------------{Environment.NewLine}*번호와 내용이 채워진 SMS창{Environment.NewLine} (본인만 열림){Environment.NewLine}{Environment.NewLine}/문자 전화번호 문자내용{Environment.NewLine}/s 전화번호 문자내용{Environment.NewLine}{Environment.NewLine}ex) /문자 010-111-2222 안녕하세요{Environment.NewLine}ex) /s 0101112222 안녕하세요2{Environment.NewLine}{Environment.NewLine}* 번호의 - 기호 여부는 무관{Environment.NewLine}* 문자내용 생략 가능{Environment.NewLine}-----------------------------------{Environment.NewLine}*주소와 제목이 채워진 Email창{Environment.NewLine} (본인만 열림){Environment.NewLine}{Environment.NewLine}/메일 이메일주소 메일제목{Environment.NewLine}/m 이메일주소 메일제목{Environment.NewLine}{Environment.NewLine}ex) /메일 a@a.com 읽어보세요.{Environment.NewLine}ex) /m a@a.com 안녕하세요.{Environment.NewLine}{Environment.NewLine}* 메일제목 생략 가능 {Environment.NewLine}* 내용은 열려진 창에서 작성{Environment.NewLine}-----------------------------------";
            AppendText(MQType.DialogOnNotice, "", msg);
        }

        private void ParseCommandAndSendMessage(string txt)
        {
            if (!string.IsNullOrEmpty(txt))
            {
                if (txt.TrimStart().StartsWith(@"/"))
                {
                    string[] ss = txt.TrimStart().Split(' ');

                    string command = ss[0];
                    string conts = "";
                    string[] words = ss.Skip(1).ToArray();

                    switch (command)
                    {
                        case @"/주문":
                        case @"/o":
                        case "/O":
                            conts = string.Join(" ", words.Skip(1).ToArray());
                            SendMessage(MQType.ChattingGrpCS, string.IsNullOrEmpty(conts) ? "(내용없음)" : conts, $"주문보기(@{words[0]})", $"emp://showorder/?no={words[0]}", null);
                            break;
                        case @"/상품":
                        case @"/p":
                        case "/P":
                            conts = string.Join(" ", words.Skip(1).ToArray());
                            SendMessage(MQType.ChattingGrpCS, string.IsNullOrEmpty(conts) ? "(내용없음)" : conts, $"상품보기(@{words[0]})", $"emp://showprod/?no={words[0]}", null);
                            break;
                        case @"/문자":
                        case @"/s":
                        case "/S":
                            conts = string.Join(" ", words.Skip(1).ToArray());
                            // SMS and mail commands open their window locally through DoLinkAction
                            // and post a notice addressed only to this user id, so other users'
                            // clients hide it.
                            SendMessage(MQType.DialogOnNotice, $"SMS명령어를 실행했습니다. (@{conts})", $"SMS창 열기(@{words[0]})", $"emp://showsms/?to={words[0]}&msg={conts}", new string[] { AppData.User.UserID });
                            AppData.DoLinkAction($"emp://showsms/?to={words[0]}&msg={string.Join(" ", words.Skip(1).ToArray())}");
                            break;
                        case @"/메일":
                        case @"/m":
                        case "/M":
                            conts = string.Join(" ", words.Skip(1).ToArray());
                            SendMessage(MQType.DialogOnNotice, $"E-mail 명령어를 실행했습니다. (@{conts})", $"E-mail 창 열기(@{words[0]})", $"emp://showemail/?to={words[0]}&subject={conts}", new string[] { AppData.User.UserID });
                            AppData.DoLinkAction($"emp://showemail/?to={words[0]}&subject={string.Join(" ", words.Skip(1).ToArray())}");
                            break;
                    }

                    SetFocusInput(richTextBox1);
                }
                else
                {
                    SendMessage(MQType.ChattingGrpCS, txt);
                    SetFocusInput(richTextBox2);
                }

                // The input is cleared only when the send path finishes without throwing.
                textBox1.Text = string.Empty;
            }
        }

        /// <summary>
        /// Exports the chat tab (richTextBox2) to a PDF chosen by the user. The suggested name uses
        /// the current short date, Program.a.ss and MemberID.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Filter = "PDF|*.pdf";
                saveFileDialog1.FileName = $"{DateTime.Now.ToShortDateString()}_{Program.a.ss}_대화내용_{AppData.User.MemberID}.pdf";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(saveFileDialog1.FileName))
                {
                    string fi = saveFileDialog1.FileName;

                    RectangleF rc = c1PdfDocument1.PageRectangle;
                    // Shrinks the drawable area by 22 on each side.
                    rc.Inflate(-22, -22);
                    c1PdfDocument1.Clear();

                    int cont = 0;
                    // DrawStringRtf returns an offset that is passed back in to go on drawing on a
                    // new page. The loop ends when the returned value reaches int.MaxValue.
                    while (true)
                    {
                        if (cont > 0) c1PdfDocument1.NewPage();
                        cont = c1PdfDocument1.DrawStringRtf(richTextBox2.Rtf, this.Font, Brushes.Black, rc, cont);
                        if (cont >= int.MaxValue) break;
                    }

                    c1PdfDocument1.Save(fi);

                    // The saved path is base64-encoded in the link so the whole path travels as
                    // one query value. The link opens the file later through DoLinkAction.
                    AppendText(MQType.DialogOnNotice, "", $"대화내용이 {fi} 파일로 저장되었습니다.", "", true, this.color, this.font, $"저장한 파일열기 ({Path.GetFileName(fi)})", $"emp://openfile/?file_base64={Convert.ToBase64String(Encoding.UTF8.GetBytes(fi))}", null);
                }

            }
            catch (Exception)
            {
            }
        }

        private void textBox1_DragEnter(object sender, DragEventArgs e)
        {
            if (BeatGridUtils.CheckDragging(e, "order")) { }
            else if (BeatGridUtils.CheckDragging(e, "prod")) { }
            return;
        }
        /// <summary>
        /// Order numbers are tried first, and product codes only when the drop holds no orders.
        /// Each item becomes its own chat line with an open link, followed by a separator line
        /// whose link opens all of them. For example, {"1","2"} gives three messages, the last with
        /// nos=1,2.
        /// </summary>
        private void textBox1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] ItemNos = null;
                ItemNos = BeatGridUtils.GetDragData(e, "order");
                if (ItemNos.Length == 0)
                {
                    ItemNos = BeatGridUtils.GetDragData(e, "prod");
                    if (ItemNos.Length > 0)
                    {
                        ItemNos.ToList().ForEach(o =>
                        {
                            SendMessage(MQType.ChattingGrpCS, o, $"상품열기 ({o})", $"emp://showprod/?no={o}", null);
                        });
                        SendMessage(MQType.ChattingGrpCS, "-----------------------", $"위 {ItemNos.Length}개 상품 멀티검색 열기", $"emp://searchmultiprod/?nos={string.Join(",", ItemNos)}", null);
                    }
                }
                else
                {
                    ItemNos.ToList().ForEach(o =>
                    {
                        SendMessage(MQType.ChattingGrpCS, o, $"주문열기 ({o})", $"emp://showorder/?no={o}", null);
                    });

                    SendMessage(MQType.ChattingGrpCS, "-----------------------", $"위 {ItemNos.Length}개 주문 멀티검색 열기", $"emp://searchmultiorder/?nos={string.Join(",", ItemNos)}", null);
                }

                c1DockingTab1.SelectedIndex = 1;
            }
            catch
            {
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: message tabs above a split container, with the input box, send button
        /// and toolbar below. Both rich boxes share richTextBox1_LinkClicked, textBox1's KeyUp
        /// drives Enter-to-send, and the buttons and the Load event are wired here, so handler
        /// names must match these lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.richTextBox1 = new RichTextBoxEx();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            this.richTextBox2 = new RichTextBoxEx();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.BTUserList = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.c1PdfDocument1 = new C1.C1Pdf.C1PdfDocument();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(5, 28);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(254, 68);
            this.textBox1.TabIndex = 0;
            this.textBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox1_DragDrop);
            this.textBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox1_DragEnter);
            this.textBox1.DragOver += new System.Windows.Forms.DragEventHandler(this.textBox1_DragEnter);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyUp);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1DockingTab1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.textBox1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(319, 384);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 2;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.AcceptsCtrlTab = false;
            this.c1DockingTab1.Animate = false;
            this.c1DockingTab1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.HotTrack = true;
            this.c1DockingTab1.KeepClosedPages = false;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Margin = new System.Windows.Forms.Padding(0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.SelectedTabBold = true;
            this.c1DockingTab1.Size = new System.Drawing.Size(319, 280);
            this.c1DockingTab1.TabAreaSpacing = 1;
            this.c1DockingTab1.TabIndex = 2;
            this.c1DockingTab1.TabLook = C1.Win.C1Command.ButtonLookFlags.TextAndImage;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2003Silver;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2003Silver;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.Controls.Add(this.richTextBox1);
            this.c1DockingTabPage1.Location = new System.Drawing.Point(0, 24);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(319, 256);
            this.c1DockingTabPage1.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "시스템";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.BulletIndent = 5;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.EnableAutoDragDrop = true;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(319, 256);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.Controls.Add(this.richTextBox2);
            this.c1DockingTabPage2.Location = new System.Drawing.Point(0, 24);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(319, 256);
            this.c1DockingTabPage2.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage2.TabIndex = 1;
            this.c1DockingTabPage2.Text = "채팅";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.BulletIndent = 5;
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.EnableAutoDragDrop = true;
            this.richTextBox2.Location = new System.Drawing.Point(0, 0);
            this.richTextBox2.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(319, 256);
            this.richTextBox2.TabIndex = 2;
            this.richTextBox2.Text = "";
            this.richTextBox2.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(267, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 50);
            this.button1.TabIndex = 3;
            this.button1.Text = "전송";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripButton1,
            this.BTUserList,
            this.toolStripButton5,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(319, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::EMP.Properties.Resources.글꼴색;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "글자색상 변경";
            this.toolStripButton3.ToolTipText = "글자색상 변경";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::EMP.Properties.Resources.글꼴;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "글꼴 변경";
            this.toolStripButton2.ToolTipText = "글꼴 변경";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::EMP.Properties.Resources.창지우기;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "대화창 비우기";
            this.toolStripButton1.ToolTipText = "대화창 비우기";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // BTUserList
            // 
            this.BTUserList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTUserList.Image = global::EMP.Properties.Resources.접속자수;
            this.BTUserList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTUserList.Name = "BTUserList";
            this.BTUserList.Size = new System.Drawing.Size(45, 22);
            this.BTUserList.Text = "0명";
            this.BTUserList.ToolTipText = "클릭하시면 현재 접속자를 출력합니다.";
            this.BTUserList.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::EMP.Properties.Resources.저장;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "대화내용 저장";
            this.toolStripButton5.ToolTipText = "대화내용 저장";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::EMP.Properties.Resources.도움말mini;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "채팅 명령어 도움말";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
            // 
            // c1PdfDocument1
            // 
            this.c1PdfDocument1.RotateAngle = 0F;
            this.c1PdfDocument1.UseFileCaching = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.pdf";
            // 
            // ChattingControlMQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "ChattingControlMQ";
            this.Size = new System.Drawing.Size(319, 384);
            this.Load += new System.EventHandler(this.ChattingControlMQ_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.c1DockingTabPage1.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        /// <summary>
        /// System page log, which receives every type except ChattingGrpCS chat lines.
        /// </summary>
        private RichTextBoxEx richTextBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripButton BTUserList;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private C1.C1Pdf.C1PdfDocument c1PdfDocument1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        /// <summary>
        /// Chat page log, target of ChattingGrpCS lines and source of the PDF export.
        /// </summary>
        private RichTextBoxEx richTextBox2;
        /// <summary>
        /// Public. Index 1 is the chat page holding richTextBox2, which SendDoIt and the drop
        /// handler select.
        /// </summary>
        public C1.Win.C1Command.C1DockingTab c1DockingTab1;
    }
}
