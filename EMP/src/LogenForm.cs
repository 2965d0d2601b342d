/*
 * Issues courier waybills for orders and manages the saved print forms for one delivery type.
 * LoadFormList fills FormList from the forms table, and the add, edit, delete and reorder buttons
 * change that table and then reload the list. Print_Click runs RunPrint. RunPrint validates the
 * chosen form's ID/PW against web services. A worker thread then loads the parent's orders, sends
 * them in batches to the delivery web service and writes the returned sender and waybill numbers
 * into the rows. When the worker ends, the UI thread keeps the packing tables for PackingBT and,
 * outside test mode, saves each issued group's numbers to the database. Every database call goes
 * through the lazily created m connection, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;

namespace EMP {
    public class LogenForm : Form {
        /// <summary>
        /// Must implement IPrintable, because RunPrint casts it to get the order query for the
        /// selected or full grid.
        /// </summary>
        System.Windows.Forms.Control parent = null;
        private CommonLib.BeatMysql _m;
        /// <summary>
        /// Creates the connection on first read with the user's connection settings. If
        /// construction throws, it returns null and the next read tries again.
        /// </summary>
        private CommonLib.BeatMysql m {
            get {
                try {
                    if(_m == null) {
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                } catch { }
                return null;
            }
        }
        public string SaveFileName { get; set; }

        /// <summary>
        /// Table that holds the saved print forms; LoadFormList and DeleteLogenForm read and write
        /// it.
        /// </summary>
        private string FormTableName = AppData.TB_PrintDelivForm;


        /// <summary>
        /// Set together with TotalCount only after a RunPrint worker pass succeeds. PackingBT_Click
        /// hands both to the packing form, so they are null and 0 until then.
        /// </summary>
        List<System.Data.DataTable[]> PackingDataTables;
        /// <summary>
        /// Row count of OrderData from the last successful run, passed to the packing list form.
        /// </summary>
        int TotalCount = 0;

        private System.ComponentModel.IContainer components = null;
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

        /// <summary>
        /// Bundled shipping (gchk) starts checked, and the progress bar stays hidden until a
        /// preview or print starts.
        /// </summary>
        public LogenForm(System.Windows.Forms.Control parent) {
            try {
                this.parent = parent;
                InitializeComponent();
                gchk.Checked = true;
                progressBar1.Visible = false;
                LoadFormList();
            } catch { }
        }

        private void LoadFormList() {
            try {
                // Each row has number as value, subject as name, and rid. Rows are sorted by rid
                // then number, so rid sets the display order that the up/down buttons swap.
                var ds = m.GetDataSet(string.Format("select number as value,Concat(subject) as name,rid from {0} where delivey_type='로젠택배' order by rid, number", FormTableName), FormTableName);
                // Users whose level is not the client level get the list filled from a background
                // thread. Others get it inline. ShowList marshals to the UI thread in both cases,
                // but the query itself runs here either way.
                if(AppData.User.AMPUserLevel != "거래처") {

                    var t = new System.Threading.Thread(() => {
                        try {
                            ShowList(ds);
                        } catch { }
                    });
                    t.SetApartmentState(Program.DefState);

                    t.Start();
                } else {
                    ShowList(ds);
                }
            } catch { }
        }
        /// <summary>
        /// Invoke moves the rebind onto the UI thread. The previous index is restored by position,
        /// not by form. For example, if index 2 was selected before the reload, index 2 stays
        /// selected even when a different form now sits there.
        /// </summary>
        private void ShowList(System.Data.DataSet ds) {
            this.Invoke((c) => {
                try {
                    var i = FormList.SelectedIndex;
                    FormList.SetDataTable(ds.Tables[FormTableName]);
                    if(i >= 0) FormList.SelectedIndex = i;
                } catch { }
            });
        }

        /// <summary>
        /// 양식을 이용하여 데이터를 루핑하여 출력해주는 함수
        /// Preview(true=미리보기,false=인쇄)
        /// </summary>
        private void Preview_Click(object sender, System.EventArgs e) {
            try {
                if(FormList.SelectedItem == null) {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.", "확인");
                    return;
                }
                var FormNumber = Convert.ToInt32(FormList.GetDataValue());
                // Numbers of 10000 and above mark custom forms. Preview, edit and delete all
                // refuse them. For example, 10003 shows a message and 12 continues.
                if(FormNumber >= 10000) {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }

                // Inputs are disabled while RunPrint runs, because RunPrint pumps messages with
                // DoEvents and a second click could otherwise start another run.
                this.FormPanel.Enabled = false;
                this.Print.Enabled = false;
                this.Preview.Enabled = false;
                this.Cancel.Enabled = false;
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = true;
                this.progressBar1.Value = 10;
                RunPrint(FormNumber, true);
                this.progressBar1.Value = 100;
                this.progressBar1.Visible = false;
                this.FormPanel.Enabled = true;
                this.Print.Enabled = true;
                this.Preview.Enabled = true;
                this.Cancel.Enabled = true;
            } catch { }
        }

        private void Print_Click(object sender, System.EventArgs e) {
            if(FormList.SelectedItem == null) {
                MessageBox.Show("발행 하실 택배정보를 선택해 주십시오.");
                return;
            }
            var FormNumber = Convert.ToInt32(FormList.GetDataValue());

            // The confirmation is skipped once the INI key DHConfirmView reads true, and DoConfirm
            // is given the same key. The status named in the message follows gchk2.
            if(!Convert.ToBoolean(EMPLicense.INI.ReadIni("DHConfirmView", "False"))) {
                if(!AppData.DoConfirm(string.Format("인쇄 요청한 주문건은 [{0}] 상태로 변경되고, 발행된 송장번호가 자동으로 입력됩니다.", gchk2.Checked ? "출고" : "송장입력"), "- 인쇄중 오류가 발생하여도, 송장번호는 입력됩니다.\n- 한번 발행된 자료를 재발행 하셔도 기존 송장번호로 재 출력 됩니다.\n\n모든 사항을 숙지하였으며, 송장 발행을 진행 하시겠습니까?", 30, C1.Win.C1Win7Pack.TaskDialogCommonButtons.Yes, "DHConfirmView")) {
                    return;
                }
            }
            this.FormPanel.Enabled = false;
            this.Print.Enabled = false;
            this.Preview.Enabled = false;
            this.Cancel.Enabled = false;
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            PackingBT.Visible = false;
            RunPrint(FormNumber, false);
            this.progressBar1.Value = 100;
            this.progressBar1.Visible = false;
            this.FormPanel.Enabled = true;
            // After issuing, Print and Preview stay disabled while Cancel and PackingBT become
            // available. The packing list then uses the tables this run stored.
            this.Print.Enabled = false;
            this.Preview.Enabled = false;
            this.Cancel.Enabled = true;
            PackingBT.Visible = true;

        }


        /// <summary>
        /// 양식을 이용하여 데이터를 루핑하여 출력해주는 함수 Demon
        /// </summary>
        /// <param name="FormNumber">출력 양식의 번호</param>
        /// <param name="Preview">true=미리보기,false=인쇄</param>
        private void RunPrint(int FormNumber, bool Preview) {
            try {


                // The FormInfo table's first row supplies id, pw and delivey_type. These are used
                // for the checks and sent with every batch.
                using(var FormInfoDS = OrderProcess.GetPrintDelivForm(m, FormNumber)) {
                    using(var wc = new CommonLib.BeatHttp()) {
                        var FormInfo = FormInfoDS.Tables["FormInfo"].Rows[0];

                        // 양식에 ID/PW 가 없을떈 오류창후 종료
                        if(Convert.ToString(FormInfo["id"]) == "" || Convert.ToString(FormInfo["pw"]) == "") {
                            MessageBox.Show("출력 양식에 로젠택배 ID/PW가 입력되지 않았습니다.");
                            return;
                        }

                        //ID/PW 연동 확인
                        if(AppData.DelivWeb.DelivIdCheckLogen(AppData.User.AMPKey, Convert.ToString(FormInfo["id"]), Convert.ToString(FormInfo["pw"])) == "N") {
                            MessageBox.Show("입력하신 로젠택배 고객사코드는 연동이 불가능합니다.\n아이디 또는 비밀번호를 확인하여 주시기 바랍니다.");
                            return;
                        }
                        progressBar1.Value = 20;
                        try {
                            // CheckLGAgree reports failure only by throwing. Its message is shown
                            // and the run ends before any order data is loaded.
                            CheckLGAgree(FormInfo);
                        } catch(Exception ex) {
                            MessageBox.Show(ex.Message);
                            return;
                        }

                        // Collects every JSON object returned by all batches, in arrival order.
                        // The result loop below walks it once.
                        System.Net.Json.JsonArrayCollection ResultList = new System.Net.Json.JsonArrayCollection();


                        var errlist = new List<string>();
                        var new_label_data = new Dictionary<string, List<System.Data.DataRow>>();
                        var new_label_row = new List<System.Data.DataRow>();
                        var output = new System.Data.DataSet();
                        var selectedNumberWhere = "";

                        // obj_num advances for every result object, whether it succeeded or
                        // failed. f_num counts only successes, for the pcount summary.
                        int obj_num = 0;
                        // Holds the worker's exception so the UI thread can rethrow it after the
                        // wait loop, where the outer catch handles it.
                        Exception inner_e = null;
                        string orderBy = "";

                        int f_num = 0;

                        var t = new System.Threading.Thread(() => {
                            try {
                                progressBar1.Value = 10;
                                // RDSel1 checked means only the selected rows; otherwise all rows.
                                // orderBy keeps the text after "ORDER BY ", e.g. "... ORDER BY
                                // gname asc" gives "gname asc". With no such clause, index 1
                                // throws, the catch swallows it, and orderBy stays "".
                                string selSql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                                try {
                                    orderBy = selSql.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                                } catch { }
                                progressBar1.Value = 20;
                                output = OrderProcess.GetOutputDataSet(m, selSql, gchk.Checked, FormNumber, OutputType.송장인쇄);
                                output.Tables[0].TableName = "OrderData";
                                // Builds an IN list from every row's org_number, e.g. rows 101 and
                                // 102 give "number in (101,102)". The database update later limits
                                // each group to these numbers.
                                selectedNumberWhere = $"number in ({string.Join(",", (from System.Data.DataRow o in output.Tables["OrderData"].AsEnumerable() select Convert.ToString(o["org_number"])).ToArray())})";

                                var GitaCount = output.Tables["OrderData"].AsEnumerable().Count(o => Convert.ToString(o["deliv_method"]) == "기타");

                                // Any order with deliv_method "기타" stops the run before anything
                                // is sent. The message names the first recipient and the count,
                                // and the outer catch recognises its text and only shows it.
                                if(GitaCount > 0) {
                                    var row = output.Tables["OrderData"].AsEnumerable().First(o => Convert.ToString(o["deliv_method"]) == "기타");
                                    throw new Exception($"출력 대상 데이터에, 배송 방법이 [기타]인 주문이 있습니다.\r\n\r\n" +
                                    $"----------- 수령자:{row["gname"]}님 등 총 {GitaCount}건 -----------\r\n\r\n" +
                                    "배송방법을 무료배송,선결제 또는 착불로 수정하신 후 재시도해 주십시오.");
                                }

                                // Must run before batching so the copied tables carry the extra
                                // columns. Adding an existing column name throws, so it runs once
                                // per output DataSet.
                                AddLGColumns(FormInfo, output);

                                progressBar1.Value = 30;

                                // 전송해야할 송장 총 건수 ( 한번 요청시 곱을 되돌려 주는 방식이 아니라.. 따로해줌 )
                                var total = output.Tables["OrderData"].AsEnumerable().Count();
                                // pg stops at 10, so the bar moves only from 31 to 40 while
                                // batches are sent.
                                int pg = 0;
                                // Rows are grouped by temp_group_key so a bundle always travels in
                                // one request, and Batch(30) puts 30 groups in each request. For
                                // example, 75 groups give requests of 30, 30 and 15 groups.
                                output.Tables["OrderData"].AsEnumerable().GroupBy(o => Convert.ToString(o["temp_group_key"])).Batch(30).ForEach(o => {
                                    if(pg < 10) ++pg;
                                    progressBar1.Value = 30 + pg;
                                    // Each batch is tried up to three times with a one-second
                                    // pause after a failure. If all three fail, no exception
                                    // leaves the loop and that batch's results are simply absent,
                                    // which the count check below detects.
                                    for(var i = 0; i < 3; i++) {
                                        try {
                                            System.Data.DataTable tb = null;
                                            o.ForEach(o2 => {
                                                if(tb == null)
                                                    tb = o2.CopyToDataTable();
                                                else tb.Merge(o2.CopyToDataTable());
                                            });

                                            // tb is null only for an empty batch. Throwing makes
                                            // that count as a failed attempt.
                                            if(tb == null) throw new Exception("1");
                                            // For program code amp_eltedex, rows with site_code
                                            // A077 have ocode cut to the text before the first
                                            // space, e.g. "A12 x" becomes "A12". The same cut is
                                            // applied to result rows further down.
                                            if(AppData.User.ProgramCode == "amp_eltedex")
                                                foreach(System.Data.DataRow row_item in tb.Rows)
                                                    if(Convert.ToString(row_item["site_code"]) == "A077") {
                                                        string[] tmp_oname = Convert.ToString(row_item["ocode"]).Split(' ');
                                                        row_item["ocode"] = tmp_oname[0];
                                                    }

                                            AddDHInfoToServer(Preview, testMode.Checked, FormInfoDS, wc, tb, ResultList);
                                        } catch {
                                            System.Threading.Thread.Sleep(1000);
                                            continue;
                                        }
                                        break;
                                    }
                                });
                                progressBar1.Value = 80;
                                foreach(System.Net.Json.JsonObject item in ResultList) {
                                    System.Net.Json.JsonObjectCollection o = (System.Net.Json.JsonObjectCollection)item;

                                    string key;
                                    // On success, sender and sendno are copied onto every
                                    // OrderData row with that groupkey. An empty sendno throws
                                    // inside the row loop. A failed result only adds its msg to
                                    // errlist.
                                    if(Convert.ToBoolean(o["result"].GetValue())) {
                                        key = Convert.ToString(o["groupkey"].GetValue());
                                        new_label_row = new List<System.Data.DataRow>();
                                        foreach(System.Data.DataRow dr in output.Tables["OrderData"].AsEnumerable().Where(b => b["temp_group_key"].ToString() == key)) {
                                            try {
                                                dr["sender"] = Convert.ToString(o["sender"].GetValue());
                                                dr["sendno"] = Convert.ToString(o["sendno"].GetValue());

                                                var send = Convert.ToString(dr["sendno"]);
                                                if(send == "" || send == null) throw new Exception("송장번호 저장 실패. 재시도 부탁드립니다.");
                                            } catch(Exception ex) {
                                                MessageBox.Show($"로젠택배 송장 발행 중 오류가 발생했습니다.\n오류내용: {ex.Message}");
                                                // Rethrown so the worker stops and the run is
                                                // reported as failed.
                                                throw;
                                            }
                                        }
                                        // new_label_data records which groups received numbers.
                                        // Only those groups are written to the database later. The
                                        // row stored is the OrderData row at position obj_num.
                                        if(new_label_data.ContainsKey(key)) {
                                            new_label_data[key].Add(output.Tables["OrderData"].Rows[obj_num]);
                                        } else {
                                            new_label_row.Add(output.Tables["OrderData"].Rows[obj_num]);
                                            if(AppData.User.ProgramCode == "amp_eltedex")
                                                foreach(System.Data.DataRow row_item in new_label_row)
                                                    if(Convert.ToString(row_item["site_code"]) == "A077") {
                                                        string[] tmp_oname = Convert.ToString(row_item["ocode"]).Split(' ');
                                                        row_item["ocode"] = tmp_oname[0];
                                                    }
                                            new_label_data.Add(key, new_label_row);
                                        }
                                        f_num++;
                                    } else errlist.Add(o["msg"].GetValue().ToString());
                                    obj_num++;

                                }

                                // total counts rows while ResultList counts returned objects, so
                                // one object per row is expected. For example, 40 rows with 38
                                // results throws, which also catches a batch that failed all its
                                // retries.
                                if(total != ResultList.Count)
                                    throw new Exception("전송한 데이터보다 수신된 데이터가 적습니다. 송장번호 생성이 정상적이지 않습니다. 잠시후 재시도 요망!( different delivnumber )");


                                pcount.Visible = true;
                                pcount.Text = $"총 {Convert.ToString(total)}건 중 {Convert.ToString(f_num)}건 발행성공";
                            } catch(Exception ex) {
                                inner_e = ex;
                            }
                        });
                        t.SetApartmentState(Program.DefState);

                        t.Start();
                        // The UI thread polls every 50 ms and pumps messages so the window keeps
                        // painting until the worker finishes.
                        while(t.IsAlive) {
                            System.Threading.Thread.Sleep(50);
                            Application.DoEvents();
                        }
                        if(inner_e != null) throw inner_e;


                        progressBar1.Value = 90;

                        // Reached only when the worker succeeded. From here on the UI thread works
                        // with the output rows and group results the worker left behind.
                        TotalCount = output.Tables["OrderData"].Rows.Count;
                        PackingDataTables = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, false, orderBy);

                        // Test mode skips all database writes, so nothing issued in that mode is
                        // saved against the orders.
                        if(!testMode.Checked) {
                            // GroupKey(발행 여부) 단위로 서버로 송장 발행 정보 전송
                            foreach(var g in output.Tables["OrderData"].AsEnumerable().GroupBy(o => o["temp_group_key"])) {
                                if(!new_label_data.ContainsKey(Convert.ToString(g.Key))) continue;
                                // The text starts with the group's first row number and adds the
                                // IN list. For example, number 101 with "number in (101,102)"
                                // gives "101 and (number in (101,102))".
                                string groupWhere = $"{Convert.ToInt64(g.First()["number"])} and ({selectedNumberWhere})";
                                try {
                                    (new EMP.Common.Repeat<CommonLib.BeatMysql>(m, 1000, 30000))
                                    .SetIgnoredException(typeof(MySql.Data.MySqlClient.MySqlException))
                                    .UntilNotNullOrFalse((mysql) => {
                                        return OrderProcess.UpdateSendInfo(m, groupWhere, Convert.ToString(g.First()["sender"]), Convert.ToString(g.First()["sendno"]), "로젠택배 송장번호 발행", gchk.Checked, gchk2.Checked);
                                    });
                                } catch(Exception ex) {
                                    errlist.Add(ex.Message);
                                }
                            }
                        }
                        // Server rejection messages and update failures are joined with newlines
                        // into one exception and reported through ErrorReport.
                        if(errlist.Count > 0) {
                            throw new Exception(string.Join("\n", errlist.ToArray()));
                        }

                        progressBar1.Value = 90;
                    }
                }
            } catch(Exception ex) {
                // Errors whose text contains either of these two phrases are shown in a plain
                // message box. Every other error goes to ErrorReport.
                if(ex.Message.Contains("묶음 확인 후 재출력")) {
                    MessageBox.Show(ex.Message);
                    return;
                }
                if(ex.Message.Contains("배송 방법이 [기타]인 주문이 있습니다")) {
                    MessageBox.Show(ex.Message);
                    return;
                }
                AppData.ErrorReport(ex, "로젠택배 송장 발행중 오류가 발생했습니다.", true, true);
            }
        }

        /// <summary>
        /// Sends one batch. The batch table and the FormInfo table are JSON-encoded and passed with
        /// the user key and test flag. The reply must parse as a JSON array, and each element is
        /// appended to ResultList. A parse failure or non-array reply throws before anything is
        /// added, and the retry loop counts that as a failed attempt.
        /// </summary>
        private void AddDHInfoToServer(bool Preview, bool TestMode, System.Data.DataSet FormInfoDS, CommonLib.BeatHttp wc, System.Data.DataTable tb, System.Net.Json.JsonArrayCollection ResultList) {
            Application.DoEvents();
            string s = "";
            string tbJson = CommonData.AppUtils.JsonEncode(tb);
            string formInfoDsJson = CommonData.AppUtils.JsonEncode(FormInfoDS.Tables["FormInfo"]);


            // The encoding and the session cookie are set on the shared wc before every batch
            // request.
            wc.setEncoding("utf-8");
            wc.setCookie("PHPSESSID=" + AppData.User.AMPKey);

            s = AppData.DelivWeb.PublishDelivLogen(AppData.User.AMPKey, tbJson, formInfoDsJson, TestMode);
            ((System.Net.Json.JsonArrayCollection)new System.Net.Json.JsonTextParser().Parse(s)).ForEach((o) => ResultList.Add(o));
        }

        /// <summary>
        /// Adds empty string columns for recipient codes and names, barcodes, full product names,
        /// price text, page counts and similar values. Every row starts with DBNull in them until
        /// filled.
        /// </summary>
        private static void AddLGColumns(System.Data.DataRow FormInfo, System.Data.DataSet output) {
            // 아래는 로젠 추가 컬럼들
            var tb = output.Tables["OrderData"];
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
        /// Runs two checks in order and throws on the first failure. First, DelivStatusCheck for
        /// the form's delivey_type must not return regist "0"; its msg becomes the error. Then
        /// CheckLogenAllow must accept the form's id and pw. The service reuses the AmpWeb cookie
        /// container.
        /// </summary>
        private static void CheckLGAgree(System.Data.DataRow FormInfo) {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            using(var wsa = new EMP.emp_omp.kr.co.fenralix.amp.EMP_OMPService()) {

                wsa.CookieContainer = AppData.AmpWeb.CookieContainer;
                jObject = Newtonsoft.Json.Linq.JObject.Parse(wsa.DelivStatusCheck(AppData.User.AMPKey, FormInfo["delivey_type"].ToString()));
                if(Convert.ToString(jObject["regist"]) == "0") {
                    throw new Exception(Convert.ToString(jObject["msg"]));
                }
                if(wsa.CheckLogenAllow(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["id"]), Convert.ToString(FormInfo["pw"])) == false) {
                    throw new Exception("로젠택배 사용 권한이 없습니다.");
                }
            }
        }



        /// <summary>
        /// Walks the installed printers, assigning each name to one PrinterSettings and returning
        /// the first that reports IsDefaultPrinter. Returns "" when none matches or enumeration
        /// throws.
        /// </summary>
        private string GetDefaultPrinter() {
            try {
                var PrintDoc = new System.Drawing.Printing.PrinterSettings();
                var PrnInstallList = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                for(int iy = 0; iy < PrnInstallList.Count; iy++) {
                    PrintDoc.PrinterName = PrnInstallList[iy];
                    if(PrintDoc.IsDefaultPrinter) {
                        return PrnInstallList[iy];
                    } else continue;

                }
            } catch { }
            return "";
        }

        private void AddForm_Click(object sender, System.EventArgs e) {
            // pk 0 opens the editor for a new form. The list reloads only when the editor returns
            // OK.
            EditLGPrintForm(0);
        }

        private void EditForm_Click(object sender, System.EventArgs e) {
            var number = Convert.ToInt32(FormList.GetDataValue());

            if(number >= 10000) {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }
            EditLGPrintForm(number);
        }

        private void DelForm_Click(object sender, System.EventArgs e) {
            var number = Convert.ToInt32(FormList.GetDataValue());

            if(number >= 10000) {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }
            // The delete only matches rows with is_default='N', so default forms survive even
            // after confirmation. The delete log is written only when Delete reports success.
            if(AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다 .")) {
                DeleteLogenForm(number, FormList.GetDataName());
            }
        }

        private void EditLGPrintForm(int pk) {
            try {
                using(var EM = new LogenOrderForm(pk)) {
                    EM.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    EM.FormBorderStyle = FormBorderStyle.FixedDialog;
                    EM.MinimizeBox = false;
                    EM.MaximizeBox = false;
                    EM.MinimumSize = EM.Size;
                    if(EM.ShowDialog(this) == DialogResult.OK)
                        LoadFormList();
                }
            } catch { }
        }
        // 로젠 양식 삭제함수
        private void DeleteLogenForm(int pk, string formNm) {
            try {
                if(m.Delete(FormTableName, $"number={pk} and is_default='N'")) {
                    using(var master = new CommonLib.BeatMysql(AppData.User.UserConnProd)) {
                        AppData.AddDeleteLog(master, "ORDER", "양식삭제", $"로젠택배 [{formNm}] 양식 삭제");
                    }
                }
                // Shared form data is refreshed on a background thread while LoadFormList runs at
                // once without waiting for it.
                var t = new System.Threading.Thread(() => {
                    try {
                        AppData.GetLogenList();
                        AppData.User.FireMallChanged();
                    } catch { }
                });
                t.SetApartmentState(Program.DefState);

                t.Start();
                LoadFormList();
            } catch { }
        }

        // 품목 리스트 선택
        private void FormList_SelectedIndexChanged(object sender, System.EventArgs e) {
            try {
                // Edit and Delete become enabled once anything is selected. Nothing in this
                // handler disables them again.
                if(FormList.SelectedItems.Count > 0) {
                    EditForm.Enabled = true;
                    DelForm.Enabled = true;
                }
            } catch { }
        }

        // 포장 리스트 인쇄
        private void PackingBT_Click(object sender, System.EventArgs e) {
            try {
                // Uses the tables and count from the last successful run.
                using(TabOrderPackingForm DHP = new TabOrderPackingForm(PackingDataTables, TotalCount)) {
                    DHP.ShowDialog(this);
                }
            } catch { }
        }
        /// <summary>
        /// Builds the file name from Program.a.buPRINT plus paperName_version.xml, e.g. "A4" and
        /// "2" give A4_2.xml. It returns the relative path under a fixed folder below
        /// AppData.RunningPath. The file is downloaded only when missing, download errors are
        /// ignored, and the path is returned either way.
        /// </summary>
        private string GetPrintFormName2(string paperName, string version) {
            try {
                string resultString = "";
                using(var wc = new System.Net.WebClient()) {
                    string strPrintFormURL = Program.a.buPRINT + paperName + "_" + version + ".xml";
                    string fileNm = System.IO.Path.GetFileName(strPrintFormURL);
                    resultString = @"\TOrder\DaeHanTongWoon\" + fileNm;
                    string fileName = AppData.RunningPath + resultString;
                    if(!System.IO.File.Exists(fileName)) {
                        try {
                            wc.DownloadFile(strPrintFormURL, fileName);
                        } catch(Exception) { }
                    }

                }
                return resultString;
            } catch { }
            return "";

        }

        /// <summary>
        /// Serves both order buttons, whose Tag is "UP" or "DOWN". It swaps the rid values of the
        /// selected form and its neighbour. For example, index 3 with rid 7 moving up to index 2
        /// with rid 5 leaves the selected form with 5 and the neighbour with 7. The list then
        /// reloads and the moved item is reselected.
        /// </summary>
        private void ridUpButton_Click(object sender, System.EventArgs e) {
            if(FormList.SelectedItems.Count == 0) {
                MessageBox.Show("순서를 바꿀 상품명 정리를 선택해주세요", "EMP CJ대한통운");
                return;
            }
            if(FormList.SelectedItems.Count > 1) {
                MessageBox.Show("순서를 바꿀 때에는 하나의 상품명 정리만 선택해주세요", "EMP CJ대한통운");
                return;
            }
            var data = (this.FormList.SelectedItem as System.Data.DataRowView);
            int selectedIndex = FormList.SelectedIndex;
            int number = Convert.ToInt32(data["value"]);
            int rid = Convert.ToInt32(data["rid"]);
            string type = (sender as Button)?.Tag?.ToString();
            if(type == null) return;
            int targetIndex = type?.Equals("UP") == true ? selectedIndex - 1 : selectedIndex + 1;
            // Moving past either end of the list does nothing.
            if(targetIndex < 0 || targetIndex >= FormList.Items.Count) return;
            var data2 = (FormList.Items[targetIndex] as System.Data.DataRowView);
            int number2 = Convert.ToInt32(data2["value"]);
            int rid2 = Convert.ToInt32(data2["rid"]);
            var sql = $"update {AppData.TB_PrintDelivForm} set rid = '{rid.ToString()}' where number = '{number2.ToString()}'; " +
                       $"update {AppData.TB_PrintDelivForm} set rid = '{rid2.ToString()}' where number = '{ number.ToString()}';";
            m.Execute(sql);
            LoadFormList();
            FormList.SelectedIndex = targetIndex;
        }

        /// <summary>
        /// Releases the shared connection before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(m != null) {
                m.Dispose();
            }
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both order buttons are wired to ridUpButton_Click and told apart only
        /// by Tag. Preview, testMode, linkLabel1 and PackingBT start hidden, and Edit and Delete
        /// start disabled.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogenForm));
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
            // LogenForm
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
            this.Name = "LogenForm";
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
