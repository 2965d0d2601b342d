/*
 * Shows a dialog that turns grouped order data into a packing list. Each pair of tables in
 * GRTables is rendered through one report definition loaded from disk. The rendered reports are
 * combined into one multi-document, which is then previewed, printed, or exported to a PDF or Word
 * file. The selectable layouts are rows of a MySQL table that the constructors create and seed if
 * absent; each row has a subject and a printer name that decides where printing goes. Both
 * constructors fill GRTables before Preview_Click or Print_Click call RunPrint, and all database
 * access goes through the lazily created connection behind m.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using C1.C1Preview;
using C1.C1Report;
using CommonLib;

namespace EMP
{
    public class TabOrderPackingForm : Form
    {
        /// <summary>
        /// Backing field for m; it stays null until m is first read and is disposed in Dispose.
        /// </summary>
        BeatMysql _m;

        /// <summary>
        /// Creates the connection on first use from the current user's settings and reuses it
        /// afterwards. If construction throws, the exception is swallowed and null is returned, and
        /// _m stays null, so the next read tries again.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch
                {
                }
                return null;
            }
        }

        public string SaveFileName { get; set; }
        /// <summary>
        /// Handed to each TabOrderPackingOrderForm opened by EditOrderPackingForm as its pparent.
        /// </summary>
        public TabOrderExcelForm parent;

        /// <summary>
        /// One entry per output group: element 0 is the main report's data and element 1 the
        /// subreport's. RunPrint renders one report per entry, in list order.
        /// </summary>
        private List<DataTable[]> GRTables;

        /// <summary>
        /// Layout table read by LoadFormList and deleted from by DeleteExcelForm.
        /// CreateOrderPackingTable writes to print_packing_form by its literal name, so the seeded
        /// default row appears in the list only when both name the same table.
        /// </summary>
        private string FormTableName = AppData.TB_PackingForm;

        /// <summary>
        /// Builds the output data from query, passing grouping through to
        /// OrderProcess.GetOutputDataSet.
        /// </summary>
        public TabOrderPackingForm(string query, bool grouping)
        {
            InitializeComponent();
            try
            {
                DataSet ds = OrderProcess.GetOutputDataSet(m, query, grouping, 1, OutputType.EXCEL다운로드후포장리스트인쇄);
                // Ensures the layout table and its default row exist before LoadFormList queries
                // it.
                CreateOrderPackingTable();

                // Splits the data set into the main/subreport table pairs that RunPrint iterates.
                GRTables = OrderProcess.GetAdjustExcelOptDataTable(ds);

                // N0 inserts group separators, so under a culture that groups with commas, 1234
                // rows shows as 1,234.
                label4.Text = string.Format("출력대상 건수: {0:N0}건", ds.Tables[0].Rows.Count);
                progressBar1.Visible = false;

                LoadFormList();
            }
            catch (Exception)
            {
                MessageBox.Show("포장 리스트 인쇄를 위한 자료가 부족합니다.\n작업이 취소되었습니다.");
                // The constructor runs before the form is displayed, so Close is attached to Load;
                // the dialog closes as soon as it is shown.
                Load += (s, e) => Close();
            }
        }

        /// <summary>
        /// Takes table pairs already prepared by the caller; total is only displayed and is not
        /// compared with GRTables. On failure this constructor calls Close directly during
        /// construction instead of deferring it to Load.
        /// </summary>
        public TabOrderPackingForm(List<DataTable[]> GRTables, int total)
        {
            InitializeComponent();

            try
            {
                CreateOrderPackingTable();

                this.GRTables = GRTables;

                label4.Text = string.Format("출력대상 건수: {0:N0}건", total);
                progressBar1.Visible = false;

                LoadFormList();
            }
            catch (Exception)
            {
                MessageBox.Show("포장 리스트 인쇄를 위한 자료가 부족합니다.\n작업이 취소되었습니다.");
                Close();
            }
        }

        /// <summary>
        /// Creates the layout table if it is missing and inserts layout number 1 marked
        /// is_default='Y'. INSERT IGNORE skips the row when number 1 already exists, so repeated
        /// calls leave edits to that row in place.
        /// </summary>
        private void CreateOrderPackingTable()
        {
            // The IF NOT EXISTS clause is written in MySQL's executable-comment form, so MySQL
            // runs it and the statement does nothing when the table already exists.
            string sSQL = @"CREATE TABLE /*!32312 IF NOT EXISTS*/ print_packing_form (" +
                            "  number int(10) unsigned NOT NULL AUTO_INCREMENT," +
                            "  wdate datetime DEFAULT NULL," +
                            "  subject varchar(70) DEFAULT '(제목없음)'," +
                            "  printer_name varchar(100) DEFAULT '기본프린터'," +
                            "  is_default enum('Y','N') DEFAULT 'N'," +
                            "  PRIMARY KEY (number)," +
                            "  KEY wdate (wdate,subject)" +
                            ") ENGINE=MyISAM DEFAULT CHARSET=utf8 COMMENT='포장리스트양식테이블';";
            m.Execute(sSQL, false);

            sSQL = @"INSERT IGNORE INTO print_packing_form (number, wdate, subject, printer_name, is_default) VALUES"
                    + " ('1','2010-02-11 16:05:38','기본 포장 리스트','기본프린터','Y');";
            m.Execute(sSQL, false);
        }

        private void LoadFormList()
        {
            // Each item's value is the layout number and its text is the subject followed by the
            // printer name in parentheses, e.g. 기본 포장 리스트 (기본프린터) for the seeded row.
            DataSet ds = m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name from {0} order by number", FormTableName), FormTableName);

            // The selection index is captured before rebinding and restored afterwards. If the
            // list shrank after a delete, that index may be out of range; the exception thrown
            // then is ignored and the list stays unselected.
            int index = FormList.SelectedIndex;
            FormList.SetDataTable(ds.Tables[FormTableName]);
            try
            {
                if (index >= 0)
                {
                    FormList.SelectedIndex = index;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checks that a layout is selected and that the two export boxes aren't both checked, then
        /// runs RunPrint in preview mode. Exceptions are reported through AppData.ErrorReport, and
        /// the controls are re-enabled either way.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            if (FormList.SelectedItem == null)
            {
                MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                return;
            }
            else if (gchk.Checked && gchk2.Checked)
            {
                MessageBox.Show("PDF 및 EXCEL 출력시에는 1가지만 선택하셔야 합니다.");
                return;
            }

            // The data value is the layout number that LoadFormList's query put in the value
            // column.
            int FormNumber = Convert.ToInt32(FormList.GetDataValue());

            // The controls stay disabled until RunPrint returns, including while its modal dialogs
            // are open.
            FormPanel.Enabled = false;
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = false;

            progressBar1.Value = 0;
            progressBar1.Visible = true;
            progressBar1.Value = 10;
            try
            {
                RunPrint(FormNumber, true);
            }
            catch (Exception ex)
            {
                AppData.ErrorReport(ex, "포장리스트 인쇄중 오류가 발생했습니다.", true, true);
            }
            progressBar1.Value = 100;
            progressBar1.Visible = false;

            FormPanel.Enabled = true;
            Print.Enabled = true;
            Preview.Enabled = true;
            Cancel.Enabled = true;
        }

        /// <summary>
        /// Same flow as Preview_Click, but RunPrint runs with Preview false, which exports a PDF or
        /// Word file or prints, depending on the check boxes.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            if (FormList.SelectedItem == null)
            {
                MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                return;
            }
            else if (gchk.Checked && gchk2.Checked)
            {
                MessageBox.Show("PDF 및 EXCEL 출력시에는 1가지만 선택하셔야 합니다.");
                return;
            }

            int FormNumber = Convert.ToInt32(FormList.GetDataValue());

            FormPanel.Enabled = false;
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = false;

            progressBar1.Value = 0;
            progressBar1.Visible = true;
            try
            {
                RunPrint(FormNumber, false);
            }
            catch (Exception ex)
            {
                AppData.ErrorReport(ex, "포장리스트 인쇄중 오류가 발생했습니다.", true, true);
            }
            progressBar1.Value = 100;
            progressBar1.Visible = false;

            FormPanel.Enabled = true;
            Print.Enabled = true;
            Preview.Enabled = true;
            Cancel.Enabled = true;
        }

        /// <summary>
        /// Looks up the chosen layout, resolves the target printer when not previewing, renders
        /// every group into one C1MultiDocument, and then previews, exports or prints it. Any early
        /// return during printer selection happens before rendering, so nothing is produced.
        /// </summary>
        private void RunPrint(int FormNumber, bool Preview)
        {
            using (DataSet ds_FormInfo = OrderProcess.GetPackingForm(m, FormNumber))
            {
                // If GetPackingForm finds no row for FormNumber, Rows[0] throws and the click
                // handler reports the error.
                DataRow drFormInfo = ds_FormInfo.Tables["FormInfo"].Rows[0];

                // With Preview false, the printer is resolved here, and a dialog may appear, even
                // when the output ends up as a PDF or Word file.
                string PrinterName = "";
                bool FromDialog = false;

                #region 프린터 선택
                if (!Preview)
                {
                    PrinterName = Convert.ToString(drFormInfo["printer_name"]);
                    // A blank printer_name is treated like 기본프린터, the column's default value.
                    if (string.IsNullOrEmpty(PrinterName)) PrinterName = "기본프린터";

                    printDialog1.AllowSomePages = true;
                    printDialog1.ShowHelp = false;
                    printDialog1.AllowSelection = false;
                    printDialog1.AllowCurrentPage = false;
                    printDialog1.AllowPrintToFile = false;
                    printDialog1.UseEXDialog = true;

                    // 기본프린터 maps to the system default printer, or to an empty name if none is
                    // found. 인쇄시묻기 always shows the print dialog. Any other value is tried as an
                    // installed printer name.
                    if (PrinterName == "기본프린터")
                        PrinterName = GetDefaultPrinter();
                    else if (PrinterName == "인쇄시묻기")
                    {
                        // Cancelling the dialog returns without printing and without a message.
                        if (printDialog1.ShowDialog(this) != DialogResult.OK)
                        { return; }
                        else
                        {
                            PrinterName = printDialog1.PrinterSettings.PrinterName;
                            FromDialog = true;
                        }
                    }
                    else
                    {
                        // Assigning the stored name and then checking IsValid tests whether that
                        // printer exists on this PC. If it doesn't, the user can pick another
                        // printer or abort.
                        printDialog1.PrinterSettings.PrinterName = PrinterName;
                        if (!printDialog1.PrinterSettings.IsValid)
                        {
                            if (!AppData.DoConfirm(string.Format("선택하신 {0} 인쇄양식에 지정된 프린터({1})가 현재 PC에 존재하지 않습니다.\n\n인쇄할 프린터를 선택하시겠습니까?", Convert.ToString(drFormInfo["subject"]), PrinterName)))
                            {
                                return;
                            }
                            else if (printDialog1.ShowDialog(this) != DialogResult.OK) return;
                            PrinterName = printDialog1.PrinterSettings.PrinterName;
                            FromDialog = true;
                        }
                    }
                }
                #endregion

                progressBar1.Value = 10;
                // Collects one rendered report per group, so preview, print and export each cover
                // all groups at once. The multi-document is disposed when this block ends, after
                // the preview closes or output finishes.
                using (C1MultiDocument c1Document = new C1MultiDocument())
                {
                    foreach (DataTable[] dtsa in GRTables)
                    {
                        DataTable dt1 = dtsa[0];
                        DataTable dt2 = dtsa[1];

                        // The same c1Report1 is reused for every group; clearing and reloading the
                        // definition drops the previous pass's data and field changes.
                        c1Report1.Clear();
                        // The definition is read from TOrder\Packing under AppData.RunningPath on
                        // every pass.
                        c1Report1.Load(AppData.RunningPath + @"\TOrder\Packing\TabOrderPackingReport.xml", "TabOrderPackingReport");

                        //바코드를 이미지로 바꾸기
                        c1Report1.CompatibilityOptions.StretchBarCodesAsImages = true;
                        //용지(PaperSize) 설정
                        c1Report1.Layout.PaperSize = PaperKind.A4;
                        //데이터(DataTable) 할당
                        c1Report1.DataSource.Recordset = dt1;
                        //용지방향 설정
                        c1Report1.Layout.Orientation = OrientationEnum.Portrait;
                        c1Report1.Document.DefaultPageSettings.Landscape = false;
                        //Sub레포트에 데이터 할당하기
                        if (c1Report1.Fields.Contains("Subreport1"))
                            c1Report1.Fields["Subreport1"].Subreport.DataSource.Recordset = dt2;
                        //리포트의 해당되는 필드를 보이도록 세팅
                        if (c1Report1.Fields.Contains("PageNumberText")) c1Report1.Fields["PageNumberText"].Visible = true;
                        // The Contains checks let a definition lacking any of these fields still
                        // render. Fields that are present are forced visible, whatever the
                        // definition sets.
                        if (c1Report1.Fields.Contains("PrintDateText")) c1Report1.Fields["PrintDateText"].Visible = true;
                        if (c1Report1.Fields.Contains("PrintTimeText")) c1Report1.Fields["PrintTimeText"].Visible = true;
                        if (c1Report1.Fields.Contains("SiteNameText")) c1Report1.Fields["SiteNameText"].Visible = true;
                        if (c1Report1.Fields.Contains("SiteName")) c1Report1.Fields["SiteName"].Visible = true;
                        if (c1Report1.Fields.Contains("SiteID")) c1Report1.Fields["SiteID"].Visible = true;
                        if (c1Report1.Fields.Contains("OcodeText")) c1Report1.Fields["OcodeText"].Visible = true;
                        if (c1Report1.Fields.Contains("Ocode")) c1Report1.Fields["Ocode"].Visible = true;
                        // Overwrites TitleText with the fixed title 포장리스트.
                        if (c1Report1.Fields.Contains("TitleText")) c1Report1.Fields["TitleText"].Text = "포장리스트";
                        //Render 실행
                        c1Report1.Render();
                        //C1출력물에 Render된 결과 추가하기
                        c1Document.Items.Add(c1Report1.C1Document);
                    }

                    progressBar1.Value = 60;

                    #region 결과를 출력 또는 보기
                    // The preview is modal and maximized, with the File toolbar group hidden; the
                    // document must stay alive until ShowDialog returns.
                    if (Preview)
                    {
                        progressBar1.Value = 80;
                        c1PrintPreviewDialog1.Document = c1Document;
                        c1PrintPreviewDialog1.PrintPreviewControl.ToolBars.File.Visible = false;
                        c1PrintPreviewDialog1.Text = "미리보기";
                        c1PrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                        c1PrintPreviewDialog1.ShowDialog(this);
                    }
                    else
                    {
                        // PDF takes precedence in this chain; the click handlers already reject
                        // both boxes checked at once.
                        if (gchk.Checked)
                        {
                            // The proposed name starts with the current time to the minute, so two
                            // exports within the same minute propose the same name.
                            string FileName = string.Format("{0}_{1}_포장리스트.pdf", DateTime.Now.ToString("yyyy-MM-dd_HH-mm"),
                                                            Program.a.ss);
                            saveFileDialog1.FileName = FileName;
                            saveFileDialog1.Filter = "PDF파일|*.pdf";

                            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                            {
                                try
                                {
                                    // The export format follows the chosen file's extension. A
                                    // failed export is reported to the user; after saving,
                                    // Explorer opens the containing folder, and a failure there is
                                    // ignored.
                                    c1Document.Export(saveFileDialog1.FileName, true);
                                    // Only a successful export is logged, with the chosen path as
                                    // the detail.
                                    AppData.AddEMPLog("PACKING_PDF", saveFileDialog1.FileName);
                                }
                                catch (Exception ex)
                                {
                                    AppData.ErrorReport(ex, "PDF 파일 저장중 오류가 발생했습니다.", true, true);
                                    return;
                                }
                                try
                                {
                                    // Explorer is started with the saved file's folder as its
                                    // argument.
                                    string push = Directory.GetParent(saveFileDialog1.FileName).FullName;
                                    string apppath = Environment.GetEnvironmentVariable("WINDIR");
                                    Process prc = new Process();
                                    prc.StartInfo.FileName = apppath + @"\explorer.exe";
                                    prc.StartInfo.Arguments = push;
                                    prc.Start();
                                }
                                catch (Exception)
                                { }
                            }
                            else
                            {
                                MessageBox.Show("취소 되었습니다.");
                            }
                        }
                        else if (gchk2.Checked)
                        {
                            // Unlike the PDF branch, export, opening the folder and logging share
                            // one try block with an empty catch. If the export throws, the folder
                            // isn't opened, nothing is logged and no message appears.
                            string FileName = string.Format("{0}_{1}_포장리스트.doc", DateTime.Now.ToString("yyyy-MM-dd_HH-mm"),
                                                            Program.a.ss);
                            saveFileDialog1.FileName = FileName;
                            saveFileDialog1.Filter = "Microsoft Word 파일|*.doc";

                            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                            {
                                try
                                {
                                    c1Document.Export(saveFileDialog1.FileName, true);
                                    string push = Directory.GetParent(saveFileDialog1.FileName).FullName;
                                    string apppath = Environment.GetEnvironmentVariable("WINDIR");
                                    Process prc = new Process();
                                    prc.StartInfo.FileName = apppath + @"\explorer.exe";
                                    prc.StartInfo.Arguments = push;
                                    prc.Start();

                                    AppData.AddEMPLog("PACKING_WORD", saveFileDialog1.FileName);
                                }
                                catch (Exception)
                                { }
                            }
                            else
                            {
                                MessageBox.Show("취소 되었습니다.");
                            }
                        }
                        else
                        {
                            var ps = FromDialog ? printDialog1.PrinterSettings : new PrinterSettings();
                            ps.PrinterName = PrinterName;
                            // Printing goes to the resolved printer, using the print dialog's page
                            // range and copies when it was shown, otherwise default page settings;
                            // the log entry is written after Print returns.
                            c1Document.Print(ps, true);
                            // Logged with no detail, unlike the file exports, which record the
                            // path.
                            AppData.AddEMPLog("PACKING", null);
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Layout number 0 opens the editor for a new layout.
        /// </summary>
        private void AddForm_Click(object sender, EventArgs e)
        {
            EditOrderPackingForm(0);
        }

        /// <summary>
        /// EditForm starts disabled and is enabled by FormList_SelectedIndexChanged, so a selection
        /// normally exists here.
        /// </summary>
        private void EditForm_Click(object sender, EventArgs e)
        {
            EditOrderPackingForm(Convert.ToInt32(FormList.GetDataValue()));
        }

        private void DelForm_Click(object sender, EventArgs e)
        {
            // The message says the default layout isn't deleted; DeleteExcelForm enforces this
            // with its is_default='N' condition.
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다."))
            {
                DeleteExcelForm(Convert.ToInt32(FormList.GetDataValue()), FormList.GetDataName());
            }
        }

        /// <summary>
        /// Opens the layout editor as a fixed, centered dialog; the list is reloaded only when the
        /// editor returns OK, so a new or changed layout appears.
        /// </summary>
        private void EditOrderPackingForm(int pk)
        {

            using (TabOrderPackingOrderForm f = new TabOrderPackingOrderForm(pk))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MinimizeBox = false;
                f.MaximizeBox = false;
                // Setting MinimumSize to the starting size keeps the editor from shrinking below
                // its designed size.
                f.MinimumSize = f.Size;
                f.parent = this;
                f.pparent = this.parent;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    LoadFormList();
                }
            }

        }

        /// <summary>
        /// Deletes the row only when it isn't the default: for row 1 the is_default='N' condition
        /// matches nothing. A deletion log is written only when m.Delete returns true. Any
        /// exception is swallowed, and the list reloads whenever no exception was thrown.
        /// </summary>
        private void DeleteExcelForm(int pk, string formNm)
        {
            try
            {
                if (m.Delete(FormTableName, "number=" + pk + " and is_default='N'"))
                {
                    // Writes the log through a separate connection built from UserConnProd,
                    // disposed right after. This local m hides the property inside the block.
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, null))
                    {
                        AppData.AddDeleteLog(m, "ORDER", "양식삭제", string.Format("포장리스트 [{0}] 양식 삭제", formNm));
                    }
                }
                LoadFormList();
            }
            catch { }
        }


        /// <summary>
        /// Enables editing and deleting once something is selected; nothing here disables them
        /// again when the selection clears.
        /// </summary>
        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ListBox)sender).SelectedItems.Count > 0)
            {
                EditForm.Enabled = true;
                DelForm.Enabled = true;
            }
        }

        /// <summary>
        /// Assigns each installed printer name in turn to one PrinterSettings and returns the first
        /// whose IsDefaultPrinter is true. It returns an empty name if none matches or enumeration
        /// throws.
        /// </summary>
        private string GetDefaultPrinter()
        {
            try
            {
                PrinterSettings settings = new PrinterSettings();

                foreach (string s in PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = s;
                    if (settings.IsDefaultPrinter) return s;
                }
            }
            catch { }

            return "";
        }


        /// <summary>
        /// Disposes the database connection reached through m, then the designer components, then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null) m.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private BeatListBox FormList;
        private System.Windows.Forms.Button Preview;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Button DelForm;
        private System.Windows.Forms.Button EditForm;
        private System.Windows.Forms.Button AddForm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox gchk;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox gchk2;
        private C1.Win.C1Preview.C1PrintPreviewDialog c1PrintPreviewDialog1;
        private C1Report c1Report1;

        /// <summary>
        /// Builds the dialog's layout. gchk2 starts hidden, EditForm and DelForm start disabled,
        /// and Cancel is the CancelButton returning DialogResult.Cancel. c1Report1 gets a
        /// definition from resources here, which RunPrint replaces by loading the XML file for each
        /// group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderPackingForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Cancel = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.gchk2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DelForm = new System.Windows.Forms.Button();
            this.EditForm = new System.Windows.Forms.Button();
            this.AddForm = new System.Windows.Forms.Button();
            this.FormList = new EMP.BeatListBox();
            this.gchk = new System.Windows.Forms.CheckBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.c1PrintPreviewDialog1 = new C1.Win.C1Preview.C1PrintPreviewDialog();
            this.c1Report1 = new C1.C1Report.C1Report();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane)).BeginInit();
            this.c1PrintPreviewDialog1.PrintPreviewControl.SuspendLayout();
            this.c1PrintPreviewDialog1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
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
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Preview);
            this.panel1.Controls.Add(this.Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 354);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 53);
            this.panel1.TabIndex = 13;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(10, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(252, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(441, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 27);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(350, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(85, 27);
            this.Preview.TabIndex = 1;
            this.Preview.Text = "미리보기 (&P)";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // Print
            // 
            this.Print.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.Print.Location = new System.Drawing.Point(269, 12);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(75, 27);
            this.Print.TabIndex = 0;
            this.Print.Text = "인쇄 (&A)";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.인쇄하기_백그라운드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 407);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(17, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "포장 리스트 양식 선택";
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
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 44);
            this.label1.TabIndex = 0;
            this.label1.Text = "작업하신 출력물(Excel, 인쇄, 택배사출력)과 동일한 내용으로 포장 리스트를 \r\n만들 수 있습니다" +
                ". 원본의 묶음배송 설정이 그대로 적용 되며, 포장 시 매우\r\n유용하게 사용할 수 있습니다.";
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.gchk2);
            this.FormPanel.Controls.Add(this.label4);
            this.FormPanel.Controls.Add(this.DelForm);
            this.FormPanel.Controls.Add(this.EditForm);
            this.FormPanel.Controls.Add(this.AddForm);
            this.FormPanel.Controls.Add(this.FormList);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Controls.Add(this.gchk);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(522, 407);
            this.FormPanel.TabIndex = 15;
            // 
            // gchk2
            // 
            this.gchk2.AutoSize = true;
            this.gchk2.Location = new System.Drawing.Point(36, 317);
            this.gchk2.Name = "gchk2";
            this.gchk2.Size = new System.Drawing.Size(202, 16);
            this.gchk2.TabIndex = 2;
            this.gchk2.Text = "MS WORD 파일로 저장 하기 (&W)";
            this.gchk2.UseVisualStyleBackColor = true;
            this.gchk2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "출력 대상 건수:  0 건";
            // 
            // DelForm
            // 
            this.DelForm.Enabled = false;
            this.DelForm.Location = new System.Drawing.Point(430, 213);
            this.DelForm.Name = "DelForm";
            this.DelForm.Size = new System.Drawing.Size(75, 27);
            this.DelForm.TabIndex = 5;
            this.DelForm.Text = "삭제";
            this.DelForm.UseVisualStyleBackColor = true;
            this.DelForm.Click += new System.EventHandler(this.DelForm_Click);
            // 
            // EditForm
            // 
            this.EditForm.Enabled = false;
            this.EditForm.Location = new System.Drawing.Point(430, 183);
            this.EditForm.Name = "EditForm";
            this.EditForm.Size = new System.Drawing.Size(75, 27);
            this.EditForm.TabIndex = 4;
            this.EditForm.Text = "수정";
            this.EditForm.UseVisualStyleBackColor = true;
            this.EditForm.Click += new System.EventHandler(this.EditForm_Click);
            // 
            // AddForm
            // 
            this.AddForm.Location = new System.Drawing.Point(430, 153);
            this.AddForm.Name = "AddForm";
            this.AddForm.Size = new System.Drawing.Size(75, 27);
            this.AddForm.TabIndex = 3;
            this.AddForm.Text = "추가";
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
            this.FormList.TabIndex = 0;
            this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
            // 
            // gchk
            // 
            this.gchk.AutoSize = true;
            this.gchk.Location = new System.Drawing.Point(36, 291);
            this.gchk.Name = "gchk";
            this.gchk.Size = new System.Drawing.Size(166, 16);
            this.gchk.TabIndex = 1;
            this.gchk.Text = "PDF 파일로 저장 하기 (&Q)";
            this.gchk.UseVisualStyleBackColor = true;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.Title = "저장할 위치를 지정하세요.";
            // 
            // c1PrintPreviewDialog1
            // 
            this.c1PrintPreviewDialog1.ClientSize = new System.Drawing.Size(716, 543);
            this.c1PrintPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("c1PrintPreviewDialog1.Icon")));
            this.c1PrintPreviewDialog1.Name = "C1PrintPreviewDialog";
            // 
            // 
            // 
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.LineColor = System.Drawing.Color.Empty;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Location = new System.Drawing.Point(0, 0);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Name = "OutlineView";
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Size = new System.Drawing.Size(162, 527);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.TabIndex = 0;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.IntegrateExternalTools = true;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.TabIndex = 0;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Location = new System.Drawing.Point(516, 0);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.MinimumSize = new System.Drawing.Size(200, 240);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Name = "PreviewTextSearchPanel";
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Size = new System.Drawing.Size(200, 496);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.TabIndex = 0;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Visible = false;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Location = new System.Drawing.Point(0, 0);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Name = "ThumbnailView";
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Size = new System.Drawing.Size(165, 464);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.TabIndex = 0;
            this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.UseImageAsThumbnail = false;
            this.c1PrintPreviewDialog1.PrintPreviewControl.Text = "c1PrintPreviewControl1";
            this.c1PrintPreviewDialog1.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.c1PrintPreviewDialog1.Text = "c1PrintPreviewDialog1";
            // 
            // c1Report1
            // 
            this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
            this.c1Report1.ReportName = "c1Report1";
            // 
            // TabOrderPackingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(677, 407);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderPackingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "포장 리스트 출력";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl)).EndInit();
            this.c1PrintPreviewDialog1.PrintPreviewControl.ResumeLayout(false);
            this.c1PrintPreviewDialog1.PrintPreviewControl.PerformLayout();
            this.c1PrintPreviewDialog1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
