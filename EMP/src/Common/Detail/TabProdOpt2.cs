/*
 * A WinForms control for editing up to five free-text "INPUT" options of a product or template
 * code, one row per option. Each row has a label, a 50-character text box, a button and a
 * byte-count label, and sits in a C1InputPanel ahead of a trailing HTML note. LoadData reads
 * option rows through ProdProcess, adds a row per extra record and fills the boxes, keeping their
 * database numbers in pk. SaveData deletes those numbered rows and inserts one new row per text
 * box into the table chosen by SetGridMode. Each text box's Tag keeps its loaded value, so
 * GetChanged can tell whether anything was edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Net.Json;
using System.Web;
using CommonLib;
using CommonData;
using C1.Win.C1InputPanel;

namespace EMP.Common.Detail
{
    public class TabProdOpt2 : UserControl
    {
        TabOPTMode _optMode = TabOPTMode.일반;
        /// <summary>
        /// Chooses the table: TabOPTGridMode.일반용 uses AppData.TB_ShopOpt, and any other mode uses
        /// AppData.TB_ShopTplDetail.
        /// </summary>
        TabOPTGridMode _gridMode = TabOPTGridMode.일반용;

        /// <summary>
        /// Backing field for m; it stays null until first use, and Dispose closes it only if it was
        /// created.
        /// </summary>
        BeatMysql _m;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputTextBox inputOpt1;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputLabel optByteChk1;

        private string TableName { get; set; }
        public TabOPTMode optMode { 
            get{return _optMode;} 
            set
            {
                _optMode = value;
                // Resets TableName only in TabOPTGridMode.일반용, so a template table chosen by
                // SetGridMode survives a later optMode change.
                if (this._gridMode == TabOPTGridMode.일반용) this.TableName = AppData.TB_ShopOpt;
            } 
        }
        /// <summary>
        /// Rows now in the panel; it starts at 1 for the designer row, and addBT_Click refuses to
        /// go past 5.
        /// </summary>
        private int totCnt { get; set; }
        private BeatMysql m
        {
            get
            {
                // Opens the connection lazily with the user's production connection on first
                // access.
                if (_m == null) _m = new CommonLib.BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                return _m;
            }
        }
        public DataSet ds { get; set; }
        public string CurrentCode { get; set; }

        public bool Editing { get; set; }
        /// <summary>
        /// Database numbers of the rows that the next SaveData deletes before inserting.
        /// </summary>
        public List<int> pk { get; set; }

        public TabProdOpt2()
        {
            InitializeComponent();
            this.Editing = false;
            this.totCnt = 1;
            this.pk = new List<int>();

            this.TableName = AppData.TB_ShopOpt;

            
        }

        public void SetGridMode(TabOPTGridMode gridMode)
        {
            this._gridMode = gridMode;
            if (this._gridMode == TabOPTGridMode.일반용)
                this.TableName = AppData.TB_ShopOpt;
            else this.TableName = AppData.TB_ShopTplDetail;
        }

        public void SetClearOPT()
        {
            this.InvokeAsync((c) =>
            {
                // The designer row's button is named inputButton1, not delBT, so only added rows
                // are removed; ToList takes a snapshot because delBT_Click changes the collection.
                this.c1InputPanel2.Items.Cast<InputComponent>().Where(o => o.Name.Contains("delBT")).ToList().ForEach(o =>
                {
                    this.delBT_Click(o, null);
                });
                // Once the added rows are gone, item 1 is the designer text box inputOpt1, which
                // is emptied here.
                if (!string.IsNullOrEmpty(c1InputPanel2.Items[1].Text)) c1InputPanel2.Items[1].Text = "";
            });
        }

        public void LoadData(string code, SiteIdData siteIdData = null)
        {
            try
            {
                SetClearOPT();

                this.CurrentCode = code;
                // AcceptChanges marks the fetched rows as unchanged.
                this.ds = ProdProcess.getOptDataToType(m, code, "INPUT", this._gridMode, this.optMode, siteIdData);
                this.ds.AcceptChanges();
                this.pk = new List<int>();

                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    // Starts at 1 because the designer already supplies one row; three records
                    // mean two addBT_Click calls and totCnt 3.
                    for (int i = 1; i < this.ds.Tables[0].Rows.Count; i++)
                    {
                        this.addBT_Click(null, null);
                    }
                    this.totCnt = this.ds.Tables[0].Rows.Count;
                    // Keeps each record's "number" so SaveData can delete exactly these rows
                    // later.
                    this.pk = this.ds.Tables[0].AsEnumerable().Select(o => Convert.ToInt32(o["number"])).ToList();
                    this.SetOptData(this.c1InputPanel2, this.ds.Tables[0]);
                }

                for (int i = 0; i < this.c1InputPanel2.Items.Count; i++)
                {
                    this.c1InputPanel2.Items[i].Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the panel from a template DataSet. It does not touch pk or ds, so a later SaveData
        /// deletes only rows that were loaded from or saved to the database earlier.
        /// </summary>
        public void LoadData(string code, DataSet tplDataSet)
        {
            // Makes the designer row and the note visible, whatever visibility they had before.
            inputLabel9.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
            inputLabel9.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
            inputOpt1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
            inputHtmlLabel1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
            inputButton1.Visibility = C1.Win.C1InputPanel.Visibility.Visible;

            SetClearOPT();

            this.CurrentCode = code;

            if (tplDataSet.Tables[0].Rows.Count > 0)
            {
                for (int i = 1; i < tplDataSet.Tables[0].Rows.Count; i++)
                {
                    this.addBT_Click(null, null);
                }
                this.totCnt = tplDataSet.Tables[0].Rows.Count;
                this.SetOptData(this.c1InputPanel2, tplDataSet.Tables[0]);
            }
        }

        public bool SaveData(string code, bool saveYN)
        {
            try
            {
                this.CurrentCode = code;
                // An empty code means nothing is saved, and the method returns false.
                if (string.IsNullOrEmpty(this.CurrentCode)) return false;

                // When saveYN is false, nothing is written and the method still returns true.
                if (saveYN)
                {
                    // Replaces rather than updates: every row loaded or saved before is deleted, then
                    // one row is inserted for each text box, and pk keeps the new rows' numbers.
                    List<Dictionary<string, string>> optList = this.GetOptDataDic(this.c1InputPanel2);
                    // Validation runs before any delete, so a blank box leaves the stored rows
                    // untouched.
                    if (optList.Any(o => string.IsNullOrEmpty(o["opt1"].Trim()))) throw new Exception("옵션을 입력하세요.");
                    pk.ForEach(num =>
                    {
                        m.Delete(this.TableName, string.Format("number={0}", num));
                    });
                    pk = new List<int>();
                    foreach (Dictionary<string, string> colData in optList)
                    {
                        if (string.IsNullOrEmpty(colData["opt1"].Trim())) throw new Exception("옵션을 입력하세요.");
                        colData.Add("type", "INPUT");
                        // A template's rows are stored under its bare number, as the other option panels do.
                        colData.Add("code", CurrentCode.Replace("templete_code:", ""));
                        colData.Remove("number");
                        // A new number goes into pk only when the insert succeeds.
                        if (m.Insert(TableName, colData, false)) pk.Add(m.MysqlInsertID());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the blank-option check, is rethrown with a save-error
                // prefix ahead of the original message.
                throw new Exception(string.Format("입력형 옵션 저장 중 오류가 발생했습니다.\n{0}", ex.Message));
            }

            return true;
        }

        private void SetOptData(C1.Win.C1InputPanel.C1InputPanel panel, DataTable dataTable)
        {
            if (panel == null) return;

            if (dataTable.Rows.Count == 0) return;

            // Walks the text boxes in panel order and pairs the nth box with row n.
            int index = 0;
            foreach (C1.Win.C1InputPanel.InputComponent i in panel.Items)
            {
                if (i.Name.Contains("inputOpt"))
                {
                    try
                    {
                        // 20160926 스마트 스토어로 인해 변경사항 체크를 위한것.
                        i.Tag = dataTable.Rows[index]["opt1"];
                        this.InvokeAsync((c) =>
                        {
                            i.Text = Convert.ToString(dataTable.Rows[index]["opt1"]);
                            this.CheckStringByte(i, null);
                        });
                        
                    }
                    catch (Exception) { }
                    index++;
                }
            }
        }

        /// <summary>
        /// Builds one dictionary per text box with only the key "opt1"; SaveData adds type and code
        /// before inserting.
        /// </summary>
        private List<Dictionary<string, string>> GetOptDataDic(C1.Win.C1InputPanel.C1InputPanel panel)
        {
            if (panel == null) return null;

            List<Dictionary<string, string>> retValue = new List<Dictionary<string, string>>();
            Dictionary<string, string> dicData = new Dictionary<string, string>();
            foreach (C1.Win.C1InputPanel.InputComponent i in panel.Items)
            {
                if (i.Name.Contains("inputOpt"))
                {
                    try
                    {
                        dicData = new Dictionary<string, string>();
                        dicData.Add("opt1", i.Text);
                        retValue.Add(dicData);
                    }
                    catch (Exception) { }
                }
            }

            return retValue;
        }

        private void addBT_Click(object sender, EventArgs e)
        {
            this.InvokeAsync((c) =>
            {
                // At five rows a message is shown and nothing is added.
                if (totCnt == 5)
                {
                    MessageBox.Show("입력형 옵션은 최대 5개까지 입력 가능합니다.");
                    return;
                }
                else totCnt++;

                // 옵션명
                C1.Win.C1InputPanel.InputLabel lb = new C1.Win.C1InputPanel.InputLabel();
                lb.Text = "입력형 옵션 :";
                lb.Width = 110;
                lb.Break = C1.Win.C1InputPanel.BreakType.None;
                // Inserting at Count - 1 keeps the HTML note last; each row is added as label,
                // text box, button and byte label.
                this.c1InputPanel2.Items.Insert(this.c1InputPanel2.Items.Count - 1, lb);
                C1.Win.C1InputPanel.InputTextBox textBox = new C1.Win.C1InputPanel.InputTextBox();
                // The name carries the new totCnt, so CheckStringByte can find optByteChk with the
                // same digit.
                textBox.Name = string.Format("inputOpt{0}", totCnt);
                textBox.Break = C1.Win.C1InputPanel.BreakType.None;
                textBox.Width = 673;
                textBox.MaxLength = 50;
                textBox.KeyUp += new KeyEventHandler(this.CheckStringByte);
                this.c1InputPanel2.Items.Insert(this.c1InputPanel2.Items.Count - 1, textBox);
                C1.Win.C1InputPanel.InputButton bt = new C1.Win.C1InputPanel.InputButton();
                bt.Name = string.Format("delBT{0}", totCnt);
                bt.Text = "삭제";
                bt.Click += new EventHandler(this.delBT_Click);
                bt.Break = C1.Win.C1InputPanel.BreakType.None;
                this.c1InputPanel2.Items.Insert(this.c1InputPanel2.Items.Count - 1, bt);
                C1.Win.C1InputPanel.InputLabel chkLb = new C1.Win.C1InputPanel.InputLabel();
                chkLb.Name = string.Format("optByteChk{0}", totCnt);
                chkLb.Text = "0 Byte";
                chkLb.Break = C1.Win.C1InputPanel.BreakType.Row;
                this.c1InputPanel2.Items.Insert(this.c1InputPanel2.Items.Count - 1, chkLb);
            });
        }

        private void delBT_Click(object sender, EventArgs e)
        {
            try
            {
                C1.Win.C1InputPanel.InputButton input_tmp = sender as C1.Win.C1InputPanel.InputButton;
                // Items are removed from the highest index down (byte label, button, text box,
                // label), so the lower indexes stay valid.
                int index = this.c1InputPanel2.Items.IndexOf(input_tmp);
                this.c1InputPanel2.Items.RemoveAt(index + 1);
                this.c1InputPanel2.Items.RemoveAt(index);
                //입력창
                this.c1InputPanel2.Items.RemoveAt(index - 1);
                //옵션명
                this.c1InputPanel2.Items.RemoveAt(index - 2);
                totCnt--;
            }
            catch (Exception)
            {
            }
        }

        private void optInputCheckChnage(bool checkedYN)
        {
            if (!checkedYN)
            {
                // Hides every panel item when unchecked and shows every item when checked.
                for (int i = 0; i < this.c1InputPanel2.Items.Count; i++)
                {
                    this.c1InputPanel2.Items[i].Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                }
            }
            else
            {
                for (int i = 0; i < this.c1InputPanel2.Items.Count; i++)
                {
                    this.c1InputPanel2.Items[i].Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                }
            }
        }


        // 20160926 스마트 스토어로 인해 변경사항 체크를 위한것.
        public bool GetChanged()
        {
            bool retVal = false;
            // 옵션 체크
            foreach (C1.Win.C1InputPanel.InputComponent i in c1InputPanel2.Items)
            {
                if (i.Name.Contains("inputOpt"))
                {
                    try
                    {
                        // Only boxes filled by SetOptData have a Tag, so rows the user adds never
                        // count as changed; the loop stops at the first difference.
                        if (i.Tag != null && i.Text != i.Tag.ToString())
                        {
                            retVal = true;
                            break;
                        }
                    }
                    catch (Exception) { }
                }
            }

            return retVal;
        }



        //입력된 옵션의 바이트 수를 표시함.
        private void CheckStringByte(object sender, KeyEventArgs e)
        {
            this.InvokeAsync((c) =>
            {
                C1.Win.C1InputPanel.InputTextBox textBox=
                sender as C1.Win.C1InputPanel.InputTextBox;
                // Counts bytes in the system default encoding, so multibyte characters count as
                // more than one; "abc" shows "3 Byte".
                byte[] chk_byte = System.Text.Encoding.Default.GetBytes(textBox.Text);
                // Uses only the last character of the name, which is enough for the single-digit
                // suffixes 1 to 5; "inputOpt3" maps to "optByteChk3".
                string lbName = string.Format("optByteChk{0}", textBox.Name.Last().ToString());
                this.c1InputPanel2.Items.Cast<InputComponent>().Where(o => o.Name.Equals(lbName)).ToList().ForEach(o =>
                {
                    o.Text = Convert.ToString(chk_byte.Length) + " Byte";
                });
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the database connection whether or not disposing is true.
            if (_m != null) _m.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region component region
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOpt2));
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
            this.inputOpt1 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.optByteChk1 = new C1.Win.C1InputPanel.InputLabel();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel2.Items.Add(this.inputLabel9);
            this.c1InputPanel2.Items.Add(this.inputOpt1);
            this.c1InputPanel2.Items.Add(this.inputButton1);
            this.c1InputPanel2.Items.Add(this.optByteChk1);
            this.c1InputPanel2.Items.Add(this.inputHtmlLabel1);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(1065, 528);
            this.c1InputPanel2.TabIndex = 14;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputLabel9
            // 
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Text = "입력형 옵션 :";
            this.inputLabel9.Width = 110;
            // 
            // inputOpt1
            // 
            this.inputOpt1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputOpt1.MaxLength = 50;
            this.inputOpt1.Name = "inputOpt1";
            this.inputOpt1.Width = 673;
            this.inputOpt1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "추가";
            this.inputButton1.Click += new System.EventHandler(this.addBT_Click);
            // 
            // optByteChk1
            // 
            this.optByteChk1.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.optByteChk1.Name = "optByteChk1";
            this.optByteChk1.Text = "0 Byte";
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.inputHtmlLabel1.Text = resources.GetString("inputHtmlLabel1.Text");
            this.inputHtmlLabel1.Width = 789;
            // 
            // TabProdOpt2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1InputPanel2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdOpt2";
            this.Size = new System.Drawing.Size(1065, 528);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
