/*
 * Sets up and checks the program's links to its MySQL databases and to a remote work server, and
 * also checks user permissions and turns codes and account IDs into display names, all through the
 * shared AppData instance. ConnectServer calls ConnectDB and then ConnectWS with the stored host
 * and port. ConnectDB checks the main and product databases through _DBInit, can start a
 * background thread for the log database, and then runs the schema update and, when CTI is on, the
 * CTI library update. ConnectWS registers a .NET Remoting TCP channel, gets a ProcessServer proxy
 * and sets EMPServerConnected, which CheckWSConnected and CheckServerConnected report. Most
 * methods here catch exceptions and return a default instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Json;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMP.kr.co.fenralix.amp;
using EMPServer;

namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// Returns the shared instance that every method here reads and writes for connection
        /// settings, permissions and lookup tables; null is returned only if reading it throws.
        /// </summary>
        public static AppData User
        {
            get
            {
                try
                {
                    return instance;
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// Stores the main form in Program.mf, which CheckDBConnected, ConnectWS and
        /// ShowServerError read; until it is set, CheckDBConnected returns false.
        /// </summary>
        public static void setMainForm(mainForm f)
        {
            Program.mf = f;
        }

        /// <summary>
        /// Asks the main form's connection object m whether it is connected; returns false when
        /// there is no main form or when the check throws.
        /// </summary>
        public static bool CheckDBConnected()
        {
            try
            {
                if(Program.mf != null)
                {
                    if (Program.mf.m.CheckConnected())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The flag is set to false at the start of every ConnectWS attempt and to true only after
        /// a proxy was obtained and WSPing returned.
        /// </summary>
        public static bool CheckWSConnected()
        {
            return EMPServerConnected;
        }

        /// <summary>
        /// Permission is tested by a substring search of the user's level string, so "AP01,AP02"
        /// grants "AP02"; a null level string denies everything.
        /// </summary>
        public static bool CheckUserPower(string allow, bool ShowConfirmMessage = true)
        {
            if (User.AMPUserLevelString == null) return false;            
            bool ret = User.AMPUserLevelString.Contains(allow);

            //실제 DB코드(어드민은 OP**, 가입자는 AP, AO, AC **)와 구분을 위해 가입자 코드로 1차변환 후 실제 제한여부를 판단
            if (allow.Equals("AP05") ||
                allow.Equals("AP06") ||
                allow.Equals("AO04") ||
                allow.Equals("AO06") ||
                allow.Equals("AC03"))
            {
                // Worked example: with level "AP01,AP05", checking "AP05" finds it, so ret becomes
                // false (denied); checking "AP06" does not find it, so ret becomes true (allowed).
                ret = !ret;
            }            

            try
            {
                // The non-short-circuit & still gives the plain AND of both flags: the dialog
                // appears only when access is denied and the caller asked for it.
                if (!ret & ShowConfirmMessage)
                {
                    string allowName = "";
                    // A code missing from this table leaves the label empty, so the message shows
                    // empty brackets rather than failing.
                    switch (allow)
                    {
                        case "AP01": allowName = "상품 조회"; break;
                        case "AP02": allowName = "상품 등록/수정/연장/복구/동기화"; break;
                        case "AP04": allowName = "상품 취소/일시품절"; break;
                        case "AP05": allowName = "상품 삭제"; break;
                        case "AP06": allowName = "상품 매칭해제"; break;
                        case "AP03": allowName = "상품 EXCEL 다운로드"; break;

                        case "AO01": allowName = "주문 조회"; break;
                        case "AO02": allowName = "주문 가져오기/보내기"; break;
                        case "AO04": allowName = "주문 삭제"; break;
                        case "AO03": allowName = "주문 EXCEL 다운로드 / 업로드"; break;
                        case "AO05": allowName = "주문 수동 상태 변경"; break;
                        case "AO06": allowName = "주문 보내기"; break;

                        case "AC01": allowName = "문의 조회"; break;
                        case "AC02": allowName = "문의 가져오기/보내기"; break;
                        case "AC03": allowName = "문의 삭제"; break;

                        case "AE01": allowName = "통계 조회 접근"; break;

                        case "AE02": allowName = "환경설정 마켓ID/PW관리"; break;

                        case "AE03": allowName = "SCM접속"; break;

                        case "AE04": allowName = "작업관리 - 작업취소 및 작업재실행"; break;
                    }
                    // Format slots are {0} permission label, {1} user name and {2} user ID; if
                    // showing the dialog throws, the error is ignored and the denial result is
                    // still returned.
                    MessageBox.Show(string.Format("현재 {1}({2}) 님께 [{0}] 기능의 사용 권한이 없습니다.\r\n\r\n본 권한을 부여하려면 가입자 계정이 필요합니다.\r\n\r\n예시회사 홈페이지 > 가입자 로그인 > 마이페이지의 \r\n사용자관리에서 권한을 설정하실 수 있습니다.", allowName, User.UserName, User.UserID), "사용자 권한 확인");
                }
            }
            catch
            {
            }

            return ret;

        }

        /// <summary>
        /// Product write actions (modify, append, sync, extend, recover, insert) need AP02, and
        /// cancel and suspend need AP04; every other action is allowed without a check.
        /// </summary>
        public static bool CheckUserPowerAction(DAction dAction, bool ShowConfirmMessage)
        {
            try
            {
                switch (dAction)
                {
                    case DAction.MODIFY:
                    case DAction.APPEND:
                    case DAction.SYNCDATA:
                    case DAction.EXTENDDATA:
                    case DAction.RECOVERDATA:
                    case DAction.INSERT:
                        if (!CheckUserPower("AP02", ShowConfirmMessage)) return false;
                        break;
                    case DAction.CANCELDATA:
                    case DAction.SUSPENDDATA:
                        if (!CheckUserPower("AP04", ShowConfirmMessage)) return false;                        
                        break;

                    default:
                        break;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Both links must be up; the DB check runs first, and the WS flag is read only when the DB
        /// check passes.
        /// </summary>
        public static bool CheckServerConnected()
        {
            if (!CheckDBConnected() || !CheckWSConnected()) return false;
            return true;
        }

        /// <summary>
        /// Reconnects with the stored hosts. If ConnectDB throws, ConnectWS is skipped and the
        /// error is ignored; ConnectWS gets false, so its own failures show the work-server popup
        /// instead of throwing.
        /// </summary>
        public static void ConnectServer()
        {
            try
            {
                ConnectDB(User.DBServerIP, User.DBServerPort);
                ConnectWS(User.WorkServerIP, User.WorkServerPort, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the DB host, checks the main and product databases one after the other (each
        /// failure throws a message naming host:port), then sets up logging, the schema update and
        /// the status label.
        /// </summary>
        public static void ConnectDB(string DBHost, int DBPort)
        {
            User.DBServerIP = DBHost;
            User.DBServerPort = DBPort;
            User.DBServerHostName = DBHost;            
            // For a CLIENT install (other than the beldaroCustom case), the first connection
            // targets the "mysql" system database so it works even before the app database exists;
            // the arguments go in the order name, host, port, ID, password, which
            // MysqlConStringBase must follow.
            User.UserConn = string.Format(AppData.MysqlConStringBase, (User.ProgramDBType == ProgramDBTypes.CLIENT && !(User.beldaroCustom && User.PUBLIC_IP != "203.0.113.10")) ? "mysql" : User.DB_Name, User.DBServerIP, User.DBServerPort.ToString(), User.DB_ID, User.DB_PW);

            using(var m = new BeatMysql(User.UserConn, null))
            {
                if (!m.CheckConnected())
                {
                    throw new Exception(string.Format("지정하신 DB서버({0}:{1})에 연결 할 수 없습니다.\n\n* 서버의 정상 가동 여부를 확인하여 주십시오.", User.DBServerIP, User.DBServerPort.ToString()));
                }

                // Checks that the main database and its order table exist, and offers setup if
                // not.
                _DBInit(m, User.DB_Name, TB_Order);
            }

            // The product database uses its own host, port and credentials, and must hold the shop
            // table.
            User.UserConnProd = string.Format(AppData.MysqlConStringBase, User.PROD_DB_Name, User.PROD_DBServerIP, User.PROD_DBServerPort.ToString(), User.PROD_DB_ID, User.PROD_DB_PW);

            using(var m = new BeatMysql(User.UserConnProd, null))
            {
                if (!m.CheckConnected())
                {
                    throw new Exception(string.Format("귀사의 본사 상품 DB서버({0}:{1})에 연결 할 수 없습니다.\n현재 점검중 일 수 있습니다.\n\n잠시 후 다시 시도하여 주십시오.", User.PROD_DBServerIP, User.PROD_DBServerPort.ToString()));
                }

                _DBInit(m, User.PROD_DB_Name, TB_Shop);
            }

            // The log database is handled on a separate thread so login is not held up; its errors
            // are shown on the main form's thread through InvokeAsync and never reach the caller.
            if (User.SaveWorkLog)
            {
                var t = new Thread(() =>
                {
                    try
                    {
                        // When no log host is known yet, it is read from the program info the web
                        // service returns, under the ldb_host, ldb_port, ldb_name, ldb_id and
                        // ldb_pw keys.
                        if (string.IsNullOrEmpty(User.LOG_DBServerIP))
                        {
                            AmpWeb.SetProgramLogInfo(User.AMPKey, User.ProgramCode);
                            try
                            {
                                User.ProgramData = AppUtils.JsonDecode(AmpWeb.GetProgramInfo(User.AMPKey, User.ProgramCode));
                                
                                User.LOG_DBServerIP = User.ProgramData["ldb_host"];
                                User.LOG_DBServerPort = Convert.ToInt32(User.ProgramData["ldb_port"]);

                                User.LOG_DB_Name = User.ProgramData["ldb_name"];
                                User.LOG_DB_ID = User.ProgramData["ldb_id"];
                                User.LOG_DB_PW = User.ProgramData["ldb_pw"];                                
                            }
                            catch
                            {
                                // If decoding or reading the keys failed but ProgramData does
                                // contain ldb_host, the error is dropped and the connection goes
                                // ahead with whatever values were already set.
                                if(!User.ProgramData.ContainsKey("ldb_host"))
                                {
                                    throw new Exception("로그인 중 필수 데이터 로딩에 실패하였습니다. 로그인을 다시 시도해 주시기 바랍니다.");
                                }
                            }
                        }

                        User.UserConnLog = string.Format(AppData.MysqlConStringBase, User.LOG_DB_Name, User.LOG_DBServerIP, User.LOG_DBServerPort.ToString(), User.LOG_DB_ID, User.LOG_DB_PW);
                        
                        using(var m = new BeatMysql(User.UserConnLog, null))
                        {
                            if (!m.CheckConnected())
                            {
                                throw new Exception(string.Format("귀사의 본사 로그 DB서버({0}:{1})에 연결 할 수 없습니다.\n현재 점검중 일 수 있습니다.\n\n잠시 후 다시 시도하여 주십시오.", User.LOG_DBServerIP, User.LOG_DBServerPort.ToString()));
                            }

                            // 1024 * 1024 * 32 is 33,554,432 bytes (32 MiB); this server-wide
                            // setting needs a MySQL account allowed to change global variables.
                            m.Execute("SET GLOBAL max_allowed_packet = 1024 * 1024 * 32", false);
                        }
                    }
                    catch(Exception ex)
                    {
                        InvokeExt.InvokeAsync(Program.mf, c => MessageBox.Show(ex.Message));                        
                    }
                });
                // The apartment state has to be set before Start, or the thread cannot be given
                // it.
                t.SetApartmentState(Program.DefState);
                t.Start();
            }

            // UserConn is rebuilt with the real application database name, replacing the possible
            // "mysql" target from the first check, so later queries hit DB_Name. This does not
            // wait for the log thread.
            User.UserConn = string.Format(AppData.MysqlConStringBase, User.DB_Name, User.DBServerIP, User.DBServerPort.ToString(), User.DB_ID, User.DB_PW);
            User.UserConnProd = string.Format(AppData.MysqlConStringBase, User.PROD_DB_Name, User.PROD_DBServerIP, User.PROD_DBServerPort.ToString(), User.PROD_DB_ID, User.PROD_DB_PW);

            // The schema update runs only after both databases passed their checks, and the CTI
            // update runs only for users with UseCti.
            __AlterDB();            

            if (User.UseCti)
                __AlterCTI();

            // A SERVER install shows the hosting tag. Otherwise DB_CONNECT_MODE 0 shows host:port
            // and any other value shows the stored PIN; a missing key reads as "1", so the PIN
            // form is the default.
            User.DBServerLabel = string.Format("{0}", User.ProgramDBType == ProgramDBTypes.SERVER ? "[호스팅사용]" : string.Format("[\"개인PC사용\"] {0}", (Convert.ToInt32(EMPLicense.INI.ReadIni("DB_CONNECT_MODE", "1")) == 0 ? string.Format("({0}:{1})", User.DBServerHostName, User.DBServerPort.ToString()) : string.Format("(PIN번호:{0})", EMPLicense.INI.ReadIni("DB_PINCODE", "")))));
        }

        /// <summary>
        /// Wraps a name in backticks and doubles any backtick inside it, so a`b becomes `a``b` and
        /// cannot close the quoting early; null becomes an empty quoted name.
        /// </summary>
        static string QuoteIdentifier(string name)
        {
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// Checks that a database and table exist and can be read. On any failure it opens the
        /// DBInit dialog, checks again, and if the check still fails it tries a table repair and
        /// throws a message naming the host.
        /// </summary>
        static void _DBInit(BeatMysql m, string DataBaseNm, string DataTableNm)
        {
            try
            {
	            //DBINIT
	            m.Execute("use " + QuoteIdentifier(DataBaseNm), false);
                // Selecting one row makes a missing or unreadable table throw here, which sends
                // control to the recovery path in the catch.
                m.GetDataSet("select * from " + QuoteIdentifier(DataTableNm) +" limit 1", DataTableNm);

	            if(!m.DBExists(DataBaseNm) || !m.TableExists(DataTableNm))
	            {
	                // The empty exception only sends control to the catch when the queries worked
	                // but the existence checks still fail.
	                throw new Exception();
	            }

            }
            catch(Exception ex)
            {		
                // The dialog gets the same open connection. Its exceptions are ignored unless the
                // message contains the first-login-after-install marker text; that one is rethrown
                // as a new exception carrying the same message.
                try
	            {
		            using(DBInit f = new DBInit())
		            {
			            f.m = m;
			            f.DataBaseNm = DataBaseNm;
			            f.DataTableNm = DataTableNm;
			            f.ShowDialog();
		            }
                }
            	catch(Exception e)
            	{
		            if(e.Message.Contains("설치 후 최초 로그인시"))
		            {
		                throw new Exception(e.Message);
		            }
            	}

                // A second check after the dialog decides whether setup fixed things; if it did,
                // the method returns normally.
                if(!m.DBExists(DataBaseNm) || !m.TableExists(DataTableNm))
                {
                    //손상된 테이블이 있는지 확인
                    m.GetDataSet("repair table " + QuoteIdentifier(DataTableNm), DataTableNm);

                    // The host in the error comes from matching the database name: the product
                    // name picks the product host, the log name picks the log host, and anything
                    // else uses the main DB host.
                    string host = User.DBServerIP;
                    if (DataBaseNm.Equals(User.PROD_DB_Name))
                    {
                        host = User.PROD_DBServerIP;
                    }
                    else if (DataBaseNm.Equals(User.LOG_DB_Name))
                    {
                        host = User.LOG_DBServerIP;
                    }
                    throw new Exception(string.Format("지정하신 {0} DB서버에 연결하였으나, {1} DB정보를 찾을 수 없습니다.\n\n" + "DB서버의 {1} DB 프로그램을 재설치 하거나, DB서버 관리자에게 문의하십시오.\n" + "\n" + "3회이상 재시도 해도 오류가 발생하시면 본사로 문의 주시기 바랍니다.", host, Program.a.ss));
                }
            }
        }

        /// <summary>
        /// Starts the DBAlterFrom background worker and waits for it by pumping the message loop
        /// every 100 ms, so the UI keeps painting while the caller is blocked.
        /// </summary>
        public static void __AlterDB()
        {
            try
            {
                using (DBAlterFrom dbaf = new DBAlterFrom())
                {
                    dbaf.Start();

                    while (dbaf.bg.IsBusy)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is used when there is one, and the original
                // exception is kept as the inner exception of the new one.
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message, ex);
            }
        }

        /// <summary>
        /// Compares the server's AMP_CTI version with the CTI_VERSION stored in the INI file. When
        /// they differ, or the CtiLib folder is missing, it deletes the folder, downloads the
        /// library again and stores the new version; when they match and the folder exists, it does
        /// nothing.
        /// </summary>
        public static void __AlterCTI()
        {
            string ctiDownloadUrl = "";
            string ctiVer = "";
            string local_ctiVer = "";

            try
            {
                var sDir = RunningPath + "\\CtiLib";
                local_ctiVer = Convert.ToString(EMPLicense.INI.ReadIni("CTI_VERSION", ""));

                using (var emw = new EMP.update.kr.co.fenralix.amp.AMPUpdateService())
                {
                    ctiDownloadUrl = emw.GetCtiDLL();
                    ctiVer = emw.CheckNewVersion("AMP_CTI");
                }

                if (ctiVer != local_ctiVer || !Directory.Exists(sDir))
                {
                    if (Directory.Exists(sDir))
                    {
                        // Recursive delete, so files from the old version do not mix with the new
                        // download.
                        Directory.Delete(sDir, true);
                    }

                    sDir = null;

                    using (var cl = new CTILibDownloadForm())
                    {
                        cl.url = ctiDownloadUrl;
                        cl.Start();

                        // Same wait-and-pump loop as __AlterDB: the call stays synchronous while
                        // the download form keeps responding.
                        while (cl.bg.IsBusy)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }

                    }

                    // The version is saved only after the download worker has finished, so an
                    // exception before this line leaves the old version recorded and the next run
                    // tries again.
                    EMPLicense.INI.WriteIni("CTI_VERSION", ctiVer);
                }


            }
            catch (Exception ex)
            {
                // Errors are rewrapped the same way as in __AlterDB, preferring the inner message.
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message, ex);
            }
            finally
            {
                ctiVer = null;
                local_ctiVer = null;
                ctiDownloadUrl = null;

            }
        }



        /// <summary>
        /// Stores the work-server host and port, registers a TCP remoting channel, gets a
        /// ProcessServer proxy, caps its concurrent job count, pings it, and only then marks the
        /// work server as connected and refreshes the open windows.
        /// </summary>
        public static void ConnectWS(string WSHost, int WSPort, bool ThrowException)
        {
            try
            {
                User.WorkServerIP = WSHost;
                User.WorkServerPort = WSPort;
                User.WorkServerHostName = User.WorkServerIP;

                try
                {
                    EMPServerConnected = false;

                    Hashtable props = new Hashtable();
                    // A new GUID as the channel name keeps repeated connect attempts from clashing
                    // on a name that is already registered.
                    props["name"] = Guid.NewGuid().ToString();
                    props["port"] = User.WorkServerPort;
                    props["timeout"] = 180000;//작업서버 요청타임아웃 3분 (functionRestartAll 메소드 때문에 3분으로 변경)
                    // connectionTimeout is in milliseconds, so 10000 limits each connect attempt
                    // to 10 seconds; the 180000 request timeout equals the 3 minutes in the
                    // comment above.
                    props["connectionTimeout"] = 10000;
                    props["socketcachetimeout"] = 3;

                    TcpClientChannel clientChannel = new TcpClientChannel(props, new BinaryClientFormatterSinkProvider());
                    if(ChannelServices.GetChannel(Program.a.ss)!=null)
                    {
                        ChannelServices.UnregisterChannel(clientChannel);
                    }
                    ChannelServices.RegisterChannel(clientChannel, false);
                    // Activator.GetObject only builds a proxy and does not contact the server, so
                    // an unreachable server first shows up on the MaxRunning assignment below.
                    EMPServer = (ProcessServer)
                        Activator.GetObject(
                        typeof(ProcessServer),
                        String.Format("tcp://{0}:{1}/{2}", User.WorkServerIP, User.WorkServerPort.ToString(), Program.a.DefWSChannelName)
                    );

                    try
                    {
                        // MaxRunning is the smaller of the INI value (default 1) and the user's
                        // allowed MaxWSRunningCount: INI 4 with an allowance of 2 gives 2. If this
                        // fails, 1 is tried; if that remote call also fails, the outer catch sets
                        // the proxy to null.
                        int mwsc = (int)EMPLicense.INI.ReadIni("MaxWSRunningCount", 1);
                        EMPServer.MaxRunning = Convert.ToInt32(mwsc > User.MaxWSRunningCount ? User.MaxWSRunningCount : mwsc);
                    }
                    catch (Exception)
                    {
                        EMPServer.MaxRunning = 1;
                    }

                }
                catch(Exception e)
                {
                    EMPServer = null;
                }

                // A null proxy either throws, when the caller asked for it, or shows the main
                // form's work-server error popup.
                if(EMPServer == null)
                {
                    if (ThrowException)
                    {
                        throw new Exception("지정하신 작업서버에 연결할 수 없습니다.");
                    }

                    Program.mf.WorkServerErrorPopup();
                }
                else
                {
                    // The ping comes before the flag is set; if it throws, the outer catch runs
                    // and EMPServerConnected stays false.
                    WSPing(3000, true);
                    EMPServerConnected = true;

                    // The label reads "[mode] ip:port (host)"; WS_CONNECT_MODE 0 shows the own-PC
                    // tag and any other value the other-PC tag, with 0 as the default.
                    User.WorkServerLabel = string.Format("[{3}] {0}:{1} ({2})", User.WorkServerIP, User.WorkServerPort.ToString(), User.WorkServerHostName, Convert.ToInt32(EMPLicense.INI.ReadIni("WS_CONNECT_MODE", "0")) == 0 ? "내PC사용" : "타PC사용");

                    // After connecting, the main form refreshes its status, resubscribes the chat
                    // control to work-server notices and reloads the work tab; a separate work
                    // window is also reloaded if one is open.
                    if(Program.mf != null)
                    {
                        Program.mf.SetServerStatus();

                        Program.mf.chattingControl1.SubscribeEmpWorkServerNotify(false);
                        if (Program.mf.tabWork1 != null)
                            Program.mf.tabWork1.RefreshDataAndGrid();
                    }

                    if (Program.wf != null && !Program.wf.IsDisposed)
                    {
                        Program.wf.tabWorkWin1.RefreshDataAndGrid();
                    }
                }
            }
            catch
            {
                // With ThrowException set, any error goes to the caller unchanged; otherwise it
                // only shows the work-server popup.
                if(ThrowException)
                {
                    throw;
                }
                Program.mf.WorkServerErrorPopup();
            }
        }


        public static void GetDeafultWSInfo(ref string IP, ref int Port)
        {
            try
            {
                User.WorkServerPort = Program.a.DefWSPort;

                int WS_CONNECT_MODE = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_CONNECT_MODE", "0"));

                if (WS_CONNECT_MODE == 0)
                {
                    IP = "127.0.0.1";
                    Port = User.WorkServerPort;
                }
                else if (WS_CONNECT_MODE == 1)
                {
                    IP = (string)EMPLicense.INI.ReadIni("WS_SELECTED_SERVER_IP", "");
                    Port = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_SELECTED_SERVER_PORT", User.WorkServerPort));
                }
                else
                {
                    IP = (string)EMPLicense.INI.ReadIni("WS_ADDRESS", "");
                    Port = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_PORT", User.WorkServerPort));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the DB side and then drops the work-server proxy; any exception is ignored.
        /// </summary>
        public static void CloseServer()
        {
            try
            {
                CloseDB();
                CloseWS();
            }
            catch
            {
            }
        }

        public static void CloseDB()
        {
        }

        public static void CloseWS()
        {
            try
            {
                if (EMPServer != null) EMPServer = null;
            }
            catch(Exception e)
            {
            }
        }

        /// <summary>
        /// Refreshes the status display. While the work server is down and fewer than 3 errors were
        /// counted, it counts this error (unless the connection manager window is already visible)
        /// and opens the manager. After counts 0, 1 and 2 reach 3, the manager is no longer opened
        /// automatically.
        /// </summary>
        public static void ShowServerError(string msg)
        {
            try
            {
                if (Program.mf != null)
                {
                    Program.mf.SetServerStatus();
                }

                if (string.IsNullOrEmpty(msg))
                    msg = "서버 요청 작업 중 오류가 발생했습니다.";

                if (User.WSErrorConfirm < 3 && !CheckWSConnected())
                {
                    if (Program.mf.WSConnMNG == null)
                    {
                        User.WSErrorConfirm++;
                    }
                    else if (!Program.mf.WSConnMNG.Visible)
                    {
                        User.WSErrorConfirm++;
                    }

                    OpenWSMng();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks the host's addresses and keeps the last IPv4 one, showing each one in a message
        /// box; with no IPv4 address, or on an error, the result is 127.0.0.1.
        /// </summary>
        static string FindIPv4(IPHostEntry he)
        {
            string ip = "127.0.0.1";
            try
            {
                foreach (IPAddress address in he.AddressList)
                {

                    if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ip = address.ToString();
                        MessageBox.Show(ip);
                    }
                }
            }
            catch
            {

            }
            return ip;
        }

        /// <summary>
        /// Writes each row's display name from its code column through GetSiteName; if a row fails,
        /// the loop stops there and the rows already done keep their new names.
        /// </summary>
        public static void SetSiteNameToDataSet(DataTable tb, string site_code_field, string site_name_field)
        {
            try
            {
                foreach(DataRow dr in tb.Rows)
                {
                    dr[site_name_field] = GetSiteName(Convert.ToString(dr[site_code_field]));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Looks up the supported-mall table first, then the manual site code; any other code is
        /// returned as it is. A null code throws inside the try and comes back as null.
        /// </summary>
        public static string GetSiteName(string code)
        {
            try
            {
                if (User.SupportedMalls.ContainsKey(code))
                {
                    return User.SupportedMalls[code];
                }
                else if(code.Equals(ManualSiteCode))
                {
                    return ManualSiteName;
                }

                return code;
            }
            catch 
            {

            }
            return code;
        }

        /// <summary>
        /// Reverse lookup by a linear scan of the mall table; if several codes share the name, the
        /// last match wins, and no match gives "A999".
        /// </summary>
        public static string getSiteCode(string siteName)
        {
            string siteCode = "A999";

            try
            {
                foreach (KeyValuePair<string,string> pair in User.SupportedMalls)
                {
                    if (pair.Value.Equals(siteName))
                    {
                        siteCode = pair.Key;
                    }
                }
            }
            catch 
            {

            }

            return siteCode;
        }

        /// <summary>
        /// Nicknames are keyed by code and account joined with an underscore, so code A001 and id
        /// shop1 look up "A001_shop1"; without a nickname, the site name is used.
        /// </summary>
        public static string GetSiteNickName(string code, string id)
        {
            try
            {
                string mall_id = string.Format("{0}_{1}", code, id);
                if (User.UserMallNickNames.ContainsKey(mall_id))
                {
                    return User.UserMallNickNames[mall_id];
                }

                return GetSiteName(code);
            }
            catch
            {

            }
            return code;
        }

        /// <summary>
        /// For the EMP LEADERS program version, the ID is its own display name. Otherwise an
        /// unknown ID gets one of two fixed labels, chosen by aldalixCustom.
        /// </summary>
        public static string GetCustomerName(string id)
        {
            try
            {
                if (User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    return id;
                }

                if (User.CustomerData.ContainsKey(id))
                {
                    return User.CustomerData[id];
                }
            }
            catch
            {

            }
            return (User.aldalixCustom) ? "자체" : "삭제계정";
        }

        /// <summary>
        /// Checks customer accounts before sub-users, so an ID in both tables resolves to the
        /// customer name; an unknown ID gets the fixed deleted-account label.
        /// </summary>
        public static string GetUserName(string id)
        {
            try
            {
                if (User.CustomerData.ContainsKey(id))
                {
                    return User.CustomerData[id];
                }
                else if (User.UserSubData.ContainsKey(id))
                {
                    return User.UserSubData[id];
                }
            }
            catch
            {

            }

            return "삭제계정";
        }

        /// <summary>
        /// The shared AmpWeb timeout is raised to 20 seconds for this call, with one retry after a
        /// 1-second pause, and the previous timeout is put back afterwards.
        /// </summary>
        public static void GetSenderList()
        {
            int to = AmpWeb.Timeout;
            try
            {
                AmpWeb.Timeout = 20 * 1000;
                User.SenderData = AppUtils.JsonDecode(AmpWeb.GetSenderData(User.AMPKey));
            }
            catch
            {
                Thread.Sleep(1000);
                User.SenderData = AppUtils.JsonDecode(AmpWeb.GetSenderData(User.AMPKey));
            }
            AmpWeb.Timeout = to;
        }

        /// <summary>
        /// Loads the gallery data on a background thread so the caller is not held up; on failure
        /// the error is ignored and UserGalleryInfo keeps its previous value.
        /// </summary>
        public static void GetUserGalleryInfoAsync()
        {
            var t = new Thread(() =>
            {
                try
                {
                    User.UserGalleryInfo = GalleryProcess.GetUserDataAll();
                }
                catch
                {
                }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }
    }
}
