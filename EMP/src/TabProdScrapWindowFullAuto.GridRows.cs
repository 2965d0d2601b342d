/*
 * Handles the row actions of the matching form's three grids: g1 holds collected products waiting
 * to be matched, g2 lists master products, and g3 holds rows queued for applying. Buttons can
 * delete g1 rows together with their .scrap files, move selected rows between g1 and g3, or pair
 * the current g1 row with the current g2 row. Each of these paths updates the shared counters
 * (ingcnt, edcnt, ttoprodcnt) and the exclusionCode and syncedCode sets, then refreshes the
 * counts, the g2 list and the previews. The shared loading flag is raised during bulk removal so
 * the row-deleted handlers skip their own g2 refresh. Selection changes run on short-lived threads
 * guarded by ld1 to ld3, and both matching buttons only set autoMatchYN, lock controls and start
 * bg1.
 */
using CommonData;
using CommonLib;
using EMP.Ext;
using Newtonsoft.Json;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using Bugsnag;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Collections.Concurrent;
using C1.Win.C1FlexGrid;

namespace EMP
{
    public partial class TabProdScrapWindowFullAuto : Form
    {
        /// <summary>
        /// 지정된 grid 에서 선택된 Row 목록 반환
        /// </summary>
        /// <returns></returns>
        List<Row> selectedRows(BeatGrid grid)
        {
            // Starts as an empty list, so any exception while filtering returns zero rows instead
            // of an error.
            List<Row> selRows = new List<Row>();
            try
            {
                // Rows are matched by key, not by grid selection state: each row whose
                // "slave_reg_code" appears in the array from GetGridPksToArray is returned, so
                // every row sharing a selected code is included.
                selRows = grid.Rows.Cast<Row>().Where(o => BeatGridUtils.GetGridPksToArray(grid, "slave_reg_code", true).Contains(Convert.ToString(o["slave_reg_code"]))).ToList();
            }
            catch { }
            return selRows;
        }

        #region Event
        private void deleteBt_Click(object sender, EventArgs e)
        {
            try
            {
                List<Row> srs = selectedRows(g1);
                if (srs.Count > 0)
                {
                    // Rows are deleted only after the user confirms, and the prompt shows how many
                    // rows are selected.
                    if (AppData.DoConfirm(string.Format("삭제 후 복구할 수 없습니다.\r\n선택하신 {0} 건의 상품을 삭제하시겠습니까?", srs.Count)))
                    {
                        // While loading is true, ingTb_RowDeleted and g1_AfterDeleteRow skip
                        // RefreshG2 for each removed row; a single RefreshCount runs after the
                        // loop instead.
                        loading = true;
                        srs.ForEach(o =>
                        {
                            RemoveRow(o);
                        });
                        loading = false;
                    }
                }
                srs = null;

                // A count of 1 is treated as an emptied page. Example: with LBNow "3" and ViewPage
                // 50, start is (3-1)*50 = 100. On the last page only the page label steps back; on
                // any other page RefreshG1 reloads from offset 100.
                if (g1.Rows.Count == 1)
                {
                    int start = (Convert.ToInt32(LBNow.Text) - 1) * ViewPage;
                    if (LBNow.Text == LBTotal.Text)
                    {
                        LBNow.Text = Convert.ToString(Convert.ToInt32(LBTotal.Text) - 1);
                    }
                    else { RefreshG1(start, ViewPage); }
                }
                RefreshCount();
            }
            catch { }
        }

        /// <summary>
        /// Row 한줄 삭제
        /// </summary>
        /// <param name="o"></param>
        private void RemoveRow(Row o)
        {
            // Any failure silently skips the remaining steps for this row.
            try
            {
                // The scrap file named after the code under ScrapPath is removed before the grid
                // row. A row with no code only loses its grid row.
                string slave_reg_code = Convert.ToString(o["slave_reg_code"]);
                if (!string.IsNullOrEmpty(slave_reg_code))
                {
                    File.Delete(ScrapPath + @"\" + slave_reg_code + ".scrap");
                }
                g1.Rows.Remove(o);
                // Both counters are only decremented while positive, so they never go below zero
                // here.
                if (ingcnt > 0) { ingcnt--; }
                if (ttoprodcnt > 0) { ttoprodcnt--; }
            }
            catch { }
        }

        private void newBt_Click(object sender, EventArgs e)
        {

            // usercodechk picks the match type stored on rows moved into g3: "autoMatch_2" when
            // set, "__AUTO__" otherwise.
            if (usercodechk)
            {
                moveRow(g1, g3, "autoMatch_2");
            }
            else
            {
                moveRow(g1, g3, "__AUTO__");
            }
        }

        private void prodCodeBt_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm(string.Format("\r\n·EMP의 마스터상품코드 = 쇼핑몰의 판매자상품코드 일치하면 바로 매칭! \r\n\r\n·{0}에 이미 등록되어 있는 상품DB의 '마스터 상품코드'와 수집하신 매칭대기 상품의 '판매자 상품코드'가 동일한 상품을 검색하여, 자동으로 매칭할 수 있는 기능입니다.\r\n·본 기능으로 매칭 작업을 진행할 경우, 매칭 적용 화면을 거치지 않고 바로 상품이 자동으로 매칭되오니, 매칭 되지 않은 상품은 매칭대기 리스트에서 재확인 후 수동으로 매칭해 주시기 바랍니다.\r\n\r\n* 주의 - 각 오픈마켓에 설정된 [판매자 상품코드]가 상품DB의 '마스터상품코드'가 아닐 경우에는 잘못 매칭될 수 있습니다. \r\n  위 사항에 동의하시고, 자동매칭 기능을 실행하시겠습니까?", Program.a.ss)))
            {
                // The result area and buttons are reset the same way as in c1Button1_Click. The
                // only difference is that autoMatchYN is set to true before bg1 starts.
                this.ResultBT.Visible = false;

                this.c1Button1.Enabled = false;
                this.c1Button2.Enabled = false;

                this.progressBar1.Visible = true;
                this.progressBar1.Value = 0;
                this.ResultText.Visible = false;


                autoMatchYN = true;
                StartBt.Enabled = StartBt2.Enabled = ed_Name.Enabled = false;
                bg1.RunWorkerAsync();
            }
        }

        private void c1Button2_Click(object sender, EventArgs e)
        {
            // An empty match type is passed because rows going back to g1 take the g2/g3 branch of
            // moveRow. Afterwards the g1 selection is cleared and the select-all button label is
            // reset.
            moveRow(g3, g1, "");
            RefreshCount();

            g1.UnSelectAll();


            if (this.button1.Text == "선택해제")
                this.button1.Text = "전체선택";
        }

        /// <summary>
        /// 지정된 row 를 지정된 이동
        /// </summary>
        /// <param name="grid1">이동시킬 row 를 가진 grid</param>
        /// <param name="grid2">이동해서 와닿을 grid</param>
        /// <param name="match_type">이동되면 설정될 상품의 매칭 타입 : 패턴설정값</param>
        private void moveRow(BeatGrid grid1, BeatGrid grid2, string match_type)
        {
            // end stays true until the last g1 row is moved and the page is reloaded. After that,
            // no further rows are removed from grid1, since RefreshG1 has already rebuilt it.
            loading = true; bool end = true;

            try
            {
                List<Row> srs = selectedRows(grid1);
                if (srs.Count > 0)
                {
                    foreach (Row row in srs)
                    {
                        if (grid1.Name == "g1") //좌측에서 우측으로 스왑하면 g1
                        {
                            // For g1 to g3, AddG3 gets "0" and no source row because no master row
                            // is involved. A row it rejects is skipped entirely: it is not
                            // excluded, not counted and not removed.
                            if (!AddG3(g3, Convert.ToString(row["prodData"]), match_type, "0", null))
                            {
                                continue;
                            }
                            // The reverse branch below removes this code again when the row
                            // returns to g1.
                            exclusionCode.Add(Convert.ToString(row["slave_reg_code"]));

                            ingcnt--;
                            if (g1.Rows.Count == 2) //차감시카운트이므로 2가 되면 마지막
                            {
                                //선택 컬럼 제거 시점 -> 화면 다시 로드하고 선택삭제
                                int start = (Convert.ToInt32(LBNow.Text) - 1) * ViewPage;
                                // Reloading the page replaces per-row removal for this row and all
                                // later ones, because end blocks the Remove below.
                                RefreshG1(start, ViewPage);
                                end = false;
                            }
                        }
                        else if (grid1.Name == "g2" || grid1.Name == "g3")
                        {
                            // For g2 or g3 to g1, the product is re-added with "N" and the forward
                            // bookkeeping is undone: its codes leave exclusionCode and syncedCode,
                            // and edcnt and ingcnt shift back by one.
                            AddG1(g1, Convert.ToString(row["prodData"]), "N");
                            exclusionCode.Remove(Convert.ToString(row["slave_reg_code"]));
                            syncedCode.Remove(Convert.ToString(row["code"]));
                            edcnt--; ingcnt++;
                        }

                        // A row leaves the source grid only while ingcnt is positive and no page
                        // reload has happened.
                        if (ingcnt > 0 & end)
                        {
                            grid1.Rows.Remove(row);
                        }
                    }

                }
                srs = null;
                // Counts, the master list and previews are refreshed once after the loop. The
                // finally block clears loading and autoMatchYN even after an exception.
                RefreshCount();
                RefreshG2();
                SetPreviewReset();

            }
            catch (Exception)
            {

            }
            finally
            {
                loading = false;
                autoMatchYN = false;
            }
        }

        /// <summary>
        /// 수집데이터를 코드 데이터에 동기화
        /// </summary>
        private void syncBt_Click(object sender, EventArgs e)
        {
            // Only g1's current row is matched. The multi-select message below is only a warning.
            CurrentRow = g1.GetCurrentRow();
            if (CurrentRow != null)
            {
                try
                {
                    Row g2CurrentRow = g2.GetCurrentRow();
                    if (g2CurrentRow == null)
                    {
                        MessageBox.Show(string.Format("{0} 상품과 매칭할 마스터 상품을 선택해주시기 바랍니다.", CurrentRow["slave_reg_code"]));
                        return;
                    }
                    if (g1.Rows.Selected.Count > 1)
                    {
                        MessageBox.Show("여러건의 매칭대기 상품을 선택하셔도 최상단의 한건만 매칭이 됩니다.");
                    }

                    // The g2 row's code is passed as the match type, along with its no and the row
                    // itself. If AddG3 refuses, nothing else changes.
                    if (AddG3(g3, Convert.ToString(CurrentRow["prodData"]), Convert.ToString(g2CurrentRow["code"]), Convert.ToString(g2CurrentRow["no"]), g2CurrentRow))
                    {
                        ingcnt--;
                    }
                    else { return; }

                    // These are the same two sets that moveRow clears when the row is moved back
                    // to g1.
                    exclusionCode.Add(Convert.ToString(CurrentRow["slave_reg_code"]));
                    syncedCode.Add(Convert.ToString(g2CurrentRow["code"]));
                    g1.Rows.Remove(CurrentRow);

                    RefreshCount();
                    RefreshG2();
                    SetPreviewReset();
                }
                catch
                {

                }

            }
        }

        void SetPreviewReset()
        {
            // All work is marshalled through InvokeAsync because the selection threads call this
            // method. Each preview is cleared first, so a failing block leaves its preview blank.
            this.InvokeAsync(c =>
            {
                ing_preView.LoadIMG(""); g1_label.Text = "";
                master_preView.LoadIMG(""); g2_label.Text = "";
                ed_preView.LoadIMG(""); ed_Name.Value = "";
                try
                {
                    CurrentRow = g1.GetCurrentRow();
                    if (CurrentRow != null)
                    {
                        // The product is loaded from the file path in prodData. Stock and price
                        // use N0 formatting, e.g. 12345 becomes 12,345 in a comma-grouping
                        // culture.
                        CommonData.DProdData data = CommonData.DProdData.LoadFile(Convert.ToString(CurrentRow["prodData"]));
                        ing_preView.LoadIMG(data.img1_new);
                        g1_label.Text = string.Format("{0}{5}모델명: {1} / 브랜드: {2} / 재고: {3:N0} / 가격: {4:N0}"
                           , data.name, data.model, data.brand, data.stock, data.sprice, Environment.NewLine);

                        data.Dispose();
                        data = null;
                    }
                }
                catch { ing_preView.LoadIMG(""); g1_label.Text = ""; }

                try
                {
                    CurrentRow = g2.GetCurrentRow();
                    if (CurrentRow != null)
                    {
                        // The master fields come from the DataRowView behind the current g2 row.
                        // img1 is turned into a URL by ProdProcess.getImageUrl.
                        SelRow = (g2.GetCurrentRow().DataSource as System.Data.DataRowView).Row;
                        string url = ProdProcess.getImageUrl(Convert.ToString(SelRow["img1"]));
                        master_preView.LoadIMG(url);

                        string sprod = $@"{SelRow["name"]}<br>모델명: {SelRow["model"]} / 브랜드: {SelRow["brand"]} / 재고: {SelRow["stock"]:N0} / 가격: {SelRow["sprice"]:N0}";
                        // This compares the g1 label with the master text, so it must run after
                        // the g1 block. If that block failed, the comparison is against an empty
                        // string.
                        g2_label.Text = HtmlDiff.Execute(g1_label.Text, sprod);
                    }
                }
                catch { master_preView.LoadIMG(""); g2_label.Text = ""; }
                try
                {
                    // 마스터상품 Row의 이미지 와 명칭 변경 + 마스터 프리뷰
                    CurrentRow = g3.GetCurrentRow();
                    if (CurrentRow != null)
                    {
                        // The current g3 row's image and name fill the edit preview and ed_Name.
                        CommonData.DProdData data = CommonData.DProdData.LoadFile(Convert.ToString(CurrentRow["prodData"]));
                        ed_preView.LoadIMG(data.img1_new);
                        ed_Name.Value = data.name;
                        data.Dispose();
                        data = null;
                    }
                }
                catch { ed_preView.LoadIMG(""); ed_Name.Value = ""; }
            });
        }

        private void ingTb_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // RefreshG2 runs only outside bulk operations, which set loading themselves.
                if (!loading) { RefreshG2(); }
            }
            catch { }
        }

        private void g1_AfterDeleteRow(object sender, RowColEventArgs e)
        {
            try
            {
                // Like ingTb_RowDeleted, this refreshes g2 only when no bulk operation holds
                // loading.
                if (!loading) { RefreshG2(); }
            }
            catch { }
        }

        private void g1_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Each selection change starts a new thread. ld1 drops events that arrive while an
            // earlier one is still running, and selLoading or loading suppress the refresh.
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (ld1) return;
                    ld1 = true;
                    try
                    {
                        if (!g1.selLoading && !loading) //row 선택이 왔다갔다하지않도록 한방에 loading
                        {
                            RefreshG2();
                            SetPreviewReset();
                        }
                    }
                    catch (Exception)
                    {


                    }
                    finally
                    {
                        ld1 = false;
                    }

                }
                catch { }
            });
            // Every selection thread is given Program.DefState as its apartment state before
            // starting.
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        private void g3_AfterSelChange(object sender, RangeEventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Same guard pattern as g1, using ld2, but it only refreshes previews.
                    if (ld2) return;
                    ld2 = true;
                    try
                    {
                        if (!g3.selLoading)
                        {
                            SetPreviewReset();
                        }
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        ld2 = false;
                    }
                }
                catch { }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        private void g2_AfterSelChange(object sender, RangeEventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Same guard pattern using ld3, and it only refreshes previews.
                    if (ld3) return;
                    ld3 = true;
                    try
                    {

                        if (!g2.selLoading)
                        {
                            SetPreviewReset();
                        }
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        ld3 = false;
                    }
                }
                catch { }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty edTb stops here with a message before any controls change.
                if (edTb.Rows.Count == 0)
                {
                    MessageBox.Show("적용대기 상품이 없습니다.\n상품가져오기 후 신규추가나 매칭작업을 진행해주시기 바랍니다.");
                    return;
                }
                if (AppData.DoConfirm(string.Format("{0} 건의 적용대기 상품을 설정하신 데이터로 매칭하시겠습니까?", edTb.Rows.Count)))
                {
                    this.ResultBT.Visible = false;
                    this.c1Button1.Enabled = false;
                    this.c1Button2.Enabled = false;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Value = 0;
                    this.ResultText.Visible = false;
                    // autoMatchYN false separates this run from the code-based auto match started
                    // by prodCodeBt_Click.
                    autoMatchYN = false;
                    StartBt.Enabled = StartBt2.Enabled = ed_Name.Enabled = false;
                    bg1.RunWorkerAsync();
                }
            }
            catch
            {
                // Any exception while preparing the run shows a message and closes the form.
                MessageBox.Show("매칭하기 중 오류가 발생하였습니다. 매칭툴을 재실행해주시기 바랍니다.");
                Close();
            }
        }
        #endregion

    }
}
