// Stand-in for the AutoItX .NET assembly (AutoItX3.Assembly, namespace AutoIt; not served by any registry):
// the window calls EMP makes to log in to a courier's desktop client. Windows are found with user32
// (EnumWindows / EnumChildWindows) by "[CLASS:x; INSTANCE:n]", "[TITLE:x; INSTANCE:n]" or a title substring;
// controls by their ID or "[CLASS:x; INSTANCE:n]". Results are AutoIt-style: 1 found/done, 0 not.
// Where user32 does not exist (not Windows) nothing is found and every call returns 0.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace AutoIt
{
    public static class AutoItX
    {
        static readonly Dictionary<string, int> options = new Dictionary<string, int>();

        delegate bool EnumProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")] static extern bool EnumWindows(EnumProc proc, IntPtr lParam);
        [DllImport("user32.dll")] static extern bool EnumChildWindows(IntPtr parent, EnumProc proc, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetClassName(IntPtr hWnd, StringBuilder sb, int max);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetWindowText(IntPtr hWnd, StringBuilder sb, int max);
        [DllImport("user32.dll")] static extern bool IsWindowVisible(IntPtr hWnd);
        [DllImport("user32.dll")] static extern int GetDlgCtrlID(IntPtr hWnd);
        [DllImport("user32.dll")] static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);
        [DllImport("user32.dll")] static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        const int WM_SETTEXT = 0x000C;
        const int BM_CLICK = 0x00F5;

        /// <summary>옵션을 정하고 예전 값을 돌려준다.</summary>
        public static int AutoItSetOption(string option, int value)
        {
            int old;
            options.TryGetValue(option, out old);
            // Options are only recorded here and nothing reads them back, so settings such as the
            // title match mode change no later call, unlike AutoIt. An option never set before
            // gives 0 as its old value.
            options[option] = value;
            return old;
        }

        /// <summary>창이 나타날 때까지 timeout 초 기다린다 (0 이면 계속).</summary>
        public static int WinWait(string title, string text = "", int timeout = 0)
        {
            // The text argument is ignored here, as in every window and control call of this
            // class. AutoIt also requires that text to be in the window.
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (true)
            {
                if (FindWindow(title) != IntPtr.Zero) return 1;
                if (timeout > 0 && DateTime.Now >= end) return 0;
                Thread.Sleep(250);
            }
        }

        public static int WinActivate(string title, string text = "")
        {
            IntPtr h = FindWindow(title);
            return h != IntPtr.Zero && Call(() => SetForegroundWindow(h)) ? 1 : 0;
        }

        public static int ControlSetText(string title, string text, string control, string newText)
        {
            IntPtr c = FindControl(title, control);
            if (c == IntPtr.Zero) return 0;
            return Call(() => { SendMessage(c, WM_SETTEXT, IntPtr.Zero, newText); return true; }) ? 1 : 0;
        }

        public static int ControlClick(string title, string text, string control)
        {
            IntPtr c = FindControl(title, control);
            if (c == IntPtr.Zero) return 0;
            // BM_CLICK is sent here, where AutoIt sends mouse button messages to the control, so
            // only controls that handle BM_CLICK react.
            return Call(() => { SendMessage(c, BM_CLICK, IntPtr.Zero, IntPtr.Zero); return true; }) ? 1 : 0;
        }

        static bool Call(Func<bool> f)
        {
            try { return f(); }
            catch (DllNotFoundException) { return false; }
            catch (EntryPointNotFoundException) { return false; }
        }

        /// <summary>"[CLASS:x; INSTANCE:n]" 같은 지정을 (CLASS, TITLE, INSTANCE) 로 나눈다.</summary>
        static Dictionary<string, string> Spec(string s)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            s = (s ?? "").Trim();
            if (s.StartsWith("[") && s.EndsWith("]"))
            {
                foreach (string part in s.Substring(1, s.Length - 2).Split(';'))
                {
                    int i = part.IndexOf(':');
                    if (i > 0) d[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim();
                }
            }
            else
            {
                // A plain title matches anywhere in the window title. AutoIt does that only in
                // title match mode 2, and its default mode matches from the start of the title.
                d["SUBTITLE"] = s;
            }
            return d;
        }

        static bool Matches(IntPtr h, Dictionary<string, string> spec)
        {
            var sb = new StringBuilder(256);
            string v;
            if (spec.TryGetValue("CLASS", out v))
            {
                GetClassName(h, sb, sb.Capacity);
                if (sb.ToString() != v) return false;
            }
            sb.Clear();
            GetWindowText(h, sb, sb.Capacity);
            if (spec.TryGetValue("TITLE", out v) && sb.ToString() != v) return false;
            if (spec.TryGetValue("SUBTITLE", out v) && !sb.ToString().Contains(v)) return false;
            if (spec.TryGetValue("ID", out v) && GetDlgCtrlID(h).ToString() != v) return false;
            return true;
        }

        static int Instance(Dictionary<string, string> spec)
        {
            string v;
            int n;
            return spec.TryGetValue("INSTANCE", out v) && int.TryParse(v, out n) && n > 0 ? n : 1;
        }

        static IntPtr FindWindow(string title)
        {
            var spec = Spec(title);
            int want = Instance(spec), seen = 0;
            IntPtr found = IntPtr.Zero;
            Call(() => EnumWindows((h, l) =>
            {
                if (IsWindowVisible(h) && Matches(h, spec) && ++seen == want)
                {
                    found = h;
                    return false;
                }
                return true;
            }, IntPtr.Zero));
            return found;
        }

        static IntPtr FindControl(string title, string control)
        {
            IntPtr win = FindWindow(title);
            if (win == IntPtr.Zero) return IntPtr.Zero;
            int id;
            var spec = int.TryParse(control, out id) ? new Dictionary<string, string> { { "ID", control } } : Spec(control);
            int want = Instance(spec), seen = 0;
            IntPtr found = IntPtr.Zero;
            Call(() => EnumChildWindows(win, (h, l) =>
            {
                if (Matches(h, spec) && ++seen == want)
                {
                    found = h;
                    return false;
                }
                return true;
            }, IntPtr.Zero));
            return found;
        }
    }
}
