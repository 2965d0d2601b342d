/*
 * Turns the option cells of one uploaded product row into option records in the shop option
 * tables, both for the domestic grid and for marketplace grids such as Qoo10. The row-level
 * methods read and classify the cells and write a status (NONE, SELECT, INPUT, MIX or MASTER) back
 * into the row. They back up the product's existing option rows into Opt_Bak[pIdx] and then pass
 * the text to a string-level writer. On the domestic path, that writer splits select-option text
 * into one record per line, keyed by SKU code when AppData.User.OrderStock is on. It either
 * updates rows matched against the backup or inserts fresh ones. If writing fails, the backup is
 * written back in the modes that deleted old rows up front, unless UseForceImgCateError turns the
 * error into a __FORCE__ marker in the row.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        /// <summary>
        /// Saves the domestic options of one grid row for product code. It reads the type, select
        /// and input cells, validates the type, backs up the existing non-ADDOPT rows (and clears
        /// them outside OrderStock detail mode), classifies the row, and calls the string overload
        /// to write records. The result lands in the opt_type cell. On failure the backup is
        /// restored where applicable, and the error is either rethrown with a prefix or swallowed
        /// as __FORCE__. isInsertMode skips loading and clearing existing rows.
        /// </summary>
        private void SaveProdOpt(BeatMysql m, string code, C1.Win.C1FlexGrid.Row row, TabOPTMode optMode, bool isInsertMode, int pIdx)
        {
            string TableName = AppData.TB_ShopOpt;
            string opt_type = "opt_type";
            string colOptType = "opt_type_select";
            string colOptSelect = "select_opt";
            string colInputOpt = "input_opt";
            string q = "";
            // Accepted type values when no input option is given. The cell is upper-cased before
            // the check, so ss passes as SS.
            List<string> optTypeValues = new List<string> { "SS", "SM", "삭제", "MASTER" } ;

            string optTypeStr, optSelectStr, optInputStr;
            optTypeStr = optSelectStr = optInputStr = "";

            // Runs only when the grid has a type-select column or an input column. A grid with
            // neither leaves both the row and the table untouched.
            if (row.Grid.Cols.Contains(colOptType) || row.Grid.Cols.Contains(colInputOpt))
            {
                optTypeStr = IsDic(row, colOptType) ? getRTFToText(row[colOptType]).Trim().ToUpper() : "";
                optSelectStr = IsDic(row, colOptSelect) ? getRTFToText(row[colOptSelect]).Trim() : "";
                optInputStr = IsDic(row, colInputOpt) ? getRTFToText(row[colInputOpt]).Trim() : "";

                // All three cells blank means the product has no options. The row is marked NONE
                // and, for an existing product, its non-ADDOPT option rows are removed.
                if (string.IsNullOrEmpty(optTypeStr) && string.IsNullOrEmpty(optSelectStr) && string.IsNullOrEmpty(optInputStr))
                {
                    row[opt_type] = "NONE";

                    if (isInsertMode == false)
                    {
                        m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));
                    }
                }
                else
                {
                    // A blank or unknown type is rejected unless an input option is given. For
                    // example, a blank type with select text present throws the first message, and
                    // type XX with the other two cells blank throws the second.
                    if (row.Grid.Cols.Contains(colOptType) && string.IsNullOrEmpty(optInputStr) && !optTypeValues.Contains(optTypeStr))
                    {
                        if(!String.IsNullOrEmpty(optSelectStr))
                            throw new Exception("옵션구분 오류. 옵션구분은 SM, SS(대문자) 또는 삭제만 입력가능합니다.");
                        else
                            throw new Exception("옵션구분 오류. 옵션구분 및 선택옵션을 정확히 입력해주시기 바랍니다.");
                    }

                    // Clears this slot's backup set so rows from an earlier product cannot leak
                    // into the restore or SKU matching below.
                    Opt_Bak[pIdx].Reset();

                    if (isInsertMode == false)
                    {
                        // In OrderStock mode outside EMP LEADERS, only SELECT rows are loaded,
                        // because they are later updated in place by SKU. Otherwise every
                        // non-ADDOPT row is loaded so it can be re-inserted if saving fails.
                        q = AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS" ? "select * from {0} where code='{1}' and type='SELECT' order by code,type,rid,number asc" : "select * from {0} where code='{1}' and type!='ADDOPT' order by code,type,rid,number asc";
                        m.FillDataSet(string.Format(q, TableName, SqlEscape(code)), TableName, Opt_Bak[pIdx], false);

                        if (AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS")
                        {
                            if (Opt_Bak[pIdx].Tables[TableName].Rows.Count > 0)
                            {
                                try
                                {
                                    // The (type, sku_code) key is what Rows.Find in the string
                                    // overload matches on. If setting it throws, for instance on
                                    // duplicate pairs, the error is ignored and the table keeps no
                                    // key.
                                    Opt_Bak[pIdx].Tables[TableName].PrimaryKey = new DataColumn[] { Opt_Bak[pIdx].Tables[TableName].Columns["type"], Opt_Bak[pIdx].Tables[TableName].Columns["sku_code"] };
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // Outside OrderStock detail mode, old rows are dropped before new ones
                            // are written, which is why the catch block restores them from the
                            // backup.
                            m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));
                        }
                    }

                    try
                    {
                        // The word 삭제 in the type or select cell clears the select part, and in
                        // the input cell it clears the input part. Either can push the
                        // classification below to NONE.
                        if (optTypeStr == "삭제" || optSelectStr == "삭제")
                        {
                            optSelectStr = "";
                            optTypeStr = "";
                        }          
                        if (optInputStr == "삭제")
                        {
                            optInputStr = "";
                        }

                        // Input options are one line of '='-separated names, so a newline is
                        // rejected. The throw is inside the try, so it goes through the restore
                        // path.
                        if (optInputStr.Contains("\n")) throw new Exception("입력형 옵션의 작성 형식이 맞지 않습니다.");
                        
                        // Nothing left after the 삭제 handling: the row is marked NONE without
                        // calling the writer. In OrderStock detail mode, the backed-up SELECT rows
                        // therefore stay in the table unless the Naver cleanup below removes them.
                        if (optTypeStr == "" && optSelectStr == "" && optInputStr == "")
                        {
                            row[opt_type] = "NONE";
                        }
                        else if (optMode != TabOPTMode.Naver && (optTypeStr == "MASTER" || optSelectStr == "MASTER" || optInputStr == "MASTER"))
                        {
                            row[opt_type] = "MASTER";
                        }
                        else
                        {
                            // All three cells filled gives MIX; type and select without input
                            // gives SELECT; input without select gives INPUT; anything else gives
                            // NONE. For example, type SM with select text and a blank input gives
                            // SELECT. A blank type with select and input text gives NONE with the
                            // type cleared, yet the input text is still passed to the writer
                            // below.
                            if (optTypeStr != "" && optSelectStr != "" && optInputStr != "") row[opt_type] = "MIX";
                            else if (optTypeStr != "" && optSelectStr != "" && optInputStr == "") row[opt_type] = "SELECT";
                            else if (optSelectStr == "" && optInputStr != "") { optTypeStr = ""; row[opt_type] = "INPUT"; }
                            else { optTypeStr = ""; row[opt_type] = "NONE"; }
                            
                            // Writes the normalised type back, so the grid shows the blank type
                            // used for INPUT and NONE.
                            if (row.Grid.Cols.Contains(colOptType)) row[colOptType] = optTypeStr;

                            // The writer parses select text only when the type is SS or SM, so for
                            // INPUT or NONE only the input part, if any, is saved.
                            SaveProdOpt(m, code, optTypeStr, optSelectStr, optInputStr, TableName, isInsertMode, pIdx);
                        }

                        // For existing products in OrderStock Naver mode, backup rows still
                        // present were not matched by SKU during the update, since matched ones
                        // are removed from the backup. These are deleted by their number column.
                        if (!isInsertMode && AppData.User.OrderStock && optMode == TabOPTMode.Naver && Opt_Bak[pIdx].Tables[TableName].Rows.Count > 0)
                        {
                            m.Delete(TableName, string.Format("number in ({0})", 
                                string.Join(",", Opt_Bak[pIdx].Tables[TableName].AsEnumerable().Select(o => { return string.Format("'{0}'", o["number"]); }).ToArray())));
                        }
                    }
                    catch (Exception ex)
                    {

                        // Restores only in the modes where old rows were deleted up front. Partial
                        // new rows are removed and, for existing products, each backup row is
                        // re-inserted with every column value turned into a string.
                        if (AppData.User.OrderStock == false || AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                        {
                            m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));

                            if (isInsertMode == false)
                            {
                                Dictionary<string, string> qr;
                                // Tables[0] is the one table FillDataSet created after the Reset
                                // above.
                                int o_cnt = Opt_Bak[pIdx].Tables[0].Columns.Count;
                                
                                Opt_Bak[pIdx].Tables[0].AsEnumerable().ToList().ForEach(o=>{

                                    qr = new Dictionary<string, string>();

                                    for (int k = 0; k < o_cnt; k++)
                                    {
                                        qr.Add(o.Table.Columns[k].ToString(), o.ItemArray[k].ToString());
                                    }

                                    m.Insert(TableName, qr, false);
                                });
                            }
                        }

                        // With UseForceImgCateError set, the failure is swallowed and the row is
                        // marked __FORCE__. Otherwise the row keeps the type text and the error is
                        // rethrown with its original message appended.
                        if (UseForceImgCateError)
                            row[opt_type] = "__FORCE__";
                        else
                        {
                            row[opt_type] = optTypeStr;
                            throw new Exception(string.Format("옵션등록 실패! - {0}", ex.Message));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marketplace counterpart of the row method. Cell names are prefixed with the mode name
        /// (for example Qoo10_opt_type and Qoo10_opt_type_select), the only option text is the
        /// shared select_opt cell, and records are written through the SaveProdGlobalOpt overload
        /// with a fixed type of SM. Backup, cleanup and restore follow the same steps as
        /// SaveProdOpt, but they depend on OrderStock alone rather than also on the program
        /// version.
        /// </summary>
        private void SaveProdGlobalOpt(BeatMysql m, string code, C1.Win.C1FlexGrid.Row row, TabOPTMode optMode, bool isInsertMode, int pIdx)
        {
            // Only Qoo10 maps to a table here; for any other mode the name stays empty.
            string TableName = "";
            
            if(optMode.Equals(TabOPTMode.Qoo10))
                TableName = AppData.TB_ShopOptQoo10;
            
            // Formatting the enum yields its member name, so Qoo10 mode reads the Qoo10_opt_type
            // column.
            string colOptType = string.Format("{0}_opt_type", optMode);
            string colOptSelectType = string.Format("{0}_opt_type_select", optMode);
            string colOptSelect = "select_opt";

            string q = "";

            string optType = "SM";
            string optSelect = "";

            // Runs only when the grid has a select_opt column. The SM default above is replaced by
            // the type cell, or by a blank if IsDic fails.
            if (row.Grid.Cols.Contains(colOptSelect))
            {
                optType = IsDic(row, colOptSelectType) ? getRTFToText(row[colOptSelectType]).Trim() : "";
                optSelect = IsDic(row, colOptSelect) ? getRTFToText(row[colOptSelect]).Trim() : "";

                // Both cells blank: the row is marked NONE and, for an existing product, its
                // non-ADDOPT rows are removed from the marketplace table.
                if (string.IsNullOrEmpty(optType) && string.IsNullOrEmpty(optSelect))
                {
                    row[colOptType] = "NONE";
                    if (isInsertMode == false)
                    {
                        m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));
                    }
                }
                else
                {
                    Opt_Bak[pIdx].Reset();

                    if (isInsertMode == false)
                    {
                        //강제 삽입이 아닌경우 기존 옵션 불러와서 백업
                        q = AppData.User.OrderStock ? "select * from {0} where code='{1}' and type='SELECT' order by code,type,rid,number asc" : "select * from {0} where code='{1}' and type!='ADDOPT' order by code,type,rid,number asc";
                        // Fills the backup table under the marketplace table name, which the
                        // cleanup and restore below read back.
                        m.FillDataSet(string.Format(q, TableName, SqlEscape(code)), TableName, Opt_Bak[pIdx], false);

                        if (AppData.User.OrderStock)
                        {
                            if (Opt_Bak[pIdx].Tables[TableName].Rows.Count > 0)
                            {
                                //SKU키로 사용하기위해 설정
                                try
                                {
                                    // Keyed on (type, manage_code) here rather than sku_code. A
                                    // failure to set the key is ignored, as in the domestic
                                    // method.
                                    Opt_Bak[pIdx].Tables[TableName].PrimaryKey = new DataColumn[] { Opt_Bak[pIdx].Tables[TableName].Columns["type"], Opt_Bak[pIdx].Tables[TableName].Columns["manage_code"] };
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // Without OrderStock, the old rows are removed before writing, and the
                            // catch block puts them back from the backup.
                            m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));
                        }
                    }

                    try
                    {
                        // 삭제 clears the select text, which then marks the row NONE without writing
                        // records.
                        if (optSelect == "삭제")
                        {
                            optSelect = "";
                        }
                        
                        if(optSelect.Trim() == "")
                        {
                            row[colOptType] = "NONE";
                        }
                        else
                        {
                            // MASTER in either cell marks the row MASTER and writes nothing.
                            if (optType == "MASTER" || optSelect == "MASTER")
                            {
                                row[colOptType] = "MASTER";
                            }
                            else
                            {
                                // Any other select text is saved as a multi-level (SM) select
                                // option with no input part.
                                row[colOptType] = "SELECT";
                                SaveProdGlobalOpt(m, code, "SM", optSelect, "", TableName, pIdx);
                            }
                        }

                        // After writing, backup rows still present are deleted by their number
                        // column, for existing products in OrderStock mode.
                        if (!isInsertMode && AppData.User.OrderStock && Opt_Bak[pIdx].Tables[TableName].Rows.Count > 0)
                        {
                            m.Delete(TableName, string.Format("number in ({0})",
                                string.Join(",", Opt_Bak[pIdx].Tables[TableName].AsEnumerable().Select(o => { return string.Format("'{0}'", o["number"]); }).ToArray())));
                        }
                    }
                    catch
                    {

                        // Restore path for the non-OrderStock case, where old rows were deleted
                        // before the write. Partial rows are removed and each backup row is
                        // re-inserted as strings.
                        if (AppData.User.OrderStock == false)
                        {
                            m.Delete(TableName, string.Format("code='{0}' and type!='ADDOPT'", SqlEscape(code)));

                            if (isInsertMode == false)
                            {
                                Dictionary<string, string> qr;
                                int o_cnt = Opt_Bak[pIdx].Tables[0].Columns.Count;

                                Opt_Bak[pIdx].Tables[0].AsEnumerable().ToList().ForEach(o => {

                                    qr = new Dictionary<string, string>();

                                    for (int k = 0; k < o_cnt; k++)
                                    {
                                        qr.Add(o.Table.Columns[k].ToString(), o.ItemArray[k].ToString());
                                    }

                                    m.Insert(TableName, qr, false);
                                });

                            }
                        }

                        // The original error text is not passed on; the user sees a generic
                        // rule-check message unless __FORCE__ marking is on.
                        if (this.UseForceImgCateError)
                            row[colOptType] = "__FORCE__";
                        else
                        {
                            row[colOptType] = optType;
                            throw new Exception("옵션등록 실패! 옵션규칙을 확인해주세요.");
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Parses the select and input texts for product code and writes them as option records.
        /// opt_msg chooses the select format: SS is a list of titled groups, and SM is a header of
        /// one to three level names followed by combination lines. Any other value saves only input
        /// options. Each select line becomes a dictionary of column values. In OrderStock detail
        /// mode, existing rows are matched by (type, sku_code) against Opt_Bak[pIdx] and updated;
        /// otherwise records are inserted.
        /// </summary>
        private void SaveProdOpt(BeatMysql m, string code, string opt_msg, string select_opt, string input_opt, string TableName, bool isInsertMode, int pIdx)
        {
            // A blank code would attach options to no product, so the method stops here before any
            // write.
            if (string.IsNullOrEmpty(code)) throw new Exception("옵션을 분석할 마스터 코드가 없습니다.");

            opt_msg =  opt_msg.Trim();
            // A doubled separator counts as one, so a==b reads as a=b (a single pass, so ===
            // becomes ==), and Windows line ends become single newlines for the line split.
            select_opt = select_opt.Trim().Replace("==", "=").Replace("\r\n", "\n");
            // Leftover carriage returns and tabs are dropped so they don't end up inside field
            // values.
            select_opt = select_opt.Replace("\r", "").Replace("\t", "");
            input_opt = input_opt.Trim();
            
            if (opt_msg == "SS" || opt_msg == "SM")
            {
                // Both formats need at least one bracketed match somewhere in the text, or the
                // whole select part is rejected.
                string[] misc = BaseShop.PregMatchAll(@"\[(.*)\]", select_opt); //옵션명

                if (misc.Length == 0)
                {
                    throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                }

                // Records are keyed by SKU code in OrderStock mode, so a repeated SKU is caught;
                // otherwise they are keyed by a running counter.
                Dictionary<string, Dictionary<string, string>> optList = new Dictionary<string, Dictionary<string, string>>();
                Dictionary<string, string> opt = null;
                string[] var = new string[0];
                string[] sku = new string[0];

                string optTitle = "";
                string optSkuCode = "";
                int optCount = 0;

                DataRow orgOptRow = null;
                

                try
                {
                    if (opt_msg == "SS")
                    {
                        // SS format: a bracketed title line starts a group, and the option lines
                        // below it read name=price=stock=weight=soldout plus extras. For example,
                        // [Color] followed by Red=1000=5=0=N yields opt1 Color, opt2 Red, price
                        // 1000, stock 5.
                        foreach (string line in select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (line.Trim() == "") continue;

                            misc = BaseShop.PregMatchAll(@"\[(.*)\]", line);
                            var = line.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                            #region 일단 옵션타이틀
                            // A title line has a bracket and fewer than five fields, so it cannot
                            // be an option line. A title containing '=' or an empty title is
                            // rejected. A line without a bracket always goes to the option branch.
                            if (misc.Length > 0 && var.Length < 5)
                            {
                                optTitle = misc[0].Trim();
                                if (optTitle.Contains("=") == true) throw new Exception("독립형 옵션의 구분값으로 해당 특수기호를 사용할수 없습니다.(=)");
                                if (string.IsNullOrEmpty(optTitle)) throw new Exception("독립형 옵션에 대한 선택옵션 규칙이 맞지않습니다. 샘플파일을 참고해주세요.");
                                continue;
                            }
                            #endregion

                            #region 선택옵션
                            {
                                // In OrderStock mode the first field must be sku||name. __AUTO__
                                // (in any case) asks ProdProcess.GetAutoSKUCode for a new code,
                                // and the same SKU twice in one upload is rejected.
                                if (AppData.User.OrderStock == true)
                                {
                                    if (!var[0].Contains("||"))
                                    {
                                        throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");
                                    }

                                    sku = var[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                    optSkuCode = sku[0];

                                    if (optSkuCode.ToUpper().Trim().Equals("__AUTO__"))
                                        optSkuCode = ProdProcess.GetAutoSKUCode(m, "S");

                                    // The name part replaces the first field, so the remaining
                                    // indices line up with the non-OrderStock layout.
                                    var[0] = sku[1].Trim();

                                    if (optList.ContainsKey(optSkuCode) == true) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", optSkuCode));
                                }

                                opt = new Dictionary<string, string>();
                                opt.Add("type", "SELECT");
                                if (AppData.User.OrderStock == true) opt.Add("sku_code", optSkuCode);

                                // Five fields are the minimum: name, price, stock, weight,
                                // soldout. This check runs after the SKU split, so in OrderStock
                                // mode a short line without || fails on the SKU message instead.
                                if (var.Length < 5)
                                {
                                    throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                                }

                                opt.Add("code", code);
                                opt.Add("misc1", optTitle);
                                opt.Add("misc2", "");
                                opt.Add("misc3", "");
                                opt.Add("opt1", optTitle);
                                opt.Add("opt2", var[0]);
                                opt.Add("opt3", "");
                                opt.Add("price", var[1]);
                                opt.Add("stock", var[2]);
                                opt.Add("weight", var[3]);
                                opt.Add("soldout", var[4]);

                                // OrderStock extras follow soldout in this order: stock_real,
                                // stock_safe, barcode_user, manage_code. NULL becomes blank for
                                // the stock and manage fields, 0 becomes blank for the barcode,
                                // and a barcode with any non-digit is rejected.
                                if (AppData.User.OrderStock == true)
                                {
                                    if (var.Length > 5) opt.Add("stock_real", var[5].Equals("NULL") ? "" : var[5].Trim());
                                    if (var.Length > 6) opt.Add("stock_safe", var[6].Equals("NULL") ? "" : var[6].Trim());
                                    if (var.Length > 7)
                                    {
                                        if (Regex.IsMatch(var[7], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                        opt.Add("barcode_user", var[7].Equals("0") ? "" : var[7].Trim());
                                    }
                                    if (var.Length > 8) opt.Add("manage_code", var[8].Equals("NULL") ? "" : var[8].Trim());

                                }
                                else
                                {
                                    // Without OrderStock there are no stock columns, so the
                                    // barcode sits at index 5 and manage_code at index 6.
                                    if (var.Length > 5)
                                    {
                                        if (Regex.IsMatch(var[5], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                        opt.Add("barcode_user", var[5].Equals("0") ? "" : var[5].Trim());
                                    }
                                    if (var.Length > 6) opt.Add("manage_code", var[6].Equals("NULL") ? "" : var[6].Trim());
                                }

                                optList.Add(AppData.User.OrderStock ? optSkuCode : optCount.ToString(), opt);

                                optCount++;
                            }
                            #endregion
                        }
                    }
                    else if (opt_msg == "SM")
                    {
                        // SM format: the first bracketed match, split on '=', gives the level
                        // names. For example, a header line [Size=Color] gives two names and level
                        // 2, and each line then reads size=color=price=stock=weight=soldout.
                        misc = BaseShop.PregMatchAll(@"\[(.*)\]", select_opt);

                        if (misc.Length == 0)
                        {
                            throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                        }
                        
                        misc = misc[0].Split('=');
                        int optLevel = misc.Length;
                        
                        // Level 1: option lines need five fields. A one-field line, such as the
                        // header itself, is skipped, and any other short line is an error.
                        if (optLevel == 1)
                        {
                            foreach (string line in select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (line.Trim() == "") continue;

                                var = line.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                                if (var.Length < 5)
                                {
                                    if (var.Length != 1) 
                                    {
                                        throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                                    }
                                    else continue;
                                }

                                #region 선택옵션
                                {
                                    if (AppData.User.OrderStock == true)
                                    {
                                        // Without an sku|| prefix, EMP LEADERS gets an __AUTO__
                                        // prefix so a code is generated; other versions must
                                        // supply one.
                                        if (!var[0].Contains("||")) 
                                        {
                                            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                            {
                                                var[0] = string.Format("__AUTO__||{0}", var[0]);
                                            }
                                            else throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");
                                        }
                                        
                                        sku = var[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                        optSkuCode = sku[0];

                                        if (optSkuCode.ToUpper().Trim().Equals("__AUTO__"))
                                            optSkuCode = ProdProcess.GetAutoSKUCode(m, "S");

                                        var[0] = sku[1].Trim();

                                        if (optList.ContainsKey(optSkuCode) == true) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", optSkuCode));
                                    }

                                    opt = new Dictionary<string, string>();
                                    opt.Add("type", "SELECT");
                                    if (AppData.User.OrderStock == true) opt.Add("sku_code", optSkuCode);

                                    opt.Add("code", code);
                                    // misc columns hold the level name from the header, and opt
                                    // columns hold the values from this line.
                                    opt.Add("misc1", misc[0]);
                                    opt.Add("misc2", "");
                                    opt.Add("misc3", "");
                                    opt.Add("opt1", var[0]);
                                    opt.Add("opt2", "");
                                    opt.Add("opt3", "");
                                    opt.Add("price", var[1]);
                                    opt.Add("stock", var[2]);
                                    opt.Add("weight", var[3]);
                                    opt.Add("soldout", var[4]);
                                    if (AppData.User.OrderStock == true)
                                    {
                                        if (var.Length > 5) opt.Add("stock_real", var[5].Equals("NULL") ? "" : var[5].Trim());
                                        if (var.Length > 6) opt.Add("stock_safe", var[6].Equals("NULL") ? "" : var[6].Trim());
                                        if (var.Length > 7)
                                        {
                                            if (Regex.IsMatch(var[7], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[7].Equals("0") ? "" : var[7].Trim());
                                        }
                                        if (var.Length > 8) opt.Add("manage_code", var[8].Equals("NULL") ? "" : var[8].Trim());
                                        // EMP LEADERS sets both stock fields to 999, adding them
                                        // if the line did not supply them.
                                        if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                        {
                                            opt["stock_real"] = "999";
                                            opt["stock_safe"] = "999";
                                        }
                                    }
                                    else
                                    {
                                        if (var.Length > 5)
                                        {
                                            if (Regex.IsMatch(var[5], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[5].Equals("0") ? "" : var[5].Trim());
                                        }
                                        if (var.Length > 6) opt.Add("manage_code", var[6].Equals("NULL") ? "" : var[6].Trim());
                                    }

                                    optList.Add(AppData.User.OrderStock ? optSkuCode : optCount.ToString(), opt);

                                    optCount++;
                                }
                                #endregion
                            }
                        }
                        else if (optLevel == 2)
                        {
                            foreach (string line in select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (line.Trim() == "") continue;

                                var = line.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                                if (var.Length < 6)
                                {
                                    if (var.Length != 2)
                                    {
                                        throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                                    }
                                    else continue;
                                }

                                #region 선택옵션
                                {
                                    if (AppData.User.OrderStock == true)
                                    {
                                        if (!var[0].Contains("||")) 
                                        {
                                            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                            {
                                                var[0] = string.Format("__AUTO__||{0}", var[0]);
                                            }
                                            else throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");
                                        }
                                        
                                        sku = var[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                        optSkuCode = sku[0];

                                        if (optSkuCode.ToUpper().Trim().Equals("__AUTO__"))
                                            optSkuCode = ProdProcess.GetAutoSKUCode(m, "S");

                                        var[0] = sku[1].Trim();

                                        if (optList.ContainsKey(optSkuCode) == true) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", optSkuCode));
                                    }

                                    opt = new Dictionary<string, string>();
                                    opt.Add("type", "SELECT");
                                    if (AppData.User.OrderStock == true) opt.Add("sku_code", optSkuCode);

                                    opt.Add("code", code);
                                    opt.Add("misc1", misc[0]);
                                    // The second header name labels the second value column.
                                    opt.Add("misc2", misc[1]);
                                    opt.Add("misc3", "");
                                    opt.Add("opt1", var[0]);
                                    opt.Add("opt2", var[1]);
                                    opt.Add("opt3", "");
                                    opt.Add("price", var[2]);
                                    opt.Add("stock", var[3]);
                                    opt.Add("weight", var[4]);
                                    opt.Add("soldout", var[5]);
                                    if (AppData.User.OrderStock == true)
                                    {
                                        // OrderStock extras start at index 6 here, one after
                                        // soldout.
                                        if (var.Length > 6) opt.Add("stock_real", var[6].Equals("NULL") ? "" : var[6].Trim());
                                        if (var.Length > 7) opt.Add("stock_safe", var[7].Equals("NULL") ? "" : var[7].Trim());
                                        if (var.Length > 8)
                                        {
                                            if (Regex.IsMatch(var[8], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[8].Equals("0") ? "" : var[8].Trim());
                                        }
                                        if (var.Length > 9) opt.Add("manage_code", var[9].Equals("NULL") ? "" : var[9].Trim());
                                        if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                        {
                                            opt["stock_real"] = "999";
                                            opt["stock_safe"] = "999";
                                        }
                                    }
                                    else
                                    {
                                        if (var.Length > 6)
                                        {
                                            if (Regex.IsMatch(var[6], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[6].Equals("0") ? "" : var[6].Trim());
                                        }
                                        if (var.Length > 7) opt.Add("manage_code", var[7].Equals("NULL") ? "" : var[7].Trim());
                                    }
                                    optList.Add(AppData.User.OrderStock ? optSkuCode : optCount.ToString(), opt);

                                    optCount++;
                                }
                                #endregion
                            }
                        }
                        else if (optLevel == 3)
                        {
                            foreach (string line in select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (line.Trim() == "") continue;

                                var = line.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                                if (var.Length < 7)
                                {
                                    if (var.Length != 3)
                                    {
                                        throw new Exception("옵션이 규칙에 맞지 않습니다");
                                    }
                                    else continue;
                                }

                                #region 선택옵션
                                {
                                    if (AppData.User.OrderStock == true)
                                    {
                                        if (!var[0].Contains("||")) 
                                        {
                                            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                            {
                                                var[0] = string.Format("__AUTO__||{0}", var[0]);
                                            }
                                            else throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");
                                        }
                                        
                                        sku = var[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                        optSkuCode = sku[0];

                                        if (optSkuCode.ToUpper().Trim().Equals("__AUTO__"))
                                            optSkuCode = ProdProcess.GetAutoSKUCode(m, "S");

                                        var[0] = sku[1].Trim();

                                        if (optList.ContainsKey(optSkuCode) == true) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", optSkuCode));
                                    }

                                    opt = new Dictionary<string, string>();
                                    opt.Add("type", "SELECT");
                                    if (AppData.User.OrderStock == true) opt.Add("sku_code", optSkuCode);

                                    opt.Add("code", code);
                                    opt.Add("misc1", misc[0]);
                                    opt.Add("misc2", misc[1]);
                                    opt.Add("misc3", misc[2]);
                                    opt.Add("opt1", var[0]);
                                    opt.Add("opt2", var[1]);
                                    opt.Add("opt3", var[2]);
                                    opt.Add("price", var[3]);
                                    opt.Add("stock", var[4]);
                                    opt.Add("weight", var[5]);
                                    opt.Add("soldout", var[6]);
                                    if (AppData.User.OrderStock == true)
                                    {
                                        if (var.Length > 7) opt.Add("stock_real", var[7].Equals("NULL") ? "" : var[7].Trim());
                                        if (var.Length > 8) opt.Add("stock_safe", var[8].Equals("NULL") ? "" : var[8].Trim());
                                        if (var.Length > 9)
                                        {
                                            if (Regex.IsMatch(var[9], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[9].Equals("0") ? "" : var[9].Trim());
                                        }
                                        if (var.Length > 10) opt.Add("manage_code", var[10].Equals("NULL") ? "" : var[10].Trim());
                                        if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                        {
                                            opt["stock_real"] = "999";
                                            opt["stock_safe"] = "999";
                                        }
                                    }
                                    else
                                    {
                                        if (var.Length > 7)
                                        {
                                            if (Regex.IsMatch(var[7], @"[^0-9]")) throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                            opt.Add("barcode_user", var[7].Equals("0") ? "" : var[7].Trim());
                                        }
                                        if (var.Length > 8) opt.Add("manage_code", var[8].Equals("NULL") ? "" : var[8].Trim());
                                    }
                                    optList.Add(AppData.User.OrderStock ? optSkuCode : optCount.ToString(), opt);
                                    optCount++;
                                }
                                #endregion
                            }
                        }
                        else throw new Exception("선택형 옵션 형식 분석 오류");
                    }

                    bool isPstockUpdate = false;
                    // The isInsertMode test must come first: in insert mode the backup set was
                    // only reset, never filled, so it has no TB_ShopOpt table to read.
                    bool isOrgOptRowExist = !isInsertMode && Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Count > 0;
                    // rid numbers the records from 1 in the dictionary's enumeration order, for
                    // both the update and insert paths.
                    int optRid = 1;
                    foreach (KeyValuePair<string, Dictionary<string, string>> kv in optList)
                    {
                        // OrderStock detail mode updates matched SKUs in place rather than
                        // replacing them, so existing rows keep their identity.
                        if (AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS")
                        {
                            #region 오더스탁 상세되어 있는 경우
                            {
                                // Find uses the (type, sku_code) primary key the caller set on the
                                // backup table.
                                orgOptRow = isOrgOptRowExist ? Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Find(new object[] { kv.Value["type"], kv.Value["sku_code"] }) : null;

                                if (orgOptRow == null)
                                {
                                    kv.Value["rid"] = optRid.ToString();
                                    // A new SKU is written via InsertUpdate, and a supplied
                                    // stock_real on a new record counts as a stock change.
                                    m.InsertUpdate(AppData.TB_ShopOpt, kv.Value);
                                    isPstockUpdate = kv.Value.ContainsKey("stock_real");
                                    optRid++;
                                }
                                else
                                {
                                    kv.Value["rid"] = optRid.ToString();
                                    m.Update(AppData.TB_ShopOpt, kv.Value, string.Format("code='{0}' and sku_code='{1}' and type='{2}'", SqlEscape(kv.Value["code"]), SqlEscape(kv.Value["sku_code"]), SqlEscape(kv.Value["type"])),
                                        false, 1, 500);
                                    // For a matched SKU, stock is synced only if stock_real was
                                    // given and differs from the backed-up value as text.
                                    isPstockUpdate = kv.Value.ContainsKey("stock_real") && Convert.ToString(orgOptRow["stock_real"]) != kv.Value["stock_real"];
                                    // Removing the matched row leaves only unmatched SKUs in the
                                    // backup, which the caller may then delete.
                                    Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Remove(orgOptRow);
                                    optRid++;
                                }

                                if (AppData.User.OrderStock && isPstockUpdate)
                                {
                                    // Passes the new real stock for this SKU to OrderStockProcess.
                                    OrderStockProcess.StockRealSync(m, kv.Value["sku_code"], kv.Value["stock_real"]);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // Other modes insert every record, because the caller already deleted
                            // the product's old rows.
                            kv.Value["rid"] = optRid.ToString();
                            m.Insert(AppData.TB_ShopOpt, kv.Value, false); // insert
                            optRid++;
                        }
                    }

                }
                catch (Exception e)
                {
                    // Only the message is kept, and the row method adds its own prefix before
                    // showing it.
                    throw new Exception(e.Message);
                }
                finally
                {
                    optList = null;
                    opt = null;
                    var = null;
                    sku = null;
                    orgOptRow = null;
                }

            }
            
            //입력 옵션
            if (!isInsertMode && AppData.User.OrderStock)
            {
                // Existing INPUT rows are cleared here only in OrderStock mode, where the caller
                // may have kept the old rows; in other modes they were already deleted.
                m.Delete(TableName, string.Format("code='{0}' and type='INPUT'", SqlEscape(code)));
            }

            // Input option names are '='-separated, and only the first five are saved. For
            // example, Name=Phone=Memo yields three INPUT rows with opt1 Name, Phone and Memo,
            // each with price and stock 0.
            if (input_opt.Trim() != "")
            {
                int optCount = 1;
                Dictionary<string, string> opt = null;
                foreach (string line in input_opt.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (optCount > 5) break;
                    opt = new Dictionary<string, string>();
                    opt.Add("type", "INPUT");
                    opt.Add("code", code);
                    opt.Add("misc1", "");
                    opt.Add("misc2", "");
                    opt.Add("opt1", line);
                    opt.Add("opt2", "");
                    opt.Add("price", "0");
                    opt.Add("stock", "0");
                    // Unlike the select records, which go to AppData.TB_ShopOpt, these go to the
                    // TableName passed by the caller.
                    m.Insert(TableName, opt, false); // insert
                    optCount = optCount + 1;
                }
                opt = null;
            }
        }

        /// <summary>
        /// Escapes a value for a single-quoted MySQL literal in the hand-built filters. Null
        /// becomes an empty string, so formatting never fails on it.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        
    }

}
