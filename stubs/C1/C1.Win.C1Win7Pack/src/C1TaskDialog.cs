// Stand-in for ComponentOne C1.Win.C1Win7Pack (commercial, served by no registry): the task dialog, shown as a plain
// Windows Forms dialog (instruction, content, command buttons, common buttons, check box, footer) that returns the button pressed,
// and the taskbar button, which keeps its progress values (no taskbar progress exists outside Windows).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Win7Pack
{
    public class C1TaskDialog : Component
    {
        private readonly C1CustomButtonCollection customButtons = new C1CustomButtonCollection();
        private TaskDialogCommonButtons defaultButton = TaskDialogCommonButtons.None;
        private Form form;
        private Label instructionLabel, contentLabel, footerLabel;
        private bool checkBoxChecked;

        public event TaskDialogTimerTickEventHandler TimerTick;

        public C1TaskDialog() { }

        public C1TaskDialog(IContainer container) { if (container != null) container.Add(this); }

        public string WindowTitle { get; set; } = "";
        public string MainInstruction { get; set; } = "";
        public string Content { get; set; } = "";
        public TaskDialogCommonIcon MainCommonIcon { get; set; }
        public TaskDialogCommonIcon FooterCommonIcon { get; set; }
        public string FooterText { get; set; } = "";
        public TaskDialogCommonButtons CommonButtons { get; set; }
        public C1CustomButtonCollection CustomButtons { get { return customButtons; } }
        public string ExpandedControlText { get; set; } = "";
        public string ExpandedInformation { get; set; } = "";
        public bool AllowCancel { get; set; }
        public bool EnableTimer { get; set; }
        /// <summary>
        /// Nothing here reads this value, and the form always auto-sizes with its text capped at
        /// 420 pixels wide. The native task dialog instead uses this flag to size its width from
        /// the content.
        /// </summary>
        public bool SizeToContent { get; set; }
        public int NextID { get; set; }
        public object Tag { get; set; }
        public bool EnableCheckBox { get; set; }
        public string CheckBoxText { get; set; } = "";
        public bool CheckedByDefault { get; set; }

        // state of the check box when the dialog closed
        public bool CheckBoxChecked { get { return checkBoxChecked; } }

        // the button that closed the dialog last: a common button, or the ID of a custom button
        public TaskDialogResult DialogResult { get; private set; }

        // the custom button that closed the dialog last (null when it was a common button)
        public C1CustomButton ClickedCustomButton { get; private set; }

        public void SetDefaultButton(TaskDialogCommonButtons button)
        {
            defaultButton = button;
        }

        // closes the open dialog as if its default button were pressed (Cancel when it has none)
        public void Close()
        {
            var f = form;
            if (f == null || f.IsDisposed) return;
            Action close = () =>
            {
                if (form != f || f.IsDisposed) return;
                DialogResult = defaultButton != TaskDialogCommonButtons.None ? ToResult(defaultButton) : TaskDialogResult.Cancel;
                f.Close();
            };
            if (f.InvokeRequired) f.BeginInvoke(close); else close();
        }

        public TaskDialogResult Show()
        {
            DialogResult = TaskDialogResult.None;
            ClickedCustomButton = null;
            checkBoxChecked = CheckedByDefault;
            using (var f = BuildForm())
            {
                form = f;
                Timer timer = null;
                if (EnableTimer)
                {
                    var started = DateTime.Now;
                    timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        TimerTick?.Invoke(this, new TaskDialogTimerTickEventArgs((int)(DateTime.Now - started).TotalMilliseconds));
                        RefreshTexts();
                    };
                    f.Shown += (s, e) => timer.Start();
                }
                try
                {
                    f.ShowDialog(Form.ActiveForm);
                }
                finally
                {
                    if (timer != null) timer.Dispose();
                    form = null;
                }
                if (DialogResult == TaskDialogResult.None) DialogResult = TaskDialogResult.Cancel;
            }
            return DialogResult;
        }

        private void RefreshTexts()
        {
            if (form == null) return;
            instructionLabel.Text = MainInstruction;
            contentLabel.Text = Content;
            footerLabel.Text = FooterText;
            footerLabel.Parent.Visible = !string.IsNullOrEmpty(FooterText);
        }

        private Form BuildForm()
        {
            var f = new Form
            {
                Text = WindowTitle,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(10),
                KeyPreview = true,
            };
            bool hasCancel = (CommonButtons & TaskDialogCommonButtons.Cancel) != 0;
            f.ControlBox = AllowCancel || hasCancel;

            var body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Dock = DockStyle.Fill };
            var head = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, WrapContents = false };
            Image icon = IconOf(MainCommonIcon);
            if (icon != null) head.Controls.Add(new PictureBox { Image = icon, Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage });
            var texts = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            instructionLabel = new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(420, 0), ForeColor = Color.FromArgb(0, 51, 153), Font = new Font(Control.DefaultFont.FontFamily, 11f, FontStyle.Bold) };
            contentLabel = new Label { Text = Content, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 8, 3, 3) };
            texts.Controls.Add(instructionLabel);
            texts.Controls.Add(contentLabel);
            head.Controls.Add(texts);
            body.Controls.Add(head);

            foreach (var cb in customButtons)
            {
                var button = cb;
                var b = new Button
                {
                    Text = string.IsNullOrEmpty(cb.Note) ? cb.Text : cb.Text + Environment.NewLine + cb.Note,
                    AutoSize = true,
                    MinimumSize = new Size(420, 36),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Image = cb.ShowElevationIcon ? SystemIcons.Shield.ToBitmap() : null,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                };
                b.Enabled = cb.Enabled;
                EventHandler onEnabled = (s, e) =>
                {
                    if (b.IsDisposed) return;
                    if (b.InvokeRequired) b.BeginInvoke((Action)(() => b.Enabled = button.Enabled));
                    else b.Enabled = button.Enabled;
                };
                cb.EnabledChanged += onEnabled;
                f.FormClosed += (s, e) => button.EnabledChanged -= onEnabled;
                b.Click += (s, e) =>
                {
                    ClickedCustomButton = button;
                    DialogResult = (TaskDialogResult)button.ID;
                    f.Close();
                };
                body.Controls.Add(b);
            }

            if (!string.IsNullOrEmpty(ExpandedInformation))
            {
                var more = new Label { Text = ExpandedInformation, AutoSize = true, MaximumSize = new Size(420, 0), Visible = false };
                var toggle = new LinkLabel { Text = string.IsNullOrEmpty(ExpandedControlText) ? "..." : ExpandedControlText, AutoSize = true };
                toggle.LinkClicked += (s, e) => more.Visible = !more.Visible;
                body.Controls.Add(toggle);
                body.Controls.Add(more);
            }

            if (EnableCheckBox)
            {
                var check = new CheckBox { Text = CheckBoxText, AutoSize = true, Checked = CheckedByDefault };
                check.CheckedChanged += (s, e) => checkBoxChecked = check.Checked;
                body.Controls.Add(check);
            }

            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false, Anchor = AnchorStyles.Right, MinimumSize = new Size(420, 0) };
            // right to left, so the last added stands leftmost: Close, Cancel, Retry, No, Yes, OK read OK ... Close
            foreach (var kind in new[] { TaskDialogCommonButtons.Close, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.Retry, TaskDialogCommonButtons.No, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.OK })
            {
                if ((CommonButtons & kind) == 0) continue;
                var k = kind;
                var b = new Button { Text = TextOf(kind), AutoSize = true, MinimumSize = new Size(75, 25) };
                b.Click += (s, e) =>
                {
                    DialogResult = ToResult(k);
                    f.Close();
                };
                buttons.Controls.Add(b);
                if (kind == defaultButton) f.AcceptButton = b;
                if (kind == TaskDialogCommonButtons.Cancel) f.CancelButton = b;
            }
            if (CommonButtons == TaskDialogCommonButtons.None && customButtons.Count == 0)
            {
                var ok = new Button { Text = TextOf(TaskDialogCommonButtons.OK), AutoSize = true, MinimumSize = new Size(75, 25) };
                ok.Click += (s, e) => { DialogResult = TaskDialogResult.OK; f.Close(); };
                buttons.Controls.Add(ok);
                f.AcceptButton = ok;
            }
            body.Controls.Add(buttons);

            var foot = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, WrapContents = false, Visible = !string.IsNullOrEmpty(FooterText) };
            Image footIcon = IconOf(FooterCommonIcon);
            if (footIcon != null) foot.Controls.Add(new PictureBox { Image = new Bitmap(footIcon, 16, 16), Size = new Size(16, 16) });
            footerLabel = new Label { Text = FooterText, AutoSize = true, MaximumSize = new Size(400, 0) };
            foot.Controls.Add(footerLabel);
            body.Controls.Add(foot);

            f.Controls.Add(body);
            f.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape && f.ControlBox) { DialogResult = TaskDialogResult.Cancel; f.Close(); }
            };
            f.FormClosing += (s, e) =>
            {
                // without AllowCancel or a Cancel button only a button closes the dialog
                if (DialogResult == TaskDialogResult.None && !f.ControlBox && e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
            };
            return f;
        }

        private static TaskDialogResult ToResult(TaskDialogCommonButtons b)
        {
            switch (b)
            {
                case TaskDialogCommonButtons.OK: return TaskDialogResult.OK;
                case TaskDialogCommonButtons.Yes: return TaskDialogResult.Yes;
                case TaskDialogCommonButtons.No: return TaskDialogResult.No;
                case TaskDialogCommonButtons.Retry: return TaskDialogResult.Retry;
                case TaskDialogCommonButtons.Close: return TaskDialogResult.Close;
                default: return TaskDialogResult.Cancel;
            }
        }

        /// <summary>
        /// These captions are fixed strings in a single language. The native task dialog takes its
        /// common-button captions from the system's UI language.
        /// </summary>
        private static string TextOf(TaskDialogCommonButtons b)
        {
            switch (b)
            {
                case TaskDialogCommonButtons.OK: return "확인";
                case TaskDialogCommonButtons.Yes: return "예(&Y)";
                case TaskDialogCommonButtons.No: return "아니요(&N)";
                case TaskDialogCommonButtons.Retry: return "다시 시도(&R)";
                case TaskDialogCommonButtons.Close: return "닫기(&C)";
                default: return "취소";
            }
        }

        private static Image IconOf(TaskDialogCommonIcon i)
        {
            switch (i)
            {
                case TaskDialogCommonIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case TaskDialogCommonIcon.Information: return SystemIcons.Information.ToBitmap();
                case TaskDialogCommonIcon.Shield: return SystemIcons.Shield.ToBitmap();
                default: return null;
            }
        }

    }

    public class C1CustomButtonCollection : Collection<C1CustomButton>
    {
        public void AddRange(C1CustomButton[] items)
        {
            foreach (var b in items) Add(b);
        }

        /// <summary>The button with this Name (null if none).</summary>
        public C1CustomButton this[string name]
        {
            get
            {
                foreach (var b in this) if (b.Name == name) return b;
                return null;
            }
        }
    }

    // A command button of a task dialog; pressing it closes the dialog with its ID as the result.
    public class C1CustomButton
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string Note { get; set; } = "";
        public bool ShowElevationIcon { get; set; }

        private bool enabled = true;

        /// <summary>Whether the button can be pressed; a change shows on an open dialog at once.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal event EventHandler EnabledChanged;
    }

    public class TaskDialogTimerTickEventArgs : EventArgs
    {
        public TaskDialogTimerTickEventArgs(int tickCount) { TickCount = tickCount; }

        // milliseconds since the dialog was shown
        public int TickCount { get; private set; }
    }

    public delegate void TaskDialogTimerTickEventHandler(object sender, TaskDialogTimerTickEventArgs e);

    // The taskbar button of a form; keeps the progress it is given.
    public class C1TaskbarButton : Component
    {
        private readonly TaskbarProgressIndicator progressIndicator = new TaskbarProgressIndicator();

        public C1TaskbarButton() { }

        public C1TaskbarButton(IContainer container) { if (container != null) container.Add(this); }

        public Form ContainerForm { get; set; }
        public TaskbarProgressIndicator ProgressIndicator { get { return progressIndicator; } }
    }

    public class TaskbarProgressIndicator
    {
        internal bool Shown { get; private set; }
        /// <summary>
        /// Only stored here; no progress appears on the taskbar. The library shows this value on
        /// the form's taskbar button through Windows.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Only sets a flag that nothing else here reads. Nothing is drawn on the taskbar, unlike
        /// the library, which makes the progress bar visible on the taskbar button.
        /// </summary>
        public void Show() { Shown = true; }
    }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, OK = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    public enum TaskDialogCommonIcon { None, Warning, Information, Shield }

    public enum TaskDialogResult { None = 0, OK = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }
}
