/*
 * Builds per-product option tables from the shared data_opt table in info.DataDataSet, finds
 * option image URLs, and handles temp and uploaded files. GetOptRow copies rows of a product code
 * and option type into a clone of data_opt. For split select options it expands up to three option
 * groups into every combination, and for MIX it joins INPUT rows with the SELECT result by calling
 * itself. The image-aware overload first adds image columns to data_opt and writes image values
 * into its rows, so the shared table stays changed for later callers. The file helpers save
 * downloaded or decoded images to temp files, and UploadWebFile sends a file to S3 or to a web
 * file server and then deletes the local copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using CommonData;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        #region - 옵션정보 -

        /// <summary>
        /// Returns a new table with data_opt's schema holding one product's option rows, and
        /// opt_type picks the path. "SELECT" with opt_type_select "SS" expands option groups into
        /// combinations, any other SELECT copies rows as stored, "MIX" joins INPUT rows with the
        /// SELECT result, and any other type copies rows of that type. In the SS path it returns
        /// null when the product has no SELECT rows. The SELECT and MIX paths throw when the result
        /// is empty.
        /// </summary>
        protected DataTable GetOptRow(string code, string opt_type, string opt_type_select)
        {

            try
            {
                // data_opt must already be loaded into info.DataDataSet, because every path reads
                // it, so without it the method stops with a restart message.
                if (!info.DataDataSet.Tables.Contains("data_opt"))
                {
                    throw new Exception("옵션 정보가 누락되었습니다. 작업을 재시작 해주십시오.");
                }

                DataTable targetDT = info.DataDataSet.Tables["data_opt"];
                // Clone copies columns but no rows, so rows added later through ItemArray must
                // match data_opt's column order.
                DataTable retDT = targetDT.Clone();

                retDT.BeginLoadData();

                switch (opt_type)
                {
                    case "SELECT":
                        if (opt_type_select.Equals("SS"))
                        {
                            // Each group is one option group keyed by opt1, which is written later
                            // to misc1..misc3. Each row in a group is one value, with its name in
                            // opt2 and its own price, stock, soldout and barcode_user. Groups keep
                            // the order in which their first row appears.
                            var costs = targetDT.Rows
                                .Cast<DataRow>()
                                .Where(o => Convert.ToString(o["code"]).Equals(code) && Convert.ToString(o["type"]).Equals(opt_type))
                                .GroupBy(o => o["opt1"])
                                .ToList(); // cost cnt

                            int CostLen = costs.Count;

                            // Only three groups fit the opt1..opt3 and misc1..misc3 output
                            // columns, so a fourth group raises an error instead of being dropped.
                            if (CostLen > 3)
                            {
                                throw new Exception("독립형 => 조합형으로 변환시 설정되는 옵션구분이 3개를 초과했습니다. 옵션구분은 3개까지만 등록이 가능합니다.");
                            }
                            else if (CostLen == 0)
                            {
                                // With no SELECT rows for the code, null is returned here, before
                                // the empty check below, so callers must test for null.
                                return null;
                            }
                            else
                            {
                                DataRow newRow;
                                // One sold-out flag per level. Each is set when that level's
                                // current value has soldout "1" and reset after that value's rows
                                // are written, so a combination is sold out when any of its values
                                // is.
                                int cost1VisualType = 0;
                                int cost2VisualType = 0;
                                int cost3VisualType = 0;


                                // The nested loops build the Cartesian product of the groups.
                                // Example: Color {Red price 0 stock 5, Blue price 1000 stock 3}
                                // and Size {S price 0 stock 2, L price 500 stock 1} give four
                                // rows. Blue/L gets price 1500 and stock 4, because both price and
                                // stock are summed across levels.
                                for (int c1 = 0; c1 < costs[0].Count(); c1++)
                                {
                                    if (costs[0].ElementAt(c1)["soldout"].ToString().Equals("1"))
                                    {
                                        cost1VisualType = 1;
                                    }
                                    // CostLen is fixed for the whole call, so this switch picks
                                    // the nesting depth, and the second and third groups are only
                                    // read in cases 2 and 3.
                                    switch (CostLen)
                                    {
                                        case 1:
                                            newRow = retDT.NewRow();
                                            newRow["type"] = "SELECT";
                                            newRow["code"] = code;
                                            // With one group, the value name moves from opt2 to
                                            // opt1 and the group name goes to misc1.
                                            newRow["opt1"] = costs[0].ElementAt(c1)["opt2"];
                                            newRow["price"] = Convert.ToInt32(costs[0].ElementAt(c1)["price"]);
                                            newRow["stock"] = Convert.ToInt32(costs[0].ElementAt(c1)["stock"]);
                                            newRow["soldout"] = cost1VisualType;
                                            newRow["misc1"] = costs[0].Key;
                                            newRow["barcode_user"] = costs[0].ElementAt(c1)["barcode_user"];
                                            retDT.Rows.Add(newRow);
                                            break;
                                        case 2:
                                            for (int c2 = 0; c2 < costs[1].Count(); c2++)
                                            {
                                                if (costs[1].ElementAt(c2)["soldout"].ToString().Equals("1"))
                                                {
                                                    cost2VisualType = 1;
                                                }
                                                newRow = retDT.NewRow();
                                                newRow["type"] = "SELECT";
                                                newRow["code"] = code;
                                                newRow["opt1"] = costs[0].ElementAt(c1)["opt2"];
                                                newRow["opt2"] = costs[1].ElementAt(c2)["opt2"];
                                                newRow["price"] = Convert.ToInt32(costs[0].ElementAt(c1)["price"]) + Convert.ToInt32(costs[1].ElementAt(c2)["price"]);
                                                newRow["stock"] = Convert.ToInt32(costs[0].ElementAt(c1)["stock"]) + Convert.ToInt32(costs[1].ElementAt(c2)["stock"]);
                                                newRow["soldout"] = cost1VisualType == 1 || cost2VisualType == 1 ? 1 : 0;
                                                newRow["misc1"] = costs[0].Key;
                                                newRow["misc2"] = costs[1].Key;
                                                // The barcodes of the chosen values are joined with
                                                // "/" in level order, e.g. "A1/B2".
                                                newRow["barcode_user"] = string.Format("{0}/{1}", costs[0].ElementAt(c1)["barcode_user"], costs[1].ElementAt(c2)["barcode_user"]);
                                                retDT.Rows.Add(newRow);
                                                // This reset makes the next second-level value start
                                                // unflagged, while cost1VisualType stays set for the
                                                // whole current first-level value.
                                                cost2VisualType = 0;
                                            }
                                            break;
                                        case 3:
                                            for (int c2 = 0; c2 < costs[1].Count(); c2++)
                                            {
                                                if (costs[1].ElementAt(c2)["soldout"].ToString().Equals("1"))
                                                {
                                                    cost2VisualType = 1;
                                                }
                                                for (int c3 = 0; c3 < costs[2].Count(); c3++)
                                                {
                                                    if (costs[2].ElementAt(c3)["soldout"].ToString().Equals("1"))
                                                    {
                                                        cost3VisualType = 1;
                                                    }
                                                    newRow = retDT.NewRow();
                                                    newRow["type"] = "SELECT";
                                                    newRow["code"] = code;
                                                    newRow["opt1"] = costs[0].ElementAt(c1)["opt2"];
                                                    newRow["opt2"] = costs[1].ElementAt(c2)["opt2"];
                                                    newRow["opt3"] = costs[2].ElementAt(c3)["opt2"];
                                                    newRow["price"] = Convert.ToInt32(costs[0].ElementAt(c1)["price"]) + Convert.ToInt32(costs[1].ElementAt(c2)["price"]) + Convert.ToInt32(costs[2].ElementAt(c3)["price"]);
                                                    newRow["stock"] = Convert.ToInt32(costs[0].ElementAt(c1)["stock"]) + Convert.ToInt32(costs[1].ElementAt(c2)["stock"]) + Convert.ToInt32(costs[2].ElementAt(c3)["stock"]);
                                                    newRow["soldout"] = cost1VisualType == 1 || cost2VisualType == 1 || cost3VisualType == 1 ? 1 : 0;
                                                    newRow["misc1"] = costs[0].Key;
                                                    newRow["misc2"] = costs[1].Key;
                                                    newRow["misc3"] = costs[2].Key;
                                                    newRow["barcode_user"] = string.Format("{0}/{1}/{2}", costs[0].ElementAt(c1)["barcode_user"], costs[1].ElementAt(c2)["barcode_user"], costs[2].ElementAt(c3)["barcode_user"]);
                                                    retDT.Rows.Add(newRow);
                                                    cost3VisualType = 0;
                                                }
                                                cost2VisualType = 0;
                                            }
                                            break;
                                    }
                                    // The flag is cleared only after all rows for this first-level
                                    // value are written, so a sold-out first value marks every
                                    // combination it appears in and no others.
                                    cost1VisualType = 0;
                                }
                            }
                        }
                        else
                        {

                            // Non-split select options are copied row for row without combining.
                            targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o => Convert.ToString(o["code"]).Equals(code) && Convert.ToString(o["type"]).Equals(opt_type))
                            .ToList()
                            .ForEach(o => retDT.Rows.Add(o.ItemArray));
                        }

                        // This check sees rows from both SELECT paths. An SS product with no
                        // SELECT rows has already returned null above and never reaches it.
                        if (retDT.Rows.Count == 0)
                            throw new Exception("선택형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 \"옵션없음\" 으로 설정 후 재시도 하십시오.");

                        break;
                    case "MIX":
                        // INPUT rows are copied as stored, while the SELECT group is rebuilt by a
                        // recursive "SELECT" call so split options are combined as above. Groups
                        // are handled in the order their type first appears in data_opt, so the
                        // output may start with either INPUT or SELECT rows.
                        targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o => Convert.ToString(o["code"]).Equals(code) &&
                                (Convert.ToString(o["type"]).Equals("SELECT") || Convert.ToString(o["type"]).Equals("INPUT")))
                            .GroupBy(o => o["type"])
                            .ToList()
                            .ForEach(o =>
                            {
                                if (o.Key.Equals("INPUT"))
                                {
                                    o.ToList().ForEach(p => retDT.Rows.Add(p.ItemArray));
                                }
                                else
                                {
                                    // The recursive call cannot return null here, because this
                                    // group exists only when SELECT rows for the code exist. Its
                                    // rows share data_opt's schema, so their ItemArray fits retDT.
                                    GetOptRow(code, "SELECT", opt_type_select)
                                        .Rows
                                        .Cast<DataRow>()
                                        .ToList()
                                        .ForEach(p => retDT.Rows.Add(p.ItemArray));
                                }
                            });

                        retDT.EndLoadData();

                        // An empty result here means the product has neither SELECT nor INPUT
                        // rows.
                        if (retDT.Rows.Count == 0)
                            throw new Exception("혼합형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 \"옵션없음\" 으로 설정 후 재시도 하십시오.");

                        break;
                    default:
                        // Any other type is copied as stored, and when nothing matches an empty
                        // table is returned without an error.
                        targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o =>
                                Convert.ToString(o["code"]).Equals(code) &&
                                Convert.ToString(o["type"]).Equals(opt_type)
                            ).ToList()
                            .ForEach(o => retDT.Rows.Add(o.ItemArray));

                        retDT.EndLoadData();
                        break;
                }

                return retDT;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Does the same option lookup as the overload above, but the rows also carry ten image
        /// columns and optTypeCode, filled from data_opt_img for non-split select options.
        /// </summary>
        protected DataTable GetOptRow(string code, string opt_type, string opt_type_select, BaseShop.optLanguageType optLType, string optTypeCode)
        {

            try
            {
                if (!info.DataDataSet.Tables.Contains("data_opt"))
                {
                    throw new Exception("옵션 정보가 누락되었습니다. 작업을 재시작 해주십시오.");
                }

                DataTable targetDT = info.DataDataSet.Tables["data_opt"];

                // loadData maps each opt_code in data_opt_img to that row's img1..img10 values in
                // order, so index 0 is img1 and index 9 is img10.
                Dictionary<string, List<string>> loadData = new Dictionary<string, List<string>>();
                List<string> imgData = new List<string>();

                // data_opt_img must exist in the data set, because a missing table makes
                // Tables[...] return null and this loop throws. A repeated opt_code makes
                // Dictionary.Add throw ArgumentException.
                foreach (DataRow imgRow in info.DataDataSet.Tables["data_opt_img"].Rows)
                {
                    // A fresh list per row is needed because each list is stored in the
                    // dictionary, and reusing one list would give every code the last row's
                    // images.
                    imgData = new List<string>();

                    imgData.Add(Convert.ToString(imgRow["img1"]));
                    imgData.Add(Convert.ToString(imgRow["img2"]));
                    imgData.Add(Convert.ToString(imgRow["img3"]));
                    imgData.Add(Convert.ToString(imgRow["img4"]));
                    imgData.Add(Convert.ToString(imgRow["img5"]));
                    imgData.Add(Convert.ToString(imgRow["img6"]));
                    imgData.Add(Convert.ToString(imgRow["img7"]));
                    imgData.Add(Convert.ToString(imgRow["img8"]));
                    imgData.Add(Convert.ToString(imgRow["img9"]));
                    imgData.Add(Convert.ToString(imgRow["img10"]));
                    loadData.Add(Convert.ToString(imgRow["opt_code"]), imgData);
                }

                // The columns are added once to the shared data_opt table itself, with optTypeCode
                // as the marker. Every later call to either overload, including its Clone, then
                // sees these eleven columns. If any of these names already existed without
                // optTypeCode, Columns.Add would throw a duplicate name error.
                if (!targetDT.Columns.Contains("optTypeCode"))
                {
                    targetDT.Columns.Add("img1");
                    targetDT.Columns.Add("img2");
                    targetDT.Columns.Add("img3");
                    targetDT.Columns.Add("img4");
                    targetDT.Columns.Add("img5");
                    targetDT.Columns.Add("img6");
                    targetDT.Columns.Add("img7");
                    targetDT.Columns.Add("img8");
                    targetDT.Columns.Add("img9");
                    targetDT.Columns.Add("img10");
                    targetDT.Columns.Add("optTypeCode");
                }

                // Clone runs after the columns are added, so retDT has the image columns, and rows
                // copied from data_opt or from the first overload fit by position.
                DataTable retDT = targetDT.Clone();

                retDT.BeginLoadData();

                switch (opt_type)
                {
                    case "SELECT":
                        if (!opt_type_select.Equals("SS"))
                        {
                            Dictionary<string, string> optNmCode = new Dictionary<string, string>();

                            // Each matching source row is written in place, so the images and
                            // optTypeCode stay in data_opt after this call, and then the row's
                            // values are copied into retDT.
                            targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o => Convert.ToString(o["code"]).Equals(code) && Convert.ToString(o["type"]).Equals(opt_type))
                            .ToList()
                            .ForEach(o =>
                            {
                                // With optType2, each row uses the images for its own manage_code.
                                // Otherwise, every row with the same opt1 reuses the images of the
                                // first row seen with that opt1. With optType2, a manage_code that
                                // is missing from data_opt_img throws KeyNotFoundException.
                                if (optTypeCode == "optType2" && loadData.Count > 0)
                                {
                                    o["img1"] = loadData[Convert.ToString(o["manage_code"])][0];
                                    o["img2"] = loadData[Convert.ToString(o["manage_code"])][1];
                                    o["img3"] = loadData[Convert.ToString(o["manage_code"])][2];
                                    o["img4"] = loadData[Convert.ToString(o["manage_code"])][3];
                                    o["img5"] = loadData[Convert.ToString(o["manage_code"])][4];
                                    o["img6"] = loadData[Convert.ToString(o["manage_code"])][5];
                                    o["img7"] = loadData[Convert.ToString(o["manage_code"])][6];
                                    o["img8"] = loadData[Convert.ToString(o["manage_code"])][7];
                                    o["img9"] = loadData[Convert.ToString(o["manage_code"])][8];
                                    o["img10"] = loadData[Convert.ToString(o["manage_code"])][9];
                                    o["optTypeCode"] = optTypeCode;
                                }
                                else if (optNmCode.ContainsKey(Convert.ToString(o["opt1"])))
                                {
                                    o["img1"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][0];
                                    o["img2"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][1];
                                    o["img3"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][2];
                                    o["img4"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][3];
                                    o["img5"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][4];
                                    o["img6"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][5];
                                    o["img7"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][6];
                                    o["img8"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][7];
                                    o["img9"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][8];
                                    o["img10"] = loadData[optNmCode[Convert.ToString(o["opt1"])]][9];
                                    o["optTypeCode"] = optTypeCode;
                                }
                                else if (loadData.ContainsKey(Convert.ToString(o["manage_code"])))
                                {
                                    o["img1"] = loadData[Convert.ToString(o["manage_code"])][0];
                                    o["img2"] = loadData[Convert.ToString(o["manage_code"])][1];
                                    o["img3"] = loadData[Convert.ToString(o["manage_code"])][2];
                                    o["img4"] = loadData[Convert.ToString(o["manage_code"])][3];
                                    o["img5"] = loadData[Convert.ToString(o["manage_code"])][4];
                                    o["img6"] = loadData[Convert.ToString(o["manage_code"])][5];
                                    o["img7"] = loadData[Convert.ToString(o["manage_code"])][6];
                                    o["img8"] = loadData[Convert.ToString(o["manage_code"])][7];
                                    o["img9"] = loadData[Convert.ToString(o["manage_code"])][8];
                                    o["img10"] = loadData[Convert.ToString(o["manage_code"])][9];
                                    o["optTypeCode"] = optTypeCode;
                                    // Records the first manage_code seen for this opt1. Add cannot
                                    // meet a duplicate, because rows with a known opt1 take the
                                    // branch above. Rows that match no branch keep whatever image
                                    // values data_opt already holds, which are DBNull when the
                                    // columns were just added.
                                    optNmCode.Add(Convert.ToString(o["opt1"]), Convert.ToString(o["manage_code"]));
                                }

                                retDT.Rows.Add(o.ItemArray);
                            });
                        }
                        else
                        {
                            // Split options are combined by the first overload. Its rows come from
                            // a clone of the now wider data_opt, so they fit retDT, but their
                            // image columns and optTypeCode stay empty. A null result means there
                            // are no SELECT rows and leads to the empty error below.
                            DataTable ssDT = GetOptRow(code, opt_type, opt_type_select);
                            if (ssDT != null)
                            {
                                ssDT.Rows.Cast<DataRow>().ToList().ForEach(p => retDT.Rows.Add(p.ItemArray));
                            }
                        }
                        if (retDT.Rows.Count == 0)
                            throw new Exception("선택형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 \"옵션없음\" 으로 설정 후 재시도 하십시오.");

                        break;
                    case "MIX":
                        targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o => Convert.ToString(o["code"]).Equals(code) &&
                                (Convert.ToString(o["type"]).Equals("SELECT") || Convert.ToString(o["type"]).Equals("INPUT")))
                            .GroupBy(o => o["type"])
                            .ToList()
                            .ForEach(o =>
                            {
                                if (o.Key.Equals("INPUT"))
                                {
                                    o.ToList().ForEach(p => retDT.Rows.Add(p.ItemArray));
                                }
                                else
                                {
                                    // This is the same merge as the first overload's MIX case, but
                                    // the recursive call keeps the image lookup for the SELECT
                                    // rows.
                                    GetOptRow(code, "SELECT", opt_type_select, optLType, optTypeCode)
                                        .Rows
                                        .Cast<DataRow>()
                                        .ToList()
                                        .ForEach(p => retDT.Rows.Add(p.ItemArray));
                                }
                            });

                        retDT.EndLoadData();

                        if (retDT.Rows.Count == 0)
                            throw new Exception("혼합형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 \"옵션없음\" 으로 설정 후 재시도 하십시오.");

                        break;
                    default:
                        targetDT.Rows
                            .Cast<DataRow>()
                            .Where(o =>
                                Convert.ToString(o["code"]).Equals(code) &&
                                Convert.ToString(o["type"]).Equals(opt_type)
                            ).ToList()
                            .ForEach(o => retDT.Rows.Add(o.ItemArray));

                        retDT.EndLoadData();
                        break;
                }

                return retDT;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// [ENT]옵션 입력용 문자열 반환 - 기본옵션
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetOptStringEntFormat(string code, string opt_type)
        {
            try
            {
                if (opt_type.Equals("SELECT"))
                {
                    DataTable r = GetOptRow(code, opt_type);
                    var costs = r.Rows
                            .Cast<DataRow>()
                            .GroupBy(o => Convert.ToString(o["opt1"])).ToList(); // cost cnt

                    // The first opt1 group decides whether anything is written: if its opt1 is "",
                    // the result is "". An empty table makes First() throw, and the catch turns
                    // that into "".
                    List<DataRow> optrows1 = costs.First().ToList();
                    if (optrows1.Count() > 0 && !optrows1[0]["opt1"].Equals(""))
                    {
                        List<string> optItems = new List<string>();
                        optItems.Add(Convert.ToString(optrows1[0]["misc1"]));
                        // The distinct opt1 values in first-seen order, each trimmed, joined with
                        // "~".
                        optItems.Add(string.Join("~", costs.Select(o => o.Key.Trim()).ToArray()));


                        // The second level is grouped over all rows again, so its values are the
                        // distinct opt2 values across the whole table, not per opt1 value.
                        var costs2 = r.Rows
                                .Cast<DataRow>()
                                .GroupBy(o => Convert.ToString(o["opt2"])).ToList(); // cost cnt

                        List<DataRow> optrows2 = costs2.First().ToList();
                        if (optrows2.Count() > 0 && !optrows2[0]["opt2"].Equals(""))
                        {
                            optItems.Add(Convert.ToString(optrows2[0]["misc2"]));
                            optItems.Add(string.Join("~", costs2.Select(o => o.Key.Trim()).ToArray()));
                        }

                        // The output lines are the first label, its values, and then, if present,
                        // the second label and its values.
                        return string.Join("\n", optItems.ToArray());
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// [ENSOGO] 작업용 DataTable
        /// </summary>
        /// <param name="code"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable GetEnsogoRow(string code, string tableName)
        {
            try
            {
                if (!info.DataDataSet.Tables.Contains(tableName))
                {
                    throw new Exception(tableName + " 상품정보가 누락되었습니다. 작업을 재시작 해주십시오.");
                }

                DataTable targetDT = info.DataDataSet.Tables[tableName];
                DataTable retDT = targetDT.Clone();

                retDT.BeginLoadData();

                targetDT.Rows
                    .Cast<DataRow>()
                    .Where(o => Convert.ToString(o["code"]).Equals(code))
                    .ToList()
                    .ForEach(o => retDT.Rows.Add(o.ItemArray));

                retDT.EndLoadData();

                return retDT;

            }
            catch
            {
                throw;
            }
        }

        //옵션이미지URL 확인 함수
        public string GetOptImgURL(string optFormat, string fileName)
        {
            // Example: with optFormat "img/{0}.jpg", the 32-character uppercase digest of fileName
            // replaces {0}. The Uri is built outside the try, so a malformed result throws to the
            // caller.
            string url = string.Format(optFormat, GetMD5(fileName));

            System.Net.WebRequest request = System.Net.WebRequest.Create(new Uri(url));
            request.Method = "HEAD";

            try
            {
                // The response is disposed at once, because only reaching this line matters.
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    return url;
                }

            }
            catch (Exception e)
            {
                return "";
            }
            finally
            {
                request = null;
            }
         


        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the given text, not a file's contents, and writes the result
        /// as 32 uppercase hex digits. It returns "" if hashing throws.
        /// </summary>
        private string GetMD5(string path)
        {
            try
            {
                using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
                {
                    return string.Join("", md5.ComputeHash(Encoding.UTF8.GetBytes(path)).ToArray().Select(ox => ox.ToString("X2")).ToArray());
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 추가옵션 DataTable 반환
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetAddOptRow(string code)
        {
            return GetOptRow(code, "ADDOPT");
        }

        #endregion

        #region - 파일 -

        /// <summary>
        /// 파일을 다운로드하고 상대경로로 반환
        /// </summary>
        /// <param name="url">파일주소</param>
        /// <returns></returns>
        public string GetFile(string url)
        {
            try
            {
                return WebFile.DownloadImage(url, AppUtils.GetTempFileName(WebFile.GetImageMimeString(url)));
            }
            catch (Exception ex)
            {
                throw new Exception("이미지 저장에 실패하였습니다." + ex);
            }
        }

        /// <summary>
        /// 파일을 다운로드하고 상대경로로 반환
        /// </summary>
        /// <param name="url">파일주소</param>
        /// <param name="dir">저장할 다운로드 경로</param>
        /// <returns></returns>
        public string GetFile(string url, string dir)
        {
            try
            {
                // A null or empty dir falls back to the one-argument GetTempFileName, and
                // otherwise the temp name is made under dir.
                string filename = string.IsNullOrEmpty(dir) ? AppUtils.GetTempFileName(WebFile.GetImageMimeString(url)) : AppUtils.GetTempFileName(dir, WebFile.GetImageMimeString(url));
                return WebFile.DownloadImage(url, filename);
            }
            catch (Exception ex)
            {
                throw new Exception("파일 저장에 실패하였습니다." + ex);
            }
        }

        /// <summary>
        /// Byte[] 다운로드
        /// </summary>
        /// <param name="obj_base64string"></param>
        /// <param name="imgName"></param>
        /// <returns></returns>
        public string GetFile(object obj_base64string, string imgName)
        {
            try
            {

                Image image = DBFile.Base64ToImage(obj_base64string as string);
                string tempFile = AppUtils.GetTempFileName(System.IO.Path.GetExtension(imgName));
                image.Save(tempFile);
                return tempFile;
            }
            catch (Exception ex)
            {
                throw new Exception("이미지 저장에 실패하였습니다." + ex);
            }
        }

        /// <summary>
        /// Byte[] 다운로드, 이미지 리사이즈
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public string GetFile(object obj, string imgName, int size)
        {
            try
            {
                Image origImg = DBFile.Base64ToImage(obj as string);
                Image image = DBFile.GetThumnailShopImg(origImg, size, null);

                string tempFile = AppUtils.GetTempFileName(System.IO.Path.GetExtension(imgName));
                image.Save(tempFile);
                image.Dispose();

                return tempFile;
            }
            catch (Exception ex)
            {
                throw new Exception("이미지 저장에 실패하였습니다." + ex);
            }
        }

        /// <summary>
        /// 파일서버 업로드
        /// </summary>
        /// <param name="site_code"></param>
        /// <param name="site_id"></param>
        /// <param name="LocalFilePath"></param>
        /// <returns></returns>
        public string UploadWebFile(string site_code, string site_id, string LocalFilePath)
        {
            try
            {
                //AWS업로드
                if (!string.IsNullOrEmpty(AMPProgramType) && AMPProgramType.Equals("KOREACENTER"))
                {
                    string accessKey = "YOUR_AWS_ACCESS_KEY";   // 액세스키
                    string accessObj = "YOUR_AWS_SECRET_KEY"; // 비밀키
                    AmazonS3Client client = new AmazonS3Client(accessKey, accessObj, Amazon.RegionEndpoint.APNortheast2);
                    TransferUtility fileTransferUtility = new TransferUtility(client as IAmazonS3);
                    string storagePath = "gmp01/order";    //버킷 네임
                    // The key is site_code, site_id and a millisecond timestamp joined by "_",
                    // always ending in .csv whatever the local extension. Example: "A" and "u1"
                    // give "A_u1_<yyyyMMddHHmmssfff>.csv". Two uploads for the same site in the
                    // same millisecond share one key.
                    string key = string.Format("{0}_{1}_{2}.{3}", site_code, site_id, DateTime.Now.ToString("yyyyMMddHHmmssfff"), "csv"); //업로드 경로

                    TransferUtilityUploadRequest fileTransferUtilityRequest = new TransferUtilityUploadRequest
                    {
                        BucketName = storagePath,
                        Key = key,
                        FilePath = LocalFilePath
                    };

                    fileTransferUtility.Upload(fileTransferUtilityRequest);

                    // The returned link is pre-signed and stops working one hour after this call.
                    GetPreSignedUrlRequest request = new GetPreSignedUrlRequest
                    {
                        BucketName = storagePath,
                        Key = key,
                        Expires = DateTime.Now.AddHours(1)
                    };

                    return client.GetPreSignedURL(request);
                }
                else
                {
                    //수정버젼으로 업로드
                    string targetDir = string.Format("/file/{0}_up/{1}", AMPProgramCode, string.Format("{0}/{1}", DateTime.Now.ToString("yyyyMM"), DateTime.Now.ToString("dd")));

                    // 임시 파일 경로 설정안되있을 시 : Windows Test , 설정되 있을 시 : Ubuntu CommonExe 
                    string homeUrl = "";
                    // AMPProgramHomeUrl is chosen when info is null, when info.Version equals one
                    // fixed value, or when no temp URL is set, and AMPProgramTmpUrl in every other
                    // case.
                    if (info == null || info.Version == "1.1.0.299" || string.IsNullOrEmpty(AMPProgramTmpUrl))
                    {
                        homeUrl = AMPProgramHomeUrl; //Windows Test                
                    }
                    else
                    {
                        homeUrl = AMPProgramTmpUrl; //Ubuntu CommonExe 
                    }

                    // The base name uses "__" separators and csv and xml are passed as the
                    // extension list. The returned filename is appended to homeUrl and targetDir
                    // to form the result.
                    string filename = WebFile.SaveFile(homeUrl, targetDir, LocalFilePath, string.Format("{0}__{1}__{2}", site_code, site_id, DateTime.Now.ToString("yyyyMMddHHmmssfff")), new List<string> { "csv", "xml" });

                    return string.Format("{0}{1}/{2}", homeUrl, targetDir, filename);
                }
            }
            catch (Exception e)
            {
                // Failures are rethrown with the original exception's text in the message.
                throw new Exception("파일(.csv) 저장 및 업로드에 실패하였습니다." + e);
            }
            finally
            {
                try
                {
                    // This runs after both success and failure, so the caller's file is gone once
                    // the method returns. A failed delete is ignored so it cannot replace the
                    // result or the upload error.
                    File.Delete(LocalFilePath);
                }
                catch
                {

                }

            }
        }

        /// <summary>
        /// Passes the program code and AMPProgramHomeUrl, together with the file and folder names,
        /// to WebFile.DelImage.
        /// </summary>
        public void DeleteWebFile(string orginFileName, string dirName)
        {
            WebFile.DelImage(AMPProgramCode, AMPProgramHomeUrl, orginFileName, dirName);
        }

        #endregion

        #region - 기타 -

        /// <summary>
        /// 인터넷 익스플로어의 현재 표시 페이지의 전체 html소스를 가져옴.
        /// csEXWB에서 DOCUMENT_COMPLETED 이벤트를 사용하기 위해서는 이벤트에서 무한루프에빠짐
        /// </summary>
        /// <returns>표시페이지의 HTML 소스</returns>
        public string GetHTMLSource(bool NeedOrigSource)
        {
            try
            {
                if (NeedOrigSource)
                {
                    return ie.GetSource(ie.GetActiveWebBrowser2());
                }
                else
                {
                    return wie.Html;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

        }

        #endregion
    }
}
