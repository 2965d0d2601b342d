/*
 * Lets staff type or tap a phone number, find the newest order whose orderer or receiver phone
 * matches it, and dial through AppData.CtiAgent. Btn_Search_Click fills the two result rows and
 * the oPk and gPk keys. Btn_Call_Click then reads the two checkboxes, picks the number to dial,
 * loads CS notes for the chosen order and starts Sync. Sync's one-second timer polls the agent and
 * writes the elapsed time or an end message to lbn_WaitCallComment, and Destroy closes the dialog
 * five seconds after the call ends. Both timers set SynchronizingObject to the form, so their
 * ticks run on the form's thread and may touch controls. A key passed to the constructor makes the
 * Load event run the first search by order number instead of by phone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using CommonLib;
using EMP.Properties;

namespace EMP.Dialog
{
    /// <summary>
    /// Call dialog. It looks up the latest order on two sides: o_panel matches otel/ohtel and
    /// g_panel matches gtel/ghtel. Staff pick one side, and AppData.CtiAgent dials that side's
    /// phone. A one-second timer then tracks the call until the dialog closes itself.
    /// </summary>
    public class CTICallForm : Form
    {
        /// <summary>
        /// Disposed by Dispose(bool) when it is set.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Set once in the constructor and read by Btn_Search_Click for both the orderer and the
        /// receiver query.
        /// </summary>
        private BeatMysql m;

        /// <summary>
        /// Sync creates a new timer here on each call. Only its own Elapsed handler stops it, when
        /// the call ends or the phone check fails.
        /// </summary>
        private System.Timers.Timer SyncTimer;

        /// <summary>
        /// Created by Destroy. Its handler stops it before closing the form, so it closes the form
        /// once.
        /// </summary>
        private System.Timers.Timer DestroyTimer;

        /// <summary>
        /// All twelve pad buttons route to Txt_NumberPad_Click, which takes the digit from the
        /// button's Name rather than its Text.
        /// </summary>
        private Button Txt_1;

        private Button Txt_2;

        private Button Txt_3;

        private Button Txt_6;

        private Button Txt_5;

        private Button Txt_4;

        private Button Txt_9;

        private Button Txt_8;

        private Button Txt_7;

        /// <summary>
        /// Appends '#'. Its name has no digit, so it gets its own case in Txt_NumberPad_Click.
        /// </summary>
        private Button Txt_Ns;

        private Button Txt_0;

        /// <summary>
        /// Appends '*'. Like Txt_Ns, it is matched by name before the digit regex runs.
        /// </summary>
        private Button Txt_Asterisk;

        private Label label1;

        /// <summary>
        /// Holds the hyphenated number. Btn_Search_Click strips it back to digits, but
        /// Btn_Call_Click dials the raw text when no row is checked.
        /// </summary>
        private TextBox Txt_TargetNumber;

        private Button Btn_Clear;

        /// <summary>
        /// Disabled for the rest of the dialog's life once a call starts.
        /// </summary>
        private Button Btn_Call;

        /// <summary>
        /// Disabled together with Btn_Call when dialing begins. Enter in the text box also runs the
        /// search handler directly.
        /// </summary>
        private Button Btn_Search;

        /// <summary>
        /// Right-hand result area. NoSel_panel, Connecting_Panel and cs_panel are moved into it at
        /// runtime, so their designer locations only hold until then.
        /// </summary>
        private Panel panel1;

        private Label label4;

        private Label label3;

        private PictureBox pictureBox1;

        private Label label5;

        private Label label6;

        /// <summary>
        /// Only passes the hang-up to AppData.CtiAgent. The end text appears when a later Sync tick
        /// sees IsMakeCallOff return true.
        /// </summary>
        private Button Btn_OffCall;

        private PictureBox pictureBox3;

        /// <summary>
        /// Shared status line. Btn_Call_Click writes the dialing text, and Sync overwrites it with
        /// the elapsed time or the end text, setting X to 120, 82 or 109 for each kind of text.
        /// </summary>
        private Label lbn_WaitCallComment;

        /// <summary>
        /// Placed at y 184 under a chosen row, or at y 384 under NoSel_panel when no row was
        /// chosen.
        /// </summary>
        private Panel Connecting_Panel;

        /// <summary>
        /// Gets oPk or gPk through LoadDataAsync when a call starts with a row chosen.
        /// </summary>
        private TabOrderTelCS tabOrderTelCS1;

        /// <summary>
        /// Hidden in the designer. Only the chosen-row path of Btn_Call_Click shows it.
        /// </summary>
        private Panel cs_panel;

        private BeatInputPanel beatInputPanel1;

        private InputGroupHeader inputGroupHeader1;

        /// <summary>
        /// Btn_Call_Click shows it and then hides it again in the same pass, so after a call starts
        /// it is hidden on both paths.
        /// </summary>
        private Panel wait_panel;

        private Label label17;

        private PictureBox pictureBox2;

        private Label label11;

        /// <summary>
        /// Receiver row. Its only child, panel4, holds rd_g and every receiver label, and the
        /// constructor and the search loops reach that child as Controls[0].
        /// </summary>
        private Panel g_panel;

        /// <summary>
        /// Shown in place of the row details when the receiver lookup returns no row.
        /// </summary>
        private Label g_Unknown;

        private Label label10;

        /// <summary>
        /// Filled from the ghtel column. This text is what gets dialed when rd_g is checked.
        /// </summary>
        private Label g_htel;

        private Label g_model;

        private Label g_site;

        private Label g_name;

        private Label g_opt;

        private Label label23;

        private Label g_oname;

        private Label label25;

        private Label g_cnt;

        private Label label27;

        private Label label28;

        private Label label29;

        private Label g_wdate;

        /// <summary>
        /// Header bar of the receiver row. The search loops skip it by name, so it stays visible on
        /// both match and no match.
        /// </summary>
        private Label label31;

        private Label label32;

        private Label label33;

        private Label g_ohtel;

        private Label label35;

        /// <summary>
        /// Orderer row. Its only child, panel5, holds rd_o and every orderer label.
        /// </summary>
        private Panel o_panel;

        /// <summary>
        /// Shown in place of the row details when the orderer lookup returns no row.
        /// </summary>
        private Label o_Unknown;

        private Label label9;

        /// <summary>
        /// Filled from the ohtel column. This text is what gets dialed when rd_o is checked.
        /// </summary>
        private Label o_htel;

        private Label o_model;

        private Label o_site;

        private Label o_name;

        private Label o_opt;

        private Label label12;

        private Label o_gname;

        private Label label13;

        private Label o_cnt;

        private Label label8;

        private Label label16;

        private Label label14;

        private Label o_wdate;

        /// <summary>
        /// Header bar of the orderer row, skipped by name in the search loops like label31.
        /// </summary>
        private Label label7;

        private Label label18;

        private Label label15;

        private Label o_ghtel;

        private Label label19;

        private Label label2;

        private Panel panel3;

        private Panel panel4;

        private Panel panel5;

        private Panel panel2;

        private Label label20;

        /// <summary>
        /// Placeholder over the result area. Its label20 first reads as a no-result message and
        /// switches to a no-selection message when Call is pressed.
        /// </summary>
        private Panel NoSel_panel;

        /// <summary>
        /// Disabled and unchecked when the receiver lookup finds nothing. Its state decides whether
        /// Btn_Call_Click dials g_htel.
        /// </summary>
        private CheckBox rd_g;

        /// <summary>
        /// Disabled and unchecked when the orderer lookup finds nothing. When checked, o_htel is
        /// dialed and oPk drives the CS notes.
        /// </summary>
        private CheckBox rd_o;

        /// <summary>
        /// -1 means no matching order on that side. A valid key here is what Btn_Call_Click passes
        /// to tabOrderTelCS1.
        /// </summary>
        private long oPk = -1L;

        /// <summary>
        /// Receiver-side counterpart of oPk, taken from the number column of the receiver lookup.
        /// </summary>
        private long gPk = -1L;

        /// <summary>
        /// An order key handed in by the caller. It is used for the first search only and reset to
        /// -1 after that search.
        /// </summary>
        private long pk = -1L;

        /// <summary>
        /// Starts at 1 so the first tick after connecting reads 00:00:01. It is set back to 1 when
        /// the call ends.
        /// </summary>
        private int _second = 1;

        /// <summary>
        /// telNumber is shown exactly as given, without AutoHypenPhone formatting, until the first
        /// key release or pad press.
        /// </summary>
        public CTICallForm(BeatMysql m, string telNumber = null, long pk = -1L)
        {
            this.InitializeComponent();
            // Controls[0] is the single inner panel (panel5/panel4), so a click anywhere on the
            // row toggles that side's selection.
            this.o_panel.Controls[0].Click += new EventHandler(this.o_Click);
            this.g_panel.Controls[0].Click += new EventHandler(this.g_Click);
            foreach (Control item in this.o_panel.Controls[0].Controls)
            {
                // The checkbox is skipped because it toggles itself on click. Also hooking o_Click
                // would flip it back, so the click would appear to do nothing.
                if (item.Name != "rd_o")
                {
                    item.Click += new EventHandler(this.o_Click);
                }
            }
            // Same wiring for the receiver row, with rd_g skipped.
            foreach (Control control in this.g_panel.Controls[0].Controls)
            {
                if (control.Name != "rd_g")
                {
                    control.Click += new EventHandler(this.g_Click);
                }
            }
            this.m = m;
            this.Txt_TargetNumber.Text = telNumber;
            // Stored before Load fires, so CTICallForm_Load can see the key and run the first
            // search.
            this.pk = pk;
            // Both result rows stay hidden until a search runs. Until then NoSel_panel covers the
            // result area inside panel1.
            this.o_panel.Visible = (this.g_panel.Visible = false);
            // NoSel_panel moves from the form into panel1, so the coordinates below are relative
            // to panel1.
            this.panel1.Controls.Add(this.NoSel_panel);
            this.NoSel_panel.Location = new Point(0, 56);
            this.NoSel_panel.Size = new Size(513, 255);
            // label20 moves up from its designer y of 144 to 114 to sit inside the resized 513x255
            // placeholder.
            this.label20.Location = new Point(185, 114);
            this.label20.Text = "조회된 주문이 없습니다.";
        }

        public string getTargetNumber()
        {
            // Strips "*23#" first, then keeps digits only, e.g. "010-1234-5678" becomes
            // "01012345678".
            return Regex.Replace(this.Txt_TargetNumber.Text.Replace("*23#", ""), "[^0-9]", "");
        }

        /// <summary>
        /// Builds a fresh SyncTimer on every run. Nothing outside its Elapsed handler stops it.
        /// </summary>
        private void Sync()
        {
            try
            {
                this.SyncTimer = new System.Timers.Timer();
                // One second per tick, matching the step of _second.
                this.SyncTimer.Interval = 1000.0;
                // Marshals each Elapsed onto the form's thread. The handler needs this because it
                // sets label text, shows a MessageBox and calls Close.
                this.SyncTimer.SynchronizingObject = this;
                // Each tick takes one of three branches. If connected, it shows the elapsed time.
                // If not connected and the call is not marked off, it checks for a phone error. If
                // the call is off, it shows the end text and schedules the close.
                this.SyncTimer.Elapsed += (object sender, ElapsedEventArgs e) => {
                    try
                    {
                        if (AppData.CtiAgent.IsConnected())
                        {
                            // Moves the label only when it isn't already at x=120, so the
                            // per-second text update doesn't re-set the location.
                            if (this.lbn_WaitCallComment.Location.X != 120)
                            {
                                this.lbn_WaitCallComment.Location = new Point(120, this.lbn_WaitCallComment.Location.Y);
                            }
                            string elapsed = "";
                            // Integer division splits the count, e.g. _second = 3600 gives 1 h, 0
                            // min, 0 s, shown as "01:00:00".
                            int hours = this._second / 3600;
                            int minutes = this._second % 3600 / 60;
                            int seconds = this._second % 3600 % 60;
                            // Each part is zero-padded to two digits, e.g. _second = 3725 gives 1
                            // h, 2 min, 5 s, shown as "01:02:05". Hours of 100 or more print three
                            // digits.
                            elapsed = string.Format("{0}{1}:{2}{3}:{4}{5}", new object[] { (hours < 10 ? "0" : ""), hours, (minutes < 10 ? "0" : ""), minutes, (seconds < 10 ? "0" : ""), seconds });
                            this.lbn_WaitCallComment.Text = elapsed;
                            // Advanced only while connected, so the ringing time before an answer
                            // is not counted.
                            this._second++;
                        }
                        else if (!AppData.CtiAgent.IsMakeCallOff())
                        {
                            // Only when ErrorCheck reports a failure does the dialog stop, warn
                            // and close. Otherwise it keeps polling each second.
                            if (AppData.CtiAgent.ErrorCheck())
                            {
                                // Stopped before the MessageBox so that no further tick runs while
                                // the modal message waits.
                                this.SyncTimer.Stop();
                                this.Destroy();
                                MessageBox.Show("전화기가 제대로 연결되어 있는지 확인하여 주시기 바랍니다.");
                                this.Close();
                            }
                        }
                        else
                        {
                            // CheckConnected tells an answered call from one that ended without
                            // connecting, and that picks the end text.
                            if (AppData.CtiAgent.CheckConnected())
                            {
                                // The call had connected, so the last elapsed time stays on screen
                                // with an end prefix.
                                this.lbn_WaitCallComment.Location = new Point(82, this.lbn_WaitCallComment.Location.Y);
                                this.lbn_WaitCallComment.Text = string.Format("종료:{0}", this.lbn_WaitCallComment.Text);
                            }
                            else
                            {
                                this.lbn_WaitCallComment.Location = new Point(109, this.lbn_WaitCallComment.Location.Y);
                                // An unconnected call has no elapsed time to show, so a fixed end
                                // message replaces the dialing text.
                                this.lbn_WaitCallComment.Text = "전화연결 종료";
                            }
                            // Reset so a later connection counts from 1 again.
                            this._second = 1;
                            // Stopped before Destroy, so the five-second close timer is the only
                            // timer left running.
                            this.SyncTimer.Stop();
                            this.Destroy();
                        }
                    }
                    catch
                    {
                    }
                    return;
                };
                this.SyncTimer.Start();
            }
            catch
            {
            }
        }

        private void Destroy()
        {
            // One-shot close five seconds later, which leaves the end message readable. Stopping
            // inside the handler keeps the auto-resetting timer from firing again.
            this.DestroyTimer = new System.Timers.Timer();
            this.DestroyTimer.Interval = 5000.0;
            // Lets the Elapsed handler call Close on the form's thread.
            this.DestroyTimer.SynchronizingObject = this;
            this.DestroyTimer.Elapsed += (object s, ElapsedEventArgs ee) => {
                this.DestroyTimer.Stop();
                this.Close();
                return;
            };
            this.DestroyTimer.Start();
        }

        /// <summary>
        /// Keeps only digits, '*' and '#', then inserts hyphens based on the total length and on
        /// whether the text starts with "02".
        /// </summary>
        private string AutoHypenPhone(string str)
        {
            // Hyphens are removed before splitting, so running this again on already formatted
            // text gives the same result.
            str = Regex.Replace(str, "[^0-9*#]+", "");
            string result = "";
            // Fewer than four chars stay unhyphenated, e.g. "010" stays "010".
            if (str.Length < 4)
            {
                return str;
            }
            else if (str.Length < 7)
            {
                // Under 7 chars, "02" numbers split after two digits and others after three, e.g.
                // "0212" gives "02-12" and "01012" gives "010-12".
                if (str.StartsWith("02"))
                {
                    result += str.Substring(0, 2);
                    result += "-";
                    result += str.Substring(2);
                }
                else
                {
                    result += str.Substring(0, 3);
                    result += "-";
                    result += str.Substring(3);
                }
                return result;
            }
            else if (str.Length < 11)
            {
                // 7 to 10 chars use a three-digit middle block, e.g. "0212345678" gives
                // "02-123-45678" and "0311234567" gives "031-123-4567".
                if (str.StartsWith("02"))
                {
                    result += str.Substring(0, 2);
                    result += "-";
                    result += str.Substring(2, 3);
                    result += "-";
                    result += str.Substring(5);
                }
                else
                {
                    result += str.Substring(0, 3);
                    result += "-";
                    result += str.Substring(3, 3);
                    result += "-";
                    result += str.Substring(6);
                }
                return result;
            }
            // 11 or more chars split 3-4-rest, e.g. "01012345678" gives "010-1234-5678".
            result += str.Substring(0, 3);
            result += "-";
            result += str.Substring(3, 4);
            result += "-";
            result += str.Substring(7);
            return result;
        }

        private void Txt_NumberPad_Click(object sender, EventArgs e)
        {
            // Only the twelve pad buttons are wired to this handler, so sender is always one of
            // them.
            Button button = sender as Button;
            switch (button.Name)
            {
                case "Txt_Ns":
                    // '#' and '*' survive the reformat below because AutoHypenPhone's filter keeps
                    // them.
                    this.Txt_TargetNumber.Text = string.Format("{0}#", this.Txt_TargetNumber.Text);
                    break;
                case "Txt_Asterisk":
                    this.Txt_TargetNumber.Text = string.Format("{0}*", this.Txt_TargetNumber.Text);
                    break;
                default:
                    // The digit comes from the button name "Txt_N", so renaming a pad button
                    // changes what it types.
                    this.Txt_TargetNumber.Text = string.Format("{0}{1}", this.Txt_TargetNumber.Text, Regex.Match(button.Name, "Txt_([0-9])").Groups[1].Value);
                    break;
            }
            // The whole text is reformatted after each press so hyphens move as the number grows.
            this.Txt_TargetNumber.Text = this.AutoHypenPhone(this.Txt_TargetNumber.Text);
        }

        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            if (this.Txt_TargetNumber.Text.Length > 0)
            {
                // Removes the last char whether it is a digit or a hyphen. The text is reformatted
                // on the next pad press or key release.
                this.Txt_TargetNumber.Text = this.Txt_TargetNumber.Text.Substring(0, this.Txt_TargetNumber.Text.Length - 1);
            }
        }

        private void Txt_TargetNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search instead of inserting a newline.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Passes null sender and args. Btn_Search_Click reads neither.
                this.Btn_Search_Click(null, null);
                return;
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != '#' && e.KeyChar != '*' && e.KeyChar != '-')
            {
                // Only digits, Backspace, '#', '*' and '-' are let through from the keyboard.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the pressed image. MouseUp restores the over image, which is also the designer's
        /// starting image.
        /// </summary>
        private void Btn_Search_MouseDown(object sender, MouseEventArgs e)
        {
            this.Btn_Search.Image = Resources.검색버튼_down;
        }

        private void Btn_Search_MouseUp(object sender, MouseEventArgs e)
        {
            this.Btn_Search.Image = Resources.검색버튼_over;
        }

        /// <summary>
        /// Same pressed/over swap as the search button.
        /// </summary>
        private void Btn_Call_MouseDown(object sender, MouseEventArgs e)
        {
            this.Btn_Call.Image = Resources.전화하기버튼_down;
        }

        private void Btn_Call_MouseUp(object sender, MouseEventArgs e)
        {
            this.Btn_Call.Image = Resources.전화하기버튼_over;
        }

        /// <summary>
        /// Same pressed/over swap for the hang-up button.
        /// </summary>
        private void Btn_OffCall_MouseDown(object sender, MouseEventArgs e)
        {
            this.Btn_OffCall.Image = Resources.종료버튼_down;
        }

        private void Btn_OffCall_MouseUp(object sender, MouseEventArgs e)
        {
            this.Btn_OffCall.Image = Resources.종료버튼_over;
        }

        /// <summary>
        /// Keeps at most one side checked. Both may end up unchecked.
        /// </summary>
        private void rd_og_Click(object sender, EventArgs e)
        {
            // Only rd_o and rd_g are wired to this handler.
            string name = (sender as CheckBox).Name;
            if (name == "rd_o")
            {
                // With its default AutoCheck, a CheckBox has already toggled itself by the time
                // Click fires, so only the other side needs clearing.
                this.rd_g.Checked = false;
                return;
            }
            else if (name == "rd_g")
            {
                this.rd_o.Checked = false;
            }
        }

        /// <summary>
        /// Runs for clicks on panel5 and its non-checkbox children. Toggling rd_o here gives the
        /// same result as clicking the checkbox.
        /// </summary>
        private void o_Click(object sender, EventArgs e)
        {
            if (this.rd_o.Checked)
            {
                this.rd_o.Checked = false;
            }
            else
            {
                this.rd_o.Checked = true;
            }
            // Choosing the o row always clears the g row, whichever way o was toggled.
            this.rd_g.Checked = false;
        }

        /// <summary>
        /// Receiver-row mirror of o_Click. It toggles rd_g and always clears rd_o.
        /// </summary>
        private void g_Click(object sender, EventArgs e)
        {
            if (this.rd_g.Checked)
            {
                this.rd_g.Checked = false;
            }
            else
            {
                this.rd_g.Checked = true;
            }
            this.rd_o.Checked = false;
        }

        /// <summary>
        /// Empty text stops here with a prompt. Otherwise the layout switches to the call view,
        /// MakeCall runs, and Sync starts polling.
        /// </summary>
        private void Btn_Call_Click(object sender, EventArgs e)
        {
            string targetNumber = this.Txt_TargetNumber.Text;
            if (string.IsNullOrEmpty(targetNumber))
            {
                this.Txt_TargetNumber.Focus();
                MessageBox.Show("발신자 번호를 입력하여 주시기 바랍니다.");
                return;
            }
            else
            {
                // From here on, the empty-area message refers to selection rather than search
                // results.
                this.label20.Text = "선택된 주문이 없습니다.";
                // With a side chosen, the dialed number is that row's stored phone, not the typed
                // text. The CS notes load for that row's order.
                if ((this.rd_o.Checked ? true : this.rd_g.Checked))
                {
                    this.NoSel_panel.Visible = false;
                    this.o_panel.Visible = true;
                    this.g_panel.Visible = true;
                    this.wait_panel.Visible = true;
                    this.lbn_WaitCallComment.Text = string.Format("✆{0}님께 전화연결 중", (this.rd_o.Checked ? this.o_name.Text : this.g_name.Text));
                    if (!this.panel1.Controls.Contains(this.Connecting_Panel))
                    {
                        this.panel1.Controls.Add(this.Connecting_Panel);
                    }
                    if (!this.panel1.Controls.Contains(this.cs_panel))
                    {
                        this.panel1.Controls.Add(this.cs_panel);
                    }
                    // Both panels are children of panel1 now. The progress strip sits at y 184 and
                    // the CS notes at y 266 below it.
                    this.Connecting_Panel.Location = new Point(1, 184);
                    this.cs_panel.Location = new Point(1, 266);
                    this.cs_panel.Visible = true;
                    this.Connecting_Panel.Visible = true;
                    this.wait_panel.Visible = false;
                    // rd_o unchecked here means rd_g is the checked side, so the receiver's stored
                    // phone is dialed.
                    if (!this.rd_o.Checked)
                    {
                        targetNumber = this.g_htel.Text;
                        this.o_panel.Visible = false;
                        // Only the g row stays visible, moved up into the slot o_panel used.
                        this.g_panel.Location = new Point(0, 55);
                        this.Btn_OffCall.Visible = true;
                        // Loads CS notes for the receiver-side order found by the last search.
                        this.tabOrderTelCS1.LoadDataAsync(this.gPk);
                    }
                    else
                    {
                        targetNumber = this.o_htel.Text;
                        this.g_panel.Visible = false;
                        // Loads CS notes for the orderer-side order found by the last search.
                        this.tabOrderTelCS1.LoadDataAsync(this.oPk);
                    }
                }
                else
                {
                    // No row chosen. The typed text is dialed as it stands, and the enlarged
                    // NoSel_panel fills the result area.
                    this.NoSel_panel.Visible = true;
                    this.o_panel.Visible = false;
                    this.g_panel.Visible = false;
                    this.wait_panel.Visible = false;
                    if (!this.panel1.Controls.Contains(this.NoSel_panel))
                    {
                        this.panel1.Controls.Add(this.NoSel_panel);
                    }
                    if (!this.panel1.Controls.Contains(this.Connecting_Panel))
                    {
                        this.panel1.Controls.Add(this.Connecting_Panel);
                    }
                    // The progress strip goes below the enlarged placeholder, at y 384 in panel1.
                    this.Connecting_Panel.Location = new Point(1, 384);
                    this.NoSel_panel.Location = new Point(3, 59);
                    this.NoSel_panel.Size = new Size(512, 327);
                    // Moves the status label 30 px right of its current position.
                    this.lbn_WaitCallComment.Location = new Point(this.lbn_WaitCallComment.Location.X + 30, this.lbn_WaitCallComment.Location.Y);
                    this.lbn_WaitCallComment.Text = string.Format("✆ 전화연결 중", (this.rd_o.Checked ? this.o_name.Text : this.g_name.Text));
                }
                // Search and Call stay disabled from here on, so a second call or search can't
                // start while this one runs.
                this.Btn_Search.Enabled = false;
                this.Btn_Call.Enabled = false;
                // targetNumber is passed unchanged, hyphens included if the typed text or the
                // stored phone has them.
                AppData.CtiAgent.MakeCall(targetNumber);
                // The timer starts only after MakeCall, so the first tick already sees the call
                // state.
                this.Sync();
                return;
            }
        }

        /// <summary>
        /// Runs two separate queries, orderer side first and then receiver side. Each fills its own
        /// row or shows its own no-result label.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            string sql = null;
            string phoneDigits = null;
            try
            {
                // Strips "*23#" and "#23*", then keeps digits. An input of only symbols ends up
                // empty and is rejected.
                phoneDigits = this.Txt_TargetNumber.Text.Replace("*23#", "").Replace("#23*", "");
                phoneDigits = Regex.Replace(phoneDigits, "[^0-9]+", "");
                if (string.IsNullOrEmpty(phoneDigits))
                {
                    MessageBox.Show("발신자 번호를 입력하여 주시기 바랍니다.");
                    this.Txt_TargetNumber.Focus();
                }
                else
                {
                    // Both rows become visible before the queries run, whether or not either query
                    // matches.
                    this.o_panel.Visible = (this.g_panel.Visible = true);
                    // Reset before querying so a side with no match can't keep the previous
                    // search's order key.
                    this.oPk = (this.gPk = -1L);
                    // With a passed-in key, both sides load that same order. Otherwise each side
                    // gets the newest order (highest number) whose phone matches after hyphens are
                    // removed.
                    if (this.pk != -1L)
                    {
                        sql = string.Format("Select number,oname,gname, ohtel, ghtel, site_code, wdate, pname, popt, count from {0} where number = '{1}'", AppData.TB_Order, this.pk);
                    }
                    else
                    {
                        sql = string.Format("Select number,oname,gname, ohtel, ghtel, site_code, wdate, pname, popt, count from {0} where replace(otel, '-', '') = '{1}' or replace(ohtel,'-', '') = '{1}' order by number desc limit 1", AppData.TB_Order, phoneDigits);
                    }
                    // Only table 0 is read, and only its row 0. The queries use limit 1 or an
                    // exact number match.
                    using (DataSet ordererSet = this.m.GetDataSet(sql, AppData.TB_Order))
                    {
                        if (ordererSet.Tables[0].Rows.Count <= 0)
                        {
                            foreach (Control control in this.o_panel.Controls[0].Controls)
                            {
                                // The header bar keeps its visibility. The rest of the row is
                                // hidden and the "no result" label shown, including the checkbox.
                                if (control.Name != "label7" && control.Name != "shapeContainer2")
                                {
                                    if (control.Name != "o_Unknown")
                                    {
                                        control.Visible = false;
                                    }
                                    else
                                    {
                                        control.Visible = true;
                                    }
                                }
                            }
                            // Disabled so a side with no order can't be picked for calling.
                            this.rd_o.Enabled = false;
                            // Also unchecked so that a leftover selection can't point at the
                            // cleared oPk.
                            this.rd_o.Checked = false;
                        }
                        else
                        {
                            foreach (Control control in this.o_panel.Controls[0].Controls)
                            {
                                if (control.Name != "label7" && control.Name != "shapeContainer2")
                                {
                                    if (control.Name != "o_Unknown")
                                    {
                                        control.Visible = true;
                                    }
                                    else
                                    {
                                        control.Visible = false;
                                    }
                                }
                            }
                            this.rd_o.Enabled = true;
                            // The number column becomes oPk, which Btn_Call_Click hands to
                            // tabOrderTelCS1.
                            this.oPk = Convert.ToInt64(ordererSet.Tables[0].Rows[0]["number"]);
                            this.o_name.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["oname"]);
                            this.o_gname.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["gname"]);
                            // Stored as the column text, with no reformatting. This is the orderer
                            // number dialed for rd_o.
                            this.o_htel.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["ohtel"]);
                            this.o_ghtel.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["ghtel"]);
                            // site_code is turned into a display name through AppData.GetSiteName.
                            this.o_site.Text = AppData.GetSiteName(Convert.ToString(ordererSet.Tables[0].Rows[0]["site_code"]));
                            // "H:m:s" has no zero padding, e.g. 9:05:03 shows as "9:5:3".
                            this.o_wdate.Text = Convert.ToDateTime(ordererSet.Tables[0].Rows[0]["wdate"]).ToString("yyyy-MM-dd H:m:s");
                            this.o_model.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["pname"]);
                            this.o_opt.Text = Convert.ToString(ordererSet.Tables[0].Rows[0]["popt"]);
                            // Quantity is shown with the unit suffix "개", e.g. 3 shows as "3개".
                            this.o_cnt.Text = string.Concat(Convert.ToString(ordererSet.Tables[0].Rows[0]["count"]), "개");
                        }
                    }
                    // The receiver query matches gtel or ghtel with the same newest-first rule.
                    // With a passed key, both rows show the same order.
                    if (this.pk != -1L)
                    {
                        sql = string.Format("Select number,oname,gname, ohtel, ghtel, site_code, wdate, pname, popt, count from {0} where number = '{1}'", AppData.TB_Order, this.pk);
                    }
                    else
                    {
                        sql = string.Format("Select number,oname,gname, ohtel, ghtel, site_code, wdate, pname, popt, count from {0} where replace(gtel, '-', '') = '{1}' or replace(ghtel,'-', '') = '{1}' order by number desc limit 1", AppData.TB_Order, phoneDigits);
                    }
                    using (DataSet receiverSet = this.m.GetDataSet(sql, AppData.TB_Order))
                    {
                        // Zero rows hide the receiver details and show g_Unknown. label31 and the
                        // shape container are skipped by name.
                        if (receiverSet.Tables[0].Rows.Count <= 0)
                        {
                            foreach (Control control in this.g_panel.Controls[0].Controls)
                            {
                                if (control.Name != "label31" && control.Name != "shapeContainer1")
                                {
                                    if (control.Name != "g_Unknown")
                                    {
                                        control.Visible = false;
                                    }
                                    else
                                    {
                                        control.Visible = true;
                                    }
                                }
                            }
                            this.rd_g.Enabled = false;
                            // Unchecked for the same reason as rd_o: gPk was reset to -1 above.
                            this.rd_g.Checked = false;
                        }
                        else
                        {
                            foreach (Control control in this.g_panel.Controls[0].Controls)
                            {
                                if (control.Name != "label31" && control.Name != "shapeContainer1")
                                {
                                    if (control.Name != "g_Unknown")
                                    {
                                        control.Visible = true;
                                    }
                                    else
                                    {
                                        control.Visible = false;
                                    }
                                }
                            }
                            this.rd_g.Enabled = true;
                            // The number column becomes gPk for the receiver-side CS notes.
                            this.gPk = Convert.ToInt64(receiverSet.Tables[0].Rows[0]["number"]);
                            this.g_name.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["gname"]);
                            this.g_oname.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["oname"]);
                            // Stored as the column text. This is the receiver number dialed for
                            // rd_g.
                            this.g_htel.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["ghtel"]);
                            this.g_ohtel.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["ohtel"]);
                            this.g_site.Text = AppData.GetSiteName(Convert.ToString(receiverSet.Tables[0].Rows[0]["site_code"]));
                            this.g_wdate.Text = Convert.ToDateTime(receiverSet.Tables[0].Rows[0]["wdate"]).ToString("yyyy-MM-dd H:m:s");
                            this.g_model.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["pname"]);
                            this.g_opt.Text = Convert.ToString(receiverSet.Tables[0].Rows[0]["popt"]);
                            this.g_cnt.Text = string.Concat(Convert.ToString(receiverSet.Tables[0].Rows[0]["count"]), "개");
                        }
                    }
                    if (this.pk != -1L)
                    {
                        // Cleared after the first lookup so later searches use the typed number.
                        this.pk = -1L;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hangs up through the agent. Closing the form is left to the Sync tick and Destroy.
        /// </summary>
        private void Btn_OffCall_Click(object sender, EventArgs e)
        {
            AppData.CtiAgent.OffCall();
        }

        /// <summary>
        /// Reformats after every key release, including arrows and Backspace, so hyphens follow the
        /// edited text.
        /// </summary>
        private void Txt_TargetNumber_KeyUp(object sender, KeyEventArgs e)
        {
            this.Txt_TargetNumber.Text = this.AutoHypenPhone(this.Txt_TargetNumber.Text);
            // Puts the caret at the end, because reassigning Text moves it.
            this.Txt_TargetNumber.SelectionStart = this.Txt_TargetNumber.Text.Length;
        }

        /// <summary>
        /// Without a passed key, the rows stay hidden behind NoSel_panel until the user searches.
        /// </summary>
        private void CTICallForm_Load(object sender, EventArgs e)
        {
            // Opened with an order key, the dialog fills both rows at once without a search click.
            if (this.pk != -1L)
            {
                this.Btn_Search_Click(null, null);
            }
        }

        /// <summary>
        /// Releases designer components first, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the keypad, the two result rows and the call panels, and
        /// wires the pad, search, call, hang-up, checkbox, key and Load events. NoSel_panel,
        /// Connecting_Panel and cs_panel start as direct children of the form, mostly below the
        /// 480-pixel-high client area, and code elsewhere in this class moves them into panel1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CTICallForm));
            this.Txt_1 = new Button();
            this.Txt_2 = new Button();
            this.Txt_3 = new Button();
            this.Txt_6 = new Button();
            this.Txt_5 = new Button();
            this.Txt_4 = new Button();
            this.Txt_9 = new Button();
            this.Txt_8 = new Button();
            this.Txt_7 = new Button();
            this.Txt_Ns = new Button();
            this.Txt_0 = new Button();
            this.Txt_Asterisk = new Button();
            this.label1 = new Label();
            this.Txt_TargetNumber = new TextBox();
            this.Btn_Clear = new Button();
            this.Btn_Call = new Button();
            this.Btn_Search = new Button();
            this.panel1 = new Panel();
            this.wait_panel = new Panel();
            this.panel3 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.label11 = new Label();
            this.label17 = new Label();
            this.g_panel = new Panel();
            this.panel4 = new Panel();
            this.g_Unknown = new Label();
            this.label25 = new Label();
            this.g_htel = new Label();
            this.g_opt = new Label();
            this.g_site = new Label();
            this.g_oname = new Label();
            this.label28 = new Label();
            this.label32 = new Label();
            this.label10 = new Label();
            this.g_name = new Label();
            this.g_cnt = new Label();
            this.label27 = new Label();
            this.label33 = new Label();
            this.label23 = new Label();
            this.g_model = new Label();
            this.g_ohtel = new Label();
            this.label35 = new Label();
            this.label31 = new Label();
            this.label29 = new Label();
            this.g_wdate = new Label();
            this.o_panel = new Panel();
            this.panel5 = new Panel();
            this.o_Unknown = new Label();
            this.label9 = new Label();
            this.o_site = new Label();
            this.o_htel = new Label();
            this.o_model = new Label();
            this.o_name = new Label();
            this.o_gname = new Label();
            this.label8 = new Label();
            this.label18 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.o_ghtel = new Label();
            this.label7 = new Label();
            this.label15 = new Label();
            this.label19 = new Label();
            this.o_cnt = new Label();
            this.label16 = new Label();
            this.label12 = new Label();
            this.o_wdate = new Label();
            this.o_opt = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.Btn_OffCall = new Button();
            this.pictureBox3 = new PictureBox();
            this.lbn_WaitCallComment = new Label();
            this.Connecting_Panel = new Panel();
            this.panel2 = new Panel();
            this.cs_panel = new Panel();
            this.beatInputPanel1 = new BeatInputPanel();
            this.inputGroupHeader1 = new InputGroupHeader();
            this.tabOrderTelCS1 = new TabOrderTelCS();
            this.label2 = new Label();
            this.label20 = new Label();
            this.NoSel_panel = new Panel();
            this.rd_o = new CheckBox();
            this.rd_g = new CheckBox();
            this.panel1.SuspendLayout();
            this.wait_panel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.g_panel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.o_panel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.Connecting_Panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cs_panel.SuspendLayout();
            ((ISupportInitialize)this.beatInputPanel1).BeginInit();
            this.NoSel_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Txt_1
            // 
            this.Txt_1.BackColor = Color.White;
            this.Txt_1.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_1.FlatAppearance.BorderSize = 0;
            this.Txt_1.FlatStyle = FlatStyle.Flat;
            this.Txt_1.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_1.Location = new Point(3, 131);
            this.Txt_1.Name = "Txt_1";
            this.Txt_1.Size = new Size(92, 64);
            this.Txt_1.TabIndex = 1;
            this.Txt_1.Text = "1";
            this.Txt_1.UseVisualStyleBackColor = false;
            this.Txt_1.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_2
            // 
            this.Txt_2.BackColor = Color.White;
            this.Txt_2.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_2.FlatAppearance.BorderSize = 0;
            this.Txt_2.FlatStyle = FlatStyle.Flat;
            this.Txt_2.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_2.Location = new Point(97, 131);
            this.Txt_2.Name = "Txt_2";
            this.Txt_2.Size = new Size(92, 64);
            this.Txt_2.TabIndex = 2;
            this.Txt_2.Text = "2";
            this.Txt_2.UseVisualStyleBackColor = false;
            this.Txt_2.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_3
            // 
            this.Txt_3.BackColor = Color.White;
            this.Txt_3.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_3.FlatAppearance.BorderSize = 0;
            this.Txt_3.FlatStyle = FlatStyle.Flat;
            this.Txt_3.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_3.Location = new Point(191, 131);
            this.Txt_3.Name = "Txt_3";
            this.Txt_3.Size = new Size(92, 64);
            this.Txt_3.TabIndex = 3;
            this.Txt_3.Text = "3";
            this.Txt_3.UseVisualStyleBackColor = false;
            this.Txt_3.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_6
            // 
            this.Txt_6.BackColor = Color.White;
            this.Txt_6.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_6.FlatAppearance.BorderSize = 0;
            this.Txt_6.FlatStyle = FlatStyle.Flat;
            this.Txt_6.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_6.Location = new Point(191, 197);
            this.Txt_6.Name = "Txt_6";
            this.Txt_6.Size = new Size(92, 64);
            this.Txt_6.TabIndex = 6;
            this.Txt_6.Text = "6";
            this.Txt_6.UseVisualStyleBackColor = false;
            this.Txt_6.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_5
            // 
            this.Txt_5.BackColor = Color.White;
            this.Txt_5.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_5.FlatAppearance.BorderSize = 0;
            this.Txt_5.FlatStyle = FlatStyle.Flat;
            this.Txt_5.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_5.Location = new Point(97, 197);
            this.Txt_5.Name = "Txt_5";
            this.Txt_5.Size = new Size(92, 64);
            this.Txt_5.TabIndex = 5;
            this.Txt_5.Text = "5";
            this.Txt_5.UseVisualStyleBackColor = false;
            this.Txt_5.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_4
            // 
            this.Txt_4.BackColor = Color.White;
            this.Txt_4.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_4.FlatAppearance.BorderSize = 0;
            this.Txt_4.FlatStyle = FlatStyle.Flat;
            this.Txt_4.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_4.Location = new Point(3, 197);
            this.Txt_4.Name = "Txt_4";
            this.Txt_4.Size = new Size(92, 64);
            this.Txt_4.TabIndex = 4;
            this.Txt_4.Text = "4";
            this.Txt_4.UseVisualStyleBackColor = false;
            this.Txt_4.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_9
            // 
            this.Txt_9.BackColor = Color.White;
            this.Txt_9.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_9.FlatAppearance.BorderSize = 0;
            this.Txt_9.FlatStyle = FlatStyle.Flat;
            this.Txt_9.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_9.Location = new Point(191, 263);
            this.Txt_9.Name = "Txt_9";
            this.Txt_9.Size = new Size(92, 64);
            this.Txt_9.TabIndex = 9;
            this.Txt_9.Text = "9";
            this.Txt_9.UseVisualStyleBackColor = false;
            this.Txt_9.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_8
            // 
            this.Txt_8.BackColor = Color.White;
            this.Txt_8.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_8.FlatAppearance.BorderSize = 0;
            this.Txt_8.FlatStyle = FlatStyle.Flat;
            this.Txt_8.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_8.Location = new Point(97, 263);
            this.Txt_8.Name = "Txt_8";
            this.Txt_8.Size = new Size(92, 64);
            this.Txt_8.TabIndex = 8;
            this.Txt_8.Text = "8";
            this.Txt_8.UseVisualStyleBackColor = false;
            this.Txt_8.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_7
            // 
            this.Txt_7.BackColor = Color.White;
            this.Txt_7.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_7.FlatAppearance.BorderSize = 0;
            this.Txt_7.FlatStyle = FlatStyle.Flat;
            this.Txt_7.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_7.Location = new Point(3, 263);
            this.Txt_7.Name = "Txt_7";
            this.Txt_7.Size = new Size(92, 64);
            this.Txt_7.TabIndex = 7;
            this.Txt_7.Text = "7";
            this.Txt_7.UseVisualStyleBackColor = false;
            this.Txt_7.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_Ns
            // 
            this.Txt_Ns.BackColor = Color.White;
            this.Txt_Ns.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_Ns.FlatAppearance.BorderSize = 0;
            this.Txt_Ns.FlatStyle = FlatStyle.Flat;
            this.Txt_Ns.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_Ns.Location = new Point(191, 329);
            this.Txt_Ns.Name = "Txt_Ns";
            this.Txt_Ns.Size = new Size(92, 64);
            this.Txt_Ns.TabIndex = 12;
            this.Txt_Ns.Text = "#";
            this.Txt_Ns.UseVisualStyleBackColor = false;
            this.Txt_Ns.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_0
            // 
            this.Txt_0.BackColor = Color.White;
            this.Txt_0.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_0.FlatAppearance.BorderSize = 0;
            this.Txt_0.FlatStyle = FlatStyle.Flat;
            this.Txt_0.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_0.Location = new Point(97, 329);
            this.Txt_0.Name = "Txt_0";
            this.Txt_0.Size = new Size(92, 64);
            this.Txt_0.TabIndex = 11;
            this.Txt_0.Text = "0";
            this.Txt_0.UseVisualStyleBackColor = false;
            this.Txt_0.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // Txt_Asterisk
            // 
            this.Txt_Asterisk.BackColor = Color.White;
            this.Txt_Asterisk.BackgroundImageLayout = ImageLayout.Zoom;
            this.Txt_Asterisk.FlatAppearance.BorderSize = 0;
            this.Txt_Asterisk.FlatStyle = FlatStyle.Flat;
            this.Txt_Asterisk.Font = new Font("맑은 고딕", 18.25f, FontStyle.Bold);
            this.Txt_Asterisk.Location = new Point(3, 329);
            this.Txt_Asterisk.Name = "Txt_Asterisk";
            this.Txt_Asterisk.Size = new Size(92, 64);
            this.Txt_Asterisk.TabIndex = 10;
            this.Txt_Asterisk.Text = "*";
            this.Txt_Asterisk.UseVisualStyleBackColor = false;
            this.Txt_Asterisk.Click += new EventHandler(this.Txt_NumberPad_Click);
            // 
            // label1
            // 
            this.label1.BackColor = Color.White;
            this.label1.Location = new Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(282, 92);
            this.label1.TabIndex = 16;
            // 
            // Txt_TargetNumber
            // 
            this.Txt_TargetNumber.BorderStyle = BorderStyle.None;
            this.Txt_TargetNumber.Font = new Font("맑은 고딕", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.Txt_TargetNumber.Location = new Point(23, 96);
            this.Txt_TargetNumber.Name = "Txt_TargetNumber";
            this.Txt_TargetNumber.Size = new Size(230, 32);
            this.Txt_TargetNumber.TabIndex = 17;
            this.Txt_TargetNumber.KeyPress += new KeyPressEventHandler(this.Txt_TargetNumber_KeyPress);
            this.Txt_TargetNumber.KeyUp += new KeyEventHandler(this.Txt_TargetNumber_KeyUp);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.BackColor = Color.White;
            this.Btn_Clear.BackgroundImageLayout = ImageLayout.Zoom;
            this.Btn_Clear.FlatAppearance.BorderSize = 0;
            this.Btn_Clear.FlatStyle = FlatStyle.Flat;
            this.Btn_Clear.Font = new Font("굴림", 21.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.Btn_Clear.Location = new Point(253, 93);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new Size(30, 35);
            this.Btn_Clear.TabIndex = 36;
            this.Btn_Clear.Text = "☒";
            this.Btn_Clear.UseVisualStyleBackColor = false;
            this.Btn_Clear.Click += new EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Call
            // 
            this.Btn_Call.FlatAppearance.BorderSize = 0;
            this.Btn_Call.FlatStyle = FlatStyle.Flat;
            this.Btn_Call.Image = Resources.전화하기버튼_over;
            this.Btn_Call.Location = new Point(122, 399);
            this.Btn_Call.Name = "Btn_Call";
            this.Btn_Call.Size = new Size(161, 76);
            this.Btn_Call.TabIndex = 14;
            this.Btn_Call.UseVisualStyleBackColor = true;
            this.Btn_Call.Click += new EventHandler(this.Btn_Call_Click);
            this.Btn_Call.MouseDown += new MouseEventHandler(this.Btn_Call_MouseDown);
            this.Btn_Call.MouseUp += new MouseEventHandler(this.Btn_Call_MouseUp);
            // 
            // Btn_Search
            // 
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.FlatStyle = FlatStyle.Flat;
            this.Btn_Search.Image = Resources.검색버튼_over;
            this.Btn_Search.Location = new Point(3, 399);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new Size(113, 76);
            this.Btn_Search.TabIndex = 13;
            this.Btn_Search.UseVisualStyleBackColor = true;
            this.Btn_Search.Click += new EventHandler(this.Btn_Search_Click);
            this.Btn_Search.MouseDown += new MouseEventHandler(this.Btn_Search_MouseDown);
            this.Btn_Search.MouseUp += new MouseEventHandler(this.Btn_Search_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.wait_panel);
            this.panel1.Controls.Add(this.g_panel);
            this.panel1.Controls.Add(this.o_panel);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(286, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(516, 473);
            this.panel1.TabIndex = 38;
            // 
            // wait_panel
            // 
            this.wait_panel.BackColor = Color.WhiteSmoke;
            this.wait_panel.Controls.Add(this.panel3);
            this.wait_panel.Location = new Point(1, 313);
            this.wait_panel.Name = "wait_panel";
            this.wait_panel.Size = new Size(515, 158);
            this.wait_panel.TabIndex = 56;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Location = new Point(1, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(510, 156);
            this.panel3.TabIndex = 41;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Resources.통화연결;
            this.pictureBox2.Location = new Point(165, 72);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(166, 28);
            this.pictureBox2.TabIndex = 39;
            this.pictureBox2.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("맑은 고딕", 27.25f, FontStyle.Bold);
            this.label11.ForeColor = Color.FromArgb(0, 150, 136);
            this.label11.Location = new Point(215, 20);
            this.label11.Name = "label11";
            this.label11.Size = new Size(133, 50);
            this.label11.TabIndex = 1;
            this.label11.Text = "대기중";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("맑은 고딕", 27.25f, FontStyle.Bold);
            this.label17.ForeColor = Color.FromArgb(0, 150, 136);
            this.label17.Location = new Point(158, 20);
            this.label17.Name = "label17";
            this.label17.Size = new Size(55, 50);
            this.label17.TabIndex = 40;
            this.label17.Text = "✆";
            // 
            // g_panel
            // 
            this.g_panel.BackColor = Color.WhiteSmoke;
            this.g_panel.Controls.Add(this.panel4);
            this.g_panel.Location = new Point(1, 184);
            this.g_panel.Name = "g_panel";
            this.g_panel.Size = new Size(515, 130);
            this.g_panel.TabIndex = 55;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rd_g);
            this.panel4.Controls.Add(this.g_Unknown);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.g_htel);
            this.panel4.Controls.Add(this.g_opt);
            this.panel4.Controls.Add(this.g_site);
            this.panel4.Controls.Add(this.g_oname);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.label32);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.g_name);
            this.panel4.Controls.Add(this.g_cnt);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label33);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.g_model);
            this.panel4.Controls.Add(this.g_ohtel);
            this.panel4.Controls.Add(this.label35);
            this.panel4.Controls.Add(this.label31);
            this.panel4.Controls.Add(this.label29);
            this.panel4.Controls.Add(this.g_wdate);
            this.panel4.Location = new Point(1, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(510, 123);
            this.panel4.TabIndex = 54;
            // 
            // g_Unknown
            // 
            this.g_Unknown.AutoSize = true;
            this.g_Unknown.BackColor = Color.FromArgb(224, 224, 224);
            this.g_Unknown.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.g_Unknown.Location = new Point(143, 0);
            this.g_Unknown.Name = "g_Unknown";
            this.g_Unknown.Size = new Size(164, 21);
            this.g_Unknown.TabIndex = 53;
            this.g_Unknown.Text = "검색결과가 없습니다.";
            this.g_Unknown.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.White;
            this.label25.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label25.Location = new Point(34, 57);
            this.label25.Name = "label25";
            this.label25.Size = new Size(57, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = "∙ 사이트:";
            // 
            // g_htel
            // 
            this.g_htel.BackColor = Color.FromArgb(224, 224, 224);
            this.g_htel.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.g_htel.Location = new Point(333, 0);
            this.g_htel.Name = "g_htel";
            this.g_htel.Size = new Size(168, 19);
            this.g_htel.TabIndex = 4;
            // 
            // g_opt
            // 
            this.g_opt.BackColor = Color.White;
            this.g_opt.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_opt.Location = new Point(84, 103);
            this.g_opt.Name = "g_opt";
            this.g_opt.Size = new Size(169, 13);
            this.g_opt.TabIndex = 48;
            // 
            // g_site
            // 
            this.g_site.BackColor = Color.White;
            this.g_site.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_site.Location = new Point(95, 57);
            this.g_site.Name = "g_site";
            this.g_site.Size = new Size(158, 13);
            this.g_site.TabIndex = 46;
            // 
            // g_oname
            // 
            this.g_oname.BackColor = Color.White;
            this.g_oname.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_oname.Location = new Point(95, 36);
            this.g_oname.Name = "g_oname";
            this.g_oname.Size = new Size(158, 13);
            this.g_oname.TabIndex = 45;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.White;
            this.label28.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label28.Location = new Point(259, 103);
            this.label28.Name = "label28";
            this.label28.Size = new Size(44, 13);
            this.label28.TabIndex = 43;
            this.label28.Text = "∙ 수량:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = Color.White;
            this.label32.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label32.Location = new Point(259, 57);
            this.label32.Name = "label32";
            this.label32.Size = new Size(57, 13);
            this.label32.TabIndex = 41;
            this.label32.Text = "∙ 수집일:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.FromArgb(224, 224, 224);
            this.label10.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.label10.Location = new Point(181, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(142, 21);
            this.label10.TabIndex = 2;
            this.label10.Text = "수령자핸드폰번호:";
            // 
            // g_name
            // 
            this.g_name.BackColor = Color.FromArgb(224, 224, 224);
            this.g_name.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.g_name.Location = new Point(95, 0);
            this.g_name.Name = "g_name";
            this.g_name.Size = new Size(80, 19);
            this.g_name.TabIndex = 3;
            // 
            // g_cnt
            // 
            this.g_cnt.BackColor = Color.White;
            this.g_cnt.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_cnt.Location = new Point(309, 103);
            this.g_cnt.Name = "g_cnt";
            this.g_cnt.Size = new Size(194, 13);
            this.g_cnt.TabIndex = 46;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.FromArgb(224, 224, 224);
            this.label27.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.label27.Location = new Point(34, 0);
            this.label27.Name = "label27";
            this.label27.Size = new Size(62, 21);
            this.label27.TabIndex = 1;
            this.label27.Text = "수령자:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = Color.White;
            this.label33.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label33.Location = new Point(34, 103);
            this.label33.Name = "label33";
            this.label33.Size = new Size(44, 13);
            this.label33.TabIndex = 39;
            this.label33.Text = "∙ 옵션:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.White;
            this.label23.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label23.Location = new Point(34, 36);
            this.label23.Name = "label23";
            this.label23.Size = new Size(57, 13);
            this.label23.TabIndex = 5;
            this.label23.Text = "∙ 주문자:";
            // 
            // g_model
            // 
            this.g_model.BackColor = Color.White;
            this.g_model.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_model.Location = new Point(97, 80);
            this.g_model.Name = "g_model";
            this.g_model.Size = new Size(374, 13);
            this.g_model.TabIndex = 47;
            // 
            // g_ohtel
            // 
            this.g_ohtel.BackColor = Color.White;
            this.g_ohtel.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_ohtel.Location = new Point(387, 36);
            this.g_ohtel.Name = "g_ohtel";
            this.g_ohtel.Size = new Size(114, 13);
            this.g_ohtel.TabIndex = 51;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = Color.White;
            this.label35.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label35.Location = new Point(259, 36);
            this.label35.Name = "label35";
            this.label35.Size = new Size(122, 13);
            this.label35.TabIndex = 40;
            this.label35.Text = "∙ 주문자핸드폰번호:";
            // 
            // label31
            // 
            this.label31.BackColor = Color.FromArgb(224, 224, 224);
            this.label31.Location = new Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new Size(508, 24);
            this.label31.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.White;
            this.label29.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label29.Location = new Point(34, 80);
            this.label29.Name = "label29";
            this.label29.Size = new Size(57, 13);
            this.label29.TabIndex = 7;
            this.label29.Text = "∙ 상품명:";
            // 
            // g_wdate
            // 
            this.g_wdate.BackColor = Color.White;
            this.g_wdate.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.g_wdate.Location = new Point(318, 57);
            this.g_wdate.Name = "g_wdate";
            this.g_wdate.Size = new Size(183, 13);
            this.g_wdate.TabIndex = 49;
            // 
            // o_panel
            // 
            this.o_panel.BackColor = Color.WhiteSmoke;
            this.o_panel.Controls.Add(this.panel5);
            this.o_panel.Location = new Point(1, 55);
            this.o_panel.Name = "o_panel";
            this.o_panel.Size = new Size(515, 130);
            this.o_panel.TabIndex = 54;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.White;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.rd_o);
            this.panel5.Controls.Add(this.o_Unknown);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.o_site);
            this.panel5.Controls.Add(this.o_htel);
            this.panel5.Controls.Add(this.o_model);
            this.panel5.Controls.Add(this.o_name);
            this.panel5.Controls.Add(this.o_gname);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.o_ghtel);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.o_cnt);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.o_wdate);
            this.panel5.Controls.Add(this.o_opt);
            this.panel5.Location = new Point(1, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(510, 123);
            this.panel5.TabIndex = 53;
            // 
            // o_Unknown
            // 
            this.o_Unknown.AutoSize = true;
            this.o_Unknown.BackColor = Color.FromArgb(224, 224, 224);
            this.o_Unknown.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.o_Unknown.Location = new Point(145, 0);
            this.o_Unknown.Name = "o_Unknown";
            this.o_Unknown.Size = new Size(164, 21);
            this.o_Unknown.TabIndex = 52;
            this.o_Unknown.Text = "검색결과가 없습니다.";
            this.o_Unknown.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.FromArgb(224, 224, 224);
            this.label9.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.label9.Location = new Point(181, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(142, 21);
            this.label9.TabIndex = 2;
            this.label9.Text = "주문자핸드폰번호:";
            // 
            // o_site
            // 
            this.o_site.BackColor = Color.White;
            this.o_site.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_site.Location = new Point(95, 57);
            this.o_site.Name = "o_site";
            this.o_site.Size = new Size(158, 13);
            this.o_site.TabIndex = 46;
            // 
            // o_htel
            // 
            this.o_htel.BackColor = Color.FromArgb(224, 224, 224);
            this.o_htel.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.o_htel.Location = new Point(333, 2);
            this.o_htel.Name = "o_htel";
            this.o_htel.Size = new Size(168, 19);
            this.o_htel.TabIndex = 4;
            // 
            // o_model
            // 
            this.o_model.BackColor = Color.White;
            this.o_model.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_model.Location = new Point(97, 80);
            this.o_model.Name = "o_model";
            this.o_model.Size = new Size(374, 13);
            this.o_model.TabIndex = 47;
            // 
            // o_name
            // 
            this.o_name.BackColor = Color.FromArgb(224, 224, 224);
            this.o_name.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.o_name.Location = new Point(95, 0);
            this.o_name.Name = "o_name";
            this.o_name.Size = new Size(80, 19);
            this.o_name.TabIndex = 3;
            // 
            // o_gname
            // 
            this.o_gname.BackColor = Color.White;
            this.o_gname.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_gname.Location = new Point(95, 36);
            this.o_gname.Name = "o_gname";
            this.o_gname.Size = new Size(158, 13);
            this.o_gname.TabIndex = 45;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.FromArgb(224, 224, 224);
            this.label8.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.label8.Location = new Point(34, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(62, 21);
            this.label8.TabIndex = 1;
            this.label8.Text = "주문자:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.White;
            this.label18.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label18.Location = new Point(259, 57);
            this.label18.Name = "label18";
            this.label18.Size = new Size(57, 13);
            this.label18.TabIndex = 41;
            this.label18.Text = "∙ 수집일:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.White;
            this.label13.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label13.Location = new Point(34, 57);
            this.label13.Name = "label13";
            this.label13.Size = new Size(57, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "∙ 사이트:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.White;
            this.label14.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label14.Location = new Point(34, 80);
            this.label14.Name = "label14";
            this.label14.Size = new Size(57, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "∙ 상품명:";
            // 
            // o_ghtel
            // 
            this.o_ghtel.BackColor = Color.White;
            this.o_ghtel.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_ghtel.Location = new Point(387, 36);
            this.o_ghtel.Name = "o_ghtel";
            this.o_ghtel.Size = new Size(114, 13);
            this.o_ghtel.TabIndex = 51;
            // 
            // label7
            // 
            this.label7.BackColor = Color.FromArgb(224, 224, 224);
            this.label7.Location = new Point(0, -2);
            this.label7.Name = "label7";
            this.label7.Size = new Size(508, 24);
            this.label7.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.White;
            this.label15.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label15.Location = new Point(34, 103);
            this.label15.Name = "label15";
            this.label15.Size = new Size(44, 13);
            this.label15.TabIndex = 39;
            this.label15.Text = "∙ 옵션:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.White;
            this.label19.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label19.Location = new Point(259, 36);
            this.label19.Name = "label19";
            this.label19.Size = new Size(122, 13);
            this.label19.TabIndex = 40;
            this.label19.Text = "∙ 수령자핸드폰번호:";
            // 
            // o_cnt
            // 
            this.o_cnt.BackColor = Color.White;
            this.o_cnt.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_cnt.Location = new Point(309, 103);
            this.o_cnt.Name = "o_cnt";
            this.o_cnt.Size = new Size(194, 13);
            this.o_cnt.TabIndex = 46;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.White;
            this.label16.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label16.Location = new Point(259, 103);
            this.label16.Name = "label16";
            this.label16.Size = new Size(44, 13);
            this.label16.TabIndex = 43;
            this.label16.Text = "∙ 수량:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.White;
            this.label12.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label12.Location = new Point(34, 36);
            this.label12.Name = "label12";
            this.label12.Size = new Size(57, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "∙ 수령자:";
            // 
            // o_wdate
            // 
            this.o_wdate.BackColor = Color.White;
            this.o_wdate.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_wdate.Location = new Point(318, 57);
            this.o_wdate.Name = "o_wdate";
            this.o_wdate.Size = new Size(183, 13);
            this.o_wdate.TabIndex = 49;
            // 
            // o_opt
            // 
            this.o_opt.BackColor = Color.White;
            this.o_opt.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.o_opt.Location = new Point(84, 103);
            this.o_opt.Name = "o_opt";
            this.o_opt.Size = new Size(169, 13);
            this.o_opt.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.FromArgb(58, 58, 58);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(39, 35);
            this.label6.Name = "label6";
            this.label6.Size = new Size(441, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "입력한 전화번호가 주문자 연락처 혹은 수령자 연락처와 일치하는 주문 검색 결과";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.FromArgb(58, 58, 58);
            this.label5.Font = new Font("돋움", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(38, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 15);
            this.label5.TabIndex = 19;
            this.label5.Text = "주문 검색 결과";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.네모;
            this.pictureBox1.Location = new Point(17, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(15, 15);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(58, 58, 58);
            this.label4.Dock = DockStyle.Top;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(516, 53);
            this.label4.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.BackColor = Color.Black;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 0);
            this.label3.TabIndex = 16;
            // 
            // Btn_OffCall
            // 
            this.Btn_OffCall.FlatAppearance.BorderSize = 0;
            this.Btn_OffCall.FlatStyle = FlatStyle.Flat;
            this.Btn_OffCall.Image = Resources.종료버튼_over;
            this.Btn_OffCall.Location = new Point(418, 3);
            this.Btn_OffCall.Name = "Btn_OffCall";
            this.Btn_OffCall.Size = new Size(92, 76);
            this.Btn_OffCall.TabIndex = 15;
            this.Btn_OffCall.UseVisualStyleBackColor = true;
            this.Btn_OffCall.Click += new EventHandler(this.Btn_OffCall_Click);
            this.Btn_OffCall.MouseDown += new MouseEventHandler(this.Btn_OffCall_MouseDown);
            this.Btn_OffCall.MouseUp += new MouseEventHandler(this.Btn_OffCall_MouseUp);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Resources.통화연결;
            this.pictureBox3.Location = new Point(116, 41);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(166, 28);
            this.pictureBox3.TabIndex = 42;
            this.pictureBox3.TabStop = false;
            // 
            // lbn_WaitCallComment
            // 
            this.lbn_WaitCallComment.AutoSize = true;
            this.lbn_WaitCallComment.Font = new Font("맑은 고딕", 20.25f, FontStyle.Bold);
            this.lbn_WaitCallComment.ForeColor = Color.FromArgb(0, 150, 136);
            this.lbn_WaitCallComment.Location = new Point(60, 3);
            this.lbn_WaitCallComment.Name = "lbn_WaitCallComment";
            this.lbn_WaitCallComment.Size = new Size(334, 37);
            this.lbn_WaitCallComment.TabIndex = 41;
            this.lbn_WaitCallComment.Text = "홍길동님께 전화연결 중";
            // 
            // Connecting_Panel
            // 
            this.Connecting_Panel.BackColor = Color.WhiteSmoke;
            this.Connecting_Panel.Controls.Add(this.panel2);
            this.Connecting_Panel.Controls.Add(this.Btn_OffCall);
            this.Connecting_Panel.Location = new Point(287, 480);
            this.Connecting_Panel.Name = "Connecting_Panel";
            this.Connecting_Panel.Size = new Size(515, 86);
            this.Connecting_Panel.TabIndex = 58;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.lbn_WaitCallComment);
            this.panel2.Location = new Point(1, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(410, 79);
            this.panel2.TabIndex = 0;
            // 
            // cs_panel
            // 
            this.cs_panel.BackColor = Color.White;
            this.cs_panel.Controls.Add(this.beatInputPanel1);
            this.cs_panel.Controls.Add(this.tabOrderTelCS1);
            this.cs_panel.Location = new Point(286, 569);
            this.cs_panel.Name = "cs_panel";
            this.cs_panel.Size = new Size(515, 204);
            this.cs_panel.TabIndex = 59;
            this.cs_panel.Visible = false;
            // 
            // beatInputPanel1
            // 
            this.beatInputPanel1.Dock = DockStyle.Top;
            this.beatInputPanel1.Font = new Font("굴림", 9f);
            this.beatInputPanel1.fontSize = 9d;
            this.beatInputPanel1.Items.Add(this.inputGroupHeader1);
            this.beatInputPanel1.Location = new Point(0, 0);
            this.beatInputPanel1.MouseWheelEdit = false;
            this.beatInputPanel1.Name = "beatInputPanel1";
            this.beatInputPanel1.Size = new Size(515, 21);
            this.beatInputPanel1.TabIndex = 0;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Height = 16;
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "유선CS";
            // 
            // tabOrderTelCS1
            // 
            this.tabOrderTelCS1.Font = new Font("돋움", 9f);
            this.tabOrderTelCS1.Location = new Point(0, 21);
            this.tabOrderTelCS1.Name = "tabOrderTelCS1";
            this.tabOrderTelCS1.PK = 0L;
            this.tabOrderTelCS1.Size = new Size(515, 183);
            this.tabOrderTelCS1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Location = new Point(1, 96);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 32);
            this.label2.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold);
            this.label20.Location = new Point(185, 144);
            this.label20.Name = "label20";
            this.label20.Size = new Size(151, 17);
            this.label20.TabIndex = 0;
            this.label20.Text = "선택된 주문이 없습니다.";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NoSel_panel
            // 
            this.NoSel_panel.BackColor = Color.WhiteSmoke;
            this.NoSel_panel.Controls.Add(this.label20);
            this.NoSel_panel.Location = new Point(3, 478);
            this.NoSel_panel.Name = "NoSel_panel";
            this.NoSel_panel.Size = new Size(277, 295);
            this.NoSel_panel.TabIndex = 62;
            // 
            // rd_o
            // 
            this.rd_o.AutoSize = true;
            this.rd_o.Location = new Point(477, 73);
            this.rd_o.Name = "rd_o";
            this.rd_o.Size = new Size(15, 14);
            this.rd_o.TabIndex = 53;
            this.rd_o.UseVisualStyleBackColor = true;
            this.rd_o.Click += new EventHandler(this.rd_og_Click);
            // 
            // rd_g
            // 
            this.rd_g.AutoSize = true;
            this.rd_g.Location = new Point(475, 73);
            this.rd_g.Name = "rd_g";
            this.rd_g.Size = new Size(15, 14);
            this.rd_g.TabIndex = 54;
            this.rd_g.UseVisualStyleBackColor = true;
            this.rd_g.Click += new EventHandler(this.rd_og_Click);
            // 
            // CTICallForm
            // 
            this.AutoScaleDimensions = new SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(803, 480);
            this.Controls.Add(this.NoSel_panel);
            this.Controls.Add(this.cs_panel);
            this.Controls.Add(this.Connecting_Panel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Btn_Clear);
            this.Controls.Add(this.Txt_TargetNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_Call);
            this.Controls.Add(this.Btn_Search);
            this.Controls.Add(this.Txt_Ns);
            this.Controls.Add(this.Txt_0);
            this.Controls.Add(this.Txt_Asterisk);
            this.Controls.Add(this.Txt_9);
            this.Controls.Add(this.Txt_8);
            this.Controls.Add(this.Txt_7);
            this.Controls.Add(this.Txt_6);
            this.Controls.Add(this.Txt_5);
            this.Controls.Add(this.Txt_4);
            this.Controls.Add(this.Txt_3);
            this.Controls.Add(this.Txt_2);
            this.Controls.Add(this.Txt_1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTICallForm";
            this.Text = "CTI 직접 전화 걸기";
            this.Load += new EventHandler(this.CTICallForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.wait_panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.g_panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.o_panel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.Connecting_Panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cs_panel.ResumeLayout(false);
            ((ISupportInitialize)this.beatInputPanel1).EndInit();
            this.NoSel_panel.ResumeLayout(false);
            this.NoSel_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
