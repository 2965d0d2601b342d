/*
 * Turns uploaded option text into per-option column dictionaries and writes them through
 * BeatMysql, and saves per-site detail rows grouped by master product code. Each option parser
 * normalises line breaks and splits each line on '='. It takes an SKU and an option name from a
 * first field shaped sku||name, and replaces __AUTO__ with a generated SKU. The write loops match
 * each entry against the product's backup option rows in Opt_Bak[pIdx]. In OrderStock mode they
 * update a matched row or upsert a new one and sync changed real stock; otherwise they only
 * insert. Grid helpers read cells into dictionaries after RTF stripping and character removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using CommonLib;
using System.Web.Caching;
using CommonData;
using System.ServiceModel.Configuration;

namespace EMP
{
    namespace VelnoVel
    {
        namespace Excel
        {
            public partial class ProdUploadProcess : IDisposable
            {
                /// <summary>
                /// Parses select-option text for one master code into rows for TableName, then
                /// writes them. Only opt_msg "SM" is parsed; for any other value the dictionary
                /// stays empty and nothing is written. The first bracketed header decides the
                /// shape: one '='-separated part gives single-level lines, two give two-level
                /// lines, and more throw. Existing options are matched only when Opt_Bak[pIdx]
                /// holds a TableName table with rows; otherwise every entry goes straight to
                /// InsertUpdate or Insert.
                /// </summary>
                private void SaveProdGlobalOpt(BeatMysql m, string code, string opt_msg, string select_opt, string input_opt, string TableName, int pIdx)
                {
                    // The code value is copied into every dictionary and into the update WHERE
                    // clause, so it is checked before any parsing.
                    if (string.IsNullOrEmpty(code)) throw new Exception("옵션을 분석할 마스터 코드가 없습니다.");

                    opt_msg = opt_msg.Trim();
                    // Doubled separators collapse before splitting: "a==b" becomes "a=b", and
                    // "a===b" becomes "a==b". The later split still treats that as one boundary
                    // because empty entries are dropped.
                    select_opt = select_opt.Trim().Replace("==", "=");
                    // Windows and lone CR line breaks are reduced to "\n" and tabs are removed, so
                    // lines split on "\n" alone and pasted cells carry no tab characters.
                    select_opt = select_opt.Replace("\r\n", "\n");
                    select_opt = select_opt.Replace("\r", "").Replace("\t", "");
                    input_opt = input_opt.Trim();

                    // Text without a bracketed header is rejected before the try block. The header
                    // is matched again inside the SM branch, and the first result there is what
                    // the parsing uses.
                    string[] ArrResult = BaseShop.PregMatchAll(@"\[(.*)\]", select_opt);
                    if (ArrResult.Length == 0) throw new Exception("옵션이 규칙에 맞지 않습니다 ");

                    // Parsed entries, keyed by SKU, or by a running index in the two-level branch
                    // outside OrderStock mode; each value maps database column names to the text
                    // to write.
                    Dictionary<string, Dictionary<string, string>> o = new Dictionary<string, Dictionary<string, string>>();
                    Dictionary<string, string> df = null;

                    string[] arr = new string[] { };
                    string[] arrOls = new string[] { };
                    string AutoSkuCode = "";
                    int AutoSkuIdx = 0;

                    DataRow oriRow = null;
                    DataRow del = null;

                    string TableKey = "";
                    string StockKey = "";
                    try
                    {
                        #region 간편형 옵션 추가
                        if (opt_msg == "SM")
                        {
                            ArrResult = BaseShop.PregMatchAll(@"\[(.*)\]", select_opt);
                            if (ArrResult.Length == 0) throw new Exception("옵션이 규칙에 맞지 않습니다 ");


                            // The first match is split on '=' to count option levels: two parts
                            // give k = 2. Those parts are then stored in every row as the option
                            // type names (misc1, or SelnameType1 and SelnameType2).
                            ArrResult = ArrResult[0].Split('=');
                            int k = ArrResult.Length;

                            // The special-cased table accepts only one option level, so a two-part
                            // header is refused there before any line is parsed.
                            if (TableName.Equals("shop_opt_Ensogo"))
                            {
                                if (k > 1) throw new Exception("엔소고는 단일옵션만 등록 가능합니다. 옵션구분 2개이상 사용불가!");
                            }

                            if (k == 1)
                            {
                                #region 단일형 옵션
                                // Every line, the header included, goes through the same parsing.
                                // Empty lines are dropped by the split and blank-only lines by the
                                // check below.
                                string[] _select_opt = select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string ot in _select_opt)
                                {
                                    if (ot.Trim() == "") continue;

                                    // Splitting drops empty fields, so an empty cell shifts every
                                    // later value one position left instead of storing an empty
                                    // string. For example "S1||Red=1000=10=10=2=N" gives six
                                    // fields: arr[0] "S1||Red", then 1000, 10, 10, 2 and N for the
                                    // default layout's price, quantity, real stock, safety stock
                                    // and soldout.
                                    arr = ot.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);


                                    // A short line is tolerated only with exactly one field, which
                                    // is what the one-part header line yields; lines of two to
                                    // five fields throw. For the special table, six fields pass
                                    // here and the stricter eight-field check follows.
                                    if (arr.Length < 6)
                                    {
                                        if (arr.Length != 1)
                                        {
                                            throw new Exception("옵션이 규칙에 맞지 않습니다 셈플파일을 참고해주세요.");
                                        }
                                        continue;
                                    }

                                    // Every data line must name its SKU before the "||" marker; a
                                    // line without one is rejected rather than given a generated
                                    // SKU.
                                    if (!arr[0].Contains("||")) throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");

                                    // Both parts must be non-empty. "||Red" yields a single
                                    // element, so reading arrOls[1] then throws, and the outer
                                    // catch rethrows that message.
                                    arrOls = arr[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                    AutoSkuCode = arrOls[0];

                                    // The __AUTO__ marker matches in any letter case and with
                                    // surrounding spaces, and is replaced by
                                    // ProdProcess.GetAutoSKUCode with the "S" argument. A typed
                                    // SKU is kept exactly as written, untrimmed, and both kinds go
                                    // through the duplicate check.
                                    if (AutoSkuCode.ToUpper().Trim().Equals("__AUTO__")) // 자동 품번부여
                                    {
                                        AutoSkuCode = ProdProcess.GetAutoSKUCode(m, "S");
                                    }

                                    // From here arr[0] holds only the option name, so the field
                                    // positions below line up with the column layout.
                                    arr[0] = arrOls[1].Trim();

                                    // SKU codes must be unique within one text. Writing starts
                                    // only after all lines parse, so the first repeat aborts the
                                    // product before anything is stored.
                                    if (o.ContainsKey(AutoSkuCode)) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", AutoSkuCode));

                                    // Special-table layout: sku||name, nprice, price, stock,
                                    // weight, stock_real, stock_safe, soldout, with the header
                                    // part stored as misc1.
                                    if (TableName.Equals("shop_opt_Ensogo"))
                                    {
                                        df = new Dictionary<string, string>();
                                        df.Add("type", "SELECT");
                                        df.Add("code", code);
                                        // The Ensogo branch reads arr[6] and arr[7], so each
                                        // Ensogo line needs eight fields.
                                        if (arr.Length < 8) throw new Exception("옵션이 규칙에 맞지 않습니다 셈플파일을 참고해주세요.");
                                        df.Add("misc1", ArrResult[0]);
                                        df.Add("opt1", arr[0]); // 엔소고는 1 옵션만 지원 가능
                                        df.Add("nprice", arr[1]);
                                        df.Add("price", arr[2]);
                                        df.Add("stock", arr[3]);
                                        df.Add("weight", arr[4]);
                                        df.Add("stock_real", arr[5]);
                                        df.Add("stock_safe", arr[6]);
                                        df.Add("soldout", arr[7]);
                                        df.Add("sku_code", AutoSkuCode);
                                    }
                                    else
                                    {
                                        // Default layout: sku||name, Price, Quantity, realStock,
                                        // Safety_stock, soldout. The second-level name and type
                                        // are written as empty strings so every row carries the
                                        // same columns.
                                        df = new Dictionary<string, string>();
                                        df.Add("type", "SELECT");
                                        df.Add("code", code);
                                        df.Add("Selname1", arr[0]);
                                        df.Add("Selname2", "");
                                        df.Add("SelnameType1", ArrResult[0]);
                                        df.Add("SelnameType2", "");
                                        df.Add("Price", arr[1]);
                                        df.Add("Quantity", arr[2]);
                                        df.Add("realStock", arr[3]);
                                        df.Add("Safety_stock", arr[4]);
                                        df.Add("soldout", arr[5]);
                                        df.Add("manage_code", AutoSkuCode);
                                    }

                                    // Single-level entries are keyed by SKU in both stock modes,
                                    // unlike the two-level branch below.
                                    o.Add(AutoSkuCode, df);
                                }
                                #endregion
                            }
                            else if (k == 2)
                            {
                                #region 2단형 옵션
                                // Same line handling as the single-level branch, except that each
                                // data line needs seven fields and the header is the line that
                                // yields exactly two.
                                string[] _select_opt = select_opt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string ot in _select_opt)
                                {
                                    if (ot.Trim() == "") continue;

                                    arr = ot.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    // Two-field lines are skipped as the header; lines of one
                                    // field or of three to six fields throw.
                                    if (arr.Length < 7)
                                    {
                                        if (arr.Length != 2)
                                        {
                                            throw new Exception("옵션이 규칙에 맞지 않습니다 ");
                                        }
                                        continue;
                                    }

                                    if (!arr[0].Contains("||")) throw new Exception("선택옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");

                                    arrOls = arr[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                    AutoSkuCode = arrOls[0];

                                    if (AutoSkuCode.ToUpper().Trim().Equals("__AUTO__")) // 자동 품번부여
                                    {
                                        AutoSkuCode = ProdProcess.GetAutoSKUCode(m, "S");
                                    }

                                    arr[0] = arrOls[1].Trim();

                                    if (o.ContainsKey(AutoSkuCode)) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", AutoSkuCode));

                                    // Layout: sku||first name, second name, Price, Quantity,
                                    // realStock, Safety_stock, soldout, with both header parts
                                    // stored as the two type names.
                                    df = new Dictionary<string, string>();
                                    df.Add("type", "SELECT");
                                    df.Add("code", code);
                                    df.Add("Selname1", arr[0]);
                                    df.Add("Selname2", arr[1]);
                                    df.Add("SelnameType1", ArrResult[0]);
                                    df.Add("SelnameType2", ArrResult[1]);
                                    df.Add("Price", arr[2]);
                                    df.Add("Quantity", arr[3]);
                                    df.Add("realStock", arr[4]);
                                    df.Add("Safety_stock", arr[5]);
                                    df.Add("soldout", arr[6]);
                                    df.Add("manage_code", AutoSkuCode);

                                    // Outside OrderStock mode, entries are keyed "0", "1" and so
                                    // on in line order, because the plain insert path never reads
                                    // the key.
                                    o.Add(AppData.User.OrderStock ? AutoSkuCode : AutoSkuIdx++.ToString(), df);
                                }
                                #endregion
                            }
                            else
                            {
                                // Headers with three or more parts have no layout here.
                                throw new Exception("선택형 옵션 형식 분석 오류");
                            }
                        }
                        #endregion

                        bool addLog = false;
                        bool update = false;

                        // A failure while reading the backup, such as a missing pIdx entry or a
                        // missing TableName table, counts as no existing rows, so no lookup is
                        // tried.
                        try
                        {
                            update = Opt_Bak[pIdx].Tables[TableName].Rows.Count > 0;
                        }
                        catch
                        {
                            update = false;
                        }

                        #region 읽어온 옵션 입력
                        // TableKey names the SKU column used for the lookup and the WHERE clause;
                        // StockKey names the real-stock column compared before the sync.
                        if (TableName.Equals("shop_opt_Ensogo"))
                        {
                            TableKey = "sku_code";
                            StockKey = "stock_real";
                        }
                        else
                        {
                            TableKey = "manage_code";
                            StockKey = "realStock";
                        }

                        // Entries are written one at a time. Outside OrderStock mode each is
                        // inserted with m.Insert, and nothing is compared or synced.
                        foreach (KeyValuePair<string, Dictionary<string, string>> kv in o)
                        {
                            if (AppData.User.OrderStock)
                            {
                                // 본사주문관리모드 : 인서트 업데이트
                                if (update)
                                {
                                    // Rows.Find with a two-value array needs the backup table's
                                    // primary key to be the type column followed by the SKU
                                    // column; a table without a primary key makes Find throw.
                                    oriRow = Opt_Bak[pIdx].Tables[TableName].Rows.Find(new object[] { kv.Value["type"], kv.Value[TableKey] });
                                }
                                else
                                {
                                    oriRow = null;
                                }

                                if (oriRow == null)
                                {
                                    // The SKU is absent from a non-empty backup, so the option may
                                    // be stored under another SKU. A backup row with the same type
                                    // and option name is taken out of the backup set before the
                                    // new row is written.
                                    if (update)
                                    {
                                        //Key가 다를수있음. 기존 값만 삭제
                                        if (TableName.Equals("shop_opt_Ensogo"))
                                        {
                                            // The special table is matched on opt1 only and the
                                            // others on both option names; only the first matching
                                            // row is removed.
                                            del = Opt_Bak[pIdx].Tables[TableName].AsEnumerable().FirstOrDefault(dr => Convert.ToString(dr["type"]).Equals(kv.Value["type"]) && Convert.ToString(dr["opt1"]).Equals(kv.Value["opt1"]));

                                        }
                                        else
                                        {
                                            del = Opt_Bak[pIdx].Tables[TableName].AsEnumerable().FirstOrDefault(dr => Convert.ToString(dr["type"]).Equals(kv.Value["type"]) && Convert.ToString(dr["Selname1"]).Equals(kv.Value["Selname1"]) && Convert.ToString(dr["Selname2"]).Equals(kv.Value["Selname2"]));
                                        }

                                        if (del != null)
                                        {
                                            Opt_Bak[pIdx].Tables[TableName].Rows.Remove(del);
                                        }
                                    }

                                    // Unmatched entries go through InsertUpdate. Both layouts
                                    // always carry StockKey, so each new row triggers the stock
                                    // sync.
                                    m.InsertUpdate(TableName, kv.Value);
                                    addLog = kv.Value.ContainsKey(StockKey);
                                }
                                else
                                {
                                    // A matched row is updated by code, SKU and type. Each value
                                    // is escaped with MySqlHelper.EscapeString before being placed
                                    // between quotes.
                                    m.Update(TableName, kv.Value, string.Format("code='{0}' and {1}='{2}' and type='{3}'",
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["code"]), TableKey,
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value[TableKey]),
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["type"])), false, 1, 500);
                                    // Stock is synced only when the new text differs from the
                                    // backup value. The comparison is on strings, so "10" against
                                    // "10.0" counts as a change.
                                    addLog = kv.Value.ContainsKey(StockKey) && Convert.ToString(oriRow[StockKey]) != kv.Value[StockKey];
                                    // The handled row leaves the backup so no later entry in this
                                    // loop can match it again.
                                    Opt_Bak[pIdx].Tables[TableName].Rows.Remove(oriRow);
                                }

                                // StockRealSync receives the SKU and the new real-stock text.
                                if (AppData.User.OrderStock && addLog)
                                {
                                    OrderStockProcess.StockRealSync(m, kv.Value[TableKey], kv.Value[StockKey]);
                                }
                            }
                            else
                            {
                                // 자체주문관리모드 : 그냥 인서트
                                m.Insert(TableName, kv.Value, false);
                            }
                        }
                        #endregion
                    }
                    catch (Exception e2)
                    {
                        // Callers get a new Exception carrying only the message; the original
                        // exception type and stack trace are not kept.
                        throw new Exception(e2.Message);
                    }
                    finally
                    {
                        o = null; // DISPOSE.
                        df = null; // DISPOSE.

                        arr = null; // DISPOSE.
                        arrOls = null; // DISPOSE.

                        oriRow = null; // DISPOSE.
                        del = null; // DISPOSE.
                    }
                }

                /// <summary>
                /// 상품 상세 보충옵션 저장 처리
                /// </summary>
                /// <param name="m">데이터베이스 객체</param>
                /// <param name="code">상품 마스터 코드 (PK)</param>
                /// <param name="opt_msg">옵션 관련 텍스트 데이터 문자열</param>
                /// <param name="isInsertMode">최초 저장 여부</param>
                private bool SaveProdOptPlus(BeatMysql m, string code, string opt_msg, bool isInsertMode, int pIdx)
                {
                    // Parses add-on purchase lines into ADDOPT rows of AppData.TB_ShopOpt and
                    // returns whether any line was parsed. A missing code throws even when there
                    // is no add-on text, because this check comes first.
                    if (string.IsNullOrEmpty(code)) throw new Exception("추가 구매 옵션을 분석할 마스터 코드가 없습니다.");

                    // Empty text means no add-on options: false is returned and nothing is
                    // written.
                    if (string.IsNullOrEmpty(opt_msg)) return false;

                    bool exOpt = false;

                    // Line breaks are normalised and doubled '=' collapsed as for select options.
                    // Because the split drops empty fields, an empty cell shifts later values
                    // left.
                    opt_msg = opt_msg.Replace("\r\n", "\n").Trim();
                    opt_msg = opt_msg.Replace("\r", "").Replace("==", "=");

                    Dictionary<string, Dictionary<string, string>> o = new Dictionary<string, Dictionary<string, string>>();
                    Dictionary<string, string> df = null;

                    string[] arr = new string[] { };
                    string[] arrOls = new string[] { };
                    string AutoSkuCode = "";
                    int AutoSkuIdx = 0;

                    DataRow oriRow = null;

                    try
                    {
                        foreach (string ot in opt_msg.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (ot.Trim() == "") continue;
                            arr = ot.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                            // There is no header line here, so every line must have at least six
                            // fields: first field, opt2, price, stock, weight, soldout.
                            if (arr.Length < 6) throw new Exception("추가구매옵션이 규칙에 맞지 않습니다");

                            // SKUs are parsed only in OrderStock mode. Otherwise arr[0] is used
                            // whole as opt1, including any "||" it contains, and no sku_code
                            // column is written.
                            if (AppData.User.OrderStock)
                            {
                                if (!arr[0].Contains("||")) // __AUTO__  이거 포함시 단순 품번부여 //
                                {
                                    // For the ProgramVersion value compared here, a line without
                                    // an SKU gets the __AUTO__ prefix and so a generated SKU;
                                    // every other version requires one.
                                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                    {
                                        arr[0] = string.Format("__AUTO__||{0}", arr[0]);
                                    }
                                    else
                                    {
                                        throw new Exception("추가구매옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");
                                    }
                                }

                                arrOls = arr[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                AutoSkuCode = arrOls[0];

                                if (AutoSkuCode.ToUpper().Trim().Equals("__AUTO__")) // 자동 품번부여
                                {
                                    AutoSkuCode = ProdProcess.GetAutoSKUCode(m, "S");
                                }

                                arr[0] = arrOls[1].Trim();

                                if (o.ContainsKey(AutoSkuCode)) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", AutoSkuCode));
                            }

                            // Fields 0 to 5 fill the same six columns in both modes. The optional
                            // trailing fields change position with the mode.
                            df = new Dictionary<string, string>();
                            df.Add("type", "ADDOPT");
                            if (AppData.User.OrderStock)
                            {
                                df.Add("sku_code", AutoSkuCode); // sku_code
                            }
                            df.Add("code", code);
                            df.Add("opt1", arr[0]); // opt1
                            df.Add("opt2", arr[1]); // opt2
                            df.Add("price", arr[2]); // price
                            df.Add("stock", arr[3]); // stock
                            df.Add("weight", arr[4]); // weight
                            df.Add("soldout", arr[5]); // soldout
                            // OrderStock mode reads field 6 as stock_real, 7 as stock_safe, 8 as
                            // barcode and 9 as manage_code, and the literal NULL stores an empty
                            // string. A ten-field line ending "=5=1=8801234=M1" stores stock_real
                            // 5, stock_safe 1, barcode_user 8801234 and manage_code M1.
                            if (AppData.User.OrderStock)
                            {
                                if (arr.Length > 6) df.Add("stock_real", arr[6].Equals("NULL") ? "" : arr[6].Trim()); // stock_real
                                if (arr.Length > 7) df.Add("stock_safe", arr[7].Equals("NULL") ? "" : arr[7].Trim());// stock_safe
                                if (arr.Length > 8) 
                                {
                                    // The barcode must be digits only, and it is tested before
                                    // trimming, so a trailing space also fails. A barcode of "0"
                                    // is stored as empty.
                                    if (Regex.IsMatch(arr[8], @"[^0-9]")) // 10.08 숫자만 입력
                                    {
                                        throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                    }
                                    df.Add("barcode_user", arr[8].Equals("0") ? "" : arr[8].Trim());// 20.06.12 바코드 칼럼 추가
                                }
                                if (arr.Length > 9) df.Add("manage_code", arr[9].Equals("NULL") ? "" : arr[9].Trim());// manage_code

                                // For this ProgramVersion value, both stock columns are forced to
                                // "999" through the indexer, which adds them when the line had no
                                // such fields.
                                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                {
                                    df["stock_real"] = "999"; 
                                    df["stock_safe"] = "999"; 
                                }
                            }
                            else
                            {
                                // Without OrderStock there are no stock fields, so field 6 is the
                                // barcode and field 7 is manage_code.
                                if (arr.Length > 6)
                                {
                                    if (Regex.IsMatch(arr[6], @"[^0-9]")) // 10.08 숫자만 입력
                                    {
                                        throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                                    }
                                    df.Add("barcode_user", arr[6].Equals("0") ? "" : arr[6].Trim());// 20.06.12 바코드 칼럼 추가
                                }
                                if (arr.Length > 7) df.Add("manage_code", arr[7].Equals("NULL") ? "" : arr[7].Trim());// manage_code
                            }

                            // In OrderStock mode the key is the SKU, already checked for
                            // duplicates; otherwise it is a running index, so lines never clash.
                            o.Add(AppData.User.OrderStock ? AutoSkuCode : AutoSkuIdx++.ToString(), df);

                            exOpt = true;
                        }

                        bool addLog = false;

                        // Insert mode skips every lookup. Otherwise matching is tried only when
                        // the AppData.TB_ShopOpt backup table has rows. This read is not guarded,
                        // so a missing backup entry or table throws and is rethrown by the catch.
                        bool update = !isInsertMode && Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Count > 0;

                        foreach (KeyValuePair<string, Dictionary<string, string>> kv in o)
                        {
                            // The match-and-sync path runs only in OrderStock mode for versions
                            // other than the one compared above; every other case inserts each
                            // entry plainly. No backup row is removed by option name here.
                            if (AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS")
                            {
                                if (update)
                                {
                                    // The lookup key is type plus sku_code, a column that exists
                                    // only because OrderStock mode added it.
                                    oriRow = Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Find(new object[] { kv.Value["type"], kv.Value["sku_code"] });
                                }
                                else
                                {
                                    oriRow = null;
                                }

                                if (oriRow == null)
                                {
                                    m.InsertUpdate(AppData.TB_ShopOpt, kv.Value);
                                    // A new row triggers the stock sync only when its line had a
                                    // seventh field to fill stock_real.
                                    addLog = kv.Value.ContainsKey("stock_real");
                                }
                                else
                                {
                                    m.Update(AppData.TB_ShopOpt, kv.Value, string.Format("code='{0}' and sku_code='{1}' and type='{2}'",
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["code"]),
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["sku_code"]),
                                        MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["type"])), false, 1, 500);
                                    // A matched row syncs only when its stock_real text differs
                                    // from the backup value, compared as strings.
                                    addLog = kv.Value.ContainsKey("stock_real") && Convert.ToString(oriRow["stock_real"]) != kv.Value["stock_real"];
                                    Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Remove(oriRow);
                                }

                                if (AppData.User.OrderStock && addLog)
                                {
                                    OrderStockProcess.StockRealSync(m, kv.Value["sku_code"], kv.Value["stock_real"]);
                                }
                            }
                            else
                            {
                                m.Insert(AppData.TB_ShopOpt, kv.Value, false);
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        throw new Exception(e2.Message);
                    }
                    finally
                    {
                        o = null; // DISPOSE.
                        df = null; // DISPOSE.
                        arr = null; // DISPOSE.
                        arrOls = null; // DISPOSE.
                        oriRow = null; // DISPOSE.
                    }

                    // True once at least one line was parsed; a parse or write error leaves the
                    // method through the catch before this return.
                    return exOpt;
                }

                /// <summary>
                /// Counterpart of SaveProdOptPlus for the global option table used below. Every
                /// line must carry an SKU and seven fields. Column names follow the global
                /// select-option layout (manage_code, Selname1 and Selname2, Quantity, realStock,
                /// Safety_stock), and the backup is matched by manage_code.
                /// </summary>
                private bool SaveProdGlobalOptPlus(BeatMysql m, string code, string opt_msg, int pIdx)
                {

                    if (string.IsNullOrEmpty(code)) throw new Exception("추가 구매 옵션을 분석할 마스터 코드가 없습니다.");

                    if (string.IsNullOrEmpty(opt_msg)) return false;

                    bool exOpt = false;

                    opt_msg = opt_msg.Replace("\r\n", "\n").Trim();
                    opt_msg = opt_msg.Replace("\r", "").Replace("==", "=");

                    Dictionary<string, Dictionary<string, string>> o = new Dictionary<string, Dictionary<string, string>>();
                    Dictionary<string, string> df = null;

                    string[] arr = new string[] { };
                    string[] arrOls = new string[] { };
                    string AutoSkuCode = "";
                    int AutoSkuIdx = 0;

                    DataRow oriRow = null;
                    DataRow del = null;

                    try
                    {
                        foreach (string ot in opt_msg.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (ot.Trim() == "") continue;
                            arr = ot.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                            // arr[6] (soldout) is read below, so a line needs seven fields.
                            if (arr.Length < 7) throw new Exception("추가구매옵션이 규칙에 맞지 않습니다");

                            // The SKU is required in every mode and is never prefixed
                            // automatically.
                            if (!arr[0].Contains("||")) throw new Exception("추가구매옵션 등록시 SKU코드는 필수항목입니다. 샘플파일을 참고해주세요.");

                            arrOls = arr[0].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                            AutoSkuCode = arrOls[0];

                            if (AutoSkuCode.ToUpper().Trim().Equals("__AUTO__")) // 자동 품번부여
                            {
                                AutoSkuCode = ProdProcess.GetAutoSKUCode(m, "S");
                            }

                            arr[0] = arrOls[1].Trim();

                            if (o.ContainsKey(AutoSkuCode)) throw new Exception(string.Format("중복된 SKU코드는 사용하실 수 없습니다.({0})", AutoSkuCode));

                            // Layout: sku||first name, second name, price, Quantity, realStock,
                            // Safety_stock, soldout. For example "__AUTO__||Gift=Box=500=3=3=1=N"
                            // gets a generated manage_code, price 500, Quantity 3 and soldout N.
                            df = new Dictionary<string, string>();
                            df.Add("type", "ADDOPT");
                            df.Add("manage_code", AutoSkuCode); // manage_code
                            df.Add("code", code);
                            df.Add("Selname1", arr[0]); // Selname1
                            df.Add("Selname2", arr[1]); // Selname2
                            df.Add("price", arr[2]); // price
                            df.Add("Quantity", arr[3]); // stock
                            df.Add("realStock", arr[4]); // stock_real
                            df.Add("Safety_stock", arr[5]);// stock_safe
                            df.Add("soldout", arr[6]); // soldout

                            o.Add(AppData.User.OrderStock ? AutoSkuCode : AutoSkuIdx++.ToString(), df);

                            exOpt = true;
                        }

                        bool addLog = false;

                        // This read has no guard of its own: a missing backup table throws, and
                        // the catch rethrows its message.
                        bool update = Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Count > 0;

                        foreach (KeyValuePair<string, Dictionary<string, string>> kv in o)
                        {
                            if (AppData.User.OrderStock)
                            {
                                if (update)
                                {
                                    oriRow = Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Find(new object[] { kv.Value["type"], kv.Value["manage_code"] });
                                }
                                else
                                {
                                    oriRow = null;
                                }

                                if (oriRow == null)
                                {
                                    // The SKU is new, but an ADDOPT row with the same two names
                                    // may be in the backup; that row is taken out of the backup
                                    // before the upsert.
                                    if (update)
                                    {
                                        //Key가 다를수있음. 기존 값만 삭제
                                        del = Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].AsEnumerable().FirstOrDefault(dr => Convert.ToString(dr["type"]).Equals(kv.Value["type"]) && Convert.ToString(dr["Selname1"]).Equals(kv.Value["Selname1"]) && Convert.ToString(dr["Selname2"]).Equals(kv.Value["Selname2"]));
                                        if (del != null)
                                        {
                                            Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Remove(del);
                                        }
                                    }

                                    m.InsertUpdate(AppData.TB_ShopOptQoo10, kv.Value);
                                    addLog = kv.Value.ContainsKey("realStock");
                                }
                                else
                                {
                                    // Updates the matched row by code, manage_code and type, with
                                    // each value escaped.
                                    m.Update(AppData.TB_ShopOptQoo10, kv.Value, 
                                        string.Format("code='{0}' and manage_code='{1}' and type='{2}'",
                                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["code"]),
                                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["manage_code"]),
                                            MySql.Data.MySqlClient.MySqlHelper.EscapeString(kv.Value["type"])), false, 1, 500);

                                    // New rows always sync because realStock is always present;
                                    // matched rows sync only when the realStock text changed
                                    // against the backup.
                                    addLog = kv.Value.ContainsKey("realStock") && Convert.ToString(oriRow["realStock"]) != kv.Value["realStock"];

                                    Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Remove(oriRow);
                                }

                                if (AppData.User.OrderStock && addLog)
                                {
                                    OrderStockProcess.StockRealSync(m, kv.Value["manage_code"], kv.Value["realStock"]);
                                }
                            }
                            else
                            {
                                m.Insert(AppData.TB_ShopOptQoo10, kv.Value, false);
                            }
                        }

                    }
                    catch (Exception e2)
                    {
                        throw new Exception(e2.Message);
                    }
                    finally
                    {
                        o = null;
                        df = null;
                        arr = null;
                        arrOls = null;

                        oriRow = null; // DISPOSE.
                        del = null; // DISPOSE.
                    }

                    return exOpt;

                }
                #region new 클래스

                /// <summary>
                /// Returns a cell value as plain text, and Convert.ToString turns null into an
                /// empty string.
                /// </summary>
                public static string getRTFToText(object rtfStr)
                {
                    string tmp = Convert.ToString(rtfStr);

                    try
                    {
                        // Only text that begins with the RTF header is stripped. Each CR and LF is
                        // first prefixed with a backslash, which RTF reads as a paragraph break
                        // instead of ignorable whitespace.
                        if (tmp.StartsWith(@"{\rtf"))
                            tmp = RichTextStripper.StripRichTextFormat(tmp.Replace("\r", @"\" + "\r").Replace("\n", @"\" + "\n"));
                    }
                    catch
                    {
                    }
                    // If stripping throws, tmp still holds the unstripped text, which is returned
                    // unchanged.
                    return tmp;
                }

                private String GetMD5(String path)
                {
                    // Hashes the UTF-8 bytes of path with the _md5 instance and joins each byte as
                    // two uppercase hex digits, so an n-byte hash gives 2n characters.
                    return String.Join("", _md5.ComputeHash(Encoding.UTF8.GetBytes(path)).ToArray().Select(ox => ox.ToString("X2")).ToArray());
                }

                /// <summary>
                /// True only when the grid has a column named key, the cell is not null and its
                /// text can be read. Any exception while reading yields false instead of
                /// propagating.
                /// </summary>
                private static bool IsDic(Row row, string key)
                {
                    try
                    {
                        if (!row.Grid.Cols.Contains(key))
                        {
                            return false;
                        }
                        if (row[key] == null)
                        {
                            return false;
                        }

                        // The result is discarded; the call only proves the value can be turned
                        // into text.
                        row[key].ToString();
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                /// <summary>
                /// Adds the cell under dfkey only when IsDic accepts it and it is not the __FORCE__
                /// marker. The text is RTF-stripped, then the blockword characters are removed.
                /// df.Add throws if dfkey is already present.
                /// </summary>
                private void AddDic(Row row, string key, ref Dictionary<string, string> df, string dfkey)
                {
                    if (IsDic(row, key) && !Convert.ToString(row[key]).Equals("__FORCE__"))
                        df.Add(dfkey, stringBlcokReplace(getRTFToText(row[key]), blockword));
                }

                /// <summary>
                /// Each entry of repalceStrArr is a decimal character code. It is parsed as Int16,
                /// narrowed to a byte and removed wherever that character appears: "9" removes
                /// every tab and "13" every carriage return. Non-numeric entries or values outside
                /// 0 to 255 make the Convert calls throw. An empty array returns str untouched.
                /// </summary>
                private string stringBlcokReplace(string str, string[] repalceStrArr)
                {
                    if (repalceStrArr.Length == 0)
                    {
                        return str;
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append(str);
                    foreach (string strF in repalceStrArr)
                    {
                        sb.Replace(Convert.ToString(Convert.ToChar(Convert.ToByte(Convert.ToInt16(strF)))),"");
                    }
                    return sb.ToString();
                }

                /// <summary>
                /// Unlike AddDic, only the column's existence is checked. A null cell is stored as
                /// an empty string and no blockword characters are removed, so every present column
                /// except a __FORCE__ cell adds its key.
                /// </summary>
                private void AddDicToExist(Row row, string key, ref Dictionary<string, string> df, string dfkey)
                {
                    if (row.Grid.Cols.Contains(key) && !Convert.ToString(row[key]).Equals("__FORCE__"))
                        df.Add(dfkey, row[key] == null ? "" : getRTFToText(row[key]));
                }

                /// <summary>
                /// Saves per-site detail rows from the grid, grouped by master code. For each group
                /// it checks that the master exists, snapshots the current shop_detail_mall rows
                /// with the master's wprice1, then calls UpdateDefaultShopDetailMallAll. Each row
                /// is then saved with SaveProdSlaveOneByRow, and its result goes into the row's
                /// error column. Cancellation returns at once, skipping the cleanup and
                /// SaveProdGrid at the end.
                /// </summary>
                private void SaveProdSlave()
                {
                    var data = initProdGird();

                    if (data == null) return;

                    if (CancellationPending) return;

                    // Category and match data are loaded only when the upload has a cate_code2
                    // column; the current CategoryDataSet is passed in as the starting set.
                    if (grid.Cols.Contains("cate_code2"))
                    {
                        CategoryDataSet = ProdProcess.GetProdCate2Data(m, CategoryDataSet, AppData.TB_FenralixSiteCateMap);
                        ESMMatchDataSet = ProdProcess.GetESMMatchData(m);
                    }

                    int idx = 0;

                    // TotalCount counts rows, not groups. idx runs over all rows in group order,
                    // so each array below has one slot per row.
                    TotalCount = data.Count();
                    FailedCount = 0;

                    // Per-column snapshot of the new values for the change log, indexed by idx
                    // across every group. The log pairs rows only by matching code, so rows from
                    // other groups never produce lines, and unfilled slots stay null and never
                    // match.
                    Dictionary<string, string[]> detailByGroup = new Dictionary<string, string[]>();

                    detailByGroup.Add("code", new String[TotalCount]);
                    detailByGroup.Add("site_code", new String[TotalCount]);
                    detailByGroup.Add("site_id", new String[TotalCount]);
                    detailByGroup.Add("site_stock", new String[TotalCount]);
                    detailByGroup.Add("site_sprice", new String[TotalCount]);
                    detailByGroup.Add("deliv2", new String[TotalCount]);
                    detailByGroup.Add("deliv_fee2", new String[TotalCount]);
                    detailByGroup.Add("wprice1", new String[TotalCount]);

                    // Progress starts with the total row count and the "MAX" tag; each row then
                    // reports its running idx with an empty tag.
                    if (OnProgress != null) OnProgress(data.Count(), "MAX");

                    // Rows are handled per master code, in the order GroupBy first meets each
                    // code.
                    foreach (var rows in data.GroupBy(o => Convert.ToString(o["code"])))
                    {
                        #region 무한루프 종결
                        if (CancellationPending) return;
                        // isStopError may have been set by a failing row in an earlier group,
                        // whose break ended only that row loop. Stopping here still runs the
                        // cleanup and SaveProdGrid, unlike cancellation.
                        if (UseStopError && isStopError) break;
                        #endregion

                        // Rows whose master code is unknown are each marked failed and counted
                        // without touching the database.
                        bool isUsed = ProdProcess.IsUsedProdCode(m, rows.Key);

                        if (isUsed.Equals(false))
                        {
                            foreach (Row o in rows)
                            {
                                o["error"] = "[실패] 해당 마스터상품코드가 없습니다.";
                                FailedCount++;

                                // With UseStopError the first failure stops the marking, so later
                                // rows of the group get no error text and idx is not advanced for
                                // the failed row.
                                if (UseStopError) { isStopError = true; break; }

                                idx++;
                                if (OnProgress != null) OnProgress(idx, "");
                                if (CancellationPending) return;
                            }

                            continue;
                        }

                        #region 업데이트 확인 로직 추가
                        // The before-snapshot is read ahead of the reset below, so the log can
                        // show the old values; rows.Key is escaped into the SQL literal.
                        DataRowCollection oldChk = m.GetDataSet("\r\n" +
                            @"SELECT
                                        a.code, a.site_code, a.site_id, a.site_stock, a.site_sprice, a.deliv2, a.deliv_fee2, b.wprice1 
                                    FROM 
                                        shop_detail_mall AS a 
                                    LEFT JOIN
                                        shop AS b
                                    ON 
                                        a.code = b.code 
                                    WHERE
                                        a.code = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(rows.Key) + @"'
                                    ORDER BY site_code ASC", AppData.TB_ShopDetailMall)
                                .Tables[0].Rows;
                        #endregion

                        // Called for this single code before any row of the group is saved, so its
                        // effect comes before every SaveProdSlaveOneByRow call.
                        ProdProcess.UpdateDefaultShopDetailMallAll(m, CommonData.ProdState.판매대기, new string[] { rows.Key }, false);
                        // update is a field. Its first slot is cleared for each group and read
                        // after the row loop to decide whether the edit date and log are written.
                        update[0] = false;

                        // The column list is copied once per group because the row loop reads and
                        // writes cells by column name.
                        List<Column> rowCols = grid.Cols.Cast<Column>().ToList();

                        #region 각 행별로 파싱 처리
                        foreach (Row row in rows)
                        {
                            try
                            {
                                #region foreach
                                foreach (Column col in rowCols)
                                {
                                    // A failure on one cell is ignored, and the next column is
                                    // still processed.
                                    try
                                    {
                                        if (row[col.Name] != null)
                                        {
                                            // Each non-null cell is flattened to one line and
                                            // trimmed in the grid itself, so the saved value and
                                            // the shown grid hold the same text. Columns named
                                            // like the snapshot keys are also copied into
                                            // detailByGroup at this row's idx.
                                            row[col.Name] = row[col.Name].ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "").Trim();

                                            if (detailByGroup.ContainsKey(col.Name))
                                            {
                                                detailByGroup[col.Name][idx] = row[col.Name].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                #endregion

                                #region 단일저장 함수호출 (SQL문 생성 및 적용)
                                // The returned string becomes the row's status. Exceptions fall to
                                // the catch, which prefixes the message and counts a failure.
                                row["error"] = SaveProdSlaveOneByRow(row);
                                #endregion

                            }
                            catch (Exception e2)
                            {
                                #region 처리 중지 확인
                                row["error"] = string.Format("[실패] {0}", e2.Message);
                                FailedCount++;
                                // The break leaves this group's row loop at once, skipping idx++
                                // and the progress report for the failing row; the check at the
                                // top of the group loop then stops the outer loop.
                                if (UseStopError) { isStopError = true; break; }
                                #endregion
                            }

                            idx++;

                            #region 취소 확인
                            if (OnProgress != null) OnProgress(idx, "");
                            if (CancellationPending) return;
                            #endregion
                        }
                        #endregion

                        #region 데이터 변경 확인
                        // The edit date and the log are written only if update[0] was set while
                        // this group's rows were saved.
                        if (update[0])
                        {
                            #region 슬레이브 정보 최종 수정 날짜 수정 처리
                            ProdProcess.UpdateMasterEdate(m, rows.Key);
                            #endregion

                            #region LOG ADD 처리
                            string logMsg = "";
                            // For each old site row, the first new row with the same code,
                            // site_code and site_id adds one line pairing the old and new values
                            // of the six snapshot columns. Old rows with no new counterpart add
                            // nothing.
                            for (int o = 0; o < oldChk.Count; o++)
                            {
                                for (int z = 0; z < detailByGroup["code"].Length; z++)
                                {
                                    if (oldChk[o]["code"].ToString() == detailByGroup["code"][z] && oldChk[o]["site_code"].ToString() == detailByGroup["site_code"][z] && oldChk[o]["site_id"].ToString() == detailByGroup["site_id"][z])
                                    {
                                        logMsg += string.Format("사이트코드:{0} => {1}, 수량:{2} => {3}, 판매가:{4} => {5}, 배송방법:{6} => {7}, 배송비:{8} => {9}, 원가:{10} => {11}\n",
                                            oldChk[o]["site_code"].ToString(), detailByGroup["site_code"][z], oldChk[o]["site_stock"].ToString(), detailByGroup["site_stock"][z], oldChk[o]["site_sprice"].ToString(),
                                            detailByGroup["site_sprice"][z], oldChk[o]["deliv2"].ToString(), detailByGroup["deliv2"][z], oldChk[o]["deliv_fee2"].ToString(), detailByGroup["deliv_fee2"][z], oldChk[o]["wprice1"].ToString(), detailByGroup["wprice1"][z]);
                                        break;
                                    }
                                }
                            }
                            // The log text includes the upload mode and every pair built above; it
                            // is written even when no pair matched.
                            ProdProcess.AddProdLog(m, rows.Key, string.Format("슬레이브 전용 {0} 일괄 수정 작업으로 슬레이브 정보가 변경되었습니다.\n\n{1}", mode, logMsg), false);
                            #endregion
                        }
                        #endregion
                    }

                    #region 카테고리 정보 DATATABLE 해제
                    // Reached only without cancellation; the loaded category set is released once
                    // all groups are done.
                    if (CategoryDataSet != null)
                    {
                        CategoryDataSet.Dispose();
                        CategoryDataSet = null;
                    }
                    #endregion

                    #region 공용 컬럼 삭제
                    // In EXCEL mode every grid column except error, code, site_code and site_id is
                    // removed, so the grid handed to SaveProdGrid holds only the keys and each
                    // row's result.
                    if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
                    {
                        grid.Cols.Cast<Column>().Where(o =>
                            !o.Name.Equals("error") &&
                            !o.Name.Equals("code") &&
                            !o.Name.Equals("site_code") &&
                            !o.Name.Equals("site_id")).ToList().ForEach(o => { grid.Cols.Remove(o); });
                    }
                    #endregion


                    SaveProdGrid();
                }
                #endregion
            }
        }
    }
}
