// Stand-in for the maker's EMPRunner.dll (not in the tree): WBForm, the window that runs one job on this PC through the mall engine.
using CommonData;
using CommonLib;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace EMPRunner
{
    /// <summary>
    /// 작업 하나(DProcess)를 이 PC에서 바로 돌리는 실행 창 (개발PC/상품수집용; 작업서버 대기열을 거치지 않는다).
    /// 판매처 엔진(실행 폴더 engine\{dll_code 또는 site_code}.dll 의 BaseShop 상속 클래스)을 올려 첫 동작을 부르고,
    /// 진행 상태는 DProcess 의 콜백(SetStateDelegate 등)과 이 창의 기록란에 남긴다.
    /// </summary>
    public class WBForm : Form
    {
        public DProcess proc;
        /// <summary>엔진이 마지막으로 넘긴 결과 (SetResultData)</summary>
        public object result;
        DMallLogined logined;
        Thread worker;
        TextBox log;

        public WBForm(DProcess proc)
        {
            this.proc = proc;
            this.Text = string.Format("EMP 작업 실행 - {0}", proc.DShopInfo == null ? "" : proc.DShopInfo.site_name);
            this.Width = 640;
            this.Height = 420;
            log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Controls.Add(log);

            // 엔진이 보내는 상태를 원래 받는 곳에도 넘기면서 기록한다
            var setState = proc.SetStateDelegate;
            proc.SetStateDelegate = (pk, state, percent, msg) =>
            {
                Log(string.Format("[{0}] {1}% {2}", state, percent, msg));
                if (setState != null) setState(pk, state, percent, msg);
            };
            if (proc.GetStateDelegate == null)
                proc.GetStateDelegate = pk => this.proc.isCanceled ? ProcessState.취소 : ProcessState.Running;
            // 작업서버 없이 돌 때는 엔진이 넘긴 결과와 로그인 쿠키를 이 창이 받아 둔다
            if (proc.SetResultData == null)
                proc.SetResultData = (pk, data) => { result = data; Log(data is System.Collections.ICollection ? string.Format("결과 받음: {0}건", ((System.Collections.ICollection)data).Count) : "결과 받음"); };
            if (proc.SetLogined == null)
                proc.SetLogined = (pk, cookie) => logined = cookie == null ? null : new DMallLogined { cookie = cookie, login_time = DateTime.Now };
            if (proc.GetLogined == null)
                proc.GetLogined = pk => logined;

            worker = new Thread(Run) { IsBackground = true };
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
        }

        void Log(string msg)
        {
            try
            {
                if (IsDisposed) return;
                if (InvokeRequired) { BeginInvoke(new Action<string>(Log), msg); return; }
                log.AppendText(DateTime.Now.ToString("HH:mm:ss ") + msg + Environment.NewLine);
            }
            catch { }
        }

        void Run()
        {
            BaseShop shop = null;
            try
            {
                ShopEngine.UnpackData(proc.DShopInfo);
                shop = ShopEngine.Load(proc, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine"), null);
                ShopEngine.Run(shop, proc.DShopInfo);
                if (proc.SetStateDelegate != null) proc.SetStateDelegate(proc.pk, ProcessState.ResultProcess, 100, "작업 종료");
            }
            catch (Exception ex)
            {
                var e = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                if (proc.SetStateDelegate != null) proc.SetStateDelegate(proc.pk, ProcessState.Error, 100, e.Message);
            }
            finally
            {
                try { if (shop != null) shop.Dispose(); } catch { }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 창을 닫으면 작업을 취소로 본다
            proc.isCanceled = true;
            base.OnFormClosing(e);
        }
    }
}
