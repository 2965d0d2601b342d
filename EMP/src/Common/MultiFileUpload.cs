using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP.Common
{
    /// <summary>
    /// 메일 첨부파일 목록: 파일을 모아 두었다가 StartUpload 로 파일서버(ProgramData homeurl)에 올리고,
    /// 끝나면 UploadCompleted(sender = "원래이름!@#$!@%!@#서버경로" 배열, 파일이 없으면 null) 를 부른다.
    /// </summary>
    public class MultiFileUpload : UserControl
    {
        public const string Separator = "!@#$!@%!@#";

        private ListBox fileList;
        private Button addButton;
        private Button removeButton;
        private Label stateLabel;

        public event EventHandler UploadCompleted = delegate { };

        public MultiFileUpload()
        {
            InitializeComponent();
        }

        public string[] Files
        {
            get { return fileList.Items.Cast<string>().ToArray(); }
        }

        public void AddFiles(string[] files)
        {
            foreach (string f in files ?? new string[0])
            {
                if (!string.IsNullOrEmpty(f) && File.Exists(f) && !fileList.Items.Contains(f))
                {
                    fileList.Items.Add(f);
                }
            }
        }

        public void Clear()
        {
            fileList.Items.Clear();
            stateLabel.Text = "";
        }

        /// <summary>
        /// 파일 하나를 파일서버에 올리고 "원래이름!@#$!@%!@#서버경로" 를 돌려준다
        /// </summary>
        public static string UploadOne(string homeUrl, string programCode, string localFile)
        {
            string targetDir = string.Format("/file/{0}_up/mail/{1}", programCode, DateTime.Now.ToString("yyyyMM"));
            string saved = WebFile.SaveFile(homeUrl, targetDir, localFile, Guid.NewGuid().ToString("N"), null);
            return Path.GetFileName(localFile) + Separator + targetDir + "/" + saved;
        }

        public void StartUpload()
        {
            string[] files = Files;
            addButton.Enabled = removeButton.Enabled = false;
            Thread t = new Thread(() =>
            {
                List<string> done = new List<string>();
                string error = null;
                try
                {
                    string homeUrl = AppData.User.ProgramData["homeurl"];
                    int i = 0;
                    foreach (string f in files)
                    {
                        i++;
                        this.InvokeAsync(c => stateLabel.Text = string.Format("첨부파일 올리는 중 ({0}/{1})", i, files.Length));
                        done.Add(UploadOne(homeUrl, AppData.User.ProgramCode, f));
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                this.InvokeAsync(c =>
                {
                    addButton.Enabled = removeButton.Enabled = true;
                    if (error != null)
                    {
                        stateLabel.Text = "첨부파일 올리기 실패";
                        MessageBox.Show(this, "첨부파일을 올리지 못했습니다.\n\n" + error, "첨부파일");
                        return;
                    }
                    stateLabel.Text = files.Length == 0 ? "" : "첨부파일 올리기 완료";
                    UploadCompleted(done.Count == 0 ? null : done.ToArray(), EventArgs.Empty);
                });
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { Multiselect = true, Title = "첨부할 파일" })
            {
                if (d.ShowDialog(this) == DialogResult.OK) AddFiles(d.FileNames);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            foreach (object o in fileList.SelectedItems.Cast<object>().ToList()) fileList.Items.Remove(o);
        }

        private void InitializeComponent()
        {
            this.fileList = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true };
            this.addButton = new Button { Text = "파일추가", Size = new Size(76, 24), Location = new Point(0, 2) };
            this.removeButton = new Button { Text = "삭제", Size = new Size(60, 24), Location = new Point(80, 2) };
            this.stateLabel = new Label { AutoSize = true, Location = new Point(146, 7) };
            this.addButton.Click += new EventHandler(this.addButton_Click);
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            top.Controls.AddRange(new Control[] { this.addButton, this.removeButton, this.stateLabel });
            this.Controls.Add(this.fileList);
            this.Controls.Add(top);
            this.Font = new Font("돋움", 9F);
            this.Name = "MultiFileUpload";
            this.Size = new Size(526, 110);
        }
    }
}
