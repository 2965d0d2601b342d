using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Compression;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using System.Data;
using CommonLib;
using EMP.VelnoVel.Detail.Panels;
using EMP.Common.Detail;
using EMP.Common.Excel;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    public class TabProdTemplate : Form, IPrintable
    {
        private CommonLib.BeatMysql _m;
        private CommonLib.BeatMysql m
        {
            get
            {
                if (this._m == null)
                    this._m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);

                return this._m;
            }
        }

        public TabOPTGridMode tabOPTGridMode;
        public string CurrentCode;
        private Row CurrentRow;
        public string CurrentType;
        private Control ParentControl;
        private CellRange selection;
        private int TotalData;
        public string opt_data;
        public string opt_select_type;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.Label label6;
        private BeatGrid grid1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button add;
        private System.Windows.Forms.Button c1Button1;
        private System.Windows.Forms.Button c1Button2;
        private System.Windows.Forms.Button edit;
        private System.Windows.Forms.Button copy;
        private System.Windows.Forms.Button del;
        private System.Windows.Forms.Button selectAllBt;
        private System.Windows.Forms.Button closeBt;
        private System.Windows.Forms.Button setProdBt;

        public TabProdTemplate(Control parent)
        {
            this.InitializeComponent();
            this.ParentControl = parent;
            //팝업 그리드 초기화 
            this.tabOPTGridMode = TabOPTGridMode.템플릿용;
            this.grid1.InitGrid(AppData.TB_ShopTpl, "number", false, true, false, null, this.OpenTemplateDetailWindow, null, null, null, "subject", null);
            this.grid1.SelectionMode = SelectionModeEnum.Row;
            this.grid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.grid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;

            this.grid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;

            this.grid1.OnRefreshGridComplete += (object sender, EventArgs e) =>
            {
                TotalData = grid1.DataSource != null ? (grid1.DataSource as DataTable).Rows.Count : 0;
                selectAllBt.Text = "전체선택";
                edit.Enabled = true;
            };

        }

        private static string Esc(object value)
        {
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }

        #region :: 데이터로딩

        public void LoadData()
        {
            if (this.grid1.FilterRow == null)
            {
                this.grid1.FilterRow = new BeatFilterRow(this.grid1, this, new string[] { "subject" }, this.CurrentType, true);
            }
            string sql = string.Format("select * from {0} where type='{1}' ORDER BY number desc", AppData.TB_ShopTpl, Esc(this.CurrentType));
            this.grid1.RefreshGrid(this.m, sql, AppData.TB_ShopTpl);
        }

        #endregion :: 데이터로딩

        #region :: 이벤트 처리

        private void selectAllBt_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.selectAllBt.Text == "전체선택")
                {
                    this.selectAllBt.Text = "선택해제";
                    edit.Enabled = false;
                    this.grid1.SelectAllForce();

                }
                else
                {
                    this.selectAllBt.Text = "전체선택";
                    edit.Enabled = true;
                    this.grid1.UnSelectAllForce();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        // 신규추가
        private void add_Click(object sender, EventArgs e)
        {
            using (TabProdTemplateDetail frm = new TabProdTemplateDetail())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false; frm.MaximizeBox = false; frm.SizeGripStyle = SizeGripStyle.Hide; frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.CurrentCode = tabOPTGridMode == TabOPTGridMode.템플릿복사용 ? this.CurrentCode : "";
                frm.CurrentType = this.CurrentType;
                frm.tabOPTGridMode = tabOPTGridMode;
                if (tabOPTGridMode == TabOPTGridMode.템플릿복사용 && this.CurrentType == "SELECT")
                {
                    frm.opt_data = this.opt_data;
                    frm.opt_type_select = this.opt_select_type;
                    frm.optMode = ((IOptTempleteData)this.ParentControl).GetOptMode();
                }
                frm.LoadData();
                frm.ShowDialog(this);
                this.tabOPTGridMode = TabOPTGridMode.템플릿용;
            }
            this.LoadData();
        }

        //복사 클릭
        private void copy_Click(object sender, EventArgs e)
        {
            if (this.grid1.GetSelectedRowCount() > 0)
            {
                if (AppData.DoConfirm("선택하신 템플릿을 복사하시겠습니까?"))
                {
                    string[] rows = this.grid1.GetSelected();

                    string sql, fields, fieldValues;

                    for (int i = 1; i < grid1.Rows.Count; i++)
                    {
                        Row r = this.grid1.Rows[i];

                        if (grid1.IsCellSelected(i, 1))
                        {
                            // 먼저 tb_shopTpl에 insert한다. 

                            Dictionary<string, string> item = new Dictionary<string, string>();

                            item["type"] = CurrentType;
                            item["wid"] = AppData.User.UserID;
                            item["subject"] = string.Format("{0} (사본)", r["subject"]);
                            item["opt_type_select"] = Convert.ToString(r["opt_type_select"]);
                            item["opt_data"] = Convert.ToString(r["opt_data"]);

                            if (m.Insert(AppData.TB_ShopTpl, item))
                            {
                                int tpl__idx = m.MysqlInsertID();

                                // 입력 성공하면 옵션세부 값을 입력한다. 
                                if (this.CurrentType == "INFO")
                                {
                                    fields = "type,code,data";
                                    fieldValues = string.Format("type,'{0}',data", tpl__idx);

                                    sql = string.Format("INSERT INTO {0}({1}) SELECT {2} from {0} where code='{3}'", AppData.TB_ShopTplInfo, fields, fieldValues, Esc(r["number"]));
                                }
                                else
                                {
                                    fields = "type,code,opt1,opt2,opt3,price,stock,manage_code,soldout,wdate,misc1,misc2,misc3,misc4,weight,barcode_user";
                                    fieldValues = string.Format("type,'{0}',opt1,opt2,opt3,price,stock,manage_code,soldout,wdate,misc1,misc2,misc3,misc4,weight,barcode_user", tpl__idx);

                                    sql = string.Format("INSERT INTO {0}({1}) SELECT {2} from {0} where code='{3}'", AppData.TB_ShopTplDetail, fields, fieldValues, Esc(r["number"]));
                                }
                                m.Execute(sql);
                            }
                        }
                    }

                    this.LoadData();
                }
            }
        }

        //수정 클릭
        private void edit_Click(object sender, EventArgs e)
        {
            if (this.grid1.GetSelected().Length == 0)
            {
                MessageBox.Show("수정하실 템플릿을 선택하십시오.");
                return;
            }

            this.OpenTemplateDetailWindow("");
        }

        // 템플릿 상세 팝업창 열기
        public bool OpenTemplateDetailWindow(string pk)
        {
            try
            {
                this.CurrentRow = grid1.GetCurrentRow();
                this.selection = grid1.Selection;
                using (TabProdTemplateDetail frm = new TabProdTemplateDetail())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MinimizeBox = false; frm.MaximizeBox = false; frm.SizeGripStyle = SizeGripStyle.Hide; frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frm.CurrentCode = "templete_code:" + Convert.ToString(this.CurrentRow["number"]);
                    frm.CurrentType = this.CurrentType;
                    frm.CurrentSubject = Convert.ToString(this.CurrentRow["subject"]);
                    frm.tabOPTGridMode = tabOPTGridMode;
                    frm.opt_data = Convert.ToString(this.CurrentRow["opt_data"]);
                    frm.opt_type_select = Convert.ToString(this.CurrentRow["opt_type_select"]);
                    frm.LoadData();
                    frm.ShowDialog(this);
                }
                this.LoadData();
                grid1.Select(selection);
            }
            catch (Exception)
            {
            }

            return true;
        }

        //선택삭제
        private void del_Click(object sender, EventArgs e)
        {
            if (this.grid1.GetSelectedRowCount() > 0)
            {
                if (AppData.DoConfirm("선택하신 템플릿을 삭제하시겠습니까?"))
                {
                    string[] rows = this.grid1.GetSelected();
                    string joined = string.Join("','", rows.Select(o => Esc(o)));
                    //tb_shopTpl 삭제 
                    string where = string.Format("number in ('{0}')", joined);

                    if (m.Delete(AppData.TB_ShopTpl, where))
                    {
                        where = string.Format("code in ('{0}')", joined);

                        if (this.CurrentType == "INFO")
                        {
                            //품목정보 삭제 
                            m.Delete(AppData.TB_ShopTplInfo, where);
                        }
                        else
                        {
                            //tb_shopTplDetail 삭제 
                            m.Delete(AppData.TB_ShopTplDetail, where);
                        }
                    }

                    this.LoadData();
                }
            }
        }

        // 템플릿 적용 
        private void setProdBt_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid1.GetSelected().Length == 0)
                {
                    MessageBox.Show("적용하실 템플릿을 선택하십시오.");
                    return;
                }

                this.FormPanel.Enabled = false;
                this.setProdBt.Enabled = false;

                string curNumber = this.grid1.GetCurrentPK(), sql;
                DataSet ds0 = new DataSet(), ds;

                //templete_code - > 현재의 code로 변경 
                switch (this.CurrentType)
                {
                    case "ADDOPT":
                    case "SELECT":
                        sql = string.Format("select *,0 as chk from {0} where type='{1}' and number='{2}' order by number asc", AppData.TB_ShopTpl, Esc(CurrentType), Esc(curNumber));
                        ds = m.GetDataSet(sql, AppData.TB_ShopTpl);

                        sql = string.Format("select *,0 as chk from {0} where type='{1}' and code='{2}' order by rid,number asc", AppData.TB_ShopTplDetail, Esc(this.CurrentType), Esc(curNumber));
                        ds0 = m.GetDataSet(sql, AppData.TB_ShopTplDetail);

                        ds0.Tables[AppData.TB_ShopTplDetail].AsEnumerable().ToList().ForEach(o =>
                        {
                            o["code"] = this.CurrentCode;
                        });

                        if (this.CurrentType == "ADDOPT")
                        {
                            (this.ParentControl as EMP.Common.Detail.TabProdOptPlus).LoadData(this.CurrentCode, ds0);
                        }
                        else
                        {
                            (this.ParentControl as IOptTempleteData).LoadData(this.CurrentCode, this.CurrentType, ds.Tables[0].Rows[0]["opt_data"].ToString(), ds.Tables[0].Rows[0]["opt_type_select"].ToString(), ds0);
                        }
                        break;

                    case "MIX":
                        DataSet ds1 = new DataSet();

                        // 조합형 1단. 
                        sql = string.Format("select *,0 as chk from {0} where type='{1}' and code='{2}' order by rid,number asc", AppData.TB_ShopTplDetail, "SELECT", Esc(curNumber));
                        ds0 = m.GetDataSet(sql, AppData.TB_ShopTplDetail);

                        ds0.Tables[AppData.TB_ShopTplDetail].AsEnumerable().ToList().ForEach(o =>
                        {
                            o["code"] = this.CurrentCode;
                        });

                        // 조합형 2단. 
                        sql = string.Format("select *,0 as chk from {0} where type='{1}' and code='{2}' order by rid,number asc", AppData.TB_ShopTplDetail, "INPUT", Esc(curNumber));
                        ds1 = m.GetDataSet(sql, AppData.TB_ShopTplDetail);

                        ds1.Tables[AppData.TB_ShopTplDetail].AsEnumerable().ToList().ForEach(o =>
                        {
                            o["code"] = this.CurrentCode;
                            o["number"] = 0;
                        });

                        ((this.ParentControl as EMP.Common.Detail.TabProdOpt1).parent as EMP.Common.Detail.TabProdOpt3).LoadData(this.CurrentCode, ds0, ds1);
                        break;

                    case "INFO":
                        sql = string.Format("select data from {0} where type='{1}' and code='{2}' order by number asc", AppData.TB_ShopTplInfo, Esc(this.CurrentType), Esc(curNumber));
                        string data = m.SelectFieldQuery(sql);

                        (this.ParentControl as TabProdInfo).LoadData(data);
                        break;
                }

                this.FormPanel.Enabled = true;
                this.setProdBt.Enabled = true;

                Close();
            }
            catch (Exception)
            {
                this.FormPanel.Enabled = true;
                this.setProdBt.Enabled = true;
            }
        }

        // 닫기 
        private void closeBt_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string GetSQLByGrid(bool Selected)
        {
            string sql;
            string[] gridNumbers = null;

            // 선택된 값만. 
            if (Selected)
            {
                gridNumbers = this.grid1.GetSelected().ToList().Distinct().ToArray();
            }
            else
            {
                sql = string.Format("select number from {0} where type='{1}' ORDER BY number desc", AppData.TB_ShopTpl, Esc(this.CurrentType));
                DataSet ds = m.GetDataSet(sql, "tt");

                gridNumbers = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["number"])).Distinct().ToArray();
                ds.Dispose();
            }

            sql = string.Format("select * from {0} where number in ('{1}') order by number desc", AppData.TB_ShopTpl, string.Join("','", gridNumbers.Select(o => Esc(o))));
            return sql;
        }


        // 다운로드
        private void c1Button1_Click(object sender, EventArgs e)
        {
            if (this.TotalData == 0)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }

            using (TabProdExcelForm frm = new TabProdExcelForm(this))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false; frm.MaximizeBox = false; frm.SizeGripStyle = SizeGripStyle.Hide; frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.tplType = this.CurrentType;
                frm.RDSel1.Text = string.Format("선택한자료 ({0})건", this.grid1.GetSelectedRowCount());
                frm.RDSel2.Text = string.Format("전체자료 ({0})건", this.TotalData.ToString());

                if (this.grid1.GetSelectedRowCount() > 0)
                    frm.RDSel1.Checked = true;
                else
                    frm.RDSel2.Checked = true;

                frm.etc3CheckBox.Visible = false;
                frm.etc2CheckBox.Visible = false;
                frm.etc1CheckBox.Visible = false;


                frm.Size = new Size(frm.Size.Width, frm.Size.Height - 70);
                frm.ShowDialog(this);
            }
        }

        // 업로드
        private void c1Button2_Click(object sender, EventArgs e)
        {
            using (TabProdExcelTplForm frm = new TabProdExcelTplForm(this))
            {
                //엑셀업로드 - 
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false; frm.MaximizeBox = false; frm.SizeGripStyle = SizeGripStyle.Hide; frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.ShowDialog(this);
                this.LoadData();
            }
        }

        //행 더블클릭 
        private void grid1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.edit_Click(null, null); //수정하기		
        }

        // 폼 열릴 때 이벤트
        private void TabProdTemplate_Shown(object sender, EventArgs e)
        {
            string optionName = "옵션";

            if (this.CurrentType == "ADDOPT")
                optionName = "추가구매 옵션";
            else if (this.CurrentType == "INFO")
                optionName = "품목정보고시";

            this.Text = string.Format("{0} 템플릿 관리", optionName);
            this.label1.Text = string.Format("자주 사용되는 {0}을(를) 미리 만들어두거나 복사하여 관리할 수 있습니다.", optionName);

            if (this.tabOPTGridMode == TabOPTGridMode.템플릿복사용)
                this.add_Click(null, null);
        }


        private void grid1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (grid1.Row > 1)
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.A)
                    {
                        this.setProdBt_Click(null, null);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion :: 이벤트 처리

        #region :: 자동생성된 소드

        protected override void Dispose(bool disposing)
        {
            if (this.m != null)
                this.m.Dispose();

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdTemplate));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.closeBt = new System.Windows.Forms.Button();
            this.setProdBt = new System.Windows.Forms.Button();
            this.add = new System.Windows.Forms.Button();
            this.c1Button1 = new System.Windows.Forms.Button();
            this.c1Button2 = new System.Windows.Forms.Button();
            this.edit = new System.Windows.Forms.Button();
            this.copy = new System.Windows.Forms.Button();
            this.del = new System.Windows.Forms.Button();
            this.selectAllBt = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grid1 = new BeatGrid();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = EMP.Properties.Resources.템플릿_백그라운드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 516);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.closeBt);
            this.FormPanel.Controls.Add(this.setProdBt);
            this.FormPanel.Controls.Add(this.add);
            this.FormPanel.Controls.Add(this.c1Button1);
            this.FormPanel.Controls.Add(this.c1Button2);
            this.FormPanel.Controls.Add(this.edit);
            this.FormPanel.Controls.Add(this.copy);
            this.FormPanel.Controls.Add(this.del);
            this.FormPanel.Controls.Add(this.selectAllBt);
            this.FormPanel.Controls.Add(this.grid1);
            this.FormPanel.Controls.Add(this.label6);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(810, 516);
            this.FormPanel.TabIndex = 19;
            // 
            // closeBt
            // 
            this.closeBt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeBt.Location = new System.Drawing.Point(729, 475);
            this.closeBt.Name = "closeBt";
            this.closeBt.Size = new System.Drawing.Size(61, 29);
            this.closeBt.TabIndex = 2;
            this.closeBt.Text = "취소 (&X)";
            this.closeBt.UseVisualStyleBackColor = true;
            this.closeBt.Click += new System.EventHandler(this.closeBt_Click);
            // 
            // setProdBt
            // 
            this.setProdBt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.setProdBt.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.setProdBt.Location = new System.Drawing.Point(580, 475);
            this.setProdBt.Name = "setProdBt";
            this.setProdBt.Size = new System.Drawing.Size(143, 29);
            this.setProdBt.TabIndex = 1;
            this.setProdBt.Text = "상품에 적용하기 (&A)";
            this.setProdBt.UseVisualStyleBackColor = true;
            this.setProdBt.Click += new System.EventHandler(this.setProdBt_Click);
            // 
            // add
            // 
            this.add.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.add.Location = new System.Drawing.Point(688, 91);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(102, 23);
            this.add.TabIndex = 9;
            this.add.Text = "신규 추가";
            this.add.UseVisualStyleBackColor = true;
            this.add.Click += new System.EventHandler(this.add_Click);
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.c1Button1.Location = new System.Drawing.Point(465, 91);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(109, 23);
            this.c1Button1.TabIndex = 7;
            this.c1Button1.Text = "EXCEL 다운로드";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.c1Button2.Location = new System.Drawing.Point(580, 91);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(102, 23);
            this.c1Button2.TabIndex = 8;
            this.c1Button2.Text = "EXCEL 업로드";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // edit
            // 
            this.edit.Location = new System.Drawing.Point(263, 91);
            this.edit.Name = "edit";
            this.edit.Size = new System.Drawing.Size(75, 23);
            this.edit.TabIndex = 6;
            this.edit.Text = "수정";
            this.edit.UseVisualStyleBackColor = true;
            this.edit.Click += new System.EventHandler(this.edit_Click);
            // 
            // copy
            // 
            this.copy.Location = new System.Drawing.Point(182, 91);
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(75, 23);
            this.copy.TabIndex = 5;
            this.copy.Text = "복사";
            this.copy.UseVisualStyleBackColor = true;
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // del
            // 
            this.del.Location = new System.Drawing.Point(101, 91);
            this.del.Name = "del";
            this.del.Size = new System.Drawing.Size(75, 23);
            this.del.TabIndex = 4;
            this.del.Text = "선택삭제";
            this.del.UseVisualStyleBackColor = true;
            this.del.Click += new System.EventHandler(this.del_Click);
            // 
            // selectAllBt
            // 
            this.selectAllBt.Location = new System.Drawing.Point(20, 91);
            this.selectAllBt.Name = "selectAllBt";
            this.selectAllBt.Size = new System.Drawing.Size(75, 23);
            this.selectAllBt.TabIndex = 3;
            this.selectAllBt.Text = "전체선택";
            this.selectAllBt.UseVisualStyleBackColor = true;
            this.selectAllBt.Click += new System.EventHandler(this.selectAllBt_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("돋움", 9F);
            this.label6.Location = new System.Drawing.Point(17, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(495, 12);
            this.label6.TabIndex = 42;
            this.label6.Text = "미리 작성한 템플릿 중 하나를 선택하시고 \"적용\" 버튼을 누르시면 상품 정보에 반영됩니다.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F);
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(441, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "자주 사용되는 추가구매 옵션을 미리 만들어두거나 복사하여 관리할 수 있습니다.";
            // 
            // grid1
            // 
            this.grid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grid1.BackColor = System.Drawing.Color.Transparent;
            this.grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            this.grid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid1.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid1.EditOptions = (C1.Win.C1FlexGrid.EditFlags)95;
            this.grid1.ExtendLastCol = true;
            this.grid1.Font = new System.Drawing.Font("돋움", 9F);
            this.grid1.ForeColor = System.Drawing.Color.Black;
            this.grid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid1.Location = new System.Drawing.Point(20, 120);
            this.grid1.Name = "grid1";
            this.grid1.PrimaryKeyFieldName = null;
            this.grid1.Rows.Count = 1;
            this.grid1.Rows.DefaultSize = 20;
            this.grid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grid1.Size = new System.Drawing.Size(770, 341);
            this.grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            this.grid1.TabIndex = 0;
            this.grid1.visited = (Dictionary<string, System.Collections.Queue>)resources.GetObject("grid1.visited");
            this.grid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid1_KeyDown);
            // 
            // TabProdTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 516);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "TabProdTemplate";
            this.Text = "추가구매 템플릿 관리";
            this.Shown += new System.EventHandler(this.TabProdTemplate_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion :: 자동생성된 소드
    }
}
