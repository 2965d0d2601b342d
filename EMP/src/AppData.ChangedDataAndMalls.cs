/*
 * Helpers on the shared AppData class that turn user edits into readable change messages and look
 * up mall settings. The change detectors compare a stored original with the current value. For an
 * input panel item that is its Tag against its text or value; for a DataRow it is the row against
 * a string dictionary; for a table row it is the Original version against the Current one. Each
 * field's label comes from the caller's func and goes to GetChangedMsg, which builds the message
 * or returns empty to drop it. The per-site lookup reads AppData.MallTable, which the
 * parameterless GetMallTable loads, while other lookups read the mall lists on AppData.User. Most
 * methods catch their own exceptions and fall back to an empty, null, -1 or default result, or to
 * a message box, instead of throwing.
 */
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using CommonData;
using CommonLib;
using EMP.Common;
using MoreLinq;
using MySql.Data.Types;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using LORROLIN;
using EMPLicense;
using Yogesh.Extensions;

namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// Replaces each CRLF pair in the text of every text-box item with a space; a null panel is
        /// ignored. The work runs inside panel.Invoke between BeginUpdate and EndUpdate. EndUpdate
        /// sits in finally so the panel resumes updating even if an item throws.
        /// </summary>
        public static void GetInputPanelMakeUP(C1InputPanel panel)
        {
            if (panel == null) return;

            panel.Invoke(c =>
            {
                try
                {
                    panel.BeginUpdate();

                    foreach (InputComponent item in panel.Items)
                    {
                        // Stripping both namespace prefixes reduces the runtime type name to its
                        // short form, so the library's InputTextBox and the project's
                        // BeatTextBoxHost can be matched by plain names.
                        var name = item.GetType().ToString().Replace("C1.Win.C1InputPanel.", "").Replace("EMP.", "");
                        try
                        {
                            if (name == "InputTextBox" || name == "BeatTextBoxHost")
                            {
                                // Only the CRLF pair is replaced; a lone line feed or carriage
                                // return stays in the text. A failure on one item is swallowed so
                                // the remaining items are still processed.
                                item.Text = Convert.ToString(item.Text.Replace("\r\n", " "));
                            }
                        }
                        catch (Exception) { }

                    }
                }
                catch
                {
                }
                finally
                {
                    try
                    {
                        panel.EndUpdate();
                    }
                    catch
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Builds a change message for every panel item whose current value differs from the
        /// original stored in its Tag; items without a Tag are never compared. The item's Name goes
        /// through func to get the label, and GetChangedMsg may return empty to drop the message.
        /// saveDo decides whether gzip and deliv_method take part. A per-item exception is
        /// swallowed, so that item contributes nothing and the scan goes on.
        /// </summary>
        public static string[] GetChangedInputPanel(C1InputPanel panel, Func<string, string> func, bool saveDo)
        {
            var changes = new List<string>();
            int i = 0;
            try
            {
                panel.BeginUpdate();

                var msg = "";
                foreach (InputComponent item in panel.Items)
                {
                    var key = item.Name;

                    try
                    {
                        if (item.Tag == null)
                            continue;

                        // Dispatch uses the full runtime type name, so subclasses of these input
                        // types fall through to the default text comparison.
                        switch (item.GetType().ToString())
                        {
                            case "C1.Win.C1InputPanel.InputNumericBox":
                                // An N2 box is compared as a decimal against the Tag and shown
                                // with two decimals. Any other format is compared against the Tag
                                // converted to Int32 and shown with N0. A Tag that cannot be
                                // converted throws, and the catch skips the item.
                                if ((item as InputNumericBox).Format == "N2")
                                {
                                    if ((item as InputNumericBox).Value != Convert.ToDecimal(item.Tag))
                                    {
                                        msg = GetChangedMsg(func(item.Name), $"{item.Tag:N2}", $"{(item as InputNumericBox).Value:N2}", false);
                                        if (!string.IsNullOrEmpty(msg))
                                        {
                                            changes.Add(msg);
                                        }
                                    }
                                    break;
                                }
                                if ((item as InputNumericBox).Value != Convert.ToInt32(item.Tag))
                                {
                                    msg = GetChangedMsg(func(item.Name), $"{item.Tag:N0}", $"{(item as InputNumericBox).Value:N0}", false);
                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        changes.Add(msg);
                                    }
                                }
                                break;

                            case "C1.Win.C1InputPanel.InputDatePicker":
                                // A date picker is reported only when its value differs from the
                                // Tag read as a DateTime and its key is neither cdateD nor odateD;
                                // those two keys are never reported.
                                if ((item as InputDatePicker).Value == Convert.ToDateTime(item.Tag))
                                    break;
                                if (key.Equals("cdateD"))
                                    break;
                                if (key.Equals("odateD"))
                                    break;
                                msg = GetChangedMsg(func(item.Name), Convert.ToDateTime(item.Tag), (item as InputDatePicker).Value, false);
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    changes.Add(msg);
                                }
                                break;
                            // Radio buttons and time pickers are never compared.
                            case "C1.Win.C1InputPanel.InputRadioButton":
                            case "C1.Win.C1InputPanel.InputTimePicker":
                                break;

                            default:
                                {
                                    // continue jumps straight to the next panel item, so
                                    // expr_month is never compared.
                                    if (key.ToString() == "expr_month")
                                        continue;



                                    object won = "";
                                    // The tax text is reduced to a flag before comparing with the
                                    // Tag: the 면세 label becomes N and any other text becomes Y.
                                    // The Tag must therefore hold N or Y for an unchanged box to
                                    // match.
                                    if (key.ToString() == "tax")
                                    {
                                        if (item.Text.ToString() == "면세")
                                            won = "N";
                                        else
                                            won = "Y";
                                    }
                                    else
                                        won = item.Text;
                                    // The condition is true unless saveDo is false and the key is
                                    // gzip or deliv_method. Those two keys are compared only when
                                    // saveDo is true; every other key is always compared.
                                    if ((!saveDo && (key.Equals("gzip") || key.Equals("deliv_method"))) == false)
                                    {
                                        // The customer box shows a name, but its Tag holds a key
                                        // of User.CustomerData. The shown text is mapped to the
                                        // key whose value equals it. original becomes the value
                                        // whose key equals the Tag, so the message reads old name
                                        // → new name.
                                        if (key.ToString() == "customer")
                                        {
                                            string original = "";
                                            // Blank text or 자체 maps to an empty key. If no
                                            // CustomerData entry matches the text, won keeps the
                                            // text itself and is compared with the Tag key as it
                                            // is.
                                            if (Convert.ToString(item.Text).Trim() != "" && Convert.ToString(item.Text).Trim() != "자체")
                                            {
                                                foreach (var v in User.CustomerData)
                                                {
                                                    if (v.Value.Equals(item.Text.ToString()))
                                                        won = v.Key.ToString();

                                                    if (v.Key.Equals(item.Tag.ToString()))
                                                        original = v.Value.ToString();
                                                }
                                            }
                                            else
                                            {
                                                won = "";
                                            }
                                            if (Convert.ToString(won).Trim() != Convert.ToString(item.Tag).Trim())
                                            {
                                                // Customer changes are detected but not reported
                                                // when User.AMPUserLevel is 거래처.
                                                if (User.AMPUserLevel != "거래처")
                                                {
                                                    msg = GetChangedMsg(func(item.Name), Convert.ToString(original), Convert.ToString(item.Text), false);
                                                    if (!string.IsNullOrEmpty(msg))
                                                    {
                                                        changes.Add(msg);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // wdate is never reported. Values are compared as
                                                // trimmed strings, so whitespace-only edits do not
                                                // count. The message shows the untrimmed Tag and the
                                                // derived won.
                                                if (key != "wdate" && Convert.ToString(won).Trim() != Convert.ToString(item.Tag).Trim())
                                                {
                                                    msg = GetChangedMsg(func(item.Name), Convert.ToString(item.Tag), won, false);
                                                    if (!string.IsNullOrEmpty(msg))
                                                    {
                                                        changes.Add(msg);
                                                    }
                                                }

                                            }
                                            catch { }
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                    catch { }
                    i++;
                }
            }
            catch
            {
            }
            finally
            {
                try
                {
                    panel.EndUpdate();
                }
                catch
                {
                }
            }
            // Messages come back in the order of panel.Items.
            return changes.ToArray();
        }

        /// <summary>
        /// Compares srcRow with decRow for those columns whose names are keys of decRow, returning
        /// one message per differing column. Columns absent from decRow are never examined. Fields
        /// listed in OnlyDisplayFields get a name-only message without values. An exception in one
        /// column is swallowed, and that column yields no message.
        /// </summary>
        public static string[] GetChangedDataRowByDictionary(DataRow srcRow, Dictionary<string, string> decRow, Func<string, string> func, string[] OnlyDisplayFields = null)
        {
            List<string> changed = new List<string>();

            if (OnlyDisplayFields == null)
                OnlyDisplayFields = new string[] { };

            try
            {
                var src = "";
                var dec = "";
                var msg = "";

                var cs = from c in srcRow.Table.Columns.Cast<DataColumn>()
                         where decRow.ContainsKey(c.ColumnName) == true
                         select c;

                cs.ToList().ForEach(cl =>
                {
                    try
                    {
                        src = "";
                        dec = decRow[cl.ColumnName].Trim();
                        // Boolean columns are rendered as 1 or 0, so decRow must hold 1/0 for
                        // them: a true cell and "1" match, while a true cell and "True" count as a
                        // change. Other columns compare as trimmed strings.
                        if (cl.DataType.ToString().Contains("Boolean"))
                        {
                            src = Convert.ToBoolean(srcRow[cl.ColumnName]) ? "1" : "0";
                        }
                        else
                        {
                            src = Convert.ToString(srcRow[cl.ColumnName]).Trim();
                        }

                        if (src.Equals(dec) == false)
                        {
                            if (OnlyDisplayFields.Contains(cl.ColumnName))
                            {
                                changed.Add(AppData.GetChangedMsg(func(cl.ColumnName)));
                            }
                            else
                            {
                                // opt_type is compared on its raw values and only converted to
                                // names through ProdProcess.GetOptTypeName for the message text.
                                if (cl.ColumnName.Equals("opt_type"))
                                {
                                    src = ProdProcess.GetOptTypeName(src);
                                    dec = ProdProcess.GetOptTypeName(dec);
                                }

                                msg = AppData.GetChangedMsg(func(cl.ColumnName), src, dec, true);

                                if (string.IsNullOrEmpty(msg) == false)
                                {
                                    changed.Add(msg);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            );

            }
            catch
            {
            }

            return changed.ToArray();
        }

        /// <summary>
        /// For each modified row of tb, joins the messages of its differing columns with CRLF; rows
        /// with nothing reported are left out, and a null table gives an empty result. Rows come
        /// from tb.GetChanges, which returns a copy, so the keys are rows of that copy, not of tb.
        /// OnlyTheseFields, when given, limits the columns, and columns whose name contains tool_
        /// are always skipped.
        /// </summary>
        public static Dictionary<DataRow, string> GetChangedDataTable(DataTable tb, Func<string, string> func, string[] OnlyTheseFields = null)
        {
            Dictionary<DataRow, string> changed = new Dictionary<DataRow, string>();

            if (tb == null)
                return changed;

            try
            {
                // GetChanges returns null when no row is modified; the empty dictionary is then
                // returned.
                var tbChanged = tb.GetChanges(DataRowState.Modified);

                var boolExceptionWMS = false; //wms 상품수정

                if (tbChanged != null)
                {
                    string singlecol;
                    string changeMsg = "";

                    foreach (DataRow row in tbChanged.Rows)
                    {
                        // A row counts as a WMS row when the table has single_name3 and either
                        // single_name3 or single_site_sprice holds a string rather than DBNull.
                        // For such a row, name3 and site_sprice are not compared with their own
                        // originals. Instead, each single_ column is compared with the current
                        // value of the same column without the prefix.
                        if (row.Table.Columns.Contains("single_name3"))
                        {
                            if (row["single_name3"] is string || row["single_site_sprice"] is string)
                            {
                                boolExceptionWMS = true;
                            }
                        }
                        var withField = new List<string>();

                        foreach (DataColumn col in tbChanged.Columns)
                        {
                            try
                            {
                                if (boolExceptionWMS && (col.ColumnName.Equals("name3") || col.ColumnName.Equals("site_sprice")))
                                    continue;

                                if (OnlyTheseFields != null && OnlyTheseFields.Contains(col.ColumnName) == false)
                                    continue;

                                if (col.ColumnName.Contains("tool_"))
                                    continue;

                                string src = "";
                                string dec = "";

                                if (boolExceptionWMS &&
                                    (col.ColumnName.Equals("single_name3") ||
                                     col.ColumnName.Equals("single_site_sprice")))
                                {
                                    // Example: single_name3 is paired with name3. src is the
                                    // single_ value and dec is the current name3 value, so the
                                    // message reads single_ value → name3 value. Neither value is
                                    // trimmed.
                                    singlecol = col.ColumnName.ToString().Replace("single_", "");
                                    src = row[col.ColumnName].ToString();
                                    dec = row[singlecol].ToString();
                                }
                                else
                                {
                                    // 원본셋팅
                                    if (col.DataType == typeof(MySqlDateTime))
                                    {
                                        src = row[col, DataRowVersion.Original].ToString();
                                    }
                                    else
                                    {
                                        src = Convert.ToString(row[col, DataRowVersion.Original]).Trim();
                                    }

                                    // 변경셋팅
                                    if (col.DataType == typeof(MySqlDateTime))
                                    {
                                        dec = row[col, DataRowVersion.Current].ToString();
                                    }
                                    else
                                    {
                                        dec = Convert.ToString(row[col, DataRowVersion.Current]).Trim();
                                    }
                                }

                                // For types whose full name contains Int, an empty current value
                                // counts as 0. An original 0 against a current DBNull is no
                                // change, while an empty original against a current 0 is still a
                                // change.
                                if (col.DataType.FullName.Contains("Int"))
                                {
                                    if (string.IsNullOrEmpty(dec))
                                        dec = "0";
                                }

                                if (src.Equals(dec) == false)
                                {
                                    changeMsg = AppData.GetChangedMsg(func(col.ColumnName), src, dec, false);

                                    if (string.IsNullOrEmpty(changeMsg) == false)
                                    {
                                        withField.Add(changeMsg);
                                    }
                                }


                            }
                            catch (Exception)
                            {
                            }
                        }
                        if (withField.Count > 0)
                        {
                            changed.Add(row, string.Join("\r\n", withField.ToArray()));
                        }

                        // The flag is cleared per row so that one WMS row does not switch the next
                        // row into WMS handling.
                        boolExceptionWMS = false;
                    }
                }
            }
            catch (Exception)
            { }

            return changed;
        }

        

        /// <summary>
        /// Like GetChangedDataTable, but instead of messages it returns, per modified row, a map
        /// from each differing column to its new value. For example, count going from 2 to 3 gives
        /// {count: "3"}. A null tb makes GetChanges throw; the catch leaves the result empty. Keys
        /// are again rows of the GetChanges copy.
        /// </summary>
        public static Dictionary<DataRow, Dictionary<string, string>> GetChangedDataTableDic(DataTable tb, Func<string, string> func, string[] OnlyTheseFields = null)
        {
            Dictionary<DataRow, Dictionary<string, string>> changed = new Dictionary<DataRow, Dictionary<string, string>>();

            try
            {
                var tbChanged = tb.GetChanges(DataRowState.Modified);

                var boolExceptionWMS = false; //wms 상품수정

                var wmsColumns = new[] {
                    "single_site_sprice"
                    , "single_name3"
                    , "single_site_stock"
                };

                if (tbChanged != null)
                {
                    string singlecol = "";

                    foreach (DataRow row in tbChanged.Rows)
                    {
                        // Here a row is a WMS row when single_name3 exists and single_name3 or
                        // single_site_sprice converts to non-empty text; DBNull converts to empty.
                        // For such a row only the three wmsColumns are examined.
                        // GetChangedDataTable does the reverse: it skips the base columns and
                        // keeps all others.
                        if (row.Table.Columns["single_name3"] != null)
                        {
                            if (row["single_name3"].ToString() != "" || row["single_site_sprice"].ToString() != "")
                            {
                                boolExceptionWMS = true;
                            }
                        }

                        var withField = new Dictionary<string, string>();

                        foreach (DataColumn col in tbChanged.Columns)
                        {
                            try
                            {
                                if (OnlyTheseFields != null && OnlyTheseFields.Contains(col.ColumnName) == false)
                                    continue;

                                if (col.ColumnName.Contains("tool_"))
                                    continue;

                                if(boolExceptionWMS && !wmsColumns.Contains(col.ColumnName)) 
                                    continue;

                                string src = "";
                                string dec = "";

                                // In order_master, pname and popt are compared untrimmed, so
                                // adding or removing surrounding spaces counts as a change.
                                if (tbChanged.TableName.Equals("order_master") &&
                                    (col.ColumnName.Equals("pname") || col.ColumnName.Equals("popt")))
                                {
                                    src = Convert.ToString(row[col, DataRowVersion.Original]);
                                    dec = Convert.ToString(row[col, DataRowVersion.Current]);
                                }
                                else if (boolExceptionWMS)
                                {
                                    // For a WMS row, each single_ column is compared with the
                                    // current value of its base column, for example
                                    // single_site_stock with site_stock. The value stored for that
                                    // column is the base column's value.
                                    singlecol = col.ColumnName.ToString().Replace("single_", "");
                                    src = col.ColumnName.Contains("single") ? row[col.ColumnName].ToString() : Convert.ToString(row[col, DataRowVersion.Original]).Trim();
                                    dec = col.ColumnName.Contains("single") ? row[singlecol].ToString() : Convert.ToString(row[col, DataRowVersion.Current]).Trim();
                                }
                                else
                                {
                                    // 원본셋팅
                                    if (col.DataType == typeof(MySqlDateTime))
                                    {
                                        src = row[col, DataRowVersion.Original].ToString().Trim();
                                    }
                                    else
                                    {
                                        src = Convert.ToString(row[col, DataRowVersion.Original]).Trim();
                                    }

                                    // 변경셋팅
                                    if (col.DataType == typeof(MySqlDateTime))
                                    {
                                        dec = row[col, DataRowVersion.Current].ToString().Trim();
                                    }
                                    else
                                    {
                                        dec = Convert.ToString(row[col, DataRowVersion.Current]).Trim();
                                    }
                                }

                                // As in GetChangedDataTable, an empty current value of an Int type
                                // is treated as 0 before comparing.
                                if (col.DataType.FullName.Contains("Int"))
                                {
                                    if (string.IsNullOrEmpty(dec))
                                        dec = "0";
                                }

                                if (src.Equals(dec) == false)
                                {
                                    withField.Add(col.ColumnName, dec);
                                }


                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Cleared before the next row so WMS handling never carries over between
                        // rows.
                        boolExceptionWMS = false;
                        if (withField.Count > 0)
                        {
                            changed.Add(row, withField);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return changed;
        }

        /// <summary>
        /// Returns, for each added row, every column's current value as a string keyed by column
        /// name. Columns listed in ExceptFields and those whose name contains tool_ are left out.
        /// When tb has no added rows, GetChanges returns null, the loop throws, and the catch
        /// leaves the result empty.
        /// </summary>
        public static Dictionary<DataRow, Dictionary<string, string>> GetAddedDataTableDic(DataTable tb, Func<string, string> func, string[] ExceptFields)
        {
            Dictionary<DataRow, Dictionary<string, string>> added = new Dictionary<DataRow, Dictionary<string, string>>();

            try
            {
                var tbChanged = tb.GetChanges(DataRowState.Added);
                foreach (DataRow row in tbChanged.Rows)
                {
                    var withField = new Dictionary<string, string>();

                    foreach (DataColumn col in tbChanged.Columns)
                    {
                        try
                        {
                            if (ExceptFields != null && ExceptFields.Contains(col.ColumnName) == true)
                                continue;

                            if (col.ColumnName.Contains("tool_"))
                                continue;

                            var val = "";

                            // MySqlDateTime cells are formatted as yyyy-MM-dd HH:mm:ss. A value
                            // GetDateTime cannot convert throws, and that column is left out of
                            // the row's map.
                            if (row[col, DataRowVersion.Current] is MySqlDateTime)
                            {
                                var rst = (MySqlDateTime)row[col, DataRowVersion.Current];
                                var rdt = rst.GetDateTime();
                                val = rdt.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                val = Convert.ToString(row[col, DataRowVersion.Current]).Trim();
                            }

                            withField.Add(col.ColumnName, val);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (withField.Count > 0)
                    {
                        added.Add(row, withField);
                    }
                }
            }
            catch (Exception)
            {

            }
            return added;

        }

        /// <summary>
        /// Builds the change message with the label and the old → new values. It returns empty when
        /// the label is 알수없는이름. The callers here drop empty messages, so fields that func maps to
        /// that label are never reported.
        /// </summary>
        public static string GetChangedMsg(string itemName, object srcText, object newText, bool OnlyUsedName = false)
        {
            if (itemName.Equals("알수없는이름"))
                return "";

            return string.Format("[{0}] 항목이 변경되었습니다. ({1} → {2})", itemName, srcText, newText);
        }

        /// <summary>
        /// Name-only variant for fields whose values should not be shown. It has no empty-label
        /// check, so even 알수없는이름 produces a message.
        /// </summary>
        public static string GetChangedMsg(string itemName)
        {
            return string.Format("[{0}] 항목이 변경되었습니다. (변경내용생략)", itemName);
        }

        /// <summary>
        /// Opens the product page of a mall listing, either in the SCM window or in the web
        /// browser. The base URL comes from User.MasterMalls, taking Etc1, Etc3 or Etc2 depending
        /// on site_code. If no mall matches the code and ID, First throws and the exception message
        /// is shown in a message box, as for any other failure here. code may gain a sub-code after
        /// a pipe before AmpWeb.GetSiteURL builds the URL.
        /// </summary>
        public static void OpenProdPage(string site_code, string code, string site_id, string pcode_sub = "", DataRow row = null, string modeCheck = "")
        {
            try
            {
                var url = "";
                string mall_url = "";

                // A999 has no product page, so the user is told and nothing opens.
                if (site_code == "A999")
                {
                    MessageBox.Show("직접입력 주문은 상품 상세보기가 불가능합니다.");
                    return;
                }

                if (site_code.Equals("B118") || site_code.Equals("B083") || site_code.Equals("B702"))
                {
                    mall_url = User.MasterMalls.Where(o => o.Code == site_code && o.ID == site_id).First().Etc1;
                }
                else if (site_code.Equals("B688"))
                {
                    mall_url = User.MasterMalls.Where(o => o.Code == site_code && o.ID == site_id).First().Etc3;
                }
                else
                {
                    mall_url = User.MasterMalls.Where(o => o.Code == site_code && o.ID == site_id).First().Etc2;
                }

                // For B378, when neither pcode_sub nor row is given, the sub-code is looked up.
                // ShowPcode_Click takes it from the order's misc4, and OpenProdPreviewWindow takes
                // it from the product's slave_reg_code_sub. CsProdPreview_Click and any other mode
                // look nothing up. An empty result throws and ends in the message box.
                if(site_code.Equals("B378"))
                {
                    switch (modeCheck)
                    {
                        case "CsProdPreview_Click":
                            break;
                        case "ShowPcode_Click":
                            if (string.IsNullOrEmpty(pcode_sub) && row == null)
                            {
                                // The order lookup uses User.UserConn, while the product lookup
                                // uses User.UserConnProd.
                                using (var m = new BeatMysql(User.UserConn))
                                {
                                    var order = OrderProcess.GetOrderByRegCodeSub(m, code, site_code, site_id);
                                    if (order.Table.Rows.Count == 0)
                                    {
                                        throw new Exception("해당 마스터코드를 가지고 있는 상품이 존재하지 않습니다.");
                                    }
                                    else
                                    {
                                        pcode_sub = order["misc4"].ToString();
                                    }
                                }
                            }
                            break;
                        case "OpenProdPreviewWindow":
                            if (site_code.Equals("B378") && string.IsNullOrEmpty(pcode_sub) && row == null)
                            {
                                using (var m = new BeatMysql(User.UserConnProd))
                                {
                                    var prod = ProdProcess.GetProdDataBySlaveCode(m, code, site_code);
                                    if (prod.Rows.Count == 0)
                                    {
                                        throw new Exception("해당 마스터코드를 가지고 있는 상품이 존재하지 않습니다.");
                                    }
                                    else
                                    {
                                        prod.TableName = "ProdItem";
                                        pcode_sub = prod.AsEnumerable().FirstOrDefault()["slave_reg_code_sub"].ToString();
                                    }
                                }
                            }
                            break;
                    }
                }

                // These two cases need an empty pcode_sub and the last case needs a non-empty one,
                // so at most one suffix is appended. Example: code 123 with misc4 45 on the row
                // becomes 123|45.
                if (site_code == "B378" && string.IsNullOrEmpty(pcode_sub) && row != null)
                {
                    code = $"{code}|{row["misc4"]}";
                }

                if (site_code == "B5023" && string.IsNullOrEmpty(pcode_sub) && row != null)
                {
                    code = $"{code}|{row["pcode2"]}";
                }

                if (!string.IsNullOrEmpty(pcode_sub))
                {
                    code = $"{code}|{pcode_sub}";
                }
                // An empty URL opens nothing.
                url = AmpWeb.GetSiteURL(User.AMPKey, site_code, code, site_id, mall_url);

                if (!string.IsNullOrEmpty(url))
                {
                    // With Chrome as the SCM browser setting, or for site C005, the page opens
                    // through StartSCM with the mall from GetMall; otherwise OpenWeb is used.
                    if (ConfigRow.ScmBrower.Equals("Chrome") || site_code.Equals("C005"))
                    {
                        AppData.StartSCM(AppData.GetMall(site_code, site_id), LORROLIN.MovePageType.상품페이지이동, new string[] { url });
                    }
                    else
                    {
                        OpenWeb(url);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For the SERVER database type no dialog is needed and OK is returned at once. Otherwise
        /// the shared Program.DBConnMNG dialog is shown modally. Any exception is reported as
        /// Abort.
        /// </summary>
        public static DialogResult OpenDBMng()
        {
            try
            {
                if (AppData.User.ProgramDBType == ProgramDBTypes.SERVER)
                {
                    return System.Windows.Forms.DialogResult.OK;
                }
                return Program.DBConnMNG.ShowDialog();
            }
            catch (Exception)
            {
                return DialogResult.Abort;
            }

        }

        /// <summary>
        /// Shows the web service connection manager modally. It is created on first use and kept on
        /// Program.mf, so later calls reuse the same form. AppData.isOpenWSConnMNG is true only
        /// while this call runs and is reset in finally, even when ShowDialog throws.
        /// </summary>
        public static DialogResult OpenWSMng()
        {
            try
            {
                if (Program.mf.WSConnMNG == null)
                {
                    Program.mf.WSConnMNG = new WSConnectionManager();
                }


                AppData.isOpenWSConnMNG = true;

                return Program.mf.WSConnMNG.ShowDialog();
            }

            catch (Exception)
            {
                return DialogResult.Abort;
            }
            finally
            {
                AppData.isOpenWSConnMNG = false;
            }

        }
         
        

        
        /// <summary>
        /// Finds the mall with the given code and ID in AppData.User.Malls; with several matches,
        /// the first one wins. A999 is not looked up but built from the AppData.ManualSite values,
        /// with auto-order and auto-pay flags set to 0. When nothing matches, First throws, the
        /// exception is swallowed, and null is returned.
        /// </summary>
        public static DMall GetMall(string site_code, string site_id)
        {
            try
            {
                if(site_code == "A999")
                {
                    return new DMall()
                    {
                        Name = AppData.ManualSiteName,
                        Code = AppData.ManualSiteCode,
                        ID = AppData.ManualSiteID,
                        ID2 = AppData.ManualSiteID,
                        NickName = AppData.ManualSiteName,
                        AutoOrder = "0",
                        AutoOrderHalf = "0",
                        AutoPay = "0"
                    };
                }

                var mall = AppData.User.Malls.Where(o => o.Code.Equals(site_code) && o.ID.Equals(site_id));

                if (mall != null)
                {
                    return mall.First();
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Same lookup against User.erpMalls, without the A999 case; it returns null when nothing
        /// matches.
        /// </summary>
        public static DMall GetMall2(string site_code, string site_id)
        {
            try
            {
                var mall = User.erpMalls.Where(o => o.Code.Equals(site_code) && o.ID.Equals(site_id));

                if (mall != null)
                {
                    return mall.First();
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }

        

        /// <summary>
        /// Reloads the mall definition table from AmpWeb and stores it in AppData.MallTable. If the
        /// download or decoding fails, the outer catch leaves the existing table in place.
        /// </summary>
        public static void GetMallTable()
        {
            try
            {
                var json = AmpWeb.GetMallInfomations2014(AppData.User.ProgramVersion, AppData.User.ProgramCode);

                var _tb = CommonData.AppUtils.JsonDecodePHP2DataTable(json, "MallTable");

                if (AppData.User.UseErp == false && AppData.User.SmartWMS == false)
                {
                    // ToList materialises the ERP rows first so they can be removed from _tb
                    // without changing the sequence being enumerated. These rows are dropped
                    // unless the user has ERP or SmartWMS.
                    _tb.AsEnumerable().Where(o => o["cate"].ToString() == "ERP")
                        .ToList().ForEach(o => _tb.Rows.Remove(o));
                }

                try
                {
                    // code becomes the primary key. If that fails, for example because two rows
                    // share a code, the table is still used without a key.
                    _tb.PrimaryKey = new DataColumn[] { _tb.Columns["code"] };
                }
                catch { }

                try
                {
                    // The previous table is disposed before the new one is assigned.
                    if (AppData.MallTable != null)
                        AppData.MallTable.Dispose();
                }
                catch
                {
                }

                try
                {
                    // AcceptChanges commits the decoded rows and the ERP removals, so the new
                    // table starts with no pending changes.
                    _tb.AcceptChanges();
                }
                catch { }

                try
                {
                    AppData.MallTable = null;
                    AppData.MallTable = _tb;

                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Returns the MallTable row for site_code. It returns null when no row matches (First
        /// throws and is caught) or when MallTable is not loaded. A999 instead gets a new detached
        /// row built from MallTable's schema. Its data_normal holds a fixed layout: start_row,
        /// start_word, then one field=column-index line per order field, for example ocode=1.
        /// </summary>
        public static DataRow GetMallTable(string site_code)
        {
            try
            {
                if (site_code == "A999")
                {
                    var row = AppData.MallTable.NewRow();
                    row["data_normal"] = "start_row=1\nstart_word=주문일\nodate=0\nocode=1\npname=2\npopt=3\ncount=4\nprice=5\nwprice=6\npopt_plus=7\ndeliv_price=8\ndeliv_method=9\noname=10\notel=11\nohtel=12\noemail=13\ngname=14\ngtel=15\nghtel=16\ngzip=17\ngaddress=18\nmsg=19\nsender=20\nsendno=21";
                    row["position"] = "샘플엑셀 참고";
                    return row;
                }


                var query = AppData.MallTable.AsEnumerable().Where(o => Convert.ToString(o["code"]).Equals(site_code));


                // For A027 and A008, data_normal and position are overwritten with their cancel
                // variants. The row belongs to the shared MallTable, so the overwrite persists for
                // later callers and the normal values are not restored.
                if (site_code.Equals("A027") || site_code.Equals("A008"))
                {
                    query.First()["data_normal"] = query.First()["data_cancel"];
                    query.First()["position"] = query.First()["position_cancel"];
                }

                if (query != null)
                {
                    return query.First();
                }

            }
            catch { }

            return null;
        }

        /// <summary>
        /// Shows ConfigForm in the given mode with site_code and site preselected. If the user
        /// level is 거래처 or 공급처, AppUtils.customerError is called instead. A Retry result reopens
        /// the dialog recursively with the same mode but without the preselected shop. Exceptions
        /// are swallowed.
        /// </summary>
        public static void OpenConfigDialog(string mode, string site_code = "", string site = "")
        {
            try
            {
                if (AppData.User.AMPUserLevel == "거래처" || AppData.User.AMPUserLevel == "공급처")
                {
                    CommonData.AppUtils.customerError();
                }
                else
                {
                    using (var cfg = new ConfigForm(mode))
                    {
                        cfg.StartPosition = FormStartPosition.CenterParent;

                        cfg.default_shop_code = site_code;
                        cfg.default_shop_name = site;

                        if (cfg.ShowDialog(Program.mf) == DialogResult.Retry)
                        {
                            OpenConfigDialog(mode);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the configuration dialog in the 외부이미지호스팅 mode.
        /// </summary>
        public static void ShowConfigDialogForIHTEX()
        {
            AppData.OpenConfigDialog("외부이미지호스팅");
        }

        /// <summary>
        /// Decides whether another order may be saved today. When CheckEAS("m0010") is true the
        /// limit is skipped. Otherwise today's count from GetOrderUsedCount is compared with
        /// User.ProgramOrderCountMax, and the remaining count is shown on the main form. Example:
        /// max 100 with 97 used shows 3 remaining and allows saving; 103 used shows 0 and refuses.
        /// With showMessage true, a refusal also shows the limit message.
        /// </summary>
        public static bool CanOrderWorkCount(BeatMysql m, bool showMessage)
        {
            bool enable = false;

            int user_count_max = AppData.User.ProgramOrderCountMax;

            try
            {
                if (AppData.CheckEAS("m0010") == true)
                {
                    enable = true;
                }
                else
                {
                    int cnt = GetOrderUsedCount(m);

                    int remain_count = 0;

                    try
                    {
                        remain_count = user_count_max - cnt;
                        if (remain_count < 0)
                        {
                            remain_count = 0;
                        }
                    }
                    catch (Exception)
                    {
                        remain_count = 0;
                    }

                    Program.mf.ShowOrderCount(remain_count, cnt, "", user_count_max);

                    // The remainder must be strictly above zero, so reaching the maximum exactly
                    // blocks the next save.
                    if ((user_count_max - cnt) > 0)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }
            catch
            {
                enable = false;
            }

            if (showMessage == true && enable == false)
            {
                MessageBox.Show($"일일 주문 DB저장수를 초과하여 오늘은 추가 저장 하실 수 없습니다.\r\n\r\n귀하의 일일 주문DB저장건수: {user_count_max:N0}건 / 일\r\n버전을 업그레이드 하시거나, 주문 무제한 서비스(유료)를\r\n신청하시면 즉시 해결하실 수 있습니다.\r\n\r\n홈탭 > 결제관리 > 서비스 변경 메뉴에서\r\n변경하실 수 있습니다.\r\n\r\n감사합니다.", "주문 카운트 확인");
            }

            return enable;
        }

        /// <summary>
        /// Counts the rows of AppData.TB_Shop by number; returns -1 if the query fails.
        /// </summary>
        public static int GetProdUsedCount(BeatMysql m)
        {
            try
            {
                var cnt = m.SelectCountQuery($"select count(number) as cnt from {AppData.TB_Shop}");
                return cnt;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Counts orders whose wdate is on or after the database's current date, excluding site
        /// A999 and counting only orders whose srcno is empty or NULL. Returns -1 if the query
        /// fails.
        /// </summary>
        public static int GetOrderUsedCount(BeatMysql m)
        {
            try
            {
                var cnt = m.SelectCountQuery($"SELECT COUNT(*) as cnt FROM {AppData.TB_Order} WHERE wdate >= current_date AND site_code!='A999' AND (`srcno` = '' or `srcno` IS NULL)");
                return cnt;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Fetches a time string from Properties.Settings.Default.TimeServerUrl. Without masking,
        /// it returns that server time parsed as a DateTime. With masking, it returns the local
        /// clock when it is close enough to the server time, and DateTime.MinValue otherwise. Any
        /// network or parse failure falls back to DateTime.Now.
        /// </summary>
        public static DateTime GetKoreaStandardTime(bool masking = false)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    if (masking)
                    {
                        DateTime getTime = Convert.ToDateTime(wc.DownloadString(string.Format(Properties.Settings.Default.TimeServerUrl)));
                        // Formatting and reparsing DateTime.Now drops the fractional seconds.
                        // TimeSpan.Days truncates, so a gap of 47 hours still has Days 1 and
                        // passes, while 48 hours gives 2 and fails. Math.Abs makes the check work
                        // in both directions.
                        TimeSpan timeSpan = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) - getTime;
                        if (Math.Abs(timeSpan.Days) <= 1)
                            return DateTime.Now;
                        else
                            return Convert.ToDateTime(null);
                    }
                    else
                        return Convert.ToDateTime(wc.DownloadString(string.Format(Properties.Settings.Default.TimeServerUrl)));
                }
            }
            catch
            {
            }


            return DateTime.Now;
        }
    }
}
