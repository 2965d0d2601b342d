/*
 * Hosts a .NET Remoting TCP channel that exposes ProcessServer as a singleton, then drives that
 * singleton through a loopback proxy from a tray-resident form. The constructor fixes the port,
 * channel name and loopback URL, and starts a background lookup of this PC's IPv4 address. Load
 * calls ServerRun_Click, which calls StartServer: it registers the channel, gets a proxy, starts
 * the bg_DoWork dequeue loop and enables the one-second timer that shows running and waiting
 * counts. Closing only hides the form to the tray unless ClosingState was set by the quit menu or
 * a Windows shutdown, and process exit calls StopServer.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;

namespace EMPServer
{
	public class EMPServerPanel : Form
	{
		private int Port;

		private string ServerName;

		private string ConString;

		/// <summary>
		/// Milliseconds the worker sleeps between passes; it starts at 900 and takes the server's
		/// IntervalRunning whenever that is positive and different.
		/// </summary>
		private int Interval;

		public BackgroundWorker bg;

		public ProcessServer EMPServer;

		/// <summary>
		/// While false, any close request is turned into hiding the form to the tray.
		/// </summary>
		private bool ClosingState;

		/// <summary>
		/// Keeps the start-failure message box to one showing; StartServer resets it after its
		/// setup.
		/// </summary>
		private bool MsgNotice;

		private TcpChannel channel;

		private int runningCount;

		private int waitingCount;

		private int totalCount;

		private IContainer components;

		private NotifyIcon notifyIcon1;

		private BindingSource processServerBindingSource;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem 서버창열기ToolStripMenuItem;

		private ToolStripMenuItem 끝내기ToolStripMenuItem;

		private Button CloseBT;

		private TabControl tabControl1;

		private TabPage tabPage2;

		private Button button1;

		private PictureBox PCLoading;

		private Label label22;

		private Label PCPORT;

		private Label label10;

		private Label PCName;

		private Label PCIP;

		private Label label17;

		private Label label8;

		private Label label7;

		private LinkLabel linkLabel1;

		private Button ServerRun;

		private Label ServerStatus;

		private BindingSource bindingSource1;

		private Label LBNowRunning;

		private System.Windows.Forms.Timer timer1;

		public EMPServerPanel(int port)
		{
			this.InitializeComponent();
			this.notifyIcon1.Icon = global::EMPServer.Properties.Resources.Gear;
			// StopServer runs on process exit whatever the path, not only when the form closes.
			AppDomain.CurrentDomain.ProcessExit += delegate (object sender, EventArgs e)
			{
				this.StopServer();
			};
			base.Hide();
			this.SetMyPCAddress();
			// A port of zero or less falls back to the default port.
			this.Port = ((port > 0) ? port : Program.a.DefWSPort);
			this.PCPORT.Text = this.Port.ToString();
			this.ServerName = Program.a.DefWSChannelName;
			this.ConString = string.Format("tcp://127.0.0.1:{0}/{1}", this.Port.ToString(), this.ServerName);
			this.Interval = 900;
			Text = string.Format("{1} 작업서버 매니저 - {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Program.a.ss);
			this.notifyIcon1.Text = Text;
		}

		private void SetMyPCAddress()
		{
			Thread thread = new Thread(delegate ()
			{
				try
				{
					string pcName = this.PCName.Text;
					if (NetworkInterface.GetAllNetworkInterfaces().Length != 0)
					{
						using (IEnumerator<NetworkInterface> enumerator = (from o in NetworkInterface.GetAllNetworkInterfaces()
																		   where o.OperationalStatus == OperationalStatus.Up && (o.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || o.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
																		   select o).GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								NetworkInterface networkInterface = enumerator.Current;
								// The first IPv4 unicast address of the first qualifying interface
								// wins.
								UnicastIPAddressInformation unicastIPAddressInformation = networkInterface.GetIPProperties().UnicastAddresses.FirstOrDefault((UnicastIPAddressInformation o) => o.Address.AddressFamily == AddressFamily.InterNetwork);
								if (unicastIPAddressInformation != null)
								{
									pcName = unicastIPAddressInformation.Address.ToString();
									break;
								}
							}
						}
					}
					if (pcName == "0.0.0.0")
					{
						// If the host entry has no IPv4 address, ToString on null throws and the
						// catch leaves the labels unchanged.
						pcName = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault((IPAddress ip) => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
					}
					this.SetMyPCAddressText(pcName);
				}
				catch
				{
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void SetMyPCAddressText(string pcName)
		{
			InvokeExt.Invoke<EMPServerPanel>(this, new Action<EMPServerPanel>(delegate (EMPServerPanel cx)
			{
				// Runs on the UI thread; both the name and the IP label get the same address.
				cx.PCName.Text = (cx.PCIP.Text = pcName);
			}));
		}

		public void StartServer()
		{
			try
			{
				// TypeFilterLevel.Low is set both on the server formatter sink and in the channel
				// properties.
				BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider
				{
					TypeFilterLevel = TypeFilterLevel.Low
				};
				BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
				IDictionary properties = new Hashtable();
				properties["port"] = this.Port;
				properties["name"] = string.Empty;
				properties["TypeFilterLevel"] = TypeFilterLevel.Low;
				// Both timeouts are 300000 ms, i.e. five minutes.
				properties["timeout"] = 300000;
				properties["connectionTimeout"] = 300000;
				this.channel = new TcpChannel(properties, clientProvider, serverProvider);
				ChannelServices.RegisterChannel(this.channel, false);
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(ProcessServer), this.ServerName, WellKnownObjectMode.Singleton);
				try
				{
					// The proxy is only a first connection: LoadFile and ClearEngineStor are
					// called before the worker starts, and failures of either are ignored so
					// startup continues.
					this.EMPServer = (ProcessServer)Activator.GetObject(typeof(ProcessServer), this.ConString);
					this.EMPServer.LoadFile();
					try
					{
						this.EMPServer.ClearEngineStor();
					}
					catch
					{
					}
				}
				catch
				{
				}
				// The timer is enabled only after the worker starts, so count polling begins once
				// a proxy has been requested.
				this.bg = new BackgroundWorker();
				this.bg.WorkerSupportsCancellation = true;
				this.bg.DoWork += this.bg_DoWork;
				this.bg.RunWorkerAsync();
				this.MsgNotice = false;
				this.timer1.Enabled = true;
			}
			catch
			{
			}
		}

		public void StopServer()
		{
			try
			{
				// CancelAsync only sets a flag; the loop sees it at the top of its next pass,
				// after its pending sleeps.
				this.bg.CancelAsync();
			}
			catch
			{
			}
			this.EMPServer.RequestQuit();
			try
			{
				ChannelServices.UnregisterChannel(this.channel);
			}
			catch
			{
			}
			try
			{
				AppUtils.StopFiddler();
			}
			catch
			{
			}
			GC.Collect();
		}

		private void bg_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker drops the proxy from StartServer and builds its own on the first pass,
			// calling LoadFile again.
			this.EMPServer = null;
			while (true)
			{
				if (this.bg.CancellationPending)
				{
					break;
				}
				try
				{
					if (this.EMPServer == null)
					{
						this.EMPServer = (ProcessServer)Activator.GetObject(typeof(ProcessServer), this.ConString);
						this.EMPServer.LoadFile();
						Thread.Sleep(this.Interval);
					}
				}
				catch
				{
					Thread.Sleep(this.Interval);
				}
				try
				{
					// At most one item is dequeued per pass, and only below MaxRunning: with
					// MaxRunning 3 and 2 running, DeQueue is called; with 3 running, the pass only
					// sleeps.
					if (this.EMPServer != null && this.EMPServer.GetRunningCount(null) < this.EMPServer.MaxRunning)
					{
						this.EMPServer.DeQueue();
						// An IntervalRunning of 0 keeps the current pacing; 500 changes the sleep
						// to 500 ms from the next sleep on.
						if (this.EMPServer.IntervalRunning > 0 && this.EMPServer.IntervalRunning != this.Interval)
						{
							this.Interval = this.EMPServer.IntervalRunning;
						}
					}
				}
				catch
				{
					// A failed pass sleeps here and again below, so errors slow the loop to two
					// intervals.
					Thread.Sleep(this.Interval);
				}
				Thread.Sleep(this.Interval);
			}
		}

		private void EMPServerPanal_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// A Windows shutdown sets ClosingState and lets the close go through; other closes
				// without ClosingState are cancelled, and the form hides with a five-second
				// balloon tip.
				if (e.CloseReason == CloseReason.WindowsShutDown)
				{
					this.ClosingState = true;
					e.Cancel = false;
					base.Close();
				}
				else if (!this.ClosingState)
				{
					e.Cancel = true;
					base.Hide();
					this.notifyIcon1.ShowBalloonTip(5000);
				}
				else
				{
					e.Cancel = false;
				}
			}
			catch
			{
			}
		}

		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				base.WindowState = FormWindowState.Normal;
				base.Show();
			}
			catch
			{
			}
		}

		private void 끝내기ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Only an explicit No cancels; Yes sets ClosingState so FormClosing lets the close
				// proceed.
				if (MessageBox.Show(string.Format("{0} 작업 서버를 종료하시겠습니까?\r\n\r\n이 서버의 모든 작업이 강제로 취소 되며, 일부 작업은 강제로 취소되면 마켓과 {0}간의 데이터가 맞지 않게 될 수 있습니다.\r\n정말로 종료하시겠습니까?", Program.a.ss), "작업서버 종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
				{
					this.ClosingState = true;
					base.Close();
				}
			}
			catch
			{
			}
		}

		private void 서버창열기ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.Show();
		}

		private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					// A left single click restores and shows the window, as a double click does.
					this.notifyIcon1_DoubleClick(null, null);
				}
			}
			catch
			{
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.OpenWeb(Program.a.WWWurl);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Tries iexplore.exe with the URL as its argument; if that throws, the URL is handed to
		/// the shell through Process.Start.
		/// </summary>
		public void OpenWeb(string url)
		{
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = "iexplore.exe";
				process.StartInfo.Arguments = url;
				process.Start();
				process.Dispose();
			}
			catch
			{
				Process.Start(url);
			}
		}

		private void ServerRun_Click(object sender, EventArgs e)
		{
			this.ServerStatus.Text = "시작중...";
			// Lets the form repaint the starting status before StartServer blocks the UI thread.
			Application.DoEvents();
			try
			{
				this.StartServer();
				this.UpdateText();
			}
			catch (Exception ex)
			{
				// The error box appears at most once and only while wininet reports a connection;
				// the Close that follows goes through FormClosing, which hides the form unless
				// ClosingState is set.
				if (this.MsgNotice)
				{
					return;
				}
				this.MsgNotice = true;
				if (IsConnectedToInternet())
				{
					MessageBox.Show("서버 시작 중 오류가 발생했습니다.\n\n" + ex.Message + ex.StackTrace);
				}
				base.Close();
			}
		}

		private void UpdateText()
		{
			try
			{
				this.ServerRun.Enabled = false;
				this.ServerStatus.Text = "서버 동작중";
				this.ServerStatus.ForeColor = Color.Blue;
			}
			catch
			{
			}
		}

		private void EMPServerPanel_Load(object sender, EventArgs e)
		{
			this.ServerRun_Click(null, null);
		}

		private void CloseBT_Click(object sender, EventArgs e)
		{
			// With ClosingState false, this close also only hides the form to the tray.
			base.Close();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(string.Format("컴퓨터이름: {0}\r\nIP: {1}\r\n포트: {2}", this.PCName.Text, this.PCIP.Text, this.PCPORT.Text));
			MessageBox.Show("클립보드에 컴퓨터 정보가 복사되었습니다.", "복사완료");
		}

		[DllImport("wininet.dll")]
		private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

		public static bool IsConnectedToInternet()
		{
			try
			{
				int description;
				// The flags written to description are not used; an exception from the native call
				// gives false.
				return InternetGetConnectedState(out description, 0);
			}
			catch
			{
			}
			return false;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				// Called every 1000 ms; the label template in Tag takes running as {0} and waiting
				// as {1}, e.g. 2 running and 3 waiting give a total of 5 and the green icon, and 0
				// gives the plain gear.
				this.runningCount = this.EMPServer.GetRunningCount(null);
				this.waitingCount = this.EMPServer.GetProcessCountByState(null, ProcessState.PreProcessing);
				this.totalCount = this.runningCount + this.waitingCount;
				this.LBNowRunning.Text = string.Format(this.LBNowRunning.Tag.ToString(), this.runningCount, this.waitingCount);
				this.notifyIcon1.Icon = ((this.totalCount > 0) ? global::EMPServer.Properties.Resources.gear_green : global::EMPServer.Properties.Resources.Gear);
			}
			catch
			{
				// When the proxy is null or a remote call fails, the label reads 0 and 0 and the
				// tray icon stays as it was.
				this.LBNowRunning.Text = string.Format(this.LBNowRunning.Tag.ToString(), 0, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the form starts minimized and hidden from the taskbar, the timer ticks
		/// every 1000 ms, and LBNowRunning.Tag holds the count template that timer1_Tick formats.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EMPServerPanel));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.서버창열기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.끝내기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseBT = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.PCLoading = new System.Windows.Forms.PictureBox();
			this.label22 = new System.Windows.Forms.Label();
			this.PCPORT = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.PCName = new System.Windows.Forms.Label();
			this.PCIP = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.ServerRun = new System.Windows.Forms.Button();
			this.ServerStatus = new System.Windows.Forms.Label();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.LBNowRunning = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.processServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.PCLoading).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bindingSource1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.processServerBindingSource).BeginInit();
			base.SuspendLayout();
			this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIcon1.BalloonTipText = "작업서버는 이곳에서 항상 작동합니다.\r\n작업서버 현황을 보시려면 이 아이콘을 더블클릭하세요.";
			this.notifyIcon1.BalloonTipTitle = "작업서버 알림";
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon1.Icon");
			this.notifyIcon1.Text = "작업서버";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.DoubleClick += new System.EventHandler(notifyIcon1_DoubleClick);
			this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(notifyIcon1_MouseClick);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[2]
			{
				this.서버창열기ToolStripMenuItem,
				this.끝내기ToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
			this.서버창열기ToolStripMenuItem.Name = "서버창열기ToolStripMenuItem";
			this.서버창열기ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.서버창열기ToolStripMenuItem.Text = "서버 창 열기";
			this.서버창열기ToolStripMenuItem.Click += new System.EventHandler(서버창열기ToolStripMenuItem_Click);
			this.끝내기ToolStripMenuItem.Name = "끝내기ToolStripMenuItem";
			this.끝내기ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.끝내기ToolStripMenuItem.Text = "끝내기";
			this.끝내기ToolStripMenuItem.Click += new System.EventHandler(끝내기ToolStripMenuItem_Click);
			this.CloseBT.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.CloseBT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseBT.Location = new System.Drawing.Point(408, 199);
			this.CloseBT.Margin = new System.Windows.Forms.Padding(2);
			this.CloseBT.Name = "CloseBT";
			this.CloseBT.Size = new System.Drawing.Size(51, 20);
			this.CloseBT.TabIndex = 20;
			this.CloseBT.Text = "창닫기";
			this.CloseBT.UseVisualStyleBackColor = true;
			this.CloseBT.Click += new System.EventHandler(CloseBT_Click);
			this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(7, 39);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(452, 155);
			this.tabControl1.TabIndex = 19;
			this.tabPage2.BackColor = System.Drawing.Color.White;
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.PCLoading);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.PCPORT);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.PCName);
			this.tabPage2.Controls.Add(this.PCIP);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage2.Size = new System.Drawing.Size(444, 130);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "서버정보";
			this.button1.Location = new System.Drawing.Point(257, 73);
			this.button1.Margin = new System.Windows.Forms.Padding(2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(102, 20);
			this.button1.TabIndex = 14;
			this.button1.Text = "클립보드로 복사";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(button1_Click);
			this.PCLoading.Image = global::EMPServer.Properties.Resources.loading;
			this.PCLoading.InitialImage = global::EMPServer.Properties.Resources.loading;
			this.PCLoading.Location = new System.Drawing.Point(101, 14);
			this.PCLoading.Margin = new System.Windows.Forms.Padding(2);
			this.PCLoading.Name = "PCLoading";
			this.PCLoading.Size = new System.Drawing.Size(16, 16);
			this.PCLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PCLoading.TabIndex = 12;
			this.PCLoading.TabStop = false;
			this.PCLoading.Visible = false;
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(10, 105);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(419, 11);
			this.label22.TabIndex = 2;
			this.label22.Text = "※ 같은 공유기에 연결된 PC에서는 이 컴퓨터 정보의 IP주소로 접속할 수 있습니다.";
			this.PCPORT.AutoSize = true;
			this.PCPORT.Location = new System.Drawing.Point(85, 78);
			this.PCPORT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.PCPORT.Name = "PCPORT";
			this.PCPORT.Size = new System.Drawing.Size(11, 11);
			this.PCPORT.TabIndex = 0;
			this.PCPORT.Text = "0";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(35, 78);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(52, 11);
			this.label10.TabIndex = 0;
			this.label10.Text = "서버포트:";
			this.PCName.AutoSize = true;
			this.PCName.Location = new System.Drawing.Point(85, 37);
			this.PCName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.PCName.Name = "PCName";
			this.PCName.Size = new System.Drawing.Size(35, 11);
			this.PCName.TabIndex = 0;
			this.PCName.Text = "0.0.0.0";
			this.PCIP.AutoSize = true;
			this.PCIP.Location = new System.Drawing.Point(85, 58);
			this.PCIP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.PCIP.Name = "PCIP";
			this.PCIP.Size = new System.Drawing.Size(35, 11);
			this.PCIP.TabIndex = 0;
			this.PCIP.Text = "0.0.0.0";
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(26, 37);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(63, 11);
			this.label17.TabIndex = 0;
			this.label17.Text = "컴퓨터이름:";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(44, 58);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 11);
			this.label8.TabIndex = 0;
			this.label8.Text = "IP주소:";
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			this.label7.Location = new System.Drawing.Point(10, 14);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(87, 15);
			this.label7.TabIndex = 0;
			this.label7.Text = "이 컴퓨터 정보";
			this.linkLabel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(351, 15);
			this.linkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(49, 11);
			this.linkLabel1.TabIndex = 18;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "홈페이지";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			this.ServerRun.Location = new System.Drawing.Point(7, 10);
			this.ServerRun.Margin = new System.Windows.Forms.Padding(2);
			this.ServerRun.Name = "ServerRun";
			this.ServerRun.Size = new System.Drawing.Size(66, 20);
			this.ServerRun.TabIndex = 16;
			this.ServerRun.Text = "서버 시작";
			this.ServerRun.UseVisualStyleBackColor = true;
			this.ServerRun.Click += new System.EventHandler(ServerRun_Click);
			this.ServerStatus.AutoSize = true;
			this.ServerStatus.Font = new System.Drawing.Font("굴림", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			this.ServerStatus.Location = new System.Drawing.Point(78, 14);
			this.ServerStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ServerStatus.Name = "ServerStatus";
			this.ServerStatus.Size = new System.Drawing.Size(12, 12);
			this.ServerStatus.TabIndex = 17;
			this.ServerStatus.Text = "-";
			this.LBNowRunning.AutoSize = true;
			this.LBNowRunning.Location = new System.Drawing.Point(12, 204);
			this.LBNowRunning.Name = "LBNowRunning";
			this.LBNowRunning.Size = new System.Drawing.Size(133, 11);
			this.LBNowRunning.TabIndex = 21;
			this.LBNowRunning.Tag = "현재 진행중인 작업: {0}건 / 대기: {1}건";
			this.LBNowRunning.Text = "현재 진행중인 작업: {0}건";
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			this.processServerBindingSource.DataSource = typeof(EMPServer.ProcessServer);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoSize = true;
			base.ClientSize = new System.Drawing.Size(468, 224);
			base.Controls.Add(this.LBNowRunning);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.CloseBT);
			base.Controls.Add(this.ServerRun);
			base.Controls.Add(this.ServerStatus);
			base.Controls.Add(this.linkLabel1);
			base.Font = new System.Drawing.Font("돋움", 8.249999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(2);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EMPServerPanel";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "작업서버 매니저";
			base.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(EMPServerPanal_FormClosing);
			base.Load += new System.EventHandler(EMPServerPanel_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.PCLoading).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bindingSource1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.processServerBindingSource).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
