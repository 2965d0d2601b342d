// Stand-in for the CTI phone client control AgentClientActiveX.AgentClientOcx4 (CtiLib\AgentClientActiveX.dll), which EMP's
// CTIAgentClass loads by file and drives by member name. The phone switch is a device outside this project: here it lives in
// the client. Agents signed in through any instance share one switch; a call runs through the states the client reports
// by OnCallStateChanged (Proceeding / Alerting -> Connected -> InternalDisconnect / ExternalDisconnect), and Ring raises an
// incoming call on a signed-in station.
// The agent's status changes are reported by OnAgentStatusChanged. From outside the program the switch takes lines on
// TCP at the CTI server address given to AuthLogin (EMP's CtiServerIP setting, 127.0.0.1), port SwitchPort, while an agent
// is signed in:
// "RING <station> <caller number>" answers the call's interaction id, "HANGUP <interaction id>" answers OK or NO.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AgentClientActiveX
{
    public delegate void CallStateChangedHandler(int serverId, string stationId, string interactionId, string status);
    public delegate void AgentStatusChangedHandler(int serverId, string agentId, string status);

    public class AgentClientOcx4
    {
        class Call
        {
            public string Id, Station, Number;
            public bool Outgoing, Connected, Held, Muted;
        }

        static readonly object sw = new object();
        static readonly List<AgentClientOcx4> agents = new List<AgentClientOcx4>();
        static readonly Dictionary<string, Call> calls = new Dictionary<string, Call>();
        static int nextCall = 1000;

        /// <summary>How long the far end rings before it answers a call made through the client.</summary>
        public static int AnswerDelayMs = 1500;

        public static int SwitchPort = 3952;
        static volatile TcpListener line;

        public event CallStateChangedHandler OnCallStateChanged;
        public event AgentStatusChangedHandler OnAgentStatusChanged;

        string userId, stationId, status = "";
        // events from another thread (the switch's line, a far end answering) reach the agent on its own thread, as a control's
        SynchronizationContext ctx;
        int owner;

        bool IsLogined { get { return stationId != null; } }

        /// <summary>Signs the agent in at a station; the station can hold one agent.</summary>
        public bool AuthLogin(string appId, string serverIp, string serverIp2, string userId, string password, string stationId, bool isSwitchOver)
        {
            if (string.IsNullOrEmpty(serverIp) || string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(stationId))
                return false;
            lock (sw)
            {
                var other = agents.FirstOrDefault(a => a != this && (a.stationId == stationId || a.userId == userId));
                if (other != null)
                {
                    if (!isSwitchOver) return false;
                    other.Logout();
                }
                this.userId = userId;
                this.stationId = stationId;
                this.status = "";
                this.ctx = SynchronizationContext.Current;
                this.owner = Thread.CurrentThread.ManagedThreadId;
                if (!agents.Contains(this)) agents.Add(this);
                if (line == null) Listen(serverIp);
                return true;
            }
        }

        public bool AuthLogout()
        {
            lock (sw)
            {
                if (!IsLogined) return false;
                Logout();
                return true;
            }
        }

        void Logout()
        {
            foreach (var c in calls.Values.Where(o => o.Station == stationId).ToList()) calls.Remove(c.Id);
            agents.Remove(this);
            stationId = userId = null;
            status = "";
            if (agents.Count == 0 && line != null)
            {
                line.Stop();
                line = null;
            }
        }

        public bool SetAgentStatus(string statusName)
        {
            string id;
            lock (sw)
            {
                if (!IsLogined || string.IsNullOrEmpty(statusName)) return false;
                status = statusName;
                id = userId;
            }
            Post(() => { var h = OnAgentStatusChanged; if (h != null) h(1, id, statusName); });
            return true;
        }

        /// <summary>The signed-in agents, one "id(status):station" a line.</summary>
        public string GetAgentInfoList(string directoryName)
        {
            lock (sw)
            {
                if (!IsLogined) return "";
                return string.Join("\n", agents.Select(a => string.Format("{0}({1}):{2}", a.userId, a.status, a.stationId)).ToArray());
            }
        }

        /// <summary>TTCustANI (the caller of an incoming call) or Eic_RemoteAddress (the other end) of a call.</summary>
        public string GetCicAttribute(string interactionId, string name)
        {
            lock (sw)
            {
                Call c;
                if (interactionId == null || !calls.TryGetValue(interactionId, out c)) return "";
                switch (name)
                {
                    case "TTCustANI": return c.Outgoing ? "" : (string.IsNullOrEmpty(c.Number) ? "0" : c.Number);
                    case "Eic_RemoteAddress": return c.Number;
                }
                return "";
            }
        }

        /// <summary>Dials a number: Proceeding at once, Connected when the far end answers.</summary>
        public string MakeCall(string number, string attributes)
        {
            Call c;
            lock (sw)
            {
                if (!IsLogined || string.IsNullOrEmpty(number)) return "";
                c = NewCall(stationId, number, true);
            }
            Raise(c, "Proceeding");
            Timer t = null;
            t = new Timer(o =>
            {
                t.Dispose();
                lock (sw)
                {
                    if (!calls.ContainsKey(c.Id) || c.Connected) return;
                    c.Connected = true;
                }
                Raise(c, "Connected");
            }, null, AnswerDelayMs, Timeout.Infinite);
            return c.Id;
        }

        /// <summary>A second call made while the first is held (the first is put on hold).</summary>
        public string ConsultMakeCall(string number, string attributes)
        {
            lock (sw)
            {
                foreach (var h in calls.Values.Where(o => o.Station == stationId && o.Connected)) h.Held = true;
            }
            return MakeCall(number, attributes);
        }

        public bool Pickup(string interactionId)
        {
            Call c;
            lock (sw)
            {
                c = Own(interactionId);
                if (c == null || c.Connected) return false;
                c.Connected = true;
            }
            Raise(c, "Connected");
            return true;
        }

        public bool Disconnect(string interactionId)
        {
            Call c;
            lock (sw)
            {
                c = Own(interactionId);
                if (c == null) return false;
                calls.Remove(c.Id);
            }
            Raise(c, "InternalDisconnect");
            return true;
        }

        /// <summary>Hands a connected call to another station (ringing there) or number, and leaves it.</summary>
        public bool BlindTransfer(string interactionId, string target)
        {
            Call c, n = null;
            AgentClientOcx4 to;
            lock (sw)
            {
                c = Own(interactionId);
                if (c == null || !c.Connected || string.IsNullOrEmpty(target)) return false;
                calls.Remove(c.Id);
                to = agents.FirstOrDefault(a => a.stationId == target);
                if (to != null) n = NewCall(target, c.Number, false);
            }
            Raise(c, "InternalDisconnect");
            if (n != null) to.Raise(n, "Alerting");
            return true;
        }

        public bool HoldToggle(string interactionId)
        {
            lock (sw)
            {
                var c = Own(interactionId);
                if (c == null || !c.Connected) return false;
                c.Held = !c.Held;
                return true;
            }
        }

        public bool MuteToggle(string interactionId)
        {
            lock (sw)
            {
                var c = Own(interactionId);
                if (c == null || !c.Connected) return false;
                c.Muted = !c.Muted;
                return true;
            }
        }

        /// <summary>
        /// The switch rings a signed-in station with a call from callerNumber ("0" or empty: no caller number);
        /// returns the call's interaction id, or null when no agent is signed in there.
        /// </summary>
        public static string Ring(string stationId, string callerNumber)
        {
            Call c;
            AgentClientOcx4 to;
            lock (sw)
            {
                to = agents.FirstOrDefault(a => a.stationId == stationId);
                if (to == null) return null;
                c = NewCall(stationId, callerNumber, false);
            }
            to.Raise(c, "Alerting");
            return c.Id;
        }

        /// <summary>The far end hangs up.</summary>
        public static bool HangUp(string interactionId)
        {
            Call c;
            AgentClientOcx4 to;
            lock (sw)
            {
                if (interactionId == null || !calls.TryGetValue(interactionId, out c)) return false;
                calls.Remove(interactionId);
                to = agents.FirstOrDefault(a => a.stationId == c.Station);
            }
            if (to != null) to.Raise(c, "ExternalDisconnect");
            return true;
        }

        static void Listen(string serverIp)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(serverIp, out ip)) return;
            try
            {
                line = new TcpListener(ip, SwitchPort);
                line.Start();
            }
            catch (SocketException)
            {
                line = null;
                return;
            }
            var l = line;
            new Thread(() =>
            {
                while (line == l)
                {
                    try
                    {
                        using (var c = l.AcceptTcpClient())
                        using (var r = new StreamReader(c.GetStream()))
                        using (var w = new StreamWriter(c.GetStream()) { AutoFlush = true })
                        {
                            var p = (r.ReadLine() ?? "").Split(' ');
                            if (p[0] == "RING" && p.Length == 3) w.WriteLine(Ring(p[1], p[2]) ?? "NO");
                            else if (p[0] == "HANGUP" && p.Length == 2) w.WriteLine(HangUp(p[1]) ? "OK" : "NO");
                            else w.WriteLine("NO");
                        }
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        static Call NewCall(string station, string number, bool outgoing)
        {
            var c = new Call { Id = (nextCall++).ToString(), Station = station, Number = number ?? "", Outgoing = outgoing };
            calls[c.Id] = c;
            return c;
        }

        Call Own(string interactionId)
        {
            Call c;
            return IsLogined && interactionId != null && calls.TryGetValue(interactionId, out c) && c.Station == stationId ? c : null;
        }

        void Raise(Call c, string state)
        {
            Post(() => { var h = OnCallStateChanged; if (h != null) h(1, c.Station, c.Id, state); });
        }

        void Post(Action a)
        {
            if (ctx != null && Thread.CurrentThread.ManagedThreadId != owner) ctx.Post(o => a(), null);
            else a();
        }
    }
}
