/*
 * Runs a two-stage product scrape for the current mall and lets the user search master products
 * and add saved product files to a grid. ScrapProd builds a DShopInfo and hands a DProcess to a
 * hidden WBForm that collects product codes. It reports back through three delegates:
 * ReSetProdScrap drives the progress bar, SetMatchingGridData stores the collected codes in
 * totalProdCode, and SetLogined keeps the login cookie. Once collection ends in a state the switch
 * does not list and codes exist, ScrapProdPartALL2 splits them into chunks. Each chunk runs on its
 * own thread, which starts a scraper process and waits for it; that thread's `processes` entry is
 * shared state under lock. ScrapperTheEnd resets the UI once every entry is null.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using CommonData;
using CommonLib;
using EMP.Ext;
using EMPRunner;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabProdScrapWindowFullAuto : Form
    {
        /// <summary>
        /// Loads a saved product file and appends one row to edTb, counting it in edcnt. Returns
        /// false when the file does not load, the code cannot be resolved, or any step throws.
        /// `code` picks how the row's code is set: values containing "autoMatch" take the file's
        /// own code, "beldaro" maps a P-number through BeldaroMatchJson, and any other value is
        /// written as given.
        /// </summary>
        public bool AddG3(C1FlexGrid grid, string SavedFileName, string code, string no, Row masterRow)
        {
            DProdData o = DProdData.LoadFile(SavedFileName);
            if (o == null)
                return false;
            try
            {
                DataRow addRow = edTb.NewRow();
                addRow["name"] = o.name;
                addRow["slave_reg_code"] = o.slave_reg_code;
                addRow["slave_reg_code_sub"] = o.slave_reg_code_sub;

                // Each else binds to the nearest if. With an empty file code, "autoMatch_2" writes
                // "__AUTO__" and any other autoMatch value, such as "autoMatch_1", returns false.
                // With a non-empty file code, every autoMatch value writes that code.
                if (code.Contains("autoMatch"))
                    if (string.IsNullOrEmpty(o.code))
                        if (code == "autoMatch_2")
                            addRow["code"] = "__AUTO__";
                        else
                            return false;
                    else
                        addRow["code"] = o.code;
                else if (code == "beldaro")
                {
                    string Pcode = "";
                    string MatchCode = "";

                    // Finds "P", then "#" or "_", then digits, then "#" or "_". Groups[0] is the
                    // whole match, normalised to '#'. For example, a code "X_P_123_Y" gives
                    // "P_123_", which becomes "P#123#". The code is searched first and the name
                    // second. A null code makes Regex.Match throw, and the catch turns that into
                    // false.
                    Match mth = Regex.Match(o.code, @"P(#|_)([0-9]+)(#|_)");
                    if (mth.Success)
                        Pcode = mth.Groups[0].ToString().Replace("_", "#");
                    else
                    {
                        mth = Regex.Match(o.name, @"P(#|_)([0-9]+)(#|_)");
                        if (mth.Success)
                            Pcode = mth.Groups[0].ToString().Replace("_", "#");
                        else
                            return false;
                    }

                    if (string.IsNullOrEmpty(Pcode))
                        return false;
                    else
                    {
                        // The site's own list is tried first and the "A999" list second. Each
                        // entry is a pair whose first element is compared with Pcode and whose
                        // second element is the mapped code. If a list holds the same Pcode twice,
                        // First takes the earlier one.
                        if (BeldaroMatchJson[o.site_code] != null && BeldaroMatchJson[o.site_code].Any(pair => pair[0].ToString() == Pcode))
                            MatchCode = BeldaroMatchJson[o.site_code].First(pair => pair[0].ToString() == Pcode)[1].ToString();
                        else if (BeldaroMatchJson["A999"].Any(pair => pair[0].ToString() == Pcode))
                            MatchCode = BeldaroMatchJson["A999"].First(pair => pair[0].ToString() == Pcode)[1].ToString();
                        else
                            return false;

                        if (!string.IsNullOrEmpty(MatchCode))
                        {
                            addRow["code"] = MatchCode;
                            o.code = MatchCode;
                            // If the mapped code already exists in the shop table, `no` is
                            // overridden to "1"; otherwise the caller's value is kept. The code is
                            // escaped with MySqlHelper.EscapeString before being put into the
                            // query.
                            if (m.SelectCountQuery(string.Format("SELECT count(*) FROM {0} WHERE code='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(MatchCode))) > 0)
                                no = "1";
                        }
                        else
                            return false;
                    }
                }
                else
                    addRow["code"] = code;

                addRow["no"] = no;
                addRow["prodData"] = SavedFileName;

                // Image columns are copied only when a master row is given; otherwise they keep
                // the new row's defaults.
                if (masterRow != null)
                {
                    addRow["img1"] = masterRow["img1"];
                    addRow["img2"] = masterRow["img2"];
                    addRow["img3"] = masterRow["img3"];
                    addRow["img4"] = masterRow["img4"];
                    addRow["img5"] = masterRow["img5"];
                    addRow["img6"] = masterRow["img6"];
                    addRow["img7"] = masterRow["img7"];
                    addRow["img8"] = masterRow["img8"];
                    addRow["img9"] = masterRow["img9"];
                    addRow["img10"] = masterRow["img10"];
                }
                edTb.Rows.Add(addRow);
                edcnt++;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Runs on every path after a successful load, including the early `return false`
                // cases. o cannot be null here because a null load returns before the try, and any
                // exception from Dispose is swallowed.
                try { o.Dispose(); o = null; }
                catch { }
            }
        }

        private void Start_Click(object sender, EventArgs e)
        {
            // Passing null leaves prod_codes as GetDShopInfo produced them instead of narrowing
            // the run to given codes.
            ScrapProd(null);
        }

        /// <summary>
        /// Switches the controls between running and finished states, marshalled to the UI thread.
        /// The running state gives CancelBt the caption "중단", which Cancel_Click checks to choose
        /// between stopping the run and showing results. The finished state clears `scraping`,
        /// fills the bar, turns off the three file watchers and replaces psArr, stateCnt and fileQ
        /// with empty ones.
        /// </summary>
        private void ScrapProdBt(bool view)
        {
            InvokeExt.Invoke(this, (Action<TabProdScrapWindowFullAuto>)((c) =>
            {
                try
                {
                    if (view)
                    {
                        c.stateMsg.Enabled = true;
                        c.pgBar1.Enabled = true;
                        c.CancelBt.Enabled = true;
                        c.CancelBt.Text = "중단";
                    }
                    else
                    {
                        scraping = false;
                        // Row 0 of resultgrid is the header, so more than one row means at least
                        // one failure row exists. Cancel_Click counts failures the same way, as
                        // Rows.Count - 1.
                        if (resultgrid.Rows.Count > 1)
                            c.CancelBt.Text = "결과";
                        else
                            c.CancelBt.Enabled = false;

                        pgBar1.Value = pgBar1.Maximum;
                        stateMsgWatcher.EnableRaisingEvents = false;
                        scrapFileWatcher.EnableRaisingEvents = false;
                        scrapErrorWatcher.EnableRaisingEvents = false;
                        psArr = new List<Process>();
                        stateCnt = new List<int>();
                        fileQ.Clear();
                    }
                }
                catch
                {
                }
            }));
        }

        /// <summary>
        /// Sets up and starts the collection stage. Steps: update check, confirmation dialog (which
        /// sets `overlap`, the parallel count used for chunking), result grid reset, UI switched to
        /// running, and DShopInfo built with action StartFullAutoScrap. The DProcess is then handed
        /// to a hidden WBForm. Any exception is swallowed, so a failure part-way leaves the UI in
        /// whatever state it reached.
        /// </summary>
        public void ScrapProd(string[] prodcodes)
        {
            UrlsCount = 0;

            // The run goes ahead only when UpdateCheckAndDo returns a non-empty string; null or
            // empty ends it here.
            string err = AppData.UpdateCheckAndDo("\n\n* 최신버전을 사용하지 않으시면 작업이 오류가 나거나 정상적으로 진행되지 않을 수 있습니다.", this, false);
            if (String.IsNullOrEmpty(err))
                return;

            using (ScrapConfirm confirm = new ScrapConfirm())
            {
                if (confirm.ShowDialog() == DialogResult.Yes)
                    overlap = confirm.overlap;
                else
                    return;
            }
            try
            {
                GridInitResult();
                MakePartPWE = false;
                #region Flow Process
                ScrapProdBt(true);
                // Cleared so that only a cookie reported by SetLogined during this run is passed
                // on to the chunk processes.
                scrapCookie = null;
                DShopInfo info = GetDShopInfo();
                if (prodcodes != null)
                    info.prod_codes = prodcodes;

                DataTable table = AppWork.GetAPIDataTable();
                // AcceptChanges marks the rows unchanged before copying. The Copy is needed
                // because a DataTable can belong to only one DataSet at a time.
                table.AcceptChanges();
                info.DataDataSet.Tables.Add(table.Copy());
                info.action.Add(DAction.StartFullAutoScrap);

                DProcess proc = new DProcess();
                proc.DShopInfo = info;
                #region Debug Working
                // Holding Scroll Lock opens a debug choice. Yes saves a .pew of the collection job
                // and stops. No sets MakePartPWE, so the watchers stay off and ScrapProdPartALL2
                // later saves a .pew of the code list. Cancel runs normally.
                if (Control.IsKeyLocked(Keys.Scroll))
                {
                    DialogResult dr = MessageBox.Show("디버그 전용 작업파일을 생성합니다.\r\n\r\n예 - 전체상품리스트만 가져오기 pew 생성\r\n아니오 - 전체상품리스트 추출 후 분할 작업 pew 생성\r\n취소 - 작업파일 생성없이 가져오기 진행", "작업선택", MessageBoxButtons.YesNoCancel);

                    if (dr == DialogResult.Yes)
                    {
                        GetDebugDllFile(proc, 0);
                        return;
                    }
                    else if (dr == DialogResult.No)
                        MakePartPWE = true;
                }
                #endregion

                // DProcess calls these with its own pk. Each one forwards to a method that
                // marshals to the UI thread itself, except the cookie, which is only stored.
                proc.SetStateDelegate = new DProcess.ServerSetState(delegate (int pk, ProcessState newState, int Percent, string newStateMsg)
                {
                    ReSetProdScrap(pk, newState, Percent, newStateMsg);
                });
                proc.SetResultData = new DProcess.ServerSetResult(delegate (int pk, object data)
                {
                    SetMatchingGridData(data);
                });
                proc.SetLogined = new DProcess.ServerSetLogined(delegate (int pk, string cookie)
                {
                    scrapCookie = cookie;
                });

                // The protocol setting is read before WBForm is built and put back afterwards, so
                // any change made while the form is constructed does not stay in effect for the
                // rest of the program.
                SecurityProtocolType savedPro = ServicePointManager.SecurityProtocol;
                wb = new WBForm(proc);
                wb.Visible = false;
                scraping = true;
                ServicePointManager.SecurityProtocol = savedPro;

                // In debug part mode the watchers are left disabled.
                if (!MakePartPWE)
                {
                    stateMsgWatcher.EnableRaisingEvents = true;
                    scrapFileWatcher.EnableRaisingEvents = true;
                    scrapErrorWatcher.EnableRaisingEvents = true;
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a fresh DShopInfo from `mall` on every call, including once per chunk thread, so
        /// each caller gets its own dataset. It fills worker and account data, then the product
        /// sync data, a "matchingGrid" table of slave_reg_codes taken from saved .scrap files, a
        /// copy of MallTable and a copy of the config table. Exceptions are swallowed, so a partly
        /// filled info can be returned.
        /// </summary>
        private DShopInfo GetDShopInfo()
        {
            DShopInfo info = mall.ToDShopInfo();

            try
            {
                info.worker_id = AppData.User.UserID;
                info.account_code = AppData.User.ProgramCode;
                info.devPC = false;

                if (AppData.DevDLL)
                    info.dev_dll_path = AppData.RunningPath + "\\engine\\" + (String.IsNullOrEmpty(info.dll_code) ? info.site_code : info.dll_code) + ".dll";

                DataSet ds = ProdProcess.GetProdDataSetForSync(m, info.site_code, info.id, "slave_reg_code");

                string slave_reg_code = "";
                // Matches paths ending in "<code>\<id>\<name>.scrap" (either separator); the captured
                // name is the slave_reg_code. The backslashes are doubled once for the C# string and
                // once for the regex.
                var regex = $"{mall.Code}[\\\\/]{mall.ID}[\\\\/]([^.]*).scrap";
                var table = new DataTable("matchingGrid");
                // If ScrapPath does not exist, the table is still added to the dataset, but empty
                // and with no columns.
                if (Directory.Exists(ScrapPath))
                {
                    string[] files = Directory.GetFiles(ScrapPath, "*.scrap");

                    table.Columns.Add("slave_reg_code", typeof(string));
                    foreach (var file in files)
                    {
                        slave_reg_code = BaseShop.PregMatchAll(regex, file)[0];
                        table.Rows.Add(slave_reg_code);
                    }
                }
                ds.Tables.Add(table);

                // MallTable is shared, so only a copy goes into this dataset; AcceptChanges first
                // makes the copy's rows unchanged.
                AppData.MallTable.AcceptChanges();
                ds.Tables.Add(AppData.MallTable.Copy());

                info.DataDataSet = ds;

                DataTable apiTable = AppWork.GetConfigDataTable();
                apiTable.AcceptChanges();
                info.DataDataSet.Tables.Add(apiTable.Copy());
            }
            catch { }
            return info;
        }

        /// <summary>
        /// Stores the collected product codes on the UI thread. A value of any other type fails the
        /// cast and leaves an empty list, and ReSetProdScrap's `Count &gt; 0` check then skips the
        /// chunk stage.
        /// </summary>
        private void SetMatchingGridData(object TotalProdCode)
        {
            InvokeExt.Invoke(this, (Action<TabProdScrapWindowFullAuto>)((c) =>
            {
                try
                {
                    totalProdCode = (List<string>)TotalProdCode;
                }
                catch
                {
                    totalProdCode = new List<string>();
                }
            }));
        }

        /// <summary>
        /// Handles state reports from both the collection process and the chunk processes, queued
        /// asynchronously on the UI thread. Bar updates come first, then stateMsg. If Percent is
        /// outside the bar's range, the Value setter throws and the catch skips the rest, including
        /// the message update.
        /// </summary>
        private void ReSetProdScrap(int pk, ProcessState newState, int Percent, string newStateMsg)
        {
            this.InvokeAsync((Action<TabProdScrapWindowFullAuto>)((c) =>
            {
                try
                {
                    switch (newState)
                    {
                        // Collection states report a percentage, so the bar is fixed to a 0–100
                        // scale.
                        case ProcessState.CollectBanner:
                        case ProcessState.CollectProduct:
                            c.pgBar1.Maximum = 100;
                            c.pgBar1.Value = Percent;
                            break;
                        // Here Percent is a running count. At the first report (Percent 1) the
                        // maximum becomes pk + 1; for example, pk 49 gives a maximum of 50.
                        case ProcessState.ScrapingMasterProduct:
                        case ProcessState.ScrapingSlaveProduct:
                            if (Percent == 1)
                            {
                                c.pgBar1.Maximum = pk + 1;
                            }
                            c.pgBar1.Value = Percent;
                            break;
                        // These states finish the run directly: the hidden form is closed and the
                        // UI switches to finished without starting the chunk stage.
                        case ProcessState.AutoTranslate:
                        case ProcessState.AutoTranslateEnd:
                        case ProcessState.WriteExcel:
                            if (wb != null)
                                try
                                {
                                    wb.Close();
                                    wb.Dispose();
                                }
                                catch { }
                            ScrapProdBt(false);
                            break;
                        // Any other state closes the hidden form. The chunk stage starts only if
                        // codes were collected and pk is positive; with no codes, the UI stays in
                        // its running state.
                        default:
                            c.pgBar1.Maximum = pk + 1;
                            c.pgBar1.Value = Percent;
                            if (wb != null)
                                try
                                {
                                    wb.Close();
                                    wb.Dispose();
                                }
                                catch { }

                            if (totalProdCode.Count > 0 && pk > 0)
                            {
                                ScrapProdPartALL2();
                            }
                            break;
                    }
                    this.stateMsg.Text = newStateMsg;
                }
                catch
                {
                }
            }));
        }

        /// <summary>
        /// Chunks totalProdCode and starts ScrapProdPart threads, filling psArr and stateCnt so
        /// their indexes line up with chunk indexes. Cancelling stops further chunks from being
        /// scheduled.
        /// </summary>
        private void ScrapProdPartALL()
        {
            try
            {
                isCanceled = false;
                totcnt = totalProdCode.Count;

                // For this single member ID, chunk is the rounded-up quotient. For example, 10
                // codes with overlap 3 give 10 % 3 = 1, so chunk = 3 + 1 = 4. Each chunk then gets
                // its own thread.
                if (AppData.User.MemberID == "fenralix0")
                {
                    if (totcnt % overlap == 0)
                        chunk = totcnt / overlap;
                    else
                        chunk = totcnt / overlap + 1;

                    List<string[]> workingArray = AppUtils.getArrayChunk(totalProdCode.ToArray(), chunk);
                    workingArray.ForEach(o =>
                    {
                        if (isCanceled)
                            return;

                        if (o.Length == 0)
                            return;

                        psArr.Add(new Process());
                        stateCnt.Add(0);
                        ScrapProdPart(new string[][] { o }, workingArray.IndexOf(o));
                    });
                    workingArray = null;
                }
                else
                {
                    // This branch reuses the current `chunk` value rather than computing one.
                    // Chunks are dealt round-robin into `overlap` groups: chunk k goes to group k
                    // % overlap. ScrapProdPart maps them back to psArr through overlapId + i *
                    // overlap.
                    List<string[]> workingArray = AppUtils.getArrayChunk(totalProdCode.ToArray(), chunk);
                    List<List<string[]>> overlapWorking = new List<List<string[]>>();

                    for (var i = 0; i < overlap; i++)
                    {
                        overlapWorking.Add(new List<string[]>());
                        stateCnt.Add(0);
                    }

                    workingArray.ForEach(o =>
                    {
                        psArr.Add(new Process());
                        overlapWorking[workingArray.IndexOf(o) % overlap].Add(o);
                    });

                    workingArray = null;

                    foreach (var overlapChunkList in overlapWorking)
                    {
                        // The loop stops at the first empty group rather than skipping it.
                        if (isCanceled || overlapChunkList.Count == 0)
                            break;

                        ScrapProdPart(overlapChunkList.ToArray(), overlapWorking.IndexOf(overlapChunkList));
                    }
                    overlapWorking = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the chunk stage: splits totalProdCode into pieces of `chunk` codes and runs each
        /// piece on its own thread through ScrapProdPart2. The `processes` dictionary, keyed by
        /// chunk index, tracks which chunks are still running.
        /// </summary>
        private void ScrapProdPartALL2()
        {
            isCanceled = false;
            totalCount = totalProdCode.Count;

            // Without this, fewer codes than `overlap` would give chunk 0. For example, 2 codes
            // with overlap 4 set overlap to 1, giving chunk 2.
            if (totalCount < overlap)
                overlap = 1;

            // Cleared so that entries left from an earlier run are not counted by ScrapperTheEnd's
            // all-null check.
            processes.Clear();

            chunk = totalCount / overlap;

            List<string[]> chunkedCodeArray = AppUtils.getArrayChunk(totalProdCode.ToArray(), chunk);

            // Debug part mode saves a single .pew holding the whole code list. dummy1 gets the
            // total count and dummy2 gets i * chunk, which is 0 here. Chunk threads are still
            // started afterwards.
            if (MakePartPWE)
            {
                DShopInfo info = GetDShopInfo();
                DProcess proc = new DProcess();

                DataTable table = AppWork.GetAPIDataTable();
                table.AcceptChanges();
                info.DataDataSet.Tables.Add(table.Copy());

                int i = 0;
                info.prod_codes = totalProdCode.ToArray();
                info.action = new List<DAction>();
                info.action.Add(DAction.StartScrap_Product);

                proc = new DProcess();
                proc.DShopInfo = info;
                proc.DShopInfo.dummy1 = totalCount;
                proc.DShopInfo.dummy2 = i * chunk;
                proc.scrapCookie = scrapCookie;
                GetDebugDllFile(proc, 0);
            }

            // Every chunk is registered before any thread starts, so the all-null check cannot pass
            // while chunks are still pending.
            lock (processes)
                for (int j = 0; j < chunkedCodeArray.Count; j++)
                    processes[j] = new Process();

            for (int overlapIndex = 0; overlapIndex < chunkedCodeArray.Count; overlapIndex++)
            {
                // A for-loop variable is shared across iterations, so each lambda captures its own
                // copy; otherwise a thread could read an index already advanced.
                var finalOverlapIndex = overlapIndex;
                Thread thr = new Thread(() => ScrapProdPart2(chunkedCodeArray[finalOverlapIndex], finalOverlapIndex));
                thr.Start();
            }
        }

        /// <summary>
        /// Runs on a chunk's own thread. It builds an independent DShopInfo, starts a scraper
        /// process for the chunk's codes through DScrapperInfo and blocks until that process exits.
        /// Because WaitForExit blocks only this worker, the UI stays responsive and chunks run in
        /// parallel.
        /// </summary>
        private void ScrapProdPart2(string[] workingArray, int overlapId)
        {
            try
            {
                DShopInfo info = GetDShopInfo();
                DProcess proc = new DProcess();

                DataTable table = AppWork.GetAPIDataTable();
                table.AcceptChanges();
                info.DataDataSet.Tables.Add(table.Copy());

                // i is 0 whenever dummy2 is computed, so dummy2 is 0 for every chunk here.
                int i = 0;

                // A cancelled run returns before any process starts; the finally block still nulls
                // this chunk's entry.
                if (isCanceled) return;

                try
                {
                    info.prod_codes = workingArray;
                    info.action = new List<DAction>();
                    info.action.Add(DAction.StartScrap_Product);

                    proc = new DProcess();
                    proc.DShopInfo = info;
                    proc.DShopInfo.dummy1 = totalCount;
                    proc.DShopInfo.dummy2 = i * chunk;
                    proc.scrapCookie = scrapCookie;

                    DScrapperInfo di = new DScrapperInfo();
                    di.proc = proc;
                    di.overlapId = overlapId;

                    // The dictionary is shared by all the chunk threads, so every access holds its
                    // lock.
                    Process started = di.Start();
                    lock (processes)
                        processes[overlapId] = started;

                    // When Start returns null, no process exists to wait on, so the state-message
                    // handler is invoked directly instead.
                    if (started != null)
                    {
                        started.WaitForExit();
                        lock (processes)
                            processes[overlapId] = null;
                    }
                    else
                        stateMsgWatcherOnChanged(null, null);

                    // Called after this chunk's entry is already null, so whichever chunk finishes
                    // last finds every entry null and resets the UI.
                    ScrapperTheEnd(overlapId);
                    di = null;
                }
                catch (Exception ex)
                {
                    psArr[overlapId].Kill();
                }
                finally
                {
                    i++;
                }
                proc.Dispose();
                info = null;
            }
            catch
            {
            }
            finally
            {
                // A chunk that stops early or fails to start also leaves its entry null.
                lock (processes)
                    processes[overlapId] = null;
            }
        }

        /// <summary>
        /// Runs a group of chunks one after another on a single thread. The i-th chunk uses psArr
        /// index overlapId + i * overlap, which matches the round-robin dealing in
        /// ScrapProdPartALL. For example, with overlap 3 and overlapId 1, the indexes are 1, 4 and
        /// 7. In debug part mode each chunk is saved as a .pew instead of being run.
        /// </summary>
        private void ScrapProdPart(string[][] workingArray, int overlapId)
        {
            Thread thr = new Thread(() =>
            {
                try
                {
                    DShopInfo info = GetDShopInfo();
                    DProcess proc = new DProcess();

                    DataTable table = AppWork.GetAPIDataTable();
                    table.AcceptChanges();
                    info.DataDataSet.Tables.Add(table.Copy());

                    int i = 0;
                    foreach (string[] o in workingArray)
                    {
                        var finalTableIndex = overlapId + (i * overlap);

                        if (isCanceled) break;

                        try
                        {
                            info.prod_codes = o;
                            info.action = new List<DAction>();
                            info.action.Add(DAction.StartScrap_Product);

                            proc = new DProcess();
                            proc.DShopInfo = info;
                            proc.DShopInfo.dummy1 = totcnt;
                            proc.DShopInfo.dummy2 = i * chunk;

                            if (MakePartPWE)
                                GetDebugDllFile(proc, finalTableIndex);
                            else
                            {
                                DScrapperInfo di = new DScrapperInfo();
                                di.proc = proc;
                                di.overlapId = overlapId;

                                psArr[finalTableIndex] = di.Start();

                                if (psArr[finalTableIndex] != null)
                                {
                                    psArr[finalTableIndex].WaitForExit();
                                    psArr[finalTableIndex] = null;
                                }
                                else
                                    stateMsgWatcherOnChanged(null, null);

                                ScrapperTheEnd(finalTableIndex);
                                di = null;
                            }
                        }
                        catch
                        {
                            // A failure kills that chunk's process and ends the group, so the rest
                            // of its chunks are not run.
                            psArr[finalTableIndex].Kill();
                            break;
                        }
                        i++;
                    }
                    proc.Dispose();
                    info = null;
                }
                catch
                {
                }
            });
            // The apartment state must be set before Start; setting it on a thread that has
            // already started throws.
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
        }

        /// <summary>
        /// Marshalled to the UI thread. It checks under the lock whether every tracked chunk has
        /// ended, and only then shows the collected total, clears the tracking collections and
        /// refreshes g1 and the counts. An empty dictionary also passes, since All is true when
        /// there are no elements.
        /// </summary>
        private void ScrapperTheEnd(int OrgIndex)
        {
            InvokeExt.Invoke(this, (Action<TabProdScrapWindowFullAuto>)((c) =>
            {
                try
                {
                    bool allEnded;
                    lock (processes)
                        allEnded = processes.Values.All(process => process == null);
                    if (allEnded)
                    {
                        stateMsg.Text = $"{stateCntByFile.Values.Sum()}/{totalCount} 수집완료";

                        psArr.Clear();
                        lock (processes)
                            processes.Clear();
                        stateCntByFile.Clear();
                        ScrapProdBt(false);
                        RefreshG1(0, ViewPage);
                        RefreshCount();
                    }
                }
                catch
                {
                }
            }));
        }

        /// <summary>
        /// Saves a DProcess as a .pew file through a save dialog opened in a fixed folder, which is
        /// created if missing. The suggested name is site_code-site_name-id-lastAction-index.pew;
        /// for example, action StartScrap_Product with index 2 ends in "-StartScrap_Product-2.pew".
        /// An empty action list makes Last() throw, and that shows the save error box.
        /// </summary>
        private void GetDebugDllFile(DProcess dp, int index)
        {
            try
            {
                if (dp == null)
                {
                    MessageBox.Show("작업 상세정보를 얻지 못했습니다. (DProcess) 작업서버가 Realase 모드에서 최신 버전인지 확인하십시오.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string dir = "c:\\emp_dev\\saved_working";
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                saveFileDialog1.InitialDirectory = dir;
                saveFileDialog1.FileName = $"{dp.DShopInfo.site_code}-{dp.DShopInfo.site_name}-{dp.DShopInfo.id}-{dp.DShopInfo.action.Last()}-{index}.pew";

                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    DProcess.SaveFilePEW(dp, saveFileDialog1.FileName);
                    MessageBox.Show($"성공적으로 저장되었습니다. {saveFileDialog1.FileName}");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("저장 오류");
            }
        }

        /// <summary>
        /// The button caption decides the action. While running (caption "중단"), a confirmed click
        /// cancels the run. Otherwise the result grid is exported to a temporary .xls file and
        /// opened with the shell, reporting Rows.Count - 1 failures because the header row is
        /// excluded.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Text == "중단")
            {
                if (AppData.DoConfirm("상품 가져오기 작업을 중단 하시겠습니까?\r\n진행중인 작업은 강제로 중지되고 취소됩니다."))
                    procCancel();
            }
            else
            {
                try
                {
                    if (resultgrid.Rows.Count > 1)
                    {
                        MessageBox.Show($"상품가져오기 작업에 대한 결과를 확인합니다.\r\n\r\n총 {resultgrid.Rows.Count - 1} 건의 상품이 가져오기에 실패되었습니다.\r\n\r\nEXCEL파일 내 실패사유를 참고해주시기 바랍니다.\r\n\r\n[확인]을  누르면 결과 EXCLE 파일을 열 수 있습니다.\r\n", "확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Process p = new Process();
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.FileName = getResultFileName();
                        // If export failed, the file name is empty, Start throws, and the empty
                        // catch leaves the user without the file.
                        p.Start();
                    }
                    else
                    {
                        MessageBox.Show("실패데이터가 없습니다.");
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Sizes the columns, then saves the grid as displayed, including the fixed header row, to
        /// a new temporary .xls file. Returns an empty string if any step fails.
        /// </summary>
        private string getResultFileName()
        {
            try
            {
                resultgrid.AutoSizeCols();
                var new_filename = AppUtils.GetTempFileName("xls");
                resultgrid.SaveExcel(new_filename, FileFlags.IncludeFixedCells | FileFlags.AsDisplayed);
                return new_filename;
            }
            catch
            {

            }
            return "";
        }


        /// <summary>
        /// Asks for confirmation only while a scrape or bg1 is running. Declining sets e.Cancel and
        /// keeps the form open; confirming cancels bg1 and the scrape, and the form then closes.
        /// </summary>
        private void TabProdScrapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (scraping || bg1.IsBusy)
            {
                if (AppData.DoConfirm("진행중인 작업을 중단 하시고 창을 닫으시겠습니까?\r\n완료된 작업까지는 저장되며, 이후 작업은 강제로 취소됩니다."))
                {
                    bg1.CancelAsync();
                    procCancel();
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Marks the hidden form's process as cancelled, then kills every running process named
        /// EMPScrapper, found by name rather than through psArr or `processes`. Killed processes
        /// make the chunk threads' WaitForExit return. isCanceled stops chunks that have not
        /// started yet, and the UI is switched to finished.
        /// </summary>
        private void procCancel()
        {
            try
            {
                if (wb != null)
                    wb.proc.isCanceled = true;

                bool ScrapperStop = false;
                Process.GetProcessesByName("EMPScrapper").ToList().ForEach(o =>
                {
                    o.Kill();
                    ScrapperStop = true;
                });

                if (ScrapperStop)
                    stateMsg.Text = $"사용자에 의한 작업취소";

                isCanceled = true;
                ScrapProdBt(false);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Sets the search mode from the radio button's Tag. RefreshG2 reads it either as a mode
        /// ("smart", "code", "all") or as a column name of the current g1 row and of the shop
        /// table. The button with caption "직접검색" shows disablePanel, and the search text is cleared
        /// on every switch.
        /// </summary>
        private void schBt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton bt = (RadioButton)sender;

                if (bt.Text == "직접검색")
                    disablePanel.Visible = true;
                else
                    disablePanel.Visible = false;

                searchGubun = Convert.ToString(bt.Tag);
                sch_text.Value = "";

                if (!loading)
                    RefreshG2();
            }
            catch { }
        }

        private void searchBt_Click(object sender, EventArgs e)
        {
            try
            {
                // Called before RefreshG2 reads sch_text.Text.
                IMEClass.ForceCompleteHangul();
                if (!loading)
                    RefreshG2();
            }
            catch { }
        }

        /// <summary>
        /// Queries master products for g2, queued on the UI thread and skipped while `loading` is
        /// set. Only rows whose slave_state is "판매대기" or NULL are returned. Rows whose code is in
        /// syncedCode are then removed. Any failure shows the empty grid through NonData.
        /// </summary>
        private void RefreshG2()
        {
            if (loading)
                return;

            this.InvokeAsync((Action<TabProdScrapWindowFullAuto>)((c) =>
            {
                try
                {
                    CurrentRow = g1.GetCurrentRow();
                    if (CurrentRow != null)
                    {
                        string code = "";
                        // In "smart" mode the search value is the row's con_urls. In a column
                        // mode, typed text wins over the current row's value for that column. In
                        // "all" mode the value stays empty.
                        if (searchGubun == "smart")
                        {
                            code = Convert.ToString(CurrentRow["con_urls"]);
                        }
                        else
                        {
                            if (searchGubun != "all")
                            {
                                if (sch_text.Text != "")
                                    code = sch_text.Text;
                                else
                                    code = Convert.ToString(CurrentRow[searchGubun]);
                            }
                        }

                        // An empty search value shows the empty grid and skips the query, except
                        // in "all" mode, which needs no value.
                        if (string.IsNullOrEmpty(code) && searchGubun != "all")
                        {
                            NonData(g2);
                            return;
                        }
                        string[] searchWords = code.Split(' ');

                        string where = "";
                        if (searchGubun == "smart")
                        {
                            // Each line of con_urls that is not in either common URL list must
                            // appear in c.content; the terms are joined with AND. Except also
                            // drops duplicate lines.
                            string[] NewUrls = code.Split('\n').ToArray().Except(CommonURLSDefault.ToArray()).ToArray().Except(CommonURLS.ToArray()).ToArray();
                            List<string> wh = new List<string>();

                            NewUrls.ToList().ForEach(o =>
                            {
                                wh.Add($"c.content like '%{MySqlHelper.EscapeString(o)}%'");
                            });

                            where = $"({string.Join(" and ", wh.ToArray())})";
                        }
                        else if (searchGubun == "code")
                        {
                            string safeCode = MySqlHelper.EscapeString(code);
                            where = $"a.code like '%{safeCode}%'";
                            where += $" OR a.name like '%{safeCode}%'";
                            where += $" OR a.model like '%{safeCode}%'";
                            where += $" OR a.brand like '%{safeCode}%'";
                        }
                        else if (searchGubun == "all")
                        {
                            where = "1";
                        }
                        else
                            where = string.Join(" OR ", searchWords.Where(o => !string.IsNullOrEmpty(o)).ToList().Select(o => $"a.`{searchGubun}` like '%{MySqlHelper.EscapeString(o)}%'").ToArray());

                        using (DataSet ds = new DataSet())
                        {
                            string two = $"select high_priority wdate, a.code, name, model, brand, stock, sprice, a.number AS no, site_code, site_id, slave_state, img1, img2, img3, img4, img5, img6, img7, img8, img9, img10\r\n" +
                                    $"FROM {AppData.TB_Shop} AS a \r\n" +
                                    $"LEFT OUTER JOIN {AppData.TB_ShopDetailMall} AS b ON ( a.code = b.code and b.site_code = '{mall.Code}' and b.site_id = '{mall.ID}' ) \r\n" +
                                    $"LEFT OUTER JOIN {AppData.TB_ShopDetail} AS c ON ( a.code = c.code ) \r\n" +
                                    $"WHERE ({where}) AND (slave_state in( '판매대기' ) OR slave_state is NULL)";

                            m.FillDataSet(two, "masterGrid", ds, true);
                            {
                                DataView dv = ds.Tables["masterGrid"].DefaultView;
                                // Builds one "code <> 'x'" term per synced code, joined with AND.
                                // For example, {"A","B"} gives "code <> 'A' AND code <> 'B'". An
                                // empty syncedCode gives an empty filter, which removes nothing.
                                string filter = string.Join(" AND ",
                                    syncedCode.Select(o => o.Replace(o, $"code <> '{o}'")).ToArray()
                                    );

                                dv.RowFilter = filter;

                                // The filtered rows are copied into the newDS field because `ds`
                                // is disposed when the using block ends, while g2 stays bound to
                                // newDS.
                                newDS = new DataSet();
                                DataTable newTable = dv.ToTable("masterGrid");
                                newTable.AcceptChanges();
                                newDS.Tables.Add(newTable.Copy());

                                newTable.Dispose();
                                dv.Dispose();
                            }
                        }
                        g2.SetDataBinding(newDS, "masterGrid", true);
                        // Selects the first data row, or -1 when only the header row exists.
                        g2.Row = g2.Rows.Count > 1 ? 1 : -1;
                    }
                    else
                    {
                        NonData(g2);
                    }
                }
                catch
                {
                    NonData(g2);
                }
            }));
        }


        /// <summary>
        /// Opens the site page for the last child row of g1's current row, or shows a message if
        /// that product has no slave_reg_code yet. Returns true whenever a row was found, including
        /// the message case. Returns false when there is no row or an exception is thrown.
        /// </summary>
        public bool OpenProdPreviewWindow(string any)
        {
            try
            {
                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(g1);

                if (CurrentRow != null)
                {
                    if (!String.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code"])))
                        AppData.OpenProdPage(mall.Code, Convert.ToString(CurrentRow["slave_reg_code"]), mall.ID, Convert.ToString(CurrentRow["slave_reg_code_sub"]), null, "");
                    else
                        MessageBox.Show("아직 사이트에 등록된 적이 없는 상품 입니다.", "사이트 등록 확인");
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns true in every case, including when opening the detail window throws.
        /// </summary>
        public bool OpenMasterProdPreviewWindow(string code)
        {
            try
            {
                AppData.OpenProdDetailWinAsync(code, null, false, null);
            }
            catch { }
            return true;
        }
    }
}
