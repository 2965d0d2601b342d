/*
 * Builds the form settings and order tables used for Excel output, printing and invoice printing,
 * and merges orders that ship together. Form rows are loaded from MySQL, and the form's xml column
 * is expanded into a settings table. GetOutputDataSet picks the form that fits the OutputType and
 * passes it on. ProcOrderDataSetOldVersion groups the rows of an order table by a key that the
 * form sets. For each group, SetGroupKey gives one shared number, written back to the order table
 * unless only printing. CheckGroupDeliv and CheckGroupDelivPrice choose the group's delivery
 * method and delivery fee.
 */
using DALROZA;
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Yogesh.ExcelXml;

namespace EMP
{
    //화면에서 사용하는 함수 모음
    public partial class OrderProcess
    {
    
        /// <summary>
        /// Rewrites ds in place. All rows are replaced by grouped rows, and new sum_* and
        /// temp_group_key columns are added. Because those columns are added without a check, ds
        /// must not already have them, or Columns.Add throws. FormInfo must have at least one row,
        /// since every setting is read from Rows[0].
        /// </summary>
        public static void ProcOrderDataSetOldVersion(DataTable ds, DataTable FormInfo, BeatMysql m, bool Grouping, OutputType type)
        {
            string vgroup_deliv_key = Convert.ToString(FormInfo.Rows[0]["group_deliv_key"]);
            string vgroup_deliv_opt1 = Convert.ToString(FormInfo.Rows[0]["group_deliv_opt1"]);
            string vgroup_deliv_opt2 = Convert.ToString(FormInfo.Rows[0]["group_deliv_opt2"]);
            // Empty settings fall back to defaults. The defaults group by recipient name, zip and
            // address, with site_code and site_id as a prefix, and use the "multi" layout.
            vgroup_deliv_key = string.IsNullOrEmpty(vgroup_deliv_key) ? "gname,gzip,gaddress" : vgroup_deliv_key;
            vgroup_deliv_opt1 = string.IsNullOrEmpty(vgroup_deliv_opt1) ? "site_code,site_id" : vgroup_deliv_opt1;
            vgroup_deliv_opt2 = string.IsNullOrEmpty(vgroup_deliv_opt2) ? "multi" : vgroup_deliv_opt2;
            string rgkey = "";

            // With the defaults, rgkey becomes "site_code,site_id,gname,gzip,gaddress". When opt1
            // is "--null--", only the address key is used.
            if(vgroup_deliv_opt1 != "--null--")
            {
                rgkey = string.Format("{0},{1}", vgroup_deliv_opt1, vgroup_deliv_key);
            }
            else
            {
                rgkey = string.Format("{0}", vgroup_deliv_key);
            }
            if (Grouping == false)
            {
                // Grouping by the number column alone stops orders with different numbers from
                // being merged.
                rgkey = "number"; //묶음노출시 체크하지 않는경우에만 number로 함
            }
            bool ch_gkey = false; //그룹핑으로 변경 되었는지 판단할 아이템..

            //원본테이블을 유지하기 위해서, Accept changes작업후 복사해서 처리함.
            ds.AcceptChanges();
            // The grouping query reads from this copy and not from ds. So clearing ds below does
            // not empty the groups.
            using (DataTable odrTable = ds.Copy())
            {
                //화면에 출력된 내용의 합계를 요약함
                //각각의 동일한 key 의 합계
                //묶어서 배송할건인지 선택하고
                //동일한 배송지의 합계를 구하고
                //배송비를 설정하고
                //동일한 주문들을 새번호로  
                var qryWorkTable =
                    from l in odrTable.AsEnumerable()
                    group l by AppUtils.GetGroupKeyByDataRow(l, rgkey) into rg
                    select new
                    {
                        // The query is deferred, so these values are worked out in the foreach
                        // below and not here. SetGroupKey's database update therefore runs once
                        // for each group as that group is read.
                        GKey = rg.Key,
                        ItemCount = rg.Count(),
                        NewGroupKey = SetGroupKey(rg.Select(o => Convert.ToString(o["number"])).ToArray<string>(), m, ref ch_gkey, type),
                        SumPrice = rg.Sum(o => Convert.ToDouble(o["price"])),
                        SumPriceCount = rg.Sum(o => Convert.ToDouble(o["price"]) * Convert.ToDouble(o["count"])),
                        SumWprice1 = rg.Sum(o => Convert.ToDouble(o["wprice1"])),
                        SumWprice1Count = rg.Sum(o => Convert.ToDouble(o["wprice1"]) * Convert.ToDouble(o["count"])),
                        SumWprice2 = rg.Sum(o => Convert.ToDouble(o["wprice2"])),
                        SumWprice2Count = rg.Sum(o => Convert.ToDouble(o["wprice2"]) * Convert.ToDouble(o["count"])),
                        SumDelivPrice = CheckGroupDelivPrice(rg.Select(o => Convert.ToDouble(o["deliv_price"])).ToArray<double>(), FormInfo),
                        SumCount = rg.Sum(o => Convert.ToDouble(o["count"])),
                        PRNames = string.Join(",", rg.Select(o => Convert.ToString(o["pname"])).ToArray<string>()),
                        PROptions = string.Join(",", rg.Select(o => Convert.ToString(o["popt"])).ToArray<string>()),
                        PROptionsPlus = string.Join(",", rg.Select(o => Convert.ToString(o["popt_plus"])).ToArray<string>()),
                        SumDelivMethod = CheckGroupDeliv(rg.Select(o => Convert.ToString(o["deliv_method"])).ToArray<string>(), rg.Sum(o => Convert.ToDouble(o["price"])), FormInfo, true),
                        SumDelivMethodReason = CheckGroupDeliv(rg.Select(o => Convert.ToString(o["deliv_method"])).ToArray<string>(), rg.Sum(o => Convert.ToDouble(o["price"])), FormInfo, false),
                        SumMsg = string.Join(",", rg.Select(o => Convert.ToString(o["msg"])).ToArray<string>()),//메세지 처리하기
                        Items = rg
                    };
                // workTable is the same object as ds, so the caller's table is changed.
                var workTable = ds;
                //기존테이블의 구조대로 새 row생성시 사용
                workTable.Rows.Clear();
                //구조변경에따른 신규 column추가
                workTable.Columns.Add("temp_group_key", typeof(string));
                // These columns are added after Rows.Clear. The ItemArray of each source row
                // covers only the original columns, and the sum columns are filled in one by one.
                workTable.Columns.Add("sum_price", typeof(string));
                workTable.Columns.Add("sum_price_count", typeof(string));
                workTable.Columns.Add("sum_wprice1", typeof(string));
                workTable.Columns.Add("sum_wprice1_count", typeof(string));
                workTable.Columns.Add("sum_wprice2", typeof(string));
                workTable.Columns.Add("sum_wprice2_count", typeof(string));
                workTable.Columns.Add("sum_count", typeof(string));
                workTable.Columns.Add("sum_deliv_price", typeof(string));
                workTable.Columns.Add("sum_deliv_method", typeof(string));
                workTable.Columns.Add("sum_deliv_method_reason", typeof(string));
                workTable.Columns.Add("sum_msg", typeof(string));
                //groupWorkTable를 하나씩 읽어서 작업해야함.
                foreach (var rg in qryWorkTable)
                {
                    System.Data.DataRow r = null;
                    int i = 0;
                    string temp_pname = "";
                    switch (vgroup_deliv_opt2)
                    {
                        // "row-one" turns each group into a single row. The first item gives the
                        // base values, and the text fields are joined with commas. For example,
                        // pnames A and B become "A,B".
                        case "row-one":
                            r = workTable.NewRow();
                            foreach (DataRow i_row in rg.Items)
                            {
                                // The break means only the first item's values are copied.
                                r.ItemArray = i_row.ItemArray;
                                break;
                            }
                            r["number"] = rg.NewGroupKey;
                            r["pname"] = rg.PRNames;
                            r["popt"] = rg.PROptions;
                            r["popt_plus"] = rg.PROptionsPlus;
                            r["price"] = rg.SumPrice;
                            r["wprice2"] = rg.SumWprice2;
                            r["count"] = rg.SumCount;//sumcount
                            r["deliv_price"] = rg.SumDelivPrice;
                            r["msg"] = rg.SumMsg;

                            r["temp_group_key"] = rg.GKey;
                            r["sum_price"] = rg.SumPrice;
                            r["sum_price_count"] = rg.SumPriceCount;
                            r["sum_wprice1"] = rg.SumWprice1;
                            r["sum_wprice1_count"] = rg.SumWprice1Count;
                            r["sum_wprice2"] = rg.SumWprice2;
                            r["sum_wprice2_count"] = rg.SumWprice2Count;
                            r["sum_count"] = rg.SumCount;
                            r["sum_deliv_price"] = rg.SumDelivPrice;
                            r["sum_deliv_method"] = rg.SumDelivMethod;
                            r["sum_deliv_method_reason"] = rg.SumDelivMethodReason;

                            workTable.Rows.Add(r);
                            break;
                        // Like "row-one", but each item's name, option and extra option also go
                        // into its own column, pname1, pname2 and so on.
                        case "row-one-cell":
                            r = workTable.NewRow();
                            foreach (DataRow i_row in rg.Items)
                            {
                                r.ItemArray = i_row.ItemArray;
                                break;
                            }
                            r["number"] = rg.NewGroupKey;
                            r["pname"] = rg.PRNames;
                            r["popt"] = rg.PROptions;
                            r["popt_plus"] = rg.PROptionsPlus;
                            r["price"] = rg.SumPrice;
                            r["wprice2"] = rg.SumWprice2;
                            r["count"] = rg.SumCount;//sumcount
                            r["deliv_price"] = rg.SumDelivPrice;
                            i = 1;

                            //상품명1','상품명2','상품명3','상품명4','상품명5','상품명6','상품명7','상품명8','상품명9','상품명10'를 구성함
                            foreach (DataRow i_row in rg.Items)
                            {
                                temp_pname = string.Format("pname{0}", i);
                                // Columns are added to the whole table as needed. A group of 3
                                // items adds pname1 to pname3, and rows from smaller groups leave
                                // the extra columns empty.
                                if (!r.Table.Columns.Contains(temp_pname))
                                {
                                    r.Table.Columns.Add(temp_pname);
                                }
                                r[temp_pname] = string.Format("{0} {1} {2}", i_row["pname"], i_row["popt"], i_row["popt_plus"]);
                                i++;
                            }
                            r["temp_group_key"] = rg.GKey;
                            r["sum_price"] = rg.SumPrice;
                            r["sum_price_count"] = rg.SumPriceCount;
                            r["sum_wprice1"] = rg.SumWprice1;
                            r["sum_wprice1_count"] = rg.SumWprice1Count;
                            r["sum_wprice2"] = rg.SumWprice2;
                            r["sum_wprice2_count"] = rg.SumWprice2Count;
                            r["sum_count"] = rg.SumCount;
                            r["sum_deliv_price"] = rg.SumDelivPrice;
                            r["sum_deliv_method"] = rg.SumDelivMethod;
                            r["sum_deliv_method_reason"] = rg.SumDelivMethodReason;
                            workTable.Rows.Add(r);
                            break;
                        default:
                            // The default layout ("multi" and any value not listed) keeps one row
                            // per item. All rows of a group share the new number and the group
                            // totals.
                            foreach (DataRow i_row in rg.Items)
                            {
                                r = workTable.NewRow();
                                r.ItemArray = i_row.ItemArray;
                                r["number"] = rg.NewGroupKey;
                                r["temp_group_key"] = rg.GKey;
                                r["sum_price"] = rg.SumPrice;
                                r["sum_price_count"] = rg.SumPriceCount;
                                r["sum_wprice1"] = rg.SumWprice1;
                                r["sum_wprice1_count"] = rg.SumWprice1Count;
                                r["sum_wprice2"] = rg.SumWprice2;
                                r["sum_wprice2_count"] = rg.SumWprice2Count;
                                r["sum_count"] = rg.SumCount;
                                r["sum_deliv_price"] = rg.SumDelivPrice;
                                r["sum_deliv_method"] = rg.SumDelivMethod;
                                r["sum_deliv_method_reason"] = rg.SumDelivMethodReason;
                                r["sum_msg"] = rg.SumMsg;
                                workTable.Rows.Add(r);
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Picks one number for a group of orders and, unless the output type is OutputType.인쇄,
        /// stores it as groupkey on every order in the group. The candidate is numbers.Max(), which
        /// compares strings and not numeric values. So among "9" and "10" it picks "9".
        /// </summary>
        public static string SetGroupKey(string[] numbers, BeatMysql m, ref bool ch_gkey, OutputType type)
        {
            string nvalue = string.Format("{0}", numbers.Max());
            if (type != OutputType.인쇄)
            {
                //해당 번호들로 업데이트 치고
                string query = string.Format("update {0} set groupkey='{1}' where number in ({2})", AppData.TB_Order, MySqlHelper.EscapeString(nvalue), ToQuotedSqlList(numbers));
                // If Execute does not report exactly 1, or the max is "0" or empty, the first
                // number of the group is used and the update is run again.
                if (m.Execute(query, false)!= 1 || nvalue == "0" || nvalue == "")
                {
                    nvalue = string.Format("{0}", numbers[0]);
                    query = string.Format("update {0} set groupkey='{1}' where number in ({2})", AppData.TB_Order, MySqlHelper.EscapeString(nvalue), ToQuotedSqlList(numbers));
                    m.Execute(query, false);
                }
                
            }
            return nvalue;
        }
        /// <summary>
        /// Turns the values into a SQL IN list, each one escaped and in single quotes. For example,
        /// {"12","15"} becomes '12','15'. A null value becomes ''.
        /// </summary>
        private static string ToQuotedSqlList(string[] values)
        {
            return string.Join(",", values.Select(v => "'" + MySqlHelper.EscapeString(v ?? "") + "'").ToArray<string>());
        }
        /// <summary>
        /// Works out one delivery method for a group, in order of priority. If any order uses
        /// 택배선결제, that method wins. Failing that, any 택배 or "무료" order gives 택배. Failing that, the
        /// form's free-shipping threshold is checked. With ReturnDelivString false, it returns a
        /// readable reason in place of the method. delivs must not be empty, because delivs[0] is
        /// read.
        /// </summary>
        public static string CheckGroupDeliv(string[] delivs, double AllPrice, DataTable FormInfo, bool ReturnDelivString)
        {
            bool advFirst = false;
            bool advLast = false;
            foreach (string s in delivs)
            {
                if (s == OrderDelivMethod.택배선결제.ToString())
                {
                    advLast = true;
                }
                if (s == OrderDelivMethod.택배.ToString() || s == "무료")
                {
                    advFirst = true;
                    //택배
                }
            }
            if (advLast == true)
            {
                if (ReturnDelivString)
                {
                    return OrderDelivMethod.택배선결제.ToString();
                }
                else
                {
                    return "묶인 주문 내에 선결제건이 포함됨";
                }
            }
            else if (advFirst == true)
            {
                if (ReturnDelivString)
                {
                    return OrderDelivMethod.택배.ToString();
                }
                else
                {
                    return "묶인 주문 내에 무료배송건이 포함됨";
                }
            }
            else
            {
                // For example, with the check set to "Y", a threshold of 30000 and a group total
                // of 35000, the result is 택배. A total of 20000 keeps the method of a single order,
                // or gives 택배착불 when more than one order is merged.
                string free_over_check = Convert.ToString(FormInfo.Rows[0]["deliv_free_over_check"]);
                double free_over_price = AppUtils.getDouble(Convert.ToString(FormInfo.Rows[0]["deliv_free_over_price"]));
                free_over_price = free_over_check == "Y" ? free_over_price : -1;
                if (free_over_check == "Y")
                {
                    if (free_over_price > 0 && AllPrice >= free_over_price)
                    {
                        if (ReturnDelivString)
                        {
                            return OrderDelivMethod.택배.ToString();
                        }
                        else
                        {
                            return string.Format("묶인 주문 합계 금액이 {0:C}원 이상으로 양식에 설정한 무료배송 조건 적용됨", free_over_price);
                        }
                    }
                    else
                    {
                        if (ReturnDelivString)
                        {
                            if (delivs.Length <= 1)
                            {
                                return delivs[0];
                            }
                            else
                            {
                                return OrderDelivMethod.택배착불.ToString();
                            }
                        }
                        else
                        {
                            if (delivs.Length > 1)
                            {
                                return "무료배송 조건 미달 => 묶음주문 전체 => 착불 처리됨";
                            }
                            else
                            {
                                return "무료배송 조건 미달 => 원배송방법 대로 처리됨";
                            }
                        }
                    }
                }
                else
                {
                    // Without a free-shipping threshold, the same rule applies as below the
                    // threshold: one order keeps its method, and several become 택배착불.
                    if (ReturnDelivString)
                    {
                        if (delivs.Length <= 1)
                        {
                            return delivs[0];
                        }
                        else
                        {
                            return OrderDelivMethod.택배착불.ToString();
                        }
                    }
                    else
                    {
                        if (delivs.Length > 1)
                        {
                            return "무료배송 조건 미달 => 묶음주문 전체 => 착불 처리됨";
                        }
                        else
                        {
                            return "무료배송 조건 미달 => 원배송방법 대로 처리됨";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Combines the delivery fees of a group according to group_deliv_opt3. For example, fees
        /// [3000, 3000, 2500] give 3000 for "max", 2500 for "min", and 8500 for any other value,
        /// since the fees are summed. An empty array would make Max or Min throw.
        /// </summary>
        public static double CheckGroupDelivPrice(double[] delivPrices, DataTable FormInfo)
        {
            string opt3 = Convert.ToString(FormInfo.Rows[0]["group_deliv_opt3"]);
            double rtn = 0;
            switch (opt3)
            {
                case "max":
                    rtn = delivPrices.Max();
                    break;
                case "min":
                    rtn = delivPrices.Min();
                    break;
                default:
                    rtn = delivPrices.Sum();
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// Swaps the built-in delivery method names for the words set in the form. The checks run
        /// in order, free word first, then after, then before. A free word that matches 택배착불 would
        /// therefore be replaced again by the after word.
        /// </summary>
        public static string GetCustomDelivWord(DataTable FormInfo, string NowDelivMethod, OutputType type)
        {
            //0은 excel이다
            string free = Convert.ToString(FormInfo.Rows[0]["deliv_word_free"]);
            string after = Convert.ToString(FormInfo.Rows[0]["deliv_word_after"]);
            // The prepaid word is only read for Excel output. For other outputs it stays empty, so
            // 택배선결제 is never renamed in the last step.
            string before = type == OutputType.EXCEL ? Convert.ToString(FormInfo.Rows[0]["deliv_word_before"]) : "";
            if (free != "") //택배변경명이 있는가?
            {
                if (type == OutputType.EXCEL)
                {
                    if (NowDelivMethod == OrderDelivMethod.택배.ToString() || NowDelivMethod == "무료")
                    {
                        NowDelivMethod = free; //택배일때만 change처리함 착불이면 무시
                    }
                }
                else
                {
                    // For output other than Excel, prepaid 택배선결제 orders also get the free word.
                    if (NowDelivMethod == OrderDelivMethod.택배.ToString() || NowDelivMethod == OrderDelivMethod.택배선결제.ToString() || (NowDelivMethod == "무료"))
                    {
                        NowDelivMethod = free; //택배일때만 change처리함 착불이면 무시
                    }
                }
            }
            if (after != "") //착불
            {
                if (NowDelivMethod == OrderDelivMethod.택배착불.ToString())
                {
                    NowDelivMethod = after;
                }
            }
            if (before != "") //택배선결제
            {
                if (NowDelivMethod == OrderDelivMethod.택배선결제.ToString())
                {
                    NowDelivMethod = before;
                }
            }
            return NowDelivMethod;
        }

        //엑셀양식 하나를 가지고 온다
        public static DataSet GetExcelForm(BeatMysql m,int FormNumber)
        {
            // Form number 0 selects the form whose subject is 'base' and not a form by its number.
            string query = "";
            if (FormNumber == 0) { query = string.Format("select * from {0} where subject='base'", AppData.TB_ExcelForm); }
            else { query = string.Format("select * from {0} where number={1}", AppData.TB_ExcelForm, FormNumber); }
            System.Data.DataSet ds_FormInfo = m.GetDataSet(query, "FormInfo");
            using (DataSet ds_OutFormInfo = new System.Data.DataSet())
            {
                // The form's settings are stored as DataSet XML in the xml column of the first
                // row. If there is no row, this throws.
                using (System.IO.StringReader xreader = new System.IO.StringReader(ds_FormInfo.Tables["FormInfo"].Rows[0]["xml"].ToString()))
                {
                    ds_OutFormInfo.ReadXml(xreader);
                }
                ds_OutFormInfo.Tables[AppData.TB_ExcelForm].AcceptChanges();
                // A DataTable can belong to only one DataSet, so a copy is added. The result holds
                // "FormInfo" and the settings table named AppData.TB_ExcelForm.
                ds_FormInfo.Tables.Add(ds_OutFormInfo.Tables[AppData.TB_ExcelForm].Copy());
            }
            return ds_FormInfo;
        }
        public static DataSet GetPrintForm(BeatMysql m, int FormNumber)
        {
            string query = string.Format("select * from {0} where number={1}", AppData.TB_PrintForm, FormNumber);
            System.Data.DataSet ds_FormInfo = m.GetDataSet(query, "FormInfo");
            return ds_FormInfo;
        }
        public static DataSet GetPrintDelivForm(BeatMysql m, int FormNumber)
        {
            string query = string.Format("select * from {0} where number={1}", AppData.TB_PrintDelivForm, FormNumber);
            System.Data.DataSet ds_FormInfo = m.GetDataSet(query, "FormInfo");
            return ds_FormInfo;
        }
        public static DataSet GetExcelUploadForm(BeatMysql m, int FormNumber)
        {
            string query = string.Format("select * from {0} where number={1}", AppData.TB_ExcelUploadForm, FormNumber);
            System.Data.DataSet ds_FormInfo = m.GetDataSet(query, "FormInfo");
            return ds_FormInfo;
        }
        /// <summary>
        /// Opens its own connection with the user's connection string and disposes of it after the
        /// query. The caller does not need to give it a BeatMysql.
        /// </summary>
        public static DataSet GetOrders(string query)
        {
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn))
            {
                return m.GetDataSet(query, "Orders");
            }
        }
        public static DataSet GetPackingForm(BeatMysql m, int FormNumber)
        {
            string query = string.Format("select * from {0} where number={1}", AppData.TB_PackingForm, FormNumber);
            System.Data.DataSet ds_FormInfo = m.GetDataSet(query, "FormInfo");
            return ds_FormInfo;
        }
        /// <summary>
        /// Loads the form that suits the output type, then hands the query and that form to the
        /// GetOutputDataSet overload that takes a form DataSet. Every non-Excel branch also
        /// attaches the settings table from the base Excel form, which is form number 0.
        /// </summary>
        public static DataSet GetOutputDataSet(BeatMysql m, string query, bool Grouping, int FormNumber, OutputType type)
        {
            DataSet ds_FormInfo = null;
            //1.양식관련 정보 요청하기
            if (type == OutputType.EXCEL)
            {
                ds_FormInfo = GetExcelForm(m, FormNumber);
                try
                {
                    // When the form's XML mentions msg_cs, a subquery is added to the query. It
                    // joins the order's USER-type CS messages as "wdate: (wid) msg", one per line.
                    // This works only if the query contains the literal text "*,cast(". Any error
                    // here is ignored, and the query is left as it was.
                    if (ds_FormInfo.Tables["FormInfo"].Rows[0]["xml"].ToString().Contains("msg_cs"))
                    {
                        query = query.Replace("*,cast(", string.Format("*,(select CONVERT(group_concat(concat(wdate,': (',wid,') ', msg) SEPARATOR '\\r\\n') USING 'utf8') \r\nfrom {0} where type='USER' and pnumber={1}.number) as msg_cs,cast(", AppData.TB_OrderCS, AppData.TB_Order));
                    }
                }
                catch
                {
                }
            }
            else if (type == OutputType.EXCEL다운로드후포장리스트인쇄)
            {
                ds_FormInfo = GetExcelForm(m, FormNumber); //출력 폼정보
                DataSet exp_FormInfo = GetExcelForm(m, 0); //엑셀 폼 정보다
                exp_FormInfo.Tables[AppData.TB_ExcelForm].AcceptChanges();
                // The chosen form's own Excel settings table is removed first, because a DataSet
                // cannot hold two tables with the same name. It is replaced by the base form's
                // table.
                ds_FormInfo.Tables.Remove(AppData.TB_ExcelForm);
                ds_FormInfo.AcceptChanges();
                ds_FormInfo.Tables.Add(exp_FormInfo.Tables[AppData.TB_ExcelForm].Copy());
            }
            else if (type == OutputType.송장인쇄)
            {
                // Invoice printing uses the delivery print form. The base Excel settings table is
                // added next to its FormInfo table.
                ds_FormInfo = GetPrintDelivForm(m, FormNumber); //출력 폼정보
                DataSet exp_FormInfo = GetExcelForm(m, 0); //엑셀 폼 정보다
                exp_FormInfo.Tables[AppData.TB_ExcelForm].AcceptChanges();
                ds_FormInfo.Tables.Add(exp_FormInfo.Tables[AppData.TB_ExcelForm].Copy());
            }
            else
            {
                // Any other output type uses the print form table with the same base Excel
                // settings attached.
                ds_FormInfo = GetPrintForm(m, FormNumber); //출력 폼정보
                DataSet exp_FormInfo = GetExcelForm(m, 0); //엑셀 폼 정보다
                exp_FormInfo.Tables[AppData.TB_ExcelForm].AcceptChanges();
                ds_FormInfo.Tables.Add(exp_FormInfo.Tables[AppData.TB_ExcelForm].Copy());
            }
            return GetOutputDataSet(m, query, Grouping, ds_FormInfo, type);
        }
    }
}
