/*
 * Provides static and instance helpers for a shop automation base class: converting Excel files
 * through COM automation, sending logs to a remote endpoint or a local file, zipping an object
 * serialized as JSON, filling and reading WatiN form fields, and building work result objects. The
 * input, radio, checkbox, textarea and select setters are layered: overloads taking a Form or a
 * field name reduce to the DomContainer-plus-Constraint version, which does the work and logs
 * errors instead of throwing them. logger, GetSenderCode and GetOptRow read the shared info
 * object, so it must describe the current work before they run.
 */
using CommonData;
using HtmlAgilityPack;
using Ionic.Zip;
using log4net;
using log4net.Config;
using MySql.Data.Types;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using WatiN.Core.Constraints;
using Constraint = WatiN.Core.Constraints.Constraint;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        /// <summary>
        /// Opens tempFile in a hidden Excel instance and saves it to SaveFileName in the
        /// xlWorkbookNormal format. Returns true on conversion. On a non-COM failure it copies the
        /// file over unconverted and returns false. A COMException is rethrown as a plain Exception
        /// carrying only its message. In every outcome the finally block deletes tempFile, so
        /// callers must not reuse it afterwards.
        /// </summary>
        public static bool ExcelSaveAs(string SaveFileName, string tempFile)
        {
            bool saved = false;
            Microsoft.Office.Interop.Excel.Application Excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            try
            {
                // Creates the automation server from a fixed class id and casts it to the Excel
                // Application interface. Any failure here is caught below like a failure in the
                // later steps.
                Excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                    new Guid("00024500-0000-0000-C000-000000000046")));

                Excel.Visible = false;
                // With alerts off, Excel does not stop on prompts such as overwrite or
                // format-compatibility questions while running unattended.
                Excel.DisplayAlerts = false;

                object missing = Type.Missing;
                object ReadOnly = Type.Missing;

                workbook = Excel.Workbooks.Open(tempFile, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, ReadOnly, missing, missing, missing, missing);

                try
                {
                    // Removes any existing target first so SaveAs writes a new file. A failed
                    // delete is ignored and SaveAs is still attempted.
                    if (System.IO.File.Exists(SaveFileName))
                    {
                        System.IO.File.Delete(SaveFileName);
                    }
                }
                catch (Exception ex)
                { }


                workbook.SaveAs(SaveFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal
                    , missing, missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);

                // After the workbook is closed and released, the variable is nulled, and the Excel
                // variable is nulled after Quit. The finally block then skips both, so neither
                // object is closed or quit twice.
                workbook.Close(false, SaveFileName, null);
                Marshal.ReleaseComObject(workbook);
                workbook = null;
                Excel.Quit();
                Excel = null;

                saved = true;
            }
            catch (System.Runtime.InteropServices.COMException err)
            {
                // This path skips the copy fallback below. The finally block still runs, so the
                // temp file is deleted even though the call throws.
                throw new Exception(err.Message);
            }
            catch (System.Exception ex)
            {
                try
                {
                    if (File.Exists(SaveFileName)) File.Delete(SaveFileName);
                }
                catch { }

                // This is the fallback for non-COM errors: the original bytes are copied to the
                // target name without conversion. The copy has to happen here, before the finally
                // block deletes tempFile. If the copy itself throws, that exception leaves the
                // method.
                File.Copy(tempFile, SaveFileName); saved = false;
            }
            finally
            {
                // Cleanup for the failure paths. The workbook or Excel object is still non-null
                // only when an exception happened before the success path released it. Each step
                // swallows its own errors so that one failed release does not stop the others.
                try { if (workbook != null) { workbook.Close(false, Type.Missing, Type.Missing); Marshal.ReleaseComObject(workbook); } } catch { }
                try { if (Excel != null) { Excel.Quit(); Marshal.ReleaseComObject(Excel); } } catch { }
                try
                {
                    if (File.Exists(tempFile))
                    {
                        File.Delete(tempFile);
                    }
                }
                catch { }
            }

            return saved;
        }

        /// <summary>
        /// Same conversion and fallback as the two-argument overload. The difference is that
        /// tempFile is deleted in the finally block only when delFlag is true, which lets a caller
        /// keep the source file.
        /// </summary>
        public static bool ExcelSaveAs(string SaveFileName, string tempFile, bool delFlag)
        {
            bool saved = false;
            Microsoft.Office.Interop.Excel.Application Excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            try
            {
                Excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                    new Guid("00024500-0000-0000-C000-000000000046")));

                Excel.Visible = false;
                Excel.DisplayAlerts = false;

                object missing = Type.Missing;
                object ReadOnly = Type.Missing;

                workbook = Excel.Workbooks.Open(tempFile, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, ReadOnly, missing, missing, missing, missing);

                try
                {
                    if (File.Exists(SaveFileName)) File.Delete(SaveFileName);
                }
                catch (Exception ex)
                { }


                workbook.SaveAs(SaveFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal
                    , missing, missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);

                workbook.Close(false, SaveFileName, null);
                Marshal.ReleaseComObject(workbook);
                workbook = null;
                Excel.Quit();
                Excel = null;

                saved = true;
            }
            catch (System.Runtime.InteropServices.COMException err)
            {
                throw new Exception(err.Message);
            }
            catch (System.Exception ex)
            {
                try
                {
                    if (File.Exists(SaveFileName)) File.Delete(SaveFileName);
                }
                catch { }

                File.Copy(tempFile, SaveFileName);
                saved = false;
            }
            finally
            {
                try { if (workbook != null) { workbook.Close(false, Type.Missing, Type.Missing); Marshal.ReleaseComObject(workbook); } } catch { }
                try { if (Excel != null) { Excel.Quit(); Marshal.ReleaseComObject(Excel); } } catch { }
                try
                {
                    // When delFlag is false the source survives both success and failure,
                    // including the COMException path.
                    if (File.Exists(tempFile) && delFlag)
                    {
                        File.Delete(tempFile);
                    }
                }
                catch { }
            }

            return saved;
        }

        /// <summary>
        /// Sends log_data to the configured engine log URL, but only when the current
        /// AMPProgramCode is among the requested codes. Returns true if the endpoint answers
        /// exactly "1". Returns true, without sending, when the code is filtered out. Any error,
        /// including the argument checks, returns true unless info.debugMode is set; in that case
        /// the error is rethrown with its message only.
        /// </summary>
        public bool logger(string AMPProgramCodes, string log_data)
        {
            NameValueCollection queryParams;
            string work_type_path = "";

            try
            {
                if (string.IsNullOrEmpty(AMPProgramCodes))
                {
                    throw new Exception("솔루션코드(AMPProgramCodes)를 입력하여 주시기 바랍니다.");
                }

                if (string.IsNullOrEmpty(log_data))
                {
                    throw new Exception("로그 데이터(log_data)를 입력하여 주시기 바랍니다.");
                }

                // Maps the work type to a folder segment. The last two branches decide by the
                // prefix of info.action[0] instead: for example, an action starting with "주문"
                // gives "order", and anything not starting with "상품" or "주문" falls to "cs". A null
                // work_type also takes the default branch.
                switch (info.work_type)
                {
                    case "상품":
                        work_type_path = "prod";
                        break;
                    case "주문":
                        work_type_path = "order";
                        break;
                    case "문의":
                        work_type_path = "cs";
                        break;
                    case "퀵작업":
                        if (Convert.ToString(info.action[0]).StartsWith("상품"))
                        {
                            work_type_path = "prod";
                        }
                        else
                        {
                            if (Convert.ToString(info.action[0]).StartsWith("주문"))
                            {
                                work_type_path = "order";
                            }
                            else
                            {
                                work_type_path = "cs";
                            }
                        }
                        break;
                    default:
                        if (Convert.ToString(info.action[0]).StartsWith("상품"))
                        {
                            work_type_path = "prod";
                        }
                        else
                        {
                            if (Convert.ToString(info.action[0]).StartsWith("주문"))
                            {
                                work_type_path = "order";
                            }
                            else
                            {
                                work_type_path = "cs";
                            }
                        }
                        break;
                }

                if (string.IsNullOrEmpty(work_type_path))
                {
                    throw new Exception("작업정보가 올바르지 않습니다.");
                }

                // The comma list is compared item by item with exact string equality, with no
                // trimming. With AMPProgramCode "B", "A,B" passes, while "A, B" yields " B" and is
                // skipped.
                if (AMPProgramCodes != "ALL")
                {
                    if (!AMPProgramCodes.Split(',').Any(o => o == AMPProgramCode))
                    {
                        return true;
                    }
                }

                if (AMPProgramCodes == "ALL")
                {
                    // "ALL" is replaced by the single current code, so the server receives only
                    // this program's code and never the literal "ALL".
                    AMPProgramCodes = AMPProgramCode;
                }

                // Prefixes the payload with the action and work type, each on its own line, ahead
                // of the caller's text.
                log_data = string.Format("작업액션:{0}\nWorkType:{1}\n{2}", Convert.ToString(info.action[0]), info.work_type, log_data);

                queryParams = new NameValueCollection();
                queryParams.Add("program_codes", AMPProgramCodes);
                // The remote folder is built from the site code and the segment chosen above. For
                // example, site X with work type "주문" gives emp_log/engine/X/order.
                queryParams.Add("file_path", string.Format("emp_log/engine/{0}/{1}", info.site_code, work_type_path));
                queryParams.Add("data", log_data);

                return wc.SendUrl(CommonData.Properties.Settings.Default.EngineLogUrl, BeatHttp.Method.POST, queryParams) == "1";
            }
            catch (Exception ex)
            {
                if (info.debugMode)
                {
                    throw new Exception(ex.Message);
                }
               
                return true;
            }
            finally
            {
                log_data = null;
                AMPProgramCodes = null;
                work_type_path = null;
                queryParams = null;
            }
        }

        /// <summary>
        /// Appends a timestamped line to a per-day local text file. When memberId is given, the
        /// line is written only if it equals AMPMemberID; an empty memberId always writes. Every
        /// exception is swallowed, so logging never interrupts the caller.
        /// </summary>
        public void InsertlocalLog(string logMsg, string type = "", bool setThreadId = false, string memberId = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(memberId) && AMPMemberID != memberId)
                {
                    return;
                }
                // The log folder is LOG under the parent of the assembly's own folder. An assembly
                // at C:\App\bin\x.dll logs into C:\App\LOG.
                string localLogPath = String.Format(@"{0}\LOG", Directory.GetParent(Assembly.GetExecutingAssembly().Location).Parent.FullName);

                if (!Directory.Exists(localLogPath))
                {
                    Directory.CreateDirectory(localLogPath);
                }

                string typeStr = "";
                if (!string.IsNullOrEmpty(type))
                {
                    typeStr = string.Format(" - {0}", type);
                }

                if (setThreadId)
                {
                    // The thread id is appended after the type part. With type "SYNC" and thread 7
                    // the suffix is " - SYNC-7"; with no type it is just "-7". This gives each
                    // thread a separate file.
                    typeStr = string.Format("{0}-{1}", typeStr, Thread.CurrentThread.ManagedThreadId);
                }

                // Files rotate by calendar day because the date is part of the name, e.g.
                // yyyy-MM-dd - SYNC-7.txt.
                string localLogFilePath = localLogPath + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + typeStr + ".txt";

                if(!File.Exists(localLogFilePath)) File.CreateText(localLogFilePath).Dispose();

                using (StreamWriter w = File.AppendText(localLogFilePath))
                {
                    w.Write(DateTime.Now.ToString("[HH:mm:ss] : "));
                    w.WriteLine(logMsg);
                }
            }
            catch { }
        }

        /// <summary>
        /// Despite the name, this writes a zip archive with Ionic.Zip, not a gzip stream. The
        /// archive holds d serialized as JSON in request_info.json, plus the optional pewName file,
        /// both at the archive root.
        /// </summary>
        public static void CompressGzipFile(object d, string zipName, string pewName = "")
        {
            string localTempPath = AppUtils.GetTempPath();
            // The fixed file name is appended directly to the temp path, so that path needs a
            // trailing separator. Every call uses the same file name.
            string jsonfile = string.Format("{0}request_info.json", localTempPath);

            try
            {
                // Clears any leftover file from an earlier run. If the delete fails, File.Create
                // below still truncates the file when it is writable.
                File.Delete(jsonfile);
            }
            catch { }

            using (FileStream fs = File.Create(jsonfile))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    JsonSerializer jsSer = new JsonSerializer();
                    jsSer.Serialize(sw, d);
                    sw.Flush();
                }
            }

            using (ZipFile zip = new ZipFile())
            {
                // The empty directory argument puts each entry at the archive root instead of
                // under its original folder path.
                zip.AddFile(jsonfile, "");
                if (!string.IsNullOrEmpty(pewName))
                {
                    zip.AddFile(pewName, "");
                }
                
                // If serialization or saving throws, the exception propagates and the temporary
                // JSON file is left on disk.
                zip.Save(zipName);
            }
            try
            {
                File.Delete(jsonfile);
            }
            catch { }
        }

        /// <summary>
        /// Fills a text field matched by FindBy. TextInsertType.TypeText types the value keystroke
        /// by keystroke; any other mode assigns Value directly. Val is passed through
        /// Convert.ToString, so null becomes an empty string. Failures, such as no matching
        /// element, go only to wb.Log, so the caller cannot tell that the field was not set.
        /// </summary>
        public void SetInput(WatiN.Core.DomContainer f, Constraint FindBy, object Val, TextInsertType TypeText)
        {
            try
            {
                wb.Log(string.Format("SetInput... {0} {1} {2}", FindBy, Val, TypeText));
                if (TypeText.Equals(TextInsertType.TypeText))
                {
                    f.TextField(FindBy).TypeText(Convert.ToString(Val));
                }
                else
                {
                    f.TextField(FindBy).Value = Convert.ToString(Val);
                }
            }
            catch (Exception ex)
            {
                wb.Log(string.Format("{2} 인풋폼 입력 오류: {0}\r\n{1}", ex.Message, ex.StackTrace, FindBy));
            }
        }

        /// <summary>
        /// INPUT 폼 셋팅
        /// </summary>
        public void SetInput(WatiN.Core.Form f, Constraint FindBy, object Val, TextInsertType TypeText)
        {
            SetInput(f.DomContainer, FindBy, Val, TypeText);
        }

        /// <summary>
        /// INPUT 폼 셋팅
        /// </summary>
        public void SetInput(WatiN.Core.DomContainer f, string FormName, object Val, TextInsertType TypeText)
        {
            // Matches an input element by its exact name attribute. FormName is inserted verbatim
            // inside single quotes in the CSS selector.
            SetInput(f, WatiN.Core.Find.BySelector("input[name='" + FormName + "']"), Val, TextInsertType.Value);
        }

        /// <summary>
        /// INPUT 폼 셋팅
        /// </summary>
        public void SetInput(WatiN.Core.Form f, string FormName, object Val, TextInsertType TypeText)
        {
            SetInput(f.DomContainer, FormName, Val, TypeText);
        }

        /// <summary>
        /// INPUT 폼 데이터 셋팅
        /// </summary>
        public void SetFileUpload(WatiN.Core.DomContainer f, Constraint FindBy, string FileName)
        {
            // Unlike the other setters, this one is not wrapped in a try block. A missing local
            // file throws before the page is touched, and lookup errors also reach the caller.
            wb.Log(string.Format("SetFileUpload... {0} {1}", FindBy, FileName));
            if (!File.Exists(FileName)) throw new Exception(string.Format("{0} 은 존재하지 않는 파일 입니다.", FileName));
            // Stores the path in the element's "evalue" attribute instead of typing into the file
            // field.
            f.FileUpload(FindBy).SetAttributeValue("evalue", FileName);
        }

        public void SetFileUpload(WatiN.Core.Form f, Constraint FindBy, string FileName)
        {
            SetFileUpload(f.DomContainer, FindBy, FileName);
        }

        /// <summary>
        /// With an empty Val, the first radio button matching FindBy is set. Otherwise FindBy is
        /// combined with a value match, so among radios sharing name "gender", Val "F" picks the
        /// one whose value is "F". Errors are only logged.
        /// </summary>
        public void SetRadioButton(WatiN.Core.DomContainer f, Constraint FindBy, object Val, bool Checked)
        {
            try
            {
                wb.Log(string.Format("SetRadioButton... {0} {1} {2}", FindBy, Val, Checked));
                if (string.IsNullOrEmpty(Convert.ToString(Val)))
                {
                    f.RadioButton(FindBy).Checked = Checked;
                }
                else
                {
                    f.RadioButton(FindBy & WatiN.Core.Find.ByValue(Convert.ToString(Val))).Checked = Checked;
                }
            }
            catch (Exception ex)
            {
                wb.Log(string.Format("{2} 라디오버튼폼 입력 오류: {0}\r\n{1}", ex.Message, ex.StackTrace, FindBy));
            }
        }

        public void SetRadioButton(WatiN.Core.Form f, Constraint FindBy, object Val, bool Checked)
        {
            SetRadioButton(f.DomContainer, FindBy, Val, Checked);
        }

        public void SetRadioButton(WatiN.Core.DomContainer f, string FormName, object Val, bool Checked)
        {
            SetRadioButton(f, WatiN.Core.Find.BySelector("input[name='" + FormName + "']"), Val, Checked);
        }

        public void SetRadioButton(WatiN.Core.Form f, string FormName, object Val, bool Checked)
        {
            SetRadioButton(f.DomContainer, FormName, Val, Checked);
        }

        /// <summary>
        /// Works like SetRadioButton. An empty Val targets the first match, and a non-empty Val
        /// narrows by the value attribute. This lets one call set a single box out of a group with
        /// the same name. Errors are only logged.
        /// </summary>
        public void SetCheckBox(WatiN.Core.DomContainer f, Constraint FindBy, object Val, bool Checked)
        {
            try
            {
                wb.Log(string.Format("SetCheckBox... {0} {1} {2}", FindBy, Val, Checked));
                if (string.IsNullOrEmpty(Convert.ToString(Val)))
                {
                    f.CheckBox(FindBy).Checked = Checked;
                }
                else
                {
                    f.CheckBox(FindBy & WatiN.Core.Find.ByValue(Convert.ToString(Val))).Checked = Checked;
                }
            }
            catch (Exception ex)
            {
                wb.Log(string.Format("{2} 체크박스폼 입력 오류: {0}\r\n{1}", ex.Message, ex.StackTrace, FindBy));
            }
        }

        public void SetCheckBox(WatiN.Core.Form f, Constraint FindBy, object Val, bool Checked)
        {
            SetCheckBox(f.DomContainer, FindBy, Val, Checked);
        }

        public void SetCheckBox(WatiN.Core.DomContainer f, string FormName, object Val, bool Checked)
        {
            SetCheckBox(f, WatiN.Core.Find.BySelector("input[name='" + FormName + "']"), Val, Checked);
        }

        public void SetCheckBox(WatiN.Core.Form f, string FormName, object Val, bool Checked)
        {
            SetCheckBox(f.DomContainer, FormName, Val, Checked);
        }

        public void SetTextArea(WatiN.Core.DomContainer f, Constraint FindBy, object Val)
        {
            try
            {
                wb.Log(string.Format("SetTextArea... {0} {1}", FindBy, Val));
                // Uses TextField for the textarea, assigning Value directly with no typing mode.
                f.TextField(FindBy).Value = Convert.ToString(Val);
            }
            catch (Exception ex)
            {
                wb.Log(string.Format("{2} TEXTAREA폼 입력 오류: {0}\r\n{1}", ex.Message, ex.StackTrace, FindBy));
            }
        }

        public void SetTextArea(WatiN.Core.Form f, Constraint FindBy, object Val)
        {
            SetTextArea(f.DomContainer, FindBy, Val);
        }

        public void SetTextArea(WatiN.Core.DomContainer f, string FormName, object Val)
        {
            // Selects by the textarea tag and exact name, so an input with the same name is not
            // matched.
            SetTextArea(f, WatiN.Core.Find.BySelector("textarea[name='" + FormName + "']"), Val);
        }

        public void SetTextArea(WatiN.Core.Form f, string FormName, object Val)
        {
            SetTextArea(f.DomContainer, FormName, Val);
        }

        /// <summary>
        /// SelectFindMode.Value matches an option's value attribute; any other mode uses Select,
        /// which matches the visible option text. For an option value "01" shown as "Seoul", Value
        /// mode needs "01" and the other mode needs "Seoul".
        /// </summary>
        public void SetSelectBox(WatiN.Core.DomContainer f, Constraint FindBy, object Val, bool FindNameYN, SelectFindMode mode)
        {
            try
            {
                wb.Log(string.Format("SetSelectBox... {0} {1} {2}", FindBy, Val, mode));
                if (mode == SelectFindMode.Value)
                {
                    f.SelectList(FindBy).SelectByValue(Convert.ToString(Val));
                }
                else
                {
                    f.SelectList(FindBy).Select(Convert.ToString(Val));
                }
            }
            catch (Exception ex)
            {
                wb.Log(string.Format("{2} Select폼 입력 오류: {0}\r\n{1}", ex.Message, ex.StackTrace, FindBy));
            }
        }

        public void SetSelectBox(WatiN.Core.Form f, Constraint FindBy, object Val, bool FindNameYN, SelectFindMode mode)
        {
            SetSelectBox(f.DomContainer, FindBy, Val, FindNameYN, mode);
        }

        public void SetSelectBox(WatiN.Core.DomContainer f, string FormName, object Val, bool FindNameYN, SelectFindMode mode)
        {
            // FindNameYN picks the lookup: true matches select[name=FormName], false treats
            // FormName as an element id.
            SetSelectBox(f, FindNameYN ? WatiN.Core.Find.BySelector("select[name='" + FormName + "']") : WatiN.Core.Find.BySelector("#" + FormName), Val, FindNameYN, mode);
        }

        public void SetSelectBox(WatiN.Core.Form f, string FormName, object Val, bool FindNameYN, SelectFindMode mode)
        {
            SetSelectBox(f.DomContainer, FormName, Val, FindNameYN, mode);
        }

        /// <summary>
        /// 데이터 가져오기
        /// </summary>
        public static string G(DataRow setrow, string field)
        {
            try
            {
                // MySqlDateTime values are formatted with their own ToString. Everything else goes
                // through Convert.ToString, so DBNull becomes "". A missing column or any other
                // exception also returns "".
                return setrow[field] is MySqlDateTime ? setrow[field].ToString() : Convert.ToString(setrow[field]);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public string G(string IdOrName)
        {
            try
            {
                // Looks on wie for a text field whose id or name equals IdOrName, so either
                // identifier works. Any failure, including no match, returns "".
                return wie.TextField(WatiN.Core.Find.ById(IdOrName) | WatiN.Core.Find.ByName(IdOrName)).Value;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 데이터 가져오기
        /// </summary>
        public string G(WatiN.Core.Form f, string IdOrName)
        {
            try
            {
                // Same id-or-name lookup as above, limited to the given form.
                return f.TextField(WatiN.Core.Find.ById(IdOrName) | WatiN.Core.Find.ByName(IdOrName)).Value;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        #region 동기화 관련 함수

        /// <summary>
        /// Copies five fixed columns of row into syncRow as strings and returns that same
        /// dictionary. A caller's dictionary is changed in place. Because Dictionary.Add is used, a
        /// syncRow that already holds any of these keys throws ArgumentException. The row must
        /// contain all five columns.
        /// </summary>
        public static Dictionary<string, string> GetProdSyncBaseRow(DataRow row, Dictionary<string, string> syncRow)
        {
            if (syncRow == null)
            {
                syncRow = new Dictionary<string, string>();
            }

            syncRow.Add("code", Convert.ToString(row["code"]));
            syncRow.Add("site_code", Convert.ToString(row["site_code"]));
            syncRow.Add("site_id", Convert.ToString(row["site_id"]));
            syncRow.Add("slave_reg_code", Convert.ToString(row["slave_reg_code"]));
            syncRow.Add("slave_reg_code_sub", Convert.ToString(row["slave_reg_code_sub"]));

            return syncRow;
        }

        #endregion

        #region 결과 반환 모듈

        /// <summary>
        /// 성공 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetSuccessResult(DShopInfo info, string code, string slave_reg_code, string setdata, string msg)
        {
            // Builds a Success record stamped with DateTime.Now. DateTime.MinValue, empty strings
            // and zeros fill the fields this overload does not take.
            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Success, info.site_code, info.id, code, slave_reg_code, DateTime.Now, DateTime.MinValue
                , setdata,
                                                              "", msg, "", 0, decimal.Zero, 0);
        }

        /// <summary>
        /// 성공 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetSuccessResult(DShopInfo info, string code, string slave_reg_code, string setdata, string msg, string slave_reg_code_sub)
        {
            // Same as the overload above, but also passes slave_reg_code_sub through the longer
            // constructor.
            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Success, info.site_code, info.id, code, slave_reg_code, DateTime.Now, DateTime.MinValue
                , setdata,
                                                              "", msg, "", 0, decimal.Zero, 0, slave_reg_code_sub);
        }

        /// <summary>
        /// 실패 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetFailResult(DShopInfo info, string code, List<string> setdata, string msg)
        {
            string dbsetdata = "";
            string disp_cate = "";

            // A non-null setdata must hold at least two items: item 0 becomes disp_cate and item 1
            // becomes dbsetdata. A one-item list throws ArgumentOutOfRangeException. A null list
            // leaves both empty.
            if (setdata != null)
            {
                dbsetdata = setdata[1];
                disp_cate = setdata[0];
            }

            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Fail, info.site_code, info.id, code, "", DateTime.Now, DateTime.MinValue
                , dbsetdata,
                                                              disp_cate, msg, "", 0, decimal.Zero, 0);
        }

        /// <summary>
        /// 실패 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetFailResult(DShopInfo info, string code, List<string> setdata, Exception e)
        {
            string dbsetdata = "";
            string disp_cate = "";

            if (setdata != null)
            {
                dbsetdata = setdata[1];
                disp_cate = setdata[0];
            }

            // Passes the exception object itself in the position where the other overloads pass
            // msg.
            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Fail, info.site_code, info.id, code, "", DateTime.Now, DateTime.MinValue
                , dbsetdata,
                disp_cate, e, "", 0, decimal.Zero, 0);
        }

        /// <summary>
        /// 실패 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetFailResult(DShopInfo info, string code, List<string> setdata, string msg, string slave_reg_code)
        {
            string dbsetdata = "";
            string disp_cate = "";

            // Same two-item rule as the other list overloads. This overload also records
            // slave_reg_code, where the others pass an empty string.
            if (setdata != null)
            {
                dbsetdata = setdata[1];
                disp_cate = setdata[0];
            }

            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Fail, info.site_code, info.id, code, slave_reg_code, DateTime.Now, DateTime.MinValue
                , dbsetdata,
                                                              disp_cate, msg, "", 0, decimal.Zero, 0);
        }

        /// <summary>
        /// 실패 결과 전송
        /// </summary>
        public static DProdWorkingCompleteData GetFailResult(DShopInfo info, string code, string setdata, string msg, string slave_reg_code, string slave_reg_code_sub)
        {
            // Takes setdata as a ready string and leaves disp_cate empty.
            return new DProdWorkingCompleteData(DProdWorkingCompleteState.Fail, info.site_code, info.id, code, slave_reg_code, DateTime.Now, DateTime.MinValue
                , setdata,
                                                              "", msg, "", 0, decimal.Zero, 0, slave_reg_code_sub);
        }

        /// <summary>
        /// 실패 결과 전송
        /// </summary>
        public static DProdSyncWorkingCompleteData GetFailResult(DShopInfo info, DataRow row, string msg)
        {
            // The sync failure record is keyed by the five base columns copied from row, so row
            // must contain all of them.
            Dictionary<string, string> syncRow = GetProdSyncBaseRow(row, null);

            return new DProdSyncWorkingCompleteData(DProdWorkingCompleteState.Fail, syncRow, msg);
        }

        #endregion

        #region 값 가져오는 모듈

        /// <summary>
        /// 입력타입옵션에서 특정한값 가져오기
        /// </summary>
        public static string GetInputOptOne(string opt_long, string opt_short, int min, int max)
        {
            // Both inputs empty is the only error. If one is empty it takes the other's value
            // before the length check.
            if (string.IsNullOrEmpty(opt_long) && string.IsNullOrEmpty(opt_short))
            {
                throw new Exception("입력형 옵션의 내용이 없습니다.");
            }

            if (string.IsNullOrEmpty(opt_short)) opt_short = opt_long;
            if (string.IsNullOrEmpty(opt_long)) opt_long = opt_short;

            string cor_opt_content = "";

            // opt_long wins when its length lies within [min, max] inclusive; otherwise opt_short
            // is returned without any length check. For example, with min 1 and max 5, "abcdef" (6
            // chars) loses to the short text. If opt_short was empty it was already set to
            // opt_long, so the long text comes back even when out of range.
            if (opt_long.Length <= max && opt_long.Length >= min)
            {
                cor_opt_content = opt_long;
            }
            else
            {
                cor_opt_content = opt_short;
            }

            return cor_opt_content;
        }

        /// <summary>
        /// 등록일 +N 에 해당하는 등록종료일 반환
        /// </summary>
        public static DateTime GetRegEdatePlusDays(DateTime now_edate, int plusDays)
        {
            // With plusDays 2, the 10th becomes the 12th, keeping the time of day. A negative
            // value moves the date earlier, and a result outside the DateTime range throws
            // ArgumentOutOfRangeException.
            return now_edate.AddDays(plusDays);
        }
        #endregion

        #region 택배사 코드관련

        /// <summary>
        /// 입력되는 택배코드 코드화
        /// </summary>
        public string GetSenderCode(string sender)
        {
            // A null sender throws on Trim here, outside the try block, instead of falling back to
            // SenderCodeEtc.
            string SenderName = sender;
            SenderName = SenderName.Trim();
            SenderName = SenderName.Replace(" ", "");
            SenderName = SenderName.Replace("택배", "");
            SenderName = SenderName.Replace("퀵서비스", "");
            // Normalizing trims, drops spaces and the "택배" and "퀵서비스" words, then upper-cases the
            // result. " cj 대한통운 택배" becomes "CJ대한통운".
            SenderName = SenderName.ToUpper();
            // For every site except the two listed, a name containing "CJ" or "씨제이" is replaced by
            // "대한통운" before the lookup. For example, "CJ대한통운" is looked up as "대한통운".
            if (!info.site_code.Equals("A001") && !info.site_code.Equals("A006"))
            {
                if (SenderName.Contains("CJ") || SenderName.Contains("씨제이"))
                {
                    SenderName = "대한통운";
                }
            }

            try
            {
                // Takes the value of the first SenderCodes entry whose key contains the normalized
                // name as a substring. No match makes the indexer throw, which the catch turns
                // into SenderCodeEtc. An empty mapped value also yields SenderCodeEtc.
                string ret = SenderCodes.Where(o => o.Key.Contains(SenderName)).Select(o => o.Value).ToList()[0];
                if (string.IsNullOrEmpty(ret))
                {
                    return SenderCodeEtc;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception ex)
            {
                return SenderCodeEtc;
            }
        }

        #endregion

        #region

        /// <summary>
        /// 등록시 옵션값 가져오기
        /// </summary>
        public DataTable GetOptRow(string code, string opt_type)
        {
            try
            {
                // The data_opt table must already be loaded in info.DataDataSet. Without it the
                // call fails with a message asking to restart the work.
                if (!info.DataDataSet.Tables.Contains("data_opt"))
                {
                    throw new Exception("옵션 정보가 누락되었습니다. 작업을 재시작 해주십시오.");
                }

                DataTable targetDT = info.DataDataSet.Tables["data_opt"];

                // Clone copies only the schema, so the returned table has the same columns and
                // starts empty. BeginLoadData turns off notifications and index upkeep while rows
                // are added.
                DataTable retDT = targetDT.Clone();
                retDT.BeginLoadData();
                switch (opt_type)
                {
                    case "SELECT":
                        // Given rows (P1,SELECT), (P1,INPUT) and (P2,SELECT), SELECT for P1
                        // returns one row and must not be empty.
                        targetDT.Rows.Cast<DataRow>().Where(o => Convert.ToString(o["code"]).Equals(code) && Convert.ToString(o["type"]).Equals(opt_type)).ToList().ForEach(o =>
                        {
                            retDT.Rows.Add(o.ItemArray);
                        });
                        retDT.EndLoadData();
                        if (retDT.Rows.Count == 0)
                        {
                            throw new Exception(@"선택형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 ""옵션없음"" 으로 설정 후 재시도 하십시오.");
                        }
                        break;
                    case "MIX":
                        // MIX gathers both SELECT and INPUT rows for the code. In the example
                        // above that is two rows for P1, and an empty result throws.
                        targetDT.Rows.Cast<DataRow>().Where(o => Convert.ToString(o["code"]).Equals(code) && (Convert.ToString(o["type"]).Equals("SELECT") || Convert.ToString(o["type"]).Equals("INPUT"))).ToList().ForEach(o =>
                        {
                            retDT.Rows.Add(o.ItemArray);
                        });
                        retDT.EndLoadData();
                        if (retDT.Rows.Count == 0)
                        {
                            throw new Exception(@"조합형 옵션 상품의 옵션값이 비어있습니다. 옵션이 실제로 없는 경우는 옵션타입을 ""옵션없음"" 으로 설정 후 재시도 하십시오.");
                        }
                        break;
                    default:
                        // Any other type is matched exactly and may return an empty table without
                        // error.
                        targetDT.Rows.Cast<DataRow>().Where(o => Convert.ToString(o["code"]).Equals(code) && Convert.ToString(o["type"]).Equals(opt_type)).ToList().ForEach(o =>
                        {
                            retDT.Rows.Add(o.ItemArray);
                        });
                        retDT.EndLoadData();
                        break;
                }

                return retDT;
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, so both the missing-table and empty-option errors reach the
                // caller with their original stack.
                throw;
            }
        }

        #endregion 
    }
}
