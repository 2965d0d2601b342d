/*
 * Lists customer-service notes joined to their orders, one page at a time, with the notes of each
 * order grouped under a tree node row. Init sets up the grid and picks the saved page size, and
 * that selection triggers the first load. RefreshGrid builds the paged SQL through
 * GetOrderSQLQuery and GetOrderCSWhereSQL, which read the filters from the parent form csf. It
 * then rewrites the rows into newDS, binds them and subtotals by order. grid_AfterSubtotal fills
 * each node row from newDS, and SetGridUI rebuilds the pager. The Loading flag, the paging fields
 * and newDS are shared by these steps.
 */
using C1.Win.C1Ribbon;
using CommonData;
using CommonLib;
using EMP.Properties;
using EMP.TOrder;
using EMPRunner;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
	public class TabOrderCSListGrid : UserControl, IPrintable
	{
		/// <summary>
		/// Backing field for the lazily created connection behind m. Dispose checks it so that
		/// closing never opens a connection.
		/// </summary>
		private BeatMysql _m;

		public DataSet CountDataSet;

		/// <summary>
		/// Parent form. Its ribbon controls supply the date, status and keyword filters, and it
		/// receives the order selected in the grid.
		/// </summary>
		private TabOrderCSList csf;

		/// <summary>
		/// Set while a refresh or a pager rebuild runs, so that control events fired during that
		/// work do not start another refresh.
		/// </summary>
		private bool Loading;

		/// <summary>
		/// Current page, clamped to 1..TotalPage by the paged query and re-read from LBNow by
		/// SetGridUI.
		/// </summary>
		private int NowPage;

		private int PageLimit;

		/// <summary>
		/// Note count from the last paged query's count(*). The EXCEL button checks it and shows
		/// it.
		/// </summary>
		public int TotalData;

		private int TotalPage;

		/// <summary>
		/// Order number last sent to the parent. Background threads compare against it to drop
		/// selections that are already out of date.
		/// </summary>
		private int CurrentPK;

		private C1.Win.C1FlexGrid.Row CurrentRow;

		/// <summary>
		/// Serialises the background threads that call csf.SelectOrder, so only one runs at a time.
		/// </summary>
		private readonly object selectLock = new object();

		/// <summary>
		/// When true, the WHERE clause keeps only AddOnWhere, and selection changes are not sent to
		/// the parent.
		/// </summary>
		private bool isNewWindowMode;

		private IContainer components;

		private Panel panel3;

		private Panel panel2;

		private ContextMenuStrip gridContextMenu;

		private ToolStripMenuItem OrderDetailViewBT;

		private BeatGrid grid;

		private ToolStrip toolStrip2;

		private ToolStripButton BTNext;

		private ToolStripLabel LBTotal;

		private ToolStripLabel toolStripLabel4;

		private ToolStripComboBox LBNow;

		private ToolStripButton BTPrev;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripComboBox LBPerPage;

		private ToolStripLabel toolStripLabel5;

		private ToolStripButton SelectAllBT;

		private ToolStripButton toolStripButton9;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripButton toolStripButton8;

		public ToolStripButton toolStripButton7;

		public ToolStripButton toolStripButton10;

		public ToolStripButton toolStripButton1;

		public ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripSeparator toolStripSeparator3;

		public DMall Mall { get; set; }

		/// <summary>
		/// Creates the connection on first use and reuses it. If construction throws, it returns
		/// null and the next access tries again.
		/// </summary>
		private BeatMysql m
		{
			get
			{
				try
				{
					if (_m == null)
					{
						this._m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					}
					return this._m;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Starts with an empty handler, so raising the event needs no null check.
		/// </summary>
		public event EventHandler OnAfterRefresh = delegate { };

		/// <summary>
		/// Rows currently bound to the grid, in grouped order. grid_AfterSubtotal indexes into it
		/// by data-row position.
		/// </summary>
		private DataSet newDS = new DataSet();

		public TabOrderCSListGrid(TabOrderCSList csf)
		{
			// In the designer, the constructor returns before any controls or data are set up.
			if (DesignMode)
			{
				return;
			}
			InitializeComponent();
			this.CountDataSet = new DataSet();
			this.csf = csf;
			// Init needs the grid and toolbar that InitializeComponent has just created.
			Init();
		}

		public void Init()
		{
			grid.InitGrid("TabOrderCSListGrid", "cs_number", false, true, false, null, OpenOrderDetailWindow, "", "", "", "", gridContextMenu, true, false, null, false);
			grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			// The tree lines are drawn in the cs_msg column, where node rows show the order
			// summary and child rows show the notes.
			grid.Tree.Column = this.grid.Cols["cs_msg"].Index;
			grid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			grid.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			grid.OnNeedRefresh += delegate
			{
				RefreshGrid();
			};
			grid.OnBeforeSorting += delegate
			{
				// After a sort, the page label goes back to 1, so the next load starts at the
				// first page.
				LBNow.Text = 1.ToString();
			};
			grid.OnAfterSelectAll += delegate
			{
				SelectAllBT.Tag = 0;
				SelectAllBT_Click(SelectAllBT, null);
			};
			grid.OnAfterRefresh += delegate
			{
				SetGridUI();
			};
			// The grid's own CellChanged handler is detached, so cell edits here do not run it.
			grid.CellChanged -= grid.BeatGrid_CellChanged;
			LBPerPage.Items.Clear();
			LBPerPage.Items.AddRange(new object[]
			{
				"20", "30", "50", "100", "200", "300", "400", "500"
			});
			try
			{
				// Selecting the saved page size raises LBPerPage_SelectedIndexChanged, which
				// performs the first RefreshGrid. If reading the setting throws, index 0 ("20") is
				// selected instead.
				LBPerPage.SelectedItem = Convert.ToString(this.grid.LoadGridPageNum(20));
			}
			catch (Exception)
			{
				LBPerPage.SelectedIndex = 0;
			}
		}

		public void RefreshGrid()
		{
			// Re-entry guard. Refreshing rewrites LBNow and LBPerPage, whose change handlers call
			// back here. SetGridUI also raises Loading while it rewrites those controls.
			if (Loading)
			{
				return;
			}
			Loading = true;
			try
			{
				newDS = new DataSet();
				using (DataSet retDS = new DataSet())
				{
					// The paged query also updates NowPage, TotalPage and TotalData as a side
					// effect, before SetGridUI reads them.
					m.FillDataSet(GetOrderSQLQuery(SQLSelectType.페이징, "", "", ""), AppData.TB_OrderCS, retDS, true);
					// Clone copies only the schema, so newDS starts with an empty table of the
					// same columns. Rows are added below in grouped order.
					newDS = retDS.Clone();
					(from o in retDS.Tables[AppData.TB_OrderCS].AsEnumerable()
					group o by o["number"]).ToList().ForEach(delegate(IGrouping<object, DataRow> o)
					{
						o.ToList().ForEach(delegate(DataRow row)
						{
							// Turns the stored flag '1' into the mark and anything else into an
							// empty string. grid_AfterSubtotal copies cs_ok onto the node row, and
							// toolStripButton7_Click compares cs_ok2 with the same mark, so both
							// columns must be rewritten.
							string value = row["cs_ok"].Equals("1") ? "○" : "";
							row["cs_ok2"] = value;
							row["cs_ok"] = value;
							// Prefixes each note with its date and writer, for example "2020-01-02
							// 10:00:00(kim) : text".
							row["cs_msg"] = string.Format("{0}({1}) : {2}", row["cs_wdate"], row["cs_wid"], row["cs_msg"]);
							newDS.Tables[AppData.TB_OrderCS].Rows.Add(row.ItemArray);
						});
					});
					// Marks the copied rows as unchanged.
					newDS.AcceptChanges();
				}
				// grid_AfterSubtotal indexes newDS.Tables[0] by row position, so newDS must stay
				// in the same order as the bound rows.
				grid.SetDataBinding(newDS, AppData.TB_OrderCS, true);
				// grid_AfterSubtotal counts node rows through MergedRanges.Count, so the count
				// must start at zero before Subtotal runs.
				grid.MergedRanges.Clear();
				// Clears old node rows before regrouping. Subtotal adds one level-0 node row above
				// each run of equal "number" values.
				grid.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
				// Groups on "number" with no aggregate. The "{0}" caption and the AfterSubtotal
				// handler supply each node row's contents.
				grid.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, "number", "cs_ok", "{0}");
			}
			catch (Exception ex)
			{
				// Refresh errors go only to the console. The grid keeps whatever binding step it
				// reached.
				Console.WriteLine(ex.Message);
				Console.WriteLine(ex.StackTrace);
			}
			finally
			{
				Loading = false;
			}
		}

		public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
		{
			string result = "";
			try
			{
				// Slots in order: select list, FROM, WHERE, ORDER BY, GROUP BY, LIMIT. Empty slots
				// leave only extra spaces.
				string sqlFormat = "select {0} from {1} where {2} {3} {4} {5}";
				// The inner join lists only notes whose pnumber matches an existing order number.
				string fromClause = string.Format("{0} as a INNER JOIN {1} as c on ( a.number = c.pnumber )", AppData.TB_Order, AppData.TB_OrderCS);
				// msg_ok is selected twice, as cs_ok and cs_ok2, so that RefreshGrid can rewrite
				// both into the display mark.
				string selectFields = "high_priority a.site_code as site_code, a.site_id as site_id,\r\n                        a.number, a.oname, a.gname, a.pname, a.ocode, c.number as cs_number, c.wdate as cs_wdate, c.wid as cs_wid, c.msg as cs_msg, c.type as cs_type, c.msg_ok as cs_ok, c.msg_ok as cs_ok2";
				string whereClause = "1";
				string orderBy = "";
				string limit = "";
				string groupBy = GroupBy;
				List<string> wh = new List<string>();
				SiteIdData siteIdData = new SiteIdData();
				// Gets an empty string when building the filter throws, and "1" is used then, so
				// the WHERE clause is never blank.
				whereClause = GetOrderCSWhereSQL(type, isNewWindowMode, siteIdData, AddOnWhere, wh);
				if (string.IsNullOrEmpty(whereClause))
				{
					whereClause = "1";
				}
				siteIdData.Dispose();
				// Notes are sorted by descending cs_number. RefreshGrid later regroups them by
				// order, keeping each order at the position of its first note.
				orderBy = "ORDER BY cs_number desc";
				switch (type)
				{
					// Counting queries use the caller's SelectFlag as the select list, with no
					// ordering or limit.
					case SQLSelectType.카운팅:
					case SQLSelectType.카운팅_셀렉트:
						result = string.Format(sqlFormat, SelectFlag, fromClause, whereClause, "", groupBy, "");
						break;
					// The export query selects every column of both tables, with no limit.
					case SQLSelectType.EXPORT:
						result = string.Format(sqlFormat, "*", fromClause, whereClause, orderBy, groupBy, "");
						break;
					// Same fields and ordering as the paged query but without LIMIT. GetSQLByGrid
					// uses it.
					case SQLSelectType.None페이징:
						result = string.Format(sqlFormat, selectFields, fromClause, whereClause, orderBy, groupBy, "");
						break;
					default:
						// Only the paged query reads the pager controls. It runs a count query
						// first so the requested page can be clamped into range.
						NowPage = Convert.ToInt32(LBNow.Text);
						PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
						// With no page size selected, Convert.ToInt32(null) gives 0, so the size
						// falls back to 20.
						int pageSize = (PageLimit > 0) ? PageLimit : 20;
						result = string.Format(sqlFormat, "count(*)", fromClause, whereClause, "", "", "");
						TotalData = m.SelectCountQuery(result);
						// Example: 45 notes at 20 per page gives ceil(2.25) = 3 pages. Zero notes
						// still gives 1 page.
						TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(pageSize));
						if (TotalPage < 1)
						{
							TotalPage = 1;
						}
						if (NowPage < 1)
						{
							NowPage = 1;
						}
						if (NowPage > TotalPage)
						{
							NowPage = TotalPage;
						}
						// MySQL "limit offset,count". Page 3 at 20 per page gives "limit 40,20".
						limit = $"limit {(NowPage - 1) * pageSize},{pageSize}";
						result = string.Format(sqlFormat, selectFields, fromClause, whereClause, orderBy, groupBy, limit);
						break;
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		private string GetOrderCSWhereSQL(SQLSelectType type, bool isNewWindowMode, SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
		{
			string result = "";
			try
			{
				if (!isNewWindowMode)
				{
					// The USER note type, the date range, the status and the keyword filters apply
					// only outside the new-window mode. AddOnWhere applies in both modes.
					wh.Add("c.type='USER'");
					try
					{
						// The selected date option's Tag holds the column name. Equal start and
						// end dates cover that whole day, from 00:00:00 to 23:59:59.
						wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
							((RibbonItem)csf.OrderCSDateFlag.SelectedItem).Tag.ToString(),
							csf.OrderCSSdate.Value.ToString("yyyy-MM-dd"),
							csf.OrderCSEdate.Value.ToString("yyyy-MM-dd")));
					}
					catch (Exception)
					{
						// Falls back to the last seven days on c.wdate when the ribbon date
						// controls cannot be read.
						wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')", "c.wdate", DateTime.Today.AddDays(-7.0).ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd")));
					}
					// When both or neither of CsY and CsN are checked, status adds no condition.
					if (!csf.CsY.Checked || !csf.CsN.Checked)
					{
						if (csf.CsY.Checked)
						{
							// '1' marks a processed note. Anything else, including an empty value,
							// counts as unprocessed.
							wh.Add("msg_ok = '1'");
						}
						else if (csf.CsN.Checked)
						{
							wh.Add("msg_ok != '1'");
						}
					}
					if (!string.IsNullOrEmpty(csf.OrderCSKeyword.Text.Trim()))
					{
						// The keyword is escaped once as a whole before it is split into words.
						// Each word is then placed inside a quoted LIKE pattern.
						string keyword = MySql.Data.MySqlClient.MySqlHelper.EscapeString(csf.OrderCSKeyword.Text.Trim());
						List<string> conditions = new List<string>();
						List<string> allColumns = new List<string>();
						string wordClauses = "";
						string[] columns = new string[0];
						// "all" searches the columns of every other search option. Their tags are
						// comma lists of column names, and Distinct removes repeats.
						if (((RibbonItem)csf.OrderCSSearchFlag.SelectedItem).Tag.ToString().Equals("all"))
						{
							allColumns = new List<string>();
							foreach (RibbonItem item in (CollectionBase)csf.OrderCSSearchFlag.Items)
							{
								if (!item.Tag.ToString().Equals("all"))
								{
									allColumns.AddRange(item.Tag.ToString().Split(','));
								}
							}
							columns = allColumns.ToArray();
						}
						else
						{
							columns = ((RibbonItem)csf.OrderCSSearchFlag.SelectedItem).Tag.ToString().Split(',');
						}
						columns = columns.Distinct().ToArray();
						if (columns.Count() > 0)
						{
							foreach (string column in columns)
							{
								wordClauses = "";
								// The search type is read again for each column but is the same on
								// every pass.
								string searchType = ((RibbonItem)csf.OrderCSSearchType.SelectedItem).Tag.ToString();
								if (!(searchType == "or"))
								{
									if (!(searchType == "and"))
									{
										if (searchType == "perfact")
										{
											// "perfact" needs the whole keyword to equal the
											// column. "part" matches it anywhere in the column.
											conditions.Add($"{column} = '{keyword}'");
										}
										else if (searchType == "part")
										{
											conditions.Add($"{column} like '%{keyword}%'");
										}
									}
									else
									{
										// "and" requires every space-separated word in the same
										// column. "or" accepts any word. Across columns the
										// clauses are always joined by OR.
										foreach (string word in keyword.Split(' '))
										{
											// Example: the keyword "red box" in column pname gives
											// ((pname like '%red%') AND (pname like '%box%')). A
											// double space yields an empty word, which becomes
											// like '%%'.
											wordClauses = ((wordClauses.ToString() != "") ? (wordClauses + " AND " + $"({column} like '%{word.Trim()}%')") : $"({column} like '%{word.Trim()}%')");
										}
										conditions.Add(string.Format("(" + wordClauses + ")"));
									}
								}
								else
								{
									foreach (string word in keyword.Split(' '))
									{
										wordClauses = ((wordClauses.ToString() != "") ? (wordClauses + " OR " + $"({column} like '%{word.Trim()}%')") : $"({column} like '%{word.Trim()}%')");
									}
									conditions.Add(string.Format("(" + wordClauses + ")"));
								}
							}
							if (conditions.Count > 0)
							{
								// The per-column alternatives are wrapped in one pair of
								// parentheses, so they join the other filters as a single AND
								// term.
								wh.Add(string.Format("({0})", string.Join(" OR ", conditions.ToArray())));
							}
						}
					}
				}
				if (!string.IsNullOrEmpty(AddOnWhere))
				{
					// AddOnWhere is appended as written, so callers must pass finished SQL.
					wh.Add(AddOnWhere);
				}
				// "1" keeps "where 1" valid when no condition was added.
				result = ((wh.Count <= 0) ? "1" : string.Join(" AND ", wh.ToArray()));
			}
			catch (Exception)
			{
			}
			return result;
		}

		public string GetSQLByGrid(bool Selected)
		{
			string result;
			if (Selected)
			{
				// Restricts the export to the cs_number values of the selected rows.
				result = GetOrderSQLQuery(SQLSelectType.None페이징, "", $"c.number in ({string.Join(",", grid.GetSelected().Select((string o) => Convert.ToString(o)).ToArray())})", "");
			}
			else
			{
				result = GetOrderSQLQuery(SQLSelectType.None페이징, "", "", "");
			}
			return result;
		}

		public void SetSort(string order, SortOrder od, bool InitScrollBar)
		{
			grid.SetSort(order, od, InitScrollBar);
		}

		private void SetGridUI()
		{
			// Loading is held while the pager controls are rewritten, so their change handlers
			// skip the refresh.
			Loading = true;
			LBTotal.Text = Convert.ToString(TotalPage);
			LBNow.Text = Convert.ToString(NowPage);
			// An empty label counts as page 1.
			int shownPage = Convert.ToInt32((LBNow.Text == "") ? "1" : LBNow.Text);
			int lastPage = Convert.ToInt32((LBTotal.Text == "") ? "1" : LBTotal.Text);
			if (shownPage < 1)
			{
				LBNow.Text = "1";
			}
			if (shownPage > lastPage)
			{
				LBNow.Text = lastPage.ToString();
			}
			// On a single page both arrows end up disabled.
			BTPrev.Enabled = shownPage != 1;
			BTNext.Enabled = shownPage != lastPage;
			// NowPage is resynced with the clamped label.
			NowPage = Convert.ToInt32(LBNow.Text);
			int shiftAfter = 0;
			int shiftBefore = 0;
			// The page drop-down lists up to 20 pages on each side of the current page. A
			// shortfall on one side is shifted to the other side. Example: page 5 of 100 gives
			// shiftAfter = 15 and a range of 1..40. The loop stops before endListed and the last page is
			// always appended, so the list is 1..39 and 100.
			if (NowPage - 20 < 1)
			{
				shiftAfter = -(NowPage - 20);
			}
			if (NowPage + 20 + shiftAfter > TotalPage)
			{
				shiftBefore = NowPage + 20 + shiftAfter - TotalPage;
			}
			int firstListed = (NowPage - 20 - shiftBefore >= 1) ? (NowPage - 20 - shiftBefore) : 1;
			int endListed = (NowPage + 20 + shiftAfter <= TotalPage) ? (NowPage + 20 + shiftAfter) : TotalPage;
			LBNow.Items.Clear();
			// Page 1 is listed first even when the window starts later.
			if (firstListed != 1)
			{
				LBNow.Items.Add("1");
			}
			// Example: one page of one gives firstListed = 1 and endListed = 1. The loop adds
			// nothing, and the list is just "1".
			for (int i = firstListed; i < endListed; i++)
			{
				LBNow.Items.Add(i.ToString());
			}
			LBNow.Items.Add(TotalPage.ToString());
			Loading = false;
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the label changes here. A label that does not parse leaves the page as it
				// was.
				LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
			}
			catch (Exception)
			{
			}
		}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			try
			{
				LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
			}
			catch (Exception)
			{
			}
		}

		private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ToolStripItem perPageItem = (ToolStripItem)sender;
				try
				{
					// RefreshGrid reads the page size again from LBPerPage.SelectedItem. A
					// non-numeric entry falls back to "20" before it is saved.
					int pageSize = Convert.ToInt32(perPageItem.Text);
					if (pageSize < 20)
					{
						pageSize = 20;
					}
					if (pageSize > 500)
					{
						pageSize = 500;
					}
					RefreshGrid();
				}
				catch (Exception)
				{
					perPageItem.Text = "20";
				}
				// Saves the size as the grid's stored page count, which Init reads back through
				// LoadGridPageNum.
				grid.SaveGridPageNum(Convert.ToInt32(perPageItem.Text));
				// Focus goes back to the grid after the drop-down choice.
				ActiveControl = grid;
			}
			catch (Exception)
			{
			}
		}

		private void LBNow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter is handled the same as leaving the box.
				LBNow_Leave(sender, null);
			}
		}

		private void LBNow_Leave(object sender, EventArgs e)
		{
			ToolStripItem pageItem = (ToolStripItem)sender;
			try
			{
				// Clamps the typed page to 1..TotalPage. The refresh runs only when the page
				// actually changes and no load is in progress.
				int page = Convert.ToInt32(pageItem.Text);
				if (page < 1)
				{
					page = 1;
				}
				if (page > TotalPage)
				{
					page = TotalPage;
				}
				// The label is not rewritten before the refresh. GetOrderSQLQuery clamps the raw
				// label text again, so an out-of-range entry still loads a valid page.
				if (NowPage != page && !Loading)
				{
					RefreshGrid();
				}
			}
			catch (Exception)
			{
				// A non-numeric entry resets to page 1, and the finally block writes that back to
				// the label.
				pageItem.Text = "1";
			}
			finally
			{
				LBNow.Text = pageItem.Text;
			}
		}

		private void toolStripButton9_Click(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void grid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
			try
			{
				// Rows at or above Rows.Fixed are header rows, so they are skipped. Notes
				// containing "[SMS:" get the Blue1 style.
				if (e.Row >= c1FlexGrid.Rows.Fixed && c1FlexGrid.Rows[e.Row]["cs_msg"].ToString().Contains("[SMS:"))
				{
					c1FlexGrid.Rows[e.Row].Style = c1FlexGrid.Styles["Blue1"];
				}
			}
			catch
			{
			}
		}

		private void toolStripButton7_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripButton toolStripButton = (ToolStripButton)sender;
				// This one handler serves both buttons. Tag "complete" writes "1" and the mark.
				// Any other tag writes "0" and an empty string.
				string v = "0";
				string vv = "";
				// toolStripButton1 has the tag "complete_cancel", so it takes the "0" path.
				if (toolStripButton.Tag.ToString().Equals("complete"))
				{
					v = "1";
					vv = "○";
				}
				if (grid.GetSelectedRowCount() <= 0)
				{
					MessageBox.Show($"{toolStripButton.Text.ToString()}처리하실 주문을 선택하십시오.", "주문CS 선택");
					return;
				}
				int selectedRowCount = grid.GetSelectedRowCount();
				if (AppData.DoConfirm($"선택하신 {selectedRowCount}건의 주문CS를 정말 [{toolStripButton.Text.ToString()}]처리하시겠습니까?\r\n\r\n* 해당 주문DB번호의 전체 메모들이 한꺼번에 처리됩니다."))
				{
					(from o in grid.GetSelectedRow().Where(delegate(C1.Win.C1FlexGrid.Row o)
					{
						// Rows already in the target state are skipped. The order numbers are made
						// distinct, so each order is updated once.
						return !((o["cs_ok2"].Equals(vv)) ? true : false);
					}).Select((C1.Win.C1FlexGrid.Row o) => Convert.ToInt32(o["number"])).Distinct()
					select o).ToList().ForEach(delegate(int o)
					{
						OrderProcess.OrderCSComplete(m, o, v);
					});
					RefreshGrid();
					// The count shown is the number of selected rows, not the number of orders
					// updated.
					MessageBox.Show($" {selectedRowCount}건의 자료가 성공적으로 처리되었습니다.");
					// The main order tab is refreshed as well, so its order rows reflect the
					// change.
					RefreshOrderGrid();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("처리 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "처리오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void toolStripButton10_Click(object sender, EventArgs e)
		{
			string[] selected = GetSelected("cs_number");
			if (selected.Length == 0)
			{
				MessageBox.Show("삭제하실 주문CS를 선택하십시오.", "주문CS 선택");
			}
			else if (BeatGridUtils.GetGridPksToArray(grid, "cs_wid", true).Any((string o) => !o.Equals(AppData.User.AMPUserInfo["id"])))
			{
				MessageBox.Show("선택하신 주문CS 중 다른 담당자의 상담내역이 존재합니다.\n\n재 선택해주시기 바랍니다.", "주문CS 선택");
			}
			else
			{
				int count = selected.Length;
				if (AppData.DoConfirm($"선택하신 {count}건의 주문CS를 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오."))
				{
					try
					{
						// GetSelected keeps duplicate order numbers, so this list stays one-to-one
						// with the cs_number list passed alongside it. Each order is then updated
						// once through Distinct.
						string[] orderNumbers = GetSelected("number");
						OrderProcess.DeleteOrderCS(m, selected, orderNumbers);
						orderNumbers.Distinct().ToList().ForEach(delegate(string o)
						{
							// Runs once for each affected order after its notes are deleted.
							OrderProcess.DeleteOrderCSUpdate(m, o);
						});
						RefreshGrid();
						MessageBox.Show($" {count}건의 자료가 성공적으로 삭제되었습니다.");
					}
					catch (Exception)
					{
					}
				}
			}
		}

		private string[] GetSelected(string Field)
		{
			List<string> values = new List<string>();
			try
			{
				int index = grid.Cols[Field].Index;
				for (int i = grid.Rows.Fixed; i <= grid.Rows.Count - 1; i++)
				{
					// Node rows carry the order summary and are skipped, so only note rows are
					// returned.
					if (grid.IsCellSelected(i, index) && !grid.Rows[i].IsNode)
					{
						string value = Convert.ToString(grid[i, Field]);
						if (Field == "number")
						{
							if (!string.IsNullOrEmpty(value))
							{
								values.Add(value);
							}
						}
						else if (!values.Contains(value) && !string.IsNullOrEmpty(value))
						{
							values.Add(value);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return values.ToArray();
		}

		private void grid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			try
			{
				// The grid is read here on the UI thread. The order is sent to the parent on a
				// separate thread with Program.DefState as its apartment, only when the selected
				// order number changes. A number of 0 or less is ignored.
				if (!grid.selLoading)
				{
					CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
					if (CurrentRow != null)
					{
						// Node rows also carry "number", because grid_AfterSubtotal copies it onto
						// them.
						int orderNumber = Convert.ToInt32(CurrentRow["number"]);
						if (orderNumber > 0 && orderNumber != CurrentPK)
						{
							CurrentPK = orderNumber;
							if (!isNewWindowMode)
							{
								// The processed flag sent to the parent is taken from the row's
								// cs_ok2 mark: "1" for the mark, "0" otherwise.
								string ok = CurrentRow["cs_ok2"].ToString().Equals("○") ? "1" : "0";
								Thread thread = new Thread((ThreadStart)delegate
								{
									try
									{
										lock (selectLock)
										{
											// If the selection moved to another order before this
											// thread got the lock, the out-of-date request is
											// dropped.
											if (orderNumber == CurrentPK)
											{
												csf.SelectOrder(orderNumber, ok);
											}
										}
									}
									catch (Exception)
									{
									}
								});
								thread.SetApartmentState(Program.DefState);
								thread.Start();
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void SelectAllBT_Click(object sender, EventArgs e)
		{
			ToolStripItem toolStripItem = sender as ToolStripItem;
			// Tag toggles between 0 (select all next) and 1 (clear next). OnAfterSelectAll sets it
			// to 0 so Ctrl+A takes the select branch and updates the button text.
			if (Convert.ToInt16(toolStripItem.Tag) == 0)
			{
				toolStripItem.Tag = 1;
				grid.SelectAll();
				toolStripItem.Text = "선택해제";
				// The selected row count is shown in the main form's status text.
				Program.mf.SetSelectDataCntText(" 총 " + grid.GetSelectedRowCount() + " 개 선택됨");
			}
			else
			{
				toolStripItem.Tag = 0;
				grid.UnSelectAll();
				toolStripItem.Text = "전체선택";
				Program.mf.SetSelectDataCntText("");
			}
		}

		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			// TotalData comes from the count of the last paged refresh.
			if (TotalData == 0)
			{
				MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
				return;
			}
			using (TabOrderCSExcelForm form = new TabOrderCSExcelForm(this))
			{
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.SizeGripStyle = SizeGripStyle.Hide;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.RDSel1.Text = string.Format("선택한자료 ({0})건", grid.GetSelectedRowCount());
				form.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());
				if (grid.GetSelectedRowCount() > 0)
				{
					form.RDSel1.Checked = true;
				}
				else
				{
					form.RDSel2.Checked = true;
				}
				form.ShowDialog(this);
				// The dialog handles the export itself. The list is reloaded after the dialog
				// closes.
				RefreshGrid();
			}
		}

		public bool OpenOrderDetailWindow(string pk)
		{
			try
			{
				// Opens the order of the grid's current row; pk is not read. Every order number in
				// the grid is passed along for browsing in the detail window.
				string orderNumber = Convert.ToString(grid.Rows[grid.Row]["number"]);
				if (string.IsNullOrEmpty(orderNumber))
				{
					return false;
				}
				new Common.TabOrderDetailNewWindow(orderNumber, BeatGridUtils.GetGridPksToArray(grid, "number", false).ToList(), false).Show();
				return true;
			}
			catch (Exception)
			{
			}
			return true;
		}

		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			OpenOrderDetailWindow("");
		}

		public void SetSelect(int p)
		{
			grid.SetSelect(p);
		}

		public void SetPage(int p)
		{
			// Page numbers outside 1..TotalPage are ignored, and only the label is set.
			if (p <= TotalPage && p > 0)
			{
				LBNow.Text = Convert.ToString(p);
			}
		}

		private void grid_AfterSubtotal(object sender, C1.Win.C1FlexGrid.SubtotalEventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
			// Level-0 rows are the per-order node rows that Subtotal inserts.
			if (e.Level == 0 && e.NewRowIndex > 0)
			{
				try
				{
					// Merges the node row's cells from column 7 to 14 so the order summary spans
					// them.
					c1FlexGrid.MergedRanges.Add(grid.GetCellRange(e.NewRowIndex, 7, e.NewRowIndex, 14));
					// Column 0 numbers the groups: this is the n-th node row, offset by
					// StartRowNumber.
					c1FlexGrid.SetData(e.NewRowIndex, 0, c1FlexGrid.MergedRanges.Count + grid.StartRowNumber);
					// Every earlier group has added one node row, so subtracting the node count
					// gives the data row just below. Example with one fixed row: the first node
					// sits at row 1 with count 1, giving data row 0. If that order has 3 notes,
					// the next node sits at row 5 with count 2, giving data row 3.
					int dataRowIndex = e.NewRowIndex - c1FlexGrid.MergedRanges.Count;
					DataRow dataRow = newDS.Tables[0].Rows[dataRowIndex];
					// UserData keeps the newDS row index, so the node row can be traced to its
					// first note.
					c1FlexGrid.Rows[e.NewRowIndex].UserData = dataRowIndex;
					c1FlexGrid.SetData(e.NewRowIndex, "number", dataRow["number"]);
					// The node row shows the processed mark of the group's first note.
					c1FlexGrid.SetData(e.NewRowIndex, "cs_ok2", dataRow["cs_ok"]);
					// Summary line format: [site name(site id)]orderer/recipient - product.
					c1FlexGrid.SetData(e.NewRowIndex, "cs_msg", string.Format("[{2}({3})]{0}/{1} - {4}", new object[5]
					{
						dataRow["oname"],
						dataRow["gname"],
						AppData.GetSiteName(Convert.ToString(dataRow["site_code"])),
						dataRow["site_id"],
						dataRow["pname"]
					}));
				}
				catch (Exception)
				{
				}
			}
		}

		private static void RefreshOrderGrid()
		{
			Program.mf.tabOrder1.RefreshGrid();
		}

		public void clear()
		{
			try
			{
				// BeginInit and EndInit wrap the clear, so the grid redraws once.
				grid.BeginInit();
				grid.Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
				grid.Styles.Clear();
				grid.EndInit();
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the connection only if the lazy getter has created one.
			if (_m != null)
			{
				m.Dispose();
			}
			// The count data set is created in the constructor and disposed here.
			if (CountDataSet != null)
			{
				CountDataSet.Dispose();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar, the grid and the context menu. LBNow's SelectedIndexChanged and
		/// Leave both run LBNow_Leave, and the complete and cancel buttons share
		/// toolStripButton7_Click, told apart by their Tag.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMP.TabOrderCSListGrid));
			this.panel3 = new System.Windows.Forms.Panel();
			this.grid = new BeatGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OrderDetailViewBT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.BTNext = new System.Windows.Forms.ToolStripButton();
			this.LBTotal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.LBNow = new System.Windows.Forms.ToolStripComboBox();
			this.BTPrev = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
			this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
			this.gridContextMenu.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			base.SuspendLayout();
			this.panel3.BackColor = System.Drawing.SystemColors.Window;
			this.panel3.Controls.Add(this.grid);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 26);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(800, 440);
			this.panel3.TabIndex = 15;
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid.BackColor = System.Drawing.Color.Transparent;
			this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
			this.grid.EditOptions = (C1.Win.C1FlexGrid.EditFlags)95;
			this.grid.Font = new System.Drawing.Font("돋움", 9f);
			this.grid.ForeColor = System.Drawing.Color.Black;
			this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.PrimaryKeyFieldName = null;
			this.grid.Rows.Count = 1;
			this.grid.Rows.DefaultSize = 20;
			this.grid.Size = new System.Drawing.Size(800, 440);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 14;
			this.grid.Tag = "";
			this.grid.visited = (System.Collections.Generic.Dictionary<string, System.Collections.Queue>)resources.GetObject("grid.visited");
			this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(grid_AfterSelChange);
			this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(grid_OwnerDrawCell);
			this.grid.AfterSubtotal += new C1.Win.C1FlexGrid.SubtotalEventHandler(grid_AfterSubtotal);
			this.panel2.BackColor = System.Drawing.Color.Black;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(800, 1);
			this.panel2.TabIndex = 13;
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.OrderDetailViewBT });
			this.gridContextMenu.Name = "gridContextMenu";
			this.gridContextMenu.Size = new System.Drawing.Size(145, 26);
			this.OrderDetailViewBT.Image = EMP.Properties.Resources.상품수정;
			this.OrderDetailViewBT.Name = "OrderDetailViewBT";
			this.OrderDetailViewBT.Size = new System.Drawing.Size(144, 22);
			this.OrderDetailViewBT.Text = "주문 상세 (&E)";
			this.OrderDetailViewBT.Click += new System.EventHandler(toolStripMenuItem5_Click);
			this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
			this.toolStrip2.Font = new System.Drawing.Font("돋움", 9f);
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[18] { this.BTNext, this.LBTotal, this.toolStripLabel4, this.LBNow, this.BTPrev, this.toolStripSeparator7, this.LBPerPage, this.toolStripLabel5, this.SelectAllBT, this.toolStripSeparator8, this.toolStripButton8, this.toolStripButton10, this.toolStripSeparator1, this.toolStripSeparator2, this.toolStripButton7, this.toolStripButton1, this.toolStripSeparator3, this.toolStripButton9 });
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(800, 25);
			this.toolStrip2.TabIndex = 16;
			this.toolStrip2.Text = "toolStrip2";
			this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BTNext.Image = EMP.Properties.Resources.화살표_라이트;
			this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTNext.Name = "BTNext";
			this.BTNext.Size = new System.Drawing.Size(23, 22);
			this.BTNext.Text = "다음";
			this.BTNext.Click += new System.EventHandler(toolStripButton3_Click);
			this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.LBTotal.Name = "LBTotal";
			this.LBTotal.Size = new System.Drawing.Size(11, 22);
			this.LBTotal.Text = "1";
			this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(11, 22);
			this.toolStripLabel4.Text = "/";
			this.LBNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.LBNow.AutoSize = false;
			this.LBNow.DropDownWidth = 50;
			this.LBNow.MaxDropDownItems = 10;
			this.LBNow.Name = "LBNow";
			this.LBNow.Size = new System.Drawing.Size(45, 23);
			this.LBNow.Text = "1";
			this.LBNow.SelectedIndexChanged += new System.EventHandler(LBNow_Leave);
			this.LBNow.Leave += new System.EventHandler(LBNow_Leave);
			this.LBNow.KeyDown += new System.Windows.Forms.KeyEventHandler(LBNow_KeyDown);
			this.BTPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.BTPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BTPrev.Image = EMP.Properties.Resources.화살표_레프트;
			this.BTPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTPrev.Name = "BTPrev";
			this.BTPrev.Size = new System.Drawing.Size(23, 22);
			this.BTPrev.Text = "이전";
			this.BTPrev.Click += new System.EventHandler(toolStripButton4_Click);
			this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			this.LBPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.LBPerPage.AutoSize = false;
			this.LBPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LBPerPage.DropDownWidth = 50;
			this.LBPerPage.MaxDropDownItems = 10;
			this.LBPerPage.Name = "LBPerPage";
			this.LBPerPage.Size = new System.Drawing.Size(45, 23);
			this.LBPerPage.SelectedIndexChanged += new System.EventHandler(LBPerPage_SelectedIndexChanged);
			this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel5.Name = "toolStripLabel5";
			this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
			this.toolStripLabel5.Text = "페이지당";
			this.SelectAllBT.Image = EMP.Properties.Resources.전체선택;
			this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SelectAllBT.Name = "SelectAllBT";
			this.SelectAllBT.Size = new System.Drawing.Size(73, 22);
			this.SelectAllBT.Tag = "0";
			this.SelectAllBT.Text = "전체선택";
			this.SelectAllBT.ToolTipText = "(Ctrl + A) 리스트상의 모든 내용을 선택/해제 합니다.";
			this.SelectAllBT.Click += new System.EventHandler(SelectAllBT_Click);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			this.toolStripButton8.Image = EMP.Properties.Resources.엑셀;
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(65, 22);
			this.toolStripButton8.Text = "EXCEL";
			this.toolStripButton8.ToolTipText = "(F6) 자료를 EXCEL 파일로 다운로드 합니다.";
			this.toolStripButton8.Click += new System.EventHandler(toolStripButton8_Click);
			this.toolStripButton10.Image = EMP.Properties.Resources.삭제;
			this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton10.Name = "toolStripButton10";
			this.toolStripButton10.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton10.Text = "삭제";
			this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
			this.toolStripButton10.Visible = false;
			this.toolStripButton10.Click += new System.EventHandler(toolStripButton10_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator1.Visible = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			this.toolStripButton7.Image = EMP.Properties.Resources.도서산간_on;
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(73, 22);
			this.toolStripButton7.Tag = "complete";
			this.toolStripButton7.Text = "처리완료";
			this.toolStripButton7.Visible = false;
			this.toolStripButton7.Click += new System.EventHandler(toolStripButton7_Click);
			this.toolStripButton1.Image = EMP.Properties.Resources.상태변경;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(101, 22);
			this.toolStripButton1.Tag = "complete_cancel";
			this.toolStripButton1.Text = "처리완료 철회";
			this.toolStripButton1.Visible = false;
			this.toolStripButton1.Click += new System.EventHandler(toolStripButton7_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			this.toolStripButton9.Image = EMP.Properties.Resources.새로고침;
			this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
			this.toolStripButton9.Text = "새로고침";
			this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
			this.toolStripButton9.Click += new System.EventHandler(toolStripButton9_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.toolStrip2);
			this.Font = new System.Drawing.Font("돋움", 9f);
			base.Name = "TabOrderCSListGrid";
			base.Size = new System.Drawing.Size(800, 466);
			base.Tag = "TabOrderCSList";
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			this.gridContextMenu.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
