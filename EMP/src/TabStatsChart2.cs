using System;
using System.Windows.Forms;
using C1.Win.C1Chart;
using System.Linq;

namespace EMP
{
    // 1. SUM
    // 2. For each Group ==> Add Series
    public partial class TabStatsChart2 : UserControl
    {
        ChartDataSeriesCollection cds;
        long Total;
        public TabStatsChart2()
        {
            if (DesignMode) return;
            this.InitializeComponent();

            try
            {
                cds = c1Chart1.ChartGroups[0].ChartData.SeriesList;
                ClearChart();
            }
            catch { }
        }

        public void ClearChart()
        {
            try
            {
                cds.Clear();
            }
            catch { }
        }

        public void UpdateChart(C1.Win.C1FlexGrid.C1FlexGrid _flex)
        {
            try
            {
                ChartDataSeries cd;
                //기본설정
                var tot = _flex.Rows.Cast<C1.Win.C1FlexGrid.Row>().Where(o => o.Index > 0 && o.Index < _flex.Rows.Count - 1);
                // Row 0 and the last grid row are left out of both this total and the groups
                // below. Total must be set before any EditSeries call, because every slice's
                // percentage is divided by it.
                Total = tot.Sum(o => Convert.ToInt64(o["sprice"]));
                var groups = _flex.Rows.Cast<C1.Win.C1FlexGrid.Row>().Where(o => o.Index > 0 && o.Index < _flex.Rows.Count - 1)
                                   .GroupBy(o => o["site_code"])
                                   .Select(o => new { siteCode = o.Key, sprice = o.Sum(p => Convert.ToInt64(p["sprice"])) })
                                   .OrderByDescending(o => o.sprice).ToList();

                // TOP5
                int sc = 0;
                foreach (var o in groups)
                {
                    sc++;
                    // sc reaches 6 only when a sixth group exists, so with 8 sites there are five
                    // named slices and one slice summing the remaining 3.
                    if (sc > 5) break;
                    cd = cds.AddNewSeries();
                    // Groups are sorted by descending sales, so this pulls out the largest slice.
                    if(sc == 1) cd.Offset = 20;
                    EditSeries(cd, o.sprice, AppData.GetSiteName(o.siteCode.ToString()));
                }
                if(sc >= 6)
                {
                    cd = cds.AddNewSeries();
                    EditSeries(cd, groups.GetRange(5, groups.Count - 5).Sum(o => Convert.ToInt64(o.sprice)), "기타");
                }
                c1Chart1.Legend.Visible = true;
                c1Chart1.Legend.Text = "매출TOP5";
            }
            catch { }
        }
        private void EditSeries(ChartDataSeries Series, object data, string site)
        {
            try
            {
                // Each series holds one point and forms one pie slice.
                Series.PointData.Length = 1;
                Series.Y[0] = data;
                // Rounded to a whole percent: 250 of 1000 shows "25%".
                Series.Label = string.Format("{0} ({1}%)", site, Math.Round(Convert.ToDouble(Series.Y[0]) * 100 / Total));
                Series.DataLabel.Compass = LabelCompassEnum.SouthEast;
                Series.DataLabel.Offset = -5;
                Series.DataLabel.Text = site;
                Series.DataLabel.Visible = true;
                Series.TooltipText = string.Format("{0} ({1:N0})", site, Series.Y[0]);
            }
            catch { }
        }
        public C1.Win.C1Chart.C1Chart getStatsChart()
        {
            return this.c1Chart1;
        }
    }
}
