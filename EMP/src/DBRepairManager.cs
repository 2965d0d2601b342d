/*
 * Checks every table of the order database, then the product database, with MySQL CHECK TABLE, and
 * runs REPAIR TABLE on faulty tables when the option is ticked. DoWork runs on the base form's
 * worker thread and opens one connection per database in turn. It passes each connection to the
 * static CheckAndRepair, which appends one line per faulty table to the shared results list. After
 * the worker ends, WorkCompleted copies that list into the list box on the UI thread and lets the
 * base class show the summary.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// DB 복구도구: 주문DB와 상품DB의 모든 테이블을 CHECK TABLE 로 점검하고, 이상이 있는 테이블은 REPAIR TABLE 로 고친다.
    /// </summary>
    public class DBRepairManager : DBWorkForm
    {
        private CheckBox chkRepair;
        private ListBox resultList;
        /// <summary>
        /// Filled by the worker thread during DoWork and read by WorkCompleted only after the
        /// worker has ended; it holds one entry per faulty table.
        /// </summary>
        private readonly List<string> results = new List<string>();

        public DBRepairManager()
        {
            Text = "DB 복구도구";
            infoLabel.Text = "주문DB와 상품DB의 테이블을 점검합니다.\n이상이 있는 테이블은 복구합니다. (작업중에는 다른 작업을 하지 마십시오)";
            chkRepair = new CheckBox { Text = "이상이 있으면 복구", Checked = true, AutoSize = true, Location = new Point(0, 0) };
            resultList = new ListBox { Location = new Point(0, 22), Size = new Size(436, 48) };
            optionPanel.Controls.AddRange(new Control[] { chkRepair, resultList });
        }

        /// <summary>
        /// 한 DB의 테이블 점검 (복구한 테이블 수)
        /// </summary>
        public static int CheckAndRepair(BeatMysql m, bool repair, List<string> results, Action<int, int, string> progress)
        {
            DataTable tables = DBQuery.Select(m, "show tables");
            int repaired = 0, i = 0;
            foreach (DataRow r in tables.Rows)
            {
                string t = Convert.ToString(r[0]);
                i++;
                if (progress != null) progress(i, tables.Rows.Count, t + " 점검중...");
                DataTable chk = DBQuery.Select(m, string.Format("check table `{0}`", t));
                // A table is faulty if any result row has Msg_type error, or Msg_type status with
                // a Msg_text other than OK; rows of any other Msg_type are ignored.
                var bad = chk.Rows.Cast<DataRow>().Where(o => Convert.ToString(o["Msg_type"]).ToLower() == "error" || (Convert.ToString(o["Msg_type"]).ToLower() == "status" && Convert.ToString(o["Msg_text"]).ToUpper() != "OK")).ToList();
                if (bad.Count == 0) continue;
                string msg = string.Join(", ", bad.Select(o => Convert.ToString(o["Msg_text"])).ToArray());
                if (repair)
                {
                    DataTable rep = DBQuery.Select(m, string.Format("repair table `{0}`", t));
                    // The text of the last REPAIR result row is taken as the outcome, and an empty
                    // result gives an empty text.
                    string st = rep.Rows.Count > 0 ? Convert.ToString(rep.Rows[rep.Rows.Count - 1]["Msg_text"]) : "";
                    results.Add(string.Format("{0}: {1} -> 복구 {2}", t, msg, st));
                    // Counted whenever REPAIR has been run, whatever the outcome text says.
                    repaired++;
                }
                else
                {
                    results.Add(string.Format("{0}: {1}", t, msg));
                }
            }
            return repaired;
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            results.Clear();
            bool repair = chkRepair.Checked;
            int n = 0;
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                // The order DB fills the first half of the bar: with 40 tables, table 10 reports
                // 10 of 80, which is 12%.
                n += CheckAndRepair(m, repair, results, (v, max, msg) => Report(v, max * 2, "[주문DB] " + msg));
            }
            using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                // The product DB fills the second half by offsetting with its own table count:
                // with 20 tables, table 5 reports 25 of 40, which is 62%. A cancel request comes
                // out of Report as an exception, which leaves the using block and closes the
                // connection.
                n += CheckAndRepair(m, repair, results, (v, max, msg) => Report(max + v, max * 2, "[상품DB] " + msg));
            }
            // One result line per faulty table, so the count shown is of faulty tables, while n
            // adds only those that went through REPAIR.
            ResultMessage = results.Count == 0 ? "모든 테이블이 정상입니다." : string.Format("{0}개 테이블에 이상이 있었습니다.{1}", results.Count, repair ? string.Format(" ({0}개 복구)", n) : "");
        }

        protected override void WorkCompleted()
        {
            resultList.Items.Clear();
            resultList.Items.AddRange(results.ToArray());
            base.WorkCompleted();
        }
    }
}
