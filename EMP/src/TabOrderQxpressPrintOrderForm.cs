/*
 * Edits one saved print form, which is a settings row in the table named by AppData.TB_PrintForm.
 * The constructor fills each choice list with fixed keys and installed printer names, then fetches
 * the server print-form list for the paper combo. Only when that list yields at least one entry
 * does it call LoadForm to copy row pk into the controls; otherwise it shows an alert and marks
 * the form's Tag. button5_Click reverses the mapping, writing control values back as strings. It
 * updates row pk when pk is positive and inserts a new row otherwise, with all database work going
 * through the lazily created m.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;

using System.ServiceModel;
using C1.Win.C1BarCode;
using C1.Win.C1FlexGrid;
using CommonLib;
using CommonData;
using Renci.SshNet;
using EMP.emp_omp.kr.co.fenralix.amp;

namespace EMP
{
    public partial class TabOrderQxpressPrintOrderForm : Form
    {
        public DataTable SrcFieldMaster { get; set; }
        public DataTable SrcField { get; set; }
        public DataTable DecField { get; set; }
        public DataTable FormatList { get; set; }
        /// <summary>
        /// Backing field for m; stays null until the first access of m.
        /// </summary>
        private BeatMysql _m;
        /// <summary>
        /// Builds the connection object on first use from the user's connection settings and reuses
        /// it afterwards. If construction throws, the exception is swallowed and null is returned,
        /// so a later access tries again.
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
        /// <summary>
        /// Row number of the form being edited. It is used as number={pk} in LoadForm, and a value
        /// of 0 or less makes button5_Click insert a new row instead of updating.
        /// </summary>
        private int pk;
        /// <summary>
        /// Set once in the constructor and used both as the SQL table name and as the DataSet table
        /// name in LoadForm.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// Closed together with this form by button1_Click.
        /// </summary>
        public TabOrderQxpressPrintForm parent;
        public TabOrderQxpressPrintOrderForm(int pk)
        {
            InitializeComponent();

            TableName = AppData.TB_PrintForm;
            this.pk = pk;

            // Keys are what button5_Click saves to printer_name. The two fixed keys come first,
            // and each installed printer name serves as both key and label.
            Dictionary<string, string> tmp1 = new Dictionary<string, string>();
            tmp1.Add("기본프린터", "기본프린터 (시스템 기본프린터)");
            tmp1.Add("인쇄시묻기", "인쇄시 묻기");
            foreach (string PrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                tmp1.Add(PrinterName, PrinterName);
            }
            this.PrinterName.SetDataTable(tmp1);

            // Keys saved to opt_group_print_type; NONE is the "not used" entry.
            tmp1 = new Dictionary<string, string>();
            tmp1.Add("NONE", "사용안함");
            tmp1.Add("BYMALL", "쇼핑몰 별로 그룹지어서 인쇄합니다.");
            tmp1.Add("BYDELIVMETHOD", "배송방법 별로 그룹지어서 인쇄합니다.");
            this.GroupPrintOpt.SetDataTable(tmp1);

            // Keys saved to opt_order_print_type. Each label describes a sort order, and NONE is
            // the "not used" entry.
            tmp1 = new Dictionary<string, string>();
            tmp1.Add("NONE", "사용안함");
            tmp1.Add("BYWDATE", "주문 수집일이 빠른 순서대로");
            tmp1.Add("BYCDATE", "주문 결제일이 빠른 순서대로");
            tmp1.Add("BYODATE", "주문 주문일이 빠른 순서대로");
            tmp1.Add("BYITEMSQTY", "구매수량 합계가 많은 사람 순서대로");
            tmp1.Add("BYITEMSCOUNT", "구매품목수가 많은 사람 순서대로");
            tmp1.Add("BYPRICE", "구매 총액이 높은 사람 순서대로");
            tmp1.Add("BYFIRSTITEMNAME", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
            tmp1.Add("BYFIRSTITEMNAMEASC", "첫번째 구매상품의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
            tmp1.Add("BYFIRSTOPTNAME", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 많은 순서대로");
            tmp1.Add("BYFIRSTOPTNAMEASC", "첫번째 상품 옵션명의 가나다순 + 그 안에서 총 수량이 적은 순서대로");
            tmp1.Add("BYQTYPOWER1", "품목수 많은순 + 총수량 많은 순 + 첫째 상품명 가나다순");
            tmp1.Add("BYQTYPOWER1ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 상품명 가나다순");
            tmp1.Add("BYQTYPOWER2", "품목수 많은순 + 총수량 많은 순 + 첫째 옵션명 가나다순");
            tmp1.Add("BYQTYPOWER2ASC", "품목수 적은순 + 총수량 적은 순 + 첫째 옵션명 가나다순");
            tmp1.Add("BYPKDESC", "DB번호(주문고유번호) 내림차순");
            tmp1.Add("BYPKASC", "DB번호(주문고유번호) 오름차순");
            tmp1.Add("BYGNAME", "수령자명 가나다순");
            tmp1.Add("BYONAME", "주문자명 가나다순");
            tmp1.Add("BYMASTERCODE", "마스터상품코드 가나다순");
            tmp1.Add("BYQTYITITEMNAME", "구매수량 합계가 많은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
            tmp1.Add("BYQTYITITEMNAMEASC", "구매수량 합계가 적은 사람 순서대로 + 그 안에서 구매상품의 가나다순");
            this.OrderPrintOpt.SetDataTable(tmp1);

            // Keys are the numbers 0 to 30 as strings, with "0" labelled as not used. For example,
            // choosing "12건" stores "12" in opt_split_print_cnt_perpage.
            tmp1 = new Dictionary<string, string>();
            tmp1.Add("0", "사용안함");
            tmp1.Add("1", "1건");
            tmp1.Add("2", "2건");
            tmp1.Add("3", "3건");
            tmp1.Add("4", "4건");
            tmp1.Add("5", "5건");
            tmp1.Add("6", "6건");
            tmp1.Add("7", "7건");
            tmp1.Add("8", "8건");
            tmp1.Add("9", "9건");
            tmp1.Add("10", "10건");
            tmp1.Add("11", "11건");
            tmp1.Add("12", "12건");
            tmp1.Add("13", "13건");
            tmp1.Add("14", "14건");
            tmp1.Add("15", "15건");
            tmp1.Add("16", "16건");
            tmp1.Add("17", "17건");
            tmp1.Add("18", "18건");
            tmp1.Add("19", "19건");
            tmp1.Add("20", "20건");
            tmp1.Add("21", "21건");
            tmp1.Add("22", "22건");
            tmp1.Add("23", "23건");
            tmp1.Add("24", "24건");
            tmp1.Add("25", "25건");
            tmp1.Add("26", "26건");
            tmp1.Add("27", "27건");
            tmp1.Add("28", "28건");
            tmp1.Add("29", "29건");
            tmp1.Add("30", "30건");
            this.SplitPrintOptCntPerPage.SetDataTable(tmp1);

            // Masking levels saved to opt_masking_print_type. They match the three levels
            // explained by linkLabel7_LinkClicked.
            tmp1 = new Dictionary<string, string>();
            tmp1.Add("NONE", "사용안함");
            tmp1.Add("MIN", "[낮음] 수령자명끝1 별표 마스킹");
            tmp1.Add("MID", "[보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹");
            tmp1.Add("MAX", "[높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹");
            this.MaskingPrintOpt.SetDataTable(tmp1);

            // Collects value to name pairs from the server print-form list for the paper combo.
            Dictionary<string, string> tmp2 = new Dictionary<string, string>();

            try
            {
                // The service request reuses the cookies held by AppData.AmpWeb, and the using
                // block disposes the service object after the call.
                using (emp_omp.kr.co.fenralix.amp.EMP_OMPService remote = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
                {
                    remote.CookieContainer = AppData.AmpWeb.CookieContainer;
                    string result = remote.GetServerPrintFormQxpress(AppData.User.AMPKey, AppData.User.ProgramCode);
                    // The decoded list is stored on AppData.User, so other code holding that
                    // object sees this latest fetch.
                    AppData.User.ServerPrintList = AppUtils.JsonDecodePHP(result);
                }

                foreach (var d in AppData.User.ServerPrintList)
                {
                    var str1 = d["value"];
                    // Keeps only values containing "C1Q". The ContainsKey check stops Add from
                    // throwing on a repeated value, so the first name seen for a value wins.
                    if (!tmp2.ContainsKey(str1) && str1.Contains("C1Q")) tmp2.Add(str1, d["name"]);
                }
            }
            catch { }
            // A failed call, an empty list, and a list with no "C1Q" values all leave tmp2 empty.
            // LoadForm therefore runs only when the paper combo has entries.
            if (tmp2.Count() > 0)
            {
                this.PaperName.SetDataTable(tmp2);

                LoadForm(this.pk);
            }
            else
            {
                try
                {
                    // Shown modally over this form. Any exception from the alert is ignored so the
                    // constructor still finishes.
                    using (TabOrderQxpressPrintAlert f = new TabOrderQxpressPrintAlert())
                    {
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.MinimizeBox = false;
                        f.MaximizeBox = false;
                        f.SizeGripStyle = SizeGripStyle.Hide;
                        f.FormBorderStyle = FormBorderStyle.FixedDialog;
                        f.ShowDialog(this);
                    }
                }
                catch { }
                // The constructor itself does not close the form; it only leaves this Tag value
                // behind after the alert.
                this.Tag = "close";
            }

        }
        private void LoadForm(int PK)
        {
            try
            {
                // Reads the whole row whose number equals PK. When no row matches, every control
                // keeps the state the constructor gave it.
                using (DataSet ds = m.GetDataSet($"select * from {TableName} where number={PK}", TableName))
                {
                    if (ds.Tables[TableName].Rows.Count > 0)
                    {
                        DataRow d = ds.Tables[TableName].Rows[0];

                        FormTitle.Text = Convert.ToString(d["subject"]);
                        PrinterName.SetDataValue(Convert.ToString(d["printer_name"]));
                        PaperName.SetDataValue(Convert.ToString(d["paper_name"]));
                        // Convert.ToBoolean throws on a DBNull column. That exception, like any
                        // other here, is caught below and stops the filling of the controls that
                        // come after it.
                        GroupPrintOptUse.Checked = Convert.ToBoolean(d["opt_group_print"]);
                        GroupPrintOpt.SetDataValue(Convert.ToString(d["opt_group_print_type"]));
                        OrderPrintOptUse.Checked = Convert.ToBoolean(d["opt_order_print"]);
                        OrderPrintOpt.SetDataValue(Convert.ToString(d["opt_order_print_type"]));
                        SplitPrintOptUse.Checked = Convert.ToBoolean(d["opt_split_print"]);
                        SplitPrintOptCntPerPage.SetDataValue(Convert.ToString(d["opt_split_print_cnt_perpage"]));
                        MaskingPrintOptUse.Checked = Convert.ToBoolean(d["opt_masking_print"]);
                        MaskingPrintOpt.SetDataValue(Convert.ToString(d["opt_masking_print_type"]));
                        SavePaperOptUse.Checked = Convert.ToBoolean(d["opt_save_paper"]);

                        // Default choices are product name and option name, so an empty or partial
                        // setting string keeps them.
                        chk_prod_name.Checked = true;
                        chk_prod_code.Checked = false;
                        chk_prod_opt.Checked = true;
                        chk_prod_optCode.Checked = false;

                        if (!string.IsNullOrEmpty(Convert.ToString(d["Qoo10Data"])))
                        {
                            // The string holds colon-separated key=value pairs. For example,
                            // "name=code:opt=name" checks the product-code radio and the
                            // option-name radio.
                            string[] Arry1 = Convert.ToString(d["Qoo10Data"]).Split(':');
                            foreach (var a in Arry1)
                            {
                                if (!string.IsNullOrEmpty(a))
                                {
                                    string[] Arry2 = a.Split('=');
                                    // Pieces without '=' are skipped. For "a=b=c", only "b" is
                                    // compared as the value.
                                    if (Arry2.Count() > 1)
                                    {
                                        if (Arry2[0] == "name")
                                        {
                                            if (Arry2[1] == "code")
                                            {
                                                chk_prod_name.Checked = false;
                                                chk_prod_code.Checked = true;
                                            }
                                            else if (Arry2[1] == "name")
                                            {
                                                chk_prod_name.Checked = true;
                                                chk_prod_code.Checked = false;
                                            }
                                            else
                                            {
                                                chk_prod_name.Checked = false;
                                                chk_prod_code.Checked = true;
                                            }
                                        }
                                        if (Arry2[0] == "opt")
                                        {
                                            if (Arry2[1] == "code")
                                            {
                                                chk_prod_opt.Checked = false;
                                                chk_prod_optCode.Checked = true;
                                            }
                                            else if (Arry2[1] == "name")
                                            {
                                                chk_prod_opt.Checked = true;
                                                chk_prod_optCode.Checked = false;
                                            }
                                            else
                                            {
                                                chk_prod_opt.Checked = false;
                                                chk_prod_optCode.Checked = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Only a truly empty title is rejected; a title of spaces passes this check.
            if (string.IsNullOrEmpty(FormTitle.Text))
            {
                MessageBox.Show("양식 이름을 입력하십시오.");
                return;
            }

            Dictionary<string, string> d = new Dictionary<string, string>();
            // wdate is given this marker string instead of a time computed on the client.
            d.Add("wdate", "__FUNC__NOW()");
            d.Add("subject", FormTitle.Text);
            d.Add("printer_name", PrinterName.GetDataValue());
            d.Add("paper_name", PaperName.GetDataValue());
            d.Add("opt_group_print", GroupPrintOptUse.Checked ? "1" : "0");
            d.Add("opt_group_print_type", GroupPrintOpt.GetDataValue());
            d.Add("opt_order_print", OrderPrintOptUse.Checked ? "1" : "0");
            d.Add("opt_order_print_type", OrderPrintOpt.GetDataValue());
            d.Add("opt_split_print", SplitPrintOptUse.Checked ? "1" : "0");
            // An empty selection, or a "NONE" value, is stored as "0", which the split combo
            // labels as not used. Any other key is stored as it is.
            d.Add("opt_split_print_cnt_perpage",
                  SplitPrintOptCntPerPage.GetDataValue().Equals("NONE") || string.IsNullOrEmpty(SplitPrintOptCntPerPage.GetDataValue()) ? "0" : SplitPrintOptCntPerPage.GetDataValue()
                  );
            d.Add("opt_masking_print", MaskingPrintOptUse.Checked ? "1" : "0");
            d.Add("opt_masking_print_type", MaskingPrintOpt.GetDataValue());
            d.Add("opt_save_paper", SavePaperOptUse.Checked ? "1" : "0");

            // Writes the format LoadForm parses. With the product-code and option-name radios
            // checked, it stores "name=code:opt=name"; each part becomes "code" whenever its name
            // radio is not checked.
            d.Add("Qoo10Data", string.Format("name={0}:opt={1}", chk_prod_name.Checked ? "name" : "code", chk_prod_opt.Checked ? "name" : "code"));

            // A positive pk updates that existing row; 0 or less inserts a new one.
            if (pk > 0)
            {
                m.Update(TableName, d, $"number={pk}", false, 1, 500);
            }
            else
            {
                m.Insert(TableName, d, false);
            }

            // Set before Close so the caller's ShowDialog returns OK. The cancel button returns
            // Cancel instead.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Puts the caret in the title box each time the form is first shown.
        /// </summary>
        private void TabOrderExcelOrderForm_Shown(object sender, EventArgs e)
        {
            FormTitle.Focus();
        }

        /// <summary>
        /// Explains the request process for a custom print form. If the user confirms, it opens the
        /// Q&amp;A tab with a subject prefilled from the company name in ProgramData["cname"], then
        /// closes parent and this form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm($"주문 인쇄 양식 신청\r\n\r\n" +

                    "1. 사용하고자 하는 인쇄 양식 샘플(MS WORD, HWP, PDF등)을 직접 작성하여 문의게시판으로 업로드 해주십시오.\r\n" +
                    "2. 첨부하신 파일은 추가가능 여부를 확인하여 발행된 청구서를 통해 결제할 수 있습니다.\r\n" +
                    "3. 인쇄 양식 구매금액은 기본형 20,000원(VAT별도), 고급형(로고이미지추가) 50,000원(VAT별도) 입니다.\r\n" +
                    "4. 인쇄 양식의 제작 기간은 양식의 난이도에 따라 달라질 수 있으나, 보통 3~5영업일 내로 처리됩니다.\r\n" +
                    "\r\n파일 첨부를 위해 문의게시판으로 지금 이동하시겠습니까?"
                ))
            {
                Program.mf.ShowTab("home", "AddQna", $"[{AppData.User.ProgramData["cname"]}] [주문리스트 인쇄 양식 업로드]");
                parent.Close();
                this.Close();
            }
        }

        /// <summary>
        /// Rejects every key except digits and Backspace by marking it handled.
        /// </summary>
        private void DelivAutoPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
                e.Handled = true;
        }

        /// <summary>
        /// Opens the configuration dialog at its "주문관리" section.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            AppData.OpenConfigDialog("주문관리", "", "");
        }

        private void CancelBT_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Each help link appends a different page number to Program.a.buHelpWeb and opens the
        /// result with AppData.OpenWeb.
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
        /// Explains in a message box that masking affects only printed output, not stored data. It
        /// also says masking applies to recipient fields but not orderer fields, and that numbers
        /// starting with 050 are left unmasked.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(
@"출력되는 항목중, 일부 항목에 내용중 ***(별표) 처리를 하는 옵션 입니다.

- 출력되는 종이에만 처리가 되며, 데이터 원본은 변경되지 않습니다.
- 주문자 정보는 마스킹 되지 않고, 수령자 정보만 마스킹 됩니다.
- 다음 3가지 강도중 1가지로 설정하여 사용하실 수 있습니다.

    [낮음] 수령자명끝1 별표 마스킹

        홍길동 -> 홍길* 


    [보통] 수령자명끝1, 휴대폰번호끝4, 일반전화번호끝4 별표 마스킹

        홍길동 -> 홍길* , 010-1111-**** , 02-344-****


    [높음] 수령자명앞1,끝1, 휴대폰번호앞1,끝4, 일반전화번호앞1,끝4 별표 마스킹

        홍길동 -> *길* , 010-*111-**** , 02-*44-****

단, 전화번호중 050 으로 시작하는 안심번호는 마스킹 제외 됩니다.

"
            , "사용 안내");
        }
    }
}
