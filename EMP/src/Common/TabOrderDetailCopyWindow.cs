/*
 * Shows a window where spreadsheet rows for one mall are pasted from the clipboard, parsed into a
 * DataTable and list view, and uploaded as orders or, when payBack is set, as settlement data. The
 * constructor loads the mall and its settings row. Init runs on Shown, formats the label templates
 * and fills MallInfos from the current mode's settings text. DataSetView uses MallInfos to find
 * the header line and build matching columns and rows. order_add_Click then sends OrderListData
 * through the shared connection m and exposes the result file.
 */
using C1.Win.C1Input;
using CommonData;
using CommonLib;
using LORROLIN;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP.Common
{
	/// <summary>
	/// Callers set payBack, and parent when payBack is true, before the window is shown, because
	/// Init and FormClosed read them.
	/// </summary>
	public class TabOrderDetailCopyWindow : Form
	{
		/// <summary>
		/// Created on first use and reused. It returns null if creating the connection throws, so
		/// callers can receive null.
		/// </summary>
		private BeatMysql m
		{
			get
			{
				BeatMysql result;
				try
				{
					if (this._m == null)
					{
						// The connection is built from the current user's connection settings and
						// reports server errors through AppData.ShowServerError.
						this._m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					}
					result = this._m;
				}
				catch
				{
					result = null;
				}
				return result;
			}
		}

		/// <summary>
		/// Read only by FormClosed, which casts it to TabOrderSyncFormAll after a settlement
		/// upload.
		/// </summary>
		public Control parent { get; set; }

		/// <summary>
		/// The form has no site during construction, so DesignMode reads false here and this setup
		/// runs. Init later depends on the mall and mallTable set here.
		/// </summary>
		public TabOrderDetailCopyWindow(string site_code, string site_id)
		{
			bool designMode = this.DesignMode;
			if (!designMode)
			{
				this.InitializeComponent();
				this.OrderListData = new DataTable("Table1");
				this.OrderListDataSet = new DataSet();
				this.SiteOrderExcelLocation = new Dictionary<string, string>();
				this.MallInfos = new Dictionary<string, string>();
				this.site_code = site_code;
				this.site_id = site_id;
				this.mall = AppData.GetMall(site_code, site_id);
				this.mallTable = AppData.GetMallTable(site_code);
			}
		}

		/// <summary>
		/// Starts with an empty handler, so invoking it never meets null.
		/// </summary>
		public event EventHandler OnAfterRefresh = delegate
		{
		};

		/// <summary>
		/// Runs from Shown, after the constructor has set mall and mallTable. The labels hold
		/// format templates, so each is formatted once per window.
		/// </summary>
		private void Init()
		{
			if (this.payBack)
			{
				this.Text = "정산 복사 입력";
				this.splitContainer2.Panel1Collapsed = true;
				this.splitContainer2.Panel2Collapsed = false;
				// This reuses OrderSiteExcelLocation's unformatted template. It must run before
				// that label is formatted further down, or the {0}/{1} placeholders are already
				// gone.
				this.PaybackSiteExcelLocation.Text = string.Format(this.OrderSiteExcelLocation.Text, this.mall.Name, this.mallTable["position_payback"].ToString());
				List<string> fieldLabels = new List<string>();
				char columnLetter = 'A';
				char prefixLetter = 'A';
				string prefix = "";
				// payback_excel_field is a tab-separated list of field names in upload column
				// order.
				foreach (string fieldName in Convert.ToString(this.mallTable["payback_excel_field"]).Split(new char[]
				{
					'\t'
				}))
				{
					// The labels follow spreadsheet column letters: A..Z, then AA..AZ, BA..BZ. '['
					// is the character after 'Z', so reaching it rolls the letter back to 'A' and
					// advances the prefix. Example: the 27th field is labelled "AA : field".
					if (columnLetter == '[')
					{
						columnLetter = 'A';
						if (string.IsNullOrEmpty(prefix))
						{
							prefix = prefixLetter.ToString();
						}
						else
						{
							// Second and later rollovers advance the prefix letter. Example: the
							// 53rd field finds prefix "A" already set, moves it to "B" and is
							// labelled "BA : field".
							ushort nextPrefix = (ushort)(prefixLetter + '\u0001');
							prefixLetter = (char)nextPrefix;
							prefix = ((char)nextPrefix).ToString();
						}
					}
					char letter = columnLetter;
					columnLetter = (char)(letter + '\u0001');
					fieldLabels.Add(string.Format("{0}{1} : {2}", prefix, letter, fieldName));
				}
				this.PaybackExcelFieldText.Text = string.Join(" / ", fieldLabels.ToArray());
			}
			else
			{
				this.splitContainer2.Panel1Collapsed = false;
				this.splitContainer2.Panel2Collapsed = true;
			}
			this.TitleLabel.Text = string.Format(this.TitleLabel.Text, this.mall.Name, this.mall.ID, this.mall.NickName);
			this.helpText.Text = string.Format(this.helpText.Text, this.mall.Name);
			// position holds the normal-mode download path. Settlement mode used position_payback
			// above.
			this.OrderSiteExcelLocation.Text = string.Format(this.OrderSiteExcelLocation.Text, this.mall.Name, this.mallTable["position"].ToString());
			this.button1.Text = string.Format(this.button1.Text, this.mall.Name);
			// The settlement date is asked for only in settlement mode when the mall's
			// AutoPayRemit is "0". order_add_Click then requires it to be filled.
			this.paybackLb.Visible = (this.paybackDate.Visible = (this.payBack && this.mall.AutoPayRemit == "0"));
			// The settings text is newline-separated. Only the part between the first and second
			// '=' becomes the value, so a value containing '=' is cut short. DataSetView later
			// reads start_row and start_word, so both keys must be present.
			foreach (string settingLine in Enumerable.ToList<string>(Convert.ToString(this.mallTable[this.payBack ? "data_payback" : "data_normal"]).Split(new char[]
			{
				'\n'
			})))
			{
				// Each settings line must be "key=value". A line without '=' throws here, and a
				// repeated key throws on Add.
				this.MallInfos.Add(settingLine.Split(new char[]
				{
					'='
				})[0], settingLine.Split(new char[]
				{
					'='
				})[1]);
			}
			// Only A999 shows the sample-file link.
			if (this.site_code == "A999")
			{
				this.linkLabel1.Visible = true;
			}
		}

		/// <summary>
		/// Handles KeyUp on the list view, so parsing runs after the key is released.
		/// </summary>
		private void DataSetViewKeyUp(object sender, KeyEventArgs e)
		{
			// Both branches react to key code 86 ('V'), so V with or without Ctrl re-reads the
			// clipboard.
			if (e.Control.Equals(true) && e.KeyValue.Equals(86))
			{
				this.DataSetView();
			}
			else
			{
				if (e.KeyValue.Equals(86))
				{
					this.DataSetView();
				}
			}
		}

		/// <summary>
		/// Parses the clipboard as tab-separated lines. A header line chosen by start_row or
		/// start_word gives the columns, and each later line with the same field count becomes one
		/// row in both OrderListData and listView1. On any exception the message box appears, and
		/// order_add is not enabled by this call.
		/// </summary>
		private void DataSetView()
		{
			try
			{
				// The table, data set and list are all reset, so each paste replaces the previous
				// one rather than appending.
				this.OrderListData.Clear();
				this.OrderListData.Columns.Clear();
				this.OrderListDataSet.Clear();
				this.OrderListDataSet.Tables.Clear();
				this.listView1.Clear();
				this.listView1.ForeColor = SystemColors.WindowText;
				string clipText = Clipboard.GetText();
				// Shop cleanup runs before quote handling, so C254's quote stripping changes which
				// cells the regex below can see.
				clipText = this.RefineByShop(this.site_code, clipText);
				// clipText is reassigned only after every piece is processed. A failure in this
				// block therefore leaves the text unchanged, and parsing continues.
				try
				{
					// Quoted cells may hold line breaks. Inside each tab-separated piece, the
					// quotes are removed and the line breaks become spaces before the text is
					// split into lines. This keeps one record per line where the quoting is
					// intact.
					if (Regex.IsMatch(clipText, "\"[^\"]+\""))
					{
						string[] pieces = clipText.Split(new char[]
						{
							'\t'
						});
						int i;
						for (i = 0; i < pieces.Length; i++)
						{
							MatchCollection matchCollection = Regex.Matches(pieces[i], "\"([^\"]+)\"", RegexOptions.Singleline);
							if (matchCollection.Count > 0)
							{
								string unquoted = "";
								foreach (Match match in matchCollection)
								{
									for (int j = 1; j < match.Groups.Count; j++)
									{
										// The pattern has one capture group, so the inner loop
										// runs once per match. Example: "\"a\r\nb\"" yields "a b".
										unquoted = match.Groups[j].Value.Replace("\r", "").Replace("\n", " ");
									}
									// Replace works by value, so every occurrence of this quoted
									// text in the piece is swapped, not only this match.
									pieces[i] = pieces[i].Replace(match.Groups[0].Value, unquoted);
								}
							}
						}
						clipText = string.Join("\t", pieces);
					}
				}
				catch
				{
				}
				// Normalizing CRLF first means splitting on '\n' leaves no trailing '\r' in each
				// line's last field.
				clipText = clipText.Replace("\r\n", "\n");
				string[] lines = clipText.Split(new char[]
				{
					'\n'
				});
				// start_row is 1-based in the mall settings and becomes a 0-based line index here.
				// Blank means line 0, e.g. "3" makes the third pasted line the header.
				int headerIndex = string.IsNullOrEmpty(this.MallInfos["start_row"].ToString().Trim()) ? 0 : (Convert.ToInt32(this.MallInfos["start_row"]) - 1);
				// start_word is looked up only when start_row gives index 0. The first line
				// beginning with that word becomes the header. If no line matches, the header
				// stays at line 0.
				if (headerIndex == 0 && !string.IsNullOrEmpty(this.MallInfos["start_word"]))
				{
					int lineIndex = 0;
					foreach (string candidate in lines)
					{
						if (candidate.StartsWith(this.MallInfos["start_word"]))
						{
							headerIndex = lineIndex;
							break;
						}
						lineIndex++;
					}
				}
				int lineNumber = 0;
				// Stays 0 until the header is read. Lines before headerIndex are skipped, so no
				// data row is compared against 0.
				int headerFieldCount = 0;
				// An empty array means no short row is waiting to be joined.
				string[] heldFields = new string[0];
				foreach (string line in lines)
				{
					// Blank lines are skipped but still counted in lineNumber. They therefore count
					// toward reaching the start_row index.
					if (line == "" || lineNumber < headerIndex)
					{
						lineNumber++;
					}
					else
					{
						string[] fields;
						if (lineNumber.Equals(headerIndex))
						{
							// For B618 the header line is not trimmed, so trailing empty header
							// cells stay as columns. Other malls drop trailing whitespace from the
							// header only.
							if (this.site_code == "B618")
							{
								fields = line.Split(new char[]
								{
									'\t'
								});
							}
							else
							{
								// TrimEnd with no characters trims whitespace, tabs included.
								// Example: "a\tb\t\t" gives two columns rather than four.
								fields = line.TrimEnd(new char[0]).Split(new char[]
								{
									'\t'
								});
							}
						}
						else
						{
							fields = line.Split(new char[]
							{
								'\t'
							});
						}
						// A row whose field count differs from the header is held in heldFields and
						// merged with the next line. The held row's last field and the new line's
						// first field are joined, because a cell with a line break was split
						// across two lines. Example: with a 3-column header, "a\tb" is held, then
						// "c\td" gives ["a", "bc", "d"], since 2 + 2 - 1 = 3 slots.
						if (heldFields.Length != 0)
						{
							int heldCount = heldFields.Length;
							Array.Resize<string>(ref heldFields, heldFields.Length + fields.Length - 1);
							for (int l = 0; l < fields.Length; l++)
							{
								if (l == 0)
								{
									heldFields[heldCount - 1] += fields[l];
								}
								else
								{
									heldFields[heldCount + l - 1] = fields[l];
								}
							}
							fields = heldFields;
							heldFields = new string[0];
						}
						if (lineNumber.Equals(headerIndex))
						{
							// Every data row must match this count exactly to be added.
							headerFieldCount = Enumerable.Count<string>(fields);
							for (int m = 0; m < Enumerable.Count<string>(fields); m++)
							{
								try
								{
									// Columns.Add throws DuplicateNameException before the list
									// view line runs, so the catch adds the same renamed header to
									// both and their columns stay aligned by position.
									this.OrderListData.Columns.Add(fields[m].ToString());
									this.listView1.Columns.Add(fields[m].ToString());
								}
								catch (DuplicateNameException)
								{
									// A repeated header name is made unique by adding the letter
									// for its 0-based column position. Example: a second "금액" at
									// index 3 becomes "금액D".
									this.OrderListData.Columns.Add(string.Format("{0}{1}", fields[m], Convert.ToChar(m + 65)));
									this.listView1.Columns.Add(string.Format("{0}{1}", fields[m], Convert.ToChar(m + 65)));
								}
							}
						}
						else
						{
							// A short row is never added on its own. It is only retried after
							// merging with the following line, so a trailing partial row is
							// dropped. A row longer than the header is dropped.
							if (headerFieldCount != Enumerable.Count<string>(fields))
							{
								if (Enumerable.Count<string>(fields) < headerFieldCount)
								{
									heldFields = fields;
								}
								continue;
							}
							int itemIndex = 0;
							// Items are sized to the header column count. Only rows with exactly
							// that many fields reach this point.
							string[] itemValues = new string[this.listView1.Columns.Count];
							int k;
							for (k = 0; k < Enumerable.Count<string>(fields); k++)
							{
								itemValues[itemIndex] = fields[k].ToString();
								itemIndex++;
							}
							ListViewItem item = new ListViewItem(itemValues);
							this.listView1.Items.Add(item);
							// Adding a string array fills columns by position, so the table row
							// matches the list view item.
							this.OrderListData.Rows.Add(itemValues);
						}
						lineNumber++;
					}
				}
				// Tables.Clear above detached the table, so adding it again on each paste does not
				// fail for already belonging to this set.
				this.OrderListDataSet.Tables.Add(this.OrderListData);
				// Enabling here lets a new paste be uploaded after an earlier upload disabled the
				// button.
				this.order_add.Enabled = true;
				this.progressBar1.Visible = false;
				this.ResultBT.Visible = false;
				this.ResultText.Visible = true;
				this.ResultText.Text = "준비";
			}
			catch (Exception ex)
			{
				MessageBox.Show("붙여넣기에 실패했습니다. 다시 붙여 넣으세요." + ex.Message.ToString());
			}
		}

		/// <summary>
		/// Uploads the same OrderListData instance built by DataSetView, with source tag "COPY".
		/// The mode picks settlement or order processing, and progressBar1 is handed to the upload
		/// call.
		/// </summary>
		private void order_add_Click(object sender, EventArgs e)
		{
			// paybackDate is visible only when Init asked for a settlement date, so normal uploads
			// skip this check.
			if (this.paybackDate.Visible && this.paybackDate.Text == "")
			{
				MessageBox.Show("정산예정일은 필수정보입니다. 정산예정일을 입력해 주세요.");
			}
			else
			{
				// The work-count check applies only to normal order uploads for malls other than
				// A999. Settlement uploads skip it.
				bool flag2 = !this.payBack && !this.site_code.Equals("A999") && !AppData.CanOrderWorkCount(this.m, true);
				if (!flag2)
				{
					try
					{
						string resultMessage = "";
						string resultText = "";
						string resultFileName = "";
						// resultText and resultFileName are filled through ref by the upload call
						// and used only on success.
						if (this.payBack)
						{
							resultMessage = PayBackProcess.UploadPayBackCopy(this.m, this.site_code, this.site_id, this.progressBar1, ref resultText, ref resultFileName, this.OrderListData, "COPY", this.paybackDate.Text);
						}
						else
						{
							resultMessage = OrderProcess.UploadOrderCopy(this.m, this.site_code, this.site_id, this.progressBar1, ref resultText, ref resultFileName, this.OrderListData, "COPY", null);
						}
						// The upload reports failure through a message containing "실패". In that
						// case the result view is left as it was.
						if (resultMessage.Contains("실패"))
						{
							MessageBox.Show(resultMessage);
						}
						else
						{
							this.ResultText.Text = resultText;
							this.ResultFileName = resultFileName;
							this.ResultBT.Visible = true;
							// Disabled after a successful upload so the same rows are not sent
							// twice. FormClosed reads this state.
							this.order_add.Enabled = false;
						}
					}
					catch (Exception ex)
					{
						string errorMessage = "[입력실패] 주문 입력에 실패하였습니다." + ex.Message;
						// Messages that already say "실패" are shown as-is, without the generic
						// prefix.
						if (ex.Message.Contains("실패"))
						{
							errorMessage = ex.Message;
						}
						// A thrown upload also disables the button, so a new paste is needed
						// before retrying. In settlement mode this also makes FormClosed close the
						// parent.
						this.order_add.Enabled = false;
						MessageBox.Show(errorMessage);
					}
				}
			}
		}

		private void ResultBT_Click(object sender, EventArgs e)
		{
			try
			{
				// If the file is missing nothing happens, and any failure while launching it is
				// swallowed.
				if (File.Exists(this.ResultFileName))
				{
					Process process = new Process();
					// Shell execution opens the file with the program associated with its
					// extension.
					process.StartInfo.UseShellExecute = true;
					process.StartInfo.FileName = this.ResultFileName;
					process.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		private void 붙여넣기ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DataSetView();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				// The main window's order grid is refreshed before closing. If that throws, the
				// catch also skips Close.
				Program.mf.tabOrder1.RefreshGrid();
				base.Close();
			}
			catch
			{
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The mode picks which SCM page is opened for the mall.
			if (this.payBack)
			{
				AppData.StartSCM(this.mall, MovePageType.Payback, null);
			}
			else
			{
				AppData.StartSCM(this.mall, MovePageType.Order, null);
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The target is the buSample base with a fixed file name appended.
			Process.Start(Program.a.buSample + "fenralix_emp_order_upload_sample");
		}

		private void listView1_Click(object sender, EventArgs e)
		{
			// Only the placeholder row, shown before any paste, is changed.
			if (this.listView1.Items.Count > 0 && this.listView1.ForeColor == SystemColors.ScrollBar)
			{
				this.listView1.Items[0].Text = "I";
			}
		}

		private void TabOrderDetailCopyWindow_Load(object sender, EventArgs e)
		{
			AppData.SetFullHeight(this, false, 100);
		}

		private void TabOrderDetailCopyWindow_Shown(object sender, EventArgs e)
		{
			// Init runs here rather than in the constructor, so a payBack value set after
			// construction is seen.
			this.Init();
		}

		private void TabOrderDetailCopyWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			// After a settlement upload (order_add disabled), closing this window also closes the
			// parent sync form. parent must then be a TabOrderSyncFormAll.
			if (this.payBack && !this.order_add.Enabled)
			{
				((TabOrderSyncFormAll)this.parent).Close();
			}
		}

		/// <summary>
		/// Only C254 and B378 get cleanup. Other codes pass the text through unchanged.
		/// </summary>
		private string RefineByShop(string site_code, string text)
		{
			string result;
			if (site_code == "C254")
			{
				// The tab-quote-tab replacement must run first. Otherwise the second replacement
				// would turn "\t\"\t" into "\t\t" and add an empty cell. Example: "a\t\"\tb"
				// becomes "a\tb".
				result = text.Replace("\t\"\t", "\t").Replace("\t\"", "\t");
			}
			else
			{
				if (site_code == "B378")
				{
					// Removes every U+E014, a Private Use Area character.
					result = text.Replace("\ue014", "");
				}
				else
				{
					result = text;
				}
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			// Cleanup errors are ignored so that components and base disposal below still run.
			try
			{
				// Reading m here creates a connection if none was made yet, and then disposes it.
				if (this.m != null)
				{
					this.m.Dispose();
				}
				this.OrderListData.Dispose();
				this.OrderListDataSet.Dispose();
			}
			catch
			{
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the window with the title panel on top and the help panels in splitContainer2
		/// below it. Init toggles between order help in Panel1 and settlement help in Panel2. The
		/// paste list view sits below the help panels, and the button bar is docked at the bottom.
		/// Several label texts are {n} templates that Init fills.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TabOrderDetailCopyWindow));
			ListViewItem value = new ListViewItem("여기에 복사하세요");
			this.panel1 = new Panel();
			this.paybackLb = new Label();
			this.paybackDate = new C1DateEdit();
			this.ResultText = new Label();
			this.ResultBT = new Button();
			this.progressBar1 = new ProgressBar();
			this.button2 = new Button();
			this.order_add = new Button();
			this.panel2 = new Panel();
			this.splitContainer2 = new SplitContainer();
			this.linkLabel1 = new LinkLabel();
			this.OrderSiteExcelLocation = new Label();
			this.helpText = new Label();
			this.panel4 = new Panel();
			this.label1 = new Label();
			this.PaybackExcelFieldText = new RichTextBox();
			this.PaybackSiteExcelLocation = new Label();
			this.label2 = new Label();
			this.panel3 = new Panel();
			this.button1 = new Button();
			this.TitleLabel = new Label();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.붙여넣기ToolStripMenuItem = new ToolStripMenuItem();
			this.openFileDialog1 = new OpenFileDialog();
			this.splitContainer1 = new SplitContainer();
			this.listView1 = new ListView();
			this.복사입력 = new ColumnHeader();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			this.paybackDate.BeginInit();
			this.panel2.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.paybackLb);
			this.panel1.Controls.Add(this.paybackDate);
			this.panel1.Controls.Add(this.ResultText);
			this.panel1.Controls.Add(this.ResultBT);
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.order_add);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.ForeColor = SystemColors.WindowText;
			this.panel1.Location = new Point(0, 666);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1008, 52);
			this.panel1.TabIndex = 0;
			this.paybackLb.AutoSize = true;
			this.paybackLb.Location = new Point(505, 20);
			this.paybackLb.Name = "paybackLb";
			this.paybackLb.Size = new Size(73, 12);
			this.paybackLb.TabIndex = 24;
			this.paybackLb.Text = "정산예정일 :";
			this.paybackDate.AutoOpen = false;
			this.paybackDate.Calendar.DayNameLength = 1;
			this.paybackDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.paybackDate.DisplayFormat.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.paybackDate.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
			this.paybackDate.DisplayFormat.Inherit = (FormatInfoInheritFlags)216;
			this.paybackDate.EditFormat.FormatType = FormatTypeEnum.CustomFormat;
			this.paybackDate.EditFormat.Inherit = (FormatInfoInheritFlags)220;
			this.paybackDate.ImagePadding = new Padding(0);
			this.paybackDate.Location = new Point(584, 17);
			this.paybackDate.Name = "paybackDate";
			this.paybackDate.Size = new Size(180, 19);
			this.paybackDate.TabIndex = 23;
			this.paybackDate.Tag = null;
			this.ResultText.AutoEllipsis = true;
			this.ResultText.AutoSize = true;
			this.ResultText.Location = new Point(22, 22);
			this.ResultText.Name = "ResultText";
			this.ResultText.Size = new Size(29, 12);
			this.ResultText.TabIndex = 22;
			this.ResultText.Text = "준비";
			this.ResultText.Visible = false;
			this.ResultBT.Location = new Point(248, 14);
			this.ResultBT.Name = "ResultBT";
			this.ResultBT.Size = new Size(111, 27);
			this.ResultBT.TabIndex = 2;
			this.ResultBT.Text = "결과EXCEL (&E)";
			this.ResultBT.UseVisualStyleBackColor = true;
			this.ResultBT.Visible = false;
			this.ResultBT.Click += new EventHandler(this.ResultBT_Click);
			this.progressBar1.Enabled = false;
			this.progressBar1.Location = new Point(14, 14);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(227, 27);
			this.progressBar1.TabIndex = 20;
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button2.DialogResult = DialogResult.Cancel;
			this.button2.ForeColor = SystemColors.WindowText;
			this.button2.Location = new Point(921, 13);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 27);
			this.button2.TabIndex = 1;
			this.button2.Text = "닫기 (&X)";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.order_add.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.order_add.Font = new Font("돋움", 9f, FontStyle.Bold);
			this.order_add.ForeColor = SystemColors.WindowText;
			this.order_add.Location = new Point(770, 13);
			this.order_add.Name = "order_add";
			this.order_add.Size = new Size(145, 27);
			this.order_add.TabIndex = 0;
			this.order_add.Text = "일괄 입력 하기 (&A)";
			this.order_add.Click += new EventHandler(this.order_add_Click);
			this.panel2.Controls.Add(this.splitContainer2);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1008, 239);
			this.panel2.TabIndex = 1;
			this.splitContainer2.Dock = DockStyle.Bottom;
			this.splitContainer2.Location = new Point(0, 63);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.linkLabel1);
			this.splitContainer2.Panel1.Controls.Add(this.OrderSiteExcelLocation);
			this.splitContainer2.Panel1.Controls.Add(this.helpText);
			this.splitContainer2.Panel1Collapsed = true;
			this.splitContainer2.Panel2.Controls.Add(this.panel4);
			this.splitContainer2.Panel2.Controls.Add(this.PaybackSiteExcelLocation);
			this.splitContainer2.Panel2.Controls.Add(this.label2);
			this.splitContainer2.Size = new Size(1008, 176);
			this.splitContainer2.SplitterDistance = 93;
			this.splitContainer2.TabIndex = 37;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.linkLabel1.Location = new Point(860, 10);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(137, 12);
			this.linkLabel1.TabIndex = 39;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "샘플 엑셀 파일 다운로드";
			this.linkLabel1.Visible = false;
			this.OrderSiteExcelLocation.AutoEllipsis = true;
			this.OrderSiteExcelLocation.AutoSize = true;
			this.OrderSiteExcelLocation.Font = new Font("돋움", 9f, FontStyle.Underline, GraphicsUnit.Point, 129);
			this.OrderSiteExcelLocation.ForeColor = Color.Red;
			this.OrderSiteExcelLocation.Location = new Point(12, 10);
			this.OrderSiteExcelLocation.MaximumSize = new Size(830, 0);
			this.OrderSiteExcelLocation.Name = "OrderSiteExcelLocation";
			this.OrderSiteExcelLocation.Size = new Size(229, 12);
			this.OrderSiteExcelLocation.TabIndex = 38;
			this.OrderSiteExcelLocation.Text = "{0} 쇼핑몰의 EXCEL 다운로드 경로 : {1}";
			this.helpText.AutoSize = true;
			this.helpText.ForeColor = SystemColors.WindowText;
			this.helpText.Location = new Point(12, 49);
			this.helpText.Name = "helpText";
			this.helpText.Size = new Size(857, 108);
			this.helpText.TabIndex = 37;
			this.helpText.Text = componentResourceManager.GetString("helpText.Text");
			this.panel4.BackColor = SystemColors.Control;
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.PaybackExcelFieldText);
			this.panel4.Location = new Point(14, 96);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(983, 73);
			this.panel4.TabIndex = 41;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("돋움", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label1.Location = new Point(4, 14);
			this.label1.Name = "label1";
			this.label1.Size = new Size(188, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "업로드 EXCEL 필드 순서";
			this.PaybackExcelFieldText.BackColor = SystemColors.Control;
			this.PaybackExcelFieldText.BorderStyle = BorderStyle.None;
			this.PaybackExcelFieldText.Font = new Font("돋움", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.PaybackExcelFieldText.Location = new Point(7, 33);
			this.PaybackExcelFieldText.Name = "PaybackExcelFieldText";
			this.PaybackExcelFieldText.ScrollBars = RichTextBoxScrollBars.ForcedHorizontal;
			this.PaybackExcelFieldText.Size = new Size(969, 33);
			this.PaybackExcelFieldText.TabIndex = 0;
			this.PaybackExcelFieldText.Text = "A열 : 주문번호 / B열 : 주문자 / C열 : ------";
			this.PaybackExcelFieldText.WordWrap = false;
			this.PaybackSiteExcelLocation.AutoEllipsis = true;
			this.PaybackSiteExcelLocation.AutoSize = true;
			this.PaybackSiteExcelLocation.Font = new Font("돋움", 9f, FontStyle.Underline, GraphicsUnit.Point, 129);
			this.PaybackSiteExcelLocation.ForeColor = Color.Red;
			this.PaybackSiteExcelLocation.Location = new Point(12, 11);
			this.PaybackSiteExcelLocation.MaximumSize = new Size(830, 0);
			this.PaybackSiteExcelLocation.Name = "PaybackSiteExcelLocation";
			this.PaybackSiteExcelLocation.Size = new Size(229, 12);
			this.PaybackSiteExcelLocation.TabIndex = 40;
			this.PaybackSiteExcelLocation.Text = "{0} 쇼핑몰의 EXCEL 다운로드 경로 : {1}";
			this.label2.AutoSize = true;
			this.label2.ForeColor = SystemColors.WindowText;
			this.label2.Location = new Point(12, 50);
			this.label2.Name = "label2";
			this.label2.Size = new Size(994, 36);
			this.label2.TabIndex = 39;
			this.label2.Text = componentResourceManager.GetString("label2.Text");
			this.panel3.BackColor = SystemColors.Control;
			this.panel3.Controls.Add(this.button1);
			this.panel3.Controls.Add(this.TitleLabel);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.ForeColor = SystemColors.WindowText;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(1008, 57);
			this.panel3.TabIndex = 34;
			this.button1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button1.AutoSize = true;
			this.button1.Location = new Point(847, 14);
			this.button1.Name = "button1";
			this.button1.Size = new Size(150, 30);
			this.button1.TabIndex = 0;
			this.button1.Text = "{0} SCM 자동로그인 (&L)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.TitleLabel.AutoSize = true;
			this.TitleLabel.BackColor = Color.Transparent;
			this.TitleLabel.Font = new Font("굴림", 15f, FontStyle.Bold);
			this.TitleLabel.Location = new Point(17, 18);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new Size(494, 20);
			this.TitleLabel.TabIndex = 10;
			this.TitleLabel.Text = "{0}({1} - {2}) 주문서 EXCEL 복사-붙여넣기 등록";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.붙여넣기ToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(139, 26);
			this.붙여넣기ToolStripMenuItem.Name = "붙여넣기ToolStripMenuItem";
			this.붙여넣기ToolStripMenuItem.Size = new Size(138, 22);
			this.붙여넣기ToolStripMenuItem.Text = "붙여넣기(&V)";
			this.붙여넣기ToolStripMenuItem.Click += new EventHandler(this.붙여넣기ToolStripMenuItem_Click);
			this.openFileDialog1.FileName = "openFileDialog1";
			this.splitContainer1.BackColor = SystemColors.Window;
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.ForeColor = SystemColors.WindowText;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.panel2);
			this.splitContainer1.Panel1.ForeColor = SystemColors.WindowText;
			this.splitContainer1.Panel2.Controls.Add(this.listView1);
			this.splitContainer1.Panel2.Padding = new Padding(5);
			this.splitContainer1.Size = new Size(1008, 666);
			this.splitContainer1.SplitterDistance = 239;
			this.splitContainer1.SplitterWidth = 3;
			this.splitContainer1.TabIndex = 0;
			this.listView1.BorderStyle = BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new ColumnHeader[]
			{
				this.복사입력
			});
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Cursor = Cursors.IBeam;
			this.listView1.Dock = DockStyle.Fill;
			this.listView1.Font = new Font("돋움", 9f);
			this.listView1.ForeColor = SystemColors.ScrollBar;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView1.Items.AddRange(new ListViewItem[]
			{
				value
			});
			this.listView1.Location = new Point(5, 5);
			this.listView1.Margin = new Padding(5);
			this.listView1.Name = "listView1";
			this.listView1.Size = new Size(998, 414);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			this.listView1.Click += new EventHandler(this.listView1_Click);
			this.listView1.KeyUp += new KeyEventHandler(this.DataSetViewKeyUp);
			this.복사입력.Text = "복사입력";
			this.복사입력.Width = 101;
			this.dataGridViewTextBoxColumn1.HeaderText = "number";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn2.HeaderText = "content";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			base.AutoScaleDimensions = new SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.button2;
			base.ClientSize = new Size(1008, 718);
			base.Controls.Add(this.splitContainer1);
			base.Controls.Add(this.panel1);
			this.Font = new Font("돋움", 9f);
			this.ForeColor = SystemColors.ButtonShadow;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TabOrderDetailCopyWindow";
			base.SizeGripStyle = SizeGripStyle.Show;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "주문 복사 입력";
			base.FormClosed += new FormClosedEventHandler(this.TabOrderDetailCopyWindow_FormClosed);
			base.Load += new EventHandler(this.TabOrderDetailCopyWindow_Load);
			base.Shown += new EventHandler(this.TabOrderDetailCopyWindow_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.paybackDate.EndInit();
			this.panel2.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Backing field for m. It stays null until m is first read.
		/// </summary>
		private BeatMysql _m;

		/// <summary>
		/// Set in the constructor. It supplies name, ID, nickname and AutoPayRemit to Init.
		/// </summary>
		private DMall mall;

		/// <summary>
		/// Settings row for the site code, holding download positions, the settlement field list
		/// and the data_normal/data_payback settings text.
		/// </summary>
		private DataRow mallTable;

		/// <summary>
		/// Emptied and rebuilt on each paste. This same instance is uploaded.
		/// </summary>
		private DataTable OrderListData;

		private DataSet OrderListDataSet;

		private Dictionary<string, string> SiteOrderExcelLocation;

		/// <summary>
		/// Filled by Init. DataSetView reads start_row and start_word from it.
		/// </summary>
		private Dictionary<string, string> MallInfos;

		/// <summary>
		/// Selects settlement mode. Init reads it on Shown, so it must be set before the window is
		/// shown.
		/// </summary>
		public bool payBack;

		/// <summary>
		/// Set only after a successful upload. ResultBT opens it.
		/// </summary>
		public string ResultFileName = "";

		/// <summary>
		/// Drives the per-mall branches for A999, B618, C254 and B378.
		/// </summary>
		public string site_code = "";

		public string site_id = "";

		private IContainer components;

		private Panel panel1;

		private Panel panel2;

		private Button button2;

		private Button order_add;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private Button ResultBT;

		private ProgressBar progressBar1;

		private OpenFileDialog openFileDialog1;

		private Label ResultText;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem 붙여넣기ToolStripMenuItem;

		private SplitContainer splitContainer1;

		private ListView listView1;

		private Panel panel3;

		private Label TitleLabel;

		private Button button1;

		private ColumnHeader 복사입력;

		private C1DateEdit paybackDate;

		private Label paybackLb;

		private SplitContainer splitContainer2;

		private LinkLabel linkLabel1;

		private Label OrderSiteExcelLocation;

		private Label helpText;

		private Label PaybackSiteExcelLocation;

		private Label label2;

		private Panel panel4;

		private Label label1;

		protected RichTextBox PaybackExcelFieldText;
	}
}
