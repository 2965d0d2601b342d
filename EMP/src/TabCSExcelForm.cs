using CommonLib;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 문의 EXCEL 다운로드: 고른 문의(RDSel1) 또는 지금 검색된 전체(RDSel2)를 엑셀(.xls)로 저장한다.
    /// </summary>
    public class TabCSExcelForm : Form
    {
        private readonly TabCSGrid parent;
        public RadioButton RDSel1;
        public RadioButton RDSel2;

        /// <summary>
        /// 내보내는 컬럼과 머리글
        /// </summary>
        public static readonly string[][] Columns = new string[][]
        {
            new[] { "number", "번호" }, new[] { "wdate", "수집일" }, new[] { "qdate", "문의일" }, new[] { "type", "종류" }, new[] { "state", "상태" },
            new[] { "site_code", "판매처" }, new[] { "site_id", "아이디" }, new[] { "orderCode", "주문번호" }, new[] { "pcode", "상품코드" }, new[] { "master_code", "마스터코드" },
            new[] { "qname", "작성자" }, new[] { "qsubject", "문의제목" }, new[] { "qcontent", "문의내용" }, new[] { "asubject", "답변제목" }, new[] { "acontent", "답변내용" },
            new[] { "aid", "답변자" }, new[] { "adate", "답변일" },
        };

        public TabCSExcelForm(TabCSGrid parent)
        {
            this.parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// 문의 표를 엑셀 파일로 (판매처는 이름으로)
        /// </summary>
        public static void WriteExcel(DataTable dt, string file)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("문의");
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < Columns.Length; c++) head.CreateCell(c).SetCellValue(Columns[c][1]);
            int r = 1;
            foreach (DataRow row in dt.Rows)
            {
                IRow x = sheet.CreateRow(r++);
                for (int c = 0; c < Columns.Length; c++)
                {
                    string col = Columns[c][0];
                    string v = dt.Columns.Contains(col) ? Convert.ToString(row[col]) : "";
                    if (col == "site_code") v = AppData.GetSiteName(v).Trim();
                    x.CreateCell(c).SetCellValue(v.Length > 32000 ? v.Substring(0, 32000) : v);
                }
            }
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog { Filter = "EXCEL (*.xls)|*.xls", FileName = string.Format("{0}_{1}_문의.xls", DateTime.Now.ToString("yyyy-MM-dd"), Program.a.ss) })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    using (DataSet ds = m.GetDataSet(parent.GetSQLByGrid(RDSel1.Checked), AppData.TB_CS))
                    {
                        WriteExcel(ds.Tables[0], d.FileName);
                        AppData.AddEMPLog("EXCEL", d.FileName);
                    }
                    MessageBox.Show(this, "EXCEL 파일을 저장하였습니다.", Text);
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton { Text = "선택한자료", AutoSize = true, Location = new Point(16, 14) };
            this.RDSel2 = new RadioButton { Text = "전체자료", AutoSize = true, Location = new Point(16, 40) };
            Button down = new Button { Text = "다운로드", Location = new Point(120, 76), Size = new Size(80, 26) };
            Button cancel = new Button { Text = "닫기", Location = new Point(204, 76), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            down.Click += new EventHandler(this.downloadButton_Click);
            this.Controls.AddRange(new Control[] { this.RDSel1, this.RDSel2, down, cancel });
            this.AcceptButton = down;
            this.CancelButton = cancel;
            this.ClientSize = new Size(300, 114);
            this.Font = new Font("돋움", 9F);
            this.Text = "문의 EXCEL 다운로드";
            this.Name = "TabCSExcelForm";
        }
    }
}
