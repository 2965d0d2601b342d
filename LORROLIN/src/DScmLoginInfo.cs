/*
 * Turns rows of a mall table into per-code settings records and caches them in a dictionary keyed
 * by each row's code column. DScmLoginInfoData is a flat holder of strings: the login page address
 * and form field names, the login script and how to run it, and product, order, question and
 * account page addresses with their search fields and commands. DScmLoginInfo fills its cache on
 * the first GetData call that finds it empty. Later lookups are answered from the cache without
 * reading the table passed in again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LORROLIN
{
    [Serializable]
    public class DScmLoginInfoData
    {
        public string Code { get; set; }
        public string LoginURL { get; set; }
        public string LoginIDField { get; set; }
        public string LoginPWField { get; set; }
        public string LoginETCField { get; set; }
        /// <summary>
        /// Chosen from the login_ax_must column in FillDataFromMallTable; see the mapping there.
        /// </summary>
        public LoginActionMethod LoginRunActionMethod { get; set; }

        public string LoginCommand { get; set; }

        public string ProdViewURL { get; set; }
        public string ProdEditURL { get; set; }
        public string ProdEditParam { get; set; }

        public string ProdSearchURL { get; set; }
        public string ProdSearchField { get; set; }
        public string ProdSearchCommand { get; set; }

        public string OrderEditJS { get; set; }
        public string OrderEditURL { get; set; }
        public string OrderEditParam { get; set; }
        public string OrderEditCommand { get; set; }

        public string OrderSearchURL { get; set; }
        public string OrderSearchField { get; set; }
        public string OrderSearchCommand { get; set; }

        public string CSEditURL { get; set; }

        public string CSSearchURL { get; set; }
        public string CSSearchField { get; set; }
        public string CSSearchCommand { get; set; }

        public string OSSearchURL { get; set; }   
    }


    [Serializable]
    public class DScmLoginInfo
    {
        /// <summary>
        /// Keyed by Code and shared by every GetData call on this instance, so it serves as the
        /// cache.
        /// </summary>
        public Dictionary<string, DScmLoginInfoData> Items { get; set; }
        public DScmLoginInfo()
        {
            this.Items = new Dictionary<string,DScmLoginInfoData>();
        }

        /// <summary>
        /// Reads each row into a new record and adds it under its code. Columns are read by name,
        /// so a missing column throws, and the catch then ends the fill with only the rows added so
        /// far.
        /// </summary>
        private void FillDataFromMallTable(DataTable MallTable)

        {
            try
            {
            
                foreach (DataRow row in MallTable.Rows)
                {
                    DScmLoginInfoData ScmLoginInfoData = new DScmLoginInfoData();
                    ScmLoginInfoData.Code = Convert.ToString(row["code"]);
                    ScmLoginInfoData.LoginURL = Convert.ToString(row["url_admin"]);
                    ScmLoginInfoData.LoginIDField = Convert.ToString(row["fid"]);
                    ScmLoginInfoData.LoginPWField = Convert.ToString(row["fpw"]);
                    ScmLoginInfoData.LoginETCField = Convert.ToString(row["fetc"]);
                    ScmLoginInfoData.LoginCommand = Convert.ToString(row["login_jscript"]);

                    // Maps the column text: "2" gives ID객체클릭, "3" gives 버튼객체클릭, and any other
                    // value falls back to JAVASCRIPT실행; for example, a row holding "3" gets
                    // 버튼객체클릭.
                    if(Convert.ToString(row["login_ax_must"]).Equals("2")){
                        ScmLoginInfoData.LoginRunActionMethod = LoginActionMethod.ID객체클릭;
                    }else if(Convert.ToString(row["login_ax_must"]).Equals("3")){
                        ScmLoginInfoData.LoginRunActionMethod = LoginActionMethod.버튼객체클릭;
                    }else{
                        ScmLoginInfoData.LoginRunActionMethod = LoginActionMethod.JAVASCRIPT실행;  
                    }

                    ScmLoginInfoData.ProdViewURL = Convert.ToString(row["amp_prod_view"]);
                    ScmLoginInfoData.ProdEditURL = Convert.ToString(row["amp_prod_edit"]);
                    ScmLoginInfoData.ProdEditParam = Convert.ToString(row["amp_prod_edit_param"]);
                    ScmLoginInfoData.ProdSearchURL = Convert.ToString(row["amp_prod_search"]);
                    ScmLoginInfoData.ProdSearchField = Convert.ToString(row["amp_prod_search_field"]);
                    ScmLoginInfoData.ProdSearchCommand = Convert.ToString(row["amp_prod_search_command"]);
                    ScmLoginInfoData.OrderEditJS = Convert.ToString(row["amp_order_editJS"]);
                    ScmLoginInfoData.OrderEditURL = Convert.ToString(row["amp_order_edit"]);
                    ScmLoginInfoData.OrderEditParam = Convert.ToString(row["amp_order_edit_param"]);
                    ScmLoginInfoData.OrderEditCommand = Convert.ToString(row["amp_order_edit_command"]);
                    ScmLoginInfoData.OrderSearchURL = Convert.ToString(row["amp_order_search"]);
                    ScmLoginInfoData.OrderSearchField = Convert.ToString(row["amp_order_search_field"]);
                    ScmLoginInfoData.OrderSearchCommand = Convert.ToString(row["amp_order_search_command"]);
                    ScmLoginInfoData.CSEditURL = Convert.ToString(row["amp_qna_edit"]);
                    ScmLoginInfoData.CSSearchURL = Convert.ToString(row["amp_qna_search"]);
                    ScmLoginInfoData.CSSearchField = Convert.ToString(row["amp_qna_search_field"]);
                    ScmLoginInfoData.CSSearchCommand = Convert.ToString(row["amp_qna_search_command"]);
                    ScmLoginInfoData.OSSearchURL = Convert.ToString(row["amp_acc_search"]);

                    // Dictionary.Add throws when a code repeats, and the catch swallows it, so
                    // rows after the first duplicate are not loaded.
                    Items.Add(ScmLoginInfoData.Code, ScmLoginInfoData);
                }

            }
            catch { }
        }

        public DScmLoginInfoData GetData(string code, DataTable MallTable)
        {
            // The table is read only while the cache is empty. Once any row has loaded, a
            // different MallTable passed later is ignored, while a table with no rows leaves the
            // cache empty so the next call reads again.
            if (Items.Count == 0)
            {
                FillDataFromMallTable(MallTable);
            }

            // ContainsKey guards the indexer, which would throw KeyNotFoundException for an
            // unknown code; the method returns null instead.
            if (Items.ContainsKey(code))
            {
                return this.Items[code];
            }
            else
            {
                return null;
            }
        }
    }
}
