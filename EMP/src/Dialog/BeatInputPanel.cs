/*
 * Input panel whose font size follows the user's zoom ratio. It subscribes to the zoom-change
 * event when created, recomputes the font whenever the ratio or fontSize changes, and unsubscribes
 * on dispose.
 */
using System;
using System.Drawing;

namespace EMP
{
    /// <summary>
    /// 화면 배율(AppData.User.pct)을 따라 글꼴 크기가 바뀌는 입력패널. fontSize 는 100% 일 때의 크기.
    /// </summary>
    public class BeatInputPanel : C1.Win.C1InputPanel.C1InputPanel
    {
        private double _fontSize = 9d;

        public BeatInputPanel()
        {
            try
            {
                if (AppData.User != null)
                {
                    AppData.User.ZoomModeChanged += User_ZoomModeChanged;
                }
            }
            catch { }
        }

        /// <summary>
        /// 100% 배율일 때의 글꼴 크기 (pt)
        /// </summary>
        public double fontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                ApplyZoom();
            }
        }

        private void User_ZoomModeChanged(object sender, EventArgs e)
        {
            try
            {
                // The event can be raised from another thread; once a handle exists, the update is
                // posted to the UI thread, otherwise it runs directly.
                if (IsHandleCreated && InvokeRequired) BeginInvoke(new Action(ApplyZoom));
                else ApplyZoom();
            }
            catch { }
        }

        private void ApplyZoom()
        {
            double pct = 1d;
            try { pct = AppData.User.pct; } catch { }
            // A missing or non-positive ratio falls back to 100%; with fontSize 9 and a ratio of
            // 1.25 the font becomes 11.25 pt.
            if (pct <= 0) pct = 1d;
            Font = new Font(Font.FontFamily, (float)(_fontSize * pct), Font.Style);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Unsubscribing stops the long-lived user object from raising events into a
                // disposed panel.
                if (disposing && AppData.User != null) AppData.User.ZoomModeChanged -= User_ZoomModeChanged;
            }
            catch { }
            base.Dispose(disposing);
        }
    }
}
