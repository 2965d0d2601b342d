/*
 * Provides a WinForms control for editing a product's option settings. It holds a "none"/"with
 * options" radio pair, read-only Korean option fields filled by setKorOpt, six editable translated
 * type/value fields, and an embedded TabProdOptQoo10 combination grid below the input panel.
 * LoadData restores the radio state and translated fields from serialized text and loads the grid
 * for a product code, while selectOptType, selectOptData and SaveData supply what gets persisted.
 * Both radio buttons fire one shared handler that shows or collapses everything except the radio
 * row. The combination button runs HasError before rebuilding the grid from the six fields, and a
 * lazily created database connection is released in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMP.Common.Detail;
using EMP.Ext;
using C1.Win.C1InputPanel;
namespace EMP.VelnoVel.Detail.Panels
{
	public class TabProdOptGlobalMain : UserControl
	{
		public enum LoadType
		{

			kor,

			eng
		}

		private BeatMysql _m;

		/// <summary>
		/// LoadData sets this to the code it was last given, while SaveData works from its own
		/// argument instead of this field.
		/// </summary>
		private string CurrentCode;

		private IContainer components;

		private InputGroupHeader inputGroupHeader3;

		private C1InputPanel c1InputPanel2;

		private InputGroupHeader inputGroupHeader1;

		private InputLabel inputLabel1;

		private InputRadioButton opt_type1;

		private InputRadioButton opt_type5;

		private InputGroupHeader inputGroupHeader2;

		private InputLabel inputLabel4;

		private InputLabel inputLabel8;

		private InputLabel inputLabel10;

		private InputTextBox optName1;

		private InputTextBox optContent1;

		private InputTextBox optName2;

		private InputTextBox optContent2;

		private InputTextBox optName3;

		private InputTextBox optContent3;

		private InputSeparator inputSeparator1;

		private InputLabel modeLabel;

		private InputTextBox Qoo10OptName1;

		private InputTextBox Qoo10OptContent1;

		private InputTextBox Qoo10OptName2;

		private InputTextBox Qoo10OptContent2;

		private InputTextBox Qoo10OptName3;

		private InputTextBox Qoo10OptContent3;

		private InputButton inputButton1;

		private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

		/// <summary>
		/// The combination grid, docked directly below the input panel; HasChanges reads its ds and
		/// Editing members, and SaveData persists it.
		/// </summary>
		private TabProdOptQoo10 tabProdOptQoo101;

		/// <summary>
		/// The connection is created on first use, so Dispose releases it only if it was ever
		/// touched.
		/// </summary>
		private BeatMysql m
		{
			get
			{
				if (_m == null)
				{
					// Built from AppData.User.UserConnProd with AppData.ShowServerError; every
					// later read returns this same instance.
					_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
				}
				return _m;
			}
		}

		public bool isInsertMode
		{
			set
			{
			}
		}

		public TabProdOptGlobalMain()
		{
			InitializeComponent();
			// Checking opt_type1 raises the shared CheckedChanged handler while opt_type5 is off,
			// so the control starts with the option fields and the grid hidden.
			opt_type1.Checked = true;
			isInsertMode = true;
		}

		/// <summary>
		/// Fills the six disabled, read-only Korean fields; no method in this class reads them
		/// back, and selectOptData and HasError work only on the translated fields.
		/// </summary>
		public void setKorOpt(Dictionary<string, string> data)
		{
			// The indexer throws KeyNotFoundException if any of the six keys is absent.
			optName1.Text = Convert.ToString(data["optName1"]);
			optName2.Text = Convert.ToString(data["optName2"]);
			optName3.Text = Convert.ToString(data["optName3"]);
			optContent1.Text = Convert.ToString(data["optContent1"]);
			optContent2.Text = Convert.ToString(data["optContent2"]);
			optContent3.Text = Convert.ToString(data["optContent3"]);
		}

		private void opt_type1_CheckedChanged(object sender, EventArgs e)
		{
			// Names of the items kept visible in both states: the type header, its label and the
			// radio pair.
			List<string> list = new List<string>
			{
				"inputGroupHeader1",
				"inputLabel1",
				"opt_type_master",
				"opt_type1",
				"opt_type5"
			};
			// Both radio buttons share this handler, so the result depends only on opt_type5. The
			// five listed items always stay visible so the user can switch back.
			if (opt_type5.Checked)
			{
				foreach (InputComponent item in c1InputPanel2.Items)
				{
					if (!list.Contains(item.Name))
					{
						item.Visibility = Visibility.Visible;
					}
				}
				// Every child control except the input panel is shown or hidden with the option
				// fields. This includes the combination grid.
				foreach (System.Windows.Forms.Control control in Controls)
				{
					if (control.Name != c1InputPanel2.Name)
					{
						control.Visible = true;
					}
				}
				return;
			}
			foreach (InputComponent item2 in c1InputPanel2.Items)
			{
				if (!list.Contains(item2.Name))
				{
					item2.Visibility = Visibility.Collapsed;
				}
			}
			foreach (System.Windows.Forms.Control control2 in Controls)
			{
				if (control2.Name != c1InputPanel2.Name)
				{
					control2.Visible = false;
				}
			}
		}

		/// <summary>
		/// In Qoo10 mode the saved text decides the state; for example, data whose Qoo10OptName1 is
		/// empty selects "none" even when other keys hold text, and those fields keep whatever they
		/// showed before.
		/// </summary>
		public void LoadData(TabOPTMode TabOPTType, string CurrentCode, string opt_type, string opt_data, string opt_type_select)
		{
			this.CurrentCode = CurrentCode;
			// With empty opt_data the panel falls back to "none". Non-empty data in a mode other
			// than Qoo10 leaves the fields and radio buttons unchanged.
			if (!string.IsNullOrEmpty(opt_data))
			{
				if (TabOPTType == TabOPTMode.Qoo10)
				{
					// The cast assumes the serialized text deserializes to a Hashtable. Missing
					// keys read as empty strings through Convert.ToString.
					Hashtable hashtable = (Hashtable)new Serializer().Deserialize(opt_data);
					// Only the first type name decides the state, so a record with name 1 empty
					// and name 2 filled loads as "none".
					if (string.IsNullOrEmpty(Convert.ToString(hashtable["Qoo10OptName1"])))
					{
						opt_type1.Checked = true;
						tabProdOptQoo101.LoadData(CurrentCode, null);
						return;
					}
					Qoo10OptName1.Text = Convert.ToString(hashtable["Qoo10OptName1"]);
					Qoo10OptName2.Text = Convert.ToString(hashtable["Qoo10OptName2"]);
					Qoo10OptName3.Text = Convert.ToString(hashtable["Qoo10OptName3"]);
					Qoo10OptContent1.Text = Convert.ToString(hashtable["Qoo10OptContent1"]);
					Qoo10OptContent2.Text = Convert.ToString(hashtable["Qoo10OptContent2"]);
					Qoo10OptContent3.Text = Convert.ToString(hashtable["Qoo10OptContent3"]);
					// Checking opt_type5 fires the shared handler, which reveals the option fields
					// and the grid.
					opt_type5.Checked = true;
					tabProdOptQoo101.LoadData(CurrentCode, null);
				}
			}
			else
			{
				opt_type1.Checked = true;
				tabProdOptQoo101.LoadData(CurrentCode, null);
			}
		}

		/// <summary>
		/// Only the grid is written here; the radio state and translated fields reach the caller
		/// separately through selectOptType and selectOptData.
		/// </summary>
		public void SaveData(string CurrentCode)
		{
			// Only the "with options" state persists the grid. With "none" selected nothing is
			// saved here.
			if (opt_type5.Checked)
			{
				tabProdOptQoo101.SaveData(CurrentCode);
			}
		}

		/// <summary>
		/// For "SELECT" the grid's dataset change state is reported. Any other type reports the
		/// grid's Editing flag.
		/// </summary>
		public bool HasChanges(string opt_type, string select_sm)
		{
			if (opt_type == "SELECT")
			{
				// ds is set to null in InitializeComponent, so this relies on the grid having
				// loaded a dataset first, as LoadData does.
				return tabProdOptQoo101.ds.HasChanges();
			}
			return tabProdOptQoo101.Editing;
		}

		/// <summary>
		/// True only for "SELECT" when the "with options" radio is on.
		/// </summary>
		/// <summary>
		/// 선택형(opt_type5)이면 "SELECT", 아니면 "NONE" (LoadData, HasChanges, isChecked 와 같은 값)
		/// </summary>
		public string selectOptType()
		{
			return opt_type5.Checked ? "SELECT" : "NONE";
		}

		/// <summary>
		/// Agrees with selectOptType: isChecked("SELECT") is true exactly when selectOptType
		/// returns "SELECT".
		/// </summary>
		public bool isChecked(string opt_type)
		{
			bool result = false;
			if (opt_type == "SELECT" && opt_type5.Checked)
			{
				result = true;
			}
			return result;
		}

		public string selectOptData()
		{
			// The keys must match the ones LoadData reads back. Values are trimmed here, while
			// validation runs on the untrimmed text.
			return new Serializer().Serialize(new Dictionary<string, object>
			{
				{
					"Qoo10OptName1",
					Qoo10OptName1.Text.Trim()
				},
				{
					"Qoo10OptName2",
					Qoo10OptName2.Text.Trim()
				},
				{
					"Qoo10OptName3",
					Qoo10OptName3.Text.Trim()
				},
				{
					"Qoo10OptContent1",
					Qoo10OptContent1.Text.Trim()
				},
				{
					"Qoo10OptContent2",
					Qoo10OptContent2.Text.Trim()
				},
				{
					"Qoo10OptContent3",
					Qoo10OptContent3.Text.Trim()
				}
			});
		}

		/// <summary>
		/// Returns true only when every check passes. The checks run in order, so only the first
		/// failing rule shows its message.
		/// </summary>
		private bool HasError()
		{
			// At least one translated option type must be filled before combinations can be built.
			if (string.IsNullOrEmpty(Qoo10OptName1.Text) && string.IsNullOrEmpty(Qoo10OptName2.Text) && string.IsNullOrEmpty(Qoo10OptName3.Text))
			{
				MessageBox.Show("최소한 1개이상의 옵션을 입력해 주셔야 조합이 가능 합니다.");
				return false;
			}
			// Each row is a pair: a filled type needs a filled value, and a filled value needs a
			// filled type.
			if ((!string.IsNullOrEmpty(Qoo10OptName1.Text) && string.IsNullOrEmpty(Qoo10OptContent1.Text)) || (!string.IsNullOrEmpty(Qoo10OptName2.Text) && string.IsNullOrEmpty(Qoo10OptContent2.Text)) || (!string.IsNullOrEmpty(Qoo10OptName3.Text) && string.IsNullOrEmpty(Qoo10OptContent3.Text)))
			{
				MessageBox.Show("옵션명을 입력해주세요.");
				return false;
			}
			if ((string.IsNullOrEmpty(Qoo10OptName1.Text) && !string.IsNullOrEmpty(Qoo10OptContent1.Text)) || (string.IsNullOrEmpty(Qoo10OptName2.Text) && !string.IsNullOrEmpty(Qoo10OptContent2.Text)) || (string.IsNullOrEmpty(Qoo10OptName3.Text) && !string.IsNullOrEmpty(Qoo10OptContent3.Text)))
			{
				MessageBox.Show("옵션 타입을 입력해주세요.");
				return false;
			}
			// Type names reject '[', ']', newline and '='. Values below reject only newline and
			// '='.
			if (Regex.IsMatch(Qoo10OptName1.Text, "\\[|\\]|\n|=") || Regex.IsMatch(Qoo10OptName2.Text, "\\[|\\]|\n|=") || Regex.IsMatch(Qoo10OptName3.Text, "\\[|\\]|\n|="))
			{
				// For example a type "Size=L" stops here, while a value "[L]" passes the next
				// check because brackets are allowed in values.
				MessageBox.Show("옵션타입에는 다음의 기호는 사용이 불가능합니다.( [,],=,엔터 )");
				return false;
			}
			if (Regex.IsMatch(Qoo10OptContent1.Text, "\n|=") || Regex.IsMatch(Qoo10OptContent2.Text, "\n|=") || Regex.IsMatch(Qoo10OptContent3.Text, "\n|="))
			{
				MessageBox.Show("옵션명에는 다음의 기호는 사용이 불가능합니다.( =,엔터 )");
				return false;
			}
			return true;
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=92");
		}

		private void button5_MouseEnter(object sender, EventArgs e)
		{
			IMEClass.ForceCompleteHangul();
		}

		private void button1_MouseEnter(object sender, EventArgs e)
		{
			IMEClass.ForceCompleteHangul();
		}

		private void inputButton1_Click(object sender, EventArgs e)
		{
			// The combination grid is rebuilt from the six translated fields only after validation
			// passes.
			if (HasError())
			{
				// The untrimmed text is passed, so the grid is built with any surrounding spaces
				// the user typed, whereas selectOptData stores trimmed values.
				tabProdOptQoo101.LoadData(Qoo10OptName1.Text, Qoo10OptName2.Text, Qoo10OptName3.Text, Qoo10OptContent1.Text, Qoo10OptContent2.Text, Qoo10OptContent3.Text);
			}
		}

		private void TabProdOptGlobalMain_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The connection is released whether or not disposing is true.
			if (_m != null)
			{
				_m.Dispose();
			}
			// components owns the tooltip, which was created with it, so disposing the container
			// releases the tooltip on the managed path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is added to Controls before the input panel, so with both docked Top the panel
		/// lays out first at the top and the grid sits below it; the item names set here must match
		/// the list in opt_type1_CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
			c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
			inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
			inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
			opt_type1 = new C1.Win.C1InputPanel.InputRadioButton();
			opt_type5 = new C1.Win.C1InputPanel.InputRadioButton();
			inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
			inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
			inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
			inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
			optName1 = new C1.Win.C1InputPanel.InputTextBox();
			optContent1 = new C1.Win.C1InputPanel.InputTextBox();
			optName2 = new C1.Win.C1InputPanel.InputTextBox();
			optContent2 = new C1.Win.C1InputPanel.InputTextBox();
			optName3 = new C1.Win.C1InputPanel.InputTextBox();
			optContent3 = new C1.Win.C1InputPanel.InputTextBox();
			inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
			modeLabel = new C1.Win.C1InputPanel.InputLabel();
			Qoo10OptName1 = new C1.Win.C1InputPanel.InputTextBox();
			Qoo10OptContent1 = new C1.Win.C1InputPanel.InputTextBox();
			Qoo10OptName2 = new C1.Win.C1InputPanel.InputTextBox();
			Qoo10OptContent2 = new C1.Win.C1InputPanel.InputTextBox();
			Qoo10OptName3 = new C1.Win.C1InputPanel.InputTextBox();
			Qoo10OptContent3 = new C1.Win.C1InputPanel.InputTextBox();
			inputButton1 = new C1.Win.C1InputPanel.InputButton();
			c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(components);
			tabProdOptQoo101 = new EMP.Common.Detail.TabProdOptQoo10();
			((System.ComponentModel.ISupportInitialize)this.c1InputPanel2).BeginInit();
			base.SuspendLayout();
			this.inputGroupHeader3.Font = new System.Drawing.Font("돋움", 9f);
			this.inputGroupHeader3.Name = "inputGroupHeader3";
			this.inputGroupHeader3.Text = "구매자 입력형 옵션 작성";
			this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
			this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9f);
			this.c1InputPanel2.Items.Add(this.inputGroupHeader1);
			this.c1InputPanel2.Items.Add(this.inputLabel1);
			this.c1InputPanel2.Items.Add(this.opt_type1);
			this.c1InputPanel2.Items.Add(this.opt_type5);
			this.c1InputPanel2.Items.Add(this.inputGroupHeader2);
			this.c1InputPanel2.Items.Add(this.inputLabel4);
			this.c1InputPanel2.Items.Add(this.inputLabel8);
			this.c1InputPanel2.Items.Add(this.inputLabel10);
			this.c1InputPanel2.Items.Add(this.optName1);
			this.c1InputPanel2.Items.Add(this.optContent1);
			this.c1InputPanel2.Items.Add(this.optName2);
			this.c1InputPanel2.Items.Add(this.optContent2);
			this.c1InputPanel2.Items.Add(this.optName3);
			this.c1InputPanel2.Items.Add(this.optContent3);
			this.c1InputPanel2.Items.Add(this.inputSeparator1);
			this.c1InputPanel2.Items.Add(this.modeLabel);
			this.c1InputPanel2.Items.Add(this.Qoo10OptName1);
			this.c1InputPanel2.Items.Add(this.Qoo10OptContent1);
			this.c1InputPanel2.Items.Add(this.Qoo10OptName2);
			this.c1InputPanel2.Items.Add(this.Qoo10OptContent2);
			this.c1InputPanel2.Items.Add(this.Qoo10OptName3);
			this.c1InputPanel2.Items.Add(this.Qoo10OptContent3);
			this.c1InputPanel2.Items.Add(this.inputButton1);
			this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
			this.c1InputPanel2.Name = "c1InputPanel2";
			this.c1InputPanel2.Size = new System.Drawing.Size(1000, 329);
			this.c1InputPanel2.TabIndex = 0;
			this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			this.inputGroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
			this.inputGroupHeader1.Height = 24;
			this.inputGroupHeader1.Name = "inputGroupHeader1";
			this.inputGroupHeader1.Text = "옵션타입";
			this.inputGroupHeader1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Spread;
			this.inputLabel1.Height = 33;
			this.inputLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "옵션타입";
			this.inputLabel1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.inputLabel1.Width = 85;
			this.opt_type1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.opt_type1.Name = "opt_type1";
			this.opt_type1.Padding = new System.Windows.Forms.Padding(2, 2, 20, 2);
			this.opt_type1.Text = "없음";
			this.opt_type1.CheckedChanged += new System.EventHandler(opt_type1_CheckedChanged);
			this.opt_type5.Break = C1.Win.C1InputPanel.BreakType.None;
			this.opt_type5.Name = "opt_type5";
			this.opt_type5.Text = "있음";
			this.opt_type5.CheckedChanged += new System.EventHandler(opt_type1_CheckedChanged);
			this.inputGroupHeader2.Font = new System.Drawing.Font("돋움", 9f);
			this.inputGroupHeader2.Name = "inputGroupHeader2";
			this.inputGroupHeader2.Text = "선택형(조합형)";
			this.inputLabel4.Name = "inputLabel4";
			this.inputLabel4.Padding = new System.Windows.Forms.Padding(52, 10, 30, 10);
			this.inputLabel4.Text = "옵션타입";
			this.inputLabel4.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.inputLabel8.Break = C1.Win.C1InputPanel.BreakType.Group;
			this.inputLabel8.Name = "inputLabel8";
			this.inputLabel8.Padding = new System.Windows.Forms.Padding(300, 10, 0, 10);
			this.inputLabel8.Text = "옵션명";
			this.inputLabel10.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.inputLabel10.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.inputLabel10.Height = 73;
			this.inputLabel10.Name = "inputLabel10";
			this.inputLabel10.Text = "한\r\n\r\n국\r\n\r\n어";
			this.inputLabel10.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.optName1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.optName1.Enabled = false;
			this.optName1.ForeColor = System.Drawing.Color.DarkGray;
			this.optName1.Name = "optName1";
			this.optName1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optName1.ReadOnly = true;
			this.optContent1.Enabled = false;
			this.optContent1.ForeColor = System.Drawing.Color.DarkGray;
			this.optContent1.MaxLength = 5000;
			this.optContent1.Name = "optContent1";
			this.optContent1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optContent1.ReadOnly = true;
			this.optContent1.Width = 730;
			this.optName2.Break = C1.Win.C1InputPanel.BreakType.None;
			this.optName2.Enabled = false;
			this.optName2.ForeColor = System.Drawing.Color.DarkGray;
			this.optName2.Name = "optName2";
			this.optName2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optName2.ReadOnly = true;
			this.optContent2.Enabled = false;
			this.optContent2.ForeColor = System.Drawing.Color.DarkGray;
			this.optContent2.MaxLength = 5000;
			this.optContent2.Name = "optContent2";
			this.optContent2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optContent2.ReadOnly = true;
			this.optContent2.Width = 730;
			this.optName3.Break = C1.Win.C1InputPanel.BreakType.None;
			this.optName3.Enabled = false;
			this.optName3.ForeColor = System.Drawing.Color.DarkGray;
			this.optName3.Name = "optName3";
			this.optName3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optName3.ReadOnly = true;
			this.optContent3.Break = C1.Win.C1InputPanel.BreakType.Group;
			this.optContent3.Enabled = false;
			this.optContent3.ForeColor = System.Drawing.Color.DarkGray;
			this.optContent3.MaxLength = 5000;
			this.optContent3.Name = "optContent3";
			this.optContent3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.optContent3.ReadOnly = true;
			this.optContent3.Width = 730;
			this.inputSeparator1.Break = C1.Win.C1InputPanel.BreakType.Group;
			this.inputSeparator1.Height = -1;
			this.inputSeparator1.Name = "inputSeparator1";
			this.inputSeparator1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
			this.inputSeparator1.Width = 860;
			this.modeLabel.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.modeLabel.Height = 73;
			this.modeLabel.Name = "modeLabel";
			this.modeLabel.Text = "영\r\n\r\n어";
			this.modeLabel.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.Qoo10OptName1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.Qoo10OptName1.Name = "Qoo10OptName1";
			this.Qoo10OptName1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent1.MaxLength = 5000;
			this.Qoo10OptContent1.Name = "Qoo10OptContent1";
			this.Qoo10OptContent1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent1.Width = 730;
			this.Qoo10OptName2.Break = C1.Win.C1InputPanel.BreakType.None;
			this.Qoo10OptName2.Name = "Qoo10OptName2";
			this.Qoo10OptName2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent2.MaxLength = 5000;
			this.Qoo10OptContent2.Name = "Qoo10OptContent2";
			this.Qoo10OptContent2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent2.Width = 730;
			this.Qoo10OptName3.Break = C1.Win.C1InputPanel.BreakType.None;
			this.Qoo10OptName3.Name = "Qoo10OptName3";
			this.Qoo10OptName3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent3.MaxLength = 5000;
			this.Qoo10OptContent3.Name = "Qoo10OptContent3";
			this.Qoo10OptContent3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Qoo10OptContent3.Width = 730;
			this.inputButton1.Name = "inputButton1";
			this.inputButton1.Text = "옵션 조합 등록↓";
			this.inputButton1.Width = 120;
			this.inputButton1.Click += new System.EventHandler(inputButton1_Click);
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8f);
			this.tabProdOptQoo101.BackColor = System.Drawing.Color.Transparent;
			this.tabProdOptQoo101.CurrentCode = null;
			this.tabProdOptQoo101.CurrentType = null;
			this.tabProdOptQoo101.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabProdOptQoo101.ds = null;
			this.tabProdOptQoo101.Editing = false;
			this.tabProdOptQoo101.Font = new System.Drawing.Font("돋움", 9f);
			this.tabProdOptQoo101.Location = new System.Drawing.Point(0, 329);
			this.tabProdOptQoo101.MaximumSize = new System.Drawing.Size(1000, 185);
			this.tabProdOptQoo101.Name = "tabProdOptQoo101";
			this.tabProdOptQoo101.Size = new System.Drawing.Size(1000, 185);
			this.tabProdOptQoo101.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.tabProdOptQoo101);
			base.Controls.Add(this.c1InputPanel2);
			base.Name = "TabProdOptGlobalMain";
			base.Size = new System.Drawing.Size(1000, 705);
			base.Load += new System.EventHandler(TabProdOptGlobalMain_Load);
			((System.ComponentModel.ISupportInitialize)this.c1InputPanel2).EndInit();
			base.ResumeLayout(false);
		}
	}
}
