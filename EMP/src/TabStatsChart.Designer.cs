using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Chart;


namespace EMP
{
    public class TabStatsChart : UserControl
    {
        private C1.Win.C1Chart.Chart2DTypeEnum _chartType;
        private StatsType _myState;
        private C1.Win.C1Chart.ChartDataSeries cds;
        private C1.Win.C1Chart.Axis ax;
        private C1.Win.C1Chart.LabelsCollection lc;
        private C1.Win.C1Chart.Label label;
        private C1.Win.C1Chart.AttachMethodData am;

        private C1.Win.C1FlexGrid.C1FlexGrid copyGrid;

        public C1.Win.C1Chart.Chart2DTypeEnum charType
        {
            get
            {
                return _chartType;
            }
            set
            {
                _chartType = value;
            }
        }

        public StatsType myState
        {
            get
            {
                return _myState;
            }
            set
            {
                _myState = value;
            }
        }

        private StatsUnit _myUnit = StatsUnit.천단위;

        public StatsUnit myUnit
        {
            get
            {
                return _myUnit;
            }
            set
            {
                _myUnit = value;
            }
        }

        public TabStatsChart()
        {
            //1. Design mode 사용해도 Error 발생하지 않도록 적용하는 코드            
            if (this.DesignMode)
            {
                return;
            }

            InitializeComponent();

            try
            {
                this.cds = c1Chart1.ChartGroups.Group0.ChartData.SeriesList[0];
                this.ax = this.c1Chart1.ChartArea.AxisX;
                this.lc = this.c1Chart1.ChartLabels.LabelsCollection;

                c1Chart1.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.NumericGeneral;
                c1Chart1.ChartArea.AxisY.AnnoFormatString = "N0";
                c1Chart1.ChartArea.AxisY.UnitMajor = 1;
                c1Chart1.ChartArea.AxisY.UnitMinor = 1;
                ClearChart();
            }
            catch
            {

            }
        }

        //초기화
        public void ClearChart()
        {
            try
            {
                ax.ValueLabels.Clear();
                lc.Clear();

                cds.X.Clear();
                cds.Y.Clear();
            }
            catch
            {

            }
        }

        //차트생성
        public void UpdateChart(C1.Win.C1FlexGrid.C1FlexGrid _flex)
        {
            try
            {
                this.copyGrid = _flex; //ClearChart 실행 후 사용해야 오류 발생하지 않음

                //축 텍스트 변경
                c1Chart1.ChartArea.AxisY.Text = _myUnit == StatsUnit.원단위 ? "매출액(원)" : "매출액\n(천원)";

                ax.Max = _flex.Rows.Count - 2 < 2 ? 2 : _flex.Rows.Count - 2 + 0.2;

                string chartAxis = "";
                double chartPrice = 0;

                for (int row = _flex.Rows.Fixed; row < _flex.Rows.Count-1; row++)
                {
                    chartAxis = _myState == StatsType.판매처별 ? AppData.GetSiteName(_flex[row, "site_code"].ToString()) : _flex[row, "date"].ToString().Substring(5);

                    ax.ValueLabels.Add(row, chartAxis);

                    chartPrice = Convert.ToInt64(_flex[row, "sprice"]);
                    if (_myUnit == StatsUnit.천단위 && chartPrice != 0)
                    {
                        chartPrice = Math.Round(chartPrice / 1000);
                    }

                    AddLabel(row - 1, string.Format("{0:N0}", chartPrice));

                    cds.X.Add(row);
                    cds.Y.Add(chartPrice);
                }
                c1Chart1.ChartArea.AxisY.AutoMajor = true;
                c1Chart1.ChartArea.AxisY.AutoMinor = true;
                ax.AnnoMethod = 
                    C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

            }
            catch
            {

            }
        }

        //Tooltip
        private void c1Chart1_ShowTooltip(object sender, ShowTooltipEventArgs e)
        {
            if (sender is C1.Win.C1Chart.ChartDataSeries)
            {
                C1.Win.C1Chart.ChartDataSeries cs = (C1.Win.C1Chart.ChartDataSeries)sender;

                Point c = Control.MousePosition; c = c1Chart1.PointToClient(c);
                int pointIndex = 0;
                int distance = 0;

                // grab point index
                if (cs.Group.CoordToPointIndex(c.X, c.Y, PlotElementEnum.Points, 0, ref pointIndex, ref distance))
                {
                    int row = pointIndex + 1; string toolTip = "";

                    toolTip = _myState == StatsType.판매처별 ? string.Format("{0}\n({1})",AppData.GetSiteName(copyGrid[row, "site_code"].ToString()),copyGrid[row, "site_id"]): copyGrid[row, "date"].ToString().Substring(5);
                    e.TooltipText = toolTip;
                }
                else
                {
                    //툴팁클리어
                    e.TooltipText = "";
                }
            }
        }

        private void AddLabel(int pointIndex, string text)
        {
            try
            {
                label = lc.AddNewLabel();
                label.AttachMethod = C1.Win.C1Chart.AttachMethodEnum.DataIndex;
                label.Compass = C1.Win.C1Chart.LabelCompassEnum.North;
                label.Connected = true;
                label.Visible = true;
                label.Text = text;

                am = label.AttachMethodData;                
                am.GroupIndex = 0;
                am.SeriesIndex = 0;
                am.PointIndex = pointIndex;
                
            }
            catch
            {
            }
        }

        private void TabStatsChart_Load(object sender, EventArgs e)
        {
            try
            {
                c1Chart1.ChartGroups.Group0.ChartType = _chartType;
            }
            catch
            {

            }
        }

        public C1.Win.C1Chart.C1Chart getStatsChart()
        {
            return this.c1Chart1;
        }


        #region Component Designer generated code		

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabStatsChart));
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Chart1
            // 
            this.c1Chart1.BackColor = System.Drawing.SystemColors.Window;
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.Font = new System.Drawing.Font("돋움", 9F);
            this.c1Chart1.Location = new System.Drawing.Point(0, 0);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(1191, 280);
            this.c1Chart1.TabIndex = 2;
            this.c1Chart1.ToolTip.Enabled = true; //Tooltip
            this.c1Chart1.ShowTooltip += new ShowTooltipEventHandler(this.c1Chart1_ShowTooltip);//Tooltip
            // 
            // TabStatsChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1Chart1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabStatsChart";
            this.Size = new System.Drawing.Size(1191, 280);
            this.Load += new System.EventHandler(this.TabStatsChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private C1Chart c1Chart1;
    }
}
