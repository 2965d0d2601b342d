/*
 * Exports tables of the user's MySQL database to text files. GetDBTableList supplies the table
 * names, minus those in AppData.DB_BACKUP_IGNORE_TABLES, and MakeDBTableFile dumps one named table
 * through AppData.ToMysqlExportText. Large order tables are split into numbered chunk files, and
 * three tables can be limited to recent rows.
 */
namespace EMP
{
    using System;
    using CommonLib;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;

    public class DBProcess
    {
        /// <summary>
        /// Fills TableList with names read from the "Tables_in_&lt;db&gt;" column; if anything
        /// throws, TableList keeps whatever the caller passed in.
        /// </summary>
        public static void GetDBTableList(BeatMysql m, ref string[] TableList)
        {
            try
            {
                string query = "show tables from " + AppData.User.DB_Name;
                using (var ds = m.GetDataSet(query, "TABLES"))
                {
                    TableList = ds.Tables[0].AsEnumerable()
                            .Select(o => Convert.ToString(o["Tables_in_" + AppData.User.DB_Name]))
                            .Where(o => !AppData.DB_BACKUP_IGNORE_TABLES.Contains(o)).ToArray();
                }
            }
            catch { }
        }

        public static string MakeDBTableFile(BeatMysql m, string tbname, string Folder, int maxLimit1, int maxLimit2, int backUpDate)
        {
            string filePath = Folder + tbname;
            string addWhere = "";

            // A negative backUpDate is a month offset, so -3 keeps only rows with wdate after
            // midnight three months before today, and only for cs, order_cmt and order_master.
            if(backUpDate < 0)
            {
                if (tbname.Equals("cs") || tbname.Equals("order_cmt") || tbname.Equals("order_master"))
                {
                    addWhere = string.Format("where wdate > '{0}'", DateTime.Today.AddMonths(backUpDate).ToString("yyyy-MM-dd 00:00:00"));
                }
            }

            int total1 = m.SelectCountQuery(string.Format("select count(*) from {0} {1}", tbname, addWhere));

            int limits = 0;
            int pages = 0;

            Dictionary<string, int> limitDic = new Dictionary<string, int>();
            limitDic.Add("order_master", maxLimit1);
            limitDic.Add("order_cmt", maxLimit2);

            // Only order_master and order_cmt are paged, and only when their row count exceeds
            // their limit. For example, 2500 rows with a limit of 1000 gives 3 pages. In every
            // other case pages stays 0 and one query dumps the whole table.
            if (limitDic.ContainsKey(tbname) && total1 > limitDic[tbname]) { 
                limits = limitDic[tbname];
                pages = (int)Math.Ceiling(Convert.ToDouble(total1) / Convert.ToDouble(limits));
            }
            

            string field = "*";
            string orderBy = "";
            using (var ds0 = m.GetDataSet(string.Format("show columns FROM {0}", tbname), tbname))
            {
                // Builds the select list: tinyint(1) columns come out as one character,
                // gprivate_no is decoded with AppData.SecureDBKey into a 13-character string, and
                // every other column is quoted as-is.
                field = string.Join(",", ds0.Tables[tbname].AsEnumerable()
                       .Select(o => o["Type"].Equals("tinyint(1)") ? string.Format("CONVERT(`{0}`, CHAR(1)) as {0}", o["Field"]) :
                                    o["Field"].Equals("gprivate_no") ? string.Format("CAST(DECODE({0},'{1}') as CHAR(13)) as gprivate_no", o["Field"], AppData.SecureDBKey) :
                                    string.Format("`{0}`", o["Field"])).ToArray());
                // Paged queries sort by the primary key, or by every column when the table has
                // none, so that LIMIT offsets walk the rows in a fixed order.
                var keys = ds0.Tables[tbname].AsEnumerable().Where(o => o["Key"].Equals("PRI")).Select(o => string.Format("`{0}`", o["Field"])).ToArray();
                if (keys.Length == 0)
                {
                    keys = ds0.Tables[tbname].AsEnumerable().Select(o => string.Format("`{0}`", o["Field"])).ToArray();
                }
                orderBy = "order by " + string.Join(",", keys);
            }

            using (DataSet ds = new DataSet())
            {
                string query = "";

                if (pages == 0)
                {
                    query = string.Format("SELECT {1} FROM {0} {2}", tbname, field, addWhere);
                    m.FillDataSet(query, tbname, ds, true);
                    AppData.ToMysqlExportText(ds.Tables[tbname], filePath, false);
                }
                else
                {
                    string tmpFn = "";
                    for (int page = 0; page < pages; page++)
                    {
                        query = string.Format("SELECT {3} FROM {0} {4} {5} limit {1},{2}", tbname, page * limits, limits, field, addWhere, orderBy);
                        m.FillDataSet(query, tbname, ds, true);
                        // Zero-pads the page number to the width of the page count. With 12 pages,
                        // page 3 becomes "(03)" and page 10 becomes "(10)".
                        int poolCnt = pages.ToString().Length - page.ToString().Length;
                        string zeroPool = "";
                        for (int p = 0; p < poolCnt; p++)
                        {
                            zeroPool += "0";
                        }
                        tmpFn = filePath + "(" + zeroPool + page + ")";
                        AppData.ToMysqlExportText(ds.Tables[tbname], tmpFn, false);
                    }
                    // Only the path of the last chunk file is returned.
                    filePath = tmpFn;
                }

            }


            return filePath;
        }
    }
}
