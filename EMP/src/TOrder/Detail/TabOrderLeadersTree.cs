using C1.Win.C1FlexGrid;
using CommonLib;
using EMP.Ext;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.TOrder.Detail {
  public partial class TabOrderLeadersTree : UserControl {
    public event EventHandler SelectionChanged = delegate { };
    public event EventHandler AfterDataChange = delegate { };
    /// <summary>
    /// The connection is created on first use.
    /// </summary>
    private BeatMysql _m; private BeatMysql m { get { if (_m == null) { _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError); } return _m; } }

    public TabOrderLeadersTree() {
      try {
        this.InitializeComponent();
        beatTreeView1.InitTreeview();
        beatTreeView1.SetToolbar(false);
        this.beatTreeView1.useDragMoveNode = false;
        // Orders can be dropped onto nodes only in admin mode.
        this.beatTreeView1.useDrop = Program.adminMode;
        beatTreeView1.SetEditing(false);
        beatTreeView1.useColumnHeader = false;
        beatTreeView1.useCounterColumn = true;
      } catch (Exception ex) {
      }
    }

    public void SetInit() {
      beatTreeView1.SetInit();
    }

    public void RefreshData() {
      try {

        XElement xdoc = new XElement("root",
new XAttribute("name", "전체주문"), new XAttribute("fullcode", ""),
new XElement("row", new XAttribute("name", "당사출고주문"), new XAttribute("fullcode", "당사출고주문"),
  new XElement("row", new XAttribute("name", "리더스연동"), new XAttribute("fullcode", "리더스연동"),
    new XElement("row", new XAttribute("name", "자사판매"), new XAttribute("fullcode", "자사판매")),
    new XElement("row", new XAttribute("name", "타사판매"), new XAttribute("fullcode", "타사판매"))
  ),
  new XElement("row", new XAttribute("name", "리더스미연동"), new XAttribute("fullcode", "리더스미연동"))
),
new XElement("row", new XAttribute("name", "타사출고주문"), new XAttribute("fullcode", "타사출고주문"))
);

        // This user flag replaces the whole tree with a flat list whose codes are none, send and
        // return.
        if (AppData.User.AlnoVioCustom) {
          xdoc = new XElement("root",
   new XAttribute("name", "전체"), new XAttribute("fullcode", ""),
   new XElement("row", new XAttribute("name", "미전송"), new XAttribute("fullcode", "none")),
   new XElement("row", new XAttribute("name", "전송완료"), new XAttribute("fullcode", "send")),
   new XElement("row", new XAttribute("name", "반품입고완료"), new XAttribute("fullcode", "return"))
   );
        }

        var xd = new XDocument(xdoc) { Declaration = new XDeclaration("1.0", "EUC-KR", "true") };

        StringBuilder sb = new StringBuilder();
        xd.Save(new StringWriter(sb));
        beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);
      } catch (Exception ex) {
      }
    }

    public C1.Win.C1FlexGrid.Row GetCurrentRow() {
      try {
        // Returns null when there is no valid current row.
        return this.beatTreeView1.flex.Rows[this.beatTreeView1.flex.Row];
      } catch (Exception ex) {
        return null;
      }
    }

    private void beatTreeView1_SelectionChanged(object sender, EventArgs e) {
      SelectionChanged(sender, EventArgs.Empty);
    }

    public void SetCount(DataTable tb, string field, string field2) {
      beatTreeView1.SetCount(tb, field, field2);
    }

    private void beatTreeView1_DragDropGrid(object sender, EventArgs e2) {
      DragEventArgs e = e2 as DragEventArgs;
      Row r = BeatGridUtils.GetGridDragOverRow(sender as C1FlexGrid, e);
      string code = Convert.ToString(r["fullcode"]);
      // Codes with the null-data prefix are written as an empty status.
      if (code.StartsWith(AppData.DF_NULLDATACODE)) { code = ""; }
      string[] ss = BeatGridUtils.GetDragData(e, "order");
      string title = Convert.ToString(r.Node.Data);
      // Climbs Level-1 parents, so the level-0 ancestor is never prefixed. A level-3 node gets its
      // two nearer ancestors, as in "A > B > C".
      if (r.Node.Level > 1) {
        C1.Win.C1FlexGrid.Node n = r.Node;
        for (int i = 1; i < r.Node.Level; i++) {
          n = n.GetNode(NodeTypeEnum.Parent);
          title = string.Format("{0} > {1}", n.Data, title);
        }
      }

      // Declining leaves the database untouched.
      if(!AppData.DoConfirm(string.Format("선택하신 {0} 개의 주문을 [{1}]\n로 이동하시겠습니까?", ss.Length, title))) { return; }

      // Each dropped order number is quoted and escaped, and null becomes an empty string; the
      // target code is escaped too.
      string sql = string.Format("update {0} set leaders_status = '{1}' where number in ({2})", AppData.TB_Order, MySqlHelper.EscapeString(code), string.Join(",", ss.Select(o => { return string.Format("'{0}'", MySqlHelper.EscapeString(o ?? "")); }).ToArray()));
      int n1 = m.Execute(sql);
      // Raised before the message box, so listeners can refresh counts while the dialog is shown.
      AfterDataChange(this, EventArgs.Empty);
      MessageBox.Show(string.Format("총 {0}건의 주문의 리더스상태가 변경되었습니다.", n1), "리더스상태 변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
      SelectionChanged(null,null);
    }
  }
}
