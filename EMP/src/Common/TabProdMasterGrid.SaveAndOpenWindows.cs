/*
 * Saves edits made in the product grid to the database and opens product-related windows for the
 * grid's current row. SaveDo asks for confirmation and holds the shared AppData.EditingProd flag
 * while it works. It writes changed top-level product rows, then changed per-mall rows (per SKU
 * where a row has one), then changes states and writes logs. It runs itself again if edits are
 * still pending; otherwise it refreshes the grid. The window openers each read CurrentRow from
 * grid.GetCurrentLastChildRow() and choose a window or a mall page from that row's site and
 * registration columns.
 */
using DALROZA;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonData;
using CommonLib;
using EMP;
using LORROLIN;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EMP.Ext;
using System.Xml.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;
namespace EMP.Common
{
    public partial class TabProdMasterGrid : UserControl, IPrintable, ISelectable, IPrintable2, IPrintable4, IPrintableSingleTable
    {
        /// <summary>
        /// Escapes a value so it can sit inside the single-quoted MySQL string literals of the
        /// WHERE clauses built below; Convert.ToString turns null or DBNull into an empty string,
        /// and a code such as ab'c keeps its quote escaped instead of closing the literal.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Runs the whole save: it updates master product rows first, then mall detail rows, then
        /// states and logs. Any exception stops the remaining steps, and updates that were already
        /// sent are not undone here.
        /// </summary>
        void SaveDo()
        {
            try
            {
                // 변경 내용 저장
                if (MessageBox.Show(String.Format(String.Format("변경 내용을 저장하시겠습니까?")), "변경사항 발견", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Returning here still passes through the finally block below, which sets
                    // AppData.EditingProd back to false.
                    if (AppData.CheckEditingProd() == false)
                        return;

                    // Set before any database work; the finally block clears it on every exit,
                    // including exceptions and the early returns.
                    AppData.EditingProd = true;

                    // Only the catch block turns the save button back on.
                    BTSaveBtEnabled(false);

                    // Commits the open cell editor and then the bound row's pending edit into the
                    // DataTable, so the change detection below sees the last value typed.
                    grid.FinishEditing();

                    if (grid.DataSource != null)
                        this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    
                    ChangeMasterDataRowAndCol.Clear();
                    // The count is zero right after Clear, so this always hides the batch button.
                    BTSlaveBatch.Visible = ChangeMasterDataRowAndCol.Count > 0;
                    grid.isEdited = false;

                    //masterGridData를 기반으로 상품 업데이트
                    var code = "";
                    // Only level-0 node rows whose code is listed in ChangeMasterData are master
                    // products. ToList evaluates the filter before the Remove calls inside the
                    // loop change the set. The codes left in the set afterwards feed the
                    // ConfirmEdited check at the end.
                    grid.Rows.Cast<Row>().Where(o => o.IsNode && o.Node.Level == 0).Where(o => ChangeMasterData.Contains(o["code"])).ToList().ForEach(row =>
                    {
                        ChangeMasterData.Remove(row["code"]);

                        // Maps database column names to grid values; several grid columns land in
                        // differently named columns, e.g. site_sprice goes to sprice, deliv2 to
                        // deliv, note2 to note, site_stock to stock.
                        Dictionary<string, string> qr = new Dictionary<string, string>();
                        code = Convert.ToString(row["code"]);
                        qr.Add("name", Convert.ToString(row[RealNameIndex]));
                        qr.Add("wid", Convert.ToString(row["wid"]));
                        qr.Add("name2", Convert.ToString(row["name2"]));
                        qr.Add("bonus", Convert.ToString(row["bonus"]));
                        qr.Add("model", Convert.ToString(row["model"]));
                        qr.Add("brand", Convert.ToString(row["brand"]));
                        qr.Add("maker", Convert.ToString(row["maker"]));
                        qr.Add("madein", Convert.ToString(row["madein"]));
                        qr.Add("nprice", Convert.ToString(row["nprice"]));
                        qr.Add("sprice", Convert.ToString(row["site_sprice"]));
                        qr.Add("wprice1", Convert.ToString(row["wprice1"]));
                        qr.Add("deliv", Convert.ToString(row["deliv2"]));
                        qr.Add("deliv_fee", Convert.ToString(row["deliv_fee2"]));
                        qr.Add("stock", Convert.ToString(row["site_stock"]));
                        qr.Add("note", Convert.ToString(row["note2"]));
                        qr.Add("weight", Convert.ToString(row["weight"]));
                        // When the setting is off, etc is not in qr, so it is neither compared nor
                        // written.
                        if (AppData.User.prodEtcAddCustom)//기타사용시만 업데이트
                            qr.Add("etc", Convert.ToString(row["etc"]));

                        if (AppData.User.OrderStock)
                        {
                            qr.Add("stock_real", Convert.ToString(row["stock_real"]));
                            qr.Add("stock_safe", Convert.ToString(row["stock_safe"]));
                        }
                        qr.Add("edate", "__FUNC__NOW()");

                        // Compares the stored master row with qr and returns one text entry per
                        // changed field, each starting with a bracketed label. An empty array
                        // means nothing changed, so this row gets no update, log or mall
                        // propagation.
                        string[] check = AppData.GetChangedDataRowByDictionary(ProdProcess.GetProdDataMaster(m_prod, code), qr, o => o.GetProdMultiName());
                        if (check.Length > 0)
                        {
                            // Checked only after a change is found, so a product with an empty
                            // name and no other changes passes silently.
                            if (qr["name"] == "")
                            {
                                MessageBox.Show("상품명이 없는 상품 " + code + "이 발견되었습니다. 수정을 중지합니다.");
                                return;
                            }

                            m_prod.Update(AppData.TB_Shop, qr, String.Format("code='{0}'", EscapeSqlValue(code)), false, 1, 500);

                            // The log text lists every change entry, one per line.
                            ProdProcess.AddProdLog(m_prod, code, String.Format("리스트 일괄 수정으로 {0}", string.Join("\r\n", check)), false);

                            // For the 거래처 user level, the master change is also copied into each
                            // mall detail row under this product.
                            if (AppData.User.AMPUserLevel == "거래처")
                            {
                                //디폴트 수정
                                ProdProcess.UpdateDefaultShopDetailMallAll(m_prod, ProdState.판매대기, new[] { code }, false);

                                // Mall rows follow their product's node row up to the next node
                                // row. For example, with a node at 5, children at 6–8 and the next
                                // node at 9, i takes the values 6, 7 and 8.
                                for (int i = row.Index + 1; i < grid.Rows.Count; i++)
                                {
                                    if (grid.Rows[i].IsNode)
                                        break;
                                    // Only fields whose label appears in check are copied, taken
                                    // from qr (the new master values). For example, a price-only
                                    // change writes site_sprice and nothing else.
                                    Dictionary<string, string> ddr = new Dictionary<string, string>();
                                    foreach (string o in check)
                                    {
                                        if (o.StartsWith("[상품명]"))
                                            ddr["name3"] = qr["name"];
                                        if (o.StartsWith("[판매수량]"))
                                            ddr["site_stock"] = qr["stock"];
                                        if (o.StartsWith("[판매가]"))
                                            ddr["site_sprice"] = qr["sprice"];
                                        if (o.StartsWith("[배송비]"))
                                            ddr["deliv_fee2"] = qr["deliv_fee"];
                                        if (o.StartsWith("[배송방법]"))
                                            ddr["deliv2"] = qr["deliv"];
                                    }
                                    m_prod.Update(AppData.TB_ShopDetailMall, ddr, String.Format("code='{0}' and site_code='{1}' and site_id='{2}'", EscapeSqlValue(grid.Rows[i]["code"]), EscapeSqlValue(grid.Rows[i]["site_code"]), EscapeSqlValue(grid.Rows[i]["site_id"])), false, 1, 500);
                                    // Moves the mall row to the Edit state, passing
                                    // ProdState.Normal as the only listed state.
                                    ProdProcess.ChangeState(m_prod, Convert.ToString(grid.Rows[i]["site_code"]), Convert.ToString(grid.Rows[i]["site_id"]), Convert.ToString(grid.Rows[i]["code"]), ProdState.Edit, "리스트 일괄 수정", new[] { ProdState.Normal });
                                }
                            }
                        }
                    });

                    //공급처 전용 상품은 해당 컬럼만
                    string[] CommonCols; if (AppData.User.AMPUserLevel == "공급처")
                        CommonCols = new[] { "name3", "site_sprice", "site_buy" };
                    else
                        CommonCols = new[] {
                        "name3", "site_stock", "site_sprice", "deliv_fee2", "deliv2", "note2", "single_name3", "single_site_sprice", "single_site_stock" };

                    // Maps each changed grid row to a dictionary of changed column names and their
                    // new values, limited to CommonCols.
                    var table = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], o => o.GetProdName(), CommonCols);

                    List<string> chage_code = new List<string>();

                    // single_change makes the SKU prompt appear at most once per save, and
                    // chage_sku_code keeps the answer for every SKU row. Because !single_change is
                    // tested before the count query, the query stops running after the first
                    // match.
                    bool single_change = false;
                    bool chage_sku_code = false;

                    foreach (DataRow dr in table.Keys)
                    {
                        if (dr.Table.Columns.Contains("sku_code") && dr["sku_code"].ToString() != "" && !single_change && (m_prod.SelectCountQuery(string.Format("select count(*) from {0} where sku_code='{1}' limit 1", AppData.TB_ShopOpt, EscapeSqlValue(dr["sku_code"]))) > 0) )
                        {

                            // 변경 내용 저장
                            if (MessageBox.Show(String.Format(String.Format("SKU코드와 매칭된 정보가 존재합니다. \r\n모두 수정하시겠습니까?\r\n\r\n[예] : 수정된 상품을 SKU 기준으로 모두수정 (상품명 제외)\r\n[아니오] : 이 상품만 수정")), "변경사항 발견", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                chage_sku_code = true;
                            }

                            single_change = true;
                        }

                        // Codes are collected for every changed row, so a code repeats once per
                        // changed mall row.
                        chage_code.Add(dr["code"].ToString());
                    }

                    // Called once with all changed codes, before any per-row update below.
                    ProdProcess.UpdateDefaultShopDetailMallAll(m_prod, ProdState.판매대기, chage_code.ToArray(), false);


                    Dictionary<string, string> qr_sku = new Dictionary<string, string>();
                    Dictionary<string, string> batch_chage_code = new Dictionary<string, string>();

                    // after_in lists the states that move to 재고품절대기 when stock drops to 0 or
                    // below; after_in2 lists the states that move to 수정대기 otherwise. For example,
                    // a row in 수정대기 with new stock 0 becomes 재고품절대기, while with stock 5 its state
                    // is left unchanged.
                    string[] after_in = new string[] { "판매중", "수정대기", "취소대기", "종료대기", "승인대기" };
                    string[] after_in2 = new string[] { "판매중", "취소대기", "종료대기" };

                    foreach (var item in table)
                    {
                        DataRow s = item.Key;
                        Dictionary<string, string> up = item.Value;

                        // Rows with a sku_code are stored in TB_ShopDetailMallSingle; all other
                        // rows go to TB_ShopDetailMall.
                        if (s.Table.Columns.Contains("sku_code") && s["sku_code"].ToString() != "")
                        {
                            // The else branch also runs when stock was not edited at all, e.g.
                            // only the name changed. A stock value that is not numeric makes
                            // Convert.ToInt32 throw, which ends the save in the outer catch.
                            if (up.ContainsKey("single_site_stock") && Convert.ToInt32(up["single_site_stock"]) <= 0)
                            {
                                if (after_in.Contains(s["slave_state"]))
                                {
                                    up.Add("single_slave_state", "재고품절대기");
                                    up.Add("single_slave_state_old", Convert.ToString(s["slave_state"]));
                                }
                            }
                            else
                            {
                                if (after_in2.Contains(s["slave_state"]))
                                {
                                    up.Add("single_slave_state", "수정대기");
                                    up.Add("single_slave_state_old", Convert.ToString(s["slave_state"]));
                                }
                            }

                            // up now holds the changed fields plus any added state keys, and is
                            // written to this one row only.
                            m_prod.Update(AppData.TB_ShopDetailMallSingle, up, String.Format("code='{0}' and site_code='{1}' and site_id='{2}' and sku_code='{3}'"
                                , EscapeSqlValue(s["code"])
                                , EscapeSqlValue(s["site_code"])
                                , EscapeSqlValue(s["site_id"])
                                , EscapeSqlValue(s["sku_code"])), false, 1, 500);

                            // With SKU-wide saving chosen, name and price are removed first so
                            // they stay per row. If nothing else changed, no SKU-wide update or
                            // log happens.
                            if (chage_sku_code)
                            {
                                qr_sku = new Dictionary<string, string>();
                                up.Remove("single_name3");
                                up.Remove("single_site_sprice");

                                if (up.Count() > 0)
                                {

                                    // The state change is spread across the SKU only to rows whose
                                    // current state is in the same allowed set. The state keys are
                                    // then removed, so the SKU-wide update below cannot overwrite
                                    // other rows' states.
                                    if (up.ContainsKey("single_slave_state"))
                                    {
                                        // Keeps the new state and the other changed fields, but
                                        // not the old-state value.
                                        var up_state = up.Where(o => o.Key != "single_slave_state_old").ToDictionary(o => o.Key, o => o.Value);
                                        if (Convert.ToString(up["single_slave_state"]) == "수정대기")
                                            m_prod.Update(AppData.TB_ShopDetailMallSingle, up_state, String.Format("sku_code='{0}' and single_slave_state in ('{1}','{2}','{3}')"
                                                , EscapeSqlValue(s["sku_code"])
                                                , "판매중"
                                                , "취소대기"
                                                , "종료대기"), false, 1, 500);
                                        else if (Convert.ToString(up["single_slave_state"]) == "재고품절대기")
                                            m_prod.Update(AppData.TB_ShopDetailMallSingle, up_state, String.Format("sku_code='{0}' and single_slave_state in ('{1}','{2}','{3}','{4}', '{5}')"
                                                , EscapeSqlValue(s["sku_code"])
                                                , "판매중"
                                                , "수정대기"
                                                , "취소대기"
                                                , "종료대기", "승인대기"), false, 1, 500);
                                        up.Remove("single_slave_state");
                                        up.Remove("single_slave_state_old");
                                    }

                                    // Rows recorded here, keyed by number, later skip their
                                    // per-row log, because the SKU-wide log below covers them.
                                    if (!batch_chage_code.ContainsKey(s["sku_code"].ToString()))
                                        batch_chage_code.Add(s["number"].ToString(), s["code"].ToString());
                                    

                                    // Writes the remaining fields, e.g. stock or delivery, to
                                    // every row that shares this sku_code.
                                    m_prod.Update(AppData.TB_ShopDetailMallSingle, up, String.Format("sku_code='{0}'"
                                        , EscapeSqlValue(s["sku_code"])), false, 1, 500);

                                    // Only single_site_stock carries over to the option table, as
                                    // stock; a value of 0 or less also sets soldout, so 0 gives
                                    // stock "0" and soldout "1". qr_sku is recreated for each row,
                                    // so Add does not meet duplicate keys.
                                    foreach (var changedField in up)
                                    {
                                        if (changedField.Key == "single_site_stock")
                                        {
                                            qr_sku.Add("stock", changedField.Value);

                                            if (Convert.ToInt32(changedField.Value) <= 0)
                                                qr_sku.Add("soldout", "1");
                                        }
                                    }

                                    m_prod.Update(AppData.TB_ShopOpt, qr_sku, String.Format("sku_code='{0}'"
                                       , EscapeSqlValue(s["sku_code"])), false, 1, 500);

                                    ProdProcess.AddProdLog(m_prod, s["code"].ToString(), String.Format("리스트 일괄 수정으로 상품수정 ( SKU와 매칭된 정보 일괄수정 - {0} ) ", s["sku_code"].ToString()), false);
                                }
                            }
                        }
                        else
                        {
                            m_prod.Update(AppData.TB_ShopDetailMall, up, String.Format("code='{0}' and site_code='{1}' and site_id='{2}'"
                                , EscapeSqlValue(s["code"])
                                , EscapeSqlValue(s["site_code"])
                                , EscapeSqlValue(s["site_id"])), false, 1, 500);
                        }

                        // A change to the note alone does not move the row to the Edit state.
                        if (up.Count() == 1 && up.ContainsKey("note2"))
                            continue;

                        // The state moves to Edit only when the TB_ShopDetailMall row for this
                        // code, site and id is in the Normal state. SKU rows are checked against
                        // the same table.
                        if (m_prod.SelectCountQuery(String.Format("select number from {0} where code='{1}' and site_code='{2}' and site_id='{3}' and slave_state='{4}' limit 1", AppData.TB_ShopDetailMall, EscapeSqlValue(s["code"]), EscapeSqlValue(s["site_code"]), EscapeSqlValue(s["site_id"]), ProdState.Normal)) > 0)
                            ProdProcess.ChangeState(m_prod, Convert.ToString(s["site_code"]), Convert.ToString(s["site_id"]), Convert.ToString(s["code"]), ProdState.Edit, "리스트 일괄 수정"
                                , new ProdState[] { ProdState.Normal });
                    }

                    // Updates the edate of each distinct product code touched, once.
                    ProdProcess.UpdateMasterEdate(m_prod, table.Select(o => Convert.ToString(o.Key["code"])).Distinct().ToArray());

                    // Builds a text description of the changes for each row, taken again from the
                    // grid table, for the per-row logs.
                    Dictionary<DataRow, string> last_log = AppData.GetChangedDataTable(grid._DataSet.Tables[0], o => o.GetProdName(), CommonCols);
                    foreach (KeyValuePair<DataRow, string> kvp in last_log)
                    {
                        // Each log is written in its own try, so one failing row does not stop the
                        // rest; the exception is dropped.
                        try
                        {
                            string code_s = Convert.ToString(kvp.Key["code"]);
                            string site_name_s = AppData.GetSiteName(Convert.ToString(kvp.Key["site_code"]));
                            string site_id_s = Convert.ToString(kvp.Key["site_id"]);

                            string batch_code;
                            if (batch_chage_code.TryGetValue(Convert.ToString(kvp.Key["number"]), out batch_code) && batch_code != "")
                                continue;

                            ProdProcess.AddProdLog(m_prod, code_s, String.Format("리스트 일괄 수정으로 {0}-{1} {2}", site_name_s, site_id_s, kvp.Value), false);
                        }
                        catch (Exception)
                        {
                        }
                    }


                    // If codes remain in ChangeMasterData, or the grid is still edited or editing,
                    // and the user agrees, the save runs again. Otherwise the grid is reloaded and
                    // a success message is shown.
                    if (BeatGridUtils.ConfirmEdited(ChangeMasterData.Count > 0 || grid.isEdited || grid.isEditing) == DialogResult.Yes)
                        SaveDo();
                    else
                    {
                        RefreshGrid();
                        this.Invoke(c =>
                        {
                            MessageBox.Show("성공적으로 수정 되었습니다.\n변경 사항은 각 상품의 로그를 확인하십시오.", "수정완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        });
                    }
                }
            }
            catch (Exception exx)
            {
                // Any failure above ends up here. Updates that were already sent stay in place;
                // the user is told and the save button is turned back on.
                this.Invoke(c =>
                {
                    MessageBox.Show("저장 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "저장오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    BTSaveBtEnabled(true);
                });
            }
            finally
            {
                AppData.EditingProd = false;
            }
        }
     

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
        }
        /// <summary>
        /// A mall row with site_code and slave_reg_code opens the mall's product page. Two site
        /// codes also need slave_reg_code_sub. Node rows and rows never registered open
        /// TabProdPreview with the master data instead. Returns false only when there is no current
        /// row.
        /// </summary>
        public bool OpenProdPreviewWindow(string any)
        {
            CurrentRow = grid.GetCurrentLastChildRow();
            if (CurrentRow != null)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["site_code"])) && !string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code"])) && !CurrentRow.IsNode)
                {
                    if (Convert.ToString(CurrentRow["site_code"]).Equals("B378") || Convert.ToString(CurrentRow["site_code"]).Equals("B009"))
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code_sub"])))
                        {
                            MessageBox.Show("승인완료 후 미리보기가 가능합니다.");
                            return true;
                        }
                    }
                    AppData.OpenProdPage(Convert.ToString(CurrentRow["site_code"]), Convert.ToString(CurrentRow["slave_reg_code"]), Convert.ToString(CurrentRow["site_id"]), Convert.ToString(CurrentRow["slave_reg_code_sub"]));
                }
                else
                {
                    new TabProdPreview(ProdProcess.GetProdViewPrams(m_prod, Convert.ToString(CurrentRow["code"]))) { StartPosition = FormStartPosition.CenterScreen }.Show();
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Passes the codes of all grid rows plus a callback. The callback refreshes the grid
        /// unless unsaved edits exist. Exceptions are dropped, and the method returns true either
        /// way.
        /// </summary>
        public bool OpenProdDetailWindow(string code)
        {
            try
            {
                AppData.OpenProdDetailWinAsync(code, BeatGridUtils.GetGridPksToArray(grid, "code", false).ToList(), false, () =>
                {
                    if (ChangeMasterData.Count > 0 || grid.isEdited)//변경내역이 있는 경우 리프레쉬 하지 않습니다.
                    {
                        return;
                    }
                    RefreshGrid();
                });
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// After the pay-type check, the work runs on a new STA thread, so true is returned as soon
        /// as the thread starts, whatever happens later. Message boxes are shown from that thread,
        /// and any exception there ends the work without notice.
        /// </summary>
        public bool OpenProdQuickDetailWindow(string any)
        {
            if (!Program.mf.CheckUserPayType(false))
                return false;

            Thread t = new Thread(delegate ()
            {
                try
                {
                    string label = "";

                    CurrentRow = grid.GetCurrentLastChildRow();

                    // An empty label here later means the product was never registered on the
                    // site.
                    label = Convert.ToString(CurrentRow["slave_reg_code"]);

                    // This check runs before the null check below. A null CurrentRow throws here,
                    // and the catch ends the work silently.
                    if (string.IsNullOrEmpty(Convert.ToString(AppData.MallTable.Rows.Find(Convert.ToString(CurrentRow["site_code"]))["amp_prod_edit"]).Trim()))
                    {
                        MessageBox.Show(string.Format("[{0}] 사이트는 퀵수정 기능을 지원하지 않습니다.", Convert.ToString(AppData.MallTable.Rows.Find(Convert.ToString(CurrentRow["site_code"]))["name"]).Trim()), "퀵 수정 접속", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (CurrentRow != null)
                    {
                        if (AppData.CheckUserPower("AE03") == false)
                            return;

                        // These two site codes allow automatic access only when the configured SCM
                        // browser is Chrome.
                        if (Convert.ToString(CurrentRow["site_code"]).Equals("A001") || Convert.ToString(CurrentRow["site_code"]).Equals("A006"))
                        {
                            if (AppData.ConfigRow.ScmBrower.Equals("Chrome").Equals(false))
                            {
                                MessageBox.Show(string.Format("[{0}] 사이트 자동 접속은 크롬브라우저에서만 가능합니다.\n\n크롬브라우저로 접속을 원하시면 환경설정 > 일반에 SCM 접속 브라우저를 Chrome 으로 설정하여 주시기 바랍니다.", Convert.ToString(CurrentRow["site_name"])));
                                return;
                            }
                        }

                        string msg = string.Format("[퀵수정]기능은 연동 사이트의 상품 관리페이지에 바로 접속할 수 있는 기능으로, 해당 페이지에서 직접 수정한 내용은 {0}에 반영되지 않습니다." + "\r\n\r\n" + "마켓에서 반영하신 내용과 {0}의 내용이 상이하여 발생되는 문제에 대해서 당사는 책임을 지지 않사오니 주의해 주시기 바랍니다.", Program.a.ss);
                        MessageBox.Show(msg, "퀵 수정 접속", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // For the two Chrome-only sites, a present sub code replaces label with
                        // "subCode_" plus that sub code.
                        if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["site_code"])) && !string.IsNullOrEmpty(label))
                        {
                            try
                            {
                                if (Convert.ToString(CurrentRow["site_code"]) == "A001" || Convert.ToString(CurrentRow["site_code"]) == "A006")
                                {
                                    if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code_sub"])))
                                        label = "subCode_" + Convert.ToString(CurrentRow["slave_reg_code_sub"]);
                                }
                            }
                            catch
                            {

                            }

                            AppData.StartSCM(AppData.GetMall(Convert.ToString(CurrentRow["site_code"]), Convert.ToString(CurrentRow["site_id"])), MovePageType.Work, new string[] { label, Convert.ToString(CurrentRow["site_id"]), Convert.ToString(CurrentRow["slave_reg_code_sub"]) });
                        }
                        else
                        {
                            MessageBox.Show("사이트에서 판매중인 상품만 퀵 수정이 가능합니다.\n이 상품은 아직 사이트에 등록된 적이 없습니다.", "사이트 등록 확인");
                        }


                    }
                }
                catch
                {
                }
            });
            // Windows Forms dialogs shown from this thread expect a single-threaded apartment, and
            // the state must be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return true;
        }
        /// <summary>
        /// Needs both a registration code and a slave_set_data key. That key is looked up as a
        /// number in TB_ShopSlave, and an empty set_data there stops with a message. Without AP07
        /// power, a notice is shown first but the set form still opens. Exceptions return false.
        /// </summary>
        public bool OpenProdSetPreviewWindow(string any)
        {
            try
            {
                CurrentRow = grid.GetCurrentLastChildRow();

                if (CurrentRow != null)
                {

                    if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code"])) && !string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_set_data"])))
                    {
                        string site_code = Convert.ToString(CurrentRow["site_code"]);
                        string site_id = Convert.ToString(CurrentRow["site_id"]);
                        string set_data_fk = Convert.ToString(CurrentRow["slave_set_data"]);
                        CommonData.DMall dM = AppData.GetMall(site_code, site_id);

                        if (set_data_fk != "")
                        {
                            if (string.IsNullOrEmpty(m_prod.SelectFieldQuery(String.Format("Select set_data from {0} where number='{1}'", AppData.TB_ShopSlave, EscapeSqlValue(set_data_fk)))))
                            {
                                MessageBox.Show(string.Format("본 상품에는 세트 정보가 없습니다.\r\n\r\n▶ 마켓에서 \"상품가져오기\" 또는 \"수동매칭\" 기능을 통해 수집한 상품일 경우 세트정보가 없습니다.\r\n▶ 상품 수정 작업을 진행하실 때, 세트정보가 없는 경우는 상품 작업을 걸때 나타나는 옵션 창에서 \"새로운 세트정보 적용\" 을 선택하십시오."), "세트검색오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return true;
                            }
                            
                            if (AppData.CheckUserPower("AP07", false) == false)
                            {
                                MessageBox.Show("해당 정보는 기존 적용된 세트 정보 확인을 위해 제공합니다.\r\n실제 세트 정보 수정은 상품관리 화면 우측 상단의 [세트관리]에서\r\n진행해 주시기 바랍니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            new TabProdSetForm(dM, set_data_fk) { StartPosition = FormStartPosition.CenterScreen }.Show();
                            return true;
                        }
                    }
                    // Reached when the row lacks either the registration code or the set key.
                    MessageBox.Show("사이트에 최소 1회 이상 등록 된 상품만 세트정보가 존재합니다.\n이 상품은 아직 사이트에 등록된 적이 없습니다.", "사이트 등록 확인");
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Stops when isCheckEditRefesh returns false. Otherwise it shows the match dialog modally
        /// and reloads the grid after it closes. True is returned even with no current row or after
        /// an exception.
        /// </summary>
        public bool OpenProdMatchWindow(string any)
        {
            try
            {
                if (isCheckEditRefesh() == false)
                    return false;

                CurrentRow = grid.GetCurrentLastChildRow();

                if (CurrentRow != null)
                {
                    // The using block disposes the dialog after ShowDialog returns, and the grid
                    // is refreshed before that.
                    using (TabProdMatch frm = new TabProdMatch(Convert.ToString(CurrentRow["code"])))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.MinimizeBox = false;
                        frm.MaximizeBox = false;
                        frm.SizeGripStyle = SizeGripStyle.Hide;
                        frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        frm.ShowDialog(this);
                        RefreshGrid();
                    }
                }
            }
            catch (Exception e)
            {
            }

            return true;
        }
        
        /// <summary>
        /// The button's Tag holds the toggle: 0, or an unset Tag which Convert.ToInt16 reads as 0,
        /// means "select all" comes next. When select-all leaves no row selected, Tag and the
        /// button text stay unchanged. Exceptions, such as a sender that is not a ToolStripItem,
        /// are dropped.
        /// </summary>
        public void SelectAllBT_Click(object sender, EventArgs e)
        {
            try
            {
                var b = sender as ToolStripItem;
                if (Convert.ToInt16(b.Tag) == 0)
                {
                    grid.SelectAll();

                    if (grid.GetSelectedRowCount() < 1)
                    {
                        MessageBox.Show("선택된 상품이 없습니다.");
                        return;
                    }
                    b.Tag = 1;
                    b.Text = "선택해제";

                    Program.mf.SetSelectDataCntText(" 총 " + grid.GetSelectedRowCount() + " 개 선택됨");
                }
                else
                {
                    b.Tag = 0;
                    grid.UnSelectAll();
                    b.Text = "전체선택";
                    Program.mf.SetSelectDataCntText("");
                }
            }
            catch (Exception ex)
            {
            }
        }
      


    }
}
