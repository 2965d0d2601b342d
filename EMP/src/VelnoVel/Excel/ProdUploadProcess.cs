/*
 * Registers products from rows already loaded into the grid from an Excel or XML upload, and
 * writes each row's outcome back into its error cell. Both upload methods follow the same path.
 * They get the rows from initProdGird, insert helper columns at the front of the grid, cut the
 * rows into contiguous slices, and save each slice on a thread-pool worker that opens its own
 * BeatMysql connection and calls SaveProdOneByRow. Workers share add, FailedCount, ResultData, the
 * per-worker lists in uploadProdCodes and Thread_Match_Index. The calling thread blocks until
 * every worker's event is set, then flushes leftover new codes, releases the category data and,
 * unless cancelled, trims the grid and calls SaveProdGrid.
 */
using CommonLib;
using CommonData;
using LORROLIN;
using EMP.Common;
using System;
using System.Linq;
using System.Data;
using System.Runtime.Remoting.Contexts;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        #region Function
        /// <summary>
        /// Picks the table definition name from the upload kind and the mode field: EXCEL mode
        /// gives the _EXCEL name and any other mode gives the _XML name, so SLAVE in EXCEL mode
        /// yields PROD_SLAVE_EXCEL. A kind with no case leaves the name as the empty string set
        /// below.
        /// </summary>
        string GetTableDefineName(ProdUpoadType type)
        {
            //프로덕트 테이블은 일단 하드코딩
            string TableName = "";
            switch (type)
            {
                //Product_Master
                case ProdUpoadType.MASTER:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_EXCEL" : "PROD_XML";
                    break;
                //Product_Slave
                case ProdUpoadType.SLAVE:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_SLAVE_EXCEL" : "PROD_SLAVE_XML";
                    break;
                //Product_Option
                case ProdUpoadType.OPT:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_OPT_EXCEL" : "PROD_OPT_XML";
                    break;
                //Product_Option_Image
                case ProdUpoadType.OPTIMAGE:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_OPTIMG_EXCEL" : "PROD_OPTIMG_XML";
                    break;
                //Product_Content
                case ProdUpoadType.CONTENT:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_CONTENT_EXCEL" : "PROD_CONTENT_XML";
                    break;
                //Product_Information
                case ProdUpoadType.INFO:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_INFO_EXCEL" : "PROD_INFO_XML";
                    break;
                //Product_Global
                case ProdUpoadType.QOO10MASTER:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_GLOBAL_EXCEL" : "PROD_GLOBAL_XML";
                    break;
                //Product_Ensogo
                case ProdUpoadType.ENSOGO:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_ENSOGO_EXCEL" : "PROD_ENSOGO_XML";
                    break;
                //Product_Coupang
                case ProdUpoadType.COUPANG:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_COUPANG_EXCEL" : "PROD_COUPANG_XML";
                    break;
                //Product_Single
                case ProdUpoadType.SINGLE:
                    TableName = (mode == ProdUpoadByEXCELorXMLMode.EXCEL) ? "PROD_SINGLE_EXCEL" : "PROD_SINGLE_XML";
                    break;
            }
            return TableName;
        }
        #endregion
        #region UseExcel

        /// <summary>
        /// 엑셀 업로드 하여 상품등록
        /// </summary>
        /// <param name="maxThreadCnt"></param>
        void SaveProdFromExcel(int maxThreadCnt)
        {
            // The spin lock is shared by every worker of this call and only surrounds the failure
            // bookkeeping in the per-row catch.
            var spinlock = new SpinLock();
            // A null row set means there is nothing to upload, so the method returns before
            // touching the grid or the counters.
            var rows = initProdGird();
            if (rows == null) return;
            if (CancellationPending) return;
            //2018.07.18 개별카테고리 폼 데이터 존재 시 > EMP-237 엑셀에 비표준카테고리 사용 시 개별 카테고리에 'A>B>C' 형식으로 입력해도 카테고리 매칭되는 기능
            if (grid.Cols.Contains("cate_code2"))
            {
                // Category lookup data is loaded only when the grid has a cate_code2 column.
                // CategoryDataSet is disposed after all workers finish.
                CategoryDataSet = ProdProcess.GetProdCate2Data(m, CategoryDataSet, AppData.TB_FenralixSiteCateMap);
                ESMMatchDataSet = ProdProcess.GetESMMatchData(m);
            }
            
            // TotalCount and FailedCount are reset for this run; workers raise FailedCount once
            // per failed row.
            TotalCount = rows.Count();
            FailedCount = 0;
            //상품리스트 칼럼 정보 불러오기 
            string ordtype = "opt_type";
            // The option-type helper column name depends on the upload kind: QOO10MASTER and
            // ENSOGO get their own names, and every other kind uses opt_type.
            if (type.Equals(ProdUpoadType.QOO10MASTER))
                ordtype = "qoo10_opt_type";
            else if (type.Equals(ProdUpoadType.ENSOGO))
                ordtype = "ensogo_opt_type";

            // Each helper column is inserted at index 0, so the front of the grid ends up as
            // sku_code (when added), then the option-type column, then siil_data0, followed by the
            // uploaded columns.
            var column = grid.Cols.Insert(0);
            column.Name = "siil_data0";
            column.DataType = typeof(string);

            var col = grid.Cols.Insert(0);
            col.Name = ordtype;
            col.DataType = typeof(string);
            // 센터코드 추가
            if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && !grid.Cols.Contains("sku_code"))
            {
                var colce = grid.Cols.Insert(0);
                colce.Name = "sku_code";
                colce.DataType = typeof(string);
            }

            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");

            // The column list is copied after the helper columns are inserted, so the per-cell
            // cleaning below also visits those columns. Workers only iterate this shared list.
            var cols = grid.Cols.Cast<Column>().ToList();

            // add starts at 1 and grows by one for each newly registered row across all workers. A
            // row is refused once add exceeds UserProdDBCnt, so a limit of 5 allows five new
            // registrations and fails every attempt after that, unless UseEditOnlyMode is set.
            int add = 1;
            var total_cnt = rows.Count();
            // With fewer rows than workers, one worker takes every row; for example, 2 rows with
            // maxThreadCnt 3 run on a single worker.
            if (total_cnt < maxThreadCnt) maxThreadCnt = 1;

            var mrEvts = new List<System.Threading.ManualResetEvent>();
            bool threadError = false;
            int last = 0;
            int cursor = 0;
            // Every worker but the last takes total_cnt / maxThreadCnt rows, and the last takes
            // whatever remains. For example, 10 rows over 3 workers gives slices of 3, 3 and 4
            // rows, starting at offsets 0, 3 and 6.
            while (last < maxThreadCnt)
            {
                int adjust = last == (maxThreadCnt - 1) ? (total_cnt - cursor) : (total_cnt / maxThreadCnt);
                // Skip and Take are deferred, so the slice is enumerated on the worker thread, and
                // again by the worker's outer catch. The cursor value is read when Skip is called,
                // so later increments of cursor do not shift this slice.
                var rowsDivided = rows.Skip(cursor).Take(adjust);

                // Each worker gets its own unsignalled event and sets it in its finally block, so
                // WaitAll below is released even when a worker throws.
                var mrEvent = new System.Threading.ManualResetEvent(false);
                System.Threading.ThreadPool.QueueUserWorkItem((arg) =>
                {
                    var args = (object[])arg;
                    // args[1] is the loop's last value, from 0 to maxThreadCnt - 1. It selects
                    // this worker's list in uploadProdCodes and is passed to SaveProdOneByRow.
                    int cols_cnt = System.Convert.ToInt16(args[1]); //thread 인덱스
                    try
                    {
                        // 고유 인덱스를 가지기위해 스레드 ID와 인덱스 매핑
                        Thread_Match_Index[System.Threading.Thread.CurrentThread.ManagedThreadId] = cols_cnt;
                        // Inside the worker, this connection, not the outer m, is what
                        // SaveProdOneByRow and afterAddProd receive; it is disposed when the slice
                        // ends.
                        using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, null))
                        {
                            foreach (Row row in (args as object[])[0] as IEnumerable<Row>)
                            {
                                // Cancellation is checked before and after each row, so a worker
                                // stops at a row boundary and leaves its remaining rows untouched.
                                if (CancellationPending)
                                    break;
                                try
                                {
                                    // The limit check sits inside the per-row try, so going over
                                    // the limit fails that row and the worker moves on to the next
                                    // one.
                                    if (UserProdDBCnt < add && !UseEditOnlyMode)
                                        throw new Exception("사용가능한 상품 DB 저장 건수가 초과되었습니다");
                                    foreach (Column i in cols)
                                    {
                                        // Errors while cleaning a single cell are swallowed, so
                                        // one bad cell never fails the row; only the cate_code2
                                        // check is rethrown. The exception just
                                        // above this catch escapes only because it is thrown
                                        // outside this try.
                                        try
                                        {
                                            // Null cells are skipped. The first group of names is
                                            // only trimmed. The content-like group keeps its text
                                            // untouched, and only cate_code2 is checked for '>>'.
                                            // Every other column has all CR and LF characters
                                            // removed before trimming, so " A\r\nB " becomes "AB".
                                            if (row[i.Name] != null)
                                            {
                                                if (i.Name == "select_opt" || i.Name == "use_addopt" || i.Name == "cert" || i.Name.Contains("siil_data") || i.Name.Contains("aldalix_content"))
                                                {
                                                    row[i.Name] = row[i.Name].ToString().Trim();
                                                }
                                                else if (i.Name == "content" || i.Name == "eng_content" || i.Name == "china_content" || i.Name == "japan_content" || i.Name == "content2" || i.Name == "content3" || i.Name == "imgtag" || i.Name == "cate_code2")
                                                {
                                                    if (i.Name.Equals("cate_code2") && row[i.Name].ToString().Contains(">>"))
                                                        throw new Exception("개별카테고리에 '>>'를 제거해주세요.");
                                                }
                                                else
                                                {
                                                    // For QOO10MASTER, once madein has been cleaned and
                                                    // starts with either listed prefix, the break ends
                                                    // the column loop, so columns after madein in the
                                                    // list stay uncleaned and the row then fails at the
                                                    // origin check after the loop.
                                                    row[i.Name] = row[i.Name].ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "").Trim();
                                                    //2018-07-18 qoo10 원산지가 국내 or 해외 form 에서 입력해주도록 수정
                                                    if (type.Equals(ProdUpoadType.QOO10MASTER) && i.Name == "madein"
                                                        && (row[i.Name].ToString().StartsWith("국내") || row[i.Name].ToString().StartsWith("해외")))
                                                        break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            if (i.Name.Equals("cate_code2"))
                                                throw;
                                        }
                                    }

                                    // This check runs before SaveProdOneByRow, so a QOO10MASTER
                                    // row whose origin starts with either prefix is never saved
                                    // and is recorded with the message below.
                                    if (type.Equals(ProdUpoadType.QOO10MASTER))
                                    {
                                        if (row["madein"].ToString().StartsWith("국내") || row["madein"].ToString().StartsWith("해외"))
                                            throw new Exception("[실패][원산지] '기본정보사용' 및 '기타'로 입력해주세요.");
                                    }
                                    // The text returned by SaveProdOneByRow becomes the row's
                                    // error cell, and the row is recorded in ResultData as a
                                    // success with that text whatever it says. Only the exact
                                    // new-registration text checked below counts toward add and
                                    // the code batches.
                                    row["error"] = SaveProdOneByRow(m, row, cols_cnt);

                                    ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), true, System.Convert.ToString(row["error"])));

                                    // New codes collect in this worker's own list and are passed
                                    // to afterAddProd in batches of 100, after which the list is
                                    // replaced. For example, 250 new rows on one worker give two
                                    // batches here and leave 50 for the final flush.
                                    if (row["error"].Equals("신규등록완료"))
                                    {
                                        add++;
                                        uploadProdCodes[cols_cnt].Add(row["code"].ToString());  //thread에 상품코드 담기

                                        if (uploadProdCodes[cols_cnt].Count() >= 100)
                                        {
                                            WorkBackGround.afterAddProd(m, uploadProdCodes[cols_cnt], string.Format("{0} 추가로 상품 등록", mode));
                                            uploadProdCodes[cols_cnt] = new List<string>();   //100개 씩 작업
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed row keeps its message in the error cell and in
                                    // ResultData, and FailedCount is raised inside the spin-lock
                                    // section. With UseStopError set, isStopError is raised and
                                    // the break ends only this worker's loop.
                                    row["error"] = string.Format("[실패] {0}", ex.Message);
                                    spinlock.enterSection();
                                    ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), false, System.Convert.ToString(row["error"])));
                                    FailedCount++;
                                    spinlock.leaveSection();//작업중단체크
                                    if (UseStopError)
                                    {
                                        isStopError = true;
                                        break;
                                    }
                                }

                                // One ADD step is reported per finished row, success or failure,
                                // against the MAX set to the row count earlier. Rows skipped after
                                // a cancel or stop report no step.
                                if (OnProgress != null) OnProgress(1, "ADD");
                                if (CancellationPending)
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure outside the per-row handling, such as opening the connection,
                        // marks every row of this worker's slice as failed, including rows already
                        // saved, whose error text is overwritten. It counts each of those rows as
                        // a failure and sets threadError for the message shown after WaitAll.
                        foreach (Row row in (args as object[])[0] as IEnumerable<Row>)
                        {
                            row["error"] = string.Format("[오류내용] {0}", ex.Message);
                            lock (this)
                            {
                                ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), false, System.Convert.ToString(row["error"])));
                                FailedCount++;
                            }
                        }
                        threadError = true;
                    }
                    finally
                    {
                        mrEvent.Set();
                    }
                }, new object[] { rowsDivided, last });

                mrEvts.Add(mrEvent);

                last++;
                cursor += total_cnt / maxThreadCnt;
            }

            var evts = mrEvts.ToArray();
            // Blocks the calling thread until every worker has set its event. WaitHandle.WaitAll
            // accepts at most 64 handles, so maxThreadCnt must stay at or below 64 whenever there
            // are at least that many rows.
            System.Threading.WaitHandle.WaitAll(evts);

            if (threadError)
                System.Windows.Forms.MessageBox.Show("엑셀업로드 작업중 오류가 발생하였습니다.");

            cols = null;

            //100개가 안되었는데 끝났을 경우
            if (uploadProdCodes.Select(o => o.Count).Sum() > 0)
            {
                // Codes left in the per-worker lists, fewer than 100 each, are merged into one
                // list and flushed in a single call. uploadProdCodes is then set to null.
                WorkBackGround.afterAddProd(m, uploadProdCodes.SelectMany(o => o).ToList(), string.Format("{0} 추가로 상품 등록", mode));
                uploadProdCodes = null;
            }

            if (CategoryDataSet != null)
            {
                // The category data loaded at the start is released here whether or not the run
                // was cancelled.
                CategoryDataSet.Dispose();
                CategoryDataSet = null;
            }
            // On cancellation the method returns before any helper column is removed and before
            // SaveProdGrid, so the grid keeps siil_data0 and the option-type column.
            if (CancellationPending)
            {
                uploadProdCodes = null;
                return;
            }
            // siil_data0 is always inserted by this method, so it is removed without a check.
            // siil_data0_2 is removed only if present, because this path never adds it. opt_type
            // and the QOO10MASTER or ENSOGO option column are removed by kind. sku_code stays in
            // the grid.
            grid.Cols.Remove("siil_data0");

            //중복실일실패 방지를 위한임시컬럼
            if (grid.Cols.Contains("siil_data0_2"))
            {
                grid.Cols.Remove("siil_data0_2");
            }

            if (grid.Cols.Contains("opt_type"))
            {
                grid.Cols.Remove("opt_type");
            }
            if (type.Equals(ProdUpoadType.QOO10MASTER))
            {
                grid.Cols.Remove("qoo10_opt_type");
            }
            if (type.Equals(ProdUpoadType.ENSOGO))
            {
                grid.Cols.Remove("ensogo_opt_type");
            }
            // Reached only on an uncancelled run, after the helper columns are gone.
            SaveProdGrid();
        }
        #endregion
        #region UseXML

        /// <summary>
        /// XML 업로드 데이터로 상품등록
        /// </summary>
        /// <param name="maxThreadCnt"></param>
        void SaveProdFromXML(int maxThreadCnt)
        {
            // Saves XML-loaded rows with the same slicing, workers and batching as the Excel path,
            // but without per-cell cleaning or the QOO10 origin check. When the run is not
            // cancelled, it reduces the grid to the code, name and error columns before
            // SaveProdGrid.
            var spinlock = new SpinLock();
            var rows = initProdGird();
            if (rows == null) return;
            if (CancellationPending) return;

            //2018.07.20 개별카테고리 폼 데이터 존재 시 > EMP-237 엑셀에 비표준카테고리 사용 시 개별 카테고리에 'A>B>C' 형식으로 입력해도 카테고리 매칭되는 기능
            if (grid.Cols.Contains("cate_code2"))
            {
                CategoryDataSet = ProdProcess.GetProdCate2Data(m, CategoryDataSet, AppData.TB_FenralixSiteCateMap);
                ESMMatchDataSet = ProdProcess.GetESMMatchData(m);
            }

            int count = 0;
            TotalCount = rows.Count();
            FailedCount = 0;

            // XML mode inserts both siil_data0 and siil_data0_2. Because each insert goes to index
            // 0, the front becomes sku_code (when added), the option-type column, siil_data0_2,
            // then siil_data0.
            var column = grid.Cols.Insert(0);
            column.Name = "siil_data0";
            column.DataType = typeof(string);

            var column2 = grid.Cols.Insert(0);
            column2.Name = "siil_data0_2";
            column2.DataType = typeof(string);

            //상품리스트 칼럼 정보 불러오기 
            string ordtype = "opt_type";
            if (type.Equals(ProdUpoadType.QOO10MASTER))
                ordtype = "qoo10_opt_type";
            else if (type.Equals(ProdUpoadType.ENSOGO))
                ordtype = "ensogo_opt_type";
            var col = grid.Cols.Insert(0);
            col.Name = ordtype;
            col.DataType = typeof(string);
            if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && !grid.Cols.Contains("sku_code"))
            {
                var colce = grid.Cols.Insert(0);
                colce.Name = "sku_code";
                colce.DataType = typeof(string);
            }
            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");

            int add = 1;
            var total_cnt = rows.Count();
            if (total_cnt < maxThreadCnt) maxThreadCnt = 1;

            var mrEvts = new List<System.Threading.ManualResetEvent>();
            bool threadError = false;
            int last = 0;
            int cursor = 0;
            // The slicing matches the Excel path: for example, 7 rows over 2 workers gives a first
            // slice of 3 rows and a last slice of 4.
            while (last < maxThreadCnt)
            {
                int adjust = last == (maxThreadCnt - 1) ? (total_cnt - cursor) : (total_cnt / maxThreadCnt);
                var rowsDivided = rows.Skip(cursor).Take(adjust);

                var mrEvent = new System.Threading.ManualResetEvent(false);
                System.Threading.ThreadPool.QueueUserWorkItem((arg) =>
                {
                    var args = (object[])arg;
                    int cols_cnt = System.Convert.ToInt16(args[1]); //thread 인덱스
                    // code holds the current row's code as read at the start of that row's
                    // attempt, so the failure handler can write it back.
                    object code = "";
                    try
                    {
                        // 고유 인덱스를 가지기위해 스레드 ID와 인덱스 매핑
                        Thread_Match_Index[System.Threading.Thread.CurrentThread.ManagedThreadId] = cols_cnt;
                        using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, null))
                        {
                            foreach (Row row in (args as object[])[0] as IEnumerable<Row>)
                            {
                                if (CancellationPending)
                                    break;
                                try
                                {
                                    code = row["code"];
                                    if (UserProdDBCnt < add && !UseEditOnlyMode)
                                        throw new Exception("사용가능한 상품 DB 저장 건수가 초과되었습니다");

                                    // Unlike the Excel path, cell values reach SaveProdOneByRow
                                    // exactly as loaded, with no trimming or line-break removal.
                                    row["error"] = SaveProdOneByRow(m, row, cols_cnt);

                                    ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), true, System.Convert.ToString(row["error"])));

                                    if (row["error"].Equals("신규등록완료"))
                                    {
                                        add++;
                                        uploadProdCodes[cols_cnt].Add(row["code"].ToString());  //thread에 상품코드 담기

                                        if (uploadProdCodes[cols_cnt].Count() >= 100)
                                        {
                                            WorkBackGround.afterAddProd(m, uploadProdCodes[cols_cnt], string.Format("{0} 추가로 상품 등록", mode));
                                            uploadProdCodes[cols_cnt] = new List<string>();   //100개 씩 작업
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Restores the code captured before the save, so the failure
                                    // is reported under the code the row had when this attempt
                                    // began, even if the row's code cell changed during the
                                    // attempt.
                                    row["code"] = code;
                                    row["error"] = string.Format("[실패] {0}", ex.Message);
                                    spinlock.enterSection();
                                    ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), false, System.Convert.ToString(row["error"])));
                                    FailedCount++;
                                    spinlock.leaveSection();//작업중단체크
                                    if (UseStopError)
                                    {
                                        isStopError = true;
                                        break;
                                    }
                                }

                                count++;
                                if (OnProgress != null) OnProgress(1, "ADD");
                                if (CancellationPending)
                                    break;
                            }
                        }
                    }
                    catch
                    {
                        // The exception is discarded here. Every row of the slice, including rows
                        // already saved, gets the fixed error text and is counted as failed.
                        foreach (Row row in (args as object[])[0] as IEnumerable<Row>)
                        {
                            row["error"] = "오류";
                            lock (this)
                            {
                                ResultData.Add(new BRISANIX.ResultDetail(AppUtils.getString(row["code"]), false, System.Convert.ToString(row["error"])));
                                FailedCount++;
                            }
                        }
                        threadError = true;
                    }
                    finally
                    {
                        mrEvent.Set();
                    }
                }, new object[] { rowsDivided, last });

                mrEvts.Add(mrEvent);

                last++;
                cursor += total_cnt / maxThreadCnt;
            }

            var evts = mrEvts.ToArray();
            System.Threading.WaitHandle.WaitAll(evts);

            if (threadError)
                System.Windows.Forms.MessageBox.Show("XML업로드 작업중 오류가 발생하였습니다.");

            //100개가 안되었는데 끝났을 경우
            if (uploadProdCodes.Select(o => o.Count).Sum() > 0)
            {
                // As in the Excel path, the codes still in the per-worker lists are flushed
                // together once all workers have finished.
                WorkBackGround.afterAddProd(m, uploadProdCodes.SelectMany(o => o).ToList(), string.Format("{0} 추가로 상품 등록", mode));
                uploadProdCodes = null;
            }

            if (CategoryDataSet != null)
            {
                CategoryDataSet.Dispose();
                CategoryDataSet = null;
            }
            // A cancelled run skips the column reduction and SaveProdGrid, so the grid keeps every
            // uploaded and helper column.
            if (CancellationPending)
            {
                uploadProdCodes = null;
                return;
            }

            // Keeps only error, code and name; every other column, uploaded or helper, is removed.
            // ToList copies the column set first, so removing columns does not disturb the
            // enumeration.
            grid.Cols.Cast<Column>().Where(o => !o.Name.Equals("error") && !o.Name.Equals("code") && !o.Name.Equals("name")).ToList().ForEach(o =>
            {
                grid.Cols.Remove(o);
            });

            ResultFileName = null;

            // Reached only on an uncancelled run, with the grid reduced to the three result
            // columns and ResultFileName cleared.
            SaveProdGrid();
        }
        #endregion
    }
}
