// Stand-in for ComponentOne C1.Win.C1Chart (commercial, served by no registry): a chart control that keeps its groups,
// series, axes and labels and draws them plainly with GDI+ (lines for XY plots, bars, or a pie), with value labels,
// a legend and tool tips. The designer's PropBag string is kept as given.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : ScrollableControl, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkCyan, Color.Chocolate, Color.SlateGray };
        private readonly Area chartArea = new Area();
        private readonly ChartGroups chartGroups;
        private readonly ChartLabels chartLabels = new ChartLabels();
        private readonly Legend legend = new Legend();
        private readonly ChartToolTip toolTip = new ChartToolTip();
        private readonly ToolTip tip = new ToolTip();
        private string lastTip;

        public event ShowTooltipEventHandler ShowTooltip;

        public C1Chart()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
            chartGroups = new ChartGroups(this);
        }

        public Area ChartArea { get { return chartArea; } }
        public ChartGroups ChartGroups { get { return chartGroups; } }
        public ChartLabels ChartLabels { get { return chartLabels; } }
        public Legend Legend { get { return legend; } }
        public ChartToolTip ToolTip { get { return toolTip; } }
        /// <summary>
        /// PropBag is only stored in this stub and nothing reads it, whereas ComponentOne's chart
        /// loads the designer's serialized settings from this string.
        /// </summary>
        public string PropBag { get; set; }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        internal Rectangle PlotRect
        {
            get
            {
                int legendWidth = legend.Visible ? 140 : 0;
                return new Rectangle(60, 20, Math.Max(10, ClientSize.Width - 80 - legendWidth), Math.Max(10, ClientSize.Height - 60));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var group = chartGroups.Group0;
            var all = group.ChartData.SeriesList;
            Rectangle r = PlotRect;
            if (group.ChartType == Chart2DTypeEnum.Pie) DrawPie(g, r, all);
            else DrawXY(g, r, group);
            if (legend.Visible) DrawLegend(g, all, new Point(r.Right + 20, r.Top));
        }

        private void DrawXY(Graphics g, Rectangle r, ChartGroup group)
        {
            var pens = SystemPens.ControlDark;
            g.DrawLine(pens, r.Left, r.Bottom, r.Right, r.Bottom);
            g.DrawLine(pens, r.Left, r.Top, r.Left, r.Bottom);
            double xmin, xmax, ymin, ymax;
            group.Range(out xmin, out xmax, out ymin, out ymax);
            if (!double.IsNaN(chartArea.AxisX.Max)) xmax = chartArea.AxisX.Max;
            if (xmax <= xmin) xmax = xmin + 1;
            if (ymax <= ymin) ymax = ymin + 1;
            group.Map = (x, y) => new PointF((float)(r.Left + (x - xmin) / (xmax - xmin) * r.Width), (float)(r.Bottom - (y - ymin) / (ymax - ymin) * r.Height));

            // y axis: five steps with their values
            for (int i = 0; i <= 5; i++)
            {
                double v = ymin + (ymax - ymin) * i / 5;
                float y = r.Bottom - r.Height * i / 5f;
                g.DrawLine(SystemPens.ControlLight, r.Left, y, r.Right, y);
                string s = v.ToString(string.IsNullOrEmpty(chartArea.AxisY.AnnoFormatString) ? "N0" : chartArea.AxisY.AnnoFormatString);
                var size = g.MeasureString(s, Font);
                g.DrawString(s, Font, Brushes.Black, r.Left - size.Width - 2, y - size.Height / 2);
            }
            if (!string.IsNullOrEmpty(chartArea.AxisY.Text)) g.DrawString(chartArea.AxisY.Text, Font, Brushes.Black, 2, 2);

            // x axis: value labels where they are given, else the x values
            if (chartArea.AxisX.AnnoMethod == AnnotationMethodEnum.ValueLabels)
                foreach (var vl in chartArea.AxisX.ValueLabels)
                {
                    var p = group.Map(vl.NumericValue, ymin);
                    var size = g.MeasureString(vl.Text, Font);
                    g.DrawString(vl.Text, Font, Brushes.Black, p.X - size.Width / 2, r.Bottom + 4);
                }

            var series = group.ChartData.SeriesList;
            int barCount = Math.Max(1, series.Count);
            for (int s = 0; s < series.Count; s++)
            {
                var cs = series[s];
                var color = Palette[s % Palette.Length];
                var points = cs.Points(group.Map);
                if (group.ChartType == Chart2DTypeEnum.Bar)
                {
                    float w = Math.Max(4f, r.Width / Math.Max(1f, (float)(xmax - xmin)) / (barCount + 1));
                    using (var b = new SolidBrush(color))
                        foreach (var p in points) g.FillRectangle(b, p.X - w * barCount / 2 + w * s, p.Y, w, Math.Max(0, r.Bottom - p.Y));
                }
                else
                {
                    using (var pen = new Pen(color, 2))
                    {
                        if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                        foreach (var p in points) g.FillEllipse(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                        foreach (var p in points) g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
                    }
                }
            }

            // labels attached to data points
            foreach (var l in chartLabels.LabelsCollection)
            {
                if (!l.Visible || l.AttachMethod != AttachMethodEnum.DataIndex) continue;
                var d = l.AttachMethodData;
                var grp = chartGroups[d.GroupIndex];
                if (grp.Map == null || d.SeriesIndex >= grp.ChartData.SeriesList.Count) continue;
                var pts = grp.ChartData.SeriesList[d.SeriesIndex].Points(grp.Map);
                if (d.PointIndex < 0 || d.PointIndex >= pts.Count) continue;
                var size = g.MeasureString(l.Text, Font);
                var at = pts[d.PointIndex];
                float y = l.Compass == LabelCompassEnum.North ? at.Y - size.Height - 4 : at.Y + 4;
                g.DrawString(l.Text, Font, Brushes.Black, at.X - size.Width / 2, y);
            }
        }

        private void DrawPie(Graphics g, Rectangle r, ChartDataSeriesCollection series)
        {
            double total = 0;
            foreach (var s in series) total += s.FirstValue;
            if (total <= 0) return;
            int d = Math.Min(r.Width, r.Height) - 40;
            var pie = new Rectangle(r.Left + (r.Width - d) / 2, r.Top + (r.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < series.Count; i++)
            {
                var s = series[i];
                float sweep = (float)(s.FirstValue / total * 360);
                double mid = (start + sweep / 2) * Math.PI / 180;
                var slice = pie;
                slice.Offset((int)(Math.Cos(mid) * s.Offset / 2), (int)(Math.Sin(mid) * s.Offset / 2));
                using (var b = new SolidBrush(Palette[i % Palette.Length])) g.FillPie(b, slice, start, sweep);
                g.DrawPie(Pens.White, slice, start, sweep);
                if (s.DataLabel.Visible && !string.IsNullOrEmpty(s.DataLabel.Text))
                {
                    float rad = d / 2f + 10 + s.DataLabel.Offset;
                    g.DrawString(s.DataLabel.Text, Font, Brushes.Black, (float)(slice.Left + d / 2f + Math.Cos(mid) * rad), (float)(slice.Top + d / 2f + Math.Sin(mid) * rad));
                }
                s.Slice = new Tuple<Rectangle, float, float>(slice, start, sweep);
                start += sweep;
            }
        }

        private void DrawLegend(Graphics g, ChartDataSeriesCollection series, Point at)
        {
            if (!string.IsNullOrEmpty(legend.Text)) { g.DrawString(legend.Text, new Font(Font, FontStyle.Bold), Brushes.Black, at); at.Y += 20; }
            for (int i = 0; i < series.Count; i++)
            {
                using (var b = new SolidBrush(Palette[i % Palette.Length])) g.FillRectangle(b, at.X, at.Y + 3, 10, 10);
                g.DrawString(series[i].Label ?? "", Font, Brushes.Black, at.X + 14, at.Y);
                at.Y += 18;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!toolTip.Enabled) return;
            var hit = SeriesAt(e.Location);
            string text = null;
            if (hit != null)
            {
                var args = new ShowTooltipEventArgs(hit.TooltipText);
                ShowTooltip?.Invoke(hit, args);
                text = args.TooltipText;
            }
            if (text == lastTip) return;
            lastTip = text;
            if (string.IsNullOrEmpty(text)) tip.Hide(this); else tip.Show(text, this, e.X + 12, e.Y + 12);
        }

        private ChartDataSeries SeriesAt(Point p)
        {
            var group = chartGroups.Group0;
            foreach (var s in group.ChartData.SeriesList)
            {
                if (s.Slice != null)
                {
                    var sl = s.Slice.Item1;
                    double dx = p.X - (sl.Left + sl.Width / 2.0), dy = p.Y - (sl.Top + sl.Height / 2.0);
                    if (dx * dx + dy * dy > sl.Width * sl.Width / 4.0) continue;
                    double a = Math.Atan2(dy, dx) * 180 / Math.PI;
                    while (a < s.Slice.Item2) a += 360;
                    if (a <= s.Slice.Item2 + s.Slice.Item3) return s;
                }
                else if (group.Map != null)
                {
                    foreach (var q in s.Points(group.Map))
                        if (Math.Abs(q.X - p.X) <= 6 && Math.Abs(q.Y - p.Y) <= 6) return s;
                }
            }
            return null;
        }
    }

    public class Area
    {
        private readonly Axis axisX = new Axis();
        private readonly Axis axisY = new Axis();

        public Axis AxisX { get { return axisX; } }
        public Axis AxisY { get { return axisY; } }
    }

    public class Axis
    {
        private readonly ValueLabelsCollection valueLabels = new ValueLabelsCollection();

        public FormatEnum AnnoFormat { get; set; }
        public string AnnoFormatString { get; set; }
        public AnnotationMethodEnum AnnoMethod { get; set; }
        public double Max { get; set; } = double.NaN;
        /// <summary>
        /// UnitMajor, UnitMinor, AutoMajor and AutoMinor are stored but ignored when drawing: this
        /// stub always draws five evenly spaced y steps, while ComponentOne's chart spaces its
        /// ticks and grid lines by these units when the automatic flags are off.
        /// </summary>
        public double UnitMajor { get; set; }
        public double UnitMinor { get; set; }
        public bool AutoMajor { get; set; } = true;
        public bool AutoMinor { get; set; } = true;
        public string Text { get; set; }
        public ValueLabelsCollection ValueLabels { get { return valueLabels; } }
    }

    public class ValueLabel
    {
        internal ValueLabel(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }
        internal double NumericValue { get { return Convert.ToDouble(Value); } }
    }

    public class ValueLabelsCollection : Collection<ValueLabel>
    {
        public ValueLabel Add(object value, string text)
        {
            var l = new ValueLabel(value, text);
            Add(l);
            return l;
        }
    }

    public class ChartGroups
    {
        private readonly ChartGroup[] groups;

        internal ChartGroups(C1Chart chart)
        {
            groups = new[] { new ChartGroup(0), new ChartGroup(1) };
            // a new chart has one series in its first group
            groups[0].ChartData.SeriesList.AddNewSeries();
        }

        public ChartGroup Group0 { get { return groups[0]; } }
        public ChartGroup this[int index] { get { return groups[index]; } }
    }

    public class ChartGroup
    {
        private readonly ChartData chartData;

        internal ChartGroup(int index)
        {
            chartData = new ChartData(this);
        }

        public Chart2DTypeEnum ChartType { get; set; }
        public ChartData ChartData { get { return chartData; } }

        // from data values to the control's points, set at each paint
        internal Func<double, double, PointF> Map;

        // the data point of a series of this group nearest to the control point (x, y)
        public bool CoordToPointIndex(int x, int y, PlotElementEnum element, int seriesIndex, ref int pointIndex, ref int distance)
        {
            if (Map == null || seriesIndex < 0 || seriesIndex >= chartData.SeriesList.Count) return false;
            var pts = chartData.SeriesList[seriesIndex].Points(Map);
            if (pts.Count == 0) return false;
            double best = double.MaxValue;
            for (int i = 0; i < pts.Count; i++)
            {
                double d = Math.Sqrt((pts[i].X - x) * (pts[i].X - x) + (pts[i].Y - y) * (pts[i].Y - y));
                if (d < best) { best = d; pointIndex = i; }
            }
            distance = (int)best;
            return true;
        }

        internal void Range(out double xmin, out double xmax, out double ymin, out double ymax)
        {
            xmin = double.MaxValue; xmax = double.MinValue; ymin = 0; ymax = double.MinValue;
            foreach (var s in chartData.SeriesList)
                for (int i = 0; i < s.Count; i++)
                {
                    double x = s.XAt(i), y = s.YAt(i);
                    xmin = Math.Min(xmin, x); xmax = Math.Max(xmax, x);
                    ymin = Math.Min(ymin, y); ymax = Math.Max(ymax, y);
                }
            if (xmin == double.MaxValue) { xmin = 0; xmax = 1; }
            if (ymax == double.MinValue) ymax = 1;
        }
    }

    public class ChartData
    {
        private readonly ChartDataSeriesCollection seriesList;

        internal ChartData(ChartGroup group) { seriesList = new ChartDataSeriesCollection(group); }

        public ChartDataSeriesCollection SeriesList { get { return seriesList; } }
    }

    public class ChartDataSeriesCollection : Collection<ChartDataSeries>
    {
        private readonly ChartGroup group;

        internal ChartDataSeriesCollection(ChartGroup group) { this.group = group; }

        public ChartDataSeries AddNewSeries()
        {
            var s = new ChartDataSeries(group);
            Add(s);
            return s;
        }
    }

    public class ChartDataSeries
    {
        private readonly ChartDataArray x = new ChartDataArray();
        private readonly ChartDataArray y = new ChartDataArray();
        private readonly ChartGroup group;
        private readonly PointData pointData;
        private readonly Label dataLabel = new Label();
        internal Tuple<Rectangle, float, float> Slice;

        internal ChartDataSeries(ChartGroup group)
        {
            this.group = group;
            pointData = new PointData(this);
        }

        public ChartDataArray X { get { return x; } }
        public ChartDataArray Y { get { return y; } }
        public ChartGroup Group { get { return group; } }
        public PointData PointData { get { return pointData; } }
        public string Label { get; set; }
        public Label DataLabel { get { return dataLabel; } }
        public string TooltipText { get; set; }
        public int Offset { get; set; }

        internal int Count { get { return Math.Max(x.Count, y.Count); } }
        internal double XAt(int i) { return i < x.Count && x[i] != null ? Convert.ToDouble(x[i]) : i; }
        internal double YAt(int i) { return i < y.Count && y[i] != null ? Convert.ToDouble(y[i]) : 0; }
        internal double FirstValue { get { return y.Count > 0 && y[0] != null ? Convert.ToDouble(y[0]) : 0; } }

        internal List<PointF> Points(Func<double, double, PointF> map)
        {
            var list = new List<PointF>();
            for (int i = 0; i < y.Count; i++) list.Add(map(XAt(i), YAt(i)));
            return list;
        }
    }

    // The values of one coordinate of a series.
    public class ChartDataArray : Collection<object>
    {
        internal void SetLength(int n)
        {
            while (Count > n) RemoveAt(Count - 1);
            while (Count < n) Add(null);
        }
    }

    public class PointData
    {
        private readonly ChartDataSeries series;

        internal PointData(ChartDataSeries series) { this.series = series; }

        // the number of points: setting it grows or cuts both coordinates
        public int Length
        {
            get { return series.Y.Count; }
            set { series.X.SetLength(value); series.Y.SetLength(value); }
        }
    }

    public class ChartLabels
    {
        private readonly LabelsCollection labels = new LabelsCollection();

        public LabelsCollection LabelsCollection { get { return labels; } }
    }

    public class LabelsCollection : Collection<Label>
    {
        public Label AddNewLabel()
        {
            var l = new Label();
            Add(l);
            return l;
        }
    }

    public class Label
    {
        private readonly AttachMethodData attachMethodData = new AttachMethodData();

        public AttachMethodEnum AttachMethod { get; set; }
        public AttachMethodData AttachMethodData { get { return attachMethodData; } }
        public LabelCompassEnum Compass { get; set; }
        /// <summary>
        /// Connected and Offset are ignored in this stub, which puts a data-index label just above
        /// its point for North and just below it otherwise; ComponentOne's chart uses them to draw
        /// a line to the point and to move the label away from it.
        /// </summary>
        public bool Connected { get; set; }
        public bool Visible { get; set; }
        public string Text { get; set; }
        public int Offset { get; set; }
    }

    public class AttachMethodData
    {
        public int GroupIndex { get; set; }
        public int SeriesIndex { get; set; }
        public int PointIndex { get; set; }
    }

    public class Legend
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
    }

    public class ChartToolTip
    {
        public bool Enabled { get; set; }
        /// <summary>
        /// SelectAction is kept but not used here, so the tip follows mouse movement whatever it is
        /// set to, unlike ComponentOne's chart, where it picks the mouse action that shows the tip.
        /// </summary>
        public SelectActionEnum SelectAction { get; set; }
    }

    public class ShowTooltipEventArgs : EventArgs
    {
        public ShowTooltipEventArgs(string tooltipText) { TooltipText = tooltipText; }

        public string TooltipText { get; set; }
    }

    // sender is the series under the mouse
    public delegate void ShowTooltipEventHandler(object sender, ShowTooltipEventArgs e);

    public enum AnnotationMethodEnum { Values, ValueLabels }

    public enum AttachMethodEnum { Coordinate, DataIndex }

    public enum Chart2DTypeEnum { XYPlot, Bar, Pie }

    public enum FormatEnum { NumericGeneral }

    public enum LabelCompassEnum { North, SouthEast }

    public enum PlotElementEnum { Points }

    public enum SelectActionEnum { Click }
}
