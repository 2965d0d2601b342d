/*
 * Handles the product scrape form's grid interactions and helpers. A double-click on g2 opens a
 * product preview for g2's current last child row. Keyboard handling links grids g1 and g2: Enter
 * runs the sync button's handler, and Ctrl+Up/Down moves the other grid's selection. A category
 * path string is resolved to a shop category number level by level through queries on `m`. The
 * rest toggles select-all on g1, refreshes the search-date label after the config dialog, and
 * disposes `m` with the form.
 */
using CommonData;
using CommonLib;
using System;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabProdScrapWindowFullAuto : System.Windows.Forms.Form
    {
        #region 원스톱EMP상품명미리보기

        /// <summary>
        /// 원스톱EMP상품명미리보기
        /// </summary>
        public bool OpenProdPreviewWindowMaster(string any)
        {
            try
            {
                // Sets the shared CurrentRow field, then builds the preview parameters from that
                // row's "code" column. Any exception leads to the false return.
                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(g2);
                if (CurrentRow != null)
                {
                    EMP.TabProdPreview previewForm = new EMP.TabProdPreview(ProdProcess.GetProdViewPrams(m,
                        System.Convert.ToString(CurrentRow["code"])));
                    previewForm.Show();
                    return (true);
                }
            }
            catch (System.Exception ex)
            {
            }
            return (false);
        }


        #endregion

        private void g2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a MouseRow above 0 opens the preview; values of 0 or below are ignored.
                if (g2.MouseRow > 0)
                {
                    OpenProdPreviewWindowMaster("");
                }
            }
            catch { }
        }
        private void g1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Both g1 and g2 use this handler, and the sender's Name decides which grid is the
                // other one.
                var grid = (BeatGrid)sender;
                if (e.KeyCode == Keys.Return)
                {
                    if (grid.Name == "g1")
                    {
                        // Enter syncs only when the other grid's Row is above 0. e.Handled is set
                        // only after a sync, so the early return keeps the grid's normal Enter
                        // behaviour.
                        if (g2.Row <= 0)
                        {
                            return;
                        }
                        syncBt_Click(null, null);
                        e.Handled = true;
                    }
                    else if (grid.Name == "g2")
                    {
                        if (g1.Row <= 0)
                        {
                            return;
                        }
                        syncBt_Click(null, null);
                        e.Handled = true;
                    }
                }
                if (e.Control)
                {
                    var grid2 = (grid.Name == "g1" ? g2 : g1);
                    if (e.KeyCode == Keys.Up)
                    {
                        e.Handled = true;
                        // Clamps at row 1. For example, Row 5 becomes 4, and Row 1 stays 1.
                        grid2.Select(grid2.Row > 1 ? grid2.Row - 1 : 1, grid2.Col, true);
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        e.Handled = true;
                        // With Rows.Count 10, Row 7 becomes 8, while Row 8 or 9 goes to the last
                        // row, 9.
                        grid2.Select(grid2.Row < grid2.Rows.Count - 2 ? grid2.Row + 1 : grid2.Rows.Count - 1, grid2.Col, true);
                    }
                }
            }
            catch { }
        }

        //분류 코드 불러오기
        private string setTid(string tid)
        {
            // Segments are separated by the HTML-encoded "&gt;", not by a plain ">".
            string[] tids = tid.Split(new string[] { "&gt;" }, StringSplitOptions.None);
            // The root category row (rid 1, cname "가격비교O") gives the parent number for the first
            // segment.
            string query = string.Format("select number from {0} where rid={1} and cname='{2}'", AppData.TB_ShopCate, 1, "가격비교O");
            System.Data.DataSet ds = m.GetDataSet(query, "shop_cate");
            try
            {
                tid = ds.Tables[0].Rows[0]["number"].ToString();
            }
            catch
            {
                // Returns an empty string if the root query has no row.
                return "";
            }
            // Segment i is looked up at rid i+2 under the previous number. For example,
            // "가전(대)&gt;TV(중)" queries "가전" at rid 2 under the root, then "TV" at rid 3 under that
            // result.
            for (int i = 0; i < tids.Length; i++)
            {
                if (i == 0)
                {
                    tids[i] = tids[i].Replace("(대)", "").Trim();
                }
                else if (i == 1)
                {
                    tids[i] = tids[i].Replace("(중)", "").Trim();
                }
                else if (i == 2)
                {
                    tids[i] = tids[i].Replace("(소)", "").Trim();
                }
                try
                {
                    query = string.Format("select number from {0} where rid={1} and cname='{2}' and parent={3}"
                        , AppData.TB_ShopCate, i + 2, MySql.Data.MySqlClient.MySqlHelper.EscapeString(tids[i]), tid);
                    tid = m.SelectFieldQuery(query);
                    // A miss leaves tid empty, so the method returns "".
                    if (tid == "") break;
                }
                catch
                {
                    return "";
                }
            }
            return tid;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            var bt = sender as ToolStripButton;
            try
            {
                // A null Tag converts to 0, so the first click selects all.
                if (Convert.ToInt16(bt.Tag) == 0)
                {
                    bt.Tag = 1;
                    g1.SelectAll();
                    bt.Text = "선택해제";
                }
                else
                {
                    bt.Tag = 0;
                    g1.UnSelectAll();
                    bt.Text = "전체선택";
                }
            }
            catch { }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            AppData.OpenConfigDialog("상품관리", "", "");
            // A stored ProdSearchDate of "0" means the direct-entry value is shown instead,
            // followed by "년".
            ProdSearchDate.Text = string.Format("{0}년", AppData.ConfigRow.ProdSearchDate == "0"
                ? AppData.ConfigRow.ProdSearchDirectDate.ToString()
                : AppData.ConfigRow.ProdSearchDate);
        }
        protected override void Dispose(bool disposing)
        {
  
            // `m` is disposed whatever the disposing flag is, before components.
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
