/*
 * Exports the products chosen in a parent grid to a file that Excel can open, using one of several
 * templates. LoadFormList builds the template list from the parent control, the user level, the
 * user's options and any server templates returned by a web service. Download_Click confirms the
 * target path, stores built-in template choices in the INI, disables the controls and starts bg1
 * with the template key and the checkbox states. bg1_DoWork asks the parent for SQL. It then
 * builds one table per template and writes it through a C1FlexGrid or as HTML, or it hands server
 * templates to MakeProdExcelOMP. The completion handlers restore the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using EMPLicense;
using EMP.Ext;
using INI = EMPLicense.INI; // the settings AppData.DoConfirm writes (CommonData.INI is another file)

namespace EMP.Common.Excel
{
    public partial class TabProdExcelForm : Form, ISelectMall
    {
        /// <summary>
        /// parent must be set before LoadFormList, which chooses the templates from parent.Name and
        /// parent.Text.
        /// </summary>
        public TabProdExcelForm(Control parent)
        {
            this.parent = parent;
            // InitializeComponent has to run before LoadFormList, which binds FormList and sets
            // its SelectedIndex. The progress bar is hidden here and is shown again only by
            // ReadyStart while an export runs.
            InitializeComponent();
            progressBar1.Visible = false;
            LoadFormList();
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string before
        /// MySqlHelper.EscapeString escapes quotes and backslashes. No quotes are added, so each
        /// caller wraps the result itself, either as '{0}' or by joining the values with "','".
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Fills the template list. The value column holds either a built-in Korean template name
        /// or a server template number of 10000 or more.
        /// </summary>
        private void LoadFormList()
        {
            // Keeps the current selection so that reloading the list does not jump back to the
            // remembered template.
            int sidx = this.FormList.SelectedIndex;

            // Each row is a pair of key and display text. The key strings, such as 상품기본, are
            // compared later in Download_Click, bg1_DoWork and FormList_SelectedIndexChanged. A
            // key renamed here has to be renamed in all those places too, or that template falls
            // into their default cases.
            DataTable DefaultExcelForm = new DataTable();
            DefaultExcelForm.Columns.Add("value");
            DefaultExcelForm.Columns.Add("name");

            // A 공급처 user gets only the slave template, and the remembered template is not applied.
            if (AppData.User.AMPUserLevel == "공급처")
            {
                DefaultExcelForm.Rows.Add("슬레이브기본", "[슬레이브기본] 슬레이브 전용양식");

                this.FormList.SetDataTable(DefaultExcelForm); // 양식 리스트
                // Because of this return, no server templates are fetched, selectExcelNum keeps
                // its earlier value and the earlier selection is not restored. This user level
                // always sees only the single slave template.
                return;
            }
            else
            {
                #region 스위치문
                // The switch compares the parent's Name property. Only these three names pick a
                // reduced list, and every other parent gets the full product list from the default
                // branch.
                switch (parent.Name)
                {
                    case "TabProdTemplate":
                        // Contains means any parent text that holds 품목정보고시 gets the notice
                        // template, whose export reads each template's notice data in bg1_DoWork.
                        // Every other template window gets 템플릿기본.
                        if (parent.Text.Contains("품목정보고시"))
                        {
                            DefaultExcelForm.Rows.Add("품목고시템플릿", "[품목고시템플릿] 품목정보 전용양식");
                        }
                        else
                        {
                            DefaultExcelForm.Rows.Add("템플릿기본", "[템플릿기본] 기본옵션양식");
                        }
                        break;

                    case "TabProdDetailWindow":
                        DefaultExcelForm.Rows.Add("옵션기본", "[옵션기본] 기본옵션양식");
                        break;

                    case "TabStockConfigForm":
                        // Both entries use the key 옵션기본, so bg1_DoWork builds the same option
                        // export either way. configType changes only the text shown in the list.
                        if (!(string.IsNullOrEmpty(this.configType)))
                        {
                            DefaultExcelForm.Rows.Add("옵션기본", "[옵션기본] 상품입고양식");
                        }
                        else
                        {
                            DefaultExcelForm.Rows.Add("옵션기본", "[옵션기본] 재고옵션양식");
                        }
                        break;

                    default:
                        // These three templates are offered to every user level that reaches the
                        // default branch. That includes 거래처 users, whose list ends with them.
                        DefaultExcelForm.Rows.Add("상품기본", "[상품기본] 기본상품양식");
                        DefaultExcelForm.Rows.Add("옵션기본", "[옵션기본] 기본옵션양식");
                        DefaultExcelForm.Rows.Add("품목정보기본", "[품목정보기본] 품목정보 전용양식");

                        if (AppData.User.AMPUserLevel != "거래처")
                        {
                            DefaultExcelForm.Rows.Add("슬레이브기본", "[슬레이브기본] 슬레이브 전용양식");

                            // The same CheckEAS("m0020") test also decides whether the Qoo10 and
                            // ENSOGO exports add their per-site content columns in bg1_DoWork.
                            if (AppData.CheckEAS("m0020"))
                            {
                                DefaultExcelForm.Rows.Add("개별상세설명기본", "[개별상세설명기본] 개별상세설명 전용양식");
                            }

                            DefaultExcelForm.Rows.Add("상품제안기본", "[상품제안기본] 상품 제안서");
                            DefaultExcelForm.Rows.Add("등록현황기본", "[등록현황기본] 상품등록 현황양식");

                            // Qoo10, EnsoGo, 연동시에만
                            if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010"))
                            {
                                DefaultExcelForm.Rows.Add("Qoo10상품기본", "[상품기본] Qoo10상품기본");
                            }
                            if (AppData.User.globalList.Contains("C005"))
                            {
                                DefaultExcelForm.Rows.Add("ENSOGO상품기본", "[상품기본] 엔소고 상품기본");
                            }
                            if (AppData.User.coupangCustom)
                            {
                                DefaultExcelForm.Rows.Add("쿠팡옵션기본", "[옵션기본] 쿠팡옵션 전용양식");
                            }
                            if (AppData.User.isSingle)
                            {
                                DefaultExcelForm.Rows.Add("분리상품기본", "[분리상품기본] 분리상품 전용양식");
                            }

                            #region 서버 양식 목록
                            // Server templates are fetched on a separate thread and appended to
                            // the same DataTable, numbered from 10000 in list order. The list
                            // waits for that thread before the table is read or bound.
                            // MakeProdExcelOMP reverses that numbering. Errors are ignored, so the
                            // built-in templates still appear.
                            System.Threading.Thread FormListThread = new System.Threading.Thread(() =>
                            {
                                try
                                {
                                    // Assigning AppData.AmpWeb's CookieContainer makes this
                                    // service call send the cookies already held by that client.
                                    using (emp_omp.kr.co.fenralix.amp.EMP_OMPService svc = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
                                    {
                                        svc.CookieContainer = AppData.AmpWeb.CookieContainer;
                                        string json = svc.GetServerProdExcelForm(AppData.User.AMPKey, AppData.User.ProgramCode);
                                        // ServerProdList is replaced on each load and is indexed
                                        // later by MakeProdExcelOMP. Its order therefore has to
                                        // match the numbers given to the rows added below, and it
                                        // is read in that same order.
                                        AppData.User.ServerProdList = AppUtils.JsonDecodePHP(json);
                                    }

                                    // For example, three server entries that follow eight built-in
                                    // rows become rows with the keys "10000", "10001" and "10002".
                                    // MakeProdExcelOMP later turns 10002 back into list index 2.
                                    int nname = 10000;
                                    foreach (var p in AppData.User.ServerProdList)
                                    {
                                        // p["name"] is only the display text, and the key is the
                                        // running number. The server's own template code is looked
                                        // up again through ServerProdList when the export runs.
                                        DefaultExcelForm.Rows.Add(nname.ToString(), p["name"]);
                                        nname++;
                                    }
                                }
                                catch { }
                            });
                            // SetApartmentState is only allowed before Start, so the apartment
                            // state from Program.DefState is set first.
                            FormListThread.SetApartmentState(Program.DefState);
                            FormListThread.Start();
                            // Join blocks the UI thread until the request ends, so the constructor
                            // waits for the service. While it waits, no other code reads
                            // DefaultExcelForm.
                            FormListThread.Join();
                            #endregion
                        }

                        break;
                }
                #endregion
            }

            // 추가 다운로드 양식 체크
            for (int i = 0; i < DefaultExcelForm.Rows.Count; i++)
            {
                // The INI stores the template value, not an index. If several rows match, the last
                // one wins.
                if (DefaultExcelForm.Rows[i][0].ToString().Equals(Convert.ToString(INI.ReadIni("ProdExcelFormNumber", "0"))))
                {
                    // For example, with "옵션기본" stored in the INI, the default branch rows 상품기본 and
                    // 옵션기본 give selectExcelNum 1. When nothing matches, the field keeps its
                    // earlier value, which may point at a different template.
                    this.selectExcelNum = i;
                }
            }

            // The table is bound after all rows are added, including the server rows from the
            // joined thread, so the list never shows a partial set.
            this.FormList.SetDataTable(DefaultExcelForm); // 양식 리스트

            try
            {
                // A negative sidx means nothing was selected before this load, so the remembered
                // index is used instead. Any exception from setting the index is swallowed, and
                // the list keeps the selection that binding left.
                if (sidx >= 0 ) { this.FormList.SelectedIndex = sidx; }
                else { this.FormList.SelectedIndex = this.selectExcelNum; }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks input, picks the file name, asks where to save, remembers the template, and then
        /// starts the worker.
        /// </summary>
        private void Download_Click(object sender, EventArgs e)
        {
            // RDSel1.Checked is read again by the worker in bg1_DoWork and passed to the parent's
            // query method, so this choice also decides which rows the SQL returns.
            if (this.RDSel1.Checked)
            {
                // Relies on the count text that the caller writes into the radio button label.
                if (this.RDSel1.Text.Contains("(0)건"))
                {
                    MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }
            }

            // CreateDirectory does nothing when the folder already exists, so the default folder
            // is always present before the file name is built on it.
            Directory.CreateDirectory(defaultMyDocumentPath);
            string ext = "xls";
            string formName = FormList.SelectedValue.ToString();
            // The name is built from date, ss and template name, for example
            // "<yyyy-MM-dd>_<ss>_상품기본.xls". Spaces and '/' become '_'.
            this.SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), formName, ext,Program.a.ss);
            this.SaveFileName = SaveFileName.Replace(' ', '_').Replace('/','_');
            ext = (ext != "") ? ext : "xls";
            // The generated name is joined to the default folder with a backslash. The confirm
            // dialog below may still replace this whole path.
            this.SaveFileName = string.Format("{0}\\{1}", this.defaultMyDocumentPath,this.SaveFileName);
            // When the name is taken, a "(1)" style suffix is added so an earlier export is not
            // overwritten.
            this.SaveFileName = AppData.GetFileNameDistinct(this.SaveFileName, "(1)");

            // The slave template first asks which site ids to include. This form is passed in as
            // ISelectMall, and selMalls is later used by GetProdSlaveData2.
            if (formName.Equals("슬레이브기본"))
            {
                // ShowDialog blocks until the site picker closes. If the picker never calls
                // SetSelectMalls, selMalls keeps the list from an earlier export, or its initial
                // value.
                using (TabTreeSiteId tabTreeSiteId = new TabTreeSiteId(this))
                {
                    tabTreeSiteId.StartPosition = FormStartPosition.CenterParent;
                    tabTreeSiteId.ShowDialog(this);
                }
            }

            // The result is kept in the field dd because CompleteDownload checks its Type after
            // the worker finishes, to decide whether to open the saved file.
            dd = AppData.ConfirmDownload(this, this.SaveFileName, "EXCEL|*." + ext,formName);
            // Cancelling here returns before the INI write and before ReadyStart, so nothing is
            // stored and the controls stay enabled.
            if (dd.Type == DownloadConfirmResultType.취소) return;

            // For the remaining result types, the SaveFileName generated above is used unchanged.
            if (dd.Type == DownloadConfirmResultType.다른이름으로저장 || dd.Type == DownloadConfirmResultType.보기)
                this.SaveFileName = dd.FileName;

            // Only built-in templates are remembered. Server template numbers are never written to
            // the INI.
            switch (formName)
            {
                case "상품기본":
                case "옵션기본":
                case "품목정보기본":
                case "슬레이브기본":
                case "상품제안기본":
                case "등록현황기본":
                case "개별상세설명기본":
                case "EMPToENT기본":
                case "Qoo10상품기본":
                case "ENSOGO상품기본":
                case "쿠팡옵션기본":
                case "분리상품기본":
                    // The key string is written, not the list index, so LoadFormList can find the
                    // template again even after rows are added or removed. For example, choosing
                    // 옵션기본 writes "옵션기본".
                    INI.WriteIni("ProdExcelFormNumber", formName);
                    break;
            }


            // The controls are disabled before the worker starts, so the template and options
            // cannot change during the export.
            ReadyStart();
            // The etc checkbox states are captured here on the UI thread. RDSel1.Checked and
            // tplType, on the other hand, are read directly by the worker while it runs.
            this.bg1.RunWorkerAsync(new object[]
            {
                formName,
                this.etc4CheckBox.Checked,
                this.etc2CheckBox.Checked,
                this.etc1CheckBox.Checked             
            });
        }

        /// <summary>
        /// Called through ISelectMall with the malls chosen for the slave export.
        /// </summary>
        public void SetSelectMalls(List<CommonData.DMall> malls)
        {
            // The list reference is stored as given. Only the 슬레이브기본 branch of bg1_DoWork reads
            // it, when it calls GetProdSlaveData2.
            this.selMalls = malls;
        }

        /// <summary>
        /// Builds the export on the worker thread. args holds [0] template name, [1] etc4 (global
        /// options), [2] etc2 (individual categories) and [3] etc1, whose meaning depends on the
        /// label the selected template gave it.
        /// </summary>
        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            #region 오픈마켓 데이터 읽기
            object[] args = (e.Argument as object[]);
            // FormName is the selected key. It is either a built-in Korean key or a numeric string
            // such as "10000" for a server template.
            string FormName = (string)args[0];

            string sql = "";
            // The parent control must implement the interface that matches the template. Otherwise
            // the cast throws, and the message reaches the user through RunWorkerCompleted.
            if (FormName == "상품제안기본")
            {
                sql = ((IPrintable2)this.parent).GetSQLByGrid3(RDSel1.Checked);
            }
            else if (FormName == "Qoo10상품기본")
            {
                sql = ((IPrintable4)this.parent).GetSQLByGrid4(RDSel1.Checked, "Qoo10");
            }
            else if (FormName == "ENSOGO상품기본")
            {
                sql = ((IPrintable4)this.parent).GetSQLByGrid4(RDSel1.Checked, "ENSOGO");
            }
            else if (FormName == "분리상품기본")
            {
                sql = ((IPrintableSingleTable)this.parent).GetSQLByGridSingTable(RDSel1.Checked, AppData.TB_ShopDetailMallSingle);
            }
            else
            {
                // Every other key gets its SQL from IPrintable.GetSQLByGrid, including the server
                // templates. The server path then sends that SQL to the service.
                sql = ((IPrintable)this.parent).GetSQLByGrid(RDSel1.Checked);
            }

            // Server templates have numeric values of 10000 or more. The built-in Korean template
            // names parse below that threshold, so they continue to the local build below.
            if (AppUtils.getInt(FormName) >= 10000)
            {
                // The server path writes SaveFileName itself. Returning here skips the grid, the
                // temp file and the final copy at the end of this method.
                MakeProdExcelOMP(AppUtils.getInt(FormName), sql);
                return;
            }
            #endregion

            // B851 in the master malls switches on the extra columns and the image-list content
            // used by the print export.
            bool usePrintExcel = AppData.User.MasterMalls.Any(o => o.Code == "B851");

            // All database reads below go through this one BeatMysql instance. It is disposed when
            // the block ends, including when a branch returns early.
            using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                // Only the 상품제안기본 branch appends header cells to d. After the branches, d decides
                // between the HTML output and grid.SaveExcel.
                string d = "";
                // The progress steps are fixed values such as 10, 15, 30, 50, 70, 80 and 90.
                // bg1_ProgressChanged puts each one straight into progressBar1.Value.
                bg1.ReportProgress(10);
                DataTable tb = new DataTable();
                /* 상품 쿼리 익스포트 */
                DataSet dt = m.GetDataSet(sql, "EXPORT");

                bg1.ReportProgress(15);

                // The grid starts with no columns and one fixed row. Each branch adds one column
                // per exported field and writes its caption into row 0, and the data rows are
                // appended later. The grid is never shown, only saved.
                C1FlexGrid grid = new C1FlexGrid();
                grid.Cols.Count = 0;
                grid.Cols.Fixed = 0;
                grid.Rows.Count = 1;
                grid.Rows.Fixed = 1;

                if (FormName.ToString() == "옵션기본")
                {
                    bool isGlobalOpt = (bool)args[3];
                    string opt_type2 = "";
                    string opt_type_select = "";
                    // Codes are escaped and single-quoted, then joined with commas, for example
                    // 'A1','B2', ready for an IN list.
                    string code_list = string.Join(",", dt.Tables["EXPORT"].AsEnumerable().Select(o => string.Format("'{0}'", EscapeSql(o["code"]))).ToArray());
                    DataTable opt_m = new DataTable();
                    // One call reads the option rows of every product in code_list from
                    // TB_ShopOpt. opt_sel is then an empty copy of that schema, which receives the
                    // rows kept for each product.
                    opt_m = ProdProcess.GetProdOptData2(m, code_list, AppData.TB_ShopOpt);
                    DataSet ddd = new DataSet();

                    string ppcode = "";
                    string ppname = "";
                    // Clone copies the columns but no rows. The positional Rows.Add for MASTER
                    // products in getReplaceOpt therefore has to match the column order of
                    // GetProdOptData2's result.
                    DataTable opt_sel = opt_m.Clone();

                    // The output rows follow the product order of the EXPORT query, whatever order
                    // opt_m has, because getReplaceOpt picks each product's rows out of opt_m by
                    // code.
                    foreach (DataRow dr in dt.Tables["EXPORT"].Rows)
                    {
                        ppcode = System.Convert.ToString(dr["code"]);
                        ppname = System.Convert.ToString(dr["name"]);
                        opt_type2 = System.Convert.ToString(dr["opt_type2"]);
                        opt_type_select = System.Convert.ToString(dr["opt_type_select"]);
                        // The output table opt_sel is passed as opt_add and the source opt_m is
                        // passed as opt_sel. The same rows of opt_m are rewritten in place for
                        // every product that shares them.
                        getReplaceOpt(ppcode, "", opt_sel, opt_m, opt_type2, opt_type_select, ppname);
                    }
                    
                    opt_m.Dispose();
                    ddd.Dispose();
                    dt.AcceptChanges();
                    bg1.ReportProgress(30);

                    opt_sel.AcceptChanges();
                    // tb is a copy, so disposing opt_sel right after it does not affect the rows
                    // written out below.
                    tb = opt_sel.Copy();
                    opt_sel.Dispose();
                    bg1.ReportProgress(50);

                    // The variable is named isGlobalOpt, but it is args[3], the etc1 checkbox. For
                    // this template that box is labelled to include the product name, so a leading
                    // 상품명 column is added.
                    if (isGlobalOpt == true)
                    {
                        // No columns exist yet, so this 상품명 column becomes the first one. Its data
                        // comes from row["name"], which getReplaceOpt filled with the product name
                        // for every option row.
                        grid.Cols.Count++;
                        var col_global = grid.Cols[grid.Cols.Count - 1];

                        col_global.Name = "name";
                        col_global.Caption = "상품명";
                        col_global.DataType = typeof(string);
                        col_global.Visible = true;
                        col_global.Width = 100;

                        grid.SetData(0, grid.Cols.Count - 1, "상품명");
                    }

                    // Only columns that TableDefine can name become grid columns. Every other
                    // column stays in tb but is never exported.
                    foreach (DataColumn dc in tb.Columns)
                    {
                        // GetProdOptMultiName returns TableDefine.NoNameDefault for columns that
                        // have no caption, and those columns are the ones skipped.
                        string name = TableDefine.GetProdOptMultiName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            var ___col = grid.Cols[__lastColumn];

                            ___col.Name = dc.ColumnName;
                            ___col.Caption = name;
                            ___col.DataType = dc.DataType;
                            ___col.Visible = true;
                            ___col.Width = 100;

                            grid.SetData(0, __lastColumn, name);
                        }

                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "템플릿기본")
                {
                    // Here each EXPORT row is a template, keyed by its number, with a subject and
                    // an opt_type_select. Both dictionaries map that number to the value copied
                    // into each of its detail rows.
                    IEnumerable<DataRow> DrRow = from o in dt.Tables["EXPORT"].AsEnumerable() select o;
                    Dictionary<string, string> row_opt_type = new Dictionary<string, string>();
                    Dictionary<string, string> row_opt_type_select = new Dictionary<string, string>();
                    // Dictionary.Add throws if two template rows share a number, so template
                    // numbers must be unique in the query result.
                    DrRow.ToList().ForEach(o => { row_opt_type.Add(Convert.ToString(o["number"]), Convert.ToString(o["subject"])); });
                    DrRow.ToList().ForEach(o => { row_opt_type_select.Add(Convert.ToString(o["number"]), Convert.ToString(o["opt_type_select"])); });

                    // The IN list is made of template numbers, not product codes, so
                    // GetProdOptData2 reads the detail rows in TB_ShopTplDetail whose code is one
                    // of those numbers.
                    string code_list = string.Join(",", DrRow.Select(o => string.Format("'{0}'", EscapeSql(o["number"]))).ToArray());
                    DataTable opt_m = ProdProcess.GetProdOptData2(m, code_list, AppData.TB_ShopTplDetail);
                    // This return ends DoWork without an exception. RunWorkerCompleted then goes
                    // to CompleteDownload, and no file is written to SaveFileName.
                    if (opt_m == null)
                    {
                        MessageBox.Show(this, "다운로드 할 자료가 없습니다.");
                        return;
                    }

                    foreach (DataRow dr in opt_m.DataSet.Tables[0].Rows)
                    {
                        if (this.tplType == "MIX")
                        {
                            // The MIX_ prefix is added before the type translation below, so
                            // MIX_SELECT and similar values reach the sheet untranslated.
                            dr["type"] = string.Format("MIX_{0}", dr["type"]);
                        }

                        // Every detail row's code must be a template number from the query. If it
                        // is not, the dictionary lookup throws and the download fails.
                        dr["subject"] = row_opt_type[Convert.ToString(dr["code"])];
                        dr["opt_type_select"] = row_opt_type_select[Convert.ToString(dr["code"])];

                        // This check runs on the raw type, before translation, so it still sees
                        // "ADDOPT".
                        if (dr["opt_type_select"].ToString() == "SS" || dr["type"].ToString().Equals("ADDOPT"))
                        {
                            // For example, a single-select row with opt1 "색상" and opt2 "빨강" ends
                            // with misc1 "색상", opt1 "빨강", and opt2 and misc2 empty.
                            dr["misc1"] = dr["opt1"];
                            dr["opt1"] = dr["opt2"];
                            dr["opt2"] = "";
                            dr["misc2"] = "";
                        }

                        // The translation runs after the swap above. For example, SELECT becomes
                        // 선택형 and ADDOPT becomes 추가구매, while a MIX_ value or any other type is
                        // kept as it is.
                        dr["type"] = dr["type"].ToString() == "SELECT" ? "선택형" : dr["type"];
                        dr["type"] = dr["type"].ToString() == "INPUT" ? "입력형" : dr["type"];
                        dr["type"] = dr["type"].ToString() == "ADDOPT" ? "추가구매" : dr["type"];
                    }
                    dt.AcceptChanges();
                    bg1.ReportProgress(30);

                    opt_m.AcceptChanges();
                    // tb is a copy of opt_m taken after the loop, so the type, subject and option
                    // changes above are what the sheet receives.
                    tb = opt_m.Copy();
                    opt_m.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdTplMultiName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            var ___col = grid.Cols[__lastColumn];

                            ___col.Name = dc.ColumnName;
                            ___col.Caption = name;
                            ___col.DataType = dc.DataType;
                            ___col.Visible = true;
                            ___col.Width = 100;

                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "품목고시템플릿")
                {
                    #region 공통
                    // Columns.Add throws DuplicateNameException if the query already returns
                    // "code" or siil_data6..22. Only siil_data2..5 are guarded against that.
                    dt.Tables["EXPORT"].Columns.Add("code");
                    dt.Tables["EXPORT"].Columns.Add("siil_data");
                    dt.Tables["EXPORT"].Columns.Add("siil_data1");
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data2"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data2"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data3"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data3"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data4"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data4"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data5"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data5"); }

                    dt.Tables["EXPORT"].Columns.Add("siil_data6");
                    dt.Tables["EXPORT"].Columns.Add("siil_data7");
                    dt.Tables["EXPORT"].Columns.Add("siil_data8");
                    dt.Tables["EXPORT"].Columns.Add("siil_data9");
                    dt.Tables["EXPORT"].Columns.Add("siil_data10");
                    dt.Tables["EXPORT"].Columns.Add("siil_data11");
                    dt.Tables["EXPORT"].Columns.Add("siil_data12");
                    dt.Tables["EXPORT"].Columns.Add("siil_data13");
                    dt.Tables["EXPORT"].Columns.Add("siil_data14");
                    dt.Tables["EXPORT"].Columns.Add("siil_data15");
                    dt.Tables["EXPORT"].Columns.Add("siil_data16");
                    dt.Tables["EXPORT"].Columns.Add("siil_data17");
                    dt.Tables["EXPORT"].Columns.Add("siil_data18");
                    dt.Tables["EXPORT"].Columns.Add("siil_data19");
                    dt.Tables["EXPORT"].Columns.Add("siil_data20");
                    dt.Tables["EXPORT"].Columns.Add("siil_data21");
                    dt.Tables["EXPORT"].Columns.Add("siil_data22");
                    #endregion

                    DataTable prodInfo_excel = new DataTable();
                    // Each key of the PROD_TPL_INFO_EXCEL name set becomes a column. Only those
                    // columns are filled from the dictionaries below.
                    TableDefine.Instance.GetNames("PROD_TPL_INFO_EXCEL").ToList().ForEach(o => { prodInfo_excel.Columns.Add(o.Key); });
                    List<Dictionary<string, string>> alInfo = new List<Dictionary<string, string>>();
                    // With no template rows the branch returns without an exception.
                    // RunWorkerCompleted still goes to CompleteDownload, and no file is written.
                    if (dt.Tables["EXPORT"].Rows.Count < 1)
                    {
                        MessageBox.Show(this, "다운로드 할 자료가 없습니다.");
                        return;
                    }
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        // The notice data is read with one query per template row, and the
                        // template number is escaped before it goes into the SQL.
                        var so1 = string.Format("select data from {0} where code='{1}'", AppData.TB_ShopTplInfo, EscapeSql(row["number"]));
                        // The value read here is stored in the row's siil_data column before the
                        // row is handed to getProdInfoData.
                        row["siil_data"] = m.SelectFieldQuery(so1);
                        // Each dictionary in alInfo after this call becomes one output row, so one
                        // template can produce several rows, all carrying its number and subject.
                        ProdProcess.getProdInfoData(row, ref alInfo, true);
                        alInfo.ForEach(p =>
                        {
                            // Dictionary.Add throws ArgumentException if a dictionary already has
                            // a code key, so each dictionary has to arrive without one.
                            p.Add("code", row["number"].ToString());
                            // The template subject replaces siil_index, so each output row carries
                            // the template name.
                            p["siil_index"] = row["subject"].ToString();  //품목이름가져오기
                            DataRow dr = prodInfo_excel.NewRow();
                            // Every column of prodInfo_excel is read from p by name. Each
                            // dictionary therefore needs every PROD_TPL_INFO_EXCEL key, and a
                            // missing key throws KeyNotFoundException and ends the export.
                            prodInfo_excel.Columns.Cast<DataColumn>().ToList().ForEach(o => { dr[o.ColumnName] = p[o.ColumnName].ToString(); });
                            prodInfo_excel.Rows.Add(dr);
                        });
                    }
                    bg1.ReportProgress(30);

                    prodInfo_excel.AcceptChanges();
                    tb = prodInfo_excel.Copy();
                    prodInfo_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdTplInfoName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "상품기본")
                {
                    // args[1] is etc4, args[2] is etc2 and args[3] is etc1, in the order of the
                    // array built in Download_Click.
                    bool useTplInfo = (bool)args[1];
                    bool useCate2 = (bool)args[2];
                    bool useProdInfo = (bool)args[3];

                    // Holds only the empty prefix, so the per-site column handling below only
                    // touches the base column names.
                    string[] SiteArray = { "" };

                    if (!useTplInfo)
                    {
                        foreach (string s in SiteArray)
                        {
                            if (s != "")
                            {
                                dt.Tables["EXPORT"].Columns.Remove(string.Format("{0}opt_type2", s));
                                dt.Tables["EXPORT"].Columns.Remove(string.Format("{0}opt_type", s));
                                dt.Tables["EXPORT"].Columns.Remove(string.Format("{0}opt_type_select", s));
                                dt.Tables["EXPORT"].Columns.Remove(string.Format("{0}select_opt", s));
                                dt.Tables["EXPORT"].Columns.Remove(string.Format("{0}input_opt", s));
                            }
                        }
                    }

                    // The query must return expr_date. Otherwise Columns["expr_date"] is null and
                    // reading Ordinal throws. For example, expr_date at ordinal 7 leaves
                    // expr_date2 at 7 and expr_date at 8.
                    dt.Tables["EXPORT"].Columns.Add("expr_date2");
                    // expr_date2 takes the position of expr_date, which moves one place to the
                    // right. The merged expiry value then sits where the sheet expects it.
                    dt.Tables["EXPORT"].Columns["expr_date2"].SetOrdinal(dt.Tables["EXPORT"].Columns["expr_date"].Ordinal);

                    // Without useCate2, no cate_code2 column exists, so every later cate_code2
                    // step below is guarded by the same flag.
                    if (useCate2)
                    { dt.Tables["EXPORT"].Columns.Add("cate_code2"); }

                    if (useProdInfo)
                    {
                        // Needs a siil_data column in the query. The five info columns are then
                        // placed directly after it, in order.
                        int ix = dt.Tables["EXPORT"].Columns["siil_data"].Ordinal;
                        if (useCate2)
                        { dt.Tables["EXPORT"].Columns["cate_code2"].SetOrdinal(ix); }
                        // siil_data1 and siil_data6..22 are added without a Contains check. The
                        // query must not already return them, or Columns.Add throws
                        // DuplicateNameException.
                        dt.Tables["EXPORT"].Columns.Add("siil_data1");
                        if (!dt.Tables["EXPORT"].Columns.Contains("siil_data2"))
                        { dt.Tables["EXPORT"].Columns.Add("siil_data2"); }
                        if (!dt.Tables["EXPORT"].Columns.Contains("siil_data3"))
                        { dt.Tables["EXPORT"].Columns.Add("siil_data3"); }
                        if (!dt.Tables["EXPORT"].Columns.Contains("siil_data4"))
                        { dt.Tables["EXPORT"].Columns.Add("siil_data4"); }
                        if (!dt.Tables["EXPORT"].Columns.Contains("siil_data5"))
                        { dt.Tables["EXPORT"].Columns.Add("siil_data5"); }
                        ix = dt.Tables["EXPORT"].Columns["siil_data"].Ordinal;
                        dt.Tables["EXPORT"].Columns["siil_data1"].SetOrdinal(ix + 1);
                        dt.Tables["EXPORT"].Columns["siil_data2"].SetOrdinal(ix + 2);
                        dt.Tables["EXPORT"].Columns["siil_data3"].SetOrdinal(ix + 3);
                        dt.Tables["EXPORT"].Columns["siil_data4"].SetOrdinal(ix + 4);
                        dt.Tables["EXPORT"].Columns["siil_data5"].SetOrdinal(ix + 5);

                        // siil_data6..22 are appended at the end of the table, not placed after
                        // siil_data5.
                        dt.Tables["EXPORT"].Columns.Add("siil_data6");
                        dt.Tables["EXPORT"].Columns.Add("siil_data7");
                        dt.Tables["EXPORT"].Columns.Add("siil_data8");
                        dt.Tables["EXPORT"].Columns.Add("siil_data9");
                        dt.Tables["EXPORT"].Columns.Add("siil_data10");
                        dt.Tables["EXPORT"].Columns.Add("siil_data11");
                        dt.Tables["EXPORT"].Columns.Add("siil_data12");
                        dt.Tables["EXPORT"].Columns.Add("siil_data13");
                        dt.Tables["EXPORT"].Columns.Add("siil_data14");
                        dt.Tables["EXPORT"].Columns.Add("siil_data15");
                        dt.Tables["EXPORT"].Columns.Add("siil_data16");
                        dt.Tables["EXPORT"].Columns.Add("siil_data17");
                        dt.Tables["EXPORT"].Columns.Add("siil_data18");
                        dt.Tables["EXPORT"].Columns.Add("siil_data19");
                        dt.Tables["EXPORT"].Columns.Add("siil_data20");
                        dt.Tables["EXPORT"].Columns.Add("siil_data21");
                        dt.Tables["EXPORT"].Columns.Add("siil_data22");

                        if (AppData.User.prodEtcAddCustom)
                        {
                            // With this option on, etc is placed 23 positions after siil_data,
                            // following the notice columns.
                            dt.Tables["EXPORT"].Columns["etc"].SetOrdinal(ix + 23);
                        }
                    }
                    else
                    {
                        // Without product info, siil_data..siil_data5 are removed. The query must
                        // return all of them, or Remove throws.
                        dt.Tables["EXPORT"].Columns.Remove("siil_data");
                        dt.Tables["EXPORT"].Columns.Remove("siil_data2");
                        dt.Tables["EXPORT"].Columns.Remove("siil_data3");
                        dt.Tables["EXPORT"].Columns.Remove("siil_data4");
                        dt.Tables["EXPORT"].Columns.Remove("siil_data5");
                    }

                    /*---------------------------구성------------------------*/
                    DataSet cates = new DataSet();

                    if (useCate2)
                    {
                        // "where 1" is always true in MySQL, so the whole site category map is
                        // read once here. It is passed to GetProdCate2Data for each product.
                        string sql_s = string.Format("select * from {0} where 1", AppData.TB_FenralixSiteCateMap);
                        cates = m.GetDataSet(sql_s, "siteCate");
                    }

                    List<Dictionary<string, string>> alInfo = new List<Dictionary<string, string>>();
                    // The shop categories are read once for this branch and shared by the
                    // GetMyCateName lookup of every row below.
                    DataSet catext = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate);
                    DataRowCollection catert = null;
                    try
                    {
                        // A primary key on number lets GetMyCateName look categories up by id. If
                        // the table is empty, catert stays null.
                        catext.Tables[0].PrimaryKey = new DataColumn[] { catext.Tables[0].Columns["number"] };
                        catert = (catext.Tables[0].Rows.Count > 0) ? catext.Tables[0].Rows : null;
                    }
                    catch { }

                    string sccr = "";
                    #region 각 컬럼 별 데이터 처리
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        foreach (string sname in SiteArray)
                        {
                            sccr = "";

                            // Values other than the five cases leave the three option columns
                            // exactly as the query returned them.
                            switch (Convert.ToString(row[string.Format("{0}opt_type2", sname)]))
                            {
                                case "SELECT":
                                    if (Convert.ToString(row[string.Format("{0}opt_type_select", sname)]) == "SS")
                                    {
                                        // SS is passed for single-select products and SM for all
                                        // others, so the text in select_opt follows the product's
                                        // select mode.
                                        sccr = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "SS", sname);
                                    }
                                    else
                                    {
                                        sccr = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "SM", sname);
                                    }

                                    // Convert.ToString turns DBNull into an empty string, so this
                                    // assignment replaces a null select mode with "" and keeps any
                                    // other value.
                                    row[string.Format("{0}opt_type_select", sname)] = Convert.ToString(row[string.Format("{0}opt_type_select", sname)]);

                                    row[string.Format("{0}select_opt", sname)] = sccr;
                                    row[string.Format("{0}input_opt", sname)] = "";
                                    break;
                                case "INPUT":
                                    row[string.Format("{0}opt_type_select", sname)] = "";
                                    row[string.Format("{0}select_opt", sname)] = "";
                                    row[string.Format("{0}input_opt", sname)] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "INPUT", sname);
                                    break;
                                case "MIX":
                                    if (Convert.ToString(row[string.Format("{0}opt_type_select", sname)]) == "SS")
                                    {
                                        sccr = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "SS", sname);
                                    }
                                    else
                                    {
                                        sccr = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "SM", sname);
                                    }

                                    row[string.Format("{0}opt_type_select", sname)] = Convert.ToString(row[string.Format("{0}opt_type_select", sname)]);

                                    row[string.Format("{0}select_opt", sname)] = sccr;
                                    row[string.Format("{0}input_opt", sname)] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "INPUT", sname);
                                    break;
                                case "NONE":
                                    row[string.Format("{0}opt_type_select", sname)] = "";
                                    row[string.Format("{0}select_opt", sname)] = "";
                                    row[string.Format("{0}input_opt", sname)] = "";
                                    break;
                                case "MASTER":
                                    row[string.Format("{0}opt_type_select", sname)] = "MASTER";
                                    row[string.Format("{0}select_opt", sname)] = "";
                                    row[string.Format("{0}input_opt", sname)] = "";
                                    break;
                            }

                            // Only the first site prefix is processed when template info is off.
                            if (!(useTplInfo)) break;
                        }

                        // Convert.ToBoolean accepts a bool or a number, where any nonzero number
                        // is true. It throws for DBNull or for text such as "1", so use_addopt2
                        // must always hold a value.
                        if (Convert.ToBoolean(row["use_addopt2"]))
                        {
                            row["use_addopt"] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "ADDOPT", "");
                        }
                        else
                        {
                            row["use_addopt"] = "";
                        }

                        // tid is overwritten with the category name, so the sheet shows the name
                        // instead of the category number.
                        row["tid"] = ProdProcess.GetMyCateName(Convert.ToString(row["tid"]), catert);

                        // "00000000" is treated as no category and exported as an empty cell.
                        if (Convert.ToString(row["cate_code"]) == "00000000") row["cate_code"] = "";

                        // GetProdCate2Data receives the site category map read above, and its text
                        // is stored in cate_code2.
                        if (useCate2) row["cate_code2"] = ProdProcess.GetProdCate2Data(m, Convert.ToString(row["code"]), cates);

                        // Removes the ">>" separators that GetProdCate2Data leaves in the text.
                        if (useCate2 && row["cate_code2"].ToString().Contains(">>")) row["cate_code2"] = row["cate_code2"].ToString().Replace(">>", "");

                        {
                            List<string> kw = new List<string>();
                            for (int dd = 1; dd <= 5; dd++)
                            {
                                // Commas inside a keyword become '/' so they cannot be mistaken
                                // for the list separator. For example, "a,b" and "c" become
                                // "a/b,c".
                                string dkw = Convert.ToString(row[string.Format("keyword{0}", dd)]).Replace(",", "/");
                                if (!string.IsNullOrEmpty(dkw)) kw.Add(dkw);
                            }

                            row["keyword"] = string.Join(",", kw.ToArray());
                            row["use_cert"] = row["use_cert"].ToString();
                            // The † and | separators stored in the data are written out as '='.
                            row["cert"] = row["cert"].ToString().Replace("†", "=");
                            row["madein"] = row["madein"].ToString().Replace("|", "=");

                            // A positive expr_month takes precedence over expr_date. The
                            // conversion throws if expr_month is not numeric.
                            row["expr_date2"] = Convert.ToInt32(row["expr_month"]) > 0 ? row["expr_month"] : row["expr_date"];
                            if (Convert.ToString(row["customer"]).Trim() != "")
                            {
                                // Replaces a customer code with its display name. A code that is
                                // not in CustomerData is left as it is.
                                foreach (KeyValuePair<string, string> s in AppData.User.CustomerData)
                                {
                                    if (s.Key.Equals(row["customer"].ToString()))
                                    {
                                        row["customer"] = s.Value.ToString();
                                        break;
                                    }
                                }
                            }

                            if (useProdInfo) ProdProcess.getProdInfoData(row, ref alInfo, true);

                            // ToString turns a DBNull imgtag into an empty string.
                            row["imgtag"] = row["imgtag"].ToString();

                            // Both helpers receive the row itself and their return values are not
                            // used. Any change they make reaches the sheet through the row.
                            ProdProcess.getImageUrl(row);
                            ProdProcess.getAldalixContent(m, row);
                        }
                    }
                    #endregion

                    cates.Dispose();
                    catext.Dispose();
                    catert = null;
                    dt.AcceptChanges();
                    bg1.ReportProgress(30);
                    // Unlike most branches, tb is the EXPORT table itself rather than a copy, so
                    // all the column and value changes above are what gets exported.
                    tb = dt.Tables[0];
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        // aldalix_content is exported only for users with B851.
                        if (dc.ColumnName == "aldalix_content" && usePrintExcel == false)
                        {
                            continue;
                        }

                        string name = TableDefine.GetProdMultiName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "재고관리기본")
                {
                    // The column keys are fixed, and GetProdInventoryName provides their captions.
                    // Each row added below fills every key.
                    DataTable inven_excel = new DataTable();
                    inven_excel.Columns.Add("name");		//상품명	
                    inven_excel.Columns.Add("rbrur");		//옵션명
                    inven_excel.Columns.Add("tortkd");		//공급처
                    inven_excel.Columns.Add("dhqtus");		//입고일
                    inven_excel.Columns.Add("wprice1");		//공급가
                    inven_excel.Columns.Add("ehaork");		//수량
                    inven_excel.Columns.Add("sprice");		//판매가
                    inven_excel.Columns.Add("thaork");		//상품원가
                    inven_excel.Columns.Add("nprice");		//시중가
                    inven_excel.Columns.Add("madein");		//원산지
                    inven_excel.Columns.Add("maker");		//제조사
                    inven_excel.Columns.Add("brand");		//브랜드
                    inven_excel.Columns.Add("code");		//상품코드
                    inven_excel.Columns.Add("qkzhem1");		//단가
                    inven_excel.Columns.Add("qkzhem2");		//총금액
                    inven_excel.Columns.Add("qlrh");		//F
                    inven_excel.Columns.Add("stock");		//재고
                    inven_excel.Columns.Add("rlchworhdnjsrk");	//G
                    inven_excel.Columns.Add("Location");	//Location
                    inven_excel.Columns.Add("eksdnl");		//담당자
                    inven_excel.Columns.Add("eksdnlghkstks");	//담당자전화번호
                    inven_excel.Columns.Add("aodlqdjqcpaud");	//담당자이메일
                    inven_excel.Columns.Add("tax");		//세금

                    // Each product produces its option rows first, then its additional-purchase
                    // rows, then one summary row for the product itself.
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        #region 옵션 생성
                        DataTable option = new DataTable();
                        // NONE, or any value not listed, leaves option as an empty table. The
                        // product then gets no option rows, only its summary row.
                        switch (Convert.ToString(row["opt_type2"]))
                        {
                            case "SELECT":
                                option = ProdProcess.GetProdOptData3(m, Convert.ToString(row["code"]), "SELECT");
                                break;
                            case "INPUT":
                                option = ProdProcess.GetProdOptData3(m, Convert.ToString(row["code"]), "INPUT");
                                break;
                            case "MIX":
                                option = ProdProcess.GetProdOptData3(m, Convert.ToString(row["code"]), "MIX");
                                break;
                            case "NONE":
                                break;
                        }

                        foreach (DataRow optRow in option.Rows)
                        {
                            string oname = "";
                            try
                            {
                                switch (optRow["type"].ToString())
                                {
                                    case "SELECT":
                                        // For example, misc1 "색상", opt1 "빨강", misc2 "크기" and opt2
                                        // "L" give "색상::빨강//크기::L". With opt2 empty, the result is
                                        // "색상::빨강".
                                        if (optRow["opt2"].ToString() == "")
                                        {
                                            oname = string.Format("{0}::{1}", optRow["misc1"], optRow["opt1"]);
                                        }
                                        else
                                        {
                                            oname = string.Format("{0}::{1}" + "//" + "{2}::{3}", optRow["misc1"], optRow["opt1"], optRow["misc2"], optRow["opt2"]);
                                        }
                                        break;
                                    case "INPUT":
                                        // Input options carry the [_INPUT_] label. Any other type
                                        // leaves oname empty, but the row is still added.
                                        oname = string.Format("{0}::{1}", "[_INPUT_]", optRow["opt1"]);
                                        break;
                                }

                                DataRow dr = inven_excel.NewRow();

                                dr["name"] = row["name"].ToString();		//상품명	
                                dr["rbrur"] = oname;		//옵션명
                                dr["tortkd"] = "";		//공급처
                                dr["dhqtus"] = "";		//입고일
                                dr["wprice1"] = row["wprice1"].ToString();		//공급가
                                dr["ehaork"] = "";		//수량
                                dr["sprice"] = optRow["price"].ToString();		//판매가
                                dr["thaork"] = "";		//상품원가
                                dr["nprice"] = row["nprice"].ToString();		//시중가
                                dr["madein"] = row["madein"].ToString();		//원산지
                                dr["maker"] = row["maker"].ToString();		//제조사
                                dr["brand"] = row["brand"].ToString();		//브랜드
                                dr["code"] = row["code"].ToString();		//상품코드
                                dr["qkzhem1"] = "";		//단가
                                dr["qkzhem2"] = "";		//총금액
                                dr["qlrh"] = "";		//F
                                dr["stock"] = optRow["price"].ToString();		//재고
                                dr["rlchworhdnjsrk"] = "";	//G
                                dr["Location"] = "";	//Location
                                dr["eksdnl"] = "";		//담당자
                                dr["eksdnlghkstks"] = "";	//담당자전화번호
                                dr["aodlqdjqcpaud"] = "";	//담당자이메일
                                // Only "N" means tax-free. Every other value, including an empty
                                // one, is exported as taxable.
                                dr["tax"] = (row["tax"].ToString() != "N") ? "과세" : "면세";		//세금

                                inven_excel.Rows.Add(dr);
                            }
                            catch { }
                        }

                        DataTable addOption = new DataTable();

                        // Additional-purchase rows are read only when use_addopt2 is true.
                        // Convert.ToBoolean throws for DBNull here too.
                        if (Convert.ToBoolean(row["use_addopt2"]))
                        {
                            addOption = ProdProcess.GetProdOptData3(m, Convert.ToString(row["code"]), "ADDOPT");
                        }

                        foreach (DataRow optRow in addOption.Rows)
                        {
                            string aoname = "";
                            try
                            {
                                // For example, opt1 "포장" and opt2 "선물상자" give "포장::선물상자".
                                aoname = string.Format("{0}::{1}", optRow["opt1"], optRow["opt2"]);

                                DataRow pc = inven_excel.NewRow();

                                // For additional-purchase rows the name column holds
                                // "label::value" rather than the product name.
                                pc["name"] = aoname;		//상품명	
                                pc["rbrur"] = "";		//옵션명
                                pc["tortkd"] = "";		//공급처
                                pc["dhqtus"] = "";		//입고일
                                pc["wprice1"] = "";		//공급가
                                pc["ehaork"] = "";		//수량
                                pc["sprice"] = optRow["price"].ToString();		//판매가
                                pc["thaork"] = "";		//상품원가
                                pc["nprice"] = "";		//시중가
                                pc["madein"] = "";		//원산지
                                pc["maker"] = "";		//제조사
                                pc["brand"] = "";		//브랜드
                                pc["code"] = row["code"].ToString();	//상품코드
                                pc["qkzhem1"] = "";		//단가
                                pc["qkzhem2"] = "";		//총금액
                                pc["qlrh"] = "";		//F
                                pc["stock"] = optRow["stock"].ToString();		//재고
                                pc["rlchworhdnjsrk"] = "";	//G
                                pc["Location"] = "";		//Location
                                pc["eksdnl"] = "";		//담당자
                                pc["eksdnlghkstks"] = "";	//담당자전화번호
                                pc["aodlqdjqcpaud"] = "";	//담당자이메일
                                pc["tax"] = "";

                                inven_excel.Rows.Add(pc);
                            }
                            catch { }
                        }
                        #endregion

                        // The summary row takes its price and stock from the product itself. It is
                        // added after all of the product's option and additional-purchase rows.
                        DataRow row2 = inven_excel.NewRow();

                        row2["name"] = row["name"].ToString();		//상품명	
                        row2["rbrur"] = "";		//옵션명
                        row2["tortkd"] = "";		//공급처
                        row2["dhqtus"] = "";		//입고일
                        row2["wprice1"] = row["wprice1"].ToString();		//공급가
                        row2["ehaork"] = "";		//수량
                        row2["sprice"] = row["sprice"].ToString();		//판매가
                        row2["thaork"] = "";		//상품원가
                        row2["nprice"] = row["nprice"].ToString();		//시중가
                        row2["madein"] = row["madein"].ToString();		//원산지
                        row2["maker"] = row["maker"].ToString();		//제조사
                        row2["brand"] = row["brand"].ToString();		//브랜드
                        row2["code"] = row["code"].ToString();		//상품코드
                        row2["qkzhem1"] = "";		//단가
                        row2["qkzhem2"] = "";		//총금액
                        row2["qlrh"] = "";		//F
                        row2["stock"] = row["stock"].ToString();		//재고
                        row2["rlchworhdnjsrk"] = "";	//G
                        row2["Location"] = "";	//Location
                        row2["eksdnl"] = "";		//담당자
                        row2["eksdnlghkstks"] = "";	//담당자전화번호
                        row2["aodlqdjqcpaud"] = "";	//담당자이메일
                        row2["tax"] = (row["tax"].ToString() != "N") ? "과세" : "면세";		//세금
                        inven_excel.Rows.Add(row2);
                    }
                    bg1.ReportProgress(30);

                    inven_excel.AcceptChanges();
                    tb = inven_excel.Copy();
                    inven_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdInventoryName(dc.ColumnName);
                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "상품제안기본")
                {
                    DataTable suggest_excel = new DataTable();

                    #region 상품제안서	내보낼 컬럼구조 세팅
                    suggest_excel.Columns.Add("number");		//상품제안서번호
                    suggest_excel.Columns.Add("wdate");		//제안일
                    suggest_excel.Columns.Add("code");		//상품코드
                    suggest_excel.Columns.Add("mcid");		//간략상품명(안쓰는 칼럼)
                    suggest_excel.Columns.Add("tid");		//카테고리(현몰)
                    suggest_excel.Columns.Add("name");		//상품명(숫자제거)
                    suggest_excel.Columns.Add("model");		//모델명
                    suggest_excel.Columns.Add("brand");		//브랜드
                    suggest_excel.Columns.Add("maker");		//제조사
                    suggest_excel.Columns.Add("madein");		//원산지
                    suggest_excel.Columns.Add("keyword");		//검색어
                    suggest_excel.Columns.Add("img1");		//이미지1
                    suggest_excel.Columns.Add("img2");		//이미지2
                    suggest_excel.Columns.Add("img3");		//이미지3
                    suggest_excel.Columns.Add("img4");		//이미지4
                    suggest_excel.Columns.Add("img5");		//이미지5
                    suggest_excel.Columns.Add("img6");		//이미지6
                    suggest_excel.Columns.Add("img7");		//이미지7
                    suggest_excel.Columns.Add("img8");		//이미지8
                    suggest_excel.Columns.Add("img9");		//이미지9
                    suggest_excel.Columns.Add("img10");		//이미지10
                    suggest_excel.Columns.Add("nprice");		//시중가
                    suggest_excel.Columns.Add("wprice1");		//공급가
                    suggest_excel.Columns.Add("wprice2");		//매입가
                    suggest_excel.Columns.Add("sprice");		//판매가
                    suggest_excel.Columns.Add("pprice");		//제안가
                    suggest_excel.Columns.Add("opt_msg");		//옵션(선택형, 양방향선택 ▶옵션명(옵션내용1+옵션내용2, 옵션내용3 )만 내보냄, 입력형▶옵션명(입력옵션)만 내보냄, 추가구매▶옵션명(옵션내용1+옵션내용2 ) 만 내보냄)
                    suggest_excel.Columns.Add("stock1");		//재고(실재고가 0일때 안전재고)
                    suggest_excel.Columns.Add("stock");		//실재고
                    suggest_excel.Columns.Add("content_html");	//상세설명(HTML 내 필요)
                    suggest_excel.Columns.Add("content");		//상세설명(텍스트파일/제안서 내 필요)
                    suggest_excel.Columns.Add("soldout");		//소진일
                    suggest_excel.Columns.Add("soldout2");		//소진상품URL
                    suggest_excel.Columns.Add("excel_file");	//상품제안서파일(XLS)
                    suggest_excel.Columns.Add("excel_sample");	//상품제안서(SAMPLE)
                    suggest_excel.Columns.Add("excel_notice");	//상품제안서(NOTICE)
                    suggest_excel.Columns.Add("cate1");		//1차분류(E-OUTSIDE)
                    suggest_excel.Columns.Add("cate2");		//2차분류(E-OUTSIDE)
                    suggest_excel.Columns.Add("cate3");		//3차분류(E-OUTSIDE)
                    suggest_excel.Columns.Add("cate4");		//4차분류(E-OUTSIDE)
                    suggest_excel.Columns.Add("etc");		//기타(일부사용자체 엑셀 기타사항)
                    suggest_excel.Columns.Add("buy");      //묶음 수량
                    #endregion 상품제안서	내보낼 컬럼구조 세팅

                    /* 상품제안서 엑셀로보내기용*/
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        // The product's option text goes into opt_type, which is copied to opt_msg
                        // below. Values not listed keep the query's opt_type.
                        switch (Convert.ToString(row["opt_type2"]))
                        {
                            case "SELECT":
                                row["opt_type"] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "SELECT", "");
                                break;
                            case "INPUT":
                                row["opt_type"] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "INPUT", "");
                                break;
                            case "MIX":
                                row["opt_type"] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "MIX", "");
                                break;
                            case "NONE":
                                row["opt_type"] = "";
                                break;
                        }

                        if (Convert.ToBoolean(row["use_addopt2"]))
                        {
                            row["use_addopt"] = ProdProcess.GetProdOptData(m, Convert.ToString(row["code"]), "ADDOPT", "");
                        }
                        else
                        {
                            row["use_addopt"] = "";
                        }

                        List<string> kw = new List<string>();
                        for (int x = 1; x <= 5; x++)
                        {
                            string dkw = Convert.ToString(row[string.Format("keyword{0}", x)]).Replace(",", "/");
                            if (!string.IsNullOrEmpty(dkw)) kw.Add(dkw);
                        }
                        row["keyword"] = string.Join(",", kw.ToArray());

                        // getImageUrl runs before the img columns are read below, so the tags are
                        // built from the row as it stands after that call.
                        ProdProcess.getImageUrl(row);

                        DataRow p = suggest_excel.NewRow();     //프린트 엑셀 row 생성

                        // Each output row is built field by field from the EXPORT row. The
                        // proposal price, soldout and file fields are left empty.
                        p["number"] = row["number"].ToString();
                        p["wdate"] = row["wdate"].ToString();
                        p["code"] = row["code"].ToString();
                        p["mcid"] = row["wid"].ToString();
                        p["tid"] = "";
                        p["name"] = row["name"].ToString();
                        p["model"] = row["model"].ToString();
                        p["brand"] = row["brand"].ToString();
                        p["maker"] = row["maker"].ToString();
                        p["madein"] = row["madein"].ToString();
                        p["keyword"] = row["keyword"].ToString();
                        // Image cells are written as <img> tags because this template is exported
                        // as HTML, not through the grid.
                        p["img1"] = !string.IsNullOrEmpty(row["img1"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img1"]) : "";
                        p["img2"] = !string.IsNullOrEmpty(row["img2"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img2"]) : "";
                        p["img3"] = !string.IsNullOrEmpty(row["img3"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img3"]) : "";
                        p["img4"] = !string.IsNullOrEmpty(row["img4"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img4"]) : "";
                        p["img5"] = !string.IsNullOrEmpty(row["img5"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img5"]) : "";
                        p["img6"] = !string.IsNullOrEmpty(row["img6"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img6"]) : "";
                        p["img7"] = !string.IsNullOrEmpty(row["img7"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img7"]) : "";
                        p["img8"] = !string.IsNullOrEmpty(row["img8"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img8"]) : "";
                        p["img9"] = !string.IsNullOrEmpty(row["img9"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img9"]) : "";
                        p["img10"] = !string.IsNullOrEmpty(row["img10"].ToString()) ? string.Format("<img src='{0}' width=50>", row["img10"]) : "";
                        p["nprice"] = row["nprice"].ToString();
                        p["wprice1"] = row["wprice1"].ToString();
                        p["wprice2"] = row["wprice2"].ToString();
                        p["sprice"] = row["sprice"].ToString();
                        p["pprice"] = "";
                        p["opt_msg"] = row["opt_type"].ToString();
                        p["stock1"] = "";
                        p["stock"] = row["stock"].ToString();
                        p["content_html"] = row["content_html"].ToString();
                        // The plain-text content is HTML-escaped so it cannot break the table.
                        // Spaces become &nbsp;.
                        p["content"] = Convert.ToString(row["content"]).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "%#039;").Replace("<", "&lt;").Replace(">", "&gt;").Replace(" ", "&nbsp;");
                        p["soldout"] = "";
                        p["soldout2"] = "";
                        p["excel_file"] = "";
                        p["excel_sample"] = "";
                        p["excel_notice"] = "";
                        // The 8-digit category code is split into 2-digit levels. For example,
                        // "01020304" gives 01, 02, 03 and 04.
                        p["cate1"] = AppUtils.SubStr(row["cate_code"].ToString(), 0, 2);
                        p["cate2"] = AppUtils.SubStr(row["cate_code"].ToString(), 2, 2);
                        p["cate3"] = AppUtils.SubStr(row["cate_code"].ToString(), 4, 2);
                        p["cate4"] = AppUtils.SubStr(row["cate_code"].ToString(), 6, 2);
                        p["etc"] = "";
                        // The query must return a buy column, or reading it throws and ends the
                        // export.
                        p["buy"] = row["buy"].ToString();      //묶음 수량

                        suggest_excel.Rows.Add(p);     //제안서 엑셀 row 추가     
                    }
                    bg1.ReportProgress(30);
                    suggest_excel.AcceptChanges();

                    tb = suggest_excel.Copy();
                    suggest_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdSuggestName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);

                            // d collects the header cells. A non-empty d later switches the output
                            // to the HTML table instead of grid.SaveExcel.
                            d += string.Format("<td>{0}</td>", name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "등록현황기본")
                {
                    DataTable enroll = new DataTable();

                    #region 상품등록현황 내보낼 컬럼구조 세팅
                    // Only these six columns exist at first. The site columns are added while the
                    // products are read.
                    enroll.Columns.Add("code");			//상품코드
                    enroll.Columns.Add("name");			//상품명
                    enroll.Columns.Add("cate_code");		//카테고리코드
                    enroll.Columns.Add("tname");			//카테고리명
                    enroll.Columns.Add("sprice");			//판매가
                    enroll.Columns.Add("deliv");			//선불
                    #endregion

                    DataSet catext = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate);
                    DataRowCollection catert = null;
                    try
                    {
                        catext.Tables[0].PrimaryKey = new DataColumn[] { catext.Tables[0].Columns["number"] };
                        catert = (catext.Tables[0].Rows.Count > 0) ? catext.Tables[0].Rows : null;
                    }
                    catch { }

                    /* 현황 엑셀로보내기용*/
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        // Adds four columns for each registered site, named like
                        // pcode_<site_code>_<site_id>, so the set of columns grows with the data.
                        DataTable sdt = ProdProcess.GetProdSlaveData(m, row["code"].ToString());

                        Dictionary<string, string> ss = new Dictionary<string, string>();
                        foreach (DataRow srow in sdt.Rows)
                        {
                            // FindLast returns null when no mall of the user matches. mt.ID then
                            // throws inside the try, and that site is left out of the product's
                            // columns.
                            DMall mt = AppData.User.Malls
                                 .FindLast(o => o.Code == srow["site_code"].ToString() && o.ID == srow["site_id"].ToString());
                            try
                            {
                                // A mall ID that is empty or the text "NULL" is skipped, so no
                                // columns are made for it.
                                if (mt.ID != "" && mt.ID != "NULL")
                                {
                                    var aas = srow["site_code"].ToString() + "_" + srow["site_id"].ToString();
                                    // The values are stored before the columns are added. When a
                                    // later product adds an existing column, Columns.Add throws
                                    // and the catch skips it, but the values are already kept.
                                    ss["pcode_" + aas] = srow["slave_reg_code"].ToString();
                                    // The zero date, as rendered in this format, is exported as an
                                    // empty cell.
                                    ss["edate_" + aas] = srow["slave_reg_edate"].ToString() == "0000-00-00 오전 12:00:00" ? "" : srow["slave_reg_edate"].ToString();
                                    // For example, site code A1 and id shop give the keys
                                    // pcode_A1_shop, edate_A1_shop, state_A1_shop and
                                    // stype_A1_shop.
                                    ss["state_" + aas] = srow["slave_state"].ToString();
                                    ss["stype_" + aas] = srow["slave_type"].ToString();

                                    enroll.Columns.Add("pcode_" + aas);
                                    enroll.Columns.Add("edate_" + aas);
                                    enroll.Columns.Add("state_" + aas);
                                    enroll.Columns.Add("stype_" + aas);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // p is created after the site columns are added, so every key in ss has a
                        // matching column when it is assigned below.
                        DataRow p = enroll.NewRow();
                        p["code"] = row["code"].ToString();
                        p["name"] = row["name"].ToString();
                        p["cate_code"] = row["cate_code"].ToString();
                        // The category name is looked up in the same way as in 상품기본. catert is
                        // null when the category table is empty.
                        p["tname"] = ProdProcess.GetMyCateName(Convert.ToString(row["tid"]), catert);
                        p["sprice"] = row["sprice"].ToString();
                        p["deliv"] = row["deliv"].ToString();

                        foreach (KeyValuePair<string, string> k2 in ss)
                        {
                            p[k2.Key] = k2.Value;
                        }

                        enroll.Rows.Add(p);
                    }

                    catext.Dispose();
                    catert = null;

                    bg1.ReportProgress(30);
                    enroll.AcceptChanges();
                    tb = enroll.Copy();
                    enroll.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdPresentName(dc.ColumnName);

                        // Site columns have no fixed name, so one is built from the column name.
                        // For example, state_B851_x becomes "<site name> x 현재상태". Only the third
                        // segment after splitting on '_' is used as the id.
                        if (name.Equals(TableDefine.NoNameDefault))
                        {
                            try
                            {
                                var col = dc.ColumnName.ToString().Split('_');
                                // A column name with fewer than three parts throws
                                // IndexOutOfRangeException, and the catch keeps NoNameDefault as
                                // the caption.
                                var site = AppData.GetSiteName(col[1]);
                                var tn = "";
                                if (col[0] == "state") tn = "현재상태";
                                else if (col[0] == "edate") tn = "종료일";
                                else if (col[0] == "pcode") tn = "상품코드";
                                else if (col[0] == "stype") tn = "판매방법";
                                // For example, pcode_A1_shop gives "<site name> shop 상품코드", where
                                // the site name comes from AppData.GetSiteName("A1").
                                name = string.Format("{0} {1} {2}", site, col[2], tn);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Unlike the other templates, every column is exported here, including
                        // ones without a name.
                        grid.Cols.Count++;
                        int __lastColumn = grid.Cols.Count - 1;
                        Column column = grid.Cols[__lastColumn];
                        column.Name = dc.ColumnName;
                        column.Caption = name;
                        column.DataType = dc.DataType;
                        column.Visible = true;
                        column.Width = 100;
                        grid.SetData(0, __lastColumn, name);
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "품목정보기본")
                {
                    #region 공통
                    // siil_data1 and siil_data6..22 are added without a Contains check here too,
                    // so the query must not return them.
                    dt.Tables["EXPORT"].Columns.Add("siil_data1");
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data2"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data2"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data3"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data3"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data4"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data4"); }
                    if (!dt.Tables["EXPORT"].Columns.Contains("siil_data5"))
                    { dt.Tables["EXPORT"].Columns.Add("siil_data5"); }

                    dt.Tables["EXPORT"].Columns.Add("siil_data6");
                    dt.Tables["EXPORT"].Columns.Add("siil_data7");
                    dt.Tables["EXPORT"].Columns.Add("siil_data8");
                    dt.Tables["EXPORT"].Columns.Add("siil_data9");
                    dt.Tables["EXPORT"].Columns.Add("siil_data10");
                    dt.Tables["EXPORT"].Columns.Add("siil_data11");
                    dt.Tables["EXPORT"].Columns.Add("siil_data12");
                    dt.Tables["EXPORT"].Columns.Add("siil_data13");
                    dt.Tables["EXPORT"].Columns.Add("siil_data14");
                    dt.Tables["EXPORT"].Columns.Add("siil_data15");
                    dt.Tables["EXPORT"].Columns.Add("siil_data16");
                    dt.Tables["EXPORT"].Columns.Add("siil_data17");
                    dt.Tables["EXPORT"].Columns.Add("siil_data18");
                    dt.Tables["EXPORT"].Columns.Add("siil_data19");
                    dt.Tables["EXPORT"].Columns.Add("siil_data20");
                    dt.Tables["EXPORT"].Columns.Add("siil_data21");
                    dt.Tables["EXPORT"].Columns.Add("siil_data22");
                    #endregion

                    DataTable prodInfo_excel = new DataTable();
                    // The name column is added first when etc1 is checked, so it becomes the first
                    // column of the table.
                    if ((bool)args[3]) prodInfo_excel.Columns.Add("name");

                    // The PROD_INFO_EXCEL keys become the remaining columns, and each one is read
                    // from the info dictionaries by name.
                    TableDefine.Instance.GetNames("PROD_INFO_EXCEL").ToList().ForEach(o => { prodInfo_excel.Columns.Add(o.Key); });
                    List<Dictionary<string, string>> alInfo = new List<Dictionary<string, string>>();

                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        ProdProcess.getProdInfoData(row, ref alInfo, true);
                        // A product without info data still gets one row, with only its code and,
                        // if chosen, its name.
                        if (alInfo.Count > 0)
                        {
                            alInfo.ForEach(p =>
                            {
                                // Add throws if a dictionary already has code or name. name is
                                // added even when the table has no name column, in which case it
                                // is not read.
                                p.Add("code", row["code"].ToString());
                                p.Add("name", row["name"].ToString());
                                DataRow dr = prodInfo_excel.NewRow();
                                // Every column must have a key in p. A missing key throws
                                // KeyNotFoundException and ends the export.
                                prodInfo_excel.Columns.Cast<DataColumn>().ToList().ForEach(o => { dr[o.ColumnName] = p[o.ColumnName].ToString(); });
                                prodInfo_excel.Rows.Add(dr);
                            });
                        }
                        else
                        {
                            DataRow add = prodInfo_excel.NewRow();
                            add["code"] = row["code"].ToString();
                            if (prodInfo_excel.Columns.Contains("name"))
                            {
                                add["name"] = row["name"].ToString();
                            }
                            prodInfo_excel.Rows.Add(add);
                        }
                    }
                    bg1.ReportProgress(30);

                    prodInfo_excel.AcceptChanges();
                    tb = prodInfo_excel.Copy();
                    prodInfo_excel.Dispose();
                    bg1.ReportProgress(50);

                    // The 상품명 grid column is added before the mapped columns, so it is the first
                    // column of the sheet, as in the table.
                    if ((bool)args[3])
                    {
                        grid.Cols.Count++;
                        int __lastColumn = grid.Cols.Count - 1;
                        Column column = grid.Cols[__lastColumn];
                        column.Name = "name";
                        column.Caption = "상품명";
                        column.DataType = typeof(string);
                        column.Visible = true;
                        column.Width = 100;
                        grid.SetData(0, __lastColumn, "상품명");
                    }

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdInfoName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "슬레이브기본")
                {
                    // etc1 on this template means including cost, which adds t.wprice1 to the
                    // slave query.
                    string any = (bool)args[3] ? ", t.wprice1" : "";

                    string app = string.Format("select acode,ccode,dc1_nm,dc2_nm,dc3_nm,dc4_nm,dc5_nm from {0} where 1", AppData.TB_FenralixSiteCateMap);
                    // The cate_map table is read once. The rows are enumerated again for each row
                    // that the ForEach below passes to GetProdCate2Data.
                    EnumerableRowCollection<DataRow> cates = m.GetDataSet(app, "cate_map").Tables["cate_map"].AsEnumerable();

                    dt.AcceptChanges();
                    bg1.ReportProgress(30);

                    // Joined with "','", for example A1','B2. The receiving query adds the outer
                    // quotes.
                    string dd = string.Join("','", dt.Tables["EXPORT"].AsEnumerable().Select(o => EscapeSql(o["code"])).ToArray());
                    // selMalls is the list set through SetSelectMalls when the slave template was
                    // chosen in Download_Click.
                    tb = ProdProcess.GetProdSlaveData2(m, dd, any, this.selMalls);

                    if (AppData.User.AMPUserLevel != "공급처")
                    {
                        // Site categories are resolved only for rows that have a cate_code2, and
                        // never for 공급처 users.
                        tb.AsEnumerable().Where(o => !string.IsNullOrEmpty(Convert.ToString(o["cate_code2"]))).ToList()
                            .ForEach(o => { ProdProcess.GetProdCate2Data(o, cates); });
                    }
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdSlaveName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "개별상세설명기본")
                {
                    dt.AcceptChanges();
                    bg1.ReportProgress(30);
                    string dd = string.Join("','", dt.Tables["EXPORT"].AsEnumerable().Select(o => EscapeSql(o["code"])).ToArray());
                    // GetProdContentData receives the escaped codes joined with "','" and returns
                    // the content rows written out below.
                    tb = ProdProcess.GetProdContentData(m, dd);
                    bg1.ReportProgress(50);

                    // 상품명 goes first when etc1 is checked. The data loop then reads row["name"],
                    // so tb needs a name column.
                    if ((bool)args[3])
                    {
                        grid.Cols.Count++;
                        int __lastColumn = grid.Cols.Count - 1;
                        Column column = grid.Cols[__lastColumn];
                        column.Name = "name";
                        column.Caption = "상품명";
                        column.DataType = typeof(string);
                        column.Visible = true;
                        column.Width = 100;
                        grid.SetData(0, __lastColumn, "상품명");
                    }
                    if (usePrintExcel)
                    {
                        List<string> urls = new List<string>();
                        tb.AsEnumerable().ToList().ForEach(o =>
                        {
                            // For B851 rows, content is replaced by one line per image, in the
                            // form "img3|<url>", when any image is set.
                            if (Convert.ToString(o["site_code"]) == "B851")
                            {
                                urls = new List<string>();
                                for (int i = 1; i <= 10; i++)
                                {
                                    if (Convert.ToString(o[string.Format("img{0}", i)]) != "")
                                        urls.Add(string.Format("img{0}|{1}", i, ProdProcess.getImageUrl(Convert.ToString(o[string.Format("img{0}", i)]))));
                                }

                                // A B851 row with no images keeps its content as returned.
                                if (urls.Count > 0)
                                {
                                    o["content"] = string.Join("\r\n", urls.ToArray());
                                }
                            }
                        });
                        urls = null;
                    }

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdContentName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "Qoo10상품기본")
                {
                    #region Qoo10 내보낼 컬럼구조 세팅
                    DataTable item_excel = new DataTable();
                    // These column keys are fixed, and GetProdQoo10MultiName provides their
                    // captions. The qidcontent_n and qcontent_n columns are added later, only when
                    // rows need them.
                    item_excel.Columns.Add("code");
                    item_excel.Columns.Add("sku");
                    item_excel.Columns.Add("tid");
                    item_excel.Columns.Add("sic");
                    item_excel.Columns.Add("madein");
                    item_excel.Columns.Add("languageTitle");
                    item_excel.Columns.Add("name");
                    item_excel.Columns.Add("shortTitle");
                    item_excel.Columns.Add("model");
                    item_excel.Columns.Add("briefDescription");
                    item_excel.Columns.Add("material");
                    item_excel.Columns.Add("gift");
                    item_excel.Columns.Add("sellPrice");
                    item_excel.Columns.Add("referencePrice");
                    item_excel.Columns.Add("quantity");
                    item_excel.Columns.Add("realStock");
                    item_excel.Columns.Add("safetyStock");
                    item_excel.Columns.Add("imgUseMode");
                    item_excel.Columns.Add("img1");
                    item_excel.Columns.Add("img2");
                    item_excel.Columns.Add("img3");
                    item_excel.Columns.Add("img4");
                    item_excel.Columns.Add("img5");
                    item_excel.Columns.Add("img6");
                    item_excel.Columns.Add("img7");
                    item_excel.Columns.Add("img8");
                    item_excel.Columns.Add("img9");
                    item_excel.Columns.Add("img10");
                    item_excel.Columns.Add("add_content");
                    item_excel.Columns.Add("select_opt");
                    item_excel.Columns.Add("use_addopt");
                    item_excel.Columns.Add("content");
                    #endregion

                    DataSet catext = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate);
                    DataRowCollection catert = null;
                    try
                    {
                        catext.Tables[0].PrimaryKey = new DataColumn[] { catext.Tables[0].Columns["number"] };
                        catert = (catext.Tables[0].Rows.Count > 0) ? catext.Tables[0].Rows : null;
                    }
                    catch { }

                    string gfd = "";
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        DataRow newRow = item_excel.NewRow();
                        newRow["code"] = row["code"];
                        newRow["tid"] = ProdProcess.GetMyCateName(Convert.ToString(row["tid"]), catert);
                        // sic is exported as "type=value" and only when a value exists.
                        gfd = row["sic"].ToString() != "" ? string.Format("{0}={1}", row["sic_type"].ToString(), row["sic"].ToString()) : "";
                        if (!gfd.Equals("=")) newRow["sic"] = gfd;

                        // Only a madeinTitle of direct exports the stored origin, with '|' written
                        // as '='. Any other value exports 기본정보사용.
                        if (row["madeinTitle"].ToString().Equals("direct")) newRow["madein"] = row["madein"].ToString().Replace("|", "=");
                        else newRow["madein"] = "기본정보사용";

                        gfd = "";
                        // Language codes become display names. An empty code counts as the default
                        // language, and an unknown code gives an empty cell.
                        switch (row["prodNameType_1"].ToString())
                        {
                            case "":
                            case "kor": gfd = "기본"; break;
                            case "eng": gfd = "영어"; break;
                            case "jap": gfd = "일본어"; break;
                            case "chi": gfd = "중국어"; break;
                            case "direct": gfd = "직접입력"; break;
                        }
                        newRow["languageTitle"] = gfd;
                        newRow["name"] = row["prodTitle_1"];
                        newRow["shortTitle"] = row["shortTitle_1"];
                        newRow["model"] = row["modelTitle_1"];
                        newRow["briefDescription"] = row["simpleExplainTitle_1"];
                        newRow["material"] = row["materialTitle_1"];
                        newRow["gift"] = row["giftTitle_1"];
                        newRow["sellPrice"] = row["sellPrice_1"];
                        newRow["referencePrice"] = row["sellReferencePrice_1"];
                        // The quantity and stock values are copied as they are, without
                        // conversion.
                        newRow["quantity"] = row["quantity"];
                        newRow["realStock"] = row["realStock"];
                        newRow["safetyStock"] = row["safetyStock"];
                        // Any imgUseMode other than default is shown as 직접입력.
                        newRow["imgUseMode"] = row["imgUseMode"].ToString() == "default" ? "기본" : "직접입력";

                        string fdsa = "";
                        for (int j = 1; j < 11; j++)
                        {
                            // In default image mode the stored value is kept. Otherwise it is
                            // resolved to a URL.
                            fdsa = row["imgUseMode"].ToString() == "default"
                              ? row[string.Format("img{0}", j)].ToString()
                              : ProdProcess.getImageUrl(Convert.ToString(row[string.Format("img{0}", j)]));
                            newRow[string.Format("img{0}", j)] = fdsa;
                        }

                        List<string> addt = new List<string>();
                        // Ten pairs of title and description are read. For example, addTitle1_1
                        // "소재" with addDescription1_1 "면" gives "소재=면", and the kept pairs are
                        // joined with line breaks.
                        for (int j = 1; j < 11; j++)
                        {
                            string aot = string.Format("{0}={1}", row[string.Format("addTitle1_{0}", j)], row[string.Format("addDescription1_{0}", j)]);
                            // A pair whose title and description are both empty produces "=" and
                            // is skipped.
                            if (!aot.Equals("=")) addt.Add(aot);
                        }

                        newRow["add_content"] = string.Join("\n", addt.ToArray()); //(이미지1=이미지1설명)/(이미지2=이미지2설명)\n(글자1=글자1설명)/(글자2=글자2설명)
                        // SM returns the select-option text and ADDOPT the additional-purchase
                        // text. Each is read with its own query per product.
                        newRow["select_opt"] = ProdProcess.GetProdGlobalOptData(m, Convert.ToString(row["code"]), "SM", "");
                        newRow["use_addopt"] = ProdProcess.GetProdGlobalOptData(m, Convert.ToString(row["code"]), "ADDOPT", "");
                        newRow["content"] = row["content"].ToString();

                        if (AppData.CheckEAS("m0020"))
                        {
                            // The content query runs once per product, with the escaped code, and
                            // reads only the rows for site codes C003 and C010.
                            DataSet sp = m.GetDataSet(string.Format("SELECT site_id, eng_content FROM `shop_detail_mall_content` WHERE `code`='{0}' and `site_code` in ('C003','C010')", EscapeSql(row["code"])), "CONTENT");
                            if (sp.Tables["CONTENT"].Rows.Count > 0)
                            {
                                int ix = 1;
                                foreach (DataRow srow in sp.Tables["CONTENT"].Rows)
                                {
                                    // A column is added for each content row, numbered per
                                    // product. The sheet gets as many qcontent_n columns as the
                                    // product with the most rows.
                                    if (!item_excel.Columns.Contains(string.Format("qidcontent_{0}", ix)))
                                        item_excel.Columns.Add(string.Format("qidcontent_{0}", ix));
                                    if (!item_excel.Columns.Contains(string.Format("qcontent_{0}", ix)))
                                        item_excel.Columns.Add(string.Format("qcontent_{0}", ix));

                                    // srow[0] and srow[1] follow the order of the SELECT, so they
                                    // hold site_id and eng_content.
                                    newRow[string.Format("qidcontent_{0}", ix)] = srow[0].ToString();
                                    newRow[string.Format("qcontent_{0}", ix)] = srow[1].ToString();
                                    ix++;
                                }
                            }
                        }

                        item_excel.Rows.Add(newRow);
                    }

                    catext.Dispose();
                    catert = null;

                    bg1.ReportProgress(30);
                    item_excel.AcceptChanges();
                    tb = item_excel.Copy();
                    item_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdQoo10MultiName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "ENSOGO상품기본")
                {
                    #region ENSOGO 내보낼 컬럼구조 세팅
                    DataTable item_excel = new DataTable();
                    // The ENSOGO columns are fixed, except the eidcontent_n and econtent_n pairs,
                    // which are added as rows need them.
                    item_excel.Columns.Add("code");
                    item_excel.Columns.Add("sku_code");
                    item_excel.Columns.Add("tid");
                    item_excel.Columns.Add("sic");
                    item_excel.Columns.Add("languageName");
                    item_excel.Columns.Add("name");
                    item_excel.Columns.Add("brand");
                    item_excel.Columns.Add("languageKeyword");
                    item_excel.Columns.Add("keyword");
                    item_excel.Columns.Add("sprice");
                    item_excel.Columns.Add("nprice");
                    item_excel.Columns.Add("stock");
                    item_excel.Columns.Add("stock_real");
                    item_excel.Columns.Add("stock_safe");
                    item_excel.Columns.Add("weight");
                    item_excel.Columns.Add("imgUseMode");
                    item_excel.Columns.Add("img1");
                    item_excel.Columns.Add("img2");
                    item_excel.Columns.Add("img3");
                    item_excel.Columns.Add("img4");
                    item_excel.Columns.Add("img5");
                    item_excel.Columns.Add("img6");
                    item_excel.Columns.Add("img7");
                    item_excel.Columns.Add("img8");
                    item_excel.Columns.Add("img9");
                    item_excel.Columns.Add("img10");
                    item_excel.Columns.Add("select_opt");
                    item_excel.Columns.Add("content");
                    item_excel.Columns.Add("cate_code2");
                    #endregion

                    DataSet catext = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate);
                    DataRowCollection catert = null;
                    try
                    {
                        catext.Tables[0].PrimaryKey = new DataColumn[] { catext.Tables[0].Columns["number"] };
                        catert = (catext.Tables[0].Rows.Count > 0) ? catext.Tables[0].Rows : null;
                    }
                    catch { }

                    var __glv2 = "";
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        DataRow newRow = item_excel.NewRow();
                        newRow["code"] = row["code"].ToString();
                        newRow["sku_code"] = row["sku_code"].ToString();
                        newRow["tid"] = ProdProcess.GetMyCateName(row["tid"].ToString(), catert);
                        __glv2 = row["sic"].ToString() != "" ? string.Format("{0}={1}", row["sic_type"].ToString(), row["sic"].ToString()) : "";
                        if (!__glv2.Equals("=")) newRow["sic"] = __glv2;

                        string aaa = "";
                        // The language mapping is the same as in the Qoo10 export. It is applied
                        // to the name language here and to the keyword language below.
                        switch (row["languageName"].ToString())
                        {
                            case "":
                            case "kor": aaa = "기본"; break;
                            case "eng": aaa = "영어"; break;
                            case "jap": aaa = "일본어"; break;
                            case "chi": aaa = "중국어"; break;
                            case "direct": aaa = "직접입력"; break;
                        }
                        newRow["languageName"] = aaa;
                        newRow["name"] = row["name"].ToString();
                        newRow["brand"] = row["brand"].ToString();

                        aaa = "";
                        switch (row["languageKeyword"].ToString())
                        {
                            case "":
                            case "kor": aaa = "기본"; break;
                            case "eng": aaa = "영어"; break;
                            case "jap": aaa = "일본어"; break;
                            case "chi": aaa = "중국어"; break;
                            case "direct": aaa = "직접입력"; break;
                        }
                        newRow["languageKeyword"] = aaa;

                        List<string> kw = new List<string>();
                        // Unlike 상품기본, commas inside a keyword are not replaced here. Up to five
                        // non-empty keywords are joined with commas.
                        for (int i = 1; i < 6; i++)
                        {
                            if (!string.IsNullOrEmpty(row[string.Format("keyword{0}", i)].ToString()))
                                kw.Add(row[string.Format("keyword{0}", i)].ToString());
                        }
                        newRow["keyword"] = string.Join(",", kw.ToArray());
                        // Truncates toward zero at 2 decimals, without rounding. For example,
                        // 12.349 becomes 12.34. A DBNull price throws.
                        newRow["sprice"] = Convert.ToString(Math.Truncate(Convert.ToDecimal(row["sprice"]) * 100) / 100);
                        newRow["nprice"] = Convert.ToString(Math.Truncate(Convert.ToDecimal(row["nprice"]) * 100) / 100);
                        newRow["stock"] = row["stock"].ToString();
                        newRow["stock_real"] = row["stock_real"].ToString();
                        newRow["stock_safe"] = row["stock_safe"].ToString();
                        newRow["weight"] = row["weight"].ToString();
                        newRow["imgUseMode"] = row["imgUseMode"].ToString() == "default" ? "기본" : "직접입력";

                        string hdw = "";
                        for (int j = 1; j < 11; j++)
                        {
                            hdw = row["imgUseMode"].ToString() == "default"
                              ? row[string.Format("img{0}", j)].ToString()
                              : ProdProcess.getImageUrl(Convert.ToString(row[string.Format("img{0}", j)]));
                            newRow[string.Format("img{0}", j)] = hdw;
                        }

                        // Only the SELECT options are exported for this template, with ensogo as
                        // the extra argument.
                        newRow["select_opt"] = ProdProcess.GetProdGlobalOptData(m, Convert.ToString(row["code"]), "SELECT", "ensogo");
                        newRow["content"] = row["content"].ToString();
                        // The category map for site C005 is read again for every product row.
                        DataSet catys = m.GetDataSet(string.Format("select acode,ccode,dc1_nm,dc2_nm,dc3_nm,dc4_nm from {0} where `acode`='C005'", AppData.TB_FenralixSiteCateMap), "cate_map");
                        newRow["cate_code2"] = ProdProcess.GetProdCate2Data(m, Convert.ToString(row["code"]), catys);

                        if (AppData.CheckEAS("m0020"))
                        {
                            // 원본상세 데이터 가져오기
                            DataSet fda = m.GetDataSet(string.Format(@"SELECT site_id, eng_content FROM {0} WHERE `code`='{1}' and `site_code`='C005'", AppData.TB_ShopDetailMallContent, EscapeSql(row["code"])), "CONTENT");
                            if (fda.Tables["CONTENT"].Rows.Count > 0)
                            {
                                int ddv = 1;
                                foreach (DataRow srow in fda.Tables["CONTENT"].Rows)
                                {
                                    if (!item_excel.Columns.Contains(string.Format("eidcontent_{0}", ddv)))
                                        item_excel.Columns.Add(string.Format("eidcontent_{0}", ddv));
                                    if (!item_excel.Columns.Contains(string.Format("econtent_{0}", ddv)))
                                        item_excel.Columns.Add(string.Format("econtent_{0}", ddv));

                                    // As in the Qoo10 export, the columns are numbered per
                                    // product, so the sheet has as many pairs as the product with
                                    // the most content rows.
                                    newRow[string.Format("eidcontent_{0}", ddv)] = srow[0].ToString();
                                    newRow[string.Format("econtent_{0}", ddv)] = srow[1].ToString();
                                    ddv++;
                                }
                            }
                        }

                        item_excel.Rows.Add(newRow);
                    }

                    catext.Dispose();
                    catert = null;

                    bg1.ReportProgress(30);
                    item_excel.AcceptChanges();
                    tb = item_excel.Copy();
                    item_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdEnsogoMultiName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "쿠팡옵션기본")
                {
                    DataRow coupangRow;

                    dt.AcceptChanges();
                    bg1.ReportProgress(30);

                    string dd = string.Join("','", dt.Tables["EXPORT"].AsEnumerable().Select(o => EscapeSql(o["code"])).ToArray());
                    // GetCoupangOptData returns the option rows for the listed products, and the
                    // loop below changes those rows in place.
                    tb = ProdProcess.GetCoupangOptData(m, dd);
                    
                    bg1.ReportProgress(50);

                    // If the dataset has no cate_code2 table, the branch shows a message and
                    // returns without an exception, so no file is written.
                    DataSet CategoryDataSet = m.GetDataSet($"select * from {AppData.TB_CoupangCateMap}", "cate_code2");
                    if(!CategoryDataSet.Tables.Contains("cate_code2"))
                    {
                        MessageBox.Show(this, "쿠팡카테고리 정보를 불러오던 중 오류발생. 재시도 해주세요.");
                        return;
                    }
                    // A primary key on cate_id lets Rows.Find look a category up by its id below.
                    CategoryDataSet.Tables["cate_code2"].PrimaryKey = new DataColumn[] { CategoryDataSet.Tables["cate_code2"].Columns["cate_id"] };

                    List<Dictionary<string, string>> reRow = new List<Dictionary<string, string>>();

                    var cate_name = "";
                    // Rows are grouped by product, so the category is looked up once for each
                    // product. A category id missing from the map is shown as deleted.
                    tb.AsEnumerable().GroupBy(o => o["code"]).ToList().ForEach(gr =>
                    {
                        // Only the first row's cate_code is looked up, so every option row of the
                        // product gets that category name.
                        coupangRow = CategoryDataSet.Tables["cate_code2"].Rows.Find(gr.First()["cate_code"]);
                        cate_name = coupangRow == null ? "삭제된카테고리입니다." : coupangRow["cate_name"].ToString();
                        
                        gr.ToList().ForEach(row =>
                        {
                            row["cate_name"] = cate_name;
                            
                            // A zero price is exported as an empty cell. Stock is blanked only
                            // when both stock and soldout are 0.
                            if (row["price"].ToString() == "0")
                                row["price"] = "";
                            if (row["stock"].ToString() == "0" && row["soldout"].ToString() == "0")
                                row["stock"] = "";

                            ProdProcess.getProdInfoData(row, ref reRow, true);
                        });
                    });

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdCoupangOPTName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }
                else if (FormName.ToString() == "분리상품기본")
                {
                    // The EXPORT query must return all seven columns copied below. Each product
                    // row becomes exactly one output row.
                    DataTable single_excel = new DataTable();
                    single_excel.Columns.Add("code");
                    single_excel.Columns.Add("site_code");
                    single_excel.Columns.Add("site_id");
                    single_excel.Columns.Add("sku_code");
                    single_excel.Columns.Add("single_name3");
                    single_excel.Columns.Add("single_site_sprice");
                    single_excel.Columns.Add("single_site_stock");
                    
                    #region 상품전용
                    foreach (DataRow row in dt.Tables["EXPORT"].Rows)
                    {
                        DataRow newRow = single_excel.NewRow();
                        newRow["code"] = row["code"];
                        newRow["site_code"] = row["site_code"];
                        newRow["site_id"] = row["site_id"];
                        newRow["sku_code"] = row["sku_code"];
                        newRow["single_name3"] = row["single_name3"];
                        newRow["single_site_sprice"] = row["single_site_sprice"];
                        newRow["single_site_stock"] = row["single_site_stock"];

                        single_excel.Rows.Add(newRow);
                    }
                    #endregion


                    bg1.ReportProgress(30);
                    single_excel.AcceptChanges();
                    tb = single_excel.Copy();
                    single_excel.Dispose();
                    bg1.ReportProgress(50);

                    foreach (DataColumn dc in tb.Columns)
                    {
                        string name = TableDefine.GetProdSingName(dc.ColumnName);

                        if (!name.Equals(TableDefine.NoNameDefault))
                        {
                            grid.Cols.Count++;
                            int __lastColumn = grid.Cols.Count - 1;
                            Column column = grid.Cols[__lastColumn];
                            column.Name = dc.ColumnName;
                            column.Caption = name;
                            column.DataType = dc.DataType;
                            column.Visible = true;
                            column.Width = 100;
                            grid.SetData(0, __lastColumn, name);
                        }
                    }

                    grid.Refresh();
                    bg1.ReportProgress(70);
                }

                #region html 생성
                StringBuilder mstr = new StringBuilder();
                // HTML is used when d has header cells, in practice the proposal template. It is
                // saved with an .xls extension so spreadsheet programs open it.
                mstr.Append("<html> <head> <meta http-equiv=Content-Type content='text/html; charset=utf-8'> <meta http-equiv=Cache-Control content=No-Cache><meta http-equiv=Pragma\tcontent=No-Cache></head> <body><table border=1><tbody align=center>");
                // The header row is built even when d is empty, but mstr is written to disk only
                // on the HTML path.
                mstr.AppendFormat("<tr bgcolor=#CCFFCC>{0}</tr>", d);

                // Rows are copied in tb order, one grid row per tb row after header row 0. The
                // HTML rows, when used, follow the same order.
                foreach (DataRow row in tb.Rows)
                {
                    // CancelAsync from FormClosing only sets a flag, and this loop checks it once
                    // per row. The thrown message is then shown by RunWorkerCompleted.
                    if (bg1.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                    }

                    grid.Rows.Count++;
                    int lastRow = grid.Rows.Count - 1;

                    grid.Rows[lastRow].HeightDisplay = 20;

                    grid.Cols.Cast<Column>().ToList().ForEach(o =>
                    {
                        // Each grid column is named after a tb column, so row[o.Name] assumes
                        // every grid column exists in tb. The extra 상품명 column relies on tb having
                        // "name".
                        grid.SetData(lastRow, o.Index, row[o.Name]);
                    });

                    // The HTML row walks the same grid columns in the same order, so its cells
                    // line up with the header cells collected in d.
                    if (d.ToString() != "")
                    {
                        StringBuilder grid_html = new StringBuilder();
                        grid_html.Append("<tr>");

                        // Cell values go into the HTML as they are, without encoding. That is why
                        // the proposal branch escapes content and puts <img> tags into the image
                        // columns.
                        grid.Cols.Cast<Column>().ToList().ForEach(o => { grid_html.AppendFormat("<td>{0}</td>", row[o.Name]); });

                        grid_html.Append("</tr>");
                        mstr.Append(grid_html);
                    }
                }

                string TempFileName = "";
                if (d.ToString() != "")
                {
                    mstr.Append("</table></html>");
                    // The HTML is written to a temp file with an .xls extension. WriteAllText uses
                    // UTF-8, which matches the charset declared in the head.
                    TempFileName = AppUtils.GetTempFileName("xls");
                    File.WriteAllText(TempFileName, mstr.ToString());
                }
                else
                {
                    // Fixed cells are included, so header row 0 becomes the first row of the
                    // sheet.
                    grid.AutoSizeCols();
                    bg1.ReportProgress(80);
                    TempFileName = AppUtils.GetTempFileName("xls");
                    // The sheet takes the template key as its name.
                    grid.SaveExcel(TempFileName, FormName, FileFlags.IncludeFixedCells);
                }

                // The file is built in a temp file and only then copied over SaveFileName.
                // File.Delete does not throw when the file is missing.
                File.Delete(this.SaveFileName);
                // File.Copy without an overwrite flag throws if the target exists, so the delete
                // above has to come first.
                File.Copy(TempFileName, this.SaveFileName);
                File.Delete(TempFileName);

                bg1.ReportProgress(90);
                #endregion
            }
        }

        /// <summary>
        /// Copies the option rows of one product from the source table into the output table,
        /// keeping only the option types that fit the product's option mode. Note the argument
        /// order: opt_add is the output and opt_sel is the source, which is the reverse of the
        /// names used at the call site.
        /// </summary>
        private void getReplaceOpt(string code, string globalCode, DataTable opt_add, DataTable opt_sel, string opt_type, string opt_type_select, string pname)
        {
            // A MASTER product has no option rows of its own. One placeholder row is added
            // instead, and its positional values must match the column order of the output table,
            // which is cloned from the GetProdOptData2 result.
            if (opt_type == "MASTER")
            {
                opt_add.Rows.Add(pname, 0, code, "", globalCode, "MASTER");
                return;
            }

            // code.Equals with an object argument is true only when the cell holds a string equal
            // to code. Each call therefore picks only that product's rows from the shared source
            // table.
            foreach (var d in opt_sel.AsEnumerable().Where(o => code.Equals(o["code"])))
            {
                // Filter rules: NONE keeps only 추가구매 rows, SELECT drops 입력형 rows, INPUT drops 선택형
                // rows, and any other mode, such as MIX, keeps every row.
                if ((opt_type != "NONE" || d["type"].Equals("추가구매")) &&
                    (opt_type != "SELECT" || d["type"].Equals("입력형") == false) &&
                    (opt_type != "INPUT" || d["type"].Equals("선택형") == false))
                {
                    if (d["type"].Equals("선택형"))
                    {
                        d["opt_type_select"] = opt_type_select;
                        // For single-select (SS) and 추가구매 rows the value moves into opt1 and the
                        // label moves into misc1, leaving only one option level. For example, opt1
                        // "색상" and opt2 "빨강" become misc1 "색상" and opt1 "빨강".
                        if (opt_type_select == "SS")
                        {
                            d["misc1"] = d["opt1"];
                            d["opt1"] = d["opt2"];
                            d["misc2"] = "";
                            d["opt2"] = "";
                            d["misc3"] = "";
                            d["opt3"] = "";
                        }
                    }
                    else if (d["type"].Equals("추가구매"))
                    {
                        d["misc1"] = d["opt1"];
                        d["opt1"] = d["opt2"];
                        d["misc2"] = "";
                        d["opt2"] = "";
                        d["misc3"] = "";
                        d["opt3"] = "";
                    }

                    // Option values are written with '-' in place of '=', because '=' is used as
                    // the separator elsewhere in the exported text.
                    d["opt1"] = d["opt1"].ToString().Replace("=", "-");
                    d["opt2"] = d["opt2"].ToString().Replace("=", "-");
                    d["opt3"] = d["opt3"].ToString().Replace("=", "-");
                    // name is set on each copied row so the 상품명 column can show the product name.
                    d["name"] = pname;

                    // The source row is modified in place before its values are copied into the
                    // output table.
                    opt_add.Rows.Add(d.ItemArray);
                }
            }
        }

        /// <summary>
        /// Maps a server template value back to its list position: value 10002 becomes index 2 of
        /// ServerProdList, the same list that LoadFormList numbered from 10000. A value below 10000
        /// is clamped to index 0.
        /// </summary>
        private void MakeProdExcelOMP(int FormNumber, string query)
        {
            FormNumber = (FormNumber - 10000 < 0) ? 0 : FormNumber - 10000;
            // An index at or past the end of ServerProdList throws, and RunWorkerCompleted then
            // shows the error.
            var name = AppData.User.ServerProdList[FormNumber]["name"];
            var code = AppData.User.ServerProdList[FormNumber]["value"];

            // For this server template the product query gains a.buy by plain text replacement.
            // Nothing changes unless the SQL from the parent grid contains ", a.tax, a.stock"
            // exactly as written.
            if (code.Equals("S102"))
            {
                query = query.Replace(", a.tax, a.stock", ", a.tax, a.stock, a.buy");
            }

            bg1.ReportProgress(10);
            string sr = "";
            Application.DoEvents();

            using (emp_omp.kr.co.fenralix.amp.EMP_OMPService svc = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
            {
                // A new service client is created for this call, and its cookies come from
                // AppData.AmpWeb as in LoadFormList.
                svc.CookieContainer = AppData.AmpWeb.CookieContainer;
                // 1,800,000 ms is 30 minutes, because the server builds the whole workbook before
                // it replies.
                svc.Timeout = 1800000;
                // The service receives the user's key, the program code, the SQL and the template
                // code, and it replies with a URL or an ERROR: message.
                sr = svc.MakeServerProdExcel(AppData.User.AMPKey, AppData.User.ProgramCode, query, code);

                // The service returns either a download URL or a message prefixed with "ERROR:".
                // Throwing here ends the worker, and RunWorkerCompleted shows the text without the
                // prefix.
                if (sr.StartsWith("ERROR:"))
                    throw new Exception(sr.Replace("ERROR:", ""));
            }

            bg1.ReportProgress(80);
            // The temp path gets an xls extension, and the downloaded file is stored there first.
            string TempFileName = AppUtils.GetTempFileName("xls");
            using (WebClient client = new WebClient())
            {
                // The file is downloaded to a temp path first, so a failed download does not
                // remove an existing file at SaveFileName. That file is deleted only when
                // File.Move is about to replace it.
                client.DownloadFile(sr, TempFileName);
                if (File.Exists(this.SaveFileName))
                {
                    File.Delete(this.SaveFileName);
                }
                // File.Move throws if the target exists, which is why the existing file is deleted
                // just before it.
                File.Move(TempFileName, this.SaveFileName);
            }
            if (!File.Exists(this.SaveFileName))
            {
                MessageBox.Show("저장된 파일을 찾을 수 없습니다.");
            }
            else
            {
                // AddEMPLog records the export under EXCEL, with the saved path.
                AppData.AddEMPLog("EXCEL", this.SaveFileName);
            }
            try
            {
                // After a successful Move the temp path no longer exists, and File.Delete then
                // does nothing. The try covers any other failure.
                File.Delete(TempFileName);
            }
            catch { }

            bg1.ReportProgress(90);
        }

        /// <summary>
        /// Runs only after a successful export and re-enables what ReadyStart disabled. A 보기 choice
        /// also opens the file.
        /// </summary>
        private void CompleteDownload()
        {
            // CompleteDownload runs from RunWorkerCompleted, which BackgroundWorker raises on the
            // UI thread that started it, so the controls can be changed here.
            this.progressBar1.Value = 100;
            this.progressBar1.Visible = false;

            this.FormPanel.Enabled = true;
            this.Download.Enabled = true;
            this.Cancel.Enabled = true;
            // The folder, file and e-mail buttons appear only after a successful export, and all
            // of them act on SaveFileName.
            this.OpenFolder.Visible = true;
            this.OpenFile.Visible = true;
            this.EmailBT.Visible = true;

            // OpenFile_Click does not use its arguments, so it is called with null to open the
            // saved file.
            if (dd.Type == DownloadConfirmResultType.보기)
                OpenFile_Click(null, null);
        }

        /// <summary>
        /// Collects up to ten images for each product in tb into a zip beside the Excel file and
        /// rewrites each image cell to point into the archive. For example, out\a.xls gives
        /// out\a.Image.zip. It returns the zip path, or it throws with a message that includes the
        /// cause.
        /// </summary>
        private string GetExcelFileAndImageToZip(DataTable tb, string SaveExcelFileName, DoWorkEventArgs e)
        {
            string zipFile = "";
            List<string> delAl = new List<string>();

            //이미지 인서트
            try
            {
                zipFile = string.Format("{0}\\{1}.Image.zip", Path.GetDirectoryName(SaveExcelFileName), Path.GetFileNameWithoutExtension(SaveExcelFileName));
                using (C1ZipFile zip = new C1ZipFile(zipFile, true))
                {
                    foreach (DataRow row in tb.Rows)
                    {
                        // Cancellation is checked for each row and for each image slot. It throws
                        // so that RunWorkerCompleted shows the cancel message.
                        if (bg1.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                        }

                        for (int i = 1; i <= 10; i++)
                        {
                            if (bg1.CancellationPending)
                            {
                                e.Cancel = true;
                                throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                            }

                            string img = string.Format("img{0}", i);
                            try
                            {
                                // An empty path means the slot has no image. A non-empty path is
                                // added to the zip only if the file exists.
                                string imagePath = DBFile.GetImageFile(m, System.Convert.ToString(row["code"]), i, null, 0, true);
                                if (!string.IsNullOrEmpty(imagePath))
                                {
                                    if (System.IO.File.Exists(imagePath))
                                    {
                                        zip.Entries.Add(imagePath);
                                        delAl.Add(imagePath);
                                        // For example, an image at tmp\123_1.jpg sets the cell to
                                        // internal::123_1.jpg, and the file is queued for
                                        // deletion.
                                        row[img] = string.Format("internal::{0}", System.IO.Path.GetFileName(imagePath));
                                    }
                                    else { throw new Exception("error1"); }
                                }
                                else
                                {
                                    // An empty img5 is written as "N" and the other image slots as
                                    // empty.
                                    row[img] = (i == 5) ? "N" : "";
                                }
                            }
                            catch (Exception ee)
                            {
                                // Any image failure, including a path that does not exist, stops
                                // the whole archive, and the message is wrapped by the outer
                                // catch.
                                throw new Exception(ee.Message);
                            }
                        }
                    }
                }

                //끝나면 이미지 삭제.
                try
                {
                    // Image files fetched for the archive are deleted once zipping ends. Errors
                    // while deleting are ignored.
                    delAl.ForEach(o => { System.IO.File.Delete(o); });
                }
                catch (Exception)
                {
                }

                // If the zip was not created, control falls through to the final throw, whose
                // message includes the zip path.
                if (System.IO.File.Exists(zipFile))
                {
                    return zipFile;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("이미지 파일 압축 오류\n" + ex.Message);
            }

            throw new Exception("압축파일을 생성할 수 없습니다.\r\n" + zipFile);
        }

        /// <summary>
        /// Cancel is disabled during an export, so closing goes through FormClosing, which asks
        /// before cancelling.
        /// </summary>
        private void ReadyStart()
        {
            this.FormPanel.Enabled = false;
            this.Download.Enabled = false;
            this.OpenFolder.Visible = false;
            this.OpenFile.Visible = false;
            this.Cancel.Enabled = false;
            // The bar is reset to 0 before the worker reports 10 as its first step.
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            this.EmailBT.Visible = false;
        }

        private void OpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is the parent of SaveFileName, and it is opened with explorer.exe
                // from the WINDIR folder. Any error is ignored.
                string folder = Directory.GetParent(SaveFileName).FullName;
                string errorlogexe = Environment.GetEnvironmentVariable("WINDIR");
                Process process = new Process();
                process.StartInfo.FileName = errorlogexe + "\\explorer.exe";
                process.StartInfo.Arguments = folder;
                process.Start();
            }
            catch (Exception)
            {
            }
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                Process process = new Process();
                // UseShellExecute opens the file with the program associated with its extension.
                // Failures are ignored.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.FileName = SaveFileName;
                process.Start();
            }
            catch (Exception)
            {
            }
        }

        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the UI thread. The percentages from DoWork and
            // MakeProdExcelOMP stay between 10 and 90, so the value can be set directly.
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Exceptions from DoWork, including a user cancellation, arrive here as e.Error and are
        /// shown and the controls are enabled again. CompleteDownload is not called in that case.
        /// </summary>
        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message
                   , "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The folder, file and e-mail buttons stay hidden after an error, because only
                // CompleteDownload shows them again.
                this.progressBar1.Visible = false;
                this.FormPanel.Enabled = true;
                this.Download.Enabled = true;
                this.Cancel.Enabled = true;
            }
            else
            {
                CompleteDownload();
            }
        }

        /// <summary>
        /// Closing during an export asks first. If the user declines, the form stays open. If the
        /// user confirms, only the cancellation flag is set.
        /// </summary>
        private void TabProdExcelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bg1.IsBusy)
            {
                if (AppData.DoConfirm("EXCEL 다운로드 작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?"))
                {
                    // e.Cancel stays false, so the form closes at once. The worker keeps running
                    // until it next checks CancellationPending in its row loop.
                    bg1.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void EmailBT_Click(object sender, EventArgs e)
        {
            // The subject and the body both carry the file name of SaveFileName, and the full path
            // is passed as well. The other two arguments are null.
            using (SendEmailForm sendEmailForm = new SendEmailForm(null, string.Format("상품 데이터 ({0})", Path.GetFileName(SaveFileName)), string.Format("상품 데이터 보냅니다. - {0}", Path.GetFileName(SaveFileName)), SaveFileName, null))
            {
                sendEmailForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sets the meaning of etc1 for each template. Its checked state is passed to the worker as
        /// args[3].
        /// </summary>
        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected key decides which etc checkboxes are shown and what etc1 means. Their
            // Checked states are passed to the worker whether or not the boxes are visible.
            switch (Convert.ToString(((BeatListBox)sender).SelectedValue))
            {
                case "상품기본":
                    this.etc1CheckBox.Text = "품목정보를 포함하여 다운로드 합니다. (&Q)";
                    this.etc1CheckBox.Visible = true;
                    // etc2 becomes args[2], useCate2, which adds the individual category column
                    // cate_code2 in the 상품기본 export.
                    this.etc2CheckBox.Visible = true;
                    this.etc3CheckBox.Visible = false;
                    // etc4 is hidden for every template, so useTplInfo in the 상품기본 export follows
                    // whatever checked state etc4 already has.
                    this.etc4CheckBox.Visible = false;
                    this.msgLabel.Visible = false;
                    break;
                case "옵션기본":
                case "품목정보기본":
                case "개별상세설명기본":
                    // For these keys, etc1 adds a leading 상품명 column in bg1_DoWork.
                    this.etc1CheckBox.Text = "상품명을 포함하여 다운로드 합니다. (&Q)";
                    this.etc1CheckBox.Visible = true;
                    this.etc2CheckBox.Visible = false;
                    this.etc3CheckBox.Visible = false;
                    this.etc4CheckBox.Visible = false;
                    this.msgLabel.Visible = false;
                    break;
                case "슬레이브기본":
                    if (AppData.User.AMPUserLevel != "공급처")
                    {
                        this.etc1CheckBox.Text = "원가를 포함하여 다운로드 합니다. (&Q)";
                        this.etc1CheckBox.Visible = true;
                        this.etc2CheckBox.Visible = false;
                    }
                    else
                    {
                        this.etc1CheckBox.Text = "원가를 포함하여 다운로드 합니다. (&Q)";
                        this.etc1CheckBox.Visible = false;
                        this.etc2CheckBox.Visible = false;
                        // 공급처 users cannot include cost, so the box is also cleared in case it was
                        // checked.
                        this.etc1CheckBox.Checked = false;
                        this.etc2CheckBox.Checked = false;
                    }

                    // isSingle users are told that separated products are left out of this export.
                    if (AppData.User.isSingle)
                    {
                        this.msgLabel.Visible = true;
                        this.msgLabel.Text = "※ 분리된 상품은 다운로드 되지 않습니다.";
                    }
                    else
                    {
                        this.msgLabel.Visible = false;
                    }

                    this.etc3CheckBox.Visible = false;
                    this.etc4CheckBox.Visible = false;
                    break;
                case "분리상품기본":
                    this.etc1CheckBox.Visible = false;
                    this.etc2CheckBox.Visible = false;
                    this.etc3CheckBox.Visible = false;
                    this.etc4CheckBox.Visible = false;
                    this.msgLabel.Visible = true;
                    this.msgLabel.Text = "※ 분리된 상품만 다운로드 됩니다.";
                    break;
                default:
                    // Any other key, including the server template numbers, hides all options.
                    // None of those export paths reads args[1] to args[3].
                    this.etc1CheckBox.Visible = false;
                    this.etc2CheckBox.Visible = false;
                    this.etc3CheckBox.Visible = false;
                    this.etc4CheckBox.Visible = false;
                    this.msgLabel.Visible = false;
                    break;
            }
        }
    }
}
