/*
 * Edits a single print-form record in the table named by AppData.TB_PrintForm, keyed by its number
 * column. The constructor fills every BeatComboBox with key-to-label dictionaries (printers,
 * grouping, sort order, split size, masking level, paper forms from a web service, delivery and
 * alignment choices) and only then calls LoadForm, so the keys read from the row are the same keys
 * the lists were built with. Saving reads those keys back with GetDataValue, turns check boxes
 * into "Y"/"N" or "1"/"0" strings, and updates the row when pk is positive or inserts a new one
 * otherwise. Both loading and saving go through the lazily created connection in m.
 */
using CommonLib;
using CommonData;
using EMP.emp_omp.kr.co.fenralix.amp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Principal;
using NCalc;
using NCalc.Domain;
using System.Drawing.Printing;

namespace EMP
{
    public partial class TabOrderPrintOrderForm : Form
    {
        /// <summary>
        /// Backing store for m; stays null until the first successful connection and whenever
        /// creation fails.
        /// </summary>
        private BeatMysql _m = null;

        /// <summary>
        /// A value of zero or less means a new form: LoadForm finds no row and button5_Click
        /// inserts instead of updating.
        /// </summary>
        private int pk;           // 현재양식 PK
        /// <summary>
        /// Closed by button1_Click along with this dialog, so the caller must set it before that
        /// button can be used.
        /// </summary>
        public TabOrderPrintForm parent;

        public DataTable SrcFieldMaster { get; set; }
        public DataTable SrcField { get; set; }
        public DataTable DecField { get; set; }
        public DataTable FormatList { get; set; }

        /// <summary>
        /// Builds the BeatMysql connection on first access from the user's connection and the
        /// server-error alert. Any exception is swallowed and null is returned, and because _m
        /// stays null the next access tries again. button5_Click checks for null; LoadForm relies
        /// on its own catch.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                        _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));

                    return _m;
                }
                catch
                {
                }

                return null;
            }
        }

        /// <summary>
        /// Used both as the SQL table name and as the DataSet table name in LoadForm.
        /// </summary>
        public string TableName { get; set; }

        public TabOrderPrintOrderForm(int pk)
        {
            InitializeComponent();

            TableName = AppData.TB_PrintForm;
            this.pk = pk;

            // The two fixed entries come first. An installed printer whose name equals a fixed key
            // is skipped, because Dictionary.Add throws on a duplicate key.
            var li = new Dictionary<string, string>();
            li.Add("기본프린터", "기본프린터 (시스템 기본프린터)");
            li.Add("인쇄시묻기", "인쇄시 묻기");
            foreach (string name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (li.ContainsKey(name)) continue;
                li.Add(name, name);
            }
            PrinterName.SetDataTable(li);


            // The key chosen here is stored in opt_group_print_type; whether it applies is stored
            // separately in opt_group_print.
            li = new Dictionary<string, string>();
            li.Add("NONE", "사용안함");
            li.Add("BYMALL", "쇼핑몰 별로 그룹지어서 인쇄합니다.");
            li.Add("BYDELIVMETHOD", "배송방법 별로 그룹지어서 인쇄합니다.");
            GroupPrintOpt.SetDataTable(li);

            li = new Dictionary<string, string>();
            li.Add("NONE", "사용안함");
            li.Add("BYWDATE", "주문 수집일이 빠른 순서대로");
            li.Add("BYCDATE", "주문 결제일이 빠른 순서대로");
            li.Add("BYODATE", "주문 주문일이 빠른 순서대로");
            li.Add("BYITEMSQTY", "구매수량 합계가 많은 사람 순서대로");
            li.Add("BYITEMSCOUNT", "구매품목수가 많은 사람 순서대로");
            li.Add("BYPRICE", "구매 총액이 높은 사람 순서대로");
            li.Add("BYFIRSTITEMNAME", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
            li.Add("BYFIRSTITEMNAMEASC", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
            li.Add("BYFIRSTOPTNAME", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
            li.Add("BYFIRSTOPTNAMEASC", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
            li.Add("BYQTYPOWER1", "품목수 많은순 + 총수량 많은 순 + 첫째 상품명 가나다순");
            li.Add("BYQTYPOWER1ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 상품명 가나다순");
            li.Add("BYQTYPOWER2", "품목수 많은순 + 총수량 많은 순 + 첫째 옵션명 가나다순");
            li.Add("BYQTYPOWER2ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 옵션명 가나다순");
            li.Add("BYPKDESC", "DB번호(주문고유번호) 내림차순");
            li.Add("BYPKASC", "DB번호(주문고유번호) 오름차순");
            li.Add("BYGNAME", "수령자명 가나다순");
            li.Add("BYONAME", "주문자명 가나다순");
            li.Add("BYMASTERCODE", "마스터상품코드 가나다순");
            li.Add("BYQTYITITEMNAME", "구매수량 합계가 많은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
            li.Add("BYQTYITITEMNAMEASC", "구매수량 합계가 적은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
            OrderPrintOpt.SetDataTable(li);

            // Keys run from "0" to "30", and "0" is the off setting. The stored
            // opt_split_print_cnt_perpage value is one of these strings.
            li = new Dictionary<string, string>();
            li.Add("0", "사용안함");
            li.Add("1", "1건");
            li.Add("2", "2건");
            li.Add("3", "3건");
            li.Add("4", "4건");
            li.Add("5", "5건");
            li.Add("6", "6건");
            li.Add("7", "7건");
            li.Add("8", "8건");
            li.Add("9", "9건");
            li.Add("10", "10건");
            li.Add("11", "11건");
            li.Add("12", "12건");
            li.Add("13", "13건");
            li.Add("14", "14건");
            li.Add("15", "15건");
            li.Add("16", "16건");
            li.Add("17", "17건");
            li.Add("18", "18건");
            li.Add("19", "19건");
            li.Add("20", "20건");
            li.Add("21", "21건");
            li.Add("22", "22건");
            li.Add("23", "23건");
            li.Add("24", "24건");
            li.Add("25", "25건");
            li.Add("26", "26건");
            li.Add("27", "27건");
            li.Add("28", "28건");
            li.Add("29", "29건");
            li.Add("30", "30건");
            SplitPrintOptCntPerPage.SetDataTable(li);

            // Keys go from NONE through MIN and MID to MAX, each masking more recipient fields, as
            // linkLabel7 explains.
            li = new Dictionary<string, string>();
            li.Add("NONE", "사용안함");
            li.Add("MIN", "[낮음] 수령자명끝1 별표 마스킹");
            li.Add("MID", "[보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹");
            li.Add("MAX", "[높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹");
            MaskingPrintOpt.SetDataTable(li);

            // The built-in form is added first so the list is never empty. The service returns
            // JSON that is decoded into a list of dictionaries and kept in
            // AppData.User.ServerPrintList. Only entries whose value contains "C1O" are offered,
            // and duplicate keys are skipped. Any failure (web call, decoding, a missing "value"
            // or "name" key) is swallowed, keeping whatever was added before it.
            li = new Dictionary<string, string>();
            li.Add("주문서 양식", "[기본] 주문서 양식");
            try
            {
                using (EMP_OMPService ws = new EMP_OMPService())
                {
                    ws.CookieContainer = AppData.AmpWeb.CookieContainer;
                    string value = ws.GetServerPrintForm(AppData.User.AMPKey, AppData.User.ProgramCode);
                    AppData.User.ServerPrintList = AppUtils.JsonDecodePHP(value);
                }

                foreach (Dictionary<string, string> item in AppData.User.ServerPrintList)
                {
                    if (li.ContainsKey(item["value"])) continue;
                    if (item["value"].Contains("C1O"))
                    {
                        li.Add(item["value"], item["name"]);
                    }
                }
            }
            catch { }
            PaperName.SetDataTable(li);


            // glist3 is saved as group_deliv_opt2 and glist4 as group_deliv_opt3.
            li = new Dictionary<string, string>();
            li.Add("multi", "상품별로 여러줄로 출력 (기본값)");
            li.Add("row-one", "수령자별로 1줄로 출력 (상품명 한 셀에 모아서 출력)");
            glist3.SetDataTable(li);

            li = new Dictionary<string, string>();
            li.Add("sum", "묶음주문건의 총 배송비 합산 금액 출력 (기본값)");
            li.Add("max", "묶음주문건의 배송비 중 가장 큰 금액 출력");
            li.Add("min", "묶음주문건의 배송비 중 가장 작은 금액 출력");
            glist4.SetDataTable(li);

            // Title and bottom alignment each get their own dictionary instance.
            li = new Dictionary<string, string>();
            li.Add("left", "왼쪽 정렬");
            li.Add("center", "가운데 정렬");
            li.Add("right", "오른쪽 정렬");
            PrintTitleAlign.SetDataTable(li);

            li = new Dictionary<string, string>();
            li.Add("left", "왼쪽 정렬");
            li.Add("center", "가운데 정렬");
            li.Add("right", "오른쪽 정렬");
            PrintBottomAlign.SetDataTable(li);

            // Runs last, after every list has been filled.
            LoadForm(this.pk);
        }

        /// <summary>
        /// Reads the row whose number equals PK. If there is none, as for a new form with pk 0,
        /// every control keeps its default. Any exception, including a null m, is swallowed, so the
        /// controls set before the failing column stay filled and the rest keep their defaults.
        /// </summary>
        private void LoadForm(int PK)
        {
            try
            {
                using (var ds = m.GetDataSet(string.Format("select * from {0} where number={1}", TableName, PK), TableName))
                {
                    if (ds.Tables[TableName].Rows.Count > 0)
                    {
                        var row = ds.Tables[TableName].Rows[0];

                        FormTitle.Text = Convert.ToString(row["subject"]);
                        PrinterName.SetDataValue(Convert.ToString(row["printer_name"]));
                        PaperName.SetDataValue(Convert.ToString(row["paper_name"]));

                        DelivText1.Text = Convert.ToString(row["deliv_word_free"]);
                        DelivText2.Text = Convert.ToString(row["deliv_word_after"]);
                        DelivAutoPrice.Text = Convert.ToString(row["deliv_free_over_price"]);
                        // Text flag columns are checked only when they equal exactly "Y"; any
                        // other value, including empty or null, leaves the box unchecked.
                        DelivAutoFree.Checked = (Convert.ToString(row["deliv_free_over_check"]) == "Y" ? true : false);

                        glist3.SetDataValue(Convert.ToString(row["group_deliv_opt2"]));
                        glist4.SetDataValue(Convert.ToString(row["group_deliv_opt3"]));

                        PrintPageNumber.Checked = (Convert.ToString(row["print_page_number"]) == "Y" ? true : false);
                        PrintPrintDate.Checked = (Convert.ToString(row["print_page_date"]) == "Y" ? true : false);
                        PrintSiteInfo.Checked = (Convert.ToString(row["print_site_info"]) == "Y" ? true : false);
                        PrintSiteOcode.Checked = (Convert.ToString(row["print_site_ocode"]) == "Y" ? true : false);
                        PrintTitle.Text = Convert.ToString(row["print_title"]);
                        PrintTitleAlign.SetDataValue(Convert.ToString(row["print_title_align"]));
                        PrintBottom.Text = Convert.ToString(row["print_bottom"]);
                        PrintBottomAlign.SetDataValue(Convert.ToString(row["print_bottom_align"]));

                        // The opt_ columns are read with Convert.ToBoolean and written as "1"/"0"
                        // by button5_Click. A DBNull in one of them throws InvalidCastException,
                        // which ends loading at that column.
                        GroupPrintOptUse.Checked = Convert.ToBoolean(row["opt_group_print"]);
                        GroupPrintOpt.SetDataValue(Convert.ToString(row["opt_group_print_type"]));
                        OrderPrintOptUse.Checked = Convert.ToBoolean(row["opt_order_print"]);
                        OrderPrintOpt.SetDataValue(Convert.ToString(row["opt_order_print_type"]));
                        SplitPrintOptUse.Checked = Convert.ToBoolean(row["opt_split_print"]);
                        SplitPrintOptCntPerPage.SetDataValue(Convert.ToString(row["opt_split_print_cnt_perpage"]));
                        MaskingPrintOptUse.Checked = Convert.ToBoolean(row["opt_masking_print"]);
                        MaskingPrintOpt.SetDataValue(Convert.ToString(row["opt_masking_print_type"]));

                        SavePaperOptUse.Checked = Convert.ToBoolean(row["opt_save_paper"]);
                    }
                }
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// The form title is the only field checked before saving. The argument dictionary maps
        /// column names to string values, and its keys match the columns read in LoadForm.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(FormTitle.Text))
            {
                MessageBox.Show("양식 이름을 입력하십시오.");
                return;
            }


            var arg = new Dictionary<string, string>();
            arg.Add("wdate", "__FUNC__NOW()");
            arg.Add("subject", FormTitle.Text);
            arg.Add("printer_name", PrinterName.GetDataValue());
            arg.Add("paper_name", PaperName.GetDataValue());

            arg.Add("deliv_word_free", DelivText1.Text);
            arg.Add("deliv_word_after", DelivText2.Text);
            // Written as "Y"/"N" to match the string comparison in LoadForm.
            arg.Add("deliv_free_over_check", (DelivAutoFree.Checked ? "Y" : "N"));
            arg.Add("deliv_free_over_price", DelivAutoPrice.Text);

            arg.Add("group_deliv_opt2", glist3.GetDataValue());
            arg.Add("group_deliv_opt3", glist4.GetDataValue());

            arg.Add("print_page_number", (PrintPageNumber.Checked ? "Y" : "N"));
            arg.Add("print_page_date", (PrintPrintDate.Checked ? "Y" : "N"));
            arg.Add("print_site_info", (PrintSiteInfo.Checked ? "Y" : "N"));
            arg.Add("print_site_ocode", (PrintSiteOcode.Checked ? "Y" : "N"));
            arg.Add("print_title", PrintTitle.Text);
            arg.Add("print_title_align", PrintTitleAlign.GetDataValue());
            arg.Add("print_bottom", PrintBottom.Text);
            arg.Add("print_bottom_align", PrintBottomAlign.GetDataValue());

            // These columns are written as "1"/"0", unlike the "Y"/"N" display flags above.
            arg.Add("opt_group_print", (GroupPrintOptUse.Checked ? "1" : "0"));
            arg.Add("opt_group_print_type", GroupPrintOpt.GetDataValue());
            arg.Add("opt_order_print", (OrderPrintOptUse.Checked ? "1" : "0"));
            arg.Add("opt_order_print_type", OrderPrintOpt.GetDataValue());
            arg.Add("opt_split_print", (SplitPrintOptUse.Checked ? "1" : "0"));
            // An empty or "NONE" selection is stored as "0" (off). Otherwise the selected key is
            // stored, so choosing "12건" stores "12".
            arg.Add("opt_split_print_cnt_perpage", ((SplitPrintOptCntPerPage.GetDataValue().Equals("NONE") || string.IsNullOrEmpty(SplitPrintOptCntPerPage.GetDataValue())) ? "0" : SplitPrintOptCntPerPage.GetDataValue()));
            arg.Add("opt_masking_print", (MaskingPrintOptUse.Checked ? "1" : "0"));
            arg.Add("opt_masking_print_type", MaskingPrintOpt.GetDataValue());
            arg.Add("opt_save_paper", (SavePaperOptUse.Checked ? "1" : "0"));


            // m is read once so a failed connection attempt is not repeated before the null check.
            var db = m;
            if (db == null)
            {
                MessageBox.Show("서버에 연결할 수 없습니다.");
                return;
            }

            // Update matches the existing row by number. Insert adds a new row and leaves this.pk
            // unchanged.
            if (pk > 0)
                db.Update(TableName, arg, string.Format("number={0}", pk));
            else
                db.Insert(TableName, arg);

            // Setting DialogResult to OK is what a caller of ShowDialog sees as a successful save;
            // CancelBT gives Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Puts the cursor in the title box, the only field that must be filled before saving.
        /// </summary>
        private void TabOrderExcelOrderForm_Shown(object sender, EventArgs e)
        {
            FormTitle.Focus();
        }

        /// <summary>
        /// On confirmation, opens the home tab's AddQna view with a subject that includes
        /// ProgramData["cname"], then closes both the parent form and this dialog. Declining leaves
        /// both open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("주문 인쇄 양식 신청\r\n\r\n" +
                "1. 사용하고자 하는 인쇄 양식 샘플(MS WORD, HWP, PDF등)을 직접 작성하여 문의게시판으로 업로드 해주십시오.\r\n" +
                "2. 첨부하신 파일은 추가가능 여부를 확인하여 발행된 청구서를 통해 결제할 수 있습니다.\r\n" +
                "3. 인쇄 양식 구매금액은 기본형 20,000원(VAT별도), 고급형(로고이미지추가) 50,000원(VAT별도) 입니다.\r\n" +
                "4. 인쇄 양식의 제작 기간은 양식의 난이도에 따라 달라질 수 있으나, 보통 3~5영업일 내로 처리됩니다.\r\n\r\n" +
                "파일 첨부를 위해 문의게시판으로 지금 이동하시겠습니까?"))
            {
                Program.mf.ShowTab("home", "AddQna", string.Format("[{0}] [주문리스트 인쇄 양식 업로드]", AppData.User.ProgramData["cname"]));
                parent.Close();
                this.Close();
            }
        }

        /// <summary>
        /// Accepts only digit characters and backspace. Other keys are marked handled so they never
        /// reach the box, though text pasted into it does not pass through this check.
        /// </summary>
        private void DelivAutoPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the configuration dialog at the 주문관리 section, where label8 tells the user the
        /// bundling criterion is set.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            AppData.OpenConfigDialog("주문관리");
        }

        /// <summary>
        /// CancelBT is also the form's CancelButton, so pressing Escape closes the dialog the same
        /// way without saving.
        /// </summary>
        private void CancelBT_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each help link opens the same help page under Program.a.buHelpWeb, differing only in the
        /// no parameter.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=22");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=81");
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=82");
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=83");
        }

        /// <summary>
        /// The masking help is shown as a local message box, not a web page, and it lists the same
        /// three levels as the MaskingPrintOpt entries.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("출력되는 항목중, 일부 항목에 내용중 ***(별표) 처리를 하는 옵션 입니다.\r\n\r\n- 출력되는 종이에만 처리가 되며, 데이터 원본은 변경되지 않습니다.\r\n- 주문자 정보는 마스킹 되지 않고, 수령자 정보만 마스킹 됩니다.\r\n- 다음 3가지 강도중 1가지로 설정하여 사용하실 수 있습니다.\r\n\r\n    [낮음] 수령자명끝1 별표 마스킹\r\n\r\n        홍길동 -> 홍길* \r\n\r\n\r\n    [보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹\r\n\r\n        홍길동 -> 홍길* , 010-1111-**** , 02-344-****\r\n\r\n\r\n    [높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹\r\n\r\n        홍길동 -> *길* , 010-*111-**** , 02-*44-****\r\n\r\n단, 전화번호중 050 으로 시작하는 안심번호는 마스킹 제외 됩니다.\r\n\r\n", "사용 안내");
        }
    }
}
