/*
 * Shows one page at a time of rows from the order table in a grid, filtered by site code, date
 * range, shop, shop code, order state and aldalix_state. RefreshGrid builds the paged query
 * through GetOrderSQLQuery and GetOrderWhereSQL, which read filter controls on the owning csf
 * object. It fills a DataSet, adds a display column site_name, and binds the result to the grid;
 * the grid's OnAfterRefresh handler then calls SetGridUI to rebuild the pager. NowPage, TotalPage
 * and TotalData are set as a side effect of building the paged query, and the pager and Excel
 * handlers read them. The Loading flag is shared by RefreshGrid and SetGridUI so that pager
 * updates do not start a nested refresh.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
  /// <summary>
  /// 티몬 출고 상태별 주문 목록
  /// </summary>
  public partial class TabOrderAldalixListGrid : UserControl, IPrintable
  {
    BeatMysql _m;
    /// <summary>
    /// Matched as a suffix (like '%code'), and replaced in the constructor when ProgramVersion is
    /// "EMP START".
    /// </summary>
    string site_code = "B956";
    /// <summary>
    /// Creates the database wrapper on first access from the user's connection; if construction
    /// throws, it returns null and the next access tries again.
    /// </summary>
    private BeatMysql m
    {
      get
      {
        try
        {
          if (_m == null)
          {
            _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
          }
          return _m;
        }
        catch
        {
        }
        return null;
      }
    }

    public DMall Mall { get; set; }

    /// <summary>
    /// Starts with an empty handler so raising the event needs no null check.
    /// </summary>
    public event EventHandler OnAfterRefresh = (a, b) => { };

    public DataSet CountDataSet;
    TabOrderAldalixList csf;
    bool Loading = false;

    /// <summary>
    /// Replaced on every refresh; it is the DataSet bound to the grid.
    /// </summary>
    DataSet newDS = new DataSet();

    /// <summary>
    /// Set by the paging branch of GetOrderSQLQuery; SetGridUI re-reads NowPage after clamping it
    /// to the page range.
    /// </summary>
    private int NowPage, PageLimit, TotalPage;
    /// <summary>
    /// Count of all rows matching the filters, taken by the last paged query; the Excel button
    /// treats 0 as nothing to export.
    /// </summary>
    public int TotalData;
    public TabOrderAldalixListGrid(TabOrderAldalixList csf)
    {
      if (DesignMode)
      {
        return;
      }
      // Init must run after this, because it configures the grid and LBPerPage that
      // InitializeComponent creates.
      InitializeComponent();

      this.CountDataSet = new DataSet();

      if (AppData.User.ProgramVersion == "EMP START")
      {
        site_code = "686";
      }

      this.csf = csf;
      this.Init();
    }

    public void Init()
    {
      // Registers OpenOrderDetailWindow as the grid's open-row callback and gridContextMenu as its
      // context menu, keyed on the "number" column.
      this.grid.InitGrid("TabOrderAldalixListGrid", "number", false, true, false, null
      , new Func<string, bool>(this.OpenOrderDetailWindow),
        "", "", "", "", this.gridContextMenu);

      this.grid.SelectionMode = SelectionModeEnum.ListBox;
      this.grid.OnNeedRefresh += (sender, e) =>
      {
        this.RefreshGrid();
      };
      this.grid.OnBeforeSorting += (sender, e) =>
      {
        this.LBNow.Text = "1";
      };

      this.grid.OnAfterSelectAll += (sender, e) =>
      {
        // Forcing Tag to 0 sends SelectAllBT_Click down its select branch, so the button text and
        // count match the grid's select-all.
        this.SelectAllBT.Tag = 0;
        this.SelectAllBT_Click(this.SelectAllBT, null);
      };

      this.grid.OnAfterRefresh += (sender, e) =>
      {
        this.SetGridUI();
      };

      this.grid.CellChanged -= new RowColEventHandler(this.grid.BeatGrid_CellChanged);
      LBPerPage.Items.Clear();
      LBPerPage.Items.AddRange(new object[] { "20", "30", "50", "100", "200", "300", "400", "500" });
      try
      {
        // Restores the saved page size (20 when none is saved); if restoring throws, the first
        // entry "20" is chosen. Choosing an item raises SelectedIndexChanged, whose handler calls
        // RefreshGrid.
        LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum(20));
      }
      catch (Exception)
      {
        LBPerPage.SelectedIndex = 0;
      }
    }

    public void RefreshGrid()
    {
      // Blocks nested refreshes, for example from LBNow events raised while the pager is being
      // rebuilt.
      if (Loading)
      {
        return;
      }
      Loading = true;

      try
      {
        newDS = new DataSet();
        using (DataSet oDS = new DataSet())
        {
          // Building the paged query also runs a count query and updates NowPage, TotalPage and
          // TotalData.
          m.FillDataSet(GetOrderSQLQuery(SQLSelectType.페이징, "", "", ""), AppData.TB_Order, oDS, false);
          oDS.Tables[AppData.TB_Order].Columns.Add("site_name", typeof(string));
          // Clone copies the schema, including the new site_name column, but no rows.
          newDS = oDS.Clone();
          oDS.Tables[AppData.TB_Order].AsEnumerable().ToList().ForEach(o =>
          {
            // Combines the site id with its nickname, e.g. site_id "shop1" with nickname "A" gives
            // "shop1(A)".
            o["site_name"] = $"{o["site_id"]}({AppData.GetSiteNickName(o["site_code"].ToString(), o["site_id"].ToString())})";
            newDS.Tables[AppData.TB_Order].Rows.Add(o.ItemArray);
          });
          // Marks the copied rows as unchanged, so the bound grid starts with no pending edits.
          newDS.AcceptChanges();
        }
        this.grid.SetDataBinding(newDS, AppData.TB_Order, true);
      }
      catch (Exception e)
      {
        // Errors are only written to the console; the grid keeps its previous binding.
        Console.WriteLine(e.Message);
        Console.WriteLine(e.StackTrace);
      }
      finally
      {
        Loading = false;
      }
    }


    public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
    {
      string SQL = "";
      string QER = "";
      string cols = "";
      string tb = "";
      string wh = "1";
      string od = "";
      string limit = "";
      string gb = GroupBy;

      try
      {
        // Slots are columns, table, where, order, group-by and limit; unused slots are left empty.
        SQL = @"select {0} from {1} where {2} {3} {4} {5}";
        tb = AppData.TB_Order;

        cols = "*";

        wh = "1";
        od = "";
        limit = "";

        List<string> Wh = new List<string>();

        CommonData.SiteIdData csi = new CommonData.SiteIdData();
        wh = this.GetOrderWhereSQL(type, this.isNewWindowMode, csi, AddOnWhere, Wh);
        // An empty condition becomes "1" so the WHERE clause stays valid.
        if (string.IsNullOrEmpty(wh))
        {
          wh = "1";
        }
        csi.Dispose();

        // Adds ORDER BY number desc only when the grid's sort field is not "number".
        od = (grid.SortOrderField != "number" ? "ORDER BY number desc" : "");
        switch (type)
        {
          case SQLSelectType.None페이징:
            QER = string.Format(SQL, cols, tb, wh, od, gb, "");
            break;

          case SQLSelectType.EXPORT:
            QER = string.Format(SQL, "*", tb, wh, od, gb, "");
            break;

          // Counting types use SelectFlag as the select list, with no ordering.
          case SQLSelectType.카운팅:
          case SQLSelectType.카운팅_셀렉트:
            QER = string.Format(SQL, SelectFlag, tb, wh, "", gb, "");
            break;

          case SQLSelectType.페이징:
          default:
            // Non-numeric page text throws into the catch, and the method then returns an empty
            // string.
            NowPage = Convert.ToInt32(LBNow.Text);
            PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
            // Falls back to 20 rows when the page size is zero or negative.
            int PP = PageLimit > 0 ? PageLimit : 20;

            QER = string.Format(SQL, "count(*)", tb, wh, "", "", "");
            TotalData = m.SelectCountQuery(QER);
            // Example: 45 rows at 20 per page gives ceil(2.25) = 3 pages; a requested page 5 is
            // clamped to 3, giving "limit 40,20". Zero rows still yields one page and "limit
            // 0,20".
            TotalPage = (int)Math.Ceiling((Convert.ToDouble(TotalData) / Convert.ToDouble(PP)));
            if (TotalPage < 1) TotalPage = 1;
            if (NowPage < 1) NowPage = 1;
            if (NowPage > TotalPage) NowPage = TotalPage;
            limit = string.Format("limit {0},{1}", (NowPage - 1) * PP, PP);
            QER = string.Format(SQL, cols, tb, wh, od, gb, limit);
            break;
        }
      }
      catch (Exception)
      {
      }
      return QER;
    }

    public string GetOrderWhereSQL(SQLSelectType type, bool isNewWindowMode, CommonData.SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
    {
      string where = "";
      try
      {
        // When isNewWindowMode is true, none of the csf filters apply; only AddOnWhere is used.
        if (!isNewWindowMode)
        {
          wh.Add($"site_code like '%{site_code}'");
          try
          {
            // The date column name comes from the selected OrderDateFlag item's Tag, and the range
            // covers whole days from the start date to the end date.
            wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')", ((C1.Win.C1Ribbon.RibbonItem)csf.OrderDateFlag.SelectedItem).Tag.ToString(), csf.OrderSdate.Value.ToString("yyyy-MM-dd"), csf.OrderEdate.Value.ToString("yyyy-MM-dd")));
          }
          catch
          {
            // If no date option can be read, the filter falls back to today's rows by wdate.
            wh.Add(string.Format("({0} between '{1} 00:00:00' and '{1} 23:59:59')", "wdate", DateTime.Today.ToString("yyyy-MM-dd")));
          }

          // 몰명으로 where 검색하기
          if (!String.IsNullOrEmpty(csf.rbShop.Text))
          {
            if (((C1.Win.C1Ribbon.RibbonItem)csf.rbShop.SelectedItem).Tag.ToString() != "all")
            {
              // The Tag has the form "code|id"; a Tag without '|' makes codes[1] throw, and the
              // outer catch then returns "0".
              string[] codes = (((C1.Win.C1Ribbon.RibbonItem)csf.rbShop.SelectedItem).Tag.ToString()).Split(new char[] { '|' });
              wh.Add($"site_code='{MySqlHelper.EscapeString(codes[0])}' and site_id='{MySqlHelper.EscapeString(codes[1])}'");
            }
          }

          if (!String.IsNullOrEmpty(csf.rbShopCode.Text))
          {
            wh.Add(string.Format("misc9='{0}'", MySqlHelper.EscapeString(csf.rbShopCode.Text)));
          }

          wh.Add("state in ('신규주문','주문확인','송장출력','송장입력','보류','취소')");

          // rcState3 takes precedence over rcState2; with neither checked, both of these
          // aldalix_state values are excluded.
          if (csf.rcState3.Checked)
          {
            wh.Add($"aldalix_state in ('출고확정')");
          }
          else if (csf.rcState2.Checked)
          {
            wh.Add($"aldalix_state in ('출고가능')");
          }
          else
          {
            wh.Add($"aldalix_state not in ('출고가능','출고확정')");
          }

        }

        if (!String.IsNullOrEmpty(AddOnWhere))
        {
          // Appended as given, without escaping; GetSQLByGrid passes its "number in (...)" list
          // here.
          wh.Add(AddOnWhere);
        }

        where = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
        wh = null;
      }
      catch (Exception)
      {
        where = "0";
      }
      // On any exception the result is "0", so the query matches no rows.
      return where;
    }


    /// <summary>
    /// 옵션
    /// 선택한 행만 다운로드시 Selected = true;    
    /// </summary>
    public string GetSQLByGrid(bool Selected)
    {
      if (Selected)
      {
        // Selected order numbers are joined into a list, e.g. rows 12 and 15 give "number in
        // (12,15)"; the csf filters still apply.
        return GetOrderSQLQuery(SQLSelectType.None페이징, "", string.Format("number in ({0})", string.Join(",", (grid.GetSelected().Select(o => Convert.ToString(o)).ToArray()))), "");
      }
      else //그리드에 있는 내용들만 다운로드
      {
        // Builds the filtered query without a limit, so it covers every page rather than only the
        // page shown.
        return GetOrderSQLQuery(SQLSelectType.None페이징, "", "", "");
      }
    }


    public void SetSort(string order, SortOrder od, bool InitScrollBar)
    {
      grid.SetSort(order, od, InitScrollBar);
    }

    #region ToolStrip
    private void SetGridUI()
    {
      // Holds Loading so that changes to LBNow made here do not trigger RefreshGrid through
      // LBNow_Leave.
      Loading = true;

      LBTotal.Text = Convert.ToString(TotalPage);
      LBNow.Text = Convert.ToString(NowPage);
      int cnow = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
      int ctot = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);
      if (cnow < 1) LBNow.Text = "1";
      if (cnow > ctot) LBNow.Text = ctot.ToString();

      // Prev is disabled on page 1 and Next on the last page.
      BTPrev.Enabled = (cnow != 1);
      BTNext.Enabled = (cnow != ctot);

      NowPage = Convert.ToInt32(LBNow.Text);

      int Div = 0;
      int Div2 = 0;
      int Div3 = 0;

      // Builds a window of about 40 page numbers around NowPage, shifted when it would pass either
      // end. Example with 100 pages: page 5 lists 1–39 then 100; page 50 lists 1, 30–69, 100; page
      // 95 lists 1, 60–99, 100; a single page lists only 1.
      if (NowPage - 20 < 1)
      {
        Div = (NowPage - 20) * -1;
      }

      if (NowPage + 20 + Div > TotalPage)
      {
        Div2 = (NowPage + 20) + Div - TotalPage;
      }



      int nPageA = (NowPage - 20 - Div2) < 1 ? 1 : (NowPage - 20 - Div2);

      Div3 = ((NowPage + 20 + Div) > TotalPage ? TotalPage : (NowPage + 20 + Div));

      LBNow.Items.Clear();
      if (nPageA != 1)
      {
        LBNow.Items.Add("1");
      }
      for (int i = nPageA; i < Div3; i++)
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
        // Only changes the page text; an unparsable value is left as it is.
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
        ToolStripItem t = (ToolStripItem)sender;
        try
        {
          int x = Convert.ToInt32(t.Text);
          if (x < 20) x = 20; if (x > 500) x = 500;

          // Reloads at the new size, because GetOrderSQLQuery reads LBPerPage.SelectedItem.
          RefreshGrid();
        }
        catch (Exception)
        {
          t.Text = "20";
        }
        // Saves the page size so that Init can restore it, then returns focus to the grid.
        grid.SaveGridPageNum(Convert.ToInt32(t.Text));
        this.ActiveControl = this.grid;
      }
      catch { }
    }

    private void LBNow_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Enter applies the typed page immediately, without waiting for focus to leave.
        LBNow_Leave(sender, null);
      }
    }

    private void LBNow_Leave(object sender, EventArgs e)
    {
      ToolStripItem mi = (ToolStripItem)sender;
      try
      {
        // Clamps the typed page into 1..TotalPage only for the comparison; RefreshGrid then
        // re-reads the text and clamps it again. Example: typing 0 while on page 1 gives 1, so no
        // reload happens.
        int opage = Convert.ToInt32(mi.Text);
        if (opage < 1) opage = 1;
        if (opage > TotalPage) opage = TotalPage;
        if (NowPage != opage)
        {
          if (!Loading)
          { RefreshGrid(); }
        }

      }
      catch (Exception)
      {
        // Non-numeric input resets the page to 1 without reloading.
        mi.Text = "1";
      }
      finally
      {
        LBNow.Text = mi.Text;
      }
    }

    private void toolStripButton9_Click(object sender, EventArgs e)
    {
      RefreshGrid();
    }
    #endregion

    #region Grid
    private void grid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
    {
      try
      {
        // Runs on a separate thread with Program.DefState's apartment state; it skips work while
        // grid.selLoading is set and swallows all errors.
        Thread th = new Thread(new ThreadStart(() =>
        {
          try
          {
            if (!grid.selLoading)
            {
              CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
              if (CurrentRow != null)
              {
                int curpk = Convert.ToInt32(CurrentRow["number"]);
                if (curpk <= 0) return;
                // Reselecting the same order does not call SelectOrder again.
                if (curpk == CurrentPK) return;
                CurrentPK = curpk;
                if (isNewWindowMode == false)
                {
                  csf.SelectOrder(CurrentPK);
                }

              }
            }
          }
          catch (Exception)
          {

          }
        }));
        th.SetApartmentState(Program.DefState);
        th.Start();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Last order number passed to csf.SelectOrder; numbers of 0 or less are never passed.
    /// </summary>
    private int CurrentPK = 0;
    C1.Win.C1FlexGrid.Row CurrentRow;
    /// <summary>
    /// When true, GetOrderWhereSQL drops the csf filters and selection changes are not passed to
    /// csf.
    /// </summary>
    bool isNewWindowMode = false;

    private void SelectAllBT_Click(object sender, EventArgs e)
    {
      ToolStripItem ti = sender as ToolStripItem;
      // Tag toggles between 0 and 1; it starts as the string "0" from the designer, and
      // Convert.ToInt16 accepts both the string and int forms.
      if (Convert.ToInt16(ti.Tag) == 0)
      {
        ti.Tag = 1;
        grid.SelectAll();
        ti.Text = "선택해제";
        Program.mf.SetSelectDataCntText(" 총 " + grid.GetSelectedRowCount() + " 개 선택됨");
      }
      else
      {
        ti.Tag = 0;
        grid.UnSelectAll();
        ti.Text = "전체선택";
        Program.mf.SetSelectDataCntText("");
      }
    }

    private void toolStripButton8_Click(object sender, EventArgs e)
    {
      if (TotalData == 0)
      {
        MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
      }
      else
      {
        using (TabOrderCSExcelForm fm = new TabOrderCSExcelForm(this))
        {
          fm.StartPosition = FormStartPosition.CenterParent;
          fm.MinimizeBox = false;
          fm.MaximizeBox = false;
          fm.SizeGripStyle = SizeGripStyle.Hide;
          fm.FormBorderStyle = FormBorderStyle.FixedDialog;

          fm.RDSel1.Text = string.Format("선택한자료 ({0})건", grid.GetSelectedRowCount());
          fm.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());

          // Preselects the "selected rows" option when any rows are selected, otherwise the "all
          // rows" option.
          if (grid.GetSelectedRowCount() > 0) fm.RDSel1.Checked = true;
          else fm.RDSel2.Checked = true;
          fm.ShowDialog(this);
          // Reloads the list after the export dialog closes.
          RefreshGrid();
        }
      }
    }

    /// <summary>
    /// 주문서 상세보기로 이동
    /// </summary>
    public bool OpenOrderDetailWindow(string pk)
    {
      try
      {
        // Uses the grid's current row rather than the argument, and returns false only when that
        // row has no number.
        string sel = Convert.ToString((grid.Rows[grid.Row])["number"]);

        if (string.IsNullOrEmpty(sel)) return false;

        // Passes every "number" value in the grid, so the detail window can move between those
        // orders.
        List<string> pklist = BeatGridUtils.GetGridPksToArray(grid, "number", false).ToList();

        Form TDNW = new TabOrderDetailNewWindow(sel, pklist, false);
        TDNW.Show();
        return true;
      }
      catch (Exception)
      {
      }
      return true;
    }
    #endregion

    private void toolStripMenuItem5_Click(object sender, EventArgs e)
    {
      this.OpenOrderDetailWindow("");
    }

    public void SetPage(int p)
    {
      // Pages outside 1..TotalPage are ignored.
      if (p <= TotalPage && p > 0)
      {
        LBNow.Text = Convert.ToString(p);
      }
    }



    /// <summary>
    /// 그리드 초기화 함수
    /// </summary>
    public void clear()
    {
      try
      {
        // Clears styles inside BeginInit/EndInit, and any error is ignored.
        this.grid.BeginInit();
        this.grid.Clear(C1.Win.C1FlexGrid.ClearFlags.Style);
        this.grid.Styles.Clear();
        this.grid.EndInit();
      }
      catch { }
    }

    public void UpdateCount(string number, int aldalix_count)
    {
      int rowno = 0;
      // Every row with a matching number is updated. A row is greyed when aldalix_count equals count.
      // The last column turns red when aldalix_count is positive, otherwise blue.
      this.grid.Rows.Cast<C1.Win.C1FlexGrid.Row>().ToList().ForEach(o =>
      {
        if (Convert.ToString(o["number"]).Equals(number))
        {
          o["aldalix_count"] = aldalix_count;
          rowno = o.Index;
          // Example: count 3 and aldalix_count 3 make the row grey with a red last cell;
          // aldalix_count 0 makes the last cell blue.
          if (Convert.ToInt16(o["count"]) == aldalix_count)
          {
            this.grid.Rows[rowno].Style = this.grid.Styles["Gray"];
          }

          if (aldalix_count > 0)
          {
            this.grid.SetCellStyle(rowno, this.grid.Cols.Count - 1, "Red");
          }
          else
          {
            this.grid.SetCellStyle(rowno, this.grid.Cols.Count - 1, "Blue");
          }
        }
      });
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the database wrapper and the count DataSet before the designer components and the
      // base control.
      if (m != null)
      {
        m.Dispose();
      }
      if (this.CountDataSet != null)
      {
        this.CountDataSet.Dispose();
      }
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

  }
}
