/*
 * Static helpers for server reachability, feature entitlement, audit logging and a local API.
 * WSPing probes the work server over TCP; when the server does not answer, it retries with a daily
 * log, reconnects to a default server, or shows an error popup. CheckEAS, CheckVersion and
 * CheckEDateAndPay check the current user against the User tables filled from program data, and
 * their "AndPay" variants show a payment dialog when the check fails. StartLAPI opens a WCF host
 * and then, on a background thread, an SSH remote port forward to that host's port. StopLAPI stops
 * both in the reverse order. The remaining helpers write MySQL log rows, mask phone numbers, pick
 * unused file names and load courier credentials into User lists, and many of them swallow
 * exceptions and return a default instead.
 */
using DALROZA;
using C1.Win.C1InputPanel;
using CommonData;
using CommonLib;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Json;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP
{
    public sealed partial class AppData
    {



        /// <summary>
        /// Tests whether User.WorkServerIP:WorkServerPort accepts a TCP connection. If
        /// throwException is false, a failure is handled inside, by a popup or a fallback server;
        /// if it is true, the failure surfaces as an exception with a Korean message. Calls made
        /// while the main form is closing, or while another ping is running, return at once.
        /// </summary>
        public static void WSPing(int delay_milliseconds, bool throwException)
        {
            try
            {
                if (isMainFormCheckClosing)
                {
                    return;
                }
                // While a connection manager is open, silent pings are skipped; only callers that
                // want an exception go on to probe.
                if (isOpenWSConnMNG && !throwException)
                {
                    return;
                }
                // isWSPinging is a reentrancy guard for concurrent callers, so only one probe runs
                // at a time.
                if (isWSPinging)
                {
                    return;
                }
                // This is set just before the try whose finally clears it; if it were set anywhere
                // else, one exception could leave it stuck and every later ping would return
                // early.
                isWSPinging = true;
                try
                {
                    bool isCopied = false;
                    Socket socket = null;
                    // Makes up to three attempts, each waiting at most delay_milliseconds for the
                    // connect, with a one-second pause after each failure. For example, a delay of
                    // 3000 against a dead server takes about 3 × (3000 + 1000) = 12 seconds.
                    for (int i = 0; i < 3; i++)
                    {
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        // The timeout only bounds the wait; success is judged solely by
                        // socket.Connected, read right after.
                        socket.BeginConnect(User.WorkServerIP, User.WorkServerPort, null, null).AsyncWaitHandle.WaitOne(delay_milliseconds, true);
                        isCopied = socket.Connected;
                        if (isCopied)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    // The probe needs only the connected state, so the socket is closed straight
                    // away.
                    socket?.Close();


                    if (!isCopied)
                    {
                        if (throwException)
                        {
                            // "Error1" is an internal marker; the catch below matches this exact
                            // text and replaces it with the user-facing message, so the two
                            // strings must stay identical.
                            throw new Exception("Error1");
                        }


                        // In this custom mode, three more attempts follow, each after a two-second
                        // pause, and each attempt's result is appended to a daily log.
                        if (User.beldaroCustom)
                        {
                            try
                            {
                                for (int i = 0; i < 3; i++)
                                {
                                    Thread.Sleep(2000);

                                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                    socket.BeginConnect(User.WorkServerIP, User.WorkServerPort, null, null).AsyncWaitHandle.WaitOne(delay_milliseconds, true);
                                    isCopied = socket.Connected;


                                    // The LOG folder sits under the process's current directory,
                                    // not the executable's folder, and is created on demand.
                                    string LOG_PATH = string.Format(@"{0}\LOG", Directory.GetCurrentDirectory());
                                    if (!Directory.Exists(LOG_PATH))
                                    {
                                        Directory.CreateDirectory(LOG_PATH);
                                    }
                                    try
                                    {
                                        var dir = new DirectoryInfo(LOG_PATH);
                                        // Keeps the 15 newest files by creation time and deletes
                                        // the rest. Errors are ignored so that pruning never stops
                                        // the log write.
                                        dir.GetFiles().OrderByDescending(o => o.CreationTime).Skip(15).ToList().ForEach(o =>
                                        {
                                            o.Delete();
                                        });
                                    }
                                    catch
                                    {
                                    }

                                    // One file per day, named yyyy-MM-dd.txt; it is created empty
                                    // first and then appended to.
                                    string LOG_FILE = LOG_PATH + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                                    if (!File.Exists(LOG_FILE))
                                    {
                                        using (StreamWriter writer = File.CreateText(LOG_FILE))
                                        {
                                        }
                                    }
                                    using (StreamWriter writer = File.AppendText(LOG_FILE))
                                    {
                                        writer.Write(DateTime.Now.ToString("HH:mm:ss : "));
                                        // Writes the attempt index followed by the boolean, so a
                                        // failed first attempt logs "0False".
                                        writer.WriteLine(i.ToString() + isCopied);
                                    }

                                    if (isCopied)
                                    {
                                        break;
                                    }
                                }


                                // The popup appears only after all three extra attempts have
                                // failed.
                                if (!isCopied)
                                {
                                    Program.mf.WorkServerErrorPopup();
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (User.UseOAS)
                        {
                            // GetDeafultWSInfo fills these by ref. The reconnect happens only when
                            // both came back set, that is, a non-empty address and a non-zero
                            // port.
                            string ADDR = "";
                            int PORT = 0;
                            GetDeafultWSInfo(ref ADDR, ref PORT);
                            Program.CheckEMPServer();
                            if (ADDR != "" && PORT != 0)
                            {
                                ConnectWS(ADDR, PORT, true);
                            }
                        }
                        else
                        {
                            Program.mf.WorkServerErrorPopup();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the Error1 marker is turned into the Korean message; any other
                    // exception from the block above is dropped here, even when throwException is
                    // true.
                    if (throwException && ex.Message == "Error1")
                    {
                        throw new Exception("지정하신 작업서버에 연결할 수 없습니다.");
                    }
                }
                finally
                {
                    isWSPinging = false;
                }
            }
            catch
            {
                // Passes the translated exception on to callers that asked for one; otherwise
                // failures are silent.
                if (throwException)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Fills User.pay_type, which CheckVersion reads, from the serialized "emp_pay_type"
        /// program data. The result maps each outer key to a map of string settings. If
        /// deserializing fails, the old pay_type stays. If a later entry fails, for example through
        /// a duplicate key, the new dictionary keeps the entries added before that point.
        /// </summary>
        public static void GetPayType()
        {
            try
            {
                var dz = (Dictionary<object, object>)new Serializer().Deserialize2(User.ProgramData["emp_pay_type"]);
                User.pay_type = new Dictionary<string, Dictionary<string, string>>();
                foreach (KeyValuePair<object, object> k in dz)
                {
                    var rz = new Dictionary<string, string>();
                    try
                    {
                        // If a value is not a nested dictionary, the cast fails and that key gets
                        // an empty settings map instead of aborting the whole load.
                        foreach (KeyValuePair<object, object> j in (Dictionary<object, object>)k.Value)
                        {
                            rz.Add(j.Key.ToString(), j.Value.ToString());
                        }
                    }
                    catch { }
                    User.pay_type.Add(k.Key.ToString(), rz);
                }
            }
            catch { }
        }
        public static void SetFullHeight(Form c, bool ifLessThan = false)
        {
            // Same as the three-argument form, with no margin.
            SetFullHeight(c, ifLessThan, 0);
        }
        /// <summary>
        /// Sets the form's height to the working area of its screen minus a margin at the top and
        /// bottom, then centers it over the main form. The work runs through InvokeAsync, so it
        /// happens on the form's UI thread. When ifLessThan is true, only forms taller than the
        /// screen are resized. For example, a working area of 1040 with a margin of 20 gives a
        /// height of 1000.
        /// </summary>
        public static void SetFullHeight(Form c, bool ifLessThan, int margin)
        {
            c.InvokeAsync(c2 =>
            {
                try
                {
                    // Manual start position is needed so that the Location set below is not
                    // overridden when the form is shown.
                    c.StartPosition = FormStartPosition.Manual;

                    //설정창 초기화
                    Rectangle screen = Screen.FromControl(c).WorkingArea;
                    if (!ifLessThan || c.Height > screen.Height)
                    {
                        c.Height = screen.Height - (margin * 2);
                    }

                    // Centers on Program.mf rather than on the screen. For example, with the main
                    // form at X 100, width 1200, and this form 400 wide, X = 100 + 600 - 200 =
                    // 500.
                    c.Location = new System.Drawing.Point(
                        Program.mf.Location.X + (Program.mf.Width / 2) - (c.Width / 2),
                        Program.mf.Location.Y + (Program.mf.Height / 2) - (c.Height / 2)
                            );

                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Adds an audit row to TB_PrivacyLog on a separate thread, so the caller never waits on
        /// the database. Nothing is logged in admin mode. The type code becomes a Korean
        /// description; an unknown code leaves the description empty, but the raw code is still
        /// stored. All errors are swallowed.
        /// </summary>
        public static void AddEMPLog(string type, string fileName = null)
        {
            if (Program.adminMode)
            {
                return;
            }
            var logs4 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    string TYPE = "";
                    switch (type)
                    {
                        case "LOGIN":
                            // Only the login text includes Program.a.ss ahead of its fixed
                            // wording.
                            TYPE = Program.a.ss + " 로그인 성공";
                            break;
                        case "ORDER":
                            TYPE = "주문페이지 접속 성공";
                            break;
                        case "EXCEL":
                            TYPE = "주문 EXCEL 다운로드";
                            break;
                        case "EXCEL_EMAIL":
                            TYPE = "주문엑셀 EMAIL 전송";
                            break;
                        case "PRINT":
                            TYPE = "주문 PRINT 출력";
                            break;
                        case "PRINT_EMAIL":
                            TYPE = "주문서 EMAIL 전송";
                            break;
                        case "PRINT_FAX":
                            TYPE = "주문서 FAX 전송";
                            break;
                        case "PACKING":
                            TYPE = "포장리스트 PRINT 출력";
                            break;
                        case "PACKING_WORD":
                            TYPE = "포장리스트 WORD 다운로드";
                            break;
                        case "PACKING_PDF":
                            TYPE = "포장리스트 PDF 다운로드";
                            break;
                        case "ALDALIX":
                            TYPE = "티몬 라벨출력";
                            break;
                    }

                    try
                    {
                        using (BeatMysql wm = new BeatMysql(User.UserConnProd, (BeatMysql.MysqlErrorAlert)ShowServerError))
                        {
                            var values = new Dictionary<string, string>();
                            values.Add("wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            values.Add("wid", User.UserID);
                            values.Add("type", type);
                            // A file name is appended in parentheses, so a description "X" with
                            // fileName "a.xlsx" is stored as "X(a.xlsx)".
                            values.Add("msg", string.IsNullOrEmpty(fileName) ? TYPE : string.Format("{0}({1})", TYPE, fileName));
                            values.Add("public_ip", User.PUBLIC_IP);
                            wm.Insert(TB_PrivacyLog, values, false);
                        }
                    }
                    catch { }
                }
                catch { }
            }));
            // The thread's apartment state comes from Program.DefState, like the other worker
            // threads started here.
            logs4.SetApartmentState(Program.DefState);
            logs4.Start();
        }

        /// <summary>
        /// Raises MallsChanged with a null sender. A handler that throws stops the handlers after
        /// it, and the exception is swallowed.
        /// </summary>
        public void FireMallChanged()
        {
            try
            {
                if (MallsChanged != null) MallsChanged(null, EventArgs.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raises ProdCateChanged in the same way as FireMallChanged, with a null sender and
        /// exceptions swallowed.
        /// </summary>
        public void FireProdCateChanged()
        {
            try
            {
                if (ProdCateChanged != null) ProdCateChanged(null, EventArgs.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raises OrderCateChanged in the same way, with a null sender and exceptions swallowed.
        /// </summary>
        public void FireOrderCateChanged()
        {
            try
            {
                if (OrderCateChanged != null) OrderCateChanged(null, EventArgs.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns how many TB_Shop rows have this code, or -1 if the query fails, so callers can
        /// tell an error from zero. A null code is searched as an empty string.
        /// </summary>
        public static int findMasterCode(BeatMysql m, string code)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select count(number) as cnt from {0} where code = '{1}'", TB_Shop, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? "")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Works like findMasterCode, but matches TB_Shop.sku_code; it returns -1 on failure.
        /// </summary>
        public static int findSkuCode(BeatMysql m, string code)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select count(number) as cnt from {0} where sku_code = '{1}'", TB_Shop, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? "")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Works like findMasterCode, but matches the sic column of TB_ShopDetail; it returns -1 on
        /// failure.
        /// </summary>
        public static int findUpcCode(BeatMysql m, String code)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select count(number) as cnt from {0} where sic = '{1}'", TB_ShopDetail, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? "")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Posts a system Q&amp;A entry and returns the service's reply; on any failure it returns
        /// a Korean error text with the exception message. If a file is given, it is first uploaded
        /// under /file/{ProgramCode}_up/qna with a timestamped name, and its URL is appended to the
        /// content.
        /// </summary>
        public static string AddSystemQnaFile(string subject, string content, string orginFileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(orginFileName))
                {
                    string PATH = string.Format("/file/{0}_up/qna", User.ProgramCode);
                    string finFile = WebFile.SaveFile(User.ProgramData["homeurl"], PATH, orginFileName, string.Format("SystemQna__{0}", DateTime.Now.ToString("yyyyMMddhms")), new List<string>() { "pew", "xls", "xlsx" });
                    string ext = Path.GetExtension(orginFileName);
                    string url = string.Format("{0}{1}/{2}", User.ProgramData["homeurl"], PATH, finFile);
                    // The extension check is case-sensitive: only lowercase .xls and .xlsx get an
                    // HTML anchor, and every other file gets the plain URL.
                    if (ext == ".xls" || ext == ".xlsx")
                    {
                        content += string.Format("\r\n\r\n파일경로 : <a href='{0}'>{0}</a>", url);
                    }
                    else
                    {
                        content += string.Format("\r\n\r\n파일경로 : {0}", url);
                    }
                }
                // Removes backspace and \x19 characters from both texts before encoding.
                subject = subject.Replace("\b", "").Replace("\x19", "");
                content = content.Replace("\b", "").Replace("\x19", "");
                // Both texts are sent as base64 of their UTF-8 bytes; for example, "가" (bytes EA
                // B0 80) becomes "6rCA".
                return AmpWeb.AddSystemQna(User.AMPKey, User.ProgramCode, "AMP",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(subject)),
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(content))
                    );
            }
            catch(Exception ex)
            {
                return string.Format("문의글 등록에 실패했습니다.({0})", ex.Message);
            }
        }

        /// <summary>
        /// EAS 관리
        /// </summary>
        /// <param name="key"></param>
        /// <param name="agree"></param>
        public static void AddEAS(string key, bool agree)
        {
            // Inserts or overwrites the flag for this key. CheckEAS lowercases the key it looks
            // up, so only flags stored under lowercase keys can ever be found.
            try
            {
                if (User.EASTable.ContainsKey(key))
                {
                    User.EASTable[key] = agree;
                }
                else
                {
                    User.EASTable.Add(key, agree);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the stored entitlement flag for a lowercased key; a missing key or a failed
        /// lookup means false. Users whose AMPUserLevel is "거래처" are always refused m0020, whatever
        /// the table says.
        /// </summary>
        public static bool CheckEAS(string key)
        {
            key = key.ToLower();
            if (User.AMPUserLevel == "거래처")
            {
                if (key.Equals("m0020"))
                {
                    return false;
                }
            }
            try
            {
                return User.EASTable.ContainsKey(key) ? User.EASTable[key] : false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true only if CheckEAS grants the key. Otherwise it shows the EASConfirm dialog
        /// over the main form, and on OK opens the home tab at page "10" for this key. It returns
        /// false even after OK, so the caller must not go ahead until the entitlement table
        /// changes.
        /// </summary>
        public static bool CheckEASAndPay(string key)
        {
            try
            {
                key = key.ToLower();
                if (CheckEAS(key))
                {
                    return true;
                }

                using (var f = new EASConfirm(key))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    if (f.ShowDialog(Program.mf) == DialogResult.OK)
                    {
                        Program.mf.ShowTab("home");
                        Program.mf.tabHome2.ChangeHomeWeb("10", "&snumber=" + key);
                    }
                }
                return false;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Version 비교
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckVersion(int key)
        {
            try
            {
                // Reads the viewRanking setting of the current ProgramVersion from User.pay_type
                // and compares it to key. For example, viewRanking "3" passes keys up to 3. A
                // missing version or a non-numeric value gives false.
                return Convert.ToInt32(User.pay_type[User.ProgramVersion]["viewRanking"]) >= key;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Follows the same pattern as CheckEASAndPay, but gates on the version ranking: it shows
        /// EASConfirm with the service name and opens home page "10" with the numeric key. It
        /// returns false whenever the check fails.
        /// </summary>
        public static bool CheckVersionAndPay(int key, string serviceName)
        {
            try
            {
                if (CheckVersion(key))
                {
                    return true;
                }

                using (var f = new EASConfirm(key, serviceName))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    if (f.ShowDialog(Program.mf) == DialogResult.OK)
                    {
                        Program.mf.ShowTab("home");
                        Program.mf.tabHome2.ChangeHomeWeb("10", "&snumber=" + key);
                    }
                }
                return false;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// 만기
        /// </summary>
        /// <returns></returns>
        public static bool CheckEDateAndPay()
        {
            // A negative day count means expired, while zero still passes. On expiry it shows the
            // notice, with ProgramLabel as {0} and Program.a.ss as {1}, then points the home tab
            // at page "3-2" for "EMP A" or "3-1" for every other version.
            if (User.endDateDay < 0)
            {
                MessageBox.Show(string.Format("안녕하세요. \r\n고객님의 {1} 사용기간이 만료 되어,현재 접속이 불가능 합니다\r\n.\r\n서비스 기간 연장 후 사용이 가능합니다.\r\n\r\n- {0}\r\n\r\n[확인] 버튼을 클릭하시면 서비스 연장 페이지로 안내되며, 연장 후 바로 사용 가능합니다.\r\n문의사항이 있으실 경우 당사 고객센터를 이용해 주십시오.\r\n감사합니다.\r\n\r\n고객지원팀 운영시간\r\n평일: 09:00 ~ 18:00 (점심시간: 12:00 ~ 13:30)", User.ProgramLabel, Program.a.ss), "서비스 만료 안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Program.mf.tabHome2.ChangeHomeWeb(User.ProgramVersion == "EMP A" ? "3-2" : "3-1", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// SCM
        /// </summary>
        public static void StartSCM(DMall mall, LORROLIN.MovePageType move, String[] args)
        {
            try
            {
                // Opening a plain browser window skips the AE03 permission check; every other move
                // type needs it.
                if (move != LORROLIN.MovePageType.SHOW_BROWSER_WINDOW)
                {
                    if (!CheckUserPower("AE03", true))
                    {
                        return;
                    }
                }
                if (!CheckEDateAndPay())
                {
                    return;
                }
                try
                {
                    // Malls flagged block_login = "1" are refused with a message. If the mall row
                    // cannot be found or read, the check is skipped and the start goes ahead.
                    if (MallTable.Rows.Find(mall.Code)["block_login"].ToString() == "1")
                    {
                        MessageBox.Show(string.Format("[{0}] 사이트는 SCM 자동 접속 지원이 불가능 합니다.", mall.Name));
                        return;
                    }
                }
                catch { }
                var ms = mall.ToDShopInfo();
                // Builds the start info from the mall's stored credentials and extra fields; the
                // site name is passed twice. The two browser flags come from exact string matches
                // on ConfigRow.ScmBrower, so any other value sets both to false.
                new LORROLIN.DScmStartInfo(ms.site_code, ms.id, ms.id2, ms.pw, ms.etc, ms.etc2, ms.etc3, ms.etc4, ms.etc5, ms.etc6, ms.site_name, ms.site_name, move, args, ConfigRow.ScmBrower.Equals("BeatBrower"), ConfigRow.ScmBrower.Equals("Chrome"), MallTable, ms.dll_code).StartAsync();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Requires at least one ASCII letter and one ASCII digit: "abc123" passes, "abcdef" fails,
        /// and accented letters do not count. A null password throws.
        /// </summary>
        public static bool IsValidPassword(string password)
        {
            return password.Any(c => IsLetter(c)) && password.Any(c => IsDigit(c));
        }

        /// <summary>
        /// Counts only A–Z and a–z as letters.
        /// </summary>
        private static bool IsLetter(char c)
        {
            return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z';
        }

        /// <summary>
        /// Counts only '0'–'9' as digits.
        /// </summary>
        public static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        /// <summary>
        /// 파일 다운로드
        /// </summary>
        public static string GetFileNameDistinct(string FileName, string prefix)
        {
            // Keeps inserting the prefix before the extension until the name is unused. For
            // example, if C:\d\a.txt exists it tries C:\d\a(1).txt, then C:\d\a(1)(1).txt. An
            // empty name returns "", and an empty prefix becomes "(1)".
            try
            {
                if (string.IsNullOrEmpty(FileName))
                {
                    return "";
                }
                if (string.IsNullOrEmpty(prefix))
                {
                    prefix = "(1)";
                }
                if (!File.Exists(FileName))
                {
                    return FileName;
                }
                string name = Path.GetFileNameWithoutExtension(FileName);
                string ext = Path.GetExtension(FileName);
                // Once the file-name part passes 255 characters, the recursion stops and returns
                // the current, existing name.
                if (Path.GetFileName(FileName).Length > 255)
                {
                    return FileName;
                }
                // Rebuilds the path with a backslash separator; the format arguments are in the
                // order directory, name, prefix, extension.
                FileName = string.Format(@"{0}\{1}{3}{2}", Path.GetDirectoryName(FileName), name, ext, prefix);
                return GetFileNameDistinct(FileName, prefix);
            }
            catch
            {
                return FileName;
            }
        }
        /// <summary>
        /// Turns the DownloadConfirm dialog choice into a result. Cancel means 취소 with no file;
        /// Ignore means 저장 with the given path; Retry opens a Save As dialog, giving 다른이름으로저장 if a
        /// path is chosen and 취소 if not. OK, or any other result, means 열기 with a temporary file.
        /// </summary>
        public static DownloadConfirmResult ConfirmDownload(Control parent, string FileName, string Filter, string sheetName = "")
        {
            DialogResult r;
            using (var f = new DownloadConfirm())
            {
                f.sheetName = sheetName;
                r = f.ShowDialog(parent);
            }
            switch (r)
            {
                case DialogResult.Cancel:
                    {
                        return new DownloadConfirmResult
                        {
                            Type = DownloadConfirmResultType.취소,
                            FileName = "",
                        };
                    }
                case DialogResult.Ignore:
                    {
                        return new DownloadConfirmResult
                        {
                            Type = DownloadConfirmResultType.저장,
                            FileName = FileName,
                        };
                    }
                case DialogResult.Retry:
                    {
                        using (var f = new SaveFileDialog())
                        {
                            f.FileName = Path.GetFileName(FileName);
                            f.Filter = Filter;
                            if (f.ShowDialog(parent) == DialogResult.OK)
                            {
                                return new DownloadConfirmResult
                                {
                                    Type = DownloadConfirmResultType.다른이름으로저장,
                                    FileName = f.FileName,
                                };
                            }
                            return new DownloadConfirmResult
                            {
                                Type = DownloadConfirmResultType.취소,
                                FileName = "",
                            };
                        }
                    }
                default:
                case DialogResult.OK:
                    {
                        return new DownloadConfirmResult
                        {
                            Type = DownloadConfirmResultType.열기,
                            FileName = AppUtils.GetTempFileName(Path.GetExtension(FileName).Replace(".", "")),
                        };
                    }
            }
        }

        /// <summary>
        /// On the main form's UI thread, creates the work window again only if it was never made or
        /// has been disposed, then shows it owned by the main form and brings it to the front.
        /// </summary>
        public static void ShowDoingWorkWin()
        {
            Program.mf.InvokeAsync(mainForm =>
            {
                try
                {
                    if (Program.wf == null || Program.wf.IsDisposed)
                    {
                        Program.wf = new TWork.TabWorkWindow();
                        Program.wf.StartPosition = FormStartPosition.WindowsDefaultLocation;
                        Program.wf.ShowInTaskbar = true;
                    }
                    Program.wf.Show(Program.mf);
                    Program.wf.BringToFront();
                }
                catch
                {
                }
            });
        }


        /// <summary>
        /// Sleeps on a new thread and then sends the focus call back to Parent's UI thread, so the
        /// caller is not blocked and the control is touched only from its own thread. Focus is
        /// skipped if the control already has it.
        /// </summary>
        public static void SetDelayedFocus(Control Parent, int delayedMiSeconds, InputComponent ctl)
        {
            var logs = new Thread(delegate ()
            {
                try
                {
                    Thread.Sleep(delayedMiSeconds);
                    Parent.InvokeAsync((c) =>
                    {
                        try
                        {
                            if (!ctl.Focused)
                            {
                                ctl.Focus();
                            }
                        }
                        catch { }
                    });
                }
                catch { }
            });
            logs.SetApartmentState(Program.DefState);
            logs.Start();
        }

        /// <summary>
        /// Masking Telephone No
        /// 개인정보보호 법에 입각, 5단계 등급 이하는 전화번호를 마스킹하여 출력한다.
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string MaskingTelNoHighLevel(string src)
        {
            // Strips every non-digit, so the masks below are built from digits only and drop the
            // caller's own separators.
            var result = System.Text.RegularExpressions.Regex.Replace(src, "[^0-9]", "").Trim();
            if (result.StartsWith("050"))
            {
                // Numbers starting with "050" are returned unchanged, original formatting
                // included.
                result = src;
            }
            else if (result.Length == 11)
            {
                // For 11 digits, the fourth digit becomes "*" and the last four are hidden:
                // "01012345678" gives "010-*234-****".
                result = string.Format(@"{0}-*{1}-****", result.Substring(0, 3), result.Substring(4, 3));
            }
            else if (result.Length == 10 && result.StartsWith("02"))
            {
                // For 10 digits starting "02", the third digit becomes "*": "0212345678" gives
                // "02-*234-****".
                result = string.Format(@"02-*{0}-****", result.Substring(3, 3));
            }
            else if (result.Length == 9 && result.StartsWith("02"))
            {
                // For 9 digits starting "02": "021234567" gives "02-*23-****".
                result = string.Format(@"02-*{0}-****", result.Substring(3, 2));
            }
            else if (result.Length == 10 && !result.StartsWith("02"))
            {
                // For any other 10 digits: "0311234567" gives "031-*23-****".
                result = string.Format(@"{0}-*{1}-****", result.Substring(0, 3), result.Substring(4, 2));
            }
            else if (result.Length == 8)
            {
                // Eight-digit numbers are returned as given, unmasked.
                result = src;//미처리
            }
            else if (result.Length < 4)
            {
                result = src;
            }
            else
            {
                // Any other length of 4 or more keeps all but the last four digits: "1234567"
                // gives "123****".
                result = result.Substring(0, result.Length - 4) + "****";
            }
            return result;
        }

        /// <summary>
        /// Inserts a deletion record through the caller's connection, with the timestamp taken from
        /// the database's NOW(). "PROD" deletions are skipped when noProdDeleteLog is set. Values
        /// are escaped and nulls stored as empty strings, and failures are ignored.
        /// </summary>
        public static void AddDeleteLog(BeatMysql m, string type, string delCode, string delMsg)
        {
            try
            {
                if (type.Equals("PROD") && User.noProdDeleteLog)
                {
                    return;
                }
                m.Execute(string.Format("insert into {0} (wdate,wid,type,delCode,delMsg) values (NOW(),'{1}','{2}','{3}','{4}')", TB_DeleteLog,
                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(User.UserID ?? ""),
                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(type ?? ""),
                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(delCode ?? ""),
                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(delMsg ?? "")));
            }
            catch
            { }
        }

        #region LAPI
        /// <summary>
        /// True only while a host exists and is in the Opened state.
        /// </summary>
        public static bool CheckWCF()
        {
            return _WCFHost != null && _WCFHost.State == CommunicationState.Opened;
        }

        /// <summary>
        /// Uses the given address, or ConfigRow.WCF_WSDL when it is empty, but keeps only its host
        /// and port. The service implementation depends on the custom mode or the program code, and
        /// any previous host is closed first so the port can be bound again.
        /// </summary>
        public static void StartWCF(string NewWSDL)
        {
            var u = new Uri((string.IsNullOrEmpty(NewWSDL)) ? ConfigRow.WCF_WSDL : NewWSDL);
            Type t1 = typeof(BRISANIX.EMPLocalService);
            Type t2 = typeof(BRISANIX.IEMPLocalService);
            if (User.beldaroCustom)
            {
                t1 = typeof(BRISANIX.EMPBeldaro);
                t2 = typeof(BRISANIX.IEMPBeldaro);
            }
            else if (User.ProgramCode.Equals("amp_bin618"))
            {
                t1 = typeof(BRISANIX.EMPSelbevo);
                t2 = typeof(BRISANIX.IEMPSelbevo);
            }

            string WCF_IP = u.Host;
            int WCF_PORT = u.Port;

            try
            {
                StopWCF();
                _WCFHost = new ServiceHost(t1, new Uri[] { new Uri(string.Format("http://{0}:{1}/emp", WCF_IP, WCF_PORT)) });
                // The empty relative address puts the endpoint at the base /emp address. It uses
                // basic HTTP with no security, streamed transfer and a message limit of
                // Int32.MaxValue.
                _WCFHost.AddServiceEndpoint(t2, new BasicHttpBinding(BasicHttpSecurityMode.None)
                {
                    TransferMode = TransferMode.Streamed,
                    MaxReceivedMessageSize = Int32.MaxValue
                }, "");
                // Reuses any metadata behavior already on the description; otherwise it makes a
                // new one that publishes metadata by HTTP GET at /emp/mex.
                ServiceMetadataBehavior smb = _WCFHost.Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (smb == null)
                    smb = new ServiceMetadataBehavior();
                smb.HttpGetEnabled = true;
                smb.HttpGetUrl = new Uri(string.Format("http://{0}:{1}/emp/mex", WCF_IP, WCF_PORT));
                // Mono's MetadataExporter has no PolicyVersion: the call sits in a lambda, which Mono never compiles
                if (Type.GetType("Mono.Runtime") == null)
                    new Action(() => smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)();
                _WCFHost.Description.Behaviors.Add(smb);
                _WCFHost.Open();
                // Mono's host leaves its listeners' TransactionScope as this thread's ambient transaction: MySQL connections
                // this thread opens would enlist in it (never committed) and fail once Close completes it
                System.Transactions.Transaction.Current = null;
            }
            catch
            {
                // Failures to open reach the caller, unlike most helpers here.
                throw;
            }
        }

        /// <summary>
        /// Closes the host only if it is open; errors while closing are ignored.
        /// </summary>
        private static void StopWCF()
        {
            try
            {
                if (CheckWCF())
                    _WCFHost.Close();
            }
            catch { }
        }

        private static void StartSSHTunel()
        {
            var logs = new Thread(() =>
            {
                try
                {
                    StopSSHTunel();
                    var uri = new Uri(ConfigRow.WCF_WSDL);
                    string host = uri.Host;
                    string username = "emptns";
                    string password = "<SSH_PASSWORD>";

                    _SSH_CLIENT = new SshClient(host, 22, username, password);
                    // On top of this 60-second library keep-alive, the loop below sends its own
                    // keep-alive every second.
                    _SSH_CLIENT.KeepAliveInterval = new TimeSpan(0, 0, 60);
                    _SSH_CLIENT.Connect();
                    if (_SSH_CLIENT.IsConnected)
                    {
                        _ForwardedPort = new ForwardedPortRemote(IPAddress.Parse("0.0.0.0"), (uint)uri.Port, IPAddress.Parse("127.0.0.1"), (uint)uri.Port);
                        _SSH_CLIENT.AddForwardedPort(_ForwardedPort);
                        // Forwarding errors and incoming requests are only written to the console.
                        _ForwardedPort.Exception += delegate (object sender2, Renci.SshNet.Common.ExceptionEventArgs e2)
                        {
                            Console.WriteLine(e2.Exception.ToString());
                        };
                        _ForwardedPort.RequestReceived += delegate (object sender2, Renci.SshNet.Common.PortForwardEventArgs e2)
                        {
                            Console.WriteLine(e2.OriginatorHost + ":" + e2.OriginatorPort);
                        };
                        _SSH_CLIENT.SendKeepAlive();
                        _ForwardedPort.Start();
                        // This loop never exits. The thread is marked as background, so it does
                        // not keep the process alive when the application exits.
                        while (true)
                        {
                            try
                            {
                                Thread.Sleep(1000);
                                _SSH_CLIENT.SendKeepAlive();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            });
            logs.SetApartmentState(ApartmentState.STA);
            logs.IsBackground = true;
            logs.Start();
        }

        /// <summary>
        /// Stops the forwarded port before disconnecting the client that carries it; each step
        /// ignores its own errors.
        /// </summary>
        private static void StopSSHTunel()
        {
            try
            {
                if (_ForwardedPort != null && _ForwardedPort.IsStarted)
                {
                    _ForwardedPort.Stop();
                }
            }
            catch { }
            try
            {
                if (_SSH_CLIENT != null && _SSH_CLIENT.IsConnected)
                {
                    _SSH_CLIENT.Disconnect();
                }
            }
            catch { }
        }
        /// <summary>
        /// WCF is opened first, so the forwarded port has a listener. The tunnel starts on its own
        /// thread, so this method returns before the tunnel is up.
        /// </summary>
        public static void StartLAPI()
        {
            StartWCF(null);
            StartSSHTunel();
        }
        /// <summary>
        /// Stops the tunnel before the host it forwards to, the reverse of StartLAPI.
        /// </summary>
        public static void StopLAPI()
        {
            StopSSHTunel();
            StopWCF();
        }
        #endregion

        #region 연결확인
        public static bool CheckEditingProd()
        {
            return true;
        }
        /// <summary>
        /// EditingOrder marks an order save in progress elsewhere. While it is set, this warns the
        /// user and returns false so the caller can back off.
        /// </summary>
        public static bool CheckEditingOrder()
        {
            if (EditingOrder)
            {
                MessageBox.Show("현재 다른 화면에서 주문 정보를 저장하고 있습니다. 주문 저장이 완료된 후 다시 시도하여 주십시오.", "저장 실행중", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        #endregion

        #region IsCheckingWhoIsThat
        public static bool IsCheckingWhoIsThat
        {
            get
            {
                return _IsCheckingWhoIsThat;
            }
            set
            {
                // Switching to true first clears CurrentUserMQList, so checking starts from an
                // empty list. Switching to false keeps the list, and a failed clear still lets the
                // flag change.
                try
                {
                    if (value)
                    {
                        CurrentUserMQList.Clear();
                    }
                }
                catch
                {

                }
                _IsCheckingWhoIsThat = value;
            }
        }
        #endregion

        #region Cupid, IHT
        public static void GetIHTEXList()
        {
            // Loads the list only if the user is entitled to m0027 or m0028.
            if (!(CheckEAS("m0027") || CheckEAS("m0028")))
            {
                return;
            }

            try
            {
                // The call shares AmpWeb's cookie container, so it runs in the same web session.
                // The JSON reply is decoded into a DataTable named "IHTACC". On failure,
                // User.IHTEXes keeps its previous value.
                using (ext.kr.co.fenralix.amp.EXTServiceService extws = new ext.kr.co.fenralix.amp.EXTServiceService())
                {
                    extws.CookieContainer = AmpWeb.CookieContainer;
                    string r = extws.GetIHTAcc(User.AMPKey, User.ProgramCode);
                    User.IHTEXes = AppUtils.JsonDecodePHP2DataTable(r, "IHTACC");
                }
            }
            catch
            {
            }
        }

        //DH
        // Get DH Auth Info
        public static void GetDHList()
        {
            // Clears User.DHList before querying, so a failed query leaves it empty rather than
            // stale. It then adds one entry per delivery form of this courier type, in number
            // order, from the id, pw and subject columns.
            try
            {
                User.DHList.Clear();
                using (BeatMysql m = new BeatMysql(User.UserConn))
                {
                    using (DataSet ds = m.GetDataSet(string.Format("select * from {0} where delivey_type='CJ대한통운' order by number", TB_PrintDelivForm), TB_PrintDelivForm))
                    {
                        // If the result set has no table, the method returns and the list stays
                        // empty.
                        if (ds.Tables.Count == 0)
                        {
                            return;
                        }
                        ds.Tables[TB_PrintDelivForm].AsEnumerable().ToList().ForEach(o =>
                        {
                            DHData DH = new DHData();
                            DH.ID = Convert.ToString(o["id"]);
                            DH.Password = Convert.ToString(o["pw"]);
                            DH.Name = Convert.ToString(o["subject"]);
                            User.DHList.Add(DH);
                        });
                    }
                }
            }
            catch
            {
            }
        }

        //Hanjin
        // Get Hanjin Auth Info
        public static void GetHanjinList()
        {
            // Loads User.HanjinList the same way as GetDHList, but reads the credentials from the
            // hanjin_id and hanjin_pw columns.
            try
            {
                User.HanjinList.Clear();
                using (BeatMysql m = new BeatMysql(User.UserConn))
                {
                    using (DataSet ds = m.GetDataSet(string.Format("select * from {0} where delivey_type='한진택배' order by number", TB_PrintDelivForm), TB_PrintDelivForm))
                    {
                        if (ds.Tables.Count == 0)
                        {
                            return;
                        }
                        ds.Tables[TB_PrintDelivForm].AsEnumerable().ToList().ForEach(o =>
                         {
                             DHData Hanjin = new DHData();
                             Hanjin.ID = Convert.ToString(o["hanjin_id"]);
                             Hanjin.Password = Convert.ToString(o["hanjin_pw"]);
                             Hanjin.Name = Convert.ToString(o["subject"]);
                             User.HanjinList.Add(Hanjin);
                         });
                    }
                }
            }
            catch
            {
            }
        }

        //Logen
        // Get Logen Auth Info
        public static void GetLogenList()
        {
            // Loads User.LogenList the same way as GetDHList, from the id, pw and subject columns
            // of this courier's delivery forms.
            try
            {
                User.LogenList.Clear();
                using (BeatMysql m = new BeatMysql(User.UserConn))
                {
                    using (DataSet ds = m.GetDataSet(string.Format("select * from {0} where delivey_type='로젠택배' order by number", TB_PrintDelivForm), TB_PrintDelivForm))
                    {
                        if (ds.Tables.Count == 0)
                        {
                            return;
                        }
                        ds.Tables[TB_PrintDelivForm].AsEnumerable().ToList().ForEach(o =>
                        {
                            DHData Logen = new DHData();
                            Logen.ID = Convert.ToString(o["id"]);
                            Logen.Password = Convert.ToString(o["pw"]);
                            Logen.Name = Convert.ToString(o["subject"]);
                            User.LogenList.Add(Logen);
                        });
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
