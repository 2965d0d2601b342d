/*
 * Edits a product's certification data as up to ten rows, each with a type, an exemption option,
 * an agency, a number, a model, a company name and two dates, under a three-way radio choice that
 * enables or disables every row. LoadData first fills pcertList (type code to name) and CertInfo
 * (type code to per-site rows) from the pcertInfo table, then reads the shop's use_cert and
 * newline-separated cert text and rebuilds the rows from it. SaveData writes the rows back in the
 * same '='-separated line format, and use_cert() and b_use_cert() return the current and the
 * first-seen choice. Row 1 comes from the designer, while extra rows are built by
 * inputButton2_Click and removed by delBT_Click as blocks of 17 panel items. totCnt tracks the row
 * count, and each item is found by name plus row number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using MoreLinq;
using System.Text;


namespace EMP.Common.Detail
{
    public partial class TabProdPcertInfo : UserControl
    {
        private CommonLib.BaseShop bs = new CommonLib.BaseShop();
        /// <summary>
        /// Holds every pcertInfo row from the last LoadData; its first table feeds both pcertList
        /// and CertInfo.
        /// </summary>
        private DataSet InfoData = new DataSet();
        /// <summary>
        /// Maps a type code (ccode) to that type's rows keyed by sitecode; SetPcertType reads
        /// rc1_nm and rc2_nm from it to show per-site matches.
        /// </summary>
        private Dictionary<string, Dictionary<string, DataRow>> CertInfo = new Dictionary<string, Dictionary<string, DataRow>>();

        /// <summary>
        /// Set to "A" by certY, "B" by certContent and "C" by certN; it starts at "C", in step with
        /// certN, which is checked in the designer.
        /// </summary>
        private string useCert = "C";
        /// <summary>
        /// Stays empty until the first cert_CheckedChanged, which copies useCert into it once;
        /// ClearData does not clear it, only b_use_cert(true) does.
        /// </summary>
        private string b_useCert = "";

        /// <summary>
        /// pcertFileName keeps the stored pcertFile value as loaded, and pcertFileName_new keeps
        /// the full local path picked in the file dialog.
        /// </summary>
        public string pcertFileName = ""; //pcert_file
        public string pcertFileName_new = "";

        /// <summary>
        /// One entry per ccode, ordered by the ccode text; every type combo binds to it through its
        /// own BindingSource.
        /// </summary>
        private Dictionary<string, string> pcertList = new Dictionary<string, string>();

        public TabProdPcertInfo()
        {
            InitializeComponent();
            // Starts at 1 because the designer already builds row 1 (pcert_type1, kc_content1 and
            // the rest).
            totCnt = 1;
            Editing = false;
        }

        public string certText { get; set; }
        public string CurrentCode { get; set; }
        public DataSet ds { get; set; }
        public bool Editing { get; set; }
        public int pk { get; set; }

        /// <summary>
        /// Count of rows in the panel, row 1 included; inputButton2_Click caps it at 10. Because
        /// new rows take the lowest free number, it is not always the highest row number in use.
        /// </summary>
        int totCnt { get; set; }

        /// <summary>
        /// Removes the added rows, blanks row 1 and sets useCert back to "C"; the radio buttons and
        /// b_useCert are left as they are. Any exception stops the reset where it happened and is
        /// swallowed.
        /// </summary>
        public void ClearData()
        {
            InvokeExt.Invoke(this,
                    c =>
                    {
                        try
                        {
                            certText = "";
                            CurrentCode = "";
                            useCert = "C";

                            // Uses the names delBT2 to delBT{totCnt}. delBT_Click queues each
                            // removal with InvokeAsync, so totCnt only drops when that queued work
                            // runs.
                            if (totCnt > 1)
                            {
                                for (int i = totCnt; i > 1; i--)
                                {
                                    delBT_Click(c1InputPanel2.Items[string.Format("delBT{0}", i)], null);
                                }
                            }

                            // Index 0 selects the first pcertList entry here, and at the end of
                            // this block the first exemption option (kc_01).
                            pcert_type1.SelectedIndex = 0;
                            pcert_comp1.Text = "";
                            pcert_no1.Text = "";
                            pcert_model1.Text = "";
                            pcert_company1.Text = "";
                            pcertSdate1.Text = "";
                            pcertEdate1.Text = "";
                            insertedFileName.Text = "";
                            kc_content1.SelectedIndex = 0;
                        }
                        catch { }
                    });
        }

        /// <summary>
        /// Must run with m set. If m is null, the catalogue query's exception is swallowed and the
        /// shop query's exception is rethrown as the generic load error below.
        /// </summary>
        public void LoadData(string code)
        {

            try
            {
                Dictionary<string, DataRow> temp;
                ClearData();

                InfoData = m.GetDataSet(String.Format("select * from {0}", AppData.TB_PcertInfo), "amp_pcertInfo");
                CertInfo = new Dictionary<string, Dictionary<string, DataRow>>();

                // Reads Tables[0] before the Tables.Count check below, so an empty DataSet throws
                // here and the catch skips the CertInfo build, leaving CertInfo empty.
                pcertList = InfoData.Tables[0].AsEnumerable().GroupBy(o => o["ccode"]).Select(o => o.First()).OrderBy(o => o["ccode"].ToString()).ToDictionary(o => Convert.ToString(o["ccode"]), o => Convert.ToString(o["cname"]));
                pcert_type1.ValueMember = "Key";
                pcert_type1.DisplayMember = "Value";

                pcert_type1.DataSource = new BindingSource(pcertList, null);

                if (InfoData.Tables.Count > 0)
                {
                    // A repeated sitecode within one ccode makes temp.Add throw; the catch then
                    // ends the loop, so CertInfo keeps only the groups built before it.
                    InfoData.Tables["amp_pcertInfo"].AsEnumerable().GroupBy(o => o["ccode"].ToString()).ToList().ForEach(o =>
                                            {
                                                temp = new Dictionary<string, DataRow>();
                                                o.ToList().ForEach(p => temp.Add(p["sitecode"].ToString(), p));
                                                if (temp != null)
                                                {
                                                    CertInfo.Add(o.Key, temp);
                                                }
                                            });
                }
                temp = null;
            }
            catch (Exception)
            {
            }
            // CurrentCode is set even when the catalogue step failed. An empty code leaves the
            // form as ClearData left it.
            CurrentCode = code;
            if (code != "")
            {
                try
                {

                    // The LEFT JOIN still returns the shop row when no detail row exists; the
                    // detail columns are then DBNull, and they read as "" through ToString.
                    var m_query = string.Format(@"SELECT a.use_cert, b.cert, b.number, b.pcertFile, b.pcertDate FROM {0} as a LEFT JOIN {1} as b ON ( a.code = b.code ) WHERE a.code = '{2}'", AppData.TB_Shop, AppData.TB_ShopDetail, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? ""));

                        ds = m.GetDataSet(m_query, AppData.TB_ShopDetail);
                        ds.AcceptChanges();
                        if (ds.Tables.Count == 0)
                        {
                            return;
                        }

                        // The form updates run asynchronously, and their exceptions are swallowed
                        // inside, so the outer catch only covers the query. A result with no rows
                        // fails at Rows[0] and leaves the form cleared.
                        this.InvokeAsync(
                                 c =>
                                 {
                                     try
                                     {
                                         certText = ds.Tables[0].Rows[0]["cert"].ToString();
                                         useCert = ds.Tables[0].Rows[0]["use_cert"].ToString();

                                         // Any use_cert value other than "A" or "B", empty
                                         // included, selects certN.
                                         if(useCert == "A")
                                         {
                                             certY.Checked = true;
                                         }
                                         else if(useCert == "B"){
                                             certContent.Checked = true;
                                         }
                                         else
                                         {
                                             certN.Checked = true;
                                         }

                                         // Shows the second '/'-separated part, so "x/y.pdf"
                                         // displays "y.pdf". A value with no '/' throws, which
                                         // skips the rest of this block, rows included.
                                         if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["pcertFile"].ToString()))
                                         {
                                             insertedFileName.Text = "  저장된 파일 : " + ds.Tables[0].Rows[0]["pcertFile"].ToString().Split('/')[1];
                                             pcertFileName = ds.Tables[0].Rows[0]["pcertFile"].ToString();
                                         }

                                         if (!string.IsNullOrEmpty(certText))
                                         {
                                             // Each line is one row. '†' is treated like '=' and
                                             // '\r' is dropped, so a line "cert_2†A†N1" gives the
                                             // fields cert_2, A and N1. Any value holding '=' or
                                             // '†' therefore shifts the fields after it.
                                             string[] cArray = certText.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                                             for (int i = 1; i <= cArray.Length; i++)
                                             {

                                                 int nPos = i;
                                                 string[] cc = cArray[i - 1].Replace("†", "=").Replace("\r", "").Split('=');

                                                 // When there are more lines than rows, a new row is
                                                 // built first; its items take the lowest free row
                                                 // number.
                                                 if (i > totCnt)
                                                 {
                                                     inputButton2_Click(null, null);
                                                 }

                                                 InputComboBox pcert = (c1InputPanel2.Items[string.Format("pcert_type{0}", i)] as InputComboBox);
                                                 InputComboBox kc = (c1InputPanel2.Items[string.Format("kc_content{0}", i)] as InputComboBox);

                                                 // If no combo is named with i, the next existing
                                                 // number up to 9 is used, and nPos then names the
                                                 // row that receives the text fields below.
                                                 if (pcert == null)
                                                 {
                                                     for (nPos = i + 1; nPos < 10; nPos++)
                                                     {
                                                         pcert = (c1InputPanel2.Items[string.Format("pcert_type{0}", nPos)] as InputComboBox);
                                                         if (pcert != null) { break; }
                                                     }
                                                 }

                                                 if (kc == null)
                                                 {
                                                     for (nPos = i + 1; nPos < 10; nPos++)
                                                     {
                                                         kc = (c1InputPanel2.Items[string.Format("kc_content{0}", nPos)] as InputComboBox);
                                                         if (kc != null) { break; }
                                                     }
                                                 }

                                                 // With no eighth field, index 3 selects kc_04.
                                                 // Otherwise the option name gives the index: "kc_03"
                                                 // becomes 3 - 1 = 2, the third option.
                                                 if (cc.Length < 8 || string.IsNullOrEmpty(cc[7]))
                                                 {
                                                     kc.SelectedIndex = 3;
                                                 }
                                                 else
                                                 {
                                                     kc.SelectedIndex = Convert.ToInt32(cc[7].Replace("kc_", "")) - 1;
                                                 }

                                                 // "cert_3" gives index 2, a position in pcertList's
                                                 // ccode-text order rather than a key lookup.
                                                 pcert.SelectedIndex = Convert.ToInt32(cc[0].Replace("cert_", "")) - 1;

                                                 // Besides any change event the SelectedIndex set may
                                                 // raise, the first line's type is drawn into the
                                                 // per-site matching table.
                                                 if (i == 1)
                                                 {
                                                     SetPcertType(cc[0]);
                                                 }

                                                 c1InputPanel2.Items[string.Format("pcert_comp{0}", nPos)].Text = cc[1];
                                                 c1InputPanel2.Items[string.Format("pcert_no{0}", nPos)].Text = cc[2];

                                                 // A line with a model field must also carry the two
                                                 // date fields (cc[4] and cc[5]), or the indexer
                                                 // throws and the remaining lines are skipped. The
                                                 // company field is optional.
                                                 if (cc.Length > 3)
                                                 {
                                                     c1InputPanel2.Items[string.Format("pcert_model{0}", nPos)].Text = cc[3];
                                                     c1InputPanel2.Items[string.Format("pcertSdate{0}", nPos)].Text = cc[4];
                                                     c1InputPanel2.Items[string.Format("pcertEdate{0}", nPos)].Text = cc[5];
                                                     c1InputPanel2.Items[string.Format("pcert_company{0}", nPos)].Text = cc.Length > 6 ? cc[6] : "";
                                                 }


                                             }
                                         }


                                         // The radios reach cert_CheckedChanged only through
                                         // Click, so after setting Checked in code this call
                                         // applies the row enabling and records b_useCert.
                                         cert_CheckedChanged(null, null);

                                     }
                                     catch
                                     {
                                     }

                                 });

                }
                catch
                {

                    // Covers only the shop query, because the form work above catches its own
                    // exceptions.
                    throw new Exception("인증정보 불러오기 중 오류가 발생했습니다.");
                }

            }
        }

        /// <summary>
        /// Builds one line per kept row as type=agency=number=model=start=end=company=option,
        /// joined by "\n". For example, type cert_2, number N1, the other fields empty and option
        /// kc_04 give "cert_2==N1=====kc_04". Any exception returns "".
        /// </summary>
        public string SaveData()
        {
            string result = "";
            try
            {
                List<string> cert = new List<string>();
                string certType;
                string certNum;
                string certC;
                string certModel;
                string certDate;
                string certSDate;
                string certEDate;
                string certNone;
                string certNameNone = "";
                string certCompany3;

                // Goes by row number, not by panel order, so rows with gaps in their numbering are
                // still found and missing numbers are skipped.
                for (int i = 1; i <= 10; i++)
                {
                    certType = string.Format("pcert_type{0}", i);
                    certC = string.Format("pcert_comp{0}", i);
                    certNum = string.Format("pcert_no{0}", i);
                    certModel = string.Format("pcert_model{0}", i);
                    certCompany3 = string.Format("pcert_company{0}", i);
                    certSDate = string.Format("pcertSdate{0}", i);
                    certEDate = string.Format("pcertEdate{0}", i);
                    certNameNone = string.Format("kc_content{0}", i);

                    if (c1InputPanel2.Items.Contains(certType))
                    {
                        // SelectedValue is the pcertList key, the same ccode text that LoadData
                        // later turns back into an index.
                        var ua = Convert.ToString((c1InputPanel2.Items[certType] as InputComboBox).SelectedValue);
                        var doc = c1InputPanel2.Items[certC].Text.Trim();
                        var docs = c1InputPanel2.Items[certNum].Text.Trim();
                        var cMNum = c1InputPanel2.Items[certModel].Text.Trim();
                        var cCompany = c1InputPanel2.Items[certCompany3].Text.Trim();
                        var sDate = c1InputPanel2.Items[certSDate].Text.Trim();
                        var eDate = c1InputPanel2.Items[certEDate].Text.Trim();
                        // The option's Name (kc_01 to kc_04) is what is saved; with no option
                        // selected the eighth field is empty.
                        var kcOption = (c1InputPanel2.Items[certNameNone] as InputComboBox).SelectedOption;
                        var nameNone = kcOption == null ? "" : kcOption.Name;

                        // A row with no selected type is dropped. Of kc_content's four options,
                        // the texts of kc_02 and kc_03 contain 면제대상, so either of those keeps a
                        // row with no number.
                        if (!string.IsNullOrEmpty(ua))
                        {
                            // A row is saved when its number is filled in, or when its own
                            // exemption option contains "면제대상".
                            if (!string.IsNullOrEmpty(docs) || (kcOption != null && kcOption.Text.Contains("면제대상")))
                            {
                                cert.Add(string.Format("{0}={1}={2}={3}={4}={5}={6}={7}", ua, doc, docs, cMNum, sDate, eDate, cCompany, nameNone));
                            }
                        }
                    }
                }
                // Lines are joined with "\n", which is what LoadData splits on.
                result = string.Join("\n", cert.ToArray());
            }
            catch { }
            return result;
        }

        public string use_cert()
        {
            return useCert;
        }

        /// <summary>
        /// reset=true forces "C". Otherwise it returns the first value recorded by
        /// cert_CheckedChanged, or "C" when none has been recorded yet.
        /// </summary>
        public string b_use_cert(bool reset)
        {
            b_useCert = reset ? "C" : string.IsNullOrEmpty(b_useCert) ? "C" : b_useCert;  //C=기본값
            return b_useCert;
        }


        public string[] GetChanged()
        {
            return new string[] { };
        }

        /// <summary>
        /// Wired to both ChangeCommitted and SelectedIndexChanged of every type combo. It writes
        /// the chosen type name in parentheses into inputLabel6 (nothing when no value is selected)
        /// and redraws the matching table for that code.
        /// </summary>
        private void pcert_type_ChangeCommitted(object sender, EventArgs e)
        {

            var o_pcert = (sender as InputComboBox);

            inputLabel6.Text = string.Format("※ 매칭될 인증유형 {0}", string.IsNullOrEmpty(Convert.ToString(o_pcert.SelectedValue)) ? "" : string.Format("({0})", o_pcert.SelectedOption.Text));
            SetPcertType(Convert.ToString(o_pcert.SelectedValue));
        }

        /// <summary>
        /// A code that is missing from CertInfo, such as an empty string, throws
        /// KeyNotFoundException and the label keeps its old table. When CertInfo is empty, the
        /// label gets an empty table.
        /// </summary>
        private void SetPcertType(string score)
        {
            try
            {
                //인증사이트 매칭목록
                System.Text.StringBuilder sb_html = new System.Text.StringBuilder();
                sb_html.Append("<table cellpadding='3px'>");

                if (CertInfo.Count > 0)
                {
                    // Malls are grouped by Code so that each site appears once, named by its first
                    // entry, and only when CertInfo has a row for that site.
                    foreach (var item in AppData.User.Malls.AsEnumerable().GroupBy(o => o.Code))
                    {
                        if (CertInfo[score].ContainsKey(item.Key))
                        {
                            sb_html.Append("<tr>");
                            sb_html.Append(string.Format("<td>{0}</td>", item.First().Name));
                            // With rc1_nm "A" and rc2_nm "B" the cell reads "A-B"; with rc2_nm
                            // empty it reads just "A".
                            sb_html.Append(!string.IsNullOrEmpty(CertInfo[score][item.Key]["rc2_nm"].ToString()) ? string.Format("<td>{0}-{1}</td>", CertInfo[score][item.Key]["rc1_nm"].ToString(), CertInfo[score][item.Key]["rc2_nm"].ToString()) : string.Format("<td>{0}</td>", CertInfo[score][item.Key]["rc1_nm"].ToString()));
                            sb_html.Append("</tr>");
                        }
                    }
                }
                sb_html.Append("</table>");
                CertInfoLabel.Text = sb_html.ToString();
            }
            catch
            {
            }
        }

        private void inputButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called by row 1's 추가 button and by LoadData. It builds a 17-item row: eight items, the
        /// delete button, then eight more, which is the layout delBT_Click depends on.
        /// </summary>
        private void inputButton2_Click(object sender, EventArgs e)
        {
            if (totCnt == 10)
            {
                MessageBox.Show("인증정보는 최대 10개까지 입력 가능합니다.");
                return;
            }
            totCnt++;
            // The new row's items are named with the lowest row number not in use, and the row
            // count is restored once the row is built.
            int rowCount = totCnt;
            // Suppose rows 1 and 3 exist after a delete, so totCnt is 2. It becomes 3, the new
            // items take number 2 (the lowest free one), and totCnt is set back to 3 at the end.
            totCnt = Enumerable.Range(1, 10).First(n => !c1InputPanel2.Items.Contains(string.Format("pcert_type{0}", n)));

            InputLabel label = new InputLabel();
            label.Text = "인증유형";
            label.Width = 50;
            label.Name = string.Format("certTypeLabel{0}", totCnt);
            // The panel's last nine items are the file label, two spacers, the two collapsed
            // buttons, CertInfoLabel, inputLabel6, inputSeparator1 and inputHtmlLabel1. Inserting
            // at Count - 9 places each new item just before them, after the one inserted before
            // it.
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label);


            InputComboBox ComboBox = new InputComboBox();
            ComboBox.Break = BreakType.None;
            ComboBox.DropDownStyle = InputComboBoxStyle.DropDownList;
            ComboBox.Width = 210;
            ComboBox.ChangeCommitted += new EventHandler(pcert_type_ChangeCommitted);
            ComboBox.SelectedIndexChanged += new EventHandler(pcert_type_ChangeCommitted);
            ComboBox.Name = string.Format("pcert_type{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, ComboBox);

            ComboBox.ValueMember = "Key";
            ComboBox.DisplayMember = "Value";

            // A separate BindingSource gives each row its own current position over the shared
            // pcertList.
            ComboBox.DataSource = new BindingSource(pcertList, null);

            InputLabel label2 = new InputLabel();
            label2.Text = "면제유형";
            label2.Width = 50;
            label2.Name = string.Format("kc_selectLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label2);

            InputComboBox ComboBox2 = new InputComboBox();
            ComboBox2.Break = BreakType.None;
            ComboBox2.DropDownStyle = InputComboBoxStyle.DropDownList;
            ComboBox2.Width = 184;
            ComboBox2.Name = string.Format("kc_content{0}", totCnt);
            // The options are copied with the same Name and Text as kc_content1's, so SaveData's
            // option names and its 면제대상 test work on added rows too.
            kc_content1.Items.Cast<InputComponent>().ToList().ForEach(o =>
                {
                    InputOption option = new InputOption();
                    option.Name = o.Name;
                    option.Text = o.Text;
                    ComboBox2.Items.Add(option);
                });
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, ComboBox2);

            InputLabel label3 = new InputLabel();
            label3.Text = "인증기관";
            label3.Name = string.Format("certCompLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label3);

            BeatTextBoxHost inputText = new BeatTextBoxHost();
            inputText.Break = BreakType.None;
            inputText.Name = string.Format("pcert_comp{0}", totCnt);
            inputText.Width = 94;
            inputText.MaxLength = 30;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText);

            InputLabel label4 = new InputLabel();
            label4.Text = "인증번호";
            label4.Width = 52;
            label4.HorizontalAlign = InputContentAlignment.RightCenter;
            label4.Name = string.Format("certNumLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label4);

            BeatTextBoxHost inputText2 = new BeatTextBoxHost();
            inputText2.Break = BreakType.None;
            inputText2.Name = string.Format("pcert_no{0}", totCnt);
            inputText2.Width = 120;
            inputText2.MaxLength = 30;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText2);

            // Added rows get a delete button; only row 1's button, wired in the designer, adds
            // rows.
            InputButton button = new InputButton();
            button.Name = string.Format("delBT{0}", totCnt);
            button.Text = "삭제";
            button.Click += new EventHandler(delBT_Click);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, button);

            InputLabel label5 = new InputLabel();
            label5.Text = "인증모델";
            label5.Width = 50;
            label5.Name = string.Format("certModelLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label5);

            BeatTextBoxHost inputText3 = new BeatTextBoxHost();
            inputText3.Break = BreakType.None;
            inputText3.Name = string.Format("pcert_model{0}", totCnt);
            inputText3.Width = 160;
            inputText3.MaxLength = 30;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText3);

            InputLabel label6 = new InputLabel();
            label6.Text = "인증상호";
            label6.Width = 50;
            label6.Name = string.Format("certCompanyLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label6);

            BeatTextBoxHost inputText4 = new BeatTextBoxHost();
            inputText4.Break = BreakType.None;
            inputText4.Name = string.Format("pcert_company{0}", totCnt);
            inputText4.Width = 149;
            inputText4.MaxLength = 30;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText4);

            InputLabel label7 = new InputLabel();
            label7.HorizontalAlign = InputContentAlignment.RightCenter;
            label7.Text = "인증일";
            label7.Width = 50;
            label7.Name = string.Format("certCompLabel{0}", totCnt);
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label7);

            InputDatePicker inputText5 = new InputDatePicker();
            inputText5.Break = BreakType.None;
            inputText5.Name = string.Format("pcertSdate{0}", totCnt);
            inputText5.Width = 136;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText5);

            InputLabel label8 = new InputLabel();
            label8.Text = "~  인증만료일";
            label8.Width = 80;
            label8.Name = string.Format("certDateLabel{0}", totCnt);
            label8.HorizontalAlign = InputContentAlignment.RightCenter;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, label8);

            InputDatePicker inputText6 = new InputDatePicker();
            inputText6.Break = BreakType.After;
            inputText6.Name = string.Format("pcertEdate{0}", totCnt);
            inputText6.Width = 134;
            c1InputPanel2.Items.Insert(c1InputPanel2.Items.Count - 9, inputText6);
            // Restores the row count after the items were named with the free number.
            totCnt = rowCount;
        }

        /// <summary>
        /// Removes the clicked button's row on the UI queue. An unknown sender gives IndexOf -1,
        /// which makes RemoveAt throw, and the catch leaves the panel unchanged.
        /// </summary>
        private void delBT_Click(object sender, EventArgs e)
        {
            this.InvokeAsync(
                    c =>
                    {
                        try
                        {
                            InputButton delButton = sender as InputButton;
                            int nPos = c1InputPanel2.Items.IndexOf(delButton);

                            // Removes the eight items after the button, the button itself, then
                            // the eight before it, always from the highest index down, so each
                            // later index still points at the same item.
                            c1InputPanel2.Items.RemoveAt(nPos + 8);
                            c1InputPanel2.Items.RemoveAt(nPos + 7);
                            c1InputPanel2.Items.RemoveAt(nPos + 6);
                            c1InputPanel2.Items.RemoveAt(nPos + 5);
                            c1InputPanel2.Items.RemoveAt(nPos + 4);
                            c1InputPanel2.Items.RemoveAt(nPos + 3);
                            c1InputPanel2.Items.RemoveAt(nPos + 2);
                            c1InputPanel2.Items.RemoveAt(nPos + 1);
                            c1InputPanel2.Items.RemoveAt(nPos);

                            c1InputPanel2.Items.RemoveAt(nPos - 1);
                            c1InputPanel2.Items.RemoveAt(nPos - 2);
                            c1InputPanel2.Items.RemoveAt(nPos - 3);
                            c1InputPanel2.Items.RemoveAt(nPos - 4);
                            c1InputPanel2.Items.RemoveAt(nPos - 5);
                            c1InputPanel2.Items.RemoveAt(nPos - 6);
                            c1InputPanel2.Items.RemoveAt(nPos - 7);
                            c1InputPanel2.Items.RemoveAt(nPos - 8);

                            totCnt--;
                        }
                        catch { }
                    });
        }

        /// <summary>
        /// Wired to Click of all three radios. certY enables each existing row's items; the other
        /// two set "B" or "C" and disable them.
        /// </summary>
        private void cert_CheckedChanged(object sender, EventArgs e)
        {
            if (certY.Checked)
            {
                useCert = "A";

                for (int i = 1; i <= 10; i++)
                {
                    string certTypeO = string.Format("certTypeLabel{0}", i);
                    string kcLableO = string.Format("kc_selectLabel{0}", i);

                    if (c1InputPanel2.Items.Contains(certTypeO))
                    {
                        c1InputPanel2.Items[certTypeO].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcert_type{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("certNumLabel{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcert_comp{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcert_no{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcert_model{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcert_company{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("delBT{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcertSdate{0}", i)].Enabled = true;
                        c1InputPanel2.Items[string.Format("pcertEdate{0}", i)].Enabled = true;

                        c1InputPanel2.Items[kcLableO].Enabled = true;
                        c1InputPanel2.Items[string.Format("kc_content{0}", i)].Enabled = true;
                    }
                }
            }
            else
            {

                if (certContent.Checked)
                {
                    useCert = "B";
                }
                else
                {
                    useCert = "C";

                }

                for (int i = 1; i <= 10; i++)
                {
                    string certTypeO = string.Format("certTypeLabel{0}", i);
                    string kcLableO = string.Format("kc_selectLabel{0}", i);
                    if (c1InputPanel2.Items.Contains(certTypeO))
                    {
                        c1InputPanel2.Items[certTypeO].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcert_type{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("certNumLabel{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcert_comp{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcert_no{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcert_model{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcert_company{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("delBT{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcertSdate{0}", i)].Enabled = false;
                        c1InputPanel2.Items[string.Format("pcertEdate{0}", i)].Enabled = false;

                        c1InputPanel2.Items[kcLableO].Enabled = false;
                        c1InputPanel2.Items[string.Format("kc_content{0}", i)].Enabled = false;
                    }
                }
            }

            // Only the first call after b_useCert is empty records it, so it keeps the choice from
            // the first load until b_use_cert(true) is called.
            if (string.IsNullOrEmpty(b_useCert))
            {
                b_useCert = useCert;
            }
        }

        private void inputButton2_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                pcertFileName_new = openFileDialog1.FileName;

                // Shows only the last '\\'-separated part of the chosen path; the full path stays
                // in pcertFileName_new.
                string[] tmp = pcertFileName_new.Split('\\');

                insertedFileName.Text = "  선택한 파일 : " + tmp[tmp.Length - 1];
            }
        }

        private void inputHtmlLabel1_LinkClicked(object sender, C1.Win.C1InputPanel.LinkClickedEventArgs e)
        {
            try
            {
                // Passes the clicked link's HRef from the help text to AppData.DoLinkAction; any
                // failure is swallowed.
                AppData.DoLinkAction(e.HRef);
            }
            catch { }
        }

    }

}
