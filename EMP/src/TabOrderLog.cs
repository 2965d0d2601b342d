/*
 * Loads an order's log rows from MySQL through OrderProcess.GetOrderLog, formats each row as an
 * RTF fragment, and shows the joined text in a read-only rich text box scrolled to the bottom.
 * LoadData stores the key, counts rows into TotalData, and raises OnAfterRefresh after display.
 * Any exception while loading is swallowed, so the view keeps its previous content. The database
 * connection is created lazily and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP
{
  public partial class TabOrderLog : UserControl
  {
    BeatMysql _m;

    /// <summary>
    /// Builds the connection on first access from the current user's settings; if construction
    /// throws it returns null, and the next access tries again.
    /// </summary>
    BeatMysql m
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
        catch { }

        return null;
      }
    }

    public int TotalData = 0;

    public long PK { get; set; }

    /// <summary>
    /// Starts with an empty handler so it can be raised without a null check.
    /// </summary>
    public event EventHandler OnAfterRefresh = (a, b) => { };

    public TabOrderLog()
    {
      if (DesignMode)
        return;

      InitializeComponent();
    }

    public void LoadData(long pk)
    {
      PK = pk;

      try
      {
        using (var ds = OrderProcess.GetOrderLog(m, PK))
        {
          var rs   = new List<string>();
          var data = ds.Tables[0];

          TotalData = data.Rows.Count;

          foreach (DataRow o in data.Rows)
          {
            // SYSTEM rows get a bold "작업" header and other rows a "말" header in colour 2. A SYSTEM
            // message containing "실패" switches its body text to colour 2.
            if (Convert.ToString(o["type"]).Equals("SYSTEM"))
            {
              if (Convert.ToString(o["msg"]).Contains("실패"))
                rs.Add(string.Format(@"\cf0\b {0} {1} 님의 작업:\cf2\b0\par\r\n\pard\li284{2}\par\pard", o["wdate"], Convert.ToString(o["wid"]).GetRTFByte(), Convert.ToString(o["msg"]).GetRTFByte()));
              else
                rs.Add(string.Format(@"\cf0\b {0} {1} 님의 작업:\cf0\b0\par\r\n\pard\li284{2}\par\pard", o["wdate"], Convert.ToString(o["wid"]).GetRTFByte(), Convert.ToString(o["msg"]).GetRTFByte()));
            }
            else
              rs.Add(string.Format(@"\cf2\b {0} {1} 님의 말:\b0\par\r\n\pard\li284{2}\cf0\par\pard", o["wdate"], Convert.ToString(o["wid"]).GetRTFByte(), Convert.ToString(o["msg"]).GetRTFByte()));
          }

          // With no rows, one bold notice replaces the list.
          var content = data.Rows.Count == 0 ? string.Format(@"\cf0\b {0}\par\pard", "기록된 내역이 없습니다.") : string.Join("\r\n", rs.ToArray());
          this.csMsgView.SetViewBox(content);
          // A scroll failure is ignored so enabling and the event still happen.
          try
          {
            this.csMsgView.SetScrollBottom();
          }
          catch (Exception)
          {
          }

          this.Enabled = true;
          this.BackColor = Color.White;

          this.OnAfterRefresh(this, EventArgs.Empty);
        }
      }
      catch (Exception)
      {

      }
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the database connection before the designer components.
      if (m != null)
        m.Dispose();

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
