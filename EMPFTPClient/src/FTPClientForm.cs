// Stand-in for the maker's EMPFTPClient.dll (not in the tree): FTPClientForm, the image-hosting FTP manager.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMPFTPClient
{
    /// <summary>
    /// 외부이미지호스팅 FTP 관리자: lists the folders of one of the user's image-hosting accounts, uploads,
    /// makes folders, deletes, and hands the web address of chosen files to the editor (InsertHTMLAction).
    /// An account row (AccList) gives the FTP host ("host", "port" default 21), login ("id", "pw"),
    /// the web address the files are served under ("url", default http://host) and its label ("myname").
    /// </summary>
    public partial class FTPClientForm : Form
    {
        private readonly IHTVersionType versionType;
        /// <summary>
        /// Callback for the account-management button. It may be null, and then the button does
        /// nothing.
        /// </summary>
        private readonly Action showConfig;
        private DataTable accList;
        /// <summary>
        /// The account chosen by the last connect. It is null until then, and Run refuses every FTP
        /// action while it is null.
        /// </summary>
        private DataRow acc;
        /// <summary>
        /// Current remote folder. It always starts and ends with '/', so names can be appended
        /// directly, e.g. "/img/" + "a.png".
        /// </summary>
        private string curPath = "/";
        private Action<string> insertHTMLAction;

        public FTPClientForm(IHTVersionType versionType, Action showConfig)
        {
            InitializeComponent();
            this.versionType = versionType;
            this.showConfig = showConfig;
            // Going through the property disables the insert button until a caller supplies an
            // action.
            this.InsertHTMLAction = null;
        }

        /// <summary>계정 목록 (외부이미지호스팅 계정)</summary>
        public DataTable AccList
        {
            get { return accList; }
            set
            {
                accList = value;
                // Items are added in row order, so the combo's SelectedIndex is also the row index
                // that connectBT_Click reads from the table.
                accCombo.Items.Clear();
                if (accList != null)
                    foreach (DataRow row in accList.Rows)
                        accCombo.Items.Add(string.Format("{0} ({1})", Col(row, "myname"), Col(row, "id")));
                // Selecting the first account does not connect; that waits for the connect button.
                if (accCombo.Items.Count > 0)
                    accCombo.SelectedIndex = 0;
            }
        }

        /// <summary>편집기에 삽입 (null: 삽입 버튼 사용 안함)</summary>
        public Action<string> InsertHTMLAction
        {
            get { return insertHTMLAction; }
            set
            {
                insertHTMLAction = value;
                insertBT.Enabled = value != null;
            }
        }

        private static string Col(DataRow row, string name)
        {
            // A missing column or a DBNull value reads as an empty string, so an absent port or
            // url falls back to the defaults in Request and WebUrl instead of throwing.
            return row.Table.Columns.Contains(name) ? Convert.ToString(row[name]) : "";
        }

        private FtpWebRequest Request(string path, string method)
        {
            int port;
            // An empty or non-numeric port falls back to 21.
            if (!int.TryParse(Col(acc, "port"), out port)) port = 21;
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", Col(acc, "host"), port, path).Uri);
            req.Method = method;
            req.Credentials = new NetworkCredential(Col(acc, "id"), Col(acc, "pw"));
            // Passive mode, with KeepAlive off, so the control connection is closed after each
            // request and every call starts fresh.
            req.UsePassive = true;
            req.KeepAlive = false;
            return req;
        }

        private void Run(Action action)
        {
            // Every FTP action goes through here. Any exception becomes a status-line text and a
            // message box, so the calling handler carries on afterwards, for example to reload the
            // list.
            if (acc == null)
            {
                MessageBox.Show("계정을 선택하고 연결하여 주십시오.", "FTP");
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                statusLabel.Text = ex.Message;
                MessageBox.Show(ex.Message, "FTP 오류");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void LoadList()
        {
            Run(() =>
            {
                List<ListViewItem> items = new List<ListViewItem>();
                using (FtpWebResponse res = (FtpWebResponse)Request(curPath, WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        ListViewItem item = ParseLine(line);
                        // Lines ParseLine cannot read, and the "." and ".." entries, are dropped.
                        if (item != null && item.Text != "." && item.Text != "..") items.Add(item);
                    }
                }
                fileList.BeginUpdate();
                fileList.Items.Clear();
                // OrderBy on Tag == null puts folders (false) before files (true), and each group
                // is then sorted by name.
                fileList.Items.AddRange(items.OrderBy(o => o.Tag == null).ThenBy(o => o.Text).ToArray());
                fileList.EndUpdate();
                pathBox.Text = curPath;
                statusLabel.Text = string.Format("{0} {1}개", curPath, items.Count);
            });
        }

        /// <summary>
        /// Group 1 is the permission string, whose first letter 'd' marks a folder; group 2 is the
        /// size, group 3 the date, and group 4 the rest of the line as the name. For example,
        /// "drwxr-xr-x 2 user group 4096 Jan 5 12:30 photos" gives the folder "photos".
        /// </summary>
        private static readonly Regex unixLine = new Regex(@"^([\-dl][rwxsStT\-]{9})\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+(\w{3}\s+\d+\s+[\d:]+)\s(.+)$");
        /// <summary>
        /// Matches the Windows form, e.g. "01-05-24 12:30PM &lt;DIR&gt; photos", where group 2 is
        /// "&lt;DIR&gt;" or a byte count.
        /// </summary>
        private static readonly Regex dosLine = new Regex(@"^(\d{2}-\d{2}-\d{2,4}\s+\d{2}:\d{2}[AP]M)\s+(<DIR>|\d+)\s+(.+)$");

        /// <summary>One line of the server's LIST answer (Unix or Windows form); Tag "dir" marks a folder.</summary>
        private static ListViewItem ParseLine(string line)
        {
            Match m = unixLine.Match(line);
            if (m.Success)
                return new ListViewItem(new[] { m.Groups[4].Value, m.Groups[1].Value[0] == 'd' ? "" : m.Groups[2].Value, m.Groups[3].Value }) { Tag = m.Groups[1].Value[0] == 'd' ? "dir" : null };
            m = dosLine.Match(line);
            if (m.Success)
                return new ListViewItem(new[] { m.Groups[3].Value, m.Groups[2].Value == "<DIR>" ? "" : m.Groups[2].Value, m.Groups[1].Value }) { Tag = m.Groups[2].Value == "<DIR>" ? "dir" : null };
            return null;
        }

        /// <summary>The address the hosting serves a file of the current folder under.</summary>
        private string WebUrl(string name)
        {
            string baseUrl = Col(acc, "url");
            if (string.IsNullOrEmpty(baseUrl)) baseUrl = "http://" + Col(acc, "host");
            // The trailing slash is trimmed from the base and the escaped path is appended. For
            // example, curPath "/img/" and name "a b.png" give base + "/img/a%20b.png".
            return baseUrl.TrimEnd('/') + Uri.EscapeUriString(curPath + name);
        }

        private void connectBT_Click(object sender, EventArgs e)
        {
            if (accList == null || accCombo.SelectedIndex < 0) return;
            acc = accList.Rows[accCombo.SelectedIndex];
            // Each connect starts again at the root folder.
            curPath = "/";
            LoadList();
        }

        private void configBT_Click(object sender, EventArgs e)
        {
            if (showConfig != null) showConfig();
        }

        private void upBT_Click(object sender, EventArgs e)
        {
            if (curPath == "/") return;
            // For "/img/sub/", trimming gives "/img/sub", whose last '/' is at index 4, so the
            // substring of length 5 is "/img/".
            curPath = curPath.Substring(0, curPath.TrimEnd('/').LastIndexOf('/') + 1);
            LoadList();
        }

        private void refreshBT_Click(object sender, EventArgs e)
        {
            LoadList();
        }

        private void fileList_DoubleClick(object sender, EventArgs e)
        {
            // Acts only on a single selection: a folder opens, and a file goes to the editor.
            if (fileList.SelectedItems.Count != 1) return;
            ListViewItem item = fileList.SelectedItems[0];
            if (item.Tag != null)
            {
                // Appending the name plus '/' keeps curPath's trailing-slash rule.
                curPath += item.Text + "/";
                LoadList();
            }
            else if (insertHTMLAction != null)
            {
                insertHTMLAction(WebUrl(item.Text));
            }
        }

        private void uploadBT_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true, Filter = "이미지 파일|*.jpg;*.jpeg;*.gif;*.png;*.bmp|모든 파일|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                Run(() =>
                {
                    foreach (string file in dlg.FileNames)
                    {
                        FtpWebRequest req = Request(curPath + Path.GetFileName(file), WebRequestMethods.Ftp.UploadFile);
                        // The whole file is read into memory so that ContentLength can be set
                        // before the request stream is opened.
                        byte[] data = File.ReadAllBytes(file);
                        req.ContentLength = data.Length;
                        using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
                        // GetResponse completes each upload. A failing file throws and ends the
                        // loop, leaving the files before it uploaded.
                        req.GetResponse().Close();
                    }
                });
                // The list is reloaded even after a failure, so it shows what actually reached the
                // server.
                LoadList();
            }
        }

        private void mkdirBT_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string on cancel, so cancelling and a blank name both stop
            // here.
            string name = Microsoft.VisualBasic.Interaction.InputBox("새 폴더 이름", "새폴더", "").Trim();
            if (name == "") return;
            Run(() => Request(curPath + name, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close());
            LoadList();
        }

        private void deleteBT_Click(object sender, EventArgs e)
        {
            if (fileList.SelectedItems.Count == 0) return;
            if (MessageBox.Show(string.Format("선택하신 {0}개를 삭제하시겠습니까?", fileList.SelectedItems.Count), "삭제", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            Run(() =>
            {
                foreach (ListViewItem item in fileList.SelectedItems)
                    Request(curPath + item.Text, item.Tag != null ? WebRequestMethods.Ftp.RemoveDirectory : WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
            });
            LoadList();
        }

        private void insertBT_Click(object sender, EventArgs e)
        {
            // Nothing happens unless an insert action is set and an account is connected.
            if (insertHTMLAction == null || acc == null) return;
            // Only files (untagged items) are passed on, one call per selected file in list order;
            // selected folders are skipped.
            foreach (ListViewItem item in fileList.SelectedItems.Cast<ListViewItem>().Where(o => o.Tag == null))
                insertHTMLAction(WebUrl(item.Text));
        }
    }
}
