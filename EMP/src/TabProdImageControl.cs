/*
 * Shows one product image in a picture box with a small text label, plus buttons and a context
 * menu for replacing, clearing and opening the image. Callers fill it with SetProdImage from a
 * DataRow they already have, or with SetProdImageAsync, which queries the image column on a
 * background thread. Both go through ChangeIMG, which resets the box, shows a loading label and
 * starts an asynchronous load. beatPictureBox1_LoadCompleted then restores the label and raises
 * OnLoadComplete. The public isEdited and isDeleted flags record user changes and are cleared on
 * every reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using CommonLib;
namespace EMP
{
    public partial class TabProdImageControl : UserControl
    {
        /// <summary>
        /// Set by the change and delete handlers; SetProdImage and SetProdImageAsync reset both in
        /// their finally blocks, so they only describe changes made since the last reload.
        /// </summary>
        public bool isEdited = false;
        public bool isDeleted = false;
        /// <summary>
        /// Label text saved by ChangeIMG before it shows LoadingStr, so the completion handler can
        /// put it back.
        /// </summary>
        string _LabelTextArchive = "";
        private string LoadingStr = "Loading...";
        private string NoImageStr = "No Image";
        public string ServerFileName = "";

        /// <summary>
        /// Handlers are attached to the picture box, so clicks on the label or the buttons do not
        /// raise this event.
        /// </summary>
        public event EventHandler Click
        {
            add { beatPictureBox1.Click += value; }
            remove { beatPictureBox1.Click -= value; }
        }
        [Browsable(true)]
        [Category("BEAT")]
        [Description("배경 텍스트")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string LabelText { get { return label1.Text; } set { label1.Text = value; Refresh(); } }
        [Browsable(true)]
        [Category("BEAT")]
        [Description("현재 보이는 이미지")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string ImageFileName
        {
            get
            {
                return beatPictureBox1.ImageLocation;
            }
            set
            {
                try
                {
                    // An empty value also nulls Image, because clearing ImageLocation alone would
                    // leave a previously loaded bitmap on screen.
                    if (!String.IsNullOrEmpty(value))
                    {
                        beatPictureBox1.ImageLocation = value;
                    }
                    else
                    {
                        beatPictureBox1.Image = null;
                        beatPictureBox1.ImageLocation = "";
                    }
                    Refresh();
                }
                catch { }
            }
        }

        /// <summary>
        /// 이미지로드 완료시 확인용으로 쓸 테벤
        /// </summary>
        public event EventHandler OnLoadComplete = delegate { };

        public TabProdImageControl()
        {
            InvokeExt.Invoke(this, c =>
            {
                MakeInstance();
            });
        }

        private void MakeInstance()
        {
            // The order matters: the designer controls must exist before load_fenralix_logoImage
            // touches them. With WaitOnLoad false, LoadAsync returns at once and the result
            // arrives through LoadCompleted.
            InitializeComponent();
            load_fenralix_logoImage();
            beatPictureBox1.WaitOnLoad = false;
            beatPictureBox1.LoadCompleted += beatPictureBox1_LoadCompleted;
        }

        private void beatPictureBox1_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Example: the label is "Front", and ChangeIMG saves "Front" and shows
                // "Loading..."; on completion "Front" comes back. If the saved text was itself a
                // placeholder, the label is cleared instead.
                if (LabelText == LoadingStr)
                {
                    if (_LabelTextArchive != NoImageStr && _LabelTextArchive != LoadingStr)
                    {
                        LabelText = _LabelTextArchive;
                    }
                    else
                    {
                        LabelText = "";
                    }
                }
                // The sender is the loaded Image, not this control, and it is null after a failed
                // load or after load_fenralix_logoImage.
                if (OnLoadComplete != null) OnLoadComplete(beatPictureBox1.Image, EventArgs.Empty);
            }
            catch { }
        }
        //이미지 사라지는 현상 자동 교정
        private void RepairImageControl()
        {
            InvokeExt.Invoke(this, c =>
            {
                try
                {
                    // Builds a new picture box in place of a disposed one. It reapplies the dock,
                    // stretch mode and context menu, and re-subscribes the completion handler so
                    // label restoration and OnLoadComplete keep working.
                    Controls.Remove(beatPictureBox1);
                    beatPictureBox1.Dispose();
                    this.beatPictureBox1 = new EMP.Ext.BeatPictureBox();
                    this.beatPictureBox1.Dock = DockStyle.Fill;
                    this.beatPictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    this.beatPictureBox1.ContextMenuStrip = this.contextMenuStrip1;
                    this.beatPictureBox1.LoadCompleted += beatPictureBox1_LoadCompleted;
                    Controls.Add(this.beatPictureBox1);
                }
                catch { }
            });
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                long size = -1;
                // Paths starting with "http" are sized from the ContentLength of a BeatHttp GET
                // response; anything else is sized from the local file.
                if (this.openFileDialog1.FileName.StartsWith("http"))
                {
                    size = new BeatHttp()._SendUrl(this.openFileDialog1.FileName, BeatHttp.Method.GET).ContentLength;
                }
                else
                {
                    size = new System.IO.FileInfo(this.openFileDialog1.FileName).Length;
                }

                // The limit is 10,485,760 bytes and a file of exactly that size is rejected.
                // Example: 12,582,912 bytes is reported as "12.00mb".
                if (size >= (1024 * 1024 * 10))
                {
                    MessageBox.Show(string.Format("이미지 파일 크기는 최대 10MB까지 설정 가능합니다.\n(현재크기:{0:F2}mb)", size / 1024.0 / 1024.0));
                    return;
                }
                ImageFileName = this.openFileDialog1.FileName;
                this.isEdited = true;
            }
        }

        private void c1Button2_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("이미지를 삭제하시겠습니까?"))
            {
                // Clearing through ImageFileName removes the image from the screen; the caller
                // reads isDeleted to find out what happened.
                ImageFileName = "";
                this.isDeleted = true;
            }
        }

        public void SetProdImage(DataRow row, int number)
        {
            try
            {
                if (beatPictureBox1.IsDisposed)
                {
                    RepairImageControl();
                }

                // The column is chosen by number, so number 3 reads "img3". The raw value is kept
                // in ServerFileName and the display URL is built from it by
                // ProdProcess.getImageUrl.
                ServerFileName = Convert.ToString(row[$"img{number}"]);
                ChangeIMG(ProdProcess.getImageUrl(ServerFileName));
            }
            catch { }
            finally
            {
                this.isEdited = false;
                this.isDeleted = false;
            }
        }

        /// <summary>
        /// 상품이미지 조회
        /// </summary>
        /// <param name="m_not_used"></param>
        /// <param name="code"></param>
        /// <param name="number">1 ~ 10</param>
        public void SetProdImageAsync(BeatMysql m_not_used, string code, int number)
        {
            // The m_not_used argument is ignored; the lambda opens its own BeatMysql connection
            // from AppData.User.UserConnProd.
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (beatPictureBox1.IsDisposed)
                    {
                        RepairImageControl();
                    }

                    // The code is passed through MySqlHelper.EscapeString, with null turned into
                    // an empty string, before it goes into the quoted literal.
                    string query = string.Format("select img{2}  from {0} where code = '{1}'", AppData.TB_ShopDetail, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? ""), number);
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                    {
                        using (DataSet ds = m.GetDataSet(query, "IMG"))
                        {
                            if (ds.Tables.Count > 0)
                            {
                                DataRow row = ds.Tables[0].Rows[0];

                                ServerFileName = Convert.ToString(row[$"img{number}"]);
                                ChangeIMG(ProdProcess.getImageUrl(ServerFileName));
                            }
                            else
                            {
                                // With no result table, ChangeIMG("") puts up the NoImageStr
                                // placeholder.
                                ChangeIMG("");
                            }
                        }
                    }
                }
                catch { }
                finally
                {
                    this.isEdited = false;
                    this.isDeleted = false;
                }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        private void 내PC뷰어로보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no image is loaded. Otherwise it saves the bitmap to a temp path
            // with an extension taken from DBFile.GetImageFormatString and hands that path to
            // explorer.exe.
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (this.beatPictureBox1.Image != null)
                    {
                        string localPath = AppUtils.GetTempFileName() + "." + DBFile.GetImageFormatString(this.beatPictureBox1.Image);
                        this.beatPictureBox1.Image.Save(localPath);
                        //저장된 파일 오픈
                        System.Diagnostics.Process.Start("explorer.exe", localPath);
                    }
                }
                catch { }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// Shows or hides both edit buttons together with their two matching menu items; the viewer
        /// menu item is not affected.
        /// </summary>
        public void deteilButton_view(bool button_view)
        {
            InvokeExt.Invoke(this, c =>
            {
                try
                {
                    this.이미지변경ToolStripMenuItem.Visible = button_view;
                    this.이미지삭제ToolStripMenuItem.Visible = button_view;
                    this.c1Button1.Visible = button_view;
                    this.c1Button2.Visible = button_view;
                }
                catch { }
            });
        }

        public void ChangeIMG(string url)
        {
            try
            {
                // Resets the box first, so a failed or empty load never leaves the previous
                // product's image showing.
                load_fenralix_logoImage();
                if (string.IsNullOrEmpty(url))
                {
                    // A custom label is kept; only an empty label or one stuck on LoadingStr is
                    // replaced by NoImageStr.
                    if (String.IsNullOrEmpty(LabelText) || LabelText == LoadingStr)
                    {
                        LabelText = NoImageStr;
                    }
                }
                else
                {
                    InvokeExt.Invoke(this, c =>
                    {
                        try
                        {
                            // The text is saved before LoadingStr overwrites it, which is what the
                            // completion handler restores.
                            _LabelTextArchive = LabelText;
                            LabelText = LoadingStr;
                            this.beatPictureBox1.LoadAsync(url);
                        }
                        catch { }
                    });
                }
            }
            catch { }
        }

        public void load_fenralix_logoImage()
        {
            InvokeExt.Invoke(this, c =>
            {
                try
                {
                    beatPictureBox1.Image = null;
                    beatPictureBox1.ImageLocation = "";
                    // Calling the completion handler directly puts back any "Loading..." label and
                    // raises OnLoadComplete with a null image before the next load begins.
                    beatPictureBox1_LoadCompleted(null, null);

                    // For this one user level the background image is removed as well, leaving the
                    // box blank.
                    if(AppData.User.AMPUserLevel != null && AppData.User.AMPUserLevel == "공급처"){
                        beatPictureBox1.BackgroundImage = null;
                    }
                }
                catch { }
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Exceptions from disposing components or the base control are swallowed.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }
    }
}
