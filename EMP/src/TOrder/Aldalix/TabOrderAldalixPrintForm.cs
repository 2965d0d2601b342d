/*
 * Prints one label per order for Aldalix receiving, each with a Code128 barcode of the DB number
 * above the quantity and product details. The rows come from the parent's SQL: selected rows when
 * RDSel1 is checked, otherwise the whole list. printBT_Click loads the rows into labels, sizes the
 * page from the millimetre inputs, and then previews or prints. Doc_PrintPage draws
 * labels[labelIndex] and advances the index until every row is done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CommonLib;
using ZXing;
using ZXing.Common;

namespace EMP.TOrder.Aldalix
{
    /// <summary>
    /// 알달릭스 입고용 주문 라벨 출력: 선택한/조회된 주문마다 DB번호 바코드(Code128)와 상품 정보를 한 장씩 찍는다.
    /// 입고 창(TabOrderAldalixList)은 이 바코드(DB번호)를 읽어 입고 수량을 매긴다.
    /// </summary>
    public class TabOrderAldalixPrintForm : Form
    {
        private Control parent;
        public RadioButton RDSel1;
        public RadioButton RDSel2;
        private CheckBox previewCK;
        private NumericUpDown labelWidth;
        private NumericUpDown labelHeight;
        private Button printBT;
        private Button closeBT;

        /// <summary>
        /// Shared by printBT_Click and Doc_PrintPage. labelIndex is the next row to draw.
        /// </summary>
        private List<DataRow> labels = new List<DataRow>();
        private int labelIndex = 0;

        public TabOrderAldalixPrintForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            previewCK.Checked = true;
        }

        /// <summary>
        /// 출력할 주문들 (부모 목록의 조회 SQL)
        /// </summary>
        public DataTable LoadOrders()
        {
            // The parent must implement IPrintable or this cast throws. When called from the print
            // button, that error is shown as a print error.
            string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
            using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                return m.GetDataSet(sql, AppData.TB_Order).Tables[0];
            }
        }

        public static Bitmap MakeBarcode(string text, int width, int height)
        {
            // Because PureBarcode is false, the encoded text is also drawn under the bars.
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 2, PureBarcode = false }
            };
            return writer.Write(text);
        }

        private void printBT_Click(object sender, EventArgs e)
        {
            try
            {
                var dt = LoadOrders();
                labels.Clear();
                foreach (DataRow r in dt.Rows) labels.Add(r);
                if (labels.Count == 0)
                {
                    MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                    return;
                }

                labelIndex = 0;
                using (var doc = new PrintDocument())
                {
                    doc.DocumentName = "알달릭스 입고 라벨";
                    // 라벨 크기 (mm -> 1/100 inch)
                    int w = (int)(Convert.ToDouble(labelWidth.Value) / 25.4 * 100);
                    int h = (int)(Convert.ToDouble(labelHeight.Value) / 25.4 * 100);
                    // Example: the default 100 x 60 mm becomes 393 x 236 hundredths of an inch,
                    // since each value is divided by 25.4, multiplied by 100 and truncated.
                    doc.DefaultPageSettings.PaperSize = new PaperSize("label", w, h);
                    doc.DefaultPageSettings.Margins = new Margins(5, 5, 5, 5);
                    // The preview window can print the same document again, so the index must
                    // restart at each BeginPrint or a second pass would start past the last row.
                    doc.BeginPrint += (s, a) => labelIndex = 0;
                    doc.PrintPage += Doc_PrintPage;

                    if (previewCK.Checked)
                    {
                        using (var pv = new PrintPreviewDialog() { Document = doc, Width = 800, Height = 600 })
                        {
                            pv.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (var pd = new PrintDialog() { Document = doc, UseEXDialog = true })
                        {
                            // Cancelling the printer dialog returns without setting DialogResult,
                            // so the form stays open.
                            if (pd.ShowDialog(this) != DialogResult.OK) return;
                            doc.Print();
                        }
                    }
                }
                // Reached after a preview or a print. For a form shown with ShowDialog, this
                // closes it with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("출력 중 오류가 발생했습니다.\n" + ex.Message, "출력 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            var r = labels[labelIndex];
            var area = e.MarginBounds;
            using (var font = new Font("돋움", 8F))
            using (var bold = new Font("돋움", 9F, FontStyle.Bold))
            {
                string number = Convert.ToString(r["number"]);
                // The barcode takes the top third of the printable area, with a minimum of 20.
                // With the default label and 5-unit margins the area is 226 high, giving 75.
                int barH = Math.Max(20, area.Height / 3);
                using (var bar = MakeBarcode(number, Math.Max(60, area.Width), barH))
                {
                    e.Graphics.DrawImage(bar, area.Left, area.Top, area.Width, barH);
                }
                float y = area.Top + barH + 2;
                // The bold line holds the number and the quantity. Name, option and gname follow
                // in a rectangle that wraps and clips at the label bottom.
                e.Graphics.DrawString(string.Format("DB번호 {0}  /  {1}개", number, r["count"]), bold, Brushes.Black, area.Left, y);
                y += bold.GetHeight(e.Graphics);
                var rest = new RectangleF(area.Left, y, area.Width, area.Bottom - y);
                e.Graphics.DrawString(string.Format("{0}\n{1}\n{2}", r["pname"], r["popt"], r["gname"]), font, Brushes.Black, rest);
            }
            labelIndex++;
            // After the last row this becomes false and the job ends.
            e.HasMorePages = labelIndex < labels.Count;
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택한자료 (0)건", Left = 15, Top = 12, Width = 200 };
            this.RDSel2 = new RadioButton() { Text = "전체자료 (0)건", Left = 15, Top = 36, Width = 200 };
            var l1 = new Label() { Text = "라벨 크기(mm)", Left = 15, Top = 68, Width = 95 };
            this.labelWidth = new NumericUpDown() { Left = 115, Top = 64, Width = 60, Minimum = 30, Maximum = 210, Value = 100 };
            var lx = new Label() { Text = "x", Left = 180, Top = 68, Width = 12 };
            this.labelHeight = new NumericUpDown() { Left = 195, Top = 64, Width = 60, Minimum = 20, Maximum = 297, Value = 60 };
            this.previewCK = new CheckBox() { Text = "미리보기", Left = 15, Top = 96, Width = 120 };
            this.printBT = new Button() { Text = "출력", Left = 120, Top = 124, Width = 75 };
            this.closeBT = new Button() { Text = "닫기", Left = 200, Top = 124, Width = 75, DialogResult = DialogResult.Cancel };
            this.printBT.Click += printBT_Click;
            this.ClientSize = new Size(290, 160);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, l1, labelWidth, lx, labelHeight, previewCK, printBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.Text = "알달릭스 입고 라벨 출력";
        }
    }
}
