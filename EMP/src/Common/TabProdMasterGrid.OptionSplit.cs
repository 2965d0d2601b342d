/*
 * Splits the options of selected master products into separate single-product rows, one per option
 * for each mall account flagged as single-product, and deletes such split rows again, both from
 * grid menu handlers. The split handler collects the selected codes and loads their option rows.
 * It stops if any single-product account's detail row is not in the 판매대기 state, then inserts one
 * row per option and account and marks that account's detail row 단일상품. The delete handler removes
 * a selected split row only while at least two exist for its code and account. All database work
 * goes through the shared m_prod, and both handlers finish with RefreshGrid.
 */
using CommonData;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EMP.Common
{
    public partial class TabProdMasterGrid : UserControl, IPrintable, ISelectable, IPrintable2, IPrintable4, IPrintableSingleTable
    {
        protected override void Dispose(bool disposing)
        {
            // m_prod is released before the designer components, whether or not disposing is true.
            if (m_prod != null) m_prod.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 옵션분리 (추가/삭제)
        /// <summary>
        /// Runs only after the user confirms; validates everything up front, then inserts for every
        /// single-product account and option row, collecting failures instead of stopping.
        /// </summary>
        private void 필수옵션분리하기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ht holds one insert's columns, dep the state change for the account's detail row, tp
            // the SKU write-back; ht and dep are recreated for each option so keys never collide
            // on Add.
            Dictionary<string, string> ht, dep, tp;

            DataSet ds = null;
            string query = "";
            string[] sMall;
            string[] strID;
            string str = "";
            string strEMPError = "";
            int intEMPErrorCount = 0;
            // code2 remembers which master code's sprice is currently loaded in ds, so the price
            // query runs again only when consecutive option rows change code.
            string code2 = "";
            int OverPrice = 0;
            
            var selRow = grid.GetSelectedRow();
            string[] code = new string[selRow.Count()];

            try
            {
                if (AppData.DoConfirm(string.Format("선택하신 마스터 상품의 옵션을 분리 하시겠습니까? " +
                    "\n\n\n분리된 분리상품은 단일상품 지원쇼핑몰에서만 적용이 가능합니다" +
                    "\n * 분리단품 수량은 최대 30개로 제한합니다." +
                    "\n * 단일상품 지원쇼핑몰중 하나라도 [판매대기]상태가 아니면 분리가 불가능 합니다 " +
                    "\n * 분리할 마스터상품의 옵션이 최소 1개이상 있어야 분리가 가능합니다 " +
                    "\n * 분리 후에는 분리되기 전 상태로 되돌릴 수 없습니다.",selRow.Count())))
                {
                    //선택만한 상품이 하나라도있으면 넘어감
                    for (int j = 0; j < selRow.Count(); j++)
                    {
                        // A selected row without a code aborts the whole action before any query
                        // is sent.
                        if (selRow[j]["code"] == null)
                        {
                            System.Windows.Forms.MessageBox.Show("마스터상품을 선택 후 분리기능을 사용해주시기 바랍니다.");
                            return;
                        }

                        code[j] = selRow[j]["code"].ToString();
                    }

                    //######※ 옵션분리 프로세스 ※####### (옵션 존재여부 확인)
                    //1.Master > Option 등록여부 확인

                    //마스터상품의 Option정보
                    query = string.Format("select number, code, CONCAT_WS('_',if(opt1='',null,opt1),if(opt2='',null,opt2),if(opt3='',null,opt3)) as optNm, sku_code, price, stock, soldout from {0} where code in ('{1}') and type != 'NONE'", AppData.TB_ShopOpt, string.Join("','", code.Select(c => EscapeSqlValue(c))));
                    // The query joins only non-empty opt1..opt3 with underscores, e.g. "Red", ""
                    // and "L" give "Red_L"; rows of type NONE are excluded.
                    DataSet dss = m_prod.GetDataSet(query, "tt");

                    // Only an empty result for all selected codes stops here; codes that have no
                    // options simply produce no inserts in the loops below.
                    if (dss.Tables[0].Rows.Count < 1)
                    {
                        System.Windows.Forms.MessageBox.Show("분리할 수 있는 옵션이 없습니다. \n옵션을 등록 후 분리해주시기 바랍니다.");
                        return;
                    }

                    //********************************** 옵션분리 사용가능 여부 확인로직 **************************************
                    strID = AppData.User.Malls.Where(o => o.SingleYN == "1").Select(o => String.Format("{0},{1}", o.Code, o.ID)).ToArray();

                    // Each entry of strID is "code,id" for an account with SingleYN "1". Because a
                    // successful split sets slave_state to 단일상품, any selected code split before
                    // fails this check and blocks the whole run.
                    foreach (string value in strID)
                    {
                        sMall = value.Split(',');

                        //마스터 상품의 [판매대기]상태에서만 분리 가능 체크
                        query = string.Format("select count(*) from shop_detail_mall where code in ('{0}') and site_code='{1}' and site_id='{2}' and slave_state != '판매대기'",
                            string.Join("','", code.Select(c => EscapeSqlValue(c))), EscapeSqlValue(sMall[0]), EscapeSqlValue(sMall[1]));
                        if (m_prod.SelectCountQuery(query) > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("옵션 분리는 [판매대기] 상태에서만 가능하며 이미 분리 완료된 상태인 경우 추가 분리가 불가합니다.");
                            return;
                        }
                    }
                    //********************************** 옵션분리 사용가능 여부 확인로직 **************************************

                    //2.Master > Channel (단일상품 채널만) 확인
                    foreach (string value in strID)
                    {
                        // Index 0 is the site code and index 1 the account id, as built for strID
                        // above.
                        sMall = value.Split(',');
                        //분리할옵션을 계정별로 반복
                        foreach (DataRow drr in dss.Tables[0].Rows)
                        {
                            ht = new Dictionary<string, string>();
                            dep = new Dictionary<string, string>();
                            str = string.Format("select count(*) from shop_detail_mall_single where code='{0}' and site_code='{1}' and site_id='{2}'", EscapeSqlValue(drr["code"]), EscapeSqlValue(sMall[0]), EscapeSqlValue(sMall[1]));
                            // A count of 29 or less lets one more row in, so each code and account
                            // holds at most 30 split rows; e.g. 29 existing allows the 30th, 30
                            // existing skips the option without counting it as an error.
                            if (m_prod.SelectCountQuery(str) <= 29)
                            {
                                //SKU 코드 생성
                                if (drr["sku_code"].ToString() == "")
                                {
                                    tp = new Dictionary<string, string>();
                                    // The generated SKU is set on the in-memory row so the insert
                                    // uses it, and written to the option table so later runs and
                                    // other accounts reuse the same SKU.
                                    drr["sku_code"] = ProdProcess.GetAutoSKUCode(m_prod, "S");
                                    tp.Add("sku_code", String.Format("{0}", drr["sku_code"])); //SKU 코드 입력
                                    m_prod.Update(AppData.TB_ShopOpt, tp, string.Format("number='{0}'", EscapeSqlValue(drr["number"])), false, 1, 500);
                                }

                                //옵션-Soldout -> 재고로 대체 옵션이 품절인경우 재고를 0으로 Update
                                if (drr["soldout"].ToString() == "1")
                                {
                                    // Only the in-memory row is changed, so the option table keeps
                                    // its stock; the zero goes into single_site_stock of each
                                    // inserted row.
                                    drr["stock"] = "0";
                                }

                                //175326 옵션추가금 정상반영 가능하도록 처리
                                if (code2 != drr["code"].ToString())
                                {
                                    code2 = drr["code"].ToString();

                                    // Fetches the master's sale price used for the combined price
                                    // below.
                                    query = string.Format("select sprice from {0} where code = '{1}'", AppData.TB_Shop, EscapeSqlValue(drr["code"]));

                                    ds = m_prod.GetDataSet(query, "tt");
                                }

                                if(ds != null)
                                {
                                    // Combined price is option surcharge plus master price, e.g.
                                    // price 1000 and sprice 15000 give 16000; a non-integer value
                                    // or a missing master row throws and ends in the catch below.
                                    OverPrice = Convert.ToInt32(drr["price"]) + Convert.ToInt32(ds.Tables[0].Rows[0]["sprice"]);
                                }

                                ht.Add("code", String.Format("{0}", drr["code"]));
                                ht.Add("single_slave_wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                ht.Add("sku_code", String.Format("{0}", drr["sku_code"]));       //SKU 코드 입력
                                ht.Add("groupkey", String.Format("{0}", ""));                    //옵션 삭제 시에 필요 정보 SKU 코드
                                ht.Add("single_name3", String.Format("{0}", drr["optNm"]));      //옵션명은 한곳으로 통일시킴 
                                ht.Add("site_code", String.Format("{0}", sMall[0]));
                                ht.Add("site_id", String.Format("{0}", sMall[1]));
                                ht.Add("single_site_sprice", String.Format("{0}", OverPrice)); //175326 옵션연동을 위해 [상품가격 + 옵션가격] 으로수정함
                                ht.Add("single_site_stock", String.Format("{0}", drr["stock"]));
                                ht.Add("single_slave_state", "판매대기");
                                ht.Add("single_slave_state_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                                // A failed insert is recorded with code, account id and SKU and
                                // counted; the account's detail row is switched to 단일상품 only when
                                // the insert succeeds.
                                if (!m_prod.Insert(AppData.TB_ShopDetailMallSingle, ht, false))
                                {
                                    strEMPError += drr["code"] + " - " + sMall[1] + " - " + drr["sku_code"].ToString() + " (SKU코드)\n";
                                    intEMPErrorCount += 1;
                                }
                                else
                                {
                                    dep.Add("slave_state", "단일상품");
                                    m_prod.Update(AppData.TB_ShopDetailMall, dep, String.Format("code='{0}' and site_code='{1}' and site_id='{2}'", EscapeSqlValue(drr["code"]), EscapeSqlValue(sMall[0]), EscapeSqlValue(sMall[1])), false, 1, 500);
                                }
                            }
                        }
                    }
                                            
                    //옵션이 이미 등록 되어있는 경우 분리 체크
                    if (intEMPErrorCount > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("이미 존재하는 단일상품은 추가 분리가 불가합니다. \n\n{0}", strEMPError));
                        // When every option and account pair failed, the handler returns without
                        // the completion message or a grid refresh.
                        if (dss.Tables[0].Rows.Count * strID.Count() == intEMPErrorCount) return;
                    }
                    System.Windows.Forms.MessageBox.Show("옵션 분리가 완료되었습니다.");

                    //분리된 상품 그리드 다시 로드
                    RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                // Any exception shows its full text; rows inserted before it remain in the
                // database.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Deletes the selected split rows, each identified by code, site code, account id and SKU,
        /// after confirmation and only when product deletion is allowed in the configuration.
        /// </summary>
        private void 선택한분리옵션삭제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("정말 삭제하시겠습니까?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (!AppData.ConfigRow.ProdAllowDelete)
            {
                System.Windows.Forms.MessageBox.Show("상품 삭제 설정이 OFF 되어 있습니다.\n\n'환경설정 > 상품관리 > 상품 관리 일반 > 상품 삭제 허용' 을 체크하셔야 삭제하실 수 있습니다.");
                return;
            }

            var selRow = grid.GetSelectedRow();
            string[] str = new string[selRow.Count()];
            string[] strEMPError = new string[selRow.Count()];
            string strec = "";
            int intEMPErrorCount = 0;

            for (int i = 0; i < selRow.Count(); i++)
            {
                strec = string.Format("select count(*) from shop_detail_mall_single where code='{0}' and site_code='{1}' and site_id='{2}'", EscapeSqlValue(selRow[i]["code"]), EscapeSqlValue(selRow[i]["site_code"]), EscapeSqlValue(selRow[i]["site_id"]));
                // Fewer than two rows means deleting would leave the account with no split row, so
                // it is refused. The count is read per row, so selecting both of two rows in one
                // account deletes the first and refuses the second.
                if (m_prod.SelectCountQuery(strec) < 2)
                {
                    strEMPError[intEMPErrorCount] = selRow[i]["code"] + " - " + selRow[i]["site_id"] + " - " + selRow[i]["sku_code"] + " (SKU_CODE)\n";
                    intEMPErrorCount += 1;
                    str[i] = "[실패] " + selRow[i]["code"] + " - " + selRow[i]["sku_code"] + " (SKU)\n";
                }
                else
                {
                    // Matching on sku_code as well removes every split row with that SKU under the
                    // same code and account.
                    m_prod.Delete(AppData.TB_ShopDetailMallSingle, string.Format("code='{0}' and site_code='{1}' and site_id='{2}' and sku_code='{3}'"
                        , EscapeSqlValue(selRow[i]["code"]), EscapeSqlValue(selRow[i]["site_code"]), EscapeSqlValue(selRow[i]["site_id"]), EscapeSqlValue(selRow[i]["sku_code"])));

                    str[i] = "[성공] " + selRow[i]["code"] + " - " + selRow[i]["sku_code"] + " (SKU)\n";
                    // Each successful deletion is written to the product log with its SKU.
                    ProdProcess.AddProdLog(m_prod, selRow[i]["code"].ToString(), string.Format("분리옵션 삭제내역 [ SKU코드 => {0} ]", selRow[i]["sku_code"].ToString()), false);
                }
            }
            // Failures are packed from index 0 and counted in intEMPErrorCount.
            if (intEMPErrorCount > 0)
            {
                MessageBox.Show(String.Format("(삭제불가) 분리옵션은 계정별로 반드시 1개 이상 존재해야 합니다. \n\n[실패(삭제불가)]\n\n{0}", string.Join("", strEMPError)));
            }
            // str[0] is filled on every iteration, so this is true whenever at least one row was
            // selected.
            if (str.Length > 0 && str[0] != null)
            {
                // If every selected row was refused, only the failure message above is shown and
                // the grid is not refreshed.
                if (intEMPErrorCount == selRow.Count())return;

                MessageBox.Show(String.Format("삭제내역 \n\n{0}", string.Join("", str)));
                RefreshGrid();
            }
        }
        #endregion
    }
}
