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
                shop = LoadEngine(proc);
                IShop engine = shop as IShop;
                DAction action = proc.DShopInfo.action[0];
                switch (action)
                {
                    case DAction.로그인: engine.Login(); break;
                    case DAction.Prod상품등록: shop.RegistProd(engine); break;
                    case DAction.Prod상품수정: shop.EditProd(engine); break;
                    case DAction.Prod상품취소: shop.CancelProd(engine); break;
                    case DAction.Prod상품재등록: shop.RegistProdRe(engine); break;
                    case DAction.Prod상품연장: shop.ExtentProd(engine); break;
                    case DAction.Prod일시품절: shop.StopProd(engine); break;
                    case DAction.Prod일시품절복구: shop.RestoreProd(engine); break;
                    case DAction.Prod상품동기화: shop.SyncProd(engine); break;
                    default:
                        MethodInfo m = shop.GetType().GetMethod(action.ToString(), Type.EmptyTypes);
                        if (m == null)
                            throw new Exception(string.Format("{0} 엔진은 {1} 작업을 지원하지 않습니다.", proc.DShopInfo.site_name, action));
                        m.Invoke(shop, null);
                        break;
                }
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

        static BaseShop LoadEngine(DProcess proc)
        {
            DShopInfo info = proc.DShopInfo;
            string code = string.IsNullOrEmpty(info.dll_code) ? info.site_code : info.dll_code;
            string dll_path = string.IsNullOrEmpty(info.dev_dll_path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine", code + ".dll") : info.dev_dll_path;
            if (!File.Exists(dll_path))
                throw new Exception(string.Format("엔진로드실패 {0}", dll_path));
            foreach (Type type in Assembly.LoadFile(dll_path).GetTypes())
            {
                if (type.BaseType != null && type.BaseType.ToString().Contains("BaseShop"))
                    return (BaseShop)Activator.CreateInstance(type, proc);
            }
            throw new Exception(string.Format("엔진로드실패(2) {0}", dll_path));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 창을 닫으면 작업을 취소로 본다
            proc.isCanceled = true;
            base.OnFormClosing(e);
        }
    }
}
