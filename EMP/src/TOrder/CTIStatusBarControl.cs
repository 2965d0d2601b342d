using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;

using C1.Win.C1Ribbon;

using EMP.Dialog;

namespace EMP.TOrder
{
    public partial class CTIStatusBarControl : UserControl
    {
        public CTIStatusBarControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the agent's connection state and registers for status events, so AppData.CtiAgent
        /// must be set up before this runs.
        /// </summary>
        public void inIt()
        {
            // Duration stays hidden unless the check below finds the agent already on a connected
            // call.
            this.Cti_ConnectTime.Visible = false;

            this.Status_Consult.Enabled    = true;
            this.Status_Educate.Enabled    = true;
            this.Status_Meal.Enabled       = true;
            // Rest starts disabled, matching the designer's initial label that shows rest as the
            // current state.
            this.Status_Rest.Enabled       = false;
            this.Status_After.Enabled      = true;
            this.Status_Etc.Enabled        = true;
            this.Cti_MakeCall.Enabled      = true;
            this.cti_config.Enabled        = true;

            if(AppData.CtiAgent.IsConnected())
            {
                // Seeds the counter from the call's start so a control created mid-call shows the
                // real duration: a call connected 75 s ago starts at 75 and shows 00:01:15.
                this._second                    = Convert.ToInt32((DateTime.Now - AppData.CtiAgent.GetConnectedStartTime()).TotalSeconds);
                this.CheckConnectTime();
                this.Cti_ConnectTime.Visible    = true;
            }

            // The handler is looked up by its name as a string, so renaming CTIStatusEventHandler
            // or changing its parameters breaks the binding without a compile error.
            AppData.CtiAgent.SetCTIEvent(this, "OnAgentStatusChanged", "CTIStatusEventHandler", System.Reflection.BindingFlags.IgnoreReturn);
        }

        public void CTIStatusEventHandler(Int32 serverId, string agentId, string status)
        {
            // The "IN-" prefixed in-call status is folded into "통화중" so it reaches the same case
            // and is stored the same way.
            if(status == "IN-통화중") status = "통화중";
            this.Status = status;
            this.Set_CTIStatus(status, true);
        }

        string Status   = "";
        /// <summary>
        /// Starts at 1 so the first tick reads 00:00:01, the same as the designer's placeholder
        /// text.
        /// </summary>
        int _second     = 1;
        private void CTI_Status_Click(object sender, EventArgs e)
        {
            // Status changes require a logged-in CTI account; without one, nothing is sent.
            if(!AppData.CtiAgent.IsLogined())
            {
                System.Windows.Forms.MessageBox.Show("CTI계정을 로그인 후 이용하여 주시기 바랍니다.");
                return;
            }

            var ribbon_button = sender as RibbonButton;
            var _statusList          = new Dictionary<string, string>();
            _statusList["Status_Consult"]   = "수신대기";
            _statusList["Status_Educate"   ]   = "교육";
            _statusList["Status_Meal"      ]   = "식사";
            _statusList["Status_Rest"      ]   = "휴식";
            _statusList["Status_After"     ]   = "후처리";
            _statusList["Status_Etc"       ]   = "기타업무";
            _statusList["Cti_Change"       ]   = "호전환";
            _statusList["Cti_Hold"         ]   = "보류";
            _statusList["Cti_Mute"         ]   = "음소거";
            _statusList["Cti_OffCall"      ]   = "끊기"  ;

            // Keys are button names. A button wired to this handler without an entry here throws
            // KeyNotFoundException, and that happens outside the try block below.
            Set_CTIStatus(_statusList[ribbon_button.Name]);
        }

        /// <summary>
        /// syncFlag true means the status came from the CTI event and is only mirrored on screen.
        /// False (button clicks) also sends the command to the agent. Passing false for a
        /// server-reported status would send it back as a new request.
        /// </summary>
        public void Set_CTIStatus(string Status, bool syncFlag = false)
        {
            this.InvokeAsync(c =>
            {
                string Cti_NowStatus_ = "";
                try
                {
                    switch (Status)
                    {
                        // A call in progress disables every availability button and enables the
                        // call controls. Hold and mute labels go back to their untoggled text.
                        case "통화중":
                            if (!syncFlag) AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Consult);

                            this.Cti_ConnectTime.Visible = true;
                            // A timer is started only when none is running, so repeated in-call
                            // events do not stack timers or reset the count.
                            if (this.ckConnectTimeTimer == null) CheckConnectTime();
                            this.Status_Consult.Enabled  = false;
                            this.Status_Educate.Enabled  = false;
                            this.Status_Meal.Enabled     = false;
                            this.Status_Rest.Enabled     = false;
                            this.Status_After.Enabled    = false;
                            this.Status_Etc.Enabled      = false;
                            this.Cti_OffCall.Enabled     = true;
                            this.Cti_MakeCall.Enabled    = false;
                            this.Cti_Change.Enabled      = true;
                            this.Cti_Hold.Enabled        = true;
                            this.Cti_Mute.Enabled        = true;
                            this.Cti_OffCall.Enabled     = true;
                            Cti_NowStatus_               = Status;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            break;

                        case "수신대기":
                            if (!syncFlag) AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Consult);

                            this.Status_Consult.Enabled  = false;
                            this.Status_Educate.Enabled  = true;
                            this.Status_Meal.Enabled     = true;
                            this.Status_Rest.Enabled     = true;
                            this.Status_After.Enabled    = true;
                            this.Status_Etc.Enabled      = true;
                            this.Cti_Change.Enabled      = true;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            // Ready shows the same text as the ready button instead of the status
                            // key.
                            Cti_NowStatus_               = "유선 상담 가능";
                            break;

                        case "교육":
                            if (!syncFlag) AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Educate);

                            this.Status_Consult.Enabled  = true;
                            this.Status_Educate.Enabled  = false;
                            this.Status_Meal.Enabled     = true;
                            this.Status_Rest.Enabled     = true;
                            this.Status_After.Enabled    = true;
                            this.Status_Etc.Enabled      = true;
                            this.Cti_Change.Enabled      = false;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            Cti_NowStatus_               = Status;
                            break;
                        case "식사":
                            if (!syncFlag)  AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Meal);

                            this.Status_Consult.Enabled  = true;
                            this.Status_Educate.Enabled  = true;
                            this.Status_Meal.Enabled     = false;
                            this.Status_Rest.Enabled     = true;
                            this.Status_After.Enabled    = true;
                            this.Status_Etc.Enabled      = true;
                            this.Cti_Change.Enabled      = false;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            Cti_NowStatus_               = Status;
                            break;

                        case "휴식":
                            if (!syncFlag)  AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Rest);
                            
                            this.Status_Consult.Enabled  = true;
                            this.Status_Educate.Enabled  = true;
                            this.Status_Meal.Enabled     = true;
                            this.Status_Rest.Enabled     = false;
                            this.Status_After.Enabled    = true;
                            this.Status_Etc.Enabled      = true;
                            this.Cti_Change.Enabled      = false;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            Cti_NowStatus_               = Status;
                            break;
                        case "후처리":
                            if (!syncFlag) AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.After);
                            
                            this.Status_Consult.Enabled  = true;
                            this.Status_Educate.Enabled  = true;
                            this.Status_Meal.Enabled     = true;
                            this.Status_Rest.Enabled     = true;
                            this.Status_After.Enabled    = false;
                            this.Status_Etc.Enabled      = true;
                            this.Cti_Change.Enabled      = false;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            Cti_NowStatus_               = Status;
                            break;

                        case "기타업무":
                            if (!syncFlag)  AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Etc);
                            
                            this.Status_Consult.Enabled  = true;
                            this.Status_Educate.Enabled  = true;
                            this.Status_Meal.Enabled     = true;
                            this.Status_Rest.Enabled     = true;
                            this.Status_After.Enabled    = true;
                            this.Status_Etc.Enabled      = false;
                            this.Cti_Change.Enabled      = false;
                            this.Cti_Hold.Enabled        = false;
                            this.Cti_Mute.Enabled        = false;
                            this.Cti_OffCall.Enabled     = false;
                            this.Cti_MakeCall.Enabled    = true;
                            Cti_Hold.Text                = "보류";
                            Cti_Mute.Text                = "음소거";
                            Cti_NowStatus_               = Status;
                            break;

                        // Transfer opens the dialog only from a click, and only while a call is
                        // ringing or connected.
                        case "호전환":
                            if (!syncFlag)
                            {
                                if (!AppData.CtiAgent.IsAlerted() && !AppData.CtiAgent.IsConnected())
                                {
                                    MessageBox.Show("통화중 혹은 전화가 왔을 경우에만 호전환 사용이 가능합니다.");
                                    // This return leaves only the lambda, so the stored status and
                                    // the label below keep their previous values.
                                    return;
                                }

                                using (CTIAgentForm dialog = new CTIAgentForm())
                                {
                                    dialog.ShowDialog();
                                }
                            }
                            break;

                        case "보류":
                            this.Status_Consult.Enabled = false;
                            this.Status_Educate.Enabled = false;
                            this.Status_Meal.Enabled = false;
                            this.Status_Rest.Enabled = false;
                            this.Status_After.Enabled = false;
                            this.Status_Etc.Enabled = false;
                            this.Cti_Change.Enabled = true;
                            this.Cti_Hold.Enabled = true;
                            this.Cti_Mute.Enabled = false;

                            // A sync event while held, or a click while not held, shows the held
                            // state. A click while already held is the release path, which returns
                            // to in-call and re-enables mute.
                            if (!AppData.CtiAgent.IsHolded() || (syncFlag && AppData.CtiAgent.IsHolded()))
                            {
                                Cti_NowStatus_      = Status;
                                Cti_Hold.Text       = "보류해제";
                            }
                            else
                            {
                                // Reassigning the parameter makes the store below record in-call
                                // rather than hold.
                                Status              = Cti_NowStatus_ =  "통화중";
                                this.Cti_Mute.Enabled = true;
                                Cti_Hold.Text       = "보류";
                            }

                            // The same Hold() call is issued for both directions of the toggle.
                            if (!syncFlag) AppData.CtiAgent.Hold();
                            break;

                        case "음소거":
                            this.Status_Consult.Enabled = false;
                            this.Status_Educate.Enabled = false;
                            this.Status_Meal.Enabled = false;
                            this.Status_Rest.Enabled = false;
                            this.Status_After.Enabled = false;
                            this.Status_Etc.Enabled = false;
                            this.Cti_Change.Enabled = true;
                            this.Cti_Hold.Enabled = false;
                            this.Cti_Mute.Enabled = true;

                            // Same toggle rule as hold: a click while already muted is the unmute
                            // path and re-enables hold.
                            if (!AppData.CtiAgent.IsMuted() || (syncFlag && AppData.CtiAgent.IsMuted()))
                            {
                                Cti_NowStatus_ = Status;
                                Cti_Mute.Text  = "음소거해제";
                            }
                            else
                            {
                                Status = Cti_NowStatus_ = "통화중";
                                this.Cti_Hold.Enabled = true;
                                Cti_Mute.Text         = "음소거";
                            }

                            // The same Mute() call is issued for both directions of the toggle.
                            if (!syncFlag) AppData.CtiAgent.Mute();
                            break;

                        case "끊기":
                            // A sync event for hang-up changes nothing. A click hangs up and then
                            // asks for ready status.
                            if (!syncFlag)
                            {
                                AppData.CtiAgent.OffCall();
                                AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Consult);
                            }
                            break;
                    }

                    this.Status             = Status;
                    Cti_NowStatus.Text      = "현재 상태 : " + Cti_NowStatus_;
                }
                catch(Exception ex)
                {
                }
            });
        }

        //통화시간 표시
        #region 통화시간 표시
        System.Timers.Timer ckConnectTimeTimer;
        private void CheckConnectTime()
        {
            try
            {
                // An existing timer keeps its count; only its interval is set again.
                if (ckConnectTimeTimer != null)
                {
                    ckConnectTimeTimer.Interval = 1000;
                    return;
                }

                ckConnectTimeTimer = new System.Timers.Timer();

                ckConnectTimeTimer.Interval = 1000;
                ckConnectTimeTimer.SynchronizingObject = this;
                ckConnectTimeTimer.Elapsed += delegate (object sender, ElapsedEventArgs e)
                {
                    try
                    {
                        if (AppData.CtiAgent.IsConnected())
                        {
                            string talkTime = "";
                            // Example: 3725 s gives 1 h, 2 min, 5 s and shows "01:02:05". Hours of
                            // 100 or more are shown with all their digits.
                            int hour_   = _second / 3600;
                            int minute_ = (_second % 3600) / 60;
                            int second_ = (_second % 3600) % 60;
                            talkTime    = string.Format("통화시간 : {0}{1}:{2}{3}:{4}{5}초", (hour_ < 10 ? "0" : ""), hour_, (minute_ < 10 ? "0" : ""), minute_, (second_ < 10 ? "0" : ""), second_);

                            Cti_ConnectTime.Text = talkTime;
                            // The value is shown first and incremented after, so each tick
                            // displays the count from before it.
                            _second += 1;
                        }
                        else
                        {
                            // Stopping and nulling the timer here lets the next in-call status
                            // start a fresh one, with the count back at 1.
                            ckConnectTimeTimer.Stop();
                            this.Cti_ConnectTime.Visible    = false;

                            ckConnectTimeTimer       = null;
                            Cti_ConnectTime.Text     = "";
                            _second                  = 1;
                        }
                    }
                    catch
                    {
                    }
                };
                ckConnectTimeTimer.Start();
            }
            catch
            {
            }
        }
        #endregion
        private void Cti_MakeCall_Click(object sender, EventArgs e)
        {
            if(!AppData.CtiAgent.IsLogined())
            {
                MessageBox.Show("CTI계정을 로그인 후 이용하여 주시기 바랍니다.");
                return;
            }
            using (var dialog = new CTICallForm(Program.mf.m, null, -1L))
            {
                dialog.ShowDialog();
            }
        }

        private void cti_config_Click(object sender, EventArgs e)
        {
            using (var dialog = new CTIConfigForm())
            {
                dialog.ShowDialog();
            }
        }

		private void cti_ScmButton_Click(object sender, EventArgs e)
		{
			// Starts a separate Internet Explorer process and returns without waiting for it.
			System.Diagnostics.Process.Start("iexplore.exe", "http://cti-admin.example/");
		}
	}
}
