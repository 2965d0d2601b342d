/*
 * Log cleanup built on DBWorkForm. After confirmation, DoWork turns the chosen retention of 6, 12
 * or 24 months into a cutoff date. It opens two connections, one with the product connection
 * string and one with the log connection string. DeleteLogs removes older rows from each LogTables
 * entry on the first, then, on the second, removes work-log rows tied to old work entries and then
 * those entries. With optimize set, it runs OPTIMIZE TABLE after each table. The total of deleted
 * rows becomes the result message.
 */
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 로그삭제 / DB 최적화: 지난 기간의 로그(개인정보조회, 삭제, 기능호출, 작업)를 지우고 테이블을 최적화한다.
    /// </summary>
    public class DBOptimize : DBWorkForm
    {
        private ComboBox cbMonths;
        private CheckBox chkOptimize;

        /// <summary>
        /// 지울 로그 테이블, 날짜 컬럼과 남길 줄 (상품DB). 개인정보조회 로그의 POWER 는 남긴다 (mainForm.DeletePrivacyLog)
        /// </summary>
        public static readonly string[][] LogTables = new string[][]
        {
            new[] { AppData.TB_PrivacyLog, "wdate", " and type != 'POWER'" },
            new[] { "delete_log", "wdate", "" },
            new[] { "function_call_log", "wdate", "" },
        };

        public DBOptimize()
        {
            Text = "로그삭제 / DB 최적화";
            infoLabel.Text = "선택한 기간보다 오래된 로그(개인정보 조회/삭제/기능호출/작업 기록)를 지웁니다.";
            Label lb = new Label { Text = "보관 기간", AutoSize = true, Location = new Point(0, 6) };
            cbMonths = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 2), Width = 120 };
            cbMonths.Items.AddRange(new object[] { "6개월", "12개월", "24개월" });
            cbMonths.SelectedIndex = 0;
            chkOptimize = new CheckBox { Text = "지운 뒤 테이블 최적화(OPTIMIZE)", Checked = true, AutoSize = true, Location = new Point(0, 34) };
            optionPanel.Controls.AddRange(new Control[] { lb, cbMonths, chkOptimize });
        }

        /// <summary>
        /// before 보다 오래된 로그를 지운다 (지운 줄 수). 작업 기록은 로그DB(ml)의 work 와 그 작업의 work_log_* (mainForm.DeleteWorkLog)
        /// </summary>
        public static int DeleteLogs(BeatMysql m, BeatMysql ml, DateTime before, bool optimize, Action<int, int, string> progress)
        {
            int deleted = 0, i = 0;
            foreach (string[] t in LogTables)
            {
                i++;
                if (progress != null) progress(i, LogTables.Length, t[0] + " 정리중...");
                // Tables absent from this database are skipped instead of failing the run.
                if (!m.TableExists(t[0])) continue;
                // The third entry is appended after the date test as it is, so privacy-log rows of
                // type POWER stay regardless of the cutoff.
                deleted += DBQuery.Execute(m, string.Format("delete from `{0}` where `{1}` < @before{2}", t[0], t[1], t[2]), "@before", before);
                if (optimize)
                {
                    // OPTIMIZE TABLE returns a status result set, which is why it goes through
                    // Select.
                    DBQuery.Select(m, string.Format("optimize table `{0}`", t[0]));
                }
            }
            // Reports the last step again with the work-table text, since the work cleanup has no
            // step number of its own.
            if (progress != null) progress(LogTables.Length, LogTables.Length, AppData.TB_Work + " 정리중...");
            // Without the work table the child logs cannot be matched to dates, so they are left
            // alone.
            if (!ml.TableExists(AppData.TB_Work)) return deleted;
            foreach (string t in new[] { AppData.TB_WorkLogCS, AppData.TB_WorkLogOrder, AppData.TB_WorkLogProd })
            {
                // Child rows are deleted through a join on pid before the work rows, because once
                // those are gone there is no date left to match them by.
                if (ml.TableExists(t))
                    deleted += DBQuery.Execute(ml, string.Format("delete l from `{0}` l inner join `{1}` w on l.pid = w.pid where w.wdate < @before", t, AppData.TB_Work), "@before", before);
            }
            deleted += DBQuery.Execute(ml, string.Format("delete from `{0}` where wdate < @before", AppData.TB_Work), "@before", before);
            if (optimize)
            {
                DBQuery.Select(ml, string.Format("optimize table `{0}`", AppData.TB_Work));
            }
            return deleted;
        }

        public override void Start()
        {
            if (!AppData.DoConfirm(string.Format("{0}보다 오래된 로그를 지웁니다. 계속하시겠습니까?", cbMonths.Text))) return;
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            // Index 0..2 maps to 6, 12 or 24 months, and Math.Max turns -1 into the first entry.
            int months = new[] { 6, 12, 24 }[Math.Max(0, cbMonths.SelectedIndex)];
            bool opt = chkOptimize.Checked;
            using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            using (BeatMysql ml = new BeatMysql(AppData.User.UserConnLog, AppData.ShowServerError))
            {
                // DateTime.Today is midnight, so with 6 months the cutoff is midnight six months
                // back. The tests use strict less-than, so rows at that instant stay.
                int n = DeleteLogs(m, ml, DateTime.Today.AddMonths(-months), opt, (v, max, msg) => Report(v, max, msg));
                ResultMessage = string.Format("로그 {0:N0}건을 지웠습니다.", n);
            }
        }
    }
}
