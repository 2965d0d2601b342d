/*
 * Lets the user pick an upload template by name and asks where to save it. It downloads the file
 * synchronously from the help site's sample folder and then offers to open the containing folder.
 * The list shows the Samples keys, so a selection maps straight to a file name, and double-click
 * and the button share one handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 샘플 EXCEL 다운로드: 상품/주문/송장/답변 업로드 양식 파일을 도움말 서버에서 받아 저장한다.
    /// </summary>
    public class ExcelSampleForm : Form
    {
        /// <summary>
        /// 양식 이름 → 파일 이름 (도움말 서버의 sample 폴더)
        /// </summary>
        public static readonly Dictionary<string, string> Samples = new Dictionary<string, string>
        {
            { "상품 대량등록 양식", "emp_prod_upload.xls" },
            { "슬레이브(판매처별 상품) 양식", "emp_prod_slave_upload.xls" },
            { "상품 본문 양식", "emp_prod_content_upload.xls" },
            { "직접입력 주문 양식", "emp_order_upload.xls" },
            { "송장 일괄입력 양식", "emp_delivno_upload.xls" },
            { "문의 답변 일괄등록 양식", "emp_cs_reply_upload.xls" },
        };

        private ListBox list;

        public ExcelSampleForm()
        {
            InitializeComponent();
        }

        public static string SampleUrl(string file)
        {
            // Appends the file to the help site base, so emp_order_upload.xls gives base +
            // /sample/emp_order_upload.xls.
            return Program.a.buHelpWeb + "/sample/" + file;
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            if (list.SelectedItem == null)
            {
                MessageBox.Show(this, "받을 양식을 선택하여 주십시오.", Text);
                return;
            }
            // Selected items are always Samples keys, because the list is filled only from them.
            string file = Samples[(string)list.SelectedItem];
            using (SaveFileDialog d = new SaveFileDialog { FileName = file, Filter = "EXCEL (*.xls)|*.xls|모든 파일|*.*" })
            {
                // Cancelling the save dialog stops before any download.
                if (d.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    using (WebClient wc = new WebClient())
                    {
                        // Blocks the UI thread until the file is written; the wait cursor set
                        // above is the only feedback.
                        wc.DownloadFile(SampleUrl(file), d.FileName);
                    }
                    if (AppData.DoConfirm("다운로드가 끝났습니다. 파일이 있는 폴더를 여시겠습니까?"))
                    {
                        // Passes the folder path to the same opener used for web pages.
                        AppData.OpenWeb(Path.GetDirectoryName(d.FileName));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "양식을 받지 못했습니다.\n\n" + ex.Message, Text);
                }
                finally
                {
                    // Restores the cursor after both success and failure.
                    Cursor = Cursors.Default;
                }
            }
        }

        private void InitializeComponent()
        {
            this.list = new ListBox { Dock = DockStyle.Fill };
            foreach (string k in Samples.Keys) this.list.Items.Add(k);
            this.list.DoubleClick += new EventHandler(this.downloadButton_Click);
            Button down = new Button { Text = "다운로드", Dock = DockStyle.Bottom, Height = 30 };
            down.Click += new EventHandler(this.downloadButton_Click);
            this.Controls.Add(this.list);
            this.Controls.Add(down);
            this.ClientSize = new Size(300, 220);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "샘플 EXCEL 다운로드";
            this.Name = "ExcelSampleForm";
        }
    }
}
