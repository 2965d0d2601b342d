/*
 * Runs one product action over the selected grid rows. Groups pairs each row with the user's shop
 * account that matches its site_code and site_id, drops rows with no matching account, and groups
 * the rest by account and slave_state. The constructor lists those groups with their counts.
 * run_Click rebuilds the same grouping and starts one job per group through
 * ProdProcess.StartWokingDo.
 */
using CommonData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace EMP
{
    /// <summary>
    /// 퀵 작업실행: 고른 판매처 상품 줄을 판매처 아이디와 상태로 묶고, 고른 작업(또는 상태별 기본 작업)으로 판매처 작업을 만든다.
    /// </summary>
    public class TabProdQuickWorkForm : Form
    {
        readonly List<Row> rows;
        ComboBox actionBox;
        ListBox summary;

        /// <summary>
        /// Maps captions to actions; the NONE entry lets each group take the default action for its
        /// state.
        /// </summary>
        static readonly Dictionary<string, DAction> Actions = new Dictionary<string, DAction>
        {
            { "상태별 기본 작업", DAction.NONE },
            { "상품등록", DAction.Prod상품등록 },
            { "상품수정", DAction.Prod상품수정 },
            { "상품재등록", DAction.Prod상품재등록 },
            { "일시품절", DAction.Prod일시품절 },
            { "일시품절복구", DAction.Prod일시품절복구 },
            { "판매취소", DAction.Prod상품취소 },
            { "판매기간연장", DAction.Prod상품연장 },
            { "상태동기화", DAction.Prod상품동기화 },
        };

        public TabProdQuickWorkForm(List<Row> rows)
        {
            this.rows = rows;
            Text = "퀵 작업실행";
            ClientSize = new System.Drawing.Size(460, 360);
            actionBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            actionBox.Items.AddRange(Actions.Keys.ToArray());
            actionBox.SelectedIndex = 0;
            summary = new ListBox { Dock = DockStyle.Fill };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            var run = new Button { Text = "작업실행" };
            run.Click += run_Click;
            bottom.Controls.Add(close);
            bottom.Controls.Add(run);
            Controls.Add(summary);
            Controls.Add(bottom);
            Controls.Add(actionBox);
            CancelButton = close;

            // For example, three rows of one account in one state and two rows in another state
            // give two lines, the first ending in "3건".
            foreach (var g in Groups())
                summary.Items.Add(string.Format("{0}({1}) [{2}] {3:N0}건", g.Key.Item1.Name, g.Key.Item1.ID, g.Key.Item2, g.Count()));
        }

        IEnumerable<IGrouping<Tuple<DMall, string>, Row>> Groups()
        {
            // The grouping is recomputed on every call from rows and the current account list. The
            // key holds the account object returned by FirstOrDefault, so rows for the same
            // account fall into the same group.
            return rows.Select(r => new
            {
                Mall = AppData.User.Malls.FirstOrDefault(o => o.Code == Convert.ToString(r["site_code"]) && o.ID == Convert.ToString(r["site_id"])),
                State = Convert.ToString(r["slave_state"]),
                Row = r
            })
            .Where(o => o.Mall != null)
            .GroupBy(o => Tuple.Create(o.Mall, o.State), o => o.Row);
        }

        /// <summary>
        /// 판매처 아이디/상태 묶음마다 작업을 만든다
        /// </summary>
        private void run_Click(object sender, EventArgs e)
        {
            DAction chosen = Actions[Convert.ToString(actionBox.SelectedItem)];
            int made = 0;
            foreach (var g in Groups())
            {
                var working = new DProdWorkingData();
                // A product code repeated within a group is passed only once.
                working.codes = g.Select(r => Convert.ToString(r["code"])).Distinct().ToArray();
                ProdState state;
                // A state text that is not a ProdState name falls back to 대기.
                working.fromState = Enum.TryParse(g.Key.Item2, out state) ? state : ProdState.대기;
                // With the default choice, ProdProcess picks the action from the group's
                // fromState. A group still left at NONE is skipped and not counted.
                if (chosen == DAction.NONE) ProdProcess.SetRunActionToDPWDByDefault(working);
                else working.RunAction = chosen;
                if (working.RunAction == DAction.NONE) continue;

                // Extension passes the account's default extension days, and register or
                // re-register pass its default set key. Every other action passes 0.
                int value = 0;
                if (working.RunAction == DAction.Prod상품연장) value = ProdProcess.GetDefExtendDays(g.Key.Item1);
                else if (working.RunAction == DAction.Prod상품등록 || working.RunAction == DAction.Prod상품재등록) value = Convert.ToInt32(ProdProcess.GetDefSetPK(g.Key.Item1));
                // 수정: 세트가 없는 상품(가져오기/수동매칭)은 판매처 아이디의 기본 세트로 (StartEditDo 의 baseSetPK)
                ProdProcess.StartWokingDo(working, g.Key.Item1, value, AppWork.GetGroupCode("퀵작업", true), false, true, DialogResult.None, Convert.ToInt32(ProdProcess.GetDefSetPK(g.Key.Item1)));
                made++;
            }
            MessageBox.Show(made > 0 ? string.Format("{0:N0}개의 작업을 만들었습니다.", made) : "만들 작업이 없습니다.");
            // When at least one job was made, the form's DialogResult becomes OK; otherwise it is
            // left unchanged.
            if (made > 0) DialogResult = DialogResult.OK;
        }
    }
}
