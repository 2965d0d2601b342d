/*
 * A bordered image tile: one stretched picture box, add and delete buttons, and a right-click menu
 * that repeats both actions and can open the current image in the system viewer. An image arrives
 * as a server file name, passed in directly, read from an "imgN" column of a DataRow, or queried
 * on a worker thread. ProdProcess.getImageUrl turns that name into a URL, and ChangeIMG loads it
 * through InvokeExt. User actions only raise isEdited and isDeleted and leave ServerFileName
 * alone, so the caller can compare the two. Every image load reports back through OnLoadComplete,
 * and every image change through OnImageChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Input;
using CommonData;
using CommonLib;

namespace EMP
{
    public partial class TabInvenImageControl : UserControl
    {
        #region 프로퍼티

        /// <summary>
        /// The setter calls Refresh so the new text paints at once. label1 was added to Controls
        /// first, so it sits above the picture box.
        /// </summary>
        [Browsable(true), Category("BEAT"), Description("배경 텍스트"), RefreshProperties(RefreshProperties.Repaint)]
        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; Refresh(); }
        }

        [Browsable(true), Category("BEAT"), Description("현재 보이는 이미지"), RefreshProperties(RefreshProperties.Repaint)]
        public string ImageFileName
        {
            // Returns the URL or path last handed to Load, not ServerFileName.
            get { return beatPictureBox1.ImageLocation; }
            // A non-empty value starts a load, while null or empty clears both the image and its
            // location. Setting this does not touch isEdited or isDeleted.
            set
            {
                try
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        ChangeIMG(value);
                    }
                    else
                    {
                        beatPictureBox1.Image = null;
                        beatPictureBox1.ImageLocation = "";
                    }

                    Refresh();
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// The picture box fills the whole control, so clicks are subscribed on it rather than on
        /// the UserControl.
        /// </summary>
        public new event System.EventHandler Click
        {
            add { beatPictureBox1.Click += value; }
            remove { beatPictureBox1.Click -= value; }
        }

        #region 이벤트

        /// <summary>
        /// Both events start with a no-op handler, so raising them needs no subscribers.
        /// </summary>
        public event EventHandler OnLoadComplete = (a, b) => { };
        public event EventHandler OnImageChanged = (a, b) => { };

        #endregion

        /// <summary>
        /// isEdited is set by picking a file and isDeleted by a confirmed delete. Each SetProdImage
        /// variant clears both.
        /// </summary>
        public bool isEdited;
        public bool isDeleted;
        public int rowNumber = -1;
        public int colNumber = -1;
        /// <summary>
        /// Holds the raw column value before URL mapping; picking or deleting an image never
        /// changes it.
        /// </summary>
        public string ServerFileName = "";
        public TabInvenImageControl()
        {
            InitializeComponent();
            // The designer does not wire LoadCompleted, and RepairImageControl repeats this
            // subscription on each replacement box.
            beatPictureBox1.LoadCompleted += beatPictureBox1_LoadCompleted;
        }
        /// <summary>
        /// ChangeIMG and load_fenralix_logoImage also call this directly with null arguments.
        /// Exceptions thrown by subscribers are swallowed.
        /// </summary>
        private void beatPictureBox1_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (OnLoadComplete != null)
            {
                try{
                    OnLoadComplete(this, EventArgs.Empty);
                }
                catch { }
            }
        }

        /// <summary>
        /// Swaps a disposed picture box for a new one. Only Dock, SizeMode, the context menu and
        /// LoadCompleted carry over; the designer's BackgroundImage and its ImageChanged
        /// subscription do not. It is added last, so it lands beneath the buttons and label.
        /// </summary>
        private void RepairImageControl()
        {
            InvokeExt.Invoke(this, (TabInvenImageControl c) =>
            {
                try
                {
                    Controls.Remove(beatPictureBox1);
                    beatPictureBox1.Dispose();

                    beatPictureBox1 = new Ext.BeatPictureBox();
                    beatPictureBox1.Dock = DockStyle.Fill;
                    beatPictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    beatPictureBox1.ContextMenuStrip = contextMenuStrip1;

                    beatPictureBox1.LoadCompleted += beatPictureBox1_LoadCompleted;
                    Controls.Add(beatPictureBox1);
                }
                catch
                {
                }
            });
        }
        /// <summary>
        /// Also handles the 이미지변경ToolStripMenuItem click. Assigning the local path starts the load.
        /// </summary>
        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    ImageFileName = openFileDialog1.FileName;
                    isEdited = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Also handles the 이미지삭제ToolStripMenuItem click. isEdited is left as it was, so editing
        /// and then deleting leaves both flags true.
        /// </summary>
        private void c1Button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppData.DoConfirm("이미지를 삭제하시겠습니까?"))
                {
                    ImageFileName = "";
                    isDeleted = true;
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// The flags are cleared right after the load is requested, not after it finishes.
        /// </summary>
        public void SetProdImage(String imgPath, String number)
        {
            try
            {
                if (beatPictureBox1.IsDisposed)
                {
                    RepairImageControl();
                }
                ServerFileName = imgPath;
                ChangeIMG(ProdProcess.getImageUrl(ServerFileName));
                isEdited = false;
                isDeleted = false;
            }
            catch (Exception ex)
            {
            }
        }

        public void SetProdImage(DataRow row, String number)
        {
            try
            {
                if (beatPictureBox1.IsDisposed)
                {
                    RepairImageControl();
                }

                // For example, number "2" reads column "img2". A DBNull value converts to "".
                ServerFileName = Convert.ToString(row[String.Format("img{0}", number)]);
                ChangeIMG(ProdProcess.getImageUrl(ServerFileName));
                isEdited = false;
                isDeleted = false;
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Each call starts its own thread, so ServerFileName and the flags are written off the UI
        /// thread. The query selects only b.img1, so only number 1 finds a column; any other value,
        /// or a code with no row, throws inside the try before ServerFileName or the flags change.
        /// </summary>
        public void SetProdImageAsync(BeatMysql m, string code, Int32 number)
        {
            #region 스레드
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (beatPictureBox1.IsDisposed)
                    {
                        RepairImageControl();
                    }
                    // A null code becomes "", and anything else is escaped before it goes into the
                    // quoted literal.
                    String safeCode = code == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(code);
                    String strSql = String.Format("select a.wdate, a.code, b.img1 from {0} as a LEFT OUTER JOIN {1} as b on a.code=b.code where a.code = '{2}'", AppData.TB_Shop, AppData.TB_ShopDetail, safeCode);
                    
                    using (DataSet ds = m.GetDataSet(strSql, "IMG"))
                    {
                        ds.AcceptChanges();
                        DataRow InfoRow = ds.Tables["IMG"].Rows[0];
                        ServerFileName = Convert.ToString(InfoRow[String.Format("img{0}", number)]);
                        ChangeIMG(ProdProcess.getImageUrl(ServerFileName));
                    }
                    isEdited = false;
                    isDeleted = false;
                }
                catch (Exception ex)
                {
                }
            });

            // The apartment state must be set before Start.
            thread.SetApartmentState(Program.DefState);
            thread.Start();
            #endregion
        }

        #region 팝업메뉴

        private void 내PC뷰어로보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the foreground Image is exported; a background-only tile does nothing here.
                if (beatPictureBox1.Image != null)
                {
                    // The extension comes from the image's own format, so the shell opens the file
                    // with the matching viewer.
                    String tempName = AppUtils.GetTempFileName() + "." + DBFile.GetImageFormatString(beatPictureBox1.Image);
                    beatPictureBox1.Image.Save(tempName);
                    System.Diagnostics.Process.Start("explorer.exe", tempName);
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Hides or shows both menu items and both buttons together, so no path to editing is left
        /// visible.
        /// </summary>
        public void deteilButton_view(bool button_view)
        {
            InvokeExt.InvokeAsync(this, new Action<TabInvenImageControl>(c =>
            {
                try
                {
                    이미지변경ToolStripMenuItem.Visible = button_view;
                    이미지삭제ToolStripMenuItem.Visible = button_view;
                    c1Button1.Visible = button_view;
                    c1Button2.Visible = button_view;
                }
                catch
                {
                    return;
                }
            }));
        }
        public void ChangeIMG(string url)
        {
            InvokeExt.InvokeAsync(this, new Action<TabInvenImageControl>(c =>
            {
                try
                {
                    // Load sets ImageLocation and fetches the image from the path or URL.
                    beatPictureBox1.Load(url);
                }
                catch
                {
                    return;
                }
                finally
                {
                    // Runs on success and on failure, because the return in catch still passes
                    // through finally, so OnLoadComplete fires once per attempt.
                    beatPictureBox1_LoadCompleted(null, null);
                }
            }));
        }


        public void load_fenralix_logoImage()
        {
            InvokeExt.Invoke(this, new Action<TabInvenImageControl>(c =>
            {
                try
                {
                    // With Image cleared, the stretched BackgroundImage shows through. Unlike
                    // ChangeIMG, this uses InvokeExt.Invoke.
                    beatPictureBox1.Image = null;
                    beatPictureBox1_LoadCompleted(null, null);
                }
                catch { }
            }));
        }

        /// <summary>
        /// Falls back to BackgroundImage, so after a delete this returns the background picture
        /// rather than null.
        /// </summary>
        public Image getLoadImg()
        {
            if (beatPictureBox1.Image == null)
            { return beatPictureBox1.BackgroundImage; }
            else
            { return beatPictureBox1.Image; }
        }

        /// <summary>
        /// Forwards the picture box's ImageChanged with this control as sender.
        /// </summary>
        private void beatPictureBox1_ImageChanged(object sender, EventArgs e)
        {
            if (OnImageChanged != null)
            {
                try
                {
                    OnImageChanged(this, EventArgs.Empty);
                }
                catch { }
            }
        }
    }
}
