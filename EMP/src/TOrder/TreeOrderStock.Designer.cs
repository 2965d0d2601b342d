using EMP.Ext;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.TOrder
{
    public class TreeOrderStock : UserControl
    {
        private TreeType _service;
        private System.ComponentModel.IContainer components;
        private EMP.Ext.BeatTreeView beatTreeView1;

        public TreeType service { get => _service; set => _service = value; }
        
        public TreeOrderStock()
        {
            try
            {
                InitializeComponent();
                
                // 트리뷰 초기화
                beatTreeView1.InitTreeview();
                beatTreeView1.SetToolbar(false);
                beatTreeView1.useDragMoveNode = false;
                beatTreeView1.useDrop = false;
                beatTreeView1.SetEditing(false);
                beatTreeView1.useColumnHeader = false;
                beatTreeView1.useCounterColumn = true;

            }
            catch (Exception)
            {
            }
        }

        public event System.EventHandler SelectionChanged = delegate { };

        public void SetInit()
        {
            beatTreeView1.SetInit();
        }

        /// <summary>
        /// 트리에 조회데이터를 구성하는 데이터를 입력
        /// </summary>
        public void RefreshData()
        {
            try
            {
                XElement xetemp;
                if (service != default(TreeType))
                {
                    if(AppData.User.SmartWMS)
                    {
                        xetemp = new XElement("root",
                                  new XAttribute("name", "전체"),
                                  new XAttribute("fullcode", ""),
                                  new XElement("row", new XAttribute("name", "미전송"), new XAttribute("fullcode", "none")),
                                  new XElement("row", new XAttribute("name", "전송대기"), new XAttribute("fullcode", "ready")),
                                  new XElement("row", new XAttribute("name", "전송완료"), new XAttribute("fullcode", "send")),
                                  new XElement("row", new XAttribute("name", "미출고"), new XAttribute("fullcode", "hold"))
                               );
                    }
                    
                    else if (AppData.User.beldaroCustom)
                    {
                        xetemp = new XElement("root",
                                  new XAttribute("name", $"{(service == TreeType.erpOrder ? "출고지1" : "출고지2")}"),
                                  new XAttribute("fullcode", ""),
                                  new XElement("row", new XAttribute("name", "전송"), new XAttribute("fullcode", $"outshipping{(service == TreeType.erpOrder ? "1" : "2")}1")),
                                  new XElement("row", new XAttribute("name", "미전송"), new XAttribute("fullcode", $"outshipping{(service == TreeType.erpOrder ? "1" : "2")}0")));
                    }
                    else
                    {
                        xetemp = new XElement("root",
                                  new XAttribute("name", $"{(service == TreeType.erpOrder ? "주문서" : "판매")}"),
                                  new XAttribute("fullcode", ""),
                                  new XElement("row", new XAttribute("name", "전송"), new XAttribute("fullcode", $"{service.ToString()}1")),
                                  new XElement("row", new XAttribute("name", "미전송"), new XAttribute("fullcode", $"{service.ToString()}0")));
                    }
                }
                else
                {                    
                    xetemp = new XElement("root",
                              new XAttribute("name", "전체"),
                              new XAttribute("fullcode", ""),
                              new XElement("row", new XAttribute("name", "매칭"), new XAttribute("fullcode","매칭")
                                                                                        , new XElement("row", new XAttribute("name", "자동"), new XAttribute("fullcode", "자동")),
                                                                                          new XElement("row", new XAttribute("name", "수동"), new XAttribute("fullcode", "수동"))),
                              new XElement("row", new XAttribute("name", "미매칭"), new XAttribute("fullcode", "미매칭"))
                           );
                }
                XDocument docnew = new XDocument(xetemp);
                docnew.Declaration = new XDeclaration("1.0", "EUC-KR", "true"); //해더정의
                StringBuilder sb = new StringBuilder();
                docnew.Save(new System.IO.StringWriter(sb));
                string strXml = docnew.Document.ToString();
                beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);
            }
            catch (System.Exception ee)
            {

            }
        }

        /// <summary>
        /// 트리에서 선택된 행을 리턴.
        /// </summary>
        /// <returns>C1.Win.C1FlexGrid.Row</returns>
        public C1.Win.C1FlexGrid.Row GetCurrentRow()
        {          
            try
            {
                return beatTreeView1.flex.Rows[beatTreeView1.flex.Row];
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged(sender, EventArgs.Empty);
        }
        /// <summary>
        /// 상단트리 카운트 셋팅
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="field"></param>
        /// <param name="field2"></param>
        public void SetCount(DataTable tb, string field, string field2)
        {
            beatTreeView1.SetCount(tb, field, field2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.beatTreeView1 = new EMP.Ext.BeatTreeView();
            this.SuspendLayout();
            // 
            // beatTreeView1
            // 
            this.beatTreeView1.allowEditing = false;
            this.beatTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.beatTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beatTreeView1.Font = new System.Drawing.Font("돋움", 9F);
            this.beatTreeView1.Location = new System.Drawing.Point(0, 0);
            this.beatTreeView1.Name = "beatTreeView1";
            this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.beatTreeView1.Size = new System.Drawing.Size(201, 404);
            this.beatTreeView1.TabIndex = 0;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.useMultiSelect = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            // 
            // TreeOrderStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beatTreeView1);
            this.Name = "TreeOrderStock";
            this.Size = new System.Drawing.Size(201, 404);
            this.ResumeLayout(false);
        }
    }
}
