/*
 * Wraps a CTI agent ActiveX component that is loaded at runtime and driven entirely through
 * reflection. It exposes call-control operations such as login, hold, transfer and dialling, and
 * tracks call state from the component's OnCallStateChanged event. The constructor loads the DLL
 * and subscribes CTIEventHandler, and every method call on the component goes through CTIFunc,
 * which turns a missing component or a failed call into a default value. The event statuses drive
 * Alerting (caller lookup in the order table and the alert form), Connected (timing, agent status,
 * optional order search) and Disconnect (closing forms, writing call logs, resetting status).
 * These handlers share the flags and timestamps read by the public getters, and SetPK and
 * InsertInputNumber must be called during a call for Disconnect to write against those records.
 */
using CommonLib;
using EMP.Dialog;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP.TOrder
{
    public class CTIAgentClass
    {
        /// <summary>
        /// Database helper used for the caller lookup in Alerting and for the log writes in
        /// Disconnect.
        /// </summary>
        private BeatMysql m;
        /// <summary>
        /// Instance created by Load_Dll; it stays null when loading fails, and then CTIFunc returns
        /// defaults and SetCTIEvent does nothing.
        /// </summary>
        private object AgentOCX;
        private CTIAlertForm ctiAlertForm;
        /// <summary>
        /// isAlerted is set by Alerting and cleared by Disconnect; checkConnected becomes true only
        /// after Connected runs for the current call, and decides both whether Disconnect writes
        /// the consultation entry and which status it sets.
        /// </summary>
        private bool isLogined, isAlerted, isDisconnected, isConnected, isHolded, isMuted, checkConnected;
        /// <summary>
        /// Set only in Disconnect; GetConnectedTime subtracts StartTime from it.
        /// </summary>
        private DateTime EndTime;
        /// <summary>
        /// Set when an outgoing call reports Proceeding; it lets later disconnect events through
        /// CTIEventHandler and is cleared only by IsMakeCallOff.
        /// </summary>
        private bool Proceeding = false;
        public STATUS Status = new STATUS();
        /// <summary>
        /// Last status requested locally; it is assigned before the server call, whatever that call
        /// returns.
        /// </summary>
        public string nowStatus = "";
        /// <summary>
        /// -1 means no record is attached to the current call; SetPK sets it and Disconnect
        /// consumes and resets it.
        /// </summary>
        private long PK = -1;
        /// <summary>
        /// Interaction id from the latest event, used by every per-call operation (hold, mute,
        /// transfer, pickup, disconnect).
        /// </summary>
        private string interactionId = "";
        private string callNumber = "";
        public bool telLogComplereYN = true;
        /// <summary>
        /// -1 until Alerting's lookup completes, then the number of matching rows; Connected starts
        /// the order search only when it is above zero.
        /// </summary>
        private int orderCount = -1;
        /// <summary>
        /// MinValue until a call connects; Alerting resets it to MinValue for each incoming call.
        /// </summary>
        private DateTime StartTime = DateTime.MinValue;
        /// <summary>
        /// Record numbers gathered during a call through InsertInputNumber; Connected replaces it
        /// with a new list and Disconnect sets it to null after updating them.
        /// </summary>
        private List<long> inputList = new List<long>();
        /// <summary>
        /// Cleared on every event and set only for a disconnect that arrives with no alert,
        /// outgoing call or connection; read through ErrorCheck.
        /// </summary>
        private bool error = false;

        /// <summary>
        /// Fixed agent status names, sent as-is to the CTI server by SetAgentStatus.
        /// </summary>
        public class STATUS
        {
            public readonly string Consult = "수신대기";
            public readonly string Educate = "교육";
            public readonly string Meal = "식사";
            public readonly string Rest = "휴식";
            public readonly string After = "후처리";
            public readonly string Etc = "기타업무";
            public readonly string Hold = "보류";
            public readonly string Mute = "음소거";
            public readonly string Connect = "IN-통화중";
        }

        /// <summary>
        /// Loads AgentClientActiveX.dll from the CtiLib folder under the running path and
        /// instantiates AgentClientOcx4; a missing file or any exception returns false and leaves
        /// AgentOCX null.
        /// </summary>
        private bool Load_Dll()
        {
            Assembly tmp = null;
            Type type = null;
            try
            {
                string strDllPath = string.Format(@"{0}\CtiLib\AgentClientActiveX.dll", AppData.RunningPath);
                if (!System.IO.File.Exists(strDllPath))
                {
                    return false;
                }
                tmp = Assembly.LoadFrom(strDllPath);
                if (tmp == null)
                {
                    return false;
                }

                // If the type is not found, GetType returns null and CreateInstance throws, which
                // the catch turns into false.
                type = tmp.GetType("AgentClientActiveX.AgentClientOcx4");
                AgentOCX = Activator.CreateInstance(type);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                tmp = null;
                type = null;
            }
        }

        //t는 리턴된 개체 타입, funcName은 호출할 CTI 함수명
        private T CTIFunc<T>(string funcName, params object[] parameters)
        {
            // The named public method is invoked by reflection; an absent component, a method
            // GetMethod cannot find, a failing call or a result of another type all yield
            // default(T), i.e. false for bool and null for string.
            if (AgentOCX == null)
            {
                return default(T);
            }

            try
            {
                return (T)AgentOCX.GetType().GetMethod(funcName).Invoke(AgentOCX, parameters);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Looks up methodName on obj and subscribes it to the component's eventName; the default
        /// IgnoreReturn value only marks a plain public lookup, while other flags are passed to
        /// GetMethod, as the constructor does to reach the private CTIEventHandler. The handler's
        /// signature must match the event's delegate type, otherwise CreateDelegate throws and the
        /// subscription is silently skipped.
        /// </summary>
        public void SetCTIEvent(object obj, string eventName, string methodName, BindingFlags bf = BindingFlags.IgnoreReturn)
        {
            if (AgentOCX == null)
            {
                return;
            }

            MethodInfo method = null;
            Delegate del = null;

            try
            {
                method = bf == BindingFlags.IgnoreReturn ? obj.GetType().GetMethod(methodName) : obj.GetType().GetMethod(methodName, bf);
                var methodEvent = AgentOCX.GetType().GetEvent(eventName);
                del = Delegate.CreateDelegate(methodEvent.EventHandlerType, obj, method);
                methodEvent.AddEventHandler(AgentOCX, del);
                del = null;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                method = null;
                del = null;
                methodName = null;
                eventName = null;
            }
        }

        /// <summary>
        /// When the DLL cannot be loaded the object is still constructed, but without a component
        /// every CTI operation returns its default.
        /// </summary>
        public CTIAgentClass(BeatMysql m)
        {
            try
            {
                this.m = m;
                if (!Load_Dll())
                {
                    return;
                }
                SetCTIEvent(this, "OnCallStateChanged", "CTIEventHandler", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object: logs out (which first sets the
        /// Rest status) and disposes the alert form if it is still open.
        /// </summary>
        ~CTIAgentClass()
        {
            try
            {
                this.CTILogout();
                AgentOCX = null;
                interactionId = callNumber = null;
                if (ctiAlertForm != null && !ctiAlertForm.IsDisposed)
                {
                    ctiAlertForm.Dispose();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Handler for OnCallStateChanged; interactionId is stored from every event before
        /// dispatching, so statuses not listed here still update it and clear the error flag.
        /// </summary>
        private void CTIEventHandler(int serverId, string stationId, string interactionId, string status)
        {
            try
            {
                this.error = false;
                this.interactionId = interactionId;
                switch (status)
                {
                    case "Alerting":
                        Alerting();
                        break;
                    case "Connected":
                        Connected();
                        break;
                    case "ExternalDisconnect":
                    case "InternalDisconnect":
                        // A disconnect with no alert, no outgoing call and no connection is
                        // flagged as an error and skips Disconnect, leaving forms, logs and agent
                        // status untouched.
                        if (!isAlerted && !Proceeding && !isConnected) { this.error = true; return; }
                        Disconnect();
                        break;
                    case "Proceeding":
                        this.callNumber = this.CTIFunc<string>("GetCicAttribute", interactionId, "Eic_RemoteAddress");
                        // Inserts hyphens into the remote address: "0212345678" matches 02 as the
                        // area code and becomes "02-1234-5678", and "01012345678" becomes
                        // "010-1234-5678"; a number that does not match stays unchanged, and a
                        // null number throws into the catch.
                        this.callNumber = Regex.Replace(this.callNumber, "(0(?:2|[0-9]{2}))([0-9]+)([0-9]{4}$)", "$1-$2-$3");
                        this.checkConnected = false;
                        this.isDisconnected = false;
                        // Marks an outgoing call so that its disconnect is accepted and
                        // IsMakeCallOff can report its end.
                        this.Proceeding = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Logs out first so no earlier session stays active, then logs in with the fixed app id,
        /// the configured server IP and the given credentials; isLogined keeps the result, which is
        /// also false when the component is missing.
        /// </summary>
        public bool CTILogin(string userId, string password, string stationId, bool isSwitchOver)
        {
            try
            {
                this.CTIFunc<bool>("AuthLogout");
                isLogined = this.CTIFunc<bool>("AuthLogin", "CTI_APP_ID", Properties.Settings.Default.CtiServerIP, "", userId, password, stationId, isSwitchOver);
                return isLogined;
            }
            catch (Exception ex) //로그인 실패
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Switches the agent to Rest before logging out; isLogined is not changed here.
        /// </summary>
        public bool CTILogout()
        {
            try
            {
                SetAgentStatus(this.Status.Rest);
                return this.CTIFunc<bool>("AuthLogout");
            }
            catch
            {
                return false;
            }
        }

        public string GetAgentInfoList(string directoryName = "")
        {
            try
            {
                return this.CTIFunc<string>("GetAgentInfoList", directoryName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Flips the local flag and label before asking the component to toggle; the returned bool
        /// is the component's answer, and Disconnect resets the flag.
        /// </summary>
        public bool Hold()
        {
            try
            {
                isHolded = !isHolded;
                this.nowStatus = isHolded ? "보류" : "통화중";
                return this.CTIFunc<bool>("HoldToggle", interactionId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as Hold, for the mute toggle.
        /// </summary>
        public bool Mute()
        {
            try
            {
                isMuted = !isMuted;
                this.nowStatus = isMuted ? "음소거" : "통화중";
                return this.CTIFunc<bool>("MuteToggle", interactionId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        public bool SetAgentStatus(string statusName)
        {
            try
            {
                this.nowStatus = statusName;
                return this.CTIFunc<bool>("SetAgentStatus", statusName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Transfers the interaction recorded by the latest event.
        /// </summary>
        public bool BlindTransfer(string targetTelNumber)
        {
            try
            {
                return this.CTIFunc<bool>("BlindTransfer", interactionId, targetTelNumber);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Strips hyphens before dialling, so "010-1234-5678" is sent as "01012345678"; the result
        /// is null when the component call fails and empty when the number is null.
        /// </summary>
        public string MakeCall(string targetTelNumber)
        {
            try
            {
                return this.CTIFunc<string>("MakeCall", targetTelNumber.Replace("-", ""), "CallKind=makeCall");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike MakeCall, this passes the number through unchanged.
        /// </summary>
        public string ConsultMakeCall(string targetTelNumber)
        {
            try
            {
                return this.CTIFunc<string>("ConsultMakeCall", targetTelNumber, "CallKind=consultCall");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        public bool AcceptCall()
        {
            try
            {
                return this.CTIFunc<bool>("Pickup", interactionId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        public bool OffCall()
        {
            try
            {
                return this.CTIFunc<bool>("Disconnect", interactionId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Handles a ringing incoming call: resets per-call state, reads the caller number from the
        /// TTCustANI attribute and, unless it is "0", finds matching customers in the order table
        /// before showing the alert form.
        /// </summary>
        private void Alerting()
        {
            string query;
            DataRowCollection drc = null;
            string searchTelNumber = "";
            // All four phone columns are searched by default; SearchType 3 and 5 restrict the
            // search to the first two, and 4 and 6 to the last two.
            string[] reNumber = new string[] { "otel", "ohtel", "gtel", "ghtel" };
            List<string> queryList = new List<string>();

            try
            {
                isDisconnected = false;
                isAlerted = true;
                checkConnected = false;
                StartTime = DateTime.MinValue;
                callNumber = this.CTIFunc<string>("GetCicAttribute", interactionId, "TTCustANI");
                orderCount = -1;

                // "0" skips the lookup, so the alert form gets null rows and orderCount stays -1.
                if (callNumber != "0")
                {
                    bool is02 = callNumber.StartsWith("02");

                    // Odd types compare the whole number and the others a prefix; any value
                    // outside 1–6 leaves the condition text empty.
                    switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]))
                    {
                        case "1":
                            searchTelNumber = String.Format("= '{0}'", MySqlHelper.EscapeString(callNumber));
                            break;
                        case "2":
                            // The prefix is 6 characters for a number starting with 02 and 7
                            // otherwise, e.g. "0212345678" searches LIKE '021234%'. A number
                            // shorter than the prefix is searched whole.
                            searchTelNumber = String.Format("LIKE '{0}%'", MySqlHelper.EscapeString(callNumber.Substring(0, Math.Min(callNumber.Length, is02 ? 6 : 7))));
                            break;
                        case "3":
                            reNumber = new string[] { "otel", "ohtel" };
                            searchTelNumber = String.Format("= '{0}'", MySqlHelper.EscapeString(callNumber));
                            break;
                        case "4":
                            reNumber = new string[] { "gtel", "ghtel" };
                            searchTelNumber = String.Format("= '{0}'", MySqlHelper.EscapeString(callNumber));
                            break;
                        case "5":
                            reNumber = new string[] { "otel", "ohtel" };
                            searchTelNumber = String.Format("LIKE '{0}%'", MySqlHelper.EscapeString(callNumber.Substring(0, Math.Min(callNumber.Length, is02 ? 6 : 7))));
                            break;
                        case "6":
                            reNumber = new string[] { "gtel", "ghtel" };
                            searchTelNumber = String.Format("LIKE '{0}%'", MySqlHelper.EscapeString(callNumber.Substring(0, Math.Min(callNumber.Length, is02 ? 6 : 7))));
                            break;
                    }
                    foreach (string s in reNumber)
                    {
                        // Stored numbers are compared with hyphens removed; e.g. type 1 with
                        // 0212345678 yields (replace(otel, '-', '') = '0212345678').
                        queryList.Add($"(replace({s}, '-', '') {searchTelNumber})");
                    }
                    // Each condition starts with "(", so the joined text reads ") or(" between
                    // conditions; rows are grouped by oname and the highest number comes first.
                    query = String.Format("select oname, gname from {0} where {1} group by oname order by number desc", AppData.TB_Order, String.Join(" or", queryList.ToArray()));

                    using (DataSet ds = m.GetDataSet(query, AppData.TB_Order))
                    {
                        drc = ds.Tables[0].Rows;
                    }

                    // Number of matching rows; it stays -1 if the query throws.
                    orderCount = drc.Count;
                }
                // Shown for every alert that reaches this line, including callers with number "0";
                // an exception earlier in the method skips it.
                Program.mf.ShowCTIAlertForm(drc, callNumber);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                searchTelNumber = null;
                query = null;
                drc = null;
                reNumber = null;
                queryList = null;
            }
        }

        /// <summary>
        /// Starts timing the call, sets the in-call status and closes the first open alert form.
        /// </summary>
        private void Connected()
        {
            try
            {
                StartTime = DateTime.Now;
                isConnected = true;
                checkConnected = true;
                // A new list drops record numbers left over from an earlier call and lets
                // InsertInputNumber collect again after Disconnect nulled it.
                inputList = new List<long>();
                SetAgentStatus("통화중");
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "CTIAlertForm")
                    {
                        f.Close();
                        break;
                    }
                }
                // The automatic order search runs only for an alerted (incoming) call with a real
                // caller number, at least one matching order and ConnectType "1"; outgoing calls
                // always take the else branch.
                if (callNumber != "0" && this.orderCount > 0 && isAlerted && Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["ConnectType"]) == "1")
                {
                    Program.mf.cti_OrderSearch();
                }
                else { this.telLogComplereYN = true; }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Ends a call: resets call flags, closes the alert and agent forms, writes the logs and
        /// sets the next agent status.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                EndTime = DateTime.Now;
                isConnected = false;
                isHolded = false;
                isMuted = false;
                isAlerted = false;
                isDisconnected = true;

                // Errors while closing one form are swallowed so the remaining forms are still
                // tried.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    try
                    {
                        if (Application.OpenForms[i].Name == "CTIAlertForm")
                        {
                            Application.OpenForms[i].Close();
                        }
                        else if (Application.OpenForms[i].Name == "CTIAgentForm")
                        {
                            Application.OpenForms[i].Close();
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }

                // A consultation entry is written only for a call that connected and has a record
                // from SetPK; PK is then reset so the next call cannot reuse it.
                if (checkConnected && PK != -1)
                {
                    OrderProcess.AddOrderTelCS(m, "SYSTEM", callNumber, PK, this.GetConnectedTime(), "유선으로 유입되어 문의함");
                    PK = -1;
                }

                if (inputList != null && inputList.Count > 0)
                {
                    Dictionary<string, string> onlyTel = new Dictionary<string, string>();
                    // endtime is StartTime plus the duration, and time is the duration rounded up
                    // to whole seconds, e.g. 90.2 s gives "91".
                    onlyTel["endtime"] = this.GetConnectedStartTime().AddSeconds(this.GetConnectedTime().TotalSeconds).ToString("yyyy-MM-dd HH:mm:ss");
                    onlyTel["time"] = Convert.ToInt64(Math.Ceiling(this.GetConnectedTime().TotalSeconds)).ToString();

                    // tel is written only when a number is known; otherwise the rows keep their
                    // stored value.
                    if (!string.IsNullOrEmpty(callNumber))
                    {
                        onlyTel["tel"] = callNumber;
                    }

                    foreach (long number in inputList)
                    {
                        try
                        {
                            // Each record is updated separately, and a failure on one does not
                            // stop the others.
                            m.Update(AppData.TB_OrderTelCmt, onlyTel, string.Format("number = '{0}'", number), false, 1, 500);
                        }
                        catch
                        {
                        }
                    }

                    // Until the next Connected, InsertInputNumber ignores new numbers because the
                    // list is null; an empty list is kept rather than nulled.
                    inputList = null;
                    onlyTel = null;
                }

                // Calls that connected return the agent to Consult, while calls that never
                // connected set After.
                if (checkConnected)
                {
                    SetAgentStatus(Status.Consult);
                }
                else
                {
                    SetAgentStatus(Status.After);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// MinValue before any connection and after each new Alerting.
        /// </summary>
        public DateTime GetConnectedStartTime()
        {
            try
            {
                return StartTime;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return new DateTime();
            }
        }

        /// <summary>
        /// EndTime is set only in Disconnect, so the span covers the current call only after its
        /// disconnect event.
        /// </summary>
        public TimeSpan GetConnectedTime()
        {
            try
            {
                return EndTime - StartTime;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return new TimeSpan();
            }
        }

        public string GetCallNumber()
        {
            return callNumber;
        }

        public bool IsLogined()
        {
            return isLogined;
        }

        public bool IsAlerted()
        {
            return this.isAlerted;
        }

        public bool IsConnected()
        {
            return this.isConnected;
        }

        /// <summary>
        /// Reports an outgoing call's end once: the first check after its disconnect clears
        /// Proceeding, so later checks return false.
        /// </summary>
        public bool IsMakeCallOff()
        {
            if (Proceeding && this.isDisconnected)
            {
                this.Proceeding = false;
                return true;
            }
            return false;
        }

        public bool IsHolded()
        {
            return this.isHolded;
        }

        public bool IsMuted()
        {
            return this.isMuted;
        }

        public bool CheckConnected()
        {
            return checkConnected;
        }

        /// <summary>
        /// Record that Disconnect attaches the consultation entry to, if the call connected.
        /// </summary>
        public void SetPK(long pk)
        {
            this.PK = pk;
        }

        /// <summary>
        /// Duplicates are ignored, as are numbers added between a Disconnect and the next
        /// Connected.
        /// </summary>
        public void InsertInputNumber(long pk)
        {
            if (inputList != null && !inputList.Contains(pk))
            {
                inputList.Add(pk);
            }
        }

        /// <summary>
        /// Reflects only the most recent event, because each event clears the flag first.
        /// </summary>
        public bool ErrorCheck()
        {
            return this.error;
        }
    }
}
