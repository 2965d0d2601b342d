/*
 * Collapses a table of order rows into groups keyed by a numeric column, rewrites the same table
 * in place, and attaches per-group totals, joined product text and a group sequence number to each
 * output row. Grouping runs over a copy of the input, so the caller's table can be cleared and
 * refilled while the grouped query still reads the copy. A form setting picks one of three
 * layouts: one merged row per group, one merged row plus numbered product-name columns, or the
 * original rows kept with the group sums attached. Rows on two site codes flagged by a marker
 * column get their receiver fields replaced with fixed values, and the choice of values depends on
 * the output type.
 */
using System;
using System.Data;
using System.Linq;
using CommonLib;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// The rows of ds are replaced by the grouped output, so callers read the result from ds
        /// itself. FormInfo must have at least one row because Rows[0] is read without a check. The
        /// chosen key column must hold values that Convert.ToUInt64 accepts: DBNull throws
        /// InvalidCastException and a non-numeric string throws FormatException. ds must not
        /// already contain the summary columns, because DataColumnCollection.Add throws
        /// DuplicateNameException, so a second call on the same table fails.
        /// </summary>
        public static void ProcOrderDataSet(DataTable ds, DataTable FormInfo, BeatMysql m, bool Grouping, OutputType type, string rgKeyname)
        {
            string rgkey = "";

            string _group_deliv_opt2 = Convert.ToString(FormInfo.Rows[0]["group_deliv_opt2"]);
            // Convert.ToString returns an empty string for DBNull, so a missing setting also falls
            // back to "multi". Unknown values reach the default branch of the switch, which is the
            // same layout.
            _group_deliv_opt2 = string.IsNullOrEmpty(_group_deliv_opt2) ? "multi" : _group_deliv_opt2;

            // Without grouping the key is the order number, so only rows that share a number are
            // merged. With grouping the caller's key column name is used, or "groupkey" when none
            // is given.
            if (!Grouping)
            {
                rgkey = "number";
            }
            else
            {
                if (string.IsNullOrEmpty(rgKeyname))
                    rgkey = "groupkey";
                else
                    rgkey = rgKeyname;
            }

            // AcceptChanges commits pending deletions, which removes Deleted rows before the copy.
            // Reading a field of a deleted row would throw inside the grouping query.
            ds.AcceptChanges();

            // The grouping query below is deferred and reads only this copy. That is why ds can be
            // cleared and given new columns further down without changing what the query sees.
            using (DataTable dt = ds.Copy())
            {
                // GroupBy keeps groups in the order their keys first appear. That order is the
                // order of the output rows and the basis of gr_number.
                var groups = from row in dt.AsEnumerable()
                             group row by Convert.ToUInt64(row[rgkey]) into rg
                             select new
                             {
                                 // Each group holds at least one row. Example: key 1001 with rows
                                 // (price 5000, count 2, pname A) and (price 3000, count 1, pname
                                 // B) gives SumPrice 8000, SumPriceCount 5000*2+3000*1 = 13000,
                                 // SumCount 3, SumMsg "A - 2개,B - 1개". NumberGKey is the number of
                                 // the first row. Delivery price, delivery method and reason come
                                 // from CheckGroupDelivPrice and CheckGroupDeliv, which receive
                                 // the per-row values. The two CheckGroupDeliv calls differ only
                                 // in the final bool.
                                 GKey = rg.Key,
                                 GroupCount = rg.Count(),
                                 GSeqNo = rg.Key.ToString() + String.Format("{0}", rg.Max(o => Convert.ToString(o["number"]))),
                                 NumberGKey = rg.Select(o => Convert.ToString(o["number"])).ToArray()[0],

                                 SumPrice = rg.Sum(o => Convert.ToDouble(o["price"])),
                                 SumPriceCount = rg.Sum(o => Convert.ToDouble(o["price"]) * Convert.ToDouble(o["count"])),
                                 SumWprice1 = rg.Sum(o => Convert.ToDouble(o["wprice1"])),
                                 SumWprice1Count = rg.Sum(o => Convert.ToDouble(o["wprice1"]) * Convert.ToDouble(o["count"])),
                                 SumWprice2 = rg.Sum(o => Convert.ToDouble(o["wprice2"])),
                                 SumWprice2Count = rg.Sum(o => Convert.ToDouble(o["wprice2"]) * Convert.ToDouble(o["count"])),
                                 SumDelivPrice = CheckGroupDelivPrice(rg.Select(o => Convert.ToDouble(o["deliv_price"])).ToArray(), FormInfo),
                                 SumCount = rg.Sum(o => Convert.ToDouble(o["count"])),
                                 SumMsg = string.Join(",", rg.Select(o => string.Format("{0} - {1}개", o["pname"], o["count"])).ToArray()),
                                 PROptions = string.Join(",", rg.Select(o => Convert.ToString(o["popt"])).ToArray()),
                                 PROptionsPlus = string.Join(",", rg.Select(o => Convert.ToString(o["popt_plus"])).ToArray()),

                                 SumDelivMethod = CheckGroupDeliv(rg.Select(o => Convert.ToString(o["deliv_method"])).ToArray(), rg.Sum(o => Convert.ToDouble(o["price"])), FormInfo, true),
                                 SumDelivMethodReason = CheckGroupDeliv(rg.Select(o => Convert.ToString(o["deliv_method"])).ToArray(), rg.Sum(o => Convert.ToDouble(o["price"])), FormInfo, false),

                                 SumMsg1 = string.Join(",", rg.Select(o => Convert.ToString(o["msg"])).Distinct().ToArray()),
                                 PRMasterCodes = string.Join(",", rg.Select(o => Convert.ToString(o["master_code"])).ToArray()),

                                 PRNames = string.Join(",", rg.Select(o => GetPNameSumAllString(o)).ToArray()),
                                 Items = rg
                             };


                // newDs is the same table as ds, not a copy. Clearing its rows empties the
                // caller's table, and the copy dt keeps the source data.
                var newDs = ds;
                newDs.Rows.Clear();
                // These columns are added after the copy was made, so source rows do not carry
                // them. Each branch below fills them explicitly after copying ItemArray.
                newDs.Columns.Add("temp_group_key", typeof(string));
                newDs.Columns.Add("sum_price", typeof(double));
                newDs.Columns.Add("sum_price_count", typeof(string));
                newDs.Columns.Add("sum_wprice1", typeof(string));
                newDs.Columns.Add("sum_wprice1_count", typeof(string));
                newDs.Columns.Add("sum_wprice2", typeof(string));
                newDs.Columns.Add("sum_wprice2_count", typeof(string));
                newDs.Columns.Add("sum_count", typeof(string));
                newDs.Columns.Add("sum_deliv_price", typeof(string));
                newDs.Columns.Add("sum_deliv_method", typeof(string));
                newDs.Columns.Add("sum_deliv_method_reason", typeof(string));
                newDs.Columns.Add("sum_msg", typeof(string));
                newDs.Columns.Add("org_number", typeof(string));
                newDs.Columns.Add("number_GKey", typeof(string));
                newDs.Columns.Add("popt_sum", typeof(string));
                newDs.Columns.Add("pname_cell", typeof(string));
                newDs.Columns.Add("popt_cell", typeof(string));
                newDs.Columns.Add("popt_plus_cell", typeof(string));
                newDs.Columns.Add("gr_count", typeof(string));
                newDs.Columns.Add("gr_number", typeof(string));
                newDs.Columns.Add("gname_BK", typeof(string));

                // Count() runs the deferred grouping once, and the foreach runs it again. gr_count
                // is the total number of groups and gr_number is the 1-based position of the
                // group, so a group's rows carry for example 2 and 5 when it is the second of five
                // groups.
                int grCount = groups.Count();
                int grNumber = 0;

                foreach (var group in groups)
                {
                    grNumber++;
                    DataRow _newRow;
                    switch (_group_deliv_opt2)
                    {
                        // One output row per group. It starts from the first item's values and
                        // then has the product, price and count fields replaced by the group
                        // aggregates.
                        case "row-one":
                            _newRow = newDs.NewRow();
                            // The break stops the loop after the first item, so only the first
                            // source row seeds the merged row.
                            foreach (var item in group.Items)
                            {
                                _newRow.ItemArray = item.ItemArray;
                                break;
                            }

                            // The replacement applies only when the table has a site_code column,
                            // the value matches one of the two codes, and the qxpress column
                            // exists and holds the marker value. All other rows keep their
                            // receiver data.
                            if (newDs.Columns.Contains("site_code"))
                            {
                                if (Convert.ToString(_newRow["site_code"]) == "C003" || Convert.ToString(_newRow["site_code"]) == "C010")
                                {
                                    if (newDs.Columns.Contains("qxpress") && Convert.ToString(_newRow["qxpress"]) == "사용함")
                                    {
                                        // The original receiver name is copied to gname_BK before
                                        // gname is overwritten, so the name is still available
                                        // after the swap.
                                        _newRow["gname_BK"] = _newRow["gname"];
                                        // The two branches cover every output type. 송장인쇄 gets one
                                        // set of fixed receiver fields, and every other type gets
                                        // the other set.
                                        if (type != OutputType.송장인쇄)
                                        {
                                            _newRow["gaddress"] = "경기도 김포시 고촌읍 아라육로 57번길 126 윈시스템즈(Winsystems) 빌딩 1층";
                                            _newRow["gzip"] = "10136";
                                            _newRow["gtel"] = "02-2620-1100";
                                            _newRow["ghtel"] = "02-2620-1100";
                                            _newRow["gname"] = "Qxpress";
                                        }
                                        else if (type == OutputType.송장인쇄)
                                        {
                                            _newRow["gaddress"] = "서울시 강서구 화곡본동 971-4번지 두산 빌딩 1층";
                                            _newRow["gzip"] = "157-019";
                                            _newRow["gtel"] = "02-2620-1100";
                                            _newRow["ghtel"] = "02-2620-1100";
                                            _newRow["gname"] = "Qxpress";
                                        }
                                    }
                                }
                            }
                            // number now holds the group key, and org_number below keeps the
                            // comma-joined original numbers. Example: source numbers 501 and 502
                            // grouped under key 1001 give number 1001 and org_number "501,502".
                            _newRow["number"] = group.GKey;
                            _newRow["pname"] = group.PRNames;
                            _newRow["popt"] = group.PROptions;
                            _newRow["popt_plus"] = group.PROptionsPlus;
                            _newRow["price"] = group.SumPrice;
                            _newRow["wprice2"] = group.SumWprice2;
                            _newRow["count"] = group.SumCount;
                            _newRow["deliv_price"] = group.SumDelivPrice;
                            _newRow["msg"] = group.SumMsg;
                            _newRow["temp_group_key"] = group.GKey;
                            _newRow["sum_price"] = group.SumPrice;
                            _newRow["sum_price_count"] = group.SumPriceCount;
                            _newRow["sum_wprice1"] = group.SumWprice1;
                            _newRow["sum_wprice1_count"] = group.SumWprice1Count;
                            _newRow["sum_wprice2"] = group.SumWprice2;
                            _newRow["sum_wprice2_count"] = group.SumWprice2Count;
                            _newRow["sum_count"] = group.SumCount;
                            _newRow["sum_deliv_price"] = group.SumDelivPrice;
                            _newRow["sum_deliv_method"] = group.SumDelivMethod;
                            _newRow["sum_deliv_method_reason"] = group.SumDelivMethodReason;
                            // master_code is replaced by the joined master codes only for 피킹리스트.
                            // Every other type keeps the first row's value.
                            if (type == OutputType.피킹리스트)
                            {
                                _newRow["master_code"] = group.PRMasterCodes;
                            }

                            _newRow["org_number"] = string.Join(",", group.Items.Select(o => Convert.ToString(o["number"])).ToArray());
                            _newRow["number_GKey"] = group.NumberGKey;
                            // The plain options are used only when PROptionsPlus is exactly empty.
                            // Two or more empty popt_plus values join to "," or longer, which is
                            // not empty, so multi-row groups take the " / " form, for example
                            // "red,blue / ,".
                            _newRow["popt_sum"] = group.PROptionsPlus == "" ? group.PROptions : group.PROptions + " / " + group.PROptionsPlus;
                            _newRow["pname_cell"] = group.PRNames;
                            _newRow["popt_cell"] = group.PROptions;
                            _newRow["popt_plus_cell"] = group.PROptionsPlus;
                            // gr_count and gr_number are ints written into string columns. DataRow
                            // converts them to text on assignment.
                            _newRow["gr_count"] = grCount;
                            _newRow["gr_number"] = grNumber;
                            newDs.Rows.Add(_newRow);
                            break;
                        // Same merged row as "row-one", but each item also gets its own
                        // product-name column. msg is not overwritten here, so it keeps the first
                        // row's value.
                        case "row-one-cell":
                            _newRow = newDs.NewRow();
                            foreach (var item in group.Items)
                            {
                                _newRow.ItemArray = item.ItemArray;
                                break;
                            }

                            if (newDs.Columns.Contains("site_code"))
                            {
                                if (Convert.ToString(_newRow["site_code"]) == "C003" || Convert.ToString(_newRow["site_code"]) == "C010")
                                {
                                    if (newDs.Columns.Contains("qxpress") && Convert.ToString(_newRow["qxpress"]) == "사용함")
                                    {
                                        _newRow["gname_BK"] = _newRow["gname"];
                                        if (type != OutputType.송장인쇄)
                                        {
                                            _newRow["gaddress"] = "경기도 김포시 고촌읍 아라육로 57번길 126 윈시스템즈(Winsystems) 빌딩 1층";
                                            _newRow["gzip"] = "10136";
                                            _newRow["gtel"] = "02-2620-1100";
                                            _newRow["ghtel"] = "02-2620-1100";
                                            _newRow["gname"] = "Qxpress";
                                        }
                                        else if (type == OutputType.송장인쇄)
                                        {
                                            _newRow["gaddress"] = "서울시 강서구 화곡본동 971-4번지 두산 빌딩 1층";
                                            _newRow["gzip"] = "157-019";
                                            _newRow["gtel"] = "02-2620-1100";
                                            _newRow["ghtel"] = "02-2620-1100";
                                            _newRow["gname"] = "Qxpress";
                                        }
                                    }
                                }
                            }
                            _newRow["number"] = group.GKey;
                            _newRow["pname"] = group.PRNames;
                            _newRow["popt"] = group.PROptions;
                            _newRow["popt_plus"] = group.PROptionsPlus;
                            _newRow["price"] = group.SumPrice;
                            _newRow["wprice2"] = group.SumWprice2;
                            _newRow["count"] = group.SumCount;
                            _newRow["deliv_price"] = group.SumDelivPrice;

                            // The counter restarts at 1 for every group, so the first item of each
                            // group always fills pname1.
                            int i = 1;

                            foreach (var item in group.Items)
                            {
                                var _colName = string.Format("pname{0}", i);

                                // The columns grow to fit the largest group seen so far. A group
                                // with three items creates pname1 to pname3 if they are missing.
                                // Rows added earlier hold DBNull in columns created later, and
                                // rows of smaller groups leave the higher columns unset.
                                if (!_newRow.Table.Columns.Contains(_colName))
                                {
                                    // 새로운 컬럼을 추가
                                    _newRow.Table.Columns.Add(_colName);
                                }

                                // The same per-row text that PRNames joins is written into this
                                // item's own column.
                                _newRow[_colName] = GetPNameSumAllString(item);
                                i++;
                            }

                            _newRow["temp_group_key"] = group.GKey;
                            _newRow["sum_price"] = group.SumPrice;
                            _newRow["sum_price_count"] = group.SumPriceCount;
                            _newRow["sum_wprice1"] = group.SumWprice1;
                            _newRow["sum_wprice1_count"] = group.SumWprice1Count;
                            _newRow["sum_wprice2"] = group.SumWprice2;
                            _newRow["sum_wprice2_count"] = group.SumWprice2Count;
                            _newRow["sum_count"] = group.SumCount;
                            _newRow["sum_deliv_price"] = group.SumDelivPrice;
                            _newRow["sum_deliv_method"] = group.SumDelivMethod;
                            _newRow["sum_deliv_method_reason"] = group.SumDelivMethodReason;
                            _newRow["org_number"] = string.Join(",", group.Items.Select(o => Convert.ToString(o["number"])).ToArray());
                            _newRow["number_GKey"] = group.NumberGKey;
                            _newRow["popt_sum"] = group.PROptionsPlus == "" ? group.PROptions : group.PROptions + " / " + group.PROptionsPlus;
                            _newRow["pname_cell"] = group.PRNames;
                            _newRow["popt_cell"] = group.PROptions;
                            _newRow["popt_plus_cell"] = group.PROptionsPlus;
                            _newRow["gr_count"] = grCount;
                            _newRow["gr_number"] = grNumber;
                            newDs.Rows.Add(_newRow);
                            break;
                        // "multi", missing and unknown settings all keep one output row per source
                        // row. Each row carries the sums of its group, so the group totals repeat
                        // on every member row.
                        case "multi":
                        default:
                            foreach (var item in group.Items)
                            {
                                // A new row is built for each item here, unlike the merged
                                // layouts, which build one row per group.
                                _newRow = newDs.NewRow();
                                _newRow.ItemArray = item.ItemArray;


                                // All member rows share the group key as number, and org_number
                                // keeps each row's own original number.
                                _newRow["number"] = group.GKey;

                                // The receiver swap is decided per source row here, because each
                                // output row keeps its own site_code and qxpress values.
                                if (newDs.Columns.Contains("site_code"))
                                {
                                    if (Convert.ToString(_newRow["site_code"]) == "C003" || Convert.ToString(_newRow["site_code"]) == "C010")
                                    {
                                        if (newDs.Columns.Contains("qxpress") && Convert.ToString(_newRow["qxpress"]) == "사용함")
                                        {
                                            _newRow["gname_BK"] = _newRow["gname"];
                                            if (type != OutputType.송장인쇄)
                                            {
                                                _newRow["gaddress"] = "경기도 김포시 고촌읍 아라육로 57번길 126 윈시스템즈(Winsystems) 빌딩 1층";
                                                _newRow["gzip"] = "10136";
                                                _newRow["gtel"] = "02-2620-1100";
                                                _newRow["ghtel"] = "02-2620-1100";
                                                _newRow["gname"] = "Qxpress";
                                            }
                                            else if (type == OutputType.송장인쇄)
                                            {
                                                _newRow["gaddress"] = "서울시 강서구 화곡본동 971-4번지 두산 빌딩 1층";
                                                _newRow["gzip"] = "157-019";
                                                _newRow["gtel"] = "02-2620-1100";
                                                _newRow["ghtel"] = "02-2620-1100";
                                                _newRow["gname"] = "Qxpress";
                                            }
                                        }
                                    }
                                }
                                // The group totals are repeated on every member row. In the
                                // earlier example, both rows get sum_price 8000 and sum_count 3.
                                _newRow["temp_group_key"] = group.GKey;
                                _newRow["sum_price"] = group.SumPrice;
                                _newRow["sum_price_count"] = group.SumPriceCount;
                                _newRow["sum_wprice1"] = group.SumWprice1;
                                _newRow["sum_wprice1_count"] = group.SumWprice1Count;
                                _newRow["sum_wprice2"] = group.SumWprice2;
                                _newRow["sum_wprice2_count"] = group.SumWprice2Count;
                                _newRow["sum_count"] = group.SumCount;
                                _newRow["sum_deliv_price"] = group.SumDelivPrice;
                                _newRow["sum_deliv_method"] = group.SumDelivMethod;
                                _newRow["sum_deliv_method_reason"] = group.SumDelivMethodReason;
                                _newRow["sum_msg"] = group.SumMsg;
                                // Only this item's number is stored here, not the joined list used
                                // by the merged layouts.
                                _newRow["org_number"] = Convert.ToString(item["number"]);
                                _newRow["number_GKey"] = group.NumberGKey;
                                // The cell fields use the item's own values, not the group's
                                // joined text. Convert.ToString turns DBNull into an empty string,
                                // so a null popt_plus yields just the item's popt.
                                _newRow["popt_sum"] = Convert.ToString(item["popt_plus"]) == "" ? item["popt"] : item["popt"] + " / " + item["popt_plus"];
                                _newRow["pname_cell"] = Convert.ToString(item["pname"]);
                                _newRow["popt_cell"] = Convert.ToString(item["popt"]);
                                _newRow["popt_plus_cell"] = Convert.ToString(item["popt_plus"]);
                                // Every member row of a group carries the same gr_count and
                                // gr_number, so the rows of one group share a sequence number.
                                _newRow["gr_count"] = grCount;
                                _newRow["gr_number"] = grNumber;
                                newDs.Rows.Add(_newRow);
                            }
                            break;
                    }
                }
            }
        }
    }
}
