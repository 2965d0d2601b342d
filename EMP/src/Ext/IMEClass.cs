using System;
using System.Runtime.InteropServices;

namespace EMP.Ext
{
    /// <summary>
    /// 한글 입력기(IME) 다루기: 조합 중인 글자를 끝내고(ForceCompleteHangul), 입력 모드를 한글로 바꾼다(SetHangulMode).
    /// 입력기가 없는 곳에서는 아무 일도 하지 않는다.
    /// </summary>
    public static class IMEClass
    {
        const int NI_COMPOSITIONSTR = 0x0015;
        const int CPS_COMPLETE = 0x0001;
        const int IME_CMODE_HANGUL = 0x0001;

        [DllImport("user32.dll")]
        static extern IntPtr GetFocus();

        [DllImport("imm32.dll")]
        static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("imm32.dll")]
        static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        [DllImport("imm32.dll")]
        static extern bool ImmNotifyIME(IntPtr hIMC, int dwAction, int dwIndex, int dwValue);

        [DllImport("imm32.dll")]
        static extern bool ImmGetConversionStatus(IntPtr hIMC, out int conversion, out int sentence);

        [DllImport("imm32.dll")]
        static extern bool ImmSetConversionStatus(IntPtr hIMC, int conversion, int sentence);

        /// <summary>포커스를 가진 창에서 조합 중인 한글을 확정한다.</summary>
        public static void ForceCompleteHangul()
        {
            WithContext(h => ImmNotifyIME(h, NI_COMPOSITIONSTR, CPS_COMPLETE, 0));
        }

        /// <summary>포커스를 가진 창의 입력 모드를 한글로 한다.</summary>
        public static void SetHangulMode()
        {
            WithContext(h =>
            {
                int conversion, sentence;
                // Only the Hangul bit is ORed in, so other conversion flags are kept. Nothing
                // changes if the status cannot be read.
                if (ImmGetConversionStatus(h, out conversion, out sentence))
                    ImmSetConversionStatus(h, conversion | IME_CMODE_HANGUL, sentence);
            });
        }

        static void WithContext(Action<IntPtr> action)
        {
            try
            {
                IntPtr hWnd = GetFocus();
                // GetFocus only sees windows of the calling thread's queue, so call from the UI
                // thread. With no focus, nothing happens.
                if (hWnd == IntPtr.Zero) return;
                IntPtr hIMC = ImmGetContext(hWnd);
                // A focused window with no IME context is left alone.
                if (hIMC == IntPtr.Zero) return;
                try
                {
                    action(hIMC);
                }
                finally
                {
                    // Each ImmGetContext must be paired with ImmReleaseContext, even when the
                    // action throws.
                    ImmReleaseContext(hWnd, hIMC);
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
