/*
 * Saves collected product files as master products in a background job and writes a result for
 * each row. bg1_DoWork copies either ingTb (auto-match mode) or edTb (manual mode) and loads each
 * row's product file. It resolves or checks the master code and number, then saves the product,
 * its options and per-mall price rows through ProdProcess and the connection m. Progress goes to
 * the UI through ReportProgress, where a "MAX" tag sets the bar maximum, and reflashCount removes
 * each saved row from the visible source on the UI thread. A hidden grid collects the results and
 * is exported to a temporary Excel file. bg1_RunWorkerCompleted reads that file path and the
 * shared counters TotalCount, FailedCount and ExceptionCount to show the summary.
 */
using CommonData;
using CommonLib;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabProdScrapWindowFullAuto : Form
    {
        /// <summary>
        /// Turns any value into a string with Convert.ToString, so a null object becomes an empty
        /// string. It then escapes the text with MySqlHelper.EscapeString so it can sit inside the
        /// single-quoted literals of the format-built SQL in this file.
        /// </summary>
        private static string SqlValue(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, so it touches UI state only through ReportProgress
        /// and reflashCount. Any exception that escapes the per-row try, for example while building
        /// the grid or exporting the file, ends the whole run, and its message goes into e.Result
        /// for the completion handler to show.
        /// </summary>
        private void bg1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DProdData prod;
                DataRow row;

                // 2017-06-30 임시 수집 상품 표시창
                C1.Win.C1FlexGrid.C1FlexGrid grid = new C1.Win.C1FlexGrid.C1FlexGrid();
                // The grid starts with no columns and a single fixed row. That fixed row becomes
                // the header, and columns are added below only for the table columns that get a
                // caption.
                grid.Cols.Count = 0;
                grid.Cols.Fixed = 0;
                grid.Rows.Count = 1;
                grid.Rows.Fixed = 1;

                // 2017-07-24 진행중, 수집된 상품을 하나씩 작업
                DataTable tbl = new DataTable();

                // In auto-match mode the "code" column is added to the copy, so ingTb must not
                // already have a column with that name, or Columns.Add throws and the outer catch
                // ends the run.
                if (autoMatchYN)
                {
                    // AcceptChanges commits pending edits and drops rows marked as deleted before
                    // the copy is taken. This lets every copied row be read by index without a
                    // deleted-row exception. The worker then iterates its own copy while the UI
                    // thread keeps changing the source table.
                    ingTb.AcceptChanges();
                    tbl = ingTb.Copy();

                    tbl.Columns.Add("code", typeof(string));
                }
                else
                {
                    edTb.AcceptChanges();
                    tbl = edTb.Copy();
                }

                // "error" receives the per-row outcome text, such as a validation message, a
                // success mark or an exception message, and it is exported as the result column.
                tbl.Columns.Add("error", typeof(string));
                string name = "";
                // Only four column names get a caption, and any other column is left out of the
                // result grid. Grid columns follow the table's column order, so in auto-match mode
                // "code" and then "error" come last.
                foreach (DataColumn col in tbl.Columns)
                {
                    switch (col.ColumnName)
                    {
                        case "name":
                            name = "상품명";
                            break;
                        case "slave_reg_code":
                            name = "쇼핑몰상품코드";
                            break;
                        case "code":
                            name = "마스터상품코드";
                            break;
                        case "error":
                            name = "결과";
                            break;

                        default:
                            name = "";
                            break;
                    }

                    if (name != "")
                    {
                        grid.Cols.Count++;
                        int j = grid.Cols.Count - 1;
                        C1.Win.C1FlexGrid.Column cs = grid.Cols[j];
                        cs.Name = col.ColumnName;
                        cs.Caption = name;
                        cs.DataType = col.DataType;
                        cs.Visible = true;
                        cs.Width = 100;

                        // The caption is also written into fixed row 0 because SaveExcel with
                        // IncludeFixedCells exports that row as the spreadsheet header.
                        grid.SetData(0, j, name);
                    }
                }
                grid.Refresh();

                // 2017-07-24 progressbar.maximum
                bg1.ReportProgress(tbl.Rows.Count + 1, "MAX");
                // The "MAX" report above sets the bar maximum to the row count plus one, and this
                // call puts the bar at 1. With 10 rows, for example, the maximum is 11 and later
                // reports pass cnt, from 1 up to at most 10.
                bg1.ReportProgress(1, "");

                // cnt counts only rows that finished the save path, and it is the value sent as
                // progress.
                int cnt = 0;
                // These counters are reset for each run and read by bg1_RunWorkerCompleted after
                // the worker ends. TotalCount is every row, FailedCount is rows with an error, and
                // ExceptionCount is auto-match rows skipped for lack of a master product.
                TotalCount = tbl.Rows.Count;
                FailedCount = 0;
                ExceptionCount = 0;
                loading = true;
                string CfolderDir = "";


                // Rows are processed from last to first because reflashCount removes the same
                // index from the source on the UI thread. Removing a later index never shifts the
                // lower indexes still to be processed, so index k keeps pointing at the same
                // source row.
                for (int k = tbl.Rows.Count - 1; k >= 0; k--)
                {
                    row = tbl.Rows[k];
                    // doit stays true when the product is to be inserted as new; a row matched to
                    // an existing master number clears it. doit2 stays true only when the row
                    // passes validation and should reach the save block at all.
                    bool doit = true;
                    bool doit2 = true;
                    // prodData holds the path of the saved product file. If loading returns null,
                    // the row takes the else branch below and is marked as a load failure.
                    prod = DProdData.LoadFile(Convert.ToString(row["prodData"]));
                    if (prod != null)
                    {

                        // An empty name marks the row as failed but lets code resolution continue.
                        // Because doit2 is cleared, nothing is saved for this row.
                        if (string.IsNullOrEmpty(prod.name))
                        {
                            row["error"] = string.Format("상품명이 비어 있습니다. (상품명은 필수 값입니다)");
                            FailedCount++;
                            doit2 = false;
                        }

                        // Auto-match rows never get an error message here. A row without a usable
                        // code or number is only counted in ExceptionCount and skipped with
                        // continue, which also skips adding its result-grid row, so such rows are
                        // missing from the Excel file.
                        if (autoMatchYN)
                        {
                            // amp_dome015 || "amp_dome014" || "amp_dome013" || "amp_dome012" || "amp_dome016"                                                    
                            if (!string.IsNullOrEmpty(prod.code) && (AppData.User.ProgramCode == "amp_dome015" || AppData.User.ProgramCode == "amp_dome014" || AppData.User.ProgramCode == "amp_dome013" || AppData.User.ProgramCode == "amp_dome012" || AppData.User.ProgramCode == "amp_dome016"))
                            {
                                // For the listed program codes the first character of the code is
                                // dropped, so "A1001" becomes "1001" before the lookup.
                                prod.code = prod.code.Substring(1);
                            }
                                
                            // An empty code, for example a one-character code after the Substring
                            // above, leaves nothing to match against.
                            if (prod.code == "")
                            {
                                ExceptionCount++;
                                continue;
                            }

                            // The master number is taken from the first row returned by
                            // GetProdData for this code, and it stays 0 when no row comes back.
                            if (prod.number == 0) // 번호가 없으면, 해당 마스터코드로 조회
                            {
                                using (DataTable prodTable = ProdProcess.GetProdData(m, prod.code))
                                {
                                    DataRow prodRow = prodTable.Rows.Count > 0 ? prodTable.Rows[0] : null;

                                    if (prodRow != null)
                                    {
                                        prod.number = Convert.ToInt32(prodRow["number"]);
                                    }
                                }
                            }

                            // A number that is still 0 means no master product has this code, so
                            // the row is counted as an exception and skipped.
                            if (prod.number == 0)
                            {
                                ExceptionCount++;
                                continue;
                            }
                        }
                        else
                        {
                            // Counts rows in the shop detail table that have the same site_code,
                            // site_id and slave_reg_code but a code other than this row's. Any
                            // such row means the site product already belongs to another master
                            // code, so this row fails instead of being linked twice.
                            if (m.SelectCountQuery(string.Format("SELECT count(*) FROM {0} WHERE code!='{4}' and site_code='{1}' and site_id='{2}' and slave_reg_code='{3}'", AppData.TB_ShopDetailMall, SqlValue(prod.site_code), SqlValue(prod.site_id), SqlValue(prod.slave_reg_code), SqlValue(row["code"]))) > 0)
                            {
                                row["error"] = "해당 사이트상품코드는 이미 다른 마스터코드에 매칭된 상품입니다.";
                                doit2 = false;
                                FailedCount++;
                            }
                            else
                            {
                                // The row's code is trimmed and compared case-insensitively, so "
                                // __auto__ " also asks for a new code. GetAutoProdCode builds it
                                // from "AMG" and 1, and number 0 keeps doit true so the product is
                                // inserted as new.
                                if (System.Convert.ToString(row["code"]).ToUpper().Trim().Equals("__AUTO__"))
                                {
                                    prod.code = ProdProcess.GetAutoProdCode(m, "AMG", 1);
                                    prod.number = 0;
                                }
                                else
                                {
                                    // Otherwise the code and number typed in the grid are used,
                                    // and the ten image fields from the row replace those loaded
                                    // from the file.
                                    prod.code = Convert.ToString(row["code"]);
                                    prod.number = Convert.ToInt32(row["no"]);

                                    #region 이미지 변경

                                    prod.img1 = Convert.ToString(row["img1"]);
                                    prod.img2 = Convert.ToString(row["img2"]);
                                    prod.img3 = Convert.ToString(row["img3"]);
                                    prod.img4 = Convert.ToString(row["img4"]);
                                    prod.img5 = Convert.ToString(row["img5"]);
                                    prod.img6 = Convert.ToString(row["img6"]);
                                    prod.img7 = Convert.ToString(row["img7"]);
                                    prod.img8 = Convert.ToString(row["img8"]);
                                    prod.img9 = Convert.ToString(row["img9"]);
                                    prod.img10 = Convert.ToString(row["img10"]);

                                    #endregion


                                    // 번호가 없으면, 해당 마스터코드로 조회
                                    if (prod.number == 0)
                                    {
                                        // When the row has a code but no number and that code is
                                        // already in the master table, the row fails rather than
                                        // inserting a second product with the same code.
                                        using (DataTable prodTable = ProdProcess.GetProdData(m, prod.code))
                                        {
                                            DataRow prodRow = prodTable.Rows.Count > 0 ? prodTable.Rows[0] : null;

                                            if (prodRow != null)
                                            {
                                                row["error"] = "해당 마스터코드는 이미 등록된 상품입니다.";
                                                FailedCount++;
                                                doit2 = false;
                                            }
                                        }
                                    }

                                    // A non-zero number means the row refers to an existing master
                                    // product. Clearing doit skips the insert and option saving
                                    // and instead triggers the change log further down.
                                    if (prod.number != 0)
                                        doit = false;
                                }
                            }
                        }

                        // The resolved code is written back so the result grid and Excel show it;
                        // in auto-match mode this fills the added "code" column.
                        row["code"] = prod.code;

                    }
                    else
                    {
                        // The product file could not be loaded, so the row fails with a message
                        // asking to retry.
                        row["error"] = "저장된 파일을 불러오는 중 오류가 발생하였습니다. 실패된 작업은 재시도해주시기 바랍니다.";
                        FailedCount++;
                        doit2 = false;
                    }

                    try
                    {
                        // Only rows that passed every check get here. Any exception inside is
                        // caught per row, so one bad product marks its own row as failed and the
                        // loop moves on.
                        if (doit2) // prod 이 존재할경우 실행
                        {

                            // Manual mode maps category, certification and origin values through
                            // the mapping lookups before saving, and it records the current user
                            // as writer.
                            if (autoMatchYN == false)
                            {
                                //공통
                                prod.cate_code = ProdProcess.GetMappedAutoCategory(m, prod.site_code, prod.cate_code);
                                
                                // Only a non-empty certification is mapped, and then use_cert is
                                // set to "A"; an empty one is left as it is.
                                if (!String.IsNullOrEmpty(prod.cert))
                                {
                                    prod.use_cert = "A";
                                    prod.cert = ProdProcess.GetMappedAutoPcert(m, prod.site_code, prod.cert);
                                }

                                // The Korean, English and Japanese origin fields are each mapped
                                // on their own with the same lookup.
                                prod.madein = ProdProcess.GetMappedAutoMadein(m, prod.madein);
                                prod.eng_madein = ProdProcess.GetMappedAutoMadein(m, prod.eng_madein);
                                prod.japan_madein = ProdProcess.GetMappedAutoMadein(m, prod.japan_madein);

                                // The current user ID is stored as the product's writer (wid).
                                prod.wid = AppData.User.UserID;

                                if (doit) // 여기가 진짜 insert  insert
                                {
                                    // tid is kept, after passing through setTid, only for site
                                    // B118 when the user has srad800 set; every other insert
                                    // clears it.
                                    if (prod.site_code == "B118" && AppData.User.srad800)
                                    {
                                        prod.tid = setTid(prod.tid);
                                    }
                                    else
                                    {
                                        prod.tid = "";
                                    }

                                    // The base product is saved first, then the extra save for
                                    // C003, B702 and C010, or for C005, runs with the same product
                                    // object.
                                    ProdProcess.SaveProdOne(m, prod, false);

                                    // The extra save for sites C003, B702 and C010 is
                                    // SaveProdOneQoo10, called with the same product and doit.
                                    if (prod.site_code == "C003" || prod.site_code == "B702" || prod.site_code == "C010")
                                    {
                                        ProdProcess.SaveProdOneQoo10(m, prod, doit, false);
                                    }

                                    if (prod.site_code == "C005")
                                    {
                                        ProdProcess.SaveProdOneEnsogo(m, prod, doit, false);
                                    }
                                }

                                //상세정보
                                if (mall.Code == "B851")
                                {
                                    // Content is stored only when the mall code is B851. The empty
                                    // catch means a failure here leaves the row's result
                                    // unaffected.
                                    try
                                    {
                                        // The content folder is the mall code followed by the
                                        // CRC32 string of the mall ID, for example "B851/" plus
                                        // that hash text.
                                        CfolderDir = string.Format("{0}/{1}", mall.Code, AppUtils.GetCrc32String(mall.ID, Encoding.UTF8));

                                        // The existing content row is passed into
                                        // SaveAldalixContent together with where and wdata by
                                        // reference. where holds the key columns code, site_code
                                        // and site_id.
                                        var data = ProdProcess.GetProdContent(m, prod.code, mall.Code, mall.ID);  //   auto최초 저장일때
                                        Dictionary<string, string> where = new Dictionary<string, string>();
                                        Dictionary<string, string> wdata = new Dictionary<string, string>();
                                        where.Add("code", prod.code);
                                        where.Add("site_code", mall.Code);
                                        where.Add("site_id", mall.ID);
                                        // 2016-12-03 크롤링 마스터코드, 컨텐츠 저장
                                        ProdProcess.SaveAldalixContent(filePath, CfolderDir, prod.content.Replace("\r", ""), 0, data, ref where, ref wdata);
                                        // A write happens only when SaveAldalixContent put
                                        // something into wdata, and InsertUpdate then uses where
                                        // to find or create the row.
                                        if (wdata.Count > 0)
                                        {
                                            m.InsertUpdate(AppData.TB_ShopDetailMallContent, where, wdata);
                                        }
                                    }
                                    catch { }
                                }
                            }

                            // 2017-06-30 마스터 상품정보와 쇼핑몰 수집정보를 매핑
                            ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { prod.code }, doit);

                            // Sets the per-mall price rows. These checks use Contains on
                            // site_code, while the save calls use ==. For site_code "C005", for
                            // example, the C005 row gets sprice and the C003 and C010 rows get an
                            // empty name3 and zero price and stock.
                            if (prod.site_code.Contains("B702"))
                            {//큐텐 쇼핑 멀티동시등록할때는 영어 일본어 판매가 씽가폴 엔화 판매가다. M shop 등록몰이지만 저장몰은 M shop 타지 않게해서 저장몰에 맞는 판매가를 넣어준다
                                m.Execute(string.Format("update {0} set site_sprice='{1}', name3='{2}' where code ='{3}' and site_code = 'C003'", AppData.TB_ShopDetailMall, SqlValue(prod.singapore_sprice), SqlValue(prod.eng_name), SqlValue(prod.code)), false, 1, 500, false);
                                m.Execute(string.Format("update {0} set site_sprice='{1}', name3='{2}' where code ='{3}' and site_code = 'C010'", AppData.TB_ShopDetailMall, SqlValue(prod.japan_sprice), SqlValue(prod.japan_name), SqlValue(prod.code)), false, 1, 500, false);
                            }
                            else
                            {
                                // Outside B702, each of C003, C005 and C010 gets the product price
                                // when site_code contains it, and otherwise its name3, price and
                                // stock are cleared.
                                if (prod.site_code.Contains("C003"))
                                {
                                    m.Execute(string.Format("update {0} set site_sprice='{1}' where code ='{2}' and site_code = 'C003'", AppData.TB_ShopDetailMall, SqlValue(prod.sprice), SqlValue(prod.code)), false, 1, 500, false);
                                }
                                else
                                {
                                    m.Execute(string.Format("update {0} set name3 = '' , site_sprice='0' , site_stock='0' where code ='{1}' and site_code = 'C003'", AppData.TB_ShopDetailMall, SqlValue(prod.code)), false, 1, 500, false);
                                }

                                if (prod.site_code.Contains("C005"))
                                {
                                    m.Execute(string.Format("update {0} set site_sprice='{1}' where code ='{2}' and site_code = 'C005'", AppData.TB_ShopDetailMall, SqlValue(prod.sprice), SqlValue(prod.code)), false, 1, 500, false);
                                }
                                else
                                {
                                    m.Execute(string.Format("update {0} set name3 = '' , site_sprice='0' , site_stock='0' where code ='{1}' and site_code = 'C005'", AppData.TB_ShopDetailMall, SqlValue(prod.code)), false, 1, 500, false);
                                }

                                if (prod.site_code.Contains("C010"))
                                {
                                    m.Execute(string.Format("update {0} set site_sprice='{1}' where code ='{2}' and site_code = 'C010'", AppData.TB_ShopDetailMall, SqlValue(prod.sprice), SqlValue(prod.code)), false, 1, 500, false);
                                }
                                else
                                {
                                    m.Execute(string.Format("update {0} set name3 = '' , site_sprice='0' , site_stock='0' where code ='{1}' and site_code = 'C010'", AppData.TB_ShopDetailMall, SqlValue(prod.code)), false, 1, 500, false);
                                }
                            }

                            // 2017-06-12 옵션 저장
                            bool optsaved = true;
                            // Options are saved only for new inserts in manual mode. For every
                            // other row optsaved stays true, so the row is reported as a plain
                            // success.
                            if (doit && autoMatchYN == false)
                            {
                                // Every option gets the master code first, because that code may
                                // have just been generated from "__AUTO__".
                                prod.opts.Cast<DProdOptData>().ToList().ForEach(opt => opt.code = prod.code);
                                // Regular options, those whose type is not "ADDOPT", are skipped
                                // when opt_type is "NONE". Add-on options are handled separately
                                // below and depend only on use_addopt.
                                if (prod.opt_type != "NONE")
                                {
                                    // Each later save call is combined into optsaved, so a
                                    // failure in any save in this block is kept even when a
                                    // later save succeeds.
                                    optsaved = ProdProcess.SaveProdOptOne(m, prod.opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false);
                                    // For B702 the English options are saved under C003 and the
                                    // Japanese options under C010, each list after getting the
                                    // master code.
                                    if (prod.site_code == "B702")
                                    {
                                        prod.eng_opts.Cast<DProdOptData>().ToList().ForEach(opt => opt.code = prod.code);
                                        prod.japan_opts.Cast<DProdOptData>().ToList().ForEach(opt => opt.code = prod.code);
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.eng_opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false,"C003");
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.japan_opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false,"C010");
                                    }
                                    if (prod.site_code == "C003")
                                    {
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false,"C003");
                                    }
                                    if (prod.site_code == "C005")
                                    {
                                        optsaved &= ProdProcess.SaveProdOptOneEnsogo(m, prod.opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false);
                                    }

                                    if (prod.site_code == "C010")
                                    {
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), prod.code, doit, false,"C010");
                                    }

                                }
                                // Add-on options are the "ADDOPT" entries, saved with the last
                                // flag set to true, with the same per-site extra calls as the
                                // regular options.
                                if (prod.use_addopt)
                                {
                                    optsaved &= ProdProcess.SaveProdOptOne(m, prod.opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), prod.code, doit, true);
                                    if (prod.site_code == "B702")
                                    {
                                        prod.eng_opts.Cast<DProdOptData>().ToList().ForEach(opt => opt.code = prod.code);
                                        prod.japan_opts.Cast<DProdOptData>().ToList().ForEach(opt => opt.code = prod.code);
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.eng_opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), prod.code, doit, true,"C003");
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.japan_opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), prod.code, doit, true,"C010");
                                    }
                                    if (prod.site_code == "C003")
                                    {
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), prod.code, doit, true, "C003");
                                    }
                                    if (prod.site_code == "C010")
                                    {
                                        optsaved &= ProdProcess.SaveProdOptOneQoo10(m, prod.opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), prod.code, doit, true,"C010");
                                    }
                                }

                            }

                            // 2017-11-07 매칭 작업 진행 (마스터코드로 찾을 수 없는 경우)
                            ProdProcess.ProdMatchOne(m, prod);
                            // ProdMatchOne above runs for every row that reached this point in
                            // both modes. Only rows linked to an existing master product, where
                            // doit is false, also get a log entry saying the mall data changed.
                            if (!doit)
                            {
                                string log = string.Format("상품 가져오기 후 자동매칭 작업으로 {0} 의 쇼핑몰 정보 일부 변경됨", prod.code);
                                ProdProcess.AddProdLog(m, prod.code, log, false);
                            }
                          

                            // A failure in any option save keeps the row's success text but adds
                            // the option-failure mark and counts it in FailedCount.
                            if (optsaved)
                            {
                                row["error"] = "매칭성공";
                            }
                            else
                            {
                                row["error"] = "매칭성공(옵션저장실패)";
                                FailedCount++;
                            }

                            // Progress moves only for rows that finished the save path, so failed
                            // and skipped rows leave the bar where it is.
                            cnt++;

                            bg1.ReportProgress(cnt, "");

                            // Removes the matching row from the on-screen source (edTb, or g1 in
                            // auto-match mode) and updates the counters on the UI thread. Index k
                            // still points at that row because of the descending loop.
                            reflashCount(autoMatchYN, k);
                            // Drops the product's slave_reg_code from exclusionCode once it has
                            // been saved.
                            exclusionCode.Remove(prod.slave_reg_code);

                            //임시저장 파일 삭제 
                            try
                            {
                                // Deletes the temporary .scrap file named after slave_reg_code.
                                // File.Delete does nothing for a missing file, and other errors
                                // are ignored so they do not turn a saved row into a failure.
                                System.IO.File.Delete(ScrapPath + "\\" + prod.slave_reg_code + ".scrap");
                            }
                            catch (Exception)
                            {
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message becomes the row's result, prefixed with a failure
                        // tag.
                        row["error"] = string.Format("[실패] {0}", ex.Message);
                        FailedCount++;
                    }
                    finally
                    {
                        // Runs for every row that reached the try, whether it succeeded or failed,
                        // so each loaded product is disposed before the next one is loaded.
                        if (prod != null)
                        {
                            prod.Dispose();
                            prod = null;
                        }
                    }

                    grid.Rows.Count++;
                    int i = grid.Rows.Count - 1;

                    // Each row that was not skipped gets a grid row, filled by matching grid
                    // column names to table columns. Rows are appended in processing order, which
                    // is the reverse of the table's order.
                    grid.Rows[i].HeightDisplay = 20;
                    // 2017-06-30 임시 수집 상품 표시창
                    grid.Cols.Cast<C1.Win.C1FlexGrid.Column>().ToList().ForEach(o => grid.SetData(i, o.Index, row[o.Name]));
                }

                // The results are exported to a temporary .xls file, including the header row.
                grid.AutoSizeCols();
                string temp = AppUtils.GetTempFileName("xls");
                grid.SaveExcel(temp, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                // ResultFileName is set only when the export actually produced a file, and the
                // completion handler and ResultBT_Click both check it.
                if (File.Exists(temp))
                {
                    ResultFileName = temp;
                }
                else
                {
                    ResultFileName = null;
                }
                grid.Dispose();
                tbl.Dispose();
            }
            catch (Exception ex)
            {
                // A non-null e.Result is how the completion handler tells an error apart from a
                // normal finish.
                e.Result = ex.Message;
            }
        }

        /// <summary>
        /// InvokeAsync queues the update on the UI thread without waiting, so the worker goes on
        /// while rows are removed. Errors during removal are ignored.
        /// </summary>
        void reflashCount(bool autoMatchYN, int i)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // In manual mode the row is removed from edTb by its index. The edcnt count
                    // moves to synccnt before the labels are refreshed.
                    if (!autoMatchYN)
                    {
                        edcnt--;
                        synccnt++;
                        edTb.Rows.RemoveAt(i);

                        RefreshCount();
                    }
                    else
                    {
                        // In auto-match mode the row is removed from the g1 grid rather than
                        // ingTb. The +1 skips g1's first row, so data index 0 is grid row 1.
                        g1.Rows.Remove(i + 1);
                        ingcnt--;

                        RefreshCount();
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. The "MAX" tag carries the bar
        /// maximum in the percentage field, and any other call carries the current value.
        /// </summary>
        private void bg1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // A Value outside Minimum and Maximum throws ArgumentOutOfRangeException, which
                // the empty catch ignores.
                if (e.UserState as string == "MAX")
                {
                    // 2017-07-24 progress max 설정
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = e.ProgressPercentage;
                }
                else
                {
                    // 2017-07-24 progress value 설정
                    progressBar1.Value = e.ProgressPercentage;
                }
            }
            catch { }
        }

        /// <summary>
        /// 자동상품연동작업 완료 처리
        /// </summary>
        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 예외가 발생하였는지 체크
            try
            {
                // loading is cleared first so the form no longer treats the job as running,
                // whatever the outcome.
                loading = false;

                // Cancellation is checked first because reading e.Result on a cancelled run
                // throws. After that the outcomes are an error message in e.Result or a finished
                // export; with neither, only the controls are reset.
                if (e.Cancelled)
                {
                    ResultBT.Visible = true;
                    ResultText.Text = string.Format("작업 중 취소");
                }
                else if (e.Result != null)
                {
                    // The error text comes from the worker's outer catch, and ResultFileName is
                    // cleared so no summary or Excel button follows.
                    MessageBox.Show(Convert.ToString(e.Result), "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ResultBT.Visible = false;
                    ResultText.Text = "오류";
                    ResultFileName = "";
                }
                else if (!string.IsNullOrEmpty(ResultFileName))
                {
                    // The summary shows TotalCount and FailedCount; ExceptionCount is not shown in
                    // this line.
                    ResultBT.Enabled = true;
                    ResultBT.Visible = true;
                    ResultText.Text = string.Format("완료 (총 {0:N0}건 중 오류{1:N0}건)", TotalCount, FailedCount);
                }

                // 2017-07-24 progress value max 설정
                progressBar1.Maximum = 100;
                // The bar is filled and hidden, and the result text takes its place.
                progressBar1.Value = 100;
                progressBar1.Visible = false;
                ResultText.Visible = true;

                // The buttons and the name field are turned back on for the next run.
                c1Button1.Enabled = true;
                c1Button2.Enabled = true;
                StartBt.Enabled = StartBt2.Enabled = ed_Name.Enabled = true;
                g3.Refresh();

                // In auto-match mode a zero success count with no failures means every row was
                // skipped for lack of a master product. For example, TotalCount 5, ExceptionCount
                // 5 and FailedCount 0 give 5 - 0 - 5 = 0 and show the no-master-code message.
                if (!string.IsNullOrEmpty(ResultFileName))
                {
                     //2017-09-15 자동 연동 완료 메시지 추가
                    if (autoMatchYN && (TotalCount - FailedCount  - ExceptionCount == 0 && FailedCount == 0))
                    {
                        // The other message reports successes as TotalCount minus FailedCount
                        // minus ExceptionCount, next to the error count.
                        MessageBox.Show("수집된 상품의 판매자상품코드로 저장되어있는 마스터상품코드가 없습니다.");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("작업 결과 알림\r\n\r\n총 {0:N0}건 중\r\n\r\n* 성공/취소: {1:N0}건\r\n* 오류: {2:N0}건\r\n\r\n[결과EXCEL]버튼을 클릭하시면 상세한 내역을 볼 수 있습니다.",
                            TotalCount, TotalCount - FailedCount - ExceptionCount, FailedCount), "작업 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }


            }
            catch
            {
            }
        }

        private void ResultBT_Click(object sender, EventArgs e)
        {
            try
            {
                // File.Exists returns false for a null or empty path, so the message is shown
                // before any save has produced a file.
                if (File.Exists(ResultFileName))
                {
                    // UseShellExecute opens the .xls file with whatever program is registered for
                    // that file type.
                    Process process = new Process();
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = ResultFileName;
                    process.Start();
                }
                else
                {
                    MessageBox.Show("저장하기를 먼저 실행 하신 후, 결과 EXCEL 을 다운로드 할 수 있습니다.");
                }
            }
            catch { }
        }

        private void TabProdScrapWindow_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 50);
        }

        /// <summary>
        /// Cleans up when the form closes: it clears the scraping-open flag, detaches the watcher
        /// handlers, refreshes the main product grid and disposes the form. Errors are ignored so
        /// closing always completes.
        /// </summary>
        private void TabProdScrapWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AppData.ScrapingOpen = false;

                // Removing a new handler instance works because delegates compare equal when
                // target and method match, so the handlers attached earlier are detached.
                stateMsgWatcher.Changed -= new FileSystemEventHandler(stateMsgWatcherOnChanged);
                scrapFileWatcher.Changed -= new FileSystemEventHandler(scrapFileWatcherOnCreated);
                scrapErrorWatcher.Changed -= new FileSystemEventHandler(scrapErrorWatcherOnCreated);                

                Program.mf.tabProd1.RefreshGrid();

                Dispose();

            }
            catch
            {
            }
        }

        /// <summary>
        /// 전체, 전체해제 버튼 선택
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Tag holds the toggle state, 0 or 1. A null Tag converts to 0, so the first click
            // selects all rows.
            var btn = (sender as ToolStripButton);

            try
            {
                if (Convert.ToInt16(btn.Tag) == 0)
                {
                    btn.Tag = 1;
                    g3.SelectAll();
                    btn.Text = "선택해제";
                }
                else
                {
                    btn.Tag = 0;
                    g3.UnSelectAll();
                    btn.Text = "전체선택";
                }
            }
            catch { }
        }

        /// <summary>
        /// 엔터 입력 시 검색
        /// </summary>
        private void sch_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search, and Handled stops the key from being processed further by the
            // control.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                searchBt_Click(null, null);
            }
        }

        /// <summary>
        /// 선택상품코드 본 작업 실행이 아닌, 셀렉을 다시 진행해 줍니다.
        /// </summary>
        private void StartBt2_Click(object sender, EventArgs e)
        {
            // The dialog is modal and gets this form as parent, and the using block disposes it
            // after it closes.
            using (TabProdScrapCustom f = new TabProdScrapCustom())
            {
                f.parent = this;
                f.ShowDialog(this);
            }
        }

        private void BTPrev_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the page number label changes here, and it does not go below "1".
                // Non-numeric text throws, and the exception is ignored.
                if (LBNow.Text != "1")
                {
                    LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
                }
            }
            catch (Exception) { }
        }

        private void BTNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves to the next page only while the current page is below LBTotal, and only
                // the label changes here.
                if (Convert.ToInt32(LBTotal.Text) > Convert.ToInt32(LBNow.Text))
                {
                    LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
                }
            }
            catch (Exception) { }

        }

        private void LBPerPage_TextChanged(object sender, EventArgs e)
        {
            ToolStripItem tb = (ToolStripItem)sender;

            try
            {
                // The page size is clamped to 30–500, so "10" becomes 30 and "1000" becomes 500,
                // and the grid reloads from the first row. Text that cannot be parsed resets the
                // field to "30".
                int pagenum = Convert.ToInt32(tb.Text);
                if (pagenum < 30) pagenum = 30;
                if (pagenum > 500) pagenum = 500;

                ViewPage = pagenum;
                RefreshG1(0, ViewPage);
            }
            catch (Exception) { tb.Text = "30"; }
            // This runs after the try block, so after a parse failure the reset text "30" is what
            // gets saved as the grid page size.
            g1.SaveGridPageNum(Convert.ToInt32(tb.Text));

        }

        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem tb = (ToolStripItem)sender;
            try
            {
                // The entered page is clamped to the range 1 to TotalPage, and the grid reloads
                // only when it differs from NowPage.
                int nownum = Convert.ToInt32(tb.Text);
                if (nownum < 1) nownum = 1;
                if (nownum > TotalPage) nownum = TotalPage;
                if (NowPage != nownum)
                {
                    // The page size comes from LBPerPage's selected item, falling back to 30 when
                    // that is not a positive number.
                    ViewPage = Convert.ToInt32(LBPerPage.SelectedItem) > 0 ? Convert.ToInt32(LBPerPage.SelectedItem) : 30;
                    // Start is the zero-based first row of the page. Page "3" with 30 rows per
                    // page gives (3 - 1) * 30 = 60.
                    int Start = (Convert.ToInt32(LBNow.Text) - 1) * ViewPage;
                    RefreshG1(Start, ViewPage);
                    LBNow.Text = nownum.ToString();

                }
            }
            catch (Exception) { tb.Text = "1"; }
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the page number the same way leaving the field does. The handler does
            // not use its event args, so null is passed.
            if (e.KeyCode == Keys.Return)
            {
                LBNow_Leave(sender, null);
            }
        }

        private void BTRefresh_Click(object sender, EventArgs e)
        {
            RefreshG1(0, ViewPage);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            deleteBt_Click(null, null);
        }

        private void 마스터상품코드자동생성ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // usercodechk chooses how newBt_Click builds master codes. Here it is false, for
            // automatically generated codes.
            usercodechk = false;
            newBt_Click(null, null);
        }
        //그리드에 보여지는 저장사이트상품코드
        private void 수집한쇼핑몰상품코드를마스터코드로지정하여신규등록ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // true makes newBt_Click use the collected mall product code as the master code.
            usercodechk = true;
            newBt_Click(null, null);
        }

        private void 마스터ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usercodechk = false;
            // Same as the single-row menu item, but every row of g1 is selected first, so all rows
            // are registered.
            g1.SelectAll();
            newBt_Click(null, null);
        }

        private void 마스터2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usercodechk = true;
            g1.SelectAll();
            newBt_Click(null, null);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a help page whose address is built from buHelpWeb with fixed solution and
            // number parameters.
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=53");
        }

        private void g1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MouseRow is 0 for the header row and negative outside the rows, so only
            // double-clicks on data rows open the preview.
            if (g1.MouseRow > 0)
            {
                OpenProdPreviewWindow("");
            }
        }
    }
}
