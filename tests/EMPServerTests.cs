using CommonData;
using EMPServer;
using Microsoft.CSharp;
using RabbitMQ.Client;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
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
    /// reached like AppData.ConnectWS does, with a mall engine T001.dll compiled into the engine folder.
    /// </summary>
    public class EMPServerFixture : IDisposable
    {
        public ProcessServer Server;
        private TcpChannel channel;

        private const string EngineSource = @"
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using CommonData;
public class T001 : CommonLib.BaseShop
{
    public T001(DProcess p) { proc = p; info = p.DShopInfo; }
    public void Order신규주문수집() { SetResultObject(new List<DOrderData> { new DOrderData { ocode = info.id + ""-1"" } }); }
    public void Order정산수집() { throw new WebException(""연결이 끊어졌습니다""); }
    public void Order주문상태동기화() { for (int i = 0; i < 300; i++) { SetResultObject(i); Thread.Sleep(100); } }
}";

        public EMPServerFixture()
        {
            string engineDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine");
            Directory.CreateDirectory(engineDir);
            CompilerParameters opt = new CompilerParameters { OutputAssembly = Path.Combine(engineDir, "T001.dll") };
            foreach (var a in new[] { typeof(CommonLib.BaseShop).Assembly, typeof(DProcess).Assembly })
            {
                opt.ReferencedAssemblies.Add(a.Location);
                foreach (var r in a.GetReferencedAssemblies())
                {
                    try { opt.ReferencedAssemblies.Add(System.Reflection.Assembly.Load(r).Location); }
                    catch (FileNotFoundException) { } // not needed to compile the engine
                }
            }
            CompilerResults res = new CSharpCodeProvider().CompileAssemblyFromSource(opt, EngineSource);
            Assert.False(res.Errors.HasErrors, string.Join("\n", res.Errors.Cast<CompilerError>()));

            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            Hashtable props = new Hashtable();
            props["port"] = port;
            props["bindTo"] = "127.0.0.1";
            props["name"] = "EMPServerTests";
            channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full });
            ChannelServices.RegisterChannel(channel, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ProcessServer), "EMPServerTest", WellKnownObjectMode.Singleton);
            Server = (ProcessServer)Activator.GetObject(typeof(ProcessServer), string.Format("tcp://127.0.0.1:{0}/EMPServerTest", port));
            Server.MaxRunning = 3;
        }

        public void Dispose()
        {
            // as EMPServerPanel.StopServer: RequestQuit also closes the server's RabbitMQ connection
            Server.RequestQuit();
            Server.ClearEngineStor();
            ChannelServices.UnregisterChannel(channel);
        }
    }

    public class EMPServerTests : IClassFixture<EMPServerFixture>
    {
        private readonly ProcessServer ws;

        public EMPServerTests(EMPServerFixture f)
        {
            ws = f.Server;
        }

        private static DShopInfo Job(string account, DAction action)
        {
            DShopInfo info = new DShopInfo { site_code = "T001", site_name = "테스트몰", id = "seller", account_code = account, worker_id = "user1", group_code = "주문" };
            info.action.Add(action);
            return info;
        }

        private static void WaitFor(Func<bool> done)
        {
            bool ok = false;
            for (int i = 0; i < 300 && !(ok = done()); i++) Thread.Sleep(100);
            Assert.True(ok);
        }

        [Fact]
        public void QueuedJobRunsThroughItsEngineAndIsCompletedByTheClient()
        {
            ws.AddQueue(Job("acc1", DAction.Order신규주문수집));
            int pk = ws.WorkProcess.Single(o => o.account_code == "acc1").pk;
            ws.DeQueue();

            // WorkBackGround.FindEndingWorkingAndDo
            WaitFor(() => ws.GetEndingProcessCount("acc1", "user1") > 0);
            DProcess proc = ws.GetEndingProcess("acc1", "user1").Single();
            ws.SetState(proc.pk, ProcessState.StartWokingComplete, 95, "완료중...");
            var orders = (List<DOrderData>)ws.GetResultObject(proc.pk);
            ws.SetState(proc.pk, ProcessState.Complete, 100, string.Format("{0}건 처리완료", orders.Count));

            Assert.Equal(pk, proc.pk);
            Assert.Equal("seller-1", orders.Single().ocode);
            DWorkProcess w = ws.WorkProcess.Single(o => o.pk == pk);
            Assert.Equal("완료", w.state);
            Assert.Equal("1건 처리완료", w.state_msg);
            Assert.Equal(0, ws.GetRunningCount("acc1"));
        }

        [Fact]
        public void NetworkErrorOfTheEngineIsOfferedForRestart()
        {
            ws.AddQueue(Job("acc2", DAction.Order정산수집));
            ws.DeQueue();

            // WorkBackGround.FindErrorWorkingRestart, then the rerun puts it back to 대기
            WaitFor(() => ws.GetErrorRestartProcessCount("acc2", "user1") > 0);
            DProcess proc = ws.GetErrorRestartProcess("acc2", "user1").Single();
            Assert.StartsWith("[RST] ", proc.StateMsg);
            ws.IncErrorRestartCount(new[] { proc.pk });
            ws.SetState(proc.pk, ProcessState.대기, 0, "네트워크 오류로 인한 자동 재시도 대기중...");

            Assert.Equal("대기", ws.WorkProcess.Single(o => o.pk == proc.pk).state);
            Assert.Equal(1, ws.GetProcessInfoByPK(proc.pk).ErrorRestartCount);
            ws.DeleteProcess(proc.pk);
        }

        [Fact]
        public void CancelRequestStopsTheRunningEngine()
        {
            ws.AddQueue(Job("acc3", DAction.Order주문상태동기화));
            ws.DeQueue();
            WaitFor(() => ws.GetRunningCount("acc3") == 1);
            int pk = ws.WorkProcess.Single(o => o.account_code == "acc3").pk;

            ws.SetState(pk, ProcessState.취소요청, 0, "취소 요청중...");

            Assert.Equal(0, ws.GetRunningCount("acc3"));
            Thread.Sleep(300);
            object last = ws.GetResultObject(pk);
            Thread.Sleep(500);
            Assert.Equal(last, ws.GetResultObject(pk));
            Assert.Equal(pk, ws.GetReqeustCancelProcess("acc3").Single().pk);
            ws.DeleteProcess(pk);
        }

        [Fact]
        public void AddedJobIsAnnouncedOnTheServerExchange()
        {
            // as ChattingControlMQ.SubscribeEmpWorkServerNotify: the client queue is bound to the server's exchange (RabbitMQ on 127.0.0.1)
            using (var conn = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection())
            using (var ch = conn.CreateModel())
            {
                string q = ch.QueueDeclare().QueueName;
                ch.QueueBind(q, ws.GetMQServerExchangeName(), "");
                ws.AddQueue(Job("acc4", DAction.Order신규주문수집));

                BasicGetResult msg = null;
                WaitFor(() => (msg = ch.BasicGet(q, true)) != null && msg.BasicProperties.Type == "WS_NewWorkAdded");
                var w = (DWorkProcess)ObjectByteArrayConverter.ByteArrayToObject(msg.Body.ToArray());
                Assert.Equal("acc4", w.account_code);
                Assert.Equal("대기", w.state);
                ws.DeleteProcess(w.pk);
            }
        }
    }
}
