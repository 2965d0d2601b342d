/*
 * Fills the static User settings from the AMP web service after login. The fields cover identity,
 * licence, database hosts, limits, feature flags, extra services, staff list and program data,
 * followed by courier registration flags, pay type and supported malls. A background loader
 * refreshes customer data and the main window's combo boxes. GetInternalEtc reads single keys from
 * the program data loaded here, so it returns null until LoginProgramAppDataUser has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommonData;

namespace EMP
{
    public sealed partial class AppData
    {
        public bool shillait = false;
        public bool srad800 = false;

        /// <summary>
        /// 로그인한 AMP 키(User.AMPKey)로 사용자/프로그램 정보를 읽어 User 를 채운다.
        /// (로그인할 때와 매일 0시에 다시 읽는다)
        /// </summary>
        public static void LoginProgramAppDataUser()
        {
            Dictionary<string, string> info = AppUtils.JsonDecode(AmpWeb.GetUserInfo(User.AMPKey));
            // Login stops with an exception before any User field changes if the reply cannot be
            // decoded or has no "id".
            if (info == null || !info.ContainsKey("id"))
            {
                throw new Exception("로그인 중 사용자 정보를 불러오지 못했습니다. 로그인을 다시 시도해 주시기 바랍니다.");
            }
            // Returns the default only when a key is missing or null. An empty string is kept as
            // it is, so "db_port": "" reaches Convert.ToInt32 as "".
            Func<string, string, string> v = (k, def) => info.ContainsKey(k) && info[k] != null ? info[k] : def;

            User.AMPUserInfo = info;
            User.UserID = v("id", "");
            User.UserName = v("name", "");
            User.MemberID = v("member_id", "");
            User.MemberName = v("member_name", "");
            // True only when the logged-in account's own id is the member id.
            User.MemberLogin = User.UserID == User.MemberID;
            User.AMPUserLevel = v("level", "");
            User.AMPUserLevelString = v("level_string", "");

            User.ProgramCode = v("program_code", "");
            User.ProgramType = v("program_type", "");
            User.ProgramLabel = v("program_label", "");
            User.ProgramVersion = v("program_version", "");
            User.ProgramLevel = v("program_level", "");
            User.ServiceType = v("service_type", "");
            // Only the exact value "1" selects SERVER. A missing key or any other value gives
            // CLIENT.
            User.ProgramDBType = v("program_db_type", "0") == "1" ? ProgramDBTypes.SERVER : ProgramDBTypes.CLIENT;
            User.pricacyCode = v("pricacy_code", "");

            // 만기일까지 남은 일수 (지나면 음수, 만기일을 모르면 만료로 본다)
            DateTime edate;
            // The result is fractional. An edate 36 hours ahead gives 1.5, and an edate that is
            // already past gives a negative number.
            User.endDateDay = DateTime.TryParse(v("edate", ""), out edate) ? (edate - DateTime.Now).TotalDays : -1d;

            // The main DB settings change only when db_host is non-empty, so a reply without it
            // keeps the previous DB_* values. When db_host is set, the port defaults to 3306 if
            // db_port is missing.
            if (v("db_host", "") != "")
            {
                User.DBServerIP = v("db_host", "");
                User.DBServerPort = Convert.ToInt32(v("db_port", "3306"));
                User.DB_Name = v("db_name", User.DB_Name);
                User.DB_ID = v("db_id", User.DB_ID);
                User.DB_PW = v("db_pw", User.DB_PW);
            }
            // A missing prod_/log_ host, name, id or password keeps the current value. The ports
            // do not keep theirs: they are reset to 3306 when their key is missing.
            User.PROD_DBServerIP = v("prod_db_host", User.PROD_DBServerIP);
            User.PROD_DBServerPort = Convert.ToInt32(v("prod_db_port", "3306"));
            User.PROD_DB_Name = v("prod_db_name", User.PROD_DB_Name);
            User.PROD_DB_ID = v("prod_db_id", User.PROD_DB_ID);
            User.PROD_DB_PW = v("prod_db_pw", User.PROD_DB_PW);
            User.LOG_DBServerIP = v("log_db_host", User.LOG_DBServerIP);
            User.LOG_DBServerPort = Convert.ToInt32(v("log_db_port", "3306"));
            User.LOG_DB_Name = v("log_db_name", User.LOG_DB_Name);
            User.LOG_DB_ID = v("log_db_id", User.LOG_DB_ID);
            User.LOG_DB_PW = v("log_db_pw", User.LOG_DB_PW);

            // A non-numeric limit makes Convert.ToInt32 throw, which ends the login partway, with
            // the fields above already set.
            User.ProgramSiteCountMax = Convert.ToInt32(v("site_count_max", "0"));
            User.ProgramProdCountMax = Convert.ToInt32(v("prod_count_max", "0"));
            User.ProgramProdCountNoLimit = v("prod_count_nolimit", "0") == "1";
            User.ProgramUserCountMax = Convert.ToInt32(v("user_count_max", "0"));
            User.ProgramDBCountMax = Convert.ToInt32(v("db_count_max", "0"));
            User.ProgramUserAccountCountMax = Convert.ToInt32(v("user_account_count_max", "0"));
            // A comma list such as "100,,300" becomes [100, 300] because empty entries are
            // dropped. Any non-numeric entry throws.
            User.ProgramOrderCountList = v("order_count_list", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => Convert.ToInt32(o)).ToList();
            // The current MaxWSRunningCount is the default, so a missing key leaves it unchanged.
            User.MaxWSRunningCount = Convert.ToInt32(v("max_ws_running", User.MaxWSRunningCount.ToString()));

            User.UseErp = v("use_erp", "0") == "1";
            User.UseCti = v("use_cti", "0") == "1";
            User.SaveWorkLog = v("save_work_log", "0") == "1";
            User.OrderStock = v("order_stock", "0") == "1";
            User.ProgramMultiLogin = v("multi_login", "0") == "1";
            User.isSingle = v("single", "0") == "1";
            User.isVendor = v("vendor", "0") == "1";

            // 고객사별 기능
            List<string> custom = v("custom", "").Split(',').Select(o => o.Trim()).ToList();
            // The custom value is a comma list trimmed per item. For example, " a, b" yields "a"
            // and "b". Each flag is true only on an exact, case-sensitive name match.
            User.MelbenoCustom = custom.Contains("MelbenoCustom");
            User.Pritavex = custom.Contains("Pritavex");
            User.brivoto = custom.Contains("brivoto");
            User.SmartWMS = custom.Contains("SmartWMS");
            User.AlnoVioCustom = custom.Contains("AlnoVioCustom");
            User.drateroCustom = custom.Contains("drateroCustom");
            User.talnovex = custom.Contains("talnovex");
            User.beldaroCustom = custom.Contains("beldaroCustom");
            User.goodShopCustom = custom.Contains("goodShopCustom");
            User.aldalixCustom = custom.Contains("aldalixCustom");
            User.coupangCustom = custom.Contains("coupangCustom");
            User.elnovexCustom = custom.Contains("elnovexCustom");
            User.prodEtcAddCustom = custom.Contains("prodEtcAddCustom");
            User.groupingOrder = custom.Contains("groupingOrder");
            User.noProdDeleteLog = custom.Contains("noProdDeleteLog");
            User.detectionCoustom = custom.Contains("detectionCoustom");
            User.EMP_QATeam = custom.Contains("EMP_QATeam");
            User.shillait = custom.Contains("shillait");
            User.srad800 = custom.Contains("srad800");

            // 부가서비스(EAS) 사용여부
            if (v("eas", "") != "")
            {
                foreach (KeyValuePair<string, object> eas in AppUtils.JsonDecodeObject(v("eas", "")))
                {
                    // Each service key is lowercased before AddEAS, so the case used in the reply
                    // does not matter.
                    AddEAS(eas.Key.ToLower(), Convert.ToBoolean(eas.Value));
                }
            }

            // 직원 목록
            if (v("users", "") != "")
            {
                // The staff list is replaced only when the reply has "users". Otherwise the value
                // from an earlier read stays.
                User.UserSubData = AppUtils.JsonDecode(v("users", ""));
            }

            // This needs the ProgramCode set above, so it must stay after that assignment.
            User.ProgramData = AppUtils.JsonDecode(AmpWeb.GetProgramInfo(User.AMPKey, User.ProgramCode));

            // 택배사 송장발행 신청 여부 (택배사 버튼이 확인한다)
            using (var omp = new emp_omp.kr.co.fenralix.amp.EMP_OMPService { CookieContainer = AmpWeb.CookieContainer })
            {
                // Any exception, or a reply whose "regist" is not "1", counts as not registered. A
                // failing check therefore turns off that courier instead of breaking the login.
                Func<string, bool> regist = name =>
                {
                    try { return Convert.ToString(Newtonsoft.Json.Linq.JObject.Parse(omp.DelivStatusCheck(User.AMPKey, name))["regist"]) == "1"; }
                    catch { return false; }
                };
                UseDaeHanTongWoon = regist("대한통운");
                UseHanjin = regist("한진택배");
                UseLogen = regist("로젠택배");
                UseLotte = regist("롯데택배");
                UseEpost = regist("우체국택배");
            }
            // These run last. LoadSupportedMalls depends on ProgramVersion and ProgramCode, which
            // are filled in above.
            GetPayType();
            LoadSupportedMalls();
        }

        /// <summary>
        /// 지원 사이트 코드 정의 (코드, 이름)
        /// </summary>
        public static void LoadSupportedMalls()
        {
            // Replaces the whole list with the decoded reply.
            User.SupportedMalls = AppUtils.JsonDecode(AmpWeb.GetSupportedMalls2014(User.ProgramVersion, User.ProgramCode));
        }

        /// <summary>
        /// 거래처 목록(CustomerData)을 다시 읽고 메인화면 선택목록을 갱신한다. 끝나면 OnLoaded 를 부른다.
        /// </summary>
        public static void LoadCustomersAsync(Action OnLoaded)
        {
            // The web call runs off the caller's thread. Every exception is swallowed, so OnLoaded
            // is not called when loading fails.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    User.CustomerData = AppUtils.JsonDecode(AmpWeb.GetCustomerInfo2014(User.AMPKey, User.MemberID, User.ProgramCode));
                    if (Program.mf != null)
                    {
                        Program.mf.SetComboboxData(true);
                    }
                    if (OnLoaded != null)
                    {
                        OnLoaded();
                    }
                }
                catch
                {
                }
            }));
            // The apartment state has to be set before Start; after the thread starts it can no
            // longer be set.
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// 회사(프로그램)별 내부 설정값: 로그인 때 읽은 프로그램 정보(ProgramData)의 key 값, 없으면 null
        /// </summary>
        public static object GetInternalEtc(string key)
        {
            string value;
            // Returns the stored string as an object. It returns null while ProgramData is unset
            // or has no such key.
            return User.ProgramData != null && User.ProgramData.TryGetValue(key, out value) ? value : null;
        }
    }
}
