using System;
using System.Windows.Forms;

namespace EMPServer
{
    static class InvokeExt
    {
        public static void Invoke<T>(this T c, Action<T> action)
            where T : Control
        {
            // Off the UI thread, this re-calls itself through Invoke and blocks until the action
            // has run there.
            if (c.InvokeRequired) c.Invoke(new Action<T, Action<T>>(Invoke), new object[] { c, action });
            else action(c);
        }

        public static void InvokeAsync<T>(this T c, Action<T> action)
            where T : Control
        {
            // BeginInvoke returns at once; the action runs later on the UI thread.
            if (c.InvokeRequired) c.BeginInvoke(new Action<T, Action<T>>(InvokeAsync), new object[] { c, action });
            else action(c);
        }
    }
} // EMPServer
