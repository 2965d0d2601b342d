/*
 * Checks the server's program version against the local one and, when an update is due, asks the
 * user, hides the open windows, runs the Update dialog and ends the process. Loads per-user and
 * per-company configuration XML from rows of the TB_Config table into tables of the shared
 * AMPDataSet1, and saves those tables back as XML. When any stored XML is missing, unreadable or
 * yields no rows, the code puts a single default row in its place. GetConfigDataSet must run
 * first: it clears the whole dataset and then reads ConfigData and OptStockSetData before the OAS,
 * CAS, PAS, SenPAS, HAS and CTI loaders fill their own tables. The Save methods read row 0 and
 * depend on the load or default having left at least one row. Smaller helpers build the brand
 * list, keep per-tab status text, send error reports, clean sheet names, escape SQL values and
 * compare dotted version strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EMP.Common;

namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// Returns the "up to date" text when the versions match or the local one is not lower.
        /// Returns "CANCELED" when the user declines the update and an error text when anything
        /// throws. Otherwise it runs the update and exits the process. The msg argument is appended
        /// to the dialog content on the task-dialog and Yes/No paths. byForce switches to an
        /// OK-only message box and marks a LoginManager form as updating.
        /// </summary>
        public static string UpdateCheckAndDo(string msg, System.Windows.Forms.Form form, bool byForce = false)
        {
            try
            {
                // The server version comes back as a string for AppData.User.ProgramName. It is
                // compared both as text and, through CompareVersionSegments, as numbers.
                string t_verSql = CommonData.AppUtils.CheckEMPVersion(AppData.User.ProgramName);

                if (string.IsNullOrEmpty(t_verSql))
                {
                    // Throwing here sends control to the catch at the end. An empty server reply
                    // therefore returns the error text instead of being taken as "up to date".
                    throw new Exception();
                }

                // An exact text match skips the numeric check. Strings that differ only in
                // padding, such as "1.2" and "1.2.0", fail this test but compare as 0 below, so
                // they still return the up-to-date text.
                if (! t_verSql.Equals(AppData.Version))
                {
                    // Versions are compared segment by segment as integers, so "1.2.3" is lower
                    // than "1.3.0". A version with a non-digit part makes
                    // Convert.ToInt32 throw, and the outer catch then returns the error message.
                    // If the local version is equal to or higher than the server's, the client
                    // counts as up to date and no update runs.
                    if (CompareVersionSegments(AppData.Version, t_verSql) >= 0)
                    {
                        return string.Format("최신버전 사용중입니다. ({0})", AppData.Version);
                    }

                    // In server mode no dialog is shown and the update starts without asking.
                    if (!Program.serverMode)
                    {
                        // On the forced path the box has only an OK button, so the user cannot
                        // cancel and the update always follows.
                        if (byForce)
                        {
                            MessageBox.Show(string.Format("{2}의 새 버전이 있습니다. 업데이트 하셔야 합니다.\r\n\r\n새 버전: {0}\r\n현 버전: {1}\r\n\r\n{2}는 최신버전을 유지하셔야 정상적으로 사용할 수 있습니다.\r\n[확인] 버튼을 클릭하시면 자동으로 업데이트 시작 됩니다.", t_verSql, AppData.Version, Program.a.ss),
                                Program.a.ss + " 최신버전 발견", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Program.mf != null && !isXP())
                        {
                            // The task dialog is used only when Program.mf is set and the system
                            // is not XP. Its footer is filled by SetTaskDialogFooterByWSCount
                            // before it is shown.
                            var task = Program.mf.TaskDialogUpdate;
                            Program.mf.SetTaskDialogFooterByWSCount(task);

                            task.Content = string.Format("새 버전: {0}\r\n현 버전: {1}{2}", t_verSql, AppData.Version, msg);
                            // The checkbox is turned off, so no check state is ever read back from
                            // this dialog.
                            task.EnableCheckBox = false;
                            // Any result other than Retry, including closing the dialog, returns
                            // "CANCELED", and no window is hidden.
                            if (task.Show() != C1.Win.C1Win7Pack.TaskDialogResult.Retry)
                            {
                                return "CANCELED";
                            }
                        }
                        else if (Program.mf != null && isXP())
                        {
                            // This is the XP fallback for the task dialog. It shows the same
                            // version text in a Yes/No box, and only Yes lets the update go on.
                            string msg1 = string.Format("{3}의 새 버전이 있습니다. 업데이트 하셔야 합니다.\r\n\r\n새 버전: {0}\r\n현 버전: {1}{2}", t_verSql, AppData.Version, msg, Program.a.ss);
                            if (MessageBox.Show(msg1,
                                                            Program.a.ss + " 최신버전 발견", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return "CANCELED";
                            }
                        }
                        else
                        {
                            // With no Program.mf and no force, the user gets an OK-only notice, so
                            // the update always proceeds.
                            MessageBox.Show(string.Format("{2}의 새 버전이 있습니다. 업데이트 하셔야 합니다.\r\n\r\n새 버전: {0}\r\n현 버전: {1}\r\n\r\n{2}는 최신버전을 유지하셔야 정상적으로 사용할 수 있습니다.\r\n[확인] 버튼을 클릭하시면 자동으로 업데이트 시작 됩니다.", t_verSql, AppData.Version, Program.a.ss),
                                Program.a.ss + " 최신버전 발견", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    // Hiding errors are swallowed so that a window that is already disposed, or in
                    // a bad state, cannot stop the update.
                    if (Program.mf != null)
                    {
                        try
                        {
                            Program.mf.Visible = false;
                            Program.mf.Hide();
                        }
                        catch { }
                    }
                    // The form passed in is hidden only on the non-forced path. The forced path
                    // handles it below instead.
                    if (form != null && byForce == false)
                    {
                        try
                        {
                            form.Visible = false;
                            form.Hide();
                        }
                        catch { }
                    }

                    // On the forced path, only a LoginManager form gets update = true and is
                    // hidden. A form of any other type stays visible.
                    if (form != null & byForce)
                    {
                        try
                        {
                            LoginManager frm2 = form as LoginManager;
                            if (frm2 != null)
                            {
                                frm2.update = true;
                                frm2.Visible = false;
                            }
                        }
                        catch { }
                        
                    }

                    // The Update dialog receives the server version string and is disposed once
                    // its loop or modal call ends.
                    using (Update up = new Update(t_verSql))
                    {
                        // In server mode the dialog is shown without blocking. The loop then pumps
                        // messages with DoEvents and checks once a second until the dialog sets a
                        // DialogResult. Without the DoEvents call the dialog could never process
                        // input or close.
                        if (Program.serverMode)
                        {
                            up.Show();
                            while (up.DialogResult == DialogResult.None)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            // Outside server mode, ShowDialog blocks until the update dialog is
                            // closed.
                            up.ShowDialog();
                        }
                    }

                    try
                    {
                        // The process exits after the update dialog, whatever result it closed
                        // with.
                        Environment.Exit(0);
                    }
                    catch { }
                    return null;
                }
                else
                {
                    // The server and local version strings are identical.
                    return string.Format("최신버전 사용중입니다. ({0})", AppData.Version);
                }
            }
            catch (Exception)
            {
                // Any exception lands here and gives the same error text. That includes an empty
                // server version, a non-numeric version segment, and failures in the dialogs or in
                // Update.
                return "업데이트 체크중 오류가 발생했습니다.";
            }
        }

        /// <summary>
        /// Runs a single query for the user's config row. Subselects on the same query pull the
        /// company row's columns (id "_company_" plus ProgramCode). It fills ConfigData from
        /// xml_data and OptStockSetData from the company's opt_match_xml, replacing either with a
        /// default row on failure, and then loads the company sub-configs. If the user has no row,
        /// defaults are built, and supplier-level users get preset values. Exceptions from the
        /// outer query path propagate to the caller.
        /// </summary>
        public static void GetConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                // The query is formatted twice. In the first pass, {0} and {1} receive the
                // optional CTI and beldaro column fragments, and each doubled brace such as {{0}}
                // collapses to {0}. For example, with UseCti true and beldaroCustom false, {0}
                // becomes ", (select cti_config_xml from {0} where id='{2}' ) as cti_config_xml"
                // and {1} becomes empty. The single braces inside the fragments are then filled in
                // the second pass.
                string query = string.Format(@"
select 
                    number, id, last_update, xml_data, shop_cate_xml, 
                    (select opt_match_xml from {{0}} where id='{{2}}' ) as wwww2, 
                    (select misc1 from {{0}} where id='{{2}}' ) as misc1, 
                    (select misc2 from {{0}} where id='{{2}}' ) as misc2, 
                    (select misc3 from {{0}} where id='{{2}}' ) as misc3, 
                    (select misc4 from {{0}} where id='{{2}}' ) as misc4, 
                    (select misc5 from {{0}} where id='{{2}}' ) as misc5{0}{1}
from 
    {{0}} 
where 
    id='{{1}}'", (User.UseCti ? @", (select cti_config_xml from {0} where id='{2}' ) as cti_config_xml" : ""),
(User.beldaroCustom ? @", (select beldaro_config_xml from {0} where id='{2}' ) as beldaro_config_xml" : ""));
                // Second pass: {0} is the table, {1} the escaped user ID and {2} the escaped
                // company ID. For example, a ProgramCode of "X1" gives a company ID of
                // "_company_X1".
                System.Data.DataSet ds = m.GetDataSet(string.Format(query, t_table, EscapeSqlValue(User.UserID), EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode))), t_table);
                System.Data.DataTable dt = null;
                // If the result has no such table, defaults are made here. dt then stays null, so
                // the else branch below runs as well, builds the defaults again and applies the
                // supplier presets.
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultConfig();
                    MakeDefaultCompanyConfig();
                }

                // The user's own row decides which branch runs. Company data is reached only
                // through the subselects on that row, or through the sub-config loaders.
                if (dt != null && dt.Rows.Count > 0)
                {

                    try
                    {
                        string xmlS = dt.Rows[0]["xml_data"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            // Every exception thrown in this block, including the ones with
                            // messages, is caught below and replaced by a default ConfigData row.
                            // None of these messages reaches the caller.
                            throw new Exception("[ConfigData]");
                        }

                        // DataSet.Clear empties every table in AMPDataSet1, not just ConfigData.
                        // That is why this must run before OptStockSetData and the sub-configs are
                        // loaded.
                        configDs.Clear();
                        using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                        {
                            try
                            {
                                // With IgnoreSchema, elements that match no existing table or
                                // column are skipped. Matching rows are added to whichever table
                                // they name, which need not be ConfigData alone.
                                configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                            }
                            catch (Exception)
                            {
                                throw new Exception("[ConfigData],환경설정 로드 실패");
                            }
                        }

                        // A read that produced no ConfigData row counts as a failure, because
                        // later code reads ConfigData.Rows[0].
                        if (configDs.ConfigData.Rows.Count <= 0)
                        {
                            throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.");
                        }
                    }
                    catch
                    {
                        MakeDefaultConfig();
                    }


                    try
                    {
                        // wwww2 is the alias the query gives to the company row's opt_match_xml.
                        string xmlS = dt.Rows[0]["wwww2"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            throw new Exception("[OptStockSetData]");
                        }

                        // Only OptStockSetData is cleared here, so the ConfigData rows loaded
                        // above are kept.
                        configDs.OptStockSetData.Clear();
                        using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                        {
                            try
                            {
                                configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                            }
                            catch (Exception)
                            {
                                throw new Exception("[OptStockSetData],환경설정 로드 실패");
                            }
                        }

                        if (configDs.OptStockSetData.Rows.Count <= 0)
                        {
                            throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                        }
                    }
                    catch
                    {
                        // Only the company default is rebuilt here. A ConfigData that loaded
                        // correctly stays in place.
                        MakeDefaultCompanyConfig();
                    }



                    // The sub-configs each run their own query against the company row and apply
                    // their own fallback to defaults.
                    GetCompanySubConfigDataSets(m);
                    if (User.UseCti)
                    {
                        // CTIConfig is loaded only for CTI users. For other users the table keeps
                        // whatever it held.
                        GetCTIConfigDataSet(m);
                    }


                    // In server mode the first ConfigData row is switched off useWCF and given a
                    // WSDL address built from Program.serverHost and Program.serverPort. This
                    // changes the dataset in memory only.
                    if (Program.serverMode)
                    {
                        ((AMPDataSet.ConfigDataRow)AMPDataSet1.ConfigData.Rows[0]).useWCF = false;
                        ((AMPDataSet.ConfigDataRow)AMPDataSet1.ConfigData.Rows[0]).WCF_WSDL = string.Format("http://{0}:{1}/emp/mex?wsdl", Program.serverHost, Program.serverPort);
                    }
                }
                else
                {
                    // No stored row for the user means every value starts from defaults, but the
                    // company sub-configs are still read from the company row.
                    MakeDefaultConfig();
                    MakeDefaultCompanyConfig();

                    GetCompanySubConfigDataSets(m);

                    if (User.UseCti)
                    {
                        // A user without a stored row gets CTI defaults directly, with no CTI
                        // query.
                        MakeDefaultCTIConfig();
                    }

                    // These presets apply only when the user level is "공급처" and no stored config
                    // row exists. Supplier users with a saved row keep their stored values. For
                    // example, delWorkCnt starts at 300 here.
                    if (User.AMPUserLevel == "공급처")
                    {
                        AMPDataSet1.ConfigData.Rows[0]["useAutoDelete"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["delWorkCnt"] = 300;
                        AMPDataSet1.ConfigData.Rows[0]["autoCompleteDel"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["autoErrorDel"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["autoFailDel"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["autoCancelDel"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["usePopupChatting"] = false;
                        AMPDataSet1.ConfigData.Rows[0]["useSaveLastScreen"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["ProdUseGallery"] = false;
                        AMPDataSet1.ConfigData.Rows[0]["ProdUseEditImg"] = false;
                        AMPDataSet1.ConfigData.Rows[0]["useAutoRefreshProd"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["ProdSyncOffAllow"] = true;
                        AMPDataSet1.ConfigData.Rows[0]["useQOrder3"] = true;
                    }

                    if (Program.serverMode)
                    {
                        ((AMPDataSet.ConfigDataRow)AMPDataSet1.ConfigData.Rows[0]).useWCF = false;
                        ((AMPDataSet.ConfigDataRow)AMPDataSet1.ConfigData.Rows[0]).WCF_WSDL = string.Format("http://{0}:{1}/emp/mex?wsdl", Program.serverHost, Program.serverPort);
                    }
                }
            }
            catch
            {
                // The rethrow passes query and dataset failures from outside the inner handlers on
                // to the caller.
                throw;
            }
        }

        /// <summary>
        /// Loads the company's OAS, CAS and PAS configs, and the SenPAS and HAS configs for users
        /// that have them, whether or not the user has a stored config row.
        /// </summary>
        private static void GetCompanySubConfigDataSets(CommonLib.BeatMysql m)
        {
            GetOASConfigDataSet(m);
            GetCASConfigDataSet(m);
            GetPASConfigDataSet(m);
            if (User.elnovexCustom)
            {
                GetSenPASConfigDataSet(m);
            }
            if(User.beldaroCustom)
            {
                GetHASConfigDataSet(m);
            }
        }

        /// <summary>
        /// Replaces OptStockSetData with one row. CommonID is set to the decimal text of
        /// ProgramCode.GetHashCode(), and ProdOptStockUse is set to the string "false" rather than
        /// a boolean.
        /// </summary>
        private static void MakeDefaultCompanyConfig()
        {
            AMPDataSet1.OptStockSetData.Rows.Clear();
            AMPDataSet.OptStockSetDataRow nr = (AMPDataSet.OptStockSetDataRow)AMPDataSet1.OptStockSetData.NewRow();
            nr.CommonID = instance.ProgramCode.GetHashCode().ToString();
            nr.ProdOptStockUse = "false";
            AMPDataSet1.OptStockSetData.Rows.Add(nr);
        }


        /// <summary>
        /// Replaces ConfigData with one row whose id is the current user ID. Every other column
        /// takes the table's default, which leaves GetConfigDataSet's later Rows[0] access a row to
        /// work on.
        /// </summary>
        private static void MakeDefaultConfig()
        {
            AMPDataSet1.ConfigData.Rows.Clear();
            AMPDataSet.ConfigDataRow nr = (AMPDataSet.ConfigDataRow)AMPDataSet1.ConfigData.NewRow();
            nr.id = User.UserID;
            AMPDataSet1.ConfigData.Rows.Add(nr);
        }

        /// <summary>
        /// Reads the company row's misc1 column into OASConfig. An empty value, a failed XML read
        /// or a read with no OASConfig rows all end in MakeDefaultOASConfig. Errors from the query
        /// path itself propagate.
        /// </summary>
        public static void GetOASConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                // The query selects all five misc columns, but only misc1 is read here.
                string query = string.Format(@"select misc1,misc2,misc3,misc4,misc5 from {0} where id='{1}'", t_table, EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode)));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    // A missing table gives the default here. dt stays null, so the else branch
                    // below makes the default again.
                    MakeDefaultOASConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        xmlS = dt.Rows[0]["misc1"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultOASConfig();
                        }
                        else
                        {
                            // Only OASConfig is cleared, so the tables loaded earlier keep their
                            // rows.
                            configDs.OASConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    // ReadXml may also add rows to other tables if the stored XML
                                    // contains their elements.
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[OASConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.OASConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }
                        }
                    }
                    catch
                    {
                        // Any failure in this block, including the thrown messages, ends in a
                        // single default row.
                        MakeDefaultOASConfig();
                    }

                }
                else
                {
                    MakeDefaultOASConfig();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Makes OASConfig a single row with useMallLimit false. Errors are swallowed, so on
        /// failure the table can be left empty and the Save method's Rows[0] will then throw.
        /// </summary>
        private static void MakeDefaultOASConfig()
        {
            try
            {
                AMPDataSet1.OASConfig.Clear();
                AMPDataSet.OASConfigRow nr = AMPDataSet1.OASConfig.NewOASConfigRow();
                nr.useMallLimit = false;
                AMPDataSet1.OASConfig.Rows.Add(nr);
            }
            catch { }
        }
        /// <summary>
        /// Serializes OASConfig into the company row's misc1 column through SaveCompanyConfigData,
        /// then accepts the changes. With CancelOAS set, row 0 is first marked stopped: RunningID
        /// is emptied, RunningStartedTime is set to now and Status is set to "중지". All errors are
        /// swallowed. If the save throws, AcceptChanges is skipped and the rows keep their modified
        /// state.
        /// </summary>
        public static void SaveOASConfigDataSet(bool CancelOAS)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    if (CancelOAS)
                    {
                        AMPDataSet.OASConfigRow nr = (AMPDataSet.OASConfigRow)AMPDataSet1.OASConfig.Rows[0];
                        nr.RunningID = "";
                        nr.RunningStartedTime = DateTime.Now;
                        nr.Status = "중지";
                    }
                    // WriteXml on the table writes only OASConfig's rows. GetOASConfigDataSet
                    // reads them back into the same table.
                    AMPDataSet1.OASConfig.WriteXml(writer);
                    string configData = writer.ToString();

                    SaveCompanyConfigData("misc1", configData);

                    AMPDataSet1.OASConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the company row's misc2 column into CASConfig, with the same default fallback as
        /// the OAS loader. After a successful load, if CheckEAS("m0008") returns false, it clears
        /// the four W3 flags and writes them back.
        /// </summary>
        public static void GetCASConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                string query = string.Format(@"select misc1,misc2,misc3,misc4,misc5 from {0} where id='{1}'", t_table, EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode)));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultCASConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        xmlS = dt.Rows[0]["misc2"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultCASConfig();
                        }
                        else
                        {
                            configDs.CASConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[CASConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.CASConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }

                            // The W3 flags are cleared only when the check fails. saveTB records
                            // whether any flag was on, so the row is written back only when
                            // something actually changed.
                            if (!CheckEAS("m0008"))
                            {
                                bool saveTB = false;
                                AMPDataSet.CASConfigRow nr = (AMPDataSet.CASConfigRow)AMPDataSet1.CASConfig.Rows[0];
                                if (nr.useNormalW3)
                                {
                                    nr.useNormalW3 = false;
                                    saveTB = true;
                                }
                                if (nr.useFridayW3)
                                {
                                    nr.useFridayW3 = false;
                                    saveTB = true;
                                }
                                if (nr.useSatW3)
                                {
                                    nr.useSatW3 = false;
                                    saveTB = true;
                                }
                                if (nr.useSunW3)
                                {
                                    nr.useSunW3 = false;
                                    saveTB = true;
                                }
                                if (saveTB)
                                {
                                    // The save passes false so the running state is not reset. On
                                    // the next load the W3 flags read back as off.
                                    SaveCASConfigDataSet(false);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A failure here, including one thrown by the write-back above, replaces
                        // CASConfig with a default row.
                        MakeDefaultCASConfig();
                    }
                }
                else
                {
                    MakeDefaultCASConfig();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Makes CASConfig a single row with useMallLimit false. Errors are swallowed, as in the
        /// OAS default.
        /// </summary>
        private static void MakeDefaultCASConfig()
        {
            try
            {
                AMPDataSet1.CASConfig.Clear();
                AMPDataSet.CASConfigRow nr = AMPDataSet1.CASConfig.NewCASConfigRow();
                nr.useMallLimit = false;
                AMPDataSet1.CASConfig.Rows.Add(nr);
            }
            catch { }
        }
        /// <summary>
        /// Writes CASConfig to the company row's misc2 column. It optionally marks row 0 as stopped
        /// first, in the same way as SaveOASConfigDataSet.
        /// </summary>
        public static void SaveCASConfigDataSet(bool CancelCAS)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    if (CancelCAS)
                    {
                        AMPDataSet.CASConfigRow nr = (AMPDataSet.CASConfigRow)AMPDataSet1.CASConfig.Rows[0];
                        nr.RunningID = "";
                        nr.RunningStartedTime = DateTime.Now;
                        nr.Status = "중지";
                    }
                    AMPDataSet1.CASConfig.WriteXml(writer);
                    string configData = writer.ToString();

                    SaveCompanyConfigData("misc2", configData);

                    AMPDataSet1.CASConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads beldaro_config_xml from the company row into HASConfig. It is called only when
        /// User.beldaroCustom is set.
        /// </summary>
        public static void GetHASConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                // This query selects only beldaro_config_xml. It is separate from the misc columns
                // the other company loaders use.
                string query = string.Format(@"select beldaro_config_xml from {0} where id='{1}'", t_table, EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode)));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultHASConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        xmlS = dt.Rows[0]["beldaro_config_xml"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultHASConfig();
                        }
                        else
                        {
                            // Only HASConfig is cleared before the read, so the other tables keep
                            // their rows.
                            configDs.HASConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[HASConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.HASConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }
                        }
                    }
                    catch
                    {
                        MakeDefaultHASConfig();
                    }
                }
                else
                {
                    MakeDefaultHASConfig();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Makes HASConfig a single row with useMallLimit false. Errors are swallowed.
        /// </summary>
        private static void MakeDefaultHASConfig()
        {
            try
            {
                AMPDataSet1.HASConfig.Clear();
                AMPDataSet.HASConfigRow nr = AMPDataSet1.HASConfig.NewHASConfigRow();
                nr.useMallLimit = false;
                AMPDataSet1.HASConfig.Rows.Add(nr);
            }
            catch { }
        }
        /// <summary>
        /// Writes HASConfig to the company row's beldaro_config_xml column. When CancelHAS is set,
        /// the running state is reset first.
        /// </summary>
        public static void SaveHASConfigDataSet(bool CancelHAS)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    if (CancelHAS)
                    {
                        AMPDataSet.HASConfigRow nr = (AMPDataSet.HASConfigRow)AMPDataSet1.HASConfig.Rows[0];
                        nr.RunningID = "";
                        nr.RunningStartedTime = DateTime.Now;
                        nr.Status = "중지";
                    }
                    AMPDataSet1.HASConfig.WriteXml(writer);
                    string configData = writer.ToString();

                    SaveCompanyConfigData("beldaro_config_xml", configData);

                    AMPDataSet1.HASConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the company row's misc3 column into PASConfig, with the same default fallback as
        /// the OAS and CAS loaders.
        /// </summary>
        public static void GetPASConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                string query = string.Format(@"select misc1,misc2,misc3,misc4,misc5 from {0} where id='{1}'", t_table, EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode)));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultPASConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        // misc3 is the column for PASConfig. misc1 and misc2 belong to OASConfig
                        // and CASConfig, and SavePASConfigDataSet writes back to misc3.
                        xmlS = dt.Rows[0]["misc3"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultPASConfig();
                        }
                        else
                        {
                            configDs.PASConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[PASConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.PASConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }
                        }
                    }
                    catch
                    {
                        MakeDefaultPASConfig();
                    }
                }
                else
                {
                    MakeDefaultPASConfig();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Makes PASConfig a single row with both useMallLimit and useTidLimit set to false. Errors
        /// are swallowed.
        /// </summary>
        private static void MakeDefaultPASConfig()
        {
            try
            {
                AMPDataSet1.PASConfig.Clear();
                AMPDataSet.PASConfigRow nr = AMPDataSet1.PASConfig.NewPASConfigRow();
                nr.useMallLimit = false;
                nr.useTidLimit = false;
                AMPDataSet1.PASConfig.Rows.Add(nr);
            }
            catch { }
        }

        /// <summary>
        /// Writes PASConfig to the company row's misc3 column. It optionally marks row 0 as stopped
        /// first, as the OAS and CAS savers do.
        /// </summary>
        public static void SavePASConfigDataSet(bool CancelPAS)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    if (CancelPAS)
                    {
                        AMPDataSet.PASConfigRow nr = (AMPDataSet.PASConfigRow)AMPDataSet1.PASConfig.Rows[0];
                        nr.RunningID = "";
                        nr.RunningStartedTime = DateTime.Now;
                        nr.Status = "중지";
                    }
                    AMPDataSet1.PASConfig.WriteXml(writer);
                    string configData = writer.ToString();

                    SaveCompanyConfigData("misc3", configData);

                    AMPDataSet1.PASConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads cti_config_xml into CTIConfig. Unlike the company loaders, this query is keyed by
        /// instance.UserID, so each user keeps a separate CTI config.
        /// </summary>
        public static void GetCTIConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                // The user ID is escaped before it is placed inside the single-quoted literal.
                string query = string.Format(@"select cti_config_xml from {0} where id='{1}'", t_table, EscapeSqlValue(instance.UserID));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultCTIConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        xmlS = dt.Rows[0]["cti_config_xml"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultCTIConfig();
                        }
                        else
                        {
                            configDs.CTIConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[CTIConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.CTIConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }
                        }
                    }
                    catch
                    {
                        MakeDefaultCTIConfig();
                    }
                }
                else
                {
                    MakeDefaultCTIConfig();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Makes CTIConfig a single row with SearchType "1", Date "ALL", ConnectType "1" and
        /// ViewType "Default". Errors are swallowed.
        /// </summary>
        private static void MakeDefaultCTIConfig()
        {
            try
            {
                AMPDataSet1.CTIConfig.Clear();
                AMPDataSet.CTIConfigRow nr = AMPDataSet1.CTIConfig.NewCTIConfigRow();
                nr.SearchType = "1";
                nr.Date = "ALL";
                nr.ConnectType = "1";
                nr.ViewType = "Default";
                AMPDataSet1.CTIConfig.Rows.Add(nr);
            }
            catch { }
        }

        /// <summary>
        /// Writes CTIConfig through SaveConfigData to the user's row, not through
        /// SaveCompanyConfigData. This matches the per-user query in GetCTIConfigDataSet.
        /// </summary>
        public static void SaveCTIConfigDataSet(bool CancelCTI)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    AMPDataSet1.CTIConfig.WriteXml(writer);
                    string configData = writer.ToString();
                    SaveConfigData("cti_config_xml", configData);

                    AMPDataSet1.CTIConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads sen_config_xml from the company row into Sen_PASConfig. It is called only when
        /// User.elnovexCustom is set.
        /// </summary>
        public static void GetSenPASConfigDataSet(CommonLib.BeatMysql m)
        {
            AMPDataSet configDs = AMPDataSet1;

            try
            {
                string t_table = TB_Config;
                // This query selects only sen_config_xml from the company row.
                string query = string.Format(@"select sen_config_xml from {0} where id='{1}'", t_table, EscapeSqlValue(string.Format("_company_{0}", instance.ProgramCode)));
                System.Data.DataSet ds = m.GetDataSet(query, t_table);
                System.Data.DataTable dt = null;
                try
                {
                    dt = ds.Tables[t_table];
                }
                catch
                {
                    MakeDefaultSenPASConfig();
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    string xmlS = "";
                    try
                    {
                        xmlS = dt.Rows[0]["sen_config_xml"].ToString();

                        if (string.IsNullOrEmpty(xmlS))
                        {
                            MakeDefaultSenPASConfig();
                        }
                        else
                        {
                            // Only Sen_PASConfig is cleared before the read.
                            configDs.Sen_PASConfig.Clear();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlS))
                            {
                                try
                                {
                                    configDs.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
                                }
                                catch (Exception)
                                {
                                    throw new Exception("[SenPASConfig],환경설정 로드 실패");
                                }
                            }

                            if (configDs.Sen_PASConfig.Rows.Count <= 0)
                            {
                                throw new Exception("저장된 기존의 환경설정을 불러오는데 실패하였습니다.(2)");
                            }
                        }
                    }
                    catch
                    {
                        MakeDefaultSenPASConfig();
                    }
                }
                else
                {
                    MakeDefaultSenPASConfig();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Makes Sen_PASConfig a single row whose columns all keep their table defaults. Errors are
        /// swallowed.
        /// </summary>
        private static void MakeDefaultSenPASConfig()
        {
            try
            {
                AMPDataSet1.Sen_PASConfig.Clear();
                AMPDataSet.Sen_PASConfigRow nr = AMPDataSet1.Sen_PASConfig.NewSen_PASConfigRow();
                AMPDataSet1.Sen_PASConfig.Rows.Add(nr);
            }
            catch { }
        }
        /// <summary>
        /// Writes Sen_PASConfig to the company row's sen_config_xml column and then accepts the
        /// changes. Errors are swallowed.
        /// </summary>
        public static void SaveSenPASConfigDataSet(bool CancelPAS)
        {
            try
            {
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    if (CancelPAS)
                    {
                        AMPDataSet.Sen_PASConfigRow nr = (AMPDataSet.Sen_PASConfigRow)AMPDataSet1.Sen_PASConfig.Rows[0];
                    }
                    AMPDataSet1.Sen_PASConfig.WriteXml(writer);
                    string configData = writer.ToString();
                    SaveCompanyConfigData("sen_config_xml", configData);

                    AMPDataSet1.Sen_PASConfig.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds User.UserBrandData from the distinct brand values in TB_OrderBrand, sorted
        /// ascending, with each brand used as both key and value. Any failure leaves an empty
        /// dictionary, never null.
        /// </summary>
        public static void GetUserBrandData(CommonLib.BeatMysql m)
        {
            try
            {
                string query = string.Format("select brand from {0} group by brand order by brand asc", TB_OrderBrand);
                System.Data.DataSet ds = m.GetDataSet(query, TB_OrderBrand);
                System.Data.DataTable dt = ds.Tables[TB_OrderBrand];
                // If the table is missing, the code waits 500 ms and tries once more through
                // FillDataSet on the same dataset.
                if (dt == null)
                {
                    System.Threading.Thread.Sleep(500);
                    m.FillDataSet(query, TB_OrderBrand, ds, true);
                    dt = ds.Tables[TB_OrderBrand];
                }
                if (dt == null)
                {
                    // Throwing sends control to the catch, which sets an empty dictionary.
                    throw new Exception("");
                }

                Dictionary<string, string> tempBrand = new Dictionary<string, string>();
                if (dt.Rows.Count > 0)
                {
                    dt.AsEnumerable().ToList().ForEach(o =>
                    {
                        // Dictionary.Add throws if two rows convert to the same string. The catch
                        // then replaces the whole result with an empty dictionary.
                        tempBrand.Add(Convert.ToString(o["brand"]), Convert.ToString(o["brand"]));
                    });
                }
                
                // The dictionary is assigned only once it is complete, so User.UserBrandData never
                // holds a partial list.
                User.UserBrandData = tempBrand;
            }
            catch
            {
                User.UserBrandData = new Dictionary<string, string>();
            }


        }

        /// <summary>
        /// Stores the latest message for a tab, adding the tab or overwriting its entry, and then
        /// refreshes the status label. Errors are swallowed.
        /// </summary>
        public static void SetStatusMsg(string tab, string msg)
        {
            try
            {
                if (!TabStatusMsgs.ContainsKey(tab))
                {
                    TabStatusMsgs.Add(tab, msg);
                }
                else
                {
                    TabStatusMsgs[tab] = msg;
                }
                ShowStatusMsg();
            }
            catch { }
        }

        /// <summary>
        /// Does nothing when Program.mf is null. Otherwise it runs through InvokeAsync and shows
        /// the stored message for Program.mf.NowTab, or an empty label if that tab has none. A
        /// failure inside sets the label to "대기".
        /// </summary>
        public static void ShowStatusMsg()
        {
            if (Program.mf == null)
            {
                return;
            }
            Program.mf.InvokeAsync((c) =>
            {
                try
                {
                    if (TabStatusMsgs.ContainsKey(Program.mf.NowTab))
                    {
                        Program.mf.toolStripStatusLabel1.Text = TabStatusMsgs[Program.mf.NowTab];
                    }
                    else {
                        Program.mf.toolStripStatusLabel1.Text = "";
                    }
                }
                catch (Exception)
                {
                    Program.mf.toolStripStatusLabel1.Text = "대기";
                }
            });
        }

        /// <summary>
        /// ObjectDisposedException is ignored. For any other case, a random code is attached to the
        /// user message and a report is sent through ErrorReportEMP. When ShowError is set, an
        /// error box follows. Every exception is swallowed, and because the box comes after the
        /// service call, a failed call also means no box is shown.
        /// </summary>
        public static void ErrorReport(Exception e, string msg, bool ShowError = true, bool isException=true)
        {
            try
            {
                if (e is ObjectDisposedException)
                {
                    return;
                }
                using (EMP.update.kr.co.fenralix.amp.AMPUpdateService cs = new EMP.update.kr.co.fenralix.amp.AMPUpdateService())
                {
                    Random rnd = new Random();
                    // Next(9999) returns a value from 0 to 9998. The same code appears in the
                    // message to the user and in the data sent to the service, so the two can be
                    // matched.
                    int code = rnd.Next(9999);

                    string codeMsg = string.Format("{0}\n\n해결이 안되실 경우 문제 해결을 위해 다음의 인증번호와 함께 본사로 문의 주시면 감사하겠습니다.\n\n- 인증번호: {1}", msg, code.ToString());

                    string report = "";
                    if (isException)
                    {
                        // In this format, {0} is the user message with the code, {1} is e.Message
                        // and {2} is the stack trace. {3} to {5} hold the user ID, program type
                        // and program code.
                        report = string.Format("{0}\n유저ID:{3}\n프로그램종류:{4}\n프로그램코드:{5}\n메세지:{1}\n\n내용:{2}", codeMsg, e.Message, e.StackTrace, AppData.User.UserID, AppData.User.ProgramType, AppData.User.ProgramCode);
                    }
                    else {
                        // For non-exception reports, only msg is sent.
                        report = msg;
                    }

                    // The report is sent as Base64 of its UTF-8 bytes. For example, "A" becomes
                    // "QQ==".
                    report = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(report));

                    // e.Message is passed only when e is not null. Otherwise an empty string is
                    // sent.
                    cs.ErrorReportEMP(AppData.User.MemberID, AppData.User.ProgramCode, code.ToString(), Program.a.ss, e != null? e.Message : "", report);

                    if (ShowError)
                    {

                        MessageBox.Show(e.Message + "\n\n" + codeMsg, "죄송합니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch {
            }
        }
        
        /// <summary>
        /// Replaces \ / ? and * with '-' and replaces [ and ] with ( and ), then trims the ends.
        /// For example, " a/b [x] " becomes "a-b (x)". For a null input, Replace throws inside the
        /// try, and the null is returned unchanged.
        /// </summary>
        public static string CheckSheetName(string sheet_name)
        {
            try
            {
                sheet_name = sheet_name.Replace('\\', '-');
                sheet_name = sheet_name.Replace('/', '-');
                sheet_name = sheet_name.Replace('?', '-');
                sheet_name = sheet_name.Replace('*', '-');
                sheet_name = sheet_name.Replace('[', '(');
                sheet_name = sheet_name.Replace(']', ')');
                sheet_name = sheet_name.Trim();
            }
            catch { }

            return sheet_name;
        }

        /// <summary>
        /// Null and empty inputs both return an empty string. Any other value goes through
        /// MySqlHelper.EscapeString so it can sit inside a single-quoted literal; for example,
        /// O'Neil becomes O\'Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value ?? "";
            }
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Returns the sign of the first segment that differs. The shorter version is padded with
        /// zeros, so "1.2" and "1.2.0" compare as 0. The comparison is numeric, so "1.2.10" against
        /// "1.2.9" is positive even though a text comparison would rank it lower. An empty segment,
        /// as in "1..2", throws a FormatException.
        /// </summary>
        private static int CompareVersionSegments(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            int n = Math.Max(pa.Length, pb.Length);
            for (int i = 0; i < n; i++)
            {
                int va = i < pa.Length ? Convert.ToInt32(pa[i]) : 0;
                int vb = i < pb.Length ? Convert.ToInt32(pb[i]) : 0;
                if (va != vb)
                {
                    return va.CompareTo(vb);
                }
            }
            return 0;
        }
    }
}
