/*
 * Shows and saves one product's values for each of the current user's auto-registration site
 * accounts. LoadData fills the grid's table 0 with one row per such site, each value taken from
 * the per-site row if there is one and from the master product if not. SaveData writes back only
 * the columns that were changed, updating the per-site row or inserting one. GetChanges, SetAll
 * and HasProdState all read that same table, so they depend on LoadData having run first. SaveData
 * accepts the changes afterwards, so GetChanges returns null until the next edit.
 */
using CommonData;
using CommonLib;

using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;

namespace EMP.Common.Detail
{
    /// <summary>
    /// 상품상세창의 판매처(슬레이브)별 정보 패널: 자동등록 판매처마다 상품명/판매가/재고/배송을 보여주고 고친 값만 저장한다.
    /// </summary>
    public partial class TabProdSlave : UserControl
    {
        /// <summary>
        /// Database connection used by the load, count, update and insert calls; it must be set
        /// before LoadData or SaveData.
        /// </summary>
        public BeatMysql m { get; set; }
        public string CurrentCode { get; set; }

        /// <summary>
        /// Starts with an empty handler so it can be raised with no subscribers without a null
        /// check.
        /// </summary>
        public event EventHandler OnAfterRefresh = (a, b) => { };

        public TabProdSlave()
        {
            InitializeComponent();

            grid.InitGrid("TabProdDetailSlaveGrid", "code", true, false);
            // When the grid asks for a refresh, it reloads the code that was loaded last.
            grid.OnNeedRefresh += (sender, e) => { LoadData(this.CurrentCode); };
            grid.Cols.Fixed = 0;
            grid.SelectionMode = SelectionModeEnum.Row;
            grid.ExtendLastCol = true;
        }

        /// <summary>
        /// 사용자의 자동등록 판매처별 슬레이브 정보를 읽는다. 판매처별 값이 없으면 마스터 값을 보여준다.
        /// </summary>
        public void LoadData(string code)
        {
            // An empty code leaves both the grid and CurrentCode unchanged.
            if (string.IsNullOrEmpty(code)) return;
            this.CurrentCode = code;

            var sbFields = new StringBuilder();
            sbFields.Append("b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, a.code");
            // Each if() picks the per-site value when it is not null and the master value
            // otherwise, e.g. a null c.site_sprice shows a.sprice. A missing state falls back to a
            // fixed label.
            sbFields.Append(",if( c.name3 is not null , c.name3 , a.name ) as name3");
            sbFields.Append(",if( c.site_sprice is not null , c.site_sprice , a.sprice ) as site_sprice");
            sbFields.Append(",if( c.site_stock is not null , c.site_stock , a.stock ) as site_stock");
            sbFields.Append(",if( c.deliv2 is not null , c.deliv2 , a.deliv ) as deliv2");
            sbFields.Append(",if( c.deliv_fee2 is not null , c.deliv_fee2 , a.deliv_fee ) as deliv_fee2");
            sbFields.Append(",if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state");
            sbFields.Append(",c.slave_reg_code, c.slave_reg_edate");

            // b is joined to a by no column, so the product row is paired with every site account
            // of this user that has autoProd=1. The LEFT JOIN keeps sites without a per-site row,
            // and their c columns come back null.
            string tbFrom = string.Format("{0} as a INNER JOIN {1} as b on (b.autoProd=1 and b.aid=@aid) LEFT OUTER JOIN {2} as c on ( a.code = c.code and b.lcode = c.site_code and b.id = c.site_id )",
                AppData.TB_Shop, AppData.TB_SiteID, AppData.TB_ShopDetailMall);
            string selectQuery = string.Format("select {0} from {1} where a.code=@code ORDER BY site_id_rid asc,site_code asc", sbFields, tbFrom);

            // Query parameters are passed as alternating name and value pairs.
            grid.RefreshGridSync(m, selectQuery, AppData.TB_ShopDetailMall, "", "@aid", Convert.ToString(AppData.User.UserID), "@code", code);
            OnAfterRefresh(this, EventArgs.Empty);
        }

        /// <summary>
        /// 고친 판매처별 값(상품명, 재고, 판매가, 배송)을 슬레이브 테이블에 저장 (없는 판매처 행은 새로 만든다)
        /// </summary>
        public bool SaveData(string code)
        {
            CurrentCode = code;
            if (string.IsNullOrEmpty(CurrentCode)) return false;
            // Nothing loaded means nothing to save, which counts as success.
            if (grid._DataSet == null || grid._DataSet.Tables.Count == 0) return true;

            try
            {
                // Commits any cell still being edited so its value reaches the DataRow.
                grid.FinishEditing();
                string[] filter = { "name3", "site_stock", "site_sprice", "deliv_fee2", "deliv2" };
                foreach (DataRow dataRow in grid._DataSet.Tables[0].Rows)
                {
                    if (dataRow.RowState != DataRowState.Modified) continue;
                    // Only columns whose original and current values differ are kept. If
                    // site_sprice went from 1000 to 1200, dic is {site_sprice: "1200"}. A row
                    // edited back to its original values is still Modified but gives an empty dic
                    // and is skipped.
                    var dic = filter.Where(f => dataRow.Table.Columns.Contains(f) && !Equals(dataRow[f, DataRowVersion.Original], dataRow[f, DataRowVersion.Current]))
                        .ToDictionary(f => f, f => Convert.ToString(dataRow[f]));
                    if (dic.Count == 0) continue;

                    string where = "code=@code and site_code=@sc and site_id=@sid";
                    object[] wp = { "@code", CurrentCode, "@sc", Convert.ToString(dataRow["site_code"]), "@sid", Convert.ToString(dataRow["site_id"]) };
                    // The count decides whether to update the existing per-site row or to insert a
                    // new one.
                    if (DBQuery.Count(m, string.Format("select count(*) from {0} where {1}", AppData.TB_ShopDetailMall, where), wp) > 0)
                    {
                        DBQuery.Update(m, AppData.TB_ShopDetailMall, dic, where, wp);
                    }
                    else
                    {
                        // A new row gets its key columns plus only the changed fields.
                        dic["code"] = CurrentCode;
                        dic["site_code"] = Convert.ToString(dataRow["site_code"]);
                        dic["site_id"] = Convert.ToString(dataRow["site_id"]);
                        m.Insert(AppData.TB_ShopDetailMall, dic);
                    }
                }
                // Resets every row to Unchanged so the same edits are not saved again or reported
                // again.
                grid._DataSet.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Keeps only the inner message, not the original exception.
                throw new Exception("사이트별 정보 저장 중 오류가 발생했습니다.\n" + ex.Message);
            }
        }

        /// <summary>
        /// 바뀐 판매처 정보 설명 (없으면 null)
        /// </summary>
        public string GetChanges()
        {
            try
            {
                grid.FinishEditing();
                if (grid._DataSet == null || grid._DataSet.Tables.Count == 0) return null;
                // Counts rows by RowState, so a row that was edited back to its original value is
                // still listed.
                var changed = grid._DataSet.Tables[0].AsEnumerable().Where(o => o.RowState == DataRowState.Modified).ToList();
                if (changed.Count == 0) return null;
                // One "name(id)" line per changed site, followed by a fixed suffix.
                return string.Join("\n", changed.Select(o => string.Format("{0}({1})", o["site_name"], o["site_id"])).ToArray()) + " 판매처 정보 변경";
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// 모든 판매처 행의 한 컬럼을 같은 값으로
        /// </summary>
        public void SetAll(string column, object value)
        {
            try
            {
                // Every row becomes Modified, so SaveData compares this column on every site. An
                // unloaded grid or a missing column is silently ignored.
                grid._DataSet.Tables[0].AsEnumerable().ToList().ForEach(o => { o[column] = value; });
            }
            catch (Exception) { }
        }

        public bool HasProdState(params ProdState[] what)
        {
            try
            {
                // Each slave_state is parsed by ProdState name. If the grid is not loaded, or a
                // state that comes before any match fails to parse, the result is false.
                return grid._DataSet.Tables[0].AsEnumerable().Any(o => what.Contains((ProdState)Enum.Parse(typeof(ProdState), Convert.ToString(o["slave_state"]))));
            }
            catch { }
            return false;
        }

        private System.ComponentModel.IContainer components = null;
        private BeatGrid grid;

        private void InitializeComponent()
        {
            this.grid = new BeatGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.Dock = DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.Name = "grid";
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(980, 290);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdSlave";
            this.Size = new System.Drawing.Size(980, 290);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
