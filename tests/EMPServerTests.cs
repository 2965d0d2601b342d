using CommonData;
using EMPServer;
using RabbitMQ.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Xunit;

namespace EMP.Tests
{
    /// <summary>
    /// The work server hosted like EMPServerPanel.StartServer does (TcpChannel on 127.0.0.1, Singleton ProcessServer),
    /// reached like AppData.ConnectWS does; its jobs run through the stand-in mall's engine B999.dll that the build puts in
    /// the engine folder, against the stand-in mall (SCMLoginPage) on a free 127.0.0.1 port.
    /// </summary>
    public class EMPServerFixture : IDisposable
    {
        /// <summary>
        /// A remoting proxy, so each call goes over the TCP channel to the hosted instance.
        /// </summary>
        public ProcessServer Server;
        public SCMLoginPage.MallSite Mall;
        private TcpChannel channel;

        /// <summary>
        /// Binds port 0 so the OS picks a free port, reads the port number back and releases it for
        /// the caller to bind.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public EMPServerFixture()
        {
            Mall = SCMLoginPage.Program.Start(FreePort(), null);
            int port = FreePort();

            Hashtable props = new Hashtable();
            props["port"] = port;
            props["bindTo"] = "127.0.0.1";
            props["name"] = "EMPServerTests";
            // Binary formatters on both ends, with the server's type filter set to Low.
            channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low });
            ChannelServices.RegisterChannel(channel, false);
            // In Singleton mode, every call through any proxy reaches the same ProcessServer, so
            // queue and state are shared by all tests in the class.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ProcessServer), "EMPServerTest", WellKnownObjectMode.Singleton);
            Server = (ProcessServer)Activator.GetObject(typeof(ProcessServer), string.Format("tcp://127.0.0.1:{0}/EMPServerTest", port));
            // Sets MaxRunning on the shared server to 3.
            Server.MaxRunning = 3;
        }

        public void Dispose()
        {
            // as EMPServerPanel.StopServer: RequestQuit also closes the server's RabbitMQ connection
            Server.RequestQuit();
            // Engines are cleared after the quit request, and only then are the channel and the
            // mall released.
            Server.ClearEngineStor();
            ChannelServices.UnregisterChannel(channel);
            Mall.Dispose();
        }
    }

    public class EMPServerTests : IClassFixture<EMPServerFixture>
    {
        private readonly ProcessServer ws;
        private readonly SCMLoginPage.MallSite mall;

        public EMPServerTests(EMPServerFixture f)
        {
            ws = f.Server;
            mall = f.Mall;
        }

        // A job for the stand-in mall's seller ID, carrying (packed, as AppWork sends it) the api row and the mall table row with the admin address
        private static DShopInfo Job(string account, DAction action, string mallUrl, string site_code = "B999")
        {
            // The fixed seller login is used for every job. Only the account code, action, mall
            // address and site code vary.
            DShopInfo info = new DShopInfo { site_code = site_code, site_name = "스탠드인 몰", id = "scmuser", pw = "scmpass", account_code = account, worker_id = "user1", group_code = "주문" };
            info.action.Add(action);
            DataTable malls = new DataTable("MallTable");
            malls.Columns.Add("code");
            malls.Columns.Add("url_admin");
            malls.Rows.Add(site_code, mallUrl + "login.html");
            DataTable api = new DataTable("api");
            api.Columns.Add("amp_program_code");
            api.Rows.Add(account);
            DataSet ds = new DataSet();
            ds.Tables.Add(api);
            ds.Tables.Add(malls);
            // The api table and the mall table travel gzip-packed in result.
            info.result = DShopInfo.setGzipDataSet(ds);
            return info;
        }

        /// <summary>
        /// Polls up to 300 times at 100 ms, about 30 seconds. ok keeps the last answer, so the
        /// assert fails only if the condition never became true.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            bool ok = false;
            for (int i = 0; i < 300 && !(ok = done()); i++) Thread.Sleep(100);
            Assert.True(ok);
        }

        [Fact]
        public void QueuedJobRunsThroughItsEngineAndIsCompletedByTheClient()
        {
            string ocode = (string)EngineJobsTests.MallPost(mall, "shop/order", "pname", "양말", "price", "3000", "gname", "홍길동", "gaddress", "서울")["ocode"];
            ws.AddQueue(Job("acc1", DAction.Order신규주문수집, mall.Url));
            // The pk is read while the job is still queued, to match it later against the finished
            // process.
            int pk = ws.WorkProcess.Single(o => o.account_code == "acc1").pk;
            ws.DeQueue();

            // WorkBackGround.FindEndingWorkingAndDo
            WaitFor(() => ws.GetEndingProcessCount("acc1", "user1") > 0);
            DProcess proc = ws.GetEndingProcess("acc1", "user1").Single();
            // These are the client's completion steps: first StartWokingComplete at 95, then
            // reading the result list, then Complete at 100 with "1건 처리완료" for the one order.
            ws.SetState(proc.pk, ProcessState.StartWokingComplete, 95, "완료중...");
            var orders = (List<DOrderData>)ws.GetResultObject(proc.pk);
            ws.SetState(proc.pk, ProcessState.Complete, 100, string.Format("{0}건 처리완료", orders.Count));

            Assert.Equal(pk, proc.pk);
            Assert.Equal(ocode, orders.Single().ocode);
            DWorkProcess w = ws.WorkProcess.Single(o => o.pk == pk);
            Assert.Equal("완료", w.state);
            Assert.Equal("1건 처리완료", w.state_msg);
            Assert.Equal(0, ws.GetRunningCount("acc1"));
        }

        [Fact]
        public void NetworkErrorOfTheEngineIsOfferedForRestart()
        {
            // nothing listens on the mall's address: the connection is refused
            ws.AddQueue(Job("acc2", DAction.Order정산수집, string.Format("http://127.0.0.1:{0}/", EMPServerFixture.FreePort())));
            ws.DeQueue();

            // WorkBackGround.FindErrorWorkingRestart, then the rerun puts it back to 대기
            WaitFor(() => ws.GetErrorRestartProcessCount("acc2", "user1") > 0);
            DProcess proc = ws.GetErrorRestartProcess("acc2", "user1").Single();
            // The "[RST] " prefix on the state message marks the job as a network failure offered
            // for restart.
            Assert.StartsWith("[RST] ", proc.StateMsg);
            // The restart count is raised before the state goes back to 대기, and the assert expects
            // it to be 1.
            ws.IncErrorRestartCount(new[] { proc.pk });
            ws.SetState(proc.pk, ProcessState.대기, 0, "네트워크 오류로 인한 자동 재시도 대기중...");

            Assert.Equal("대기", ws.WorkProcess.Single(o => o.pk == proc.pk).state);
            Assert.Equal(1, ws.GetProcessInfoByPK(proc.pk).ErrorRestartCount);
            ws.DeleteProcess(proc.pk);
        }

        [Fact]
        public void CancelRequestStopsTheRunningEngine()
        {
            // a mall that takes the connection and never answers keeps the engine running
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            ws.AddQueue(Job("acc3", DAction.Order주문상태동기화, string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)silent.LocalEndpoint).Port)));
            ws.DeQueue();
            WaitFor(() => ws.GetRunningCount("acc3") == 1);
            int pk = ws.WorkProcess.Single(o => o.account_code == "acc3").pk;

            // Asks for cancel. The running count for acc3 is expected to be 0 right after this
            // call returns.
            ws.SetState(pk, ProcessState.취소요청, 0, "취소 요청중...");

            Assert.Equal(0, ws.GetRunningCount("acc3"));
            // The result object is sampled after 300 ms and compared again 500 ms later. An
            // unchanged value shows the engine no longer writes to it.
            Thread.Sleep(300);
            object last = ws.GetResultObject(pk);
            Thread.Sleep(500);
            Assert.Equal(last, ws.GetResultObject(pk));
            Assert.Equal(pk, ws.GetReqeustCancelProcess("acc3").Single().pk);
            ws.DeleteProcess(pk);
            silent.Stop();
        }

        [Fact]
        public void JobOfAMallWithoutEngineEndsInTheLoadError()
        {
            // T404 has no engine dll, so loading fails and state_msg ends with the engine/T404.dll
            // path.
            ws.AddQueue(Job("acc5", DAction.Order신규주문수집, mall.Url, "T404"));
            ws.DeQueue();

            WaitFor(() => ws.WorkProcess.Single(o => o.account_code == "acc5").state == "오류");
            DWorkProcess w = ws.WorkProcess.Single(o => o.account_code == "acc5");
            Assert.StartsWith("엔진로드실패 ", w.state_msg);
            Assert.EndsWith(Path.Combine("engine", "T404.dll"), w.state_msg);
            ws.DeleteProcess(w.pk);
        }

        [Fact]
        public void AddedJobIsAnnouncedOnTheServerExchange()
        {
            // as ChattingControlMQ.SubscribeEmpWorkServerNotify: the client queue is bound to the server's exchange (RabbitMQ on 127.0.0.1)
            using (var conn = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection())
            using (var ch = conn.CreateModel())
            {
                // A server-named queue bound with an empty routing key to the server's exchange.
                string q = ch.QueueDeclare().QueueName;
                ch.QueueBind(q, ws.GetMQServerExchangeName(), "");
                ws.AddQueue(Job("acc4", DAction.Order신규주문수집, mall.Url));

                BasicGetResult msg = null;
                // Messages are taken with automatic acknowledgement, and any of another type are
                // consumed and passed over until WS_NewWorkAdded arrives.
                WaitFor(() => (msg = ch.BasicGet(q, true)) != null && msg.BasicProperties.Type == "WS_NewWorkAdded");
                var w = (DWorkProcess)ObjectByteArrayConverter.ByteArrayToObject(msg.Body.ToArray());
                Assert.Equal("acc4", w.account_code);
                // No DeQueue is called here, so the announced job is still 대기.
                Assert.Equal("대기", w.state);
                ws.DeleteProcess(w.pk);
            }
        }
    }
}
