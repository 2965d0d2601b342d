/*
 * Issues courier tracking numbers for orders chosen in the parent grid, and manages the list of
 * courier label forms that issuing is based on. The form list is read from the print-form table
 * for one delivery type, ordered by rid then number. The up and down buttons swap rid values, and
 * the add, edit and delete buttons open an editor or remove non-default rows, then reload the
 * list. Issuing goes through RunPrint, which works in this order: it checks the selected form's
 * credentials with the server, fetches order rows through the parent's IPrintable SQL, sends
 * grouped rows to the server in batches, copies the returned sender and tracking numbers back into
 * the rows, and finally writes them to the orders. RunPrint also fills PackingDataTables and
 * TotalCount, which the packing-list button reads after the run. Database access goes through the
 * lazily created m property, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Json;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using MoreLinq;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using static EMP.AppData;

namespace EMP
{
    /// <summary>
    /// The parent control must implement IPrintable. RunPrint casts it to get the order SQL, and
    /// with any other control the cast throws inside the worker, so the error ends up in
    /// ErrorReport.
    /// </summary>
    public class DeliveryInvoicePrintForm : Form
    {
        /// <summary>
        /// Read only by RunPrint, which casts it to IPrintable to build the order query.
        /// </summary>
        Control parent;

        private BeatMysql _m = null;

        /// <summary>
        /// Built on first read from the user's connection and the error callback. If construction
        /// throws, the getter returns null and _m stays null, so the next read tries again. Callers
        /// that get null fail with their own exception, and most of them swallow it.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    return _m;
                }
                catch { }
                return null;
            }
        }
        
        public string SaveFileName { get; set; }

        /// <summary>
        /// Used as the FROM table, as the DataSet table name that ShowList looks up, and as the
        /// table for deletes and rid swaps. Keeping one name for all of these is what lets ShowList
        /// find the rows.
        /// </summary>
        string FormTableName = AppData.TB_PrintDelivForm;

        /// <summary>
        /// Stays null until a run reaches the print-output step, and is replaced by each later run.
        /// PackingBT_Click hands it to the packing form as it is.
        /// </summary>
        List<System.Data.DataTable[]> PackingDataTables;
        /// <summary>
        /// The number of OrderData rows in the last run, not the number of groups or of successful
        /// labels.
        /// </summary>
        int TotalCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox gchk;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.RadioButton RDSel2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.RadioButton RDSel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private BeatListBox FormList;
        private System.Windows.Forms.Button Preview;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Button DelForm;
        private System.Windows.Forms.Button EditForm;
        private System.Windows.Forms.Button AddForm;
        private System.Windows.Forms.CheckBox testMode;
        private System.Windows.Forms.Button PackingBT;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private C1.C1Report.C1Report c1Report1;
        private C1.C1Preview.C1PrintDocument c1PrintDocument1;
        public System.Windows.Forms.CheckBox gchk2;
        private System.Windows.Forms.Label pcount;
        private System.Windows.Forms.Button ridDownButton;
        private System.Windows.Forms.Button ridUpButton;

        #region 초기화

        /// <summary>
        /// Every exception is swallowed, so a failing list load leaves an empty list instead of
        /// failing construction.
        /// </summary>
        public DeliveryInvoicePrintForm(Control parent)
        {
            try
            {
                this.parent = parent;

                InitializeComponent();

                // Grouped shipping starts switched on. RunPrint passes this flag both to
                // GetOutputDataSet and to UpdateSendInfo.
                gchk.Checked = true;

                //1.진행 표시
                this.progressBar1.Visible = false;

                //2.송장 양식 리스트
                LoadFormList();
            }
            catch
            { }

        }

        /// <summary>
        /// The query always runs on the calling thread; only the rebind of the list differs by user
        /// level. Any failure, including a null m, is swallowed and the list keeps what it showed
        /// before.
        /// </summary>
        void LoadFormList()
        {
            try
            {
                //출력 양식 리스트 로딩
                DataSet ds = m.GetDataSet(string.Format("SELECT number AS value, Concat(subject) AS name, rid FROM {0} WHERE delivey_type='로젠택배' ORDER BY rid, number", FormTableName), FormTableName);

                // For one user level the list is filled on a worker thread, and ShowList marshals
                // the update back through Invoke. Other levels fill it synchronously.
                if (AppData.User.AMPUserLevel != "거래처")
                {
                    // The worker only calls ShowList, which hands the rebind to this.Invoke.
                    System.Threading.Thread t = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            ShowList(ds);
                        }
                        catch { }
                    });
                    // Every worker thread started in this file uses Program.DefState as its
                    // apartment state.
                    t.SetApartmentState(Program.DefState);
                    t.Start();
                }
                else
                {
                    ShowList(ds);
                }
            }
            catch { }
        }

        /// <summary>
        /// Can be called from the UI thread or from a worker, and wraps the whole rebind in
        /// this.Invoke.
        /// </summary>
        private void ShowList(DataSet ds)
        {
            this.Invoke<DeliveryInvoicePrintForm>((c) =>
            {
                try
                {
                    // The selected index is restored after rebinding so that reloading keeps the
                    // user's place. This is by position, not by form number.
                    var idx = this.FormList.SelectedIndex;
                    this.FormList.SetDataTable(ds.Tables[FormTableName]);
                    if (idx >= 0) this.FormList.SelectedIndex = idx;
                }
                catch { }
            });
        }

        #endregion

        #region 출력 & 미리보기

        /// <summary>
        /// Runs the same RunPrint path with Preview set to true. InitializeComponent creates the
        /// Preview button hidden.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.", "확인");
                    return;
                }

                int FormNumber = Convert.ToInt32(FormList.GetDataValue());
                // Form numbers 10000 and above are custom forms. Preview, edit and delete all
                // refuse them.
                if (FormNumber >= 10000)
                {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }

                // RunPrint catches its own errors and returns normally, so the re-enable steps
                // below run even when issuing fails.
                FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = true;
                // RunPrint sets its own intermediate values (20, 30 to 40, 80, 90), so this 10 is
                // only the starting step.
                this.progressBar1.Value = 10;
                this.RunPrint(FormNumber, true);
                this.progressBar1.Value = 100;
                this.progressBar1.Visible = false;
                FormPanel.Enabled = true;
                Print.Enabled = true;
                Preview.Enabled = true;
                Cancel.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Unlike Preview_Click, this handler has no try/catch and does not refuse form numbers of
        /// 10000 and above.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            if (this.FormList.SelectedItem == null)
            {
                MessageBox.Show("발행 하실 택배정보를 선택해 주십시오.");
                return;
            }

            int FormNumber = Convert.ToInt32(FormList.GetDataValue());

            // The confirm dialog is skipped once the DHConfirmView ini key is true. The DoConfirm
            // call is passed that key name, which suggests it may record a "don't ask again"
            // choice.
            if (!Convert.ToBoolean(EMPLicense.INI.ReadIni("DHConfirmView", "False")))
                if (!DoConfirm(string.Format("인쇄 요청한 주문건은 [{0}] 상태로 변경되고, 발행된 송장번호가 자동으로 입력됩니다.", (gchk2.Checked ? "출고" : "송장입력")),
                    "- 인쇄중 오류가 발생하여도, 송장번호는 입력됩니다.\n- 한번 발행된 자료를 재발행 하셔도 기존 송장번호로 재 출력 됩니다.\n\n모든 사항을 숙지하였으며, 송장 발행을 진행 하시겠습니까?", 30, C1.Win.C1Win7Pack.TaskDialogCommonButtons.Yes, "DHConfirmView"))
                    return;

            // Disabling FormPanel also stops changes to the scope, grouping and status options
            // while the worker reads them.
            FormPanel.Enabled = false;
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = false;
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            // Hidden during the run, so the packing list can't be opened while RunPrint is
            // replacing PackingDataTables.
            PackingBT.Visible = false;

            this.RunPrint(FormNumber, false);

            this.progressBar1.Value = 100;
            this.progressBar1.Visible = false;
            FormPanel.Enabled = true;
            // Print and Preview stay disabled after a run, so issuing again means reopening the
            // dialog. Only the packing list and Close remain usable.
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = true;
            PackingBT.Visible = true;
            return;
        }

        /// <summary>
        /// Runs the whole issuing process and returns only when it is done. Every error is caught
        /// at the bottom and either shown or reported, so callers never get an exception. Preview
        /// is passed on unchanged to AddDHInfoToServer for each batch.
        /// </summary>
        void RunPrint(int FormNumber, bool Preview)
        {
            try
            {
                //송장 발행 정보 조회
                using (DataSet FormInfoDS = OrderProcess.GetPrintDelivForm(m, FormNumber))
                using (BeatHttp wc = new BeatHttp())
                {
                    // Only the first FormInfo row is used. If the form is missing, an exception is
                    // thrown and handled by the outer catch.
                    var FormInfo = FormInfoDS.Tables["FormInfo"].Rows[0];

                    // The form's courier ID and PW must both be set before asking the server to
                    // validate them.
                    if (Convert.ToString(FormInfo["id"]) == "" || Convert.ToString(FormInfo["pw"]) == "")
                    {
                        MessageBox.Show("출력 양식에 로젠택배 ID/PW가 입력되지 않았습니다.");
                        return;
                    }

                    // The server returns "N" when this customer code cannot be linked.
                    if  (AppData.DelivWeb.DelivIdCheckLogen(AppData.User.AMPKey,
                                                            Convert.ToString(FormInfo["id"]),
                                                            Convert.ToString(FormInfo["pw"])) == "N")
                    {
                        MessageBox.Show("입력하신 로젠택배 고객사코드는 연동이 불가능합니다.\n아이디 또는 비밀번호를 확인하여 주시기 바랍니다.");
                        return;
                    }

                    // Credentials have passed the server check at this point. The permission check
                    // comes next, and its failure message is shown directly.
                    this.progressBar1.Value = 20;

                    try
                    {
                        // Has to finish before any order is fetched or sent. A throw here returns
                        // without touching the orders.
                        CheckLGAgree(FormInfo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    JsonTextParser parser = new JsonTextParser();
                    // Collects every result object from all batches in the order they came back.
                    // The count check and the obj_num pairing both rely on that order.
                    JsonArrayCollection ResultList = new JsonArrayCollection();
                    // Holds the server's message for each rejected label and each failed database
                    // update. After saving, any entries are joined by newlines and thrown as one
                    // exception.
                    List<string> errlist = new List<string>();

                    // Maps a group key to the rows that got a tracking number. The save step skips
                    // any group that is not in it, so rejected groups are not written to orders.
                    Dictionary<string, List<DataRow>> new_label_data = new Dictionary<string, List<DataRow>>();
                    List<DataRow> new_label_row = new List<DataRow>();

                    //인쇄된 화면의 정보를 새로 조회( 빈항목 제거 )
                    var output = new DataSet();
                    var selectedNumberWhere = "";
                    // Walks ResultList in step with OrderData row positions: the n-th result is
                    // paired with Rows[n].
                    int obj_num = 0;
                    // Carries an exception from the worker thread to the UI thread, which rethrows
                    // it after the wait loop.
                    Exception ex2 = null;
                    var orderby_str = "";

                    // Counts successful results, shown in pcount as the number issued.
                    var f_num = 0;

                    // The fetch and send run on a worker thread while the UI thread pumps DoEvents
                    // below, so the dialog stays painted. The progressBar1 and pcount updates
                    // inside the thread are made directly from the worker.
                    System.Threading.Thread t = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            this.progressBar1.Value = 10;

                            string sql = ((IPrintable)this.parent).GetSQLByGrid(this.RDSel1.Checked);

                            // For "SELECT ... ORDER BY regdate DESC" the kept text is "regdate
                            // DESC". A second "ORDER BY" in the SQL would end the kept part at
                            // that point.
                            try
                            {
                                // The part after "ORDER BY " is kept so the packing list is
                                // ordered the same way as the grid. If the SQL has no ORDER BY,
                                // the empty string is kept.
                                orderby_str = sql.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                            }
                            catch { }

                            this.progressBar1.Value = 20;
                            // Fetches the orders for the chosen scope, applying grouping when gchk
                            // is checked and the settings of the selected form.
                            output = OrderProcess.GetOutputDataSet(m, sql, gchk.Checked, FormNumber, OutputType.송장인쇄);
                            // The first returned table is treated as the orders. Everything after
                            // this point finds it under this name.
                            output.Tables[0].TableName = "OrderData";

                            // org_number values go in as written. An empty result gives "number in
                            // ()".
                            selectedNumberWhere = String.Format("number in ({0})", String.Join(",", output.Tables["OrderData"].AsEnumerable().Select(o => Convert.ToString(o["org_number"])).ToArray()));

                            // Orders with delivery method "기타" block the whole run. The message
                            // names the first such recipient and the total count.
                            int totalCountGM = output.Tables["OrderData"].AsEnumerable().Count(o => Convert.ToString(o["deliv_method"]) == "기타");
                            if (totalCountGM > 0)
                            {
                                // Used only to name one recipient in the message; the count comes
                                // from totalCountGM.
                                var orderGM = output.Tables["OrderData"].AsEnumerable().First(o => Convert.ToString(o["deliv_method"]) == "기타");

                                throw new Exception($"출력 대상 데이터에, 배송 방법이 [기타]인 주문이 있습니다.\r\n\r\n----------- 수령자:{orderGM["gname"]}님 등 총 {totalCountGM}건 -----------\r\n\r\n배송방법을 무료배송,선결제 또는 착불로 수정하신 후 재시도해 주십시오.");
                            }

                            // Must run before batching so that the row copies sent to the server
                            // carry the label columns. The rows later passed to
                            // GetAdjustPrintOptDataTable carry them too. Running it twice on one
                            // DataSet would throw, because the column names would repeat.
                            AddLGColumns(FormInfo, output);

                            this.progressBar1.Value = 30;

                            // Counts order rows, not groups. The check after the loop therefore
                            // needs one server result per row, for example 5 results for 5 rows in
                            // 2 groups.
                            var total_num = output.Tables["OrderData"].AsEnumerable().Count();
                            int i = 0;
                            // Orders are grouped by temp_group_key so one grouped shipment gets
                            // one label. Groups are then sent in batches of 30, so 65 groups make
                            // 3 requests (30, 30, 5).
                            output.Tables["OrderData"].AsEnumerable().GroupBy(o => Convert.ToString(o["temp_group_key"])).Batch(30).ForEach(action: o =>
                             {
                                 // Progress moves by at most 10 points here, 31 to 40, however
                                 // many batches there are, and stays at 40 after the tenth batch.
                                 if (i < 10) i++;
                                 this.progressBar1.Value = 30 + i;

                                 // Each batch is tried at most 3 times with a 1 s pause in
                                 // between. If all three fail, the batch is dropped without an
                                 // error, and the count check after the loop is what catches it.
                                 for (var repeat = 0; repeat < 3; repeat++)
                                 {
                                     try
                                     {
                                         // Reset on each attempt, so a retry sends the full batch
                                         // again rather than a partly merged table.
                                         DataTable tb = null;

                                         o.ForEach(action: o2 =>
                                         {
                                             // Each group's rows are copied into one table. Merge
                                             // keeps the columns AddLGColumns added, so the server
                                             // gets the label columns too.
                                             if (tb == null) tb = o2.CopyToDataTable();
                                             else tb.Merge(o2.CopyToDataTable());
                                         });

                                         // An empty batch is thrown into the retry loop, so it is
                                         // treated like a send failure.
                                         if (tb == null) throw new Exception("1");

                                         //해당 프로그램 고객인 경우, 송신 전에 ocode를 공백 앞부분만 남기도록 조정
                                         if (AppData.User.ProgramCode == "amp_airpline")
                                         {
                                             // tb holds copies made by CopyToDataTable, so this
                                             // trim changes only what is sent. The OrderData rows
                                             // are trimmed separately when the results are stored.
                                             foreach (DataRow dr in tb.Rows)
                                             {
                                                 // An ocode of "AB 12" is sent as "AB". A value with
                                                 // no space is sent unchanged.
                                                 if (Convert.ToString(dr["site_code"]) == "A077")
                                                 {
                                                     string[] sortVal = Convert.ToString(dr["ocode"]).Split(new char[] { ' ' });
                                                     dr["ocode"] = sortVal[0];
                                                 }
                                             }
                                         }

                                         // Appends the server's results for this batch to
                                         // ResultList. Each retry posts the whole batch again.
                                         AddDHInfoToServer(Preview, this.testMode.Checked, FormInfoDS, wc, tb, ResultList);

                                         // Leaves the retry loop after a successful send so the
                                         // batch is not posted again.
                                         break;
                                     }
                                     catch
                                     {
                                         // The pause runs on the worker thread, so the UI keeps
                                         // pumping messages through the DoEvents loop.
                                         System.Threading.Thread.Sleep(1000);
                                         continue;
                                     }
                                 }
                             });

                            this.progressBar1.Value = 80;

                            //송장번호를 OrderData에 저장
                            foreach (JsonObject jo in ResultList)
                            {
                                // The server's result objects carry result, groupkey, sender,
                                // sendno and msg. Only msg is read for a failure.
                                JsonObjectCollection jc = (JsonObjectCollection)jo;

                                if (Convert.ToBoolean(jc["result"].GetValue()))
                                {
                                    // The server echoes the temp_group_key it was sent, and that
                                    // is how the result finds its rows.
                                    var key = Convert.ToString(jc["groupkey"].GetValue());

                                    new_label_row = new List<DataRow>();

                                    // before_val is computed but not read afterwards.
                                    int before_val = (from b in output.Tables["OrderData"].AsEnumerable().Where(b => b["temp_group_key"].ToString() == key) select b).Count();

                                    // Every OrderData row in the group gets the same sender and
                                    // sendno. The save step later reads both from the group's
                                    // first row.
                                    foreach (var b in output.Tables["OrderData"].AsEnumerable().Where(b => b["temp_group_key"].ToString() == key))
                                    {
                                        try
                                        {
                                            b["sender"] = Convert.ToString(jc["sender"].GetValue());
                                            b["sendno"] = Convert.ToString(jc["sendno"].GetValue());

                                            //송장번호 에러처리
                                            string tmp = Convert.ToString(b["sendno"]);
                                            if (tmp == "" || tmp == null)
                                            {
                                                throw new Exception("송장번호 저장 실패. 재시도 부탁드립니다.");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(string.Format("로젠택배 송장 발행 중 오류가 발생했습니다.\n오류내용: {0}", ex.Message));
                                            // This return only leaves the worker lambda. The
                                            // exception is recorded, so RunPrint stops before the
                                            // save step.
                                            ex2 = ex;
                                            return;
                                        }
                                    }

                                    // Only the first row of each group key opens a new list. Later
                                    // rows with the same key are added to that existing list.
                                    if (new_label_data.ContainsKey(key))
                                    {
                                        new_label_data[key].Add(output.Tables["OrderData"].Rows[obj_num]);
                                    }
                                    else
                                    {
                                        // For results with keys A, A, B, rows 0 and 1 go into A's
                                        // list and row 2 starts B's list.
                                        new_label_row.Add(output.Tables["OrderData"].Rows[obj_num]);

                                        //해당 프로그램 고객인 경우, ocode를 공백 앞부분만 남기도록 조정
                                        if (AppData.User.ProgramCode == "amp_airpline")
                                        {
                                            // This trim changes the OrderData row itself, and only
                                            // the row that opens its key's list, so that is the
                                            // row GetAdjustPrintOptDataTable later sees.
                                            foreach (DataRow dr in new_label_row)
                                            {
                                                if (Convert.ToString(dr["site_code"]) == "A077")
                                                {
                                                    string[] sortVal = Convert.ToString(dr["ocode"]).Split(new char[] { ' ' });
                                                    dr["ocode"] = sortVal[0];
                                                }
                                            }
                                        }

                                        new_label_data.Add(key, new_label_row);
                                    }

                                    // Only successes are counted here, while obj_num below
                                    // advances for failures too so that row positions stay
                                    // aligned.
                                    f_num++;
                                }
                                else
                                {
                                    // A rejected label does not stop the loop; its message is kept
                                    // and the remaining results are still stored.
                                    errlist.Add(jc["msg"].GetValue().ToString());
                                }
                                obj_num++;
                            }

                            //건당 발행 수 체크
                            if (total_num != ResultList.Count)
                                throw new Exception("전송한 데이터보다 수신된 데이터가 적습니다. 송장번호 생성이 정상적이지 않습니다. 잠시후 재시도 요망!( different delivnumber )");

                            this.pcount.Visible = true;
                            // With 10 rows and 8 successful results, this reads as 10 in total, of
                            // which 8 succeeded.
                            pcount.Text = string.Format("총 {0}건 중 {1}건 발행성공", Convert.ToString(total_num), Convert.ToString(f_num));
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the fetch or send, including the count mismatch and
                            // the 기타 check, ends up here and is rethrown on the UI thread.
                            ex2 = ex;
                        }
                    });
                    t.SetApartmentState(Program.DefState);
                    t.Start();

                    // This polls every 50 ms until the worker ends. RunPrint therefore returns
                    // only after sending is finished, and the button states in Print_Click rely on
                    // that.
                    while (t.IsAlive)
                    {
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }

                    //송신 에러 확인
                    if (ex2 != null)
                        throw ex2;

                    // Reached only when the worker finished without recording an exception.
                    this.progressBar1.Value = 90;

                    #region 출력양식 출력
                    {
                        // TotalCount and PackingDataTables are read by the packing-list button,
                        // which Print_Click shows only after this run returns, so they must be set
                        // before that.
                        TotalCount = output.Tables["OrderData"].Rows.Count;
                        // The ORDER BY text taken from the grid SQL is passed along so the packing
                        // tables follow the grid's order.
                        PackingDataTables = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, false, orderby_str);

                        //발행된 송장번호를 주문에 저장
                        if (testMode.Checked == false)
                            foreach (var group in output.Tables["OrderData"].AsEnumerable().GroupBy(o => o["temp_group_key"]))
                            {
                                // Groups that got no tracking number, or were rejected by the
                                // server, are left unchanged in the database.
                                if (!new_label_data.ContainsKey(Convert.ToString(group.Key))) continue;
                                // The WHERE clause is "<first row number> and (number in (...))",
                                // so it relies on OrderProcess.UpdateSendInfo to prefix the
                                // column. The selected-number list keeps the update inside the
                                // orders fetched for this run.
                                var groupWhere = String.Format("{0} and ({1})", Convert.ToInt64(group.First()["number"]), selectedNumberWhere);

                                try
                                {
                                    // Repeat retries the update every 1000 ms for up to 30000 ms
                                    // and ignores MySqlException while retrying, so a brief
                                    // database drop does not leave a group without its tracking
                                    // number.
                                    var retry = new Common.Repeat<BeatMysql>(this.m, 1000u, 30000u);
                                    retry.SetIgnoredException(new Type[] { typeof(MySqlException) });
                                    // Repeat was built with this.m, and the lambda reads m again,
                                    // so both refer to the same cached connection.
                                    retry.UntilNotNullOrFalse((mysql) =>
                                                 OrderProcess.UpdateSendInfo(m, groupWhere, Convert.ToString(group.First()["sender"]), Convert.ToString(group.First()["sendno"]), "로젠택배 송장번호 발행", this.gchk.Checked, this.gchk2.Checked)
                                                 );
                                }
                                catch (Exception ex)
                                {
                                    // A group whose update still fails after retrying is recorded,
                                    // and the loop goes on to the remaining groups.
                                    errlist.Add(ex.Message);
                                }
                            }

                        // The joined text goes to ErrorReport unless it contains one of the two
                        // phrases tested in the catch below.
                        if (errlist.Count > 0)
                            throw new Exception(String.Join("\n", errlist.ToArray()));

                        this.progressBar1.Value = 90;
                    }
                    #endregion
                }
            }
            catch (Exception ex2)
            {
                // The first two messages are shown as plain messages, and any other error is sent
                // through ErrorReport. The second string match has no space in "인주문", so it does
                // not match the message thrown above, which contains "인 주문".
                if (ex2.Message.Contains("묶음 확인 후 재출력"))
                    MessageBox.Show(ex2.Message);
                else if (ex2.Message.Contains("배송방법이 [기타]인주문이 있습니다"))
                    MessageBox.Show(ex2.Message);
                else
                    AppData.ErrorReport(ex2, "로젠택배 송장 발행중 오류가 발생했습니다.", true, true);
            }
        }

        /// <summary>
        /// Serializes the batch and the form info to JSON, posts them through
        /// DelivWeb.PublishDelivLogen, and appends each object of the returned JSON array to
        /// ResultList. If the reply is not a JSON array, the as-cast gives null and the ForEach
        /// then throws, which RunPrint's retry loop counts as a failed attempt.
        /// </summary>
        private void AddDHInfoToServer(bool Preview, bool TestMode, DataSet FormInfoDS, BeatHttp wc, DataTable tb, JsonArrayCollection ResultList)
        {
            Application.DoEvents();
            var returnString = "";

            string OrderData = CommonData.AppUtils.JsonEncode(tb);
            string FormInfo = CommonData.AppUtils.JsonEncode(FormInfoDS.Tables["FormInfo"]);
            
            wc.setEncoding("utf-8");            
            wc.setCookie("PHPSESSID=" + AppData.User.AMPKey);
            returnString = AppData.DelivWeb.PublishDelivLogen(AppData.User.AMPKey, OrderData, FormInfo, TestMode);

            ((IEnumerable<JsonObject>)(new JsonTextParser().Parse(returnString) as JsonArrayCollection)).ForEach(action: o =>
            {
                ResultList.Add(o);
            });
        }

        /// <summary>
        /// This throws with the server's message when the courier is not registered (regist "0")
        /// and throws when the Logen permission check fails. RunPrint shows the message and stops.
        /// </summary>
        private static void CheckLGAgree(DataRow FormInfo)
        {
            var jr = new JObject();
            // The service shares AmpWeb's cookie container, so both calls carry that client's
            // session cookies.
            using (var ot = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
            {
                ot.CookieContainer = AppData.AmpWeb.CookieContainer;

                jr = JObject.Parse(ot.DelivStatusCheck(AppData.User.AMPKey, FormInfo["delivey_type"].ToString()));

                // When regist is "0", the server's own msg becomes the exception text that
                // RunPrint shows.
                if (Convert.ToString(jr["regist"]) == "0")
                    throw new Exception(Convert.ToString(jr["msg"]));

                if (ot.CheckLogenAllow(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["id"]), Convert.ToString(FormInfo["pw"])) == false)
                    throw new Exception("로젠택배 사용 권한이 없습니다.");
            }
        }

        /// <summary>
        /// 로젠택배 송장 출력용 컬럼을 OrderData 테이블에 추가
        /// </summary>
        private static void AddLGColumns(DataRow FormInfo, DataSet output)
        {
            // The new columns start as DBNull in every row; nothing in this file fills them.
            DataTable tb = output.Tables["OrderData"];
            tb.Columns.Add("GetterCode", typeof(string));
            tb.Columns.Add("GetterCode1", typeof(string));
            tb.Columns.Add("GetterCode2", typeof(string));
            tb.Columns.Add("GetterCode3", typeof(string));
            tb.Columns.Add("GetterName", typeof(string));
            tb.Columns.Add("GetterName1", typeof(string));
            tb.Columns.Add("sendno_barcode", typeof(string));
            tb.Columns.Add("getter_barcode", typeof(string));
            tb.Columns.Add("sendno_dash", typeof(string));

            tb.Columns.Add("pname_full", typeof(string));
            tb.Columns.Add("pname_full2", typeof(string));
            tb.Columns.Add("pname_full3", typeof(string));
            tb.Columns.Add("deliv_price_text", typeof(string));
            tb.Columns.Add("over_page_msg", typeof(string));
            tb.Columns.Add("ginfo", typeof(string));
            tb.Columns.Add("sender_info", typeof(string));
            tb.Columns.Add("dosu_chk", typeof(string));
            tb.Columns.Add("sender_box_type", typeof(string));
            tb.Columns.Add("cal_dv_cd", typeof(string));
            tb.Columns.Add("cod_yn", typeof(string));
            tb.Columns.Add("dosuYN", typeof(string));
            tb.Columns.Add("totalPageCnt", typeof(string));
            tb.Columns.Add("currentPageCnt", typeof(string));
            tb.Columns.Add("GetterAgency", typeof(string));
            tb.Columns.Add("GetterPersonCode", typeof(string));
            tb.Columns.Add("GetterPersonName", typeof(string));
            tb.Columns.Add("GetterAddr", typeof(string));
        }

        /// <summary>
        /// 기본 프린터 이름을 가져오는 로직
        /// </summary>
        private string GetDefaultPrinter()
        {
            try
            {
                // One PrinterSettings object is reused. Setting PrinterName lets IsDefaultPrinter
                // test each installed name in turn.
                System.Drawing.Printing.PrinterSettings pSet = new System.Drawing.Printing.PrinterSettings();

                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    pSet.PrinterName = printer;
                    // Returns an empty string when no installed printer is the default or when
                    // enumeration fails.
                    if (pSet.IsDefaultPrinter) return printer;
                }
            }
            catch { }

            return "";
        }

        #endregion

        #region 양식 변경

        /// <summary>
        /// Key 0 opens the editor for a new form.
        /// </summary>
        private void AddForm_Click(object sender, EventArgs e)
        {
            EditLGPrintForm(0);
        }

        /// <summary>
        /// Only the list value is read; a form number of 10000 or above is refused before the
        /// editor opens.
        /// </summary>
        private void EditForm_Click(object sender, EventArgs e)
        {
            int FormNumber = Convert.ToInt32(this.FormList.GetDataValue());

            if (FormNumber >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }

            EditLGPrintForm(FormNumber);
        }

        private void DelForm_Click(object sender, EventArgs e)
        {
            // Holds the form number, not a name; the list's display text is read separately for
            // the log.
            int FormName = Convert.ToInt32(this.FormList.GetDataValue());

            if (FormName >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }

            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다 .") == true)
            {
                //양식 삭제시 로그기록
                DeleteDeliveryInvoicePrintForm(FormName, FormList.GetDataName());
            }
        }

        /// <summary>
        /// The list is reloaded only when the editor closes with OK, so a cancelled edit leaves it
        /// as it was.
        /// </summary>
        private void EditLGPrintForm(int pk)
        {
            try
            {
                using (LogenOrderForm detailf = new LogenOrderForm(pk))
                {
                    detailf.StartPosition = FormStartPosition.CenterParent;
                    detailf.FormBorderStyle = FormBorderStyle.FixedDialog;
                    detailf.MinimizeBox = false;
                    detailf.MaximizeBox = false;
                    // MinimumSize equals the current size, which keeps the fixed dialog from being
                    // shrunk.
                    detailf.MinimumSize = detailf.Size;
                    if (detailf.ShowDialog(this) == DialogResult.OK)
                        LoadFormList();
                }
            }
            catch { }
        }

        private void DeleteDeliveryInvoicePrintForm(int pk, string formNm)
        {
            try
            {
                // Only rows with is_default='N' are deleted, so default forms survive, and the log
                // entry is written only when a row was actually removed.
                if (m.Delete(FormTableName, string.Format("number={0} and is_default='N'", pk)))
                {
                    // The log is written through a separate connection built from UserConnProd and
                    // disposed right after.
                    using (var m2 = new BeatMysql(AppData.User.UserConnProd))
                    {
                        AddDeleteLog(m2, "ORDER", "양식삭제", $"로젠택배 [{formNm}] 양식 삭제");
                    }
                }
                // The list refresh and the mall-changed event run on a background thread. The form
                // list is reloaded right away.
                System.Threading.Thread t = new System.Threading.Thread(() =>
                {
                    try
                    {
                        // Runs whether or not a row was deleted, since the thread is started
                        // outside the delete check.
                        GetLogenList();
                        User.FireMallChanged();
                    }
                    catch { }
                });
                t.SetApartmentState(Program.DefState);
                t.Start();

                LoadFormList();
            }
            catch { }
        }

        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The edit and delete buttons are only ever enabled here and never disabled again.
                if (((ListBox)sender).SelectedItems.Count > 0)
                {
                    this.EditForm.Enabled = true;
                    this.DelForm.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Before any run, PackingDataTables is null and TotalCount is 0. Any error from the
        /// packing form is swallowed.
        /// </summary>
        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (var pf = new TabOrderPackingForm(PackingDataTables, TotalCount))
                    pf.ShowDialog(this);
            }
            catch { }
        }


        /// <summary>
        /// 온라인상에서 프린트 파일을 다운로드 하여 로컬 폴더에 저장하는 함수
        /// </summary>
        /// <param name="paperName">양식이름(파일명 맨앞 부분)</param>
        /// <param name="version">버전명(파일명의 '_'다음에 오는 부분 혹은 폴더경로상의 '_' 다음에 오는 부분 ex 5x6, 7x9...)</param>
        string GetPrintFormName2(string paperName, string version)
        {
            try
            {
                string res = "";
                // The client is created for each call, and the file is downloaded only when the
                // cached copy is missing.
                WebClient wc = new WebClient();
                // For paperName "A" and version "5x6" the URL ends in "A_5x6.xml", and res is that
                // file name under the fixed TOrder subfolder.
                string xml = Program.a.buPRINT + paperName + "_" + version + ".xml";
                string fileName = System.IO.Path.GetFileName(xml);

                // The downloaded file is cached under the running path and only downloaded when
                // absent. A failed download still returns the relative path.
                res = @"\TOrder\DaeHanTongWoon\" + fileName;
                string fullFileName = AppData.RunningPath + res;

                if (!System.IO.File.Exists(fullFileName))
                {
                    try
                    {
                        wc.DownloadFile(xml, fullFileName);
                    }
                    catch (Exception)
                    { }
                }

                return res;
            }
            catch { }
            return "";
        }

        #endregion

        /// <summary>
        /// Handles both order buttons. The selected form and its neighbour swap rid values and the
        /// list is reloaded.
        /// </summary>
        private void ridUpButton_Click(object sender, EventArgs e)
        {
            if (FormList.SelectedItems.Count == 0)
            {
                MessageBox.Show("순서를 바꿀 상품명 정리를 선택해주세요", "EMP CJ대한통운");
                return;
            }

            if (FormList.SelectedItems.Count > 1)
            {
                MessageBox.Show("순서를 바꿀 때에는 하나의 상품명 정리만 선택해주세요", "EMP CJ대한통운");
                return;
            }

            DataRowView selectedRow = FormList.SelectedItem as DataRowView;
            int selectedIndex = FormList.SelectedIndex;

            // value and rid come from the columns named in LoadFormList's SELECT.
            int targetFormNum = Convert.ToInt32(selectedRow["value"]);
            int targetFormRid = Convert.ToInt32(selectedRow["rid"]);
            int changeFormNum, changeFormRid, changeIndex;
            DataTable dt = selectedRow.Row.Table;

            // The Tag picks the direction: "UP" means one row up, and anything else means one row
            // down. Both buttons share this handler.
            string buttonType = (sender as Button)?.Tag?.ToString();
            if (buttonType == null)
                return;

            // Moving the first row up or the last row down does nothing.
            changeIndex = buttonType == null || !buttonType.Equals("UP") ? selectedIndex + 1 : selectedIndex - 1;
            if (changeIndex < 0 || changeIndex >= FormList.Items.Count)
                return;
            DataRowView changeFormNumAndRidAndIndex = FormList.Items[changeIndex] as DataRowView;

            changeFormNum = Convert.ToInt32(changeFormNumAndRidAndIndex["value"]);
            changeFormRid = Convert.ToInt32(changeFormNumAndRidAndIndex["rid"]);

            // The two rows' rid values are swapped so the list order changes, as LoadFormList
            // orders by rid.
            string sql = string.Format("update {0} set rid = '{1}' where number = '{2}'; update {0} set rid = '{3}' where number = '{4}';", AppData.TB_PrintDelivForm, targetFormRid.ToString(), changeFormNum.ToString(), changeFormRid.ToString(), targetFormNum.ToString());
            // Both UPDATE statements are sent in a single Execute call.
            m.Execute(sql);

            LoadFormList();
            // On the synchronous path ShowList first restores the old index, and this line then
            // moves the selection to the form's new position.
            FormList.SelectedIndex = changeIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // m is a lazy property, so reading it here opens a BeatMysql connection just to
            // dispose it if none was made before.
            if (m != null)
                m.Dispose();

            // components holds the tooltip control created with this.components.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. ridDownButton is wired to ridUpButton_Click and told apart by its
        /// Tag. testMode and gchk2 share one location, with testMode hidden. Preview and linkLabel1
        /// also start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryInvoicePrintForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pcount = new System.Windows.Forms.Label();
            this.PackingBT = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Cancel = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gchk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.gchk2 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.testMode = new System.Windows.Forms.CheckBox();
            this.DelForm = new System.Windows.Forms.Button();
            this.EditForm = new System.Windows.Forms.Button();
            this.AddForm = new System.Windows.Forms.Button();
            this.FormList = new BeatListBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.c1Report1 = new C1.C1Report.C1Report();
            this.c1PrintDocument1 = new C1.C1Preview.C1PrintDocument();
            this.ridDownButton = new System.Windows.Forms.Button();
            this.ridUpButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintDocument1)).BeginInit();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1263, 220);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 27);
            this.button2.TabIndex = 11;
            this.button2.Text = "양식 관리";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pcount);
            this.panel1.Controls.Add(this.PackingBT);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Print);
            this.panel1.Controls.Add(this.Preview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 361);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 65);
            this.panel1.TabIndex = 13;
            // 
            // pcount
            // 
            this.pcount.AutoSize = true;
            this.pcount.Location = new System.Drawing.Point(14, 8);
            this.pcount.Name = "pcount";
            this.pcount.Size = new System.Drawing.Size(0, 12);
            this.pcount.TabIndex = 13;
            // 
            // PackingBT
            // 
            this.PackingBT.Location = new System.Drawing.Point(10, 25);
            this.PackingBT.Name = "PackingBT";
            this.PackingBT.Size = new System.Drawing.Size(132, 27);
            this.PackingBT.TabIndex = 3;
            this.PackingBT.Text = "포장리스트 인쇄 (&K)";
            this.PackingBT.UseVisualStyleBackColor = true;
            this.PackingBT.Visible = false;
            this.PackingBT.Click += new System.EventHandler(this.PackingBT_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(10, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(348, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(451, 25);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(62, 27);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Print
            // 
            this.Print.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.Print.Location = new System.Drawing.Point(367, 25);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(78, 27);
            this.Print.TabIndex = 0;
            this.Print.Text = "발행 (&A)";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(353, 25);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(92, 27);
            this.Preview.TabIndex = 1;
            this.Preview.Text = "미리보기 (&P)";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Visible = false;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.인쇄하기_백그라운드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 426);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // gchk
            // 
            this.gchk.AutoSize = true;
            this.gchk.Location = new System.Drawing.Point(36, 291);
            this.gchk.Name = "gchk";
            this.gchk.Size = new System.Drawing.Size(207, 16);
            this.gchk.TabIndex = 3;
            this.gchk.Text = "묶음 배송 적용하여 발행 하기 (&Q)";
            this.c1SuperTooltip1.SetToolTip(this.gchk, "선택하신 양식에 적용된 묶음기준을 적용한 후, 송장을 발행 합니다.");
            this.gchk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(17, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "택배정보 선택";
            // 
            // RDSel2
            // 
            this.RDSel2.AutoSize = true;
            this.RDSel2.Location = new System.Drawing.Point(36, 78);
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Size = new System.Drawing.Size(127, 16);
            this.RDSel2.TabIndex = 1;
            this.RDSel2.TabStop = true;
            this.RDSel2.Text = "전체 자료 (0건) (&2)";
            this.RDSel2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(17, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "추가 옵션 설정";
            // 
            // RDSel1
            // 
            this.RDSel1.AutoSize = true;
            this.RDSel1.Location = new System.Drawing.Point(36, 52);
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Size = new System.Drawing.Size(139, 16);
            this.RDSel1.TabIndex = 0;
            this.RDSel1.TabStop = true;
            this.RDSel1.Text = "선택한 자료 (0건) (&1)";
            this.RDSel1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "송장을 발행할 자료 범위, 옵션을 설정 후 [발행] 버튼을 클릭하세요.";
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.ridDownButton);
            this.FormPanel.Controls.Add(this.ridUpButton);
            this.FormPanel.Controls.Add(this.gchk2);
            this.FormPanel.Controls.Add(this.linkLabel1);
            this.FormPanel.Controls.Add(this.testMode);
            this.FormPanel.Controls.Add(this.DelForm);
            this.FormPanel.Controls.Add(this.EditForm);
            this.FormPanel.Controls.Add(this.AddForm);
            this.FormPanel.Controls.Add(this.FormList);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.RDSel1);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.RDSel2);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Controls.Add(this.gchk);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(522, 426);
            this.FormPanel.TabIndex = 15;
            // 
            // gchk2
            // 
            this.gchk2.AutoSize = true;
            this.gchk2.Location = new System.Drawing.Point(36, 317);
            this.gchk2.Name = "gchk2";
            this.gchk2.Size = new System.Drawing.Size(322, 16);
            this.gchk2.TabIndex = 32;
            this.gchk2.Text = "송장 발행 후, 주문 상태를 [출고] 상태로 변경 하기 (&E)";
            this.gchk2.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(129, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(87, 12);
            this.linkLabel1.TabIndex = 31;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "송장 양식이란?";
            this.c1SuperTooltip1.SetToolTip(this.linkLabel1, "송장 용지의 종류 및 고객에 따라 <br>\n인쇄할 내용과 정렬/묶음 기준이 다를 수 있어, <br>\n<br>\n이를 사용자께서 직접 정의하여 사용할 수 있게 하는 <br>\n당사만의 독특하고 뛰어난 기능 입니다.");
            this.linkLabel1.Visible = false;
            // 
            // testMode
            // 
            this.testMode.AutoSize = true;
            this.testMode.Location = new System.Drawing.Point(36, 317);
            this.testMode.Name = "testMode";
            this.testMode.Size = new System.Drawing.Size(274, 16);
            this.testMode.TabIndex = 4;
            this.testMode.Text = "테스트 발행 하기 (가상 송장 번호로 인쇄) (&W)";
            this.c1SuperTooltip1.SetToolTip(this.testMode, "정상 인쇄 여부를 확인 하기 위해 송장번호를 가상의 번호로 인쇄합니다.");
            this.testMode.UseVisualStyleBackColor = true;
            this.testMode.Visible = false;
            // 
            // DelForm
            // 
            this.DelForm.Enabled = false;
            this.DelForm.Location = new System.Drawing.Point(430, 213);
            this.DelForm.Name = "DelForm";
            this.DelForm.Size = new System.Drawing.Size(75, 27);
            this.DelForm.TabIndex = 7;
            this.DelForm.Text = "삭제 (&D)";
            this.DelForm.UseVisualStyleBackColor = true;
            this.DelForm.Click += new System.EventHandler(this.DelForm_Click);
            // 
            // EditForm
            // 
            this.EditForm.Enabled = false;
            this.EditForm.Location = new System.Drawing.Point(430, 183);
            this.EditForm.Name = "EditForm";
            this.EditForm.Size = new System.Drawing.Size(75, 27);
            this.EditForm.TabIndex = 6;
            this.EditForm.Text = "수정 (&M)";
            this.EditForm.UseVisualStyleBackColor = true;
            this.EditForm.Click += new System.EventHandler(this.EditForm_Click);
            // 
            // AddForm
            // 
            this.AddForm.Location = new System.Drawing.Point(430, 153);
            this.AddForm.Name = "AddForm";
            this.AddForm.Size = new System.Drawing.Size(75, 27);
            this.AddForm.TabIndex = 5;
            this.AddForm.Text = "추가 (&I)";
            this.AddForm.UseVisualStyleBackColor = true;
            this.AddForm.Click += new System.EventHandler(this.AddForm_Click);
            // 
            // FormList
            // 
            this.FormList.DItems = null;
            this.FormList.FormattingEnabled = true;
            this.FormList.ItemHeight = 12;
            this.FormList.Location = new System.Drawing.Point(20, 153);
            this.FormList.Name = "FormList";
            this.FormList.Size = new System.Drawing.Size(405, 88);
            this.FormList.TabIndex = 2;
            this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // c1Report1
            // 
            this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
            this.c1Report1.ReportName = "c1Report1";
            // 
            // ridDownButton
            // 
            this.ridDownButton.Location = new System.Drawing.Point(455, 120);
            this.ridDownButton.Name = "ridDownButton";
            this.ridDownButton.Size = new System.Drawing.Size(50, 27);
            this.ridDownButton.TabIndex = 36;
            this.ridDownButton.Tag = "DOWN";
            this.ridDownButton.Text = "순서↓";
            this.c1SuperTooltip1.SetToolTip(this.ridDownButton, "양식의 순서를 아래로 내립니다.");
            this.ridDownButton.UseVisualStyleBackColor = true;
            this.ridDownButton.Click += new System.EventHandler(this.ridUpButton_Click);
            // 
            // ridUpButton
            // 
            this.ridUpButton.Location = new System.Drawing.Point(399, 120);
            this.ridUpButton.Name = "ridUpButton";
            this.ridUpButton.Size = new System.Drawing.Size(50, 27);
            this.ridUpButton.TabIndex = 35;
            this.ridUpButton.Tag = "UP";
            this.ridUpButton.Text = "순서↑";
            this.c1SuperTooltip1.SetToolTip(this.ridUpButton, "양식의 순서를 위로 올립니다.");
            this.ridUpButton.UseVisualStyleBackColor = true;
            this.ridUpButton.Click += new System.EventHandler(this.ridUpButton_Click);
            // 
            // DeliveryInvoicePrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(677, 426);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryInvoicePrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "송장발행";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintDocument1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
