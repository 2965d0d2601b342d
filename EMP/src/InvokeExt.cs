using System;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// UI Thread Synchronisation
    ///     - 비동기 호출을 사용하여 단순화 처리 방식의 예제
    /// 
    /// 예제
    ///         // 1.1.  To call a control method on the main thread
    ///         textBox1.Invoke(tb => tb.Text = "Text Set With Invoke");
    ///         
    ///         // 1.2.  To call a form method on the main thread
    ///         this.Invoke(f => f.Activate());
    /// </summary>
    internal static class InvokeExt
    {
        /// <summary>
        /// Runs the action on the control's UI thread and blocks the caller until it finishes. A
        /// null control does nothing.
        /// </summary>
        public static void Invoke<T>(this T c, Action<T> action)
          where T : Control
        {
            if (c == null) return;
            if (c.InvokeRequired)
                c.Invoke(new Action<T, Action<T>>(Invoke), c, action);
            else
                action(c);
        }

        /// <summary>
        /// Off the UI thread this queues the action and returns at once. On the UI thread it runs
        /// immediately.
        /// </summary>
        public static void InvokeAsync<T>(this T c, Action<T> action)
          where T : Control
        {
            if (c == null) return;
            if (c.InvokeRequired)
                c.BeginInvoke(new Action<T, Action<T>>(InvokeAsync), c, action);
            else
                action(c);
        }
    }
}
