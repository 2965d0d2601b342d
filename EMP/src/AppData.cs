/*
 * Holds process-wide client state: one AppData instance created during static initialization, plus
 * many static settings. The state covers database and work-server connection details, login and
 * license data, mall lists, feature flags and the table-name constants used to build SQL. Several
 * properties do work on access: IsMariaDB derives and caches a value from the server address,
 * EMPServer pings an existing connection or tries to open one, and GUID creates and persists an
 * identifier in the INI file on first read. Setters for malls, brand data, zoom and the
 * malls-loading flag notify listeners only when the whole value is reassigned, not when a list or
 * dictionary is changed in place. The private constructor sets process-wide HTTP options, creates
 * the web service proxies and data set, and resolves the version and program name, swallowing
 * failures inside its body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EMP.Common;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.ServiceModel;
using EMP.TOrder;
using Newtonsoft.Json;
using Renci.SshNet;
using Renci.SshNet.Common;
using System.Threading;
using EMPServer;
using Newtonsoft.Json.Linq;
using CommonData;

namespace EMP
{
    [Serializable]
    public sealed partial class AppData
    {
        public static object MallsChangeLock = new object();
        /// <summary>
        /// 개발자 모드 여부
        /// </summary>
        public static bool DebugMode = false;
        /// <summary>
        /// 개발자 PC 여부
        /// </summary>
        public static bool DevPC = false;
        /// <summary>
        /// 외부 dll 업무 여부
        /// </summary>
        public static bool DevDLL = false;
        /// <summary>
        /// 프로그램 버젼
        /// </summary>
        public static string Version = "2.0.0.0";
        /// <summary>
        /// 조회주기 타이머(3) 사용여부
        /// </summary>
        public static bool UseAutoRefresh = true;
        /// <summary>
        /// Static fields initialize in textual order, so the statics declared above this line
        /// already hold their initial values when the constructor runs, and the constructor's later
        /// resets of DebugMode, DevPC and DevDLL win over their initializers.
        /// </summary>
        [NonSerialized]
        public static AppData instance = new AppData();
        public static string EncLogin = "";

        public static string[] DevMalls = new string[0];

        #region "AMPUser Info Start"
        #region "DB 정보"
        /// <summary>
        /// Starts equal to the default Version string but is a separate field, so the constructor's
        /// assembly-version lookup never changes it.
        /// </summary>
        public static string DB_SKIMA_VERSION = "2.0.0.0";
        #region "서버 스키마에서 백업하지 않는 테이블"
        /// <summary>
        /// 서버 스키마에서 백업하지 않는 테이블
        /// </summary>
        public static string[] DB_BACKUP_IGNORE_TABLES = new string[]{
            "autolink",
            "config_new",
            "config_noword",
            "counter",
            "counter_order",
            "counter_show",
            "counter_time",
            "gallery",
            "schedule",
            "shop",
            "shop_cate",
            "shop_cmt",
            "shop_count",
            "shop_delete",
            "shop_detail",
            "shop_detail_mall",
            "shop_detail_work",
            "shop_slave",
            "shop_tpl",
			"fenralix_cate",
			"fenralix_cate_map",
            "shop_madein",
            "user_siteid",	
            "work",
            "work_log",
            "amp_pcertInfo"
        };
        #endregion
        /// <summary>
        /// Comma-separated with no space after each comma, so splitting on ',' yields whole names
        /// such as "EMP PRO"; a name that itself contained a comma would be cut in two.
        /// </summary>
        public static string serviceVersionList = "EMP A,EMP DESK,EMP LIGHT,EMP PRO,EMP PREMIUM,EMP EXCITING,EMP POWER,EMP START,EMP LEADERS";
        #endregion
        #region "AMP 서버 정보"
        /// <summary>
        /// Instance initializers run before the constructor body, and the instance is built during
        /// static initialization, so these values are read from Program.a the first time AppData is
        /// touched. A failure here is outside the constructor's try and surfaces as a type
        /// initialization error.
        /// </summary>
        public string DBServerIP = Program.a.DefOrderDBHost;
        public int DBServerPort = Program.a.DefOrderDBPort;
        public string DB_Name = Program.a.DefOrderDBName;
        public string DB_ID = Program.a.DefOrderDBId;
        public string DB_PW = Program.a.DefOrderDBPw;
        public string DBServerHostName { get; set; }
        public string DBServerLabel { get; set; }

        /// <summary>
        /// The production and log database settings start empty with port 3306, the MySQL default,
        /// until something assigns them; UserConnProd and UserConnLog sit beside them.
        /// </summary>
        public string PROD_DBServerIP = "";
        public int PROD_DBServerPort = 3306;
        public string PROD_DB_Name = "";
        public string PROD_DB_ID = "";
        public string PROD_DB_PW = "";

        public string LOG_DBServerIP = "";
        public int LOG_DBServerPort = 3306;
        public string LOG_DB_Name = "";
        public string LOG_DB_ID = "";
        public string LOG_DB_PW = "";


        /// <summary>
        /// DBServerIP의 끊번호가 "41"으로 끝나면 true 아니면 false
        /// </summary>
        private bool? isMariaDB = null;
        public bool IsMariaDB
        {
            get
            {
                if (isMariaDB == null)
                {
                    if (User.DBServerIP.ToLower() == "localhost")
                    {
                        isMariaDB = false;
                        return false;
                    }
                    // This check runs before the login test, so a malformed address throws this
                    // message even before login.
                    if (User.DBServerIP.Split('.').Length < 4)
                    {
                        throw new Exception("AppData.User.DBServerIP의 값이 정상적이지 않습니다.");
                    }
                    if (AppData.User.AMPLogined)
                    {
                        isMariaDB = User.DBServerIP.Split('.')[3] == "41";
                    }
                    else
                    {
                        throw new Exception("로그인이 되기전에 IsMariaDB에 접근할 수 없습니다.");
                    }
                }
                return isMariaDB.Value;
            }
        }

        public static bool EMPServerConnected = false;
        public static bool EMPServerRestarting = false;
        /// <summary>
        /// The setter stores any value including null, and a null here makes the next getter read
        /// attempt a new connection.
        /// </summary>
        private static ProcessServer _EMPServer = null;
        /// <summary>
        /// Each read has a side effect. With a connection it calls WSPing with 5 * 1000 (5000) and
        /// false. Without one it takes the work-server host and port from User, lets
        /// GetDeafultWSInfo replace them, and calls ConnectWS only for a non-empty host and a
        /// positive port. Exceptions from that attempt are swallowed, so callers must handle a null
        /// result.
        /// </summary>
        public static ProcessServer EMPServer
        {
            get
            {
                if (_EMPServer != null)
                {
                    WSPing(5 * 1000, false);
                }
                else if (_EMPServer == null)
                {
                    try
                    {
                        var wshost = User.WorkServerIP;
                        var wsport = User.WorkServerPort;
                        // The values are passed by ref, so the test below sees whatever
                        // GetDeafultWSInfo leaves in the locals. User's WorkServerIP and
                        // WorkServerPort fields are not modified.
                        AppData.GetDeafultWSInfo(ref wshost, ref wsport);

                        if (wshost!="" && wsport > 0)
                        {
                            ConnectWS(wshost, wsport, false);
                        }
                    }
                    catch
                    {
                    }
                }

                return _EMPServer;
            }
            set
            {
                _EMPServer = value;
            }
        }
        #endregion
        #region "AMP 계정 정보"
        public string UserID { get; set; }
        public string UserPW { get; set; }
        public string UserName { get; set; }
        public string MemberID { get; set; }
        public string MemberName { get; set; }
        public bool MemberLogin { get; set; }
        public int RunningWorkCount { get; set; }
        public static AMPDataSet AMPDataSet1 { get; set; }
        public string AMPKey { get; set; }
        public Dictionary<string, string> AMPUserInfo { get; set; }
        public string AMPUserLevel { get; set; }
        public string AMPUserLevelString { get; set; }
        public Dictionary<string, string> AMPList = new Dictionary<string, string>();
        public Dictionary<string, string> CustomerData = new Dictionary<string, string>();
        public string LeadersID = "";
        public Dictionary<string, string> UserSubData = new Dictionary<string, string>();
        public string ProgramType { get; set; }
        public string ProgramCode { get; set; }
        public string ProgramLabel { get; set; }
        public string ProgramVersion { get; set; }
        public string ProgramLevel { get; set; }
        public string OLD2EMPOrder { get; set; }
        public List<int> ProgramOrderCountList { get; set; }
        /// <summary>
        /// Indexes ProgramOrderCountList by today's DayOfWeek, where Sunday is 0 and Saturday 6, so
        /// the list is read as seven entries starting with Sunday: on a Wednesday it returns
        /// element 3. A null list, or one too short for the index, throws inside the try, and the
        /// property then returns 0.
        /// </summary>
        public int ProgramOrderCountMax
        {
            get
            {
                try
                {
                    var list = ProgramOrderCountList;
                    return list[(int)DateTime.Today.DayOfWeek];
                }
                catch
                {
                    return 0;
                }
            }
        }
        public Dictionary<string, Dictionary<string, string>> pay_type { get; set; }

        public Dictionary<string, string> ProgramData { get; set; }
        public Dictionary<string, string> SenderData { get; set; }
        public Dictionary<string, Dictionary<string, string>> AccountExData { get; set; }
        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> UserGalleryInfo { get; set; }

        Dictionary<string, string> _UserBrandData = new Dictionary<string, string>();
        /// <summary>
        /// Only reassigning the dictionary raises BrandDataChanged; adding or removing keys in the
        /// current dictionary does not. The new value is stored before the event fires, and any
        /// exception from a handler is swallowed.
        /// </summary>
        public Dictionary<string, string> UserBrandData
        {
            get { return _UserBrandData; }
            set { _UserBrandData = value; try { if (this.BrandDataChanged != null) { this.BrandDataChanged(this, EventArgs.Empty); } } catch { } }
        }
        /// <summary>
        /// Handlers are not serialized. Field initializers do not run during deserialization, so a
        /// deserialized copy has null here, and the null checks in the code that raises these
        /// events still matter.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler BrandDataChanged = delegate { };

        public Dictionary<string, Dictionary<string, string>> NoticeBeforeWorking = new Dictionary<string, Dictionary<string, string>>();
        public string ServiceType { get; set; }
        public Dictionary<string, bool> EASTable = new Dictionary<string, bool>();

        public string UserConn { get; set; }
        public string UserConnProd { get; set; }
        public string UserConnLog { get; set; }
        [field: NonSerialized]
        public static event EventHandler DBConnectCompleted = delegate { };
        /// <summary>
        /// Refreshes the server status display through Program.mf.SetServerStatus, but only once
        /// Program.mf exists; any exception from that call is swallowed.
        /// </summary>
        public static void OnDBConnectCompleted(EventArgs e)
        {
            try
            {
                if (Program.mf != null)
                {
                    Program.mf.SetServerStatus();
                }
            }
            catch { }
        }

        public bool testUser = true;

        /// <summary>
        /// IsMariaDB reads this flag on User and throws while it is false, unless the address is
        /// "localhost".
        /// </summary>
        public bool AMPLogined;
        public int ProgramProdCountMax;
        public bool ProgramProdCountNoLimit;
        public int ProgramSiteCountMax;
        public int ProgramDBCountMax;
        public int ProgramUserCountMax;
        public int ProgramUserAccountCountMax;
        public double endDateDay;
        #endregion
        #endregion "AMP Info End"

        public int MaxWSRunningCount = 5;
        public string PUBLIC_IP = "";
        public string LOCAL_IP = "";

        public DataTable IHTEXes { get; set; }

        public bool OrderStockOff = true;

        public string pricacyCode = "";//개인정보암호화체크코드(md5)

        [NonSerialized]
        public static AMPDataSet.ConfigDataRow ConfigRow;
        /// <summary>
        /// Both paths come from the executing assembly's folder. TempPath appends "\temp\" with a
        /// trailing backslash, so for an assembly in ...\app\EMP.exe it is ...\app\temp\ and a file
        /// name can be appended directly. Neither line creates the folder.
        /// </summary>
        public static string RunningPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
        public static string TempPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName + "\\temp\\";
        public static Dictionary<string, string> TabStatusMsgs = new Dictionary<string, string>();

        #region "오픈마켓 주문 매스킹 관련 정보"
        public static Dictionary<string, Dictionary<string, string>> ShopOrderMaskingInfo { get; set; }
        #endregion


        #region "CTI 관련 정보"
        public static Dictionary<string, Dictionary<string, string>> CtiUserInfo { get; set; }
        public static Dictionary<string, object> CtiCompanynfo { get; set; }

        public bool UseErp;
        public bool UseCti;
        private static CTIAgentClass _CtiAgent = null;
        /// <summary>
        /// Created lazily on first read from Program.mf.m, so reading it before Program.mf is set
        /// throws a NullReferenceException. Assigning null through the setter makes the next read
        /// build a new agent.
        /// </summary>
        public static CTIAgentClass CtiAgent
        {
            get
            {
                if (_CtiAgent == null)
                {
                    _CtiAgent = new CTIAgentClass(Program.mf.m);
                }
                return _CtiAgent;
            }
            set
            {
                _CtiAgent = value;
            }
        }
        #endregion


        #region "WS 관련 정보"
        /// <summary>
        /// 0: 왼쪽
        /// 1: 오른쪽
        /// </summary>
        public int WSErrorConfirm { get; set; }

        private static bool isWSPinging = false;
        #endregion

        #region "마켓 정보"
        public string erpCategory;
        /// <summary>
        /// Setting a non-null list raises MallsChanged even when the list is empty; MasterMalls and
        /// A999Malls raise it only for a non-empty list. The constructor's assignment of an empty
        /// list therefore fires MallsChanged once, reaching only the empty default handler.
        /// </summary>
        public List<DMall> Malls
        {
            get
            {
                return _malls;
            }
            set
            {
                _malls = value;
                if (_malls != null && this.MallsChanged != null)
                {
                    this.MallsChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// 최상위 가상몰
        /// </summary>
        public List<DMall> MasterMalls
        {
            get
            {
                return _mastermalls;
            }
            set
            {
                _mastermalls = value;
                if (_mastermalls != null && _mastermalls.Count > 0 && this.MallsChanged != null)
                {
                    this.MallsChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// 자물쇠 가상몰
        /// </summary>
        public List<DMall> A999Malls
        {
            get
            {
                return _A999malls;
            }
            set
            {
                _A999malls = value;
                if (_A999malls != null && _A999malls.Count > 0 && this.MallsChanged != null)
                {
                    this.MallsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The backing lists start empty rather than null, so Malls, MasterMalls and A999Malls
        /// return empty lists until a setter stores something else, null included.
        /// </summary>
        List<DMall> _malls = new List<DMall>();
        List<DMall> _mastermalls = new List<DMall>();
        List<DMall> _A999malls = new List<DMall>();
        [field: NonSerialized]
        public event EventHandler MallsChanged = delegate { };
        [field: NonSerialized]
        public event EventHandler ProdCateChanged = delegate { };
        [field: NonSerialized]
        public event EventHandler OrderCateChanged = delegate { };
        [field: NonSerialized]
        public event EventHandler ZoomModeChanged = delegate { };

        private double _pct = 1d;
        /// <summary>
        /// Zoom factor, where 1.0 means unscaled. The value is stored before ZoomModeChanged is
        /// raised, so it sticks even if a handler throws, and that exception is swallowed.
        /// Assigning the same value again still raises the event.
        /// </summary>
        public double pct
        {
            get
            {
                return _pct;
            }
            set
            {
                try
                {
                    _pct = value;
                    if (this.ZoomModeChanged != null)
                    {
                        this.ZoomModeChanged(this, EventArgs.Empty);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// True only when CheckEAS("m0011") passes and AMPDataSet1.OASConfig has at least one row.
        /// CheckEAS runs first, so the table is read only after that check passes. An empty config
        /// table turns the feature off even when the check passes.
        /// </summary>
        public bool UseOAS
        {
            get
            {
                if (!CheckEAS("m0011"))
                {
                    return false;
                }
                if (AMPDataSet1.OASConfig.Rows.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public static DataTable MallTable { get; set; }

        public static bool singleMallYn = false;
        public static Dictionary<string, string> changedSingleDic = new Dictionary<string, string>();
        private static bool _IsMallsLoadingCompleted = false;
        /// <summary>
        /// The setter stores the flag, then queues a call through Program.mf.InvokeAsync that
        /// enables or disables ConfigWindowBT. The lambda reads the static field when it runs
        /// rather than capturing value, so after two quick sets the button matches the latest one.
        /// </summary>
        public static bool IsMallsLoadingCompleted
        {
            get
            {
                return AppData._IsMallsLoadingCompleted;
            }
            set
            {
                AppData._IsMallsLoadingCompleted = value;
                if (Program.mf != null)
                {
                    Program.mf.InvokeAsync(c =>
                    {
                        Program.mf.ConfigWindowBT.Enabled = AppData._IsMallsLoadingCompleted;
                    });

                }
            }
        }


        /// <summary>
        /// erp 연동 가상몰
        /// </summary>
        public List<DMall> erpMalls = new List<DMall>();

        public List<DMall> beldaroMalls = new List<DMall>();

        public List<string> usingMalls = new List<string>();

        /// <summary>
        /// 사이트 코드 정의
        /// </summary>
        public Dictionary<string, string> SupportedMalls { get; set; }

        /// <summary>
        /// 마켓 설정 관리에서 변경한 Mall 전역 리스트
        /// </summary>
        public List<String> globalList = new List<String>();

        bool _WorkDataLoaded = false;

        public bool WorkDataLoaded
        {
            get { return _WorkDataLoaded; }    
            set { _WorkDataLoaded = value; }  
        }
        #endregion


        #region "공통적으로 자주 쓰는 카테고리"
        //key는 matching_code asc     value는 true
        public Dictionary<string, bool> CommonCateList = new Dictionary<string, bool>();
        //key는 no          value는 true
        public List<string> MyCateList = new List<string>();
        #endregion

        public bool MelbenoCustom = false;
        public bool Pritavex = false;
        public bool brivoto = false;

        public bool SmartWMS = false;
        public bool AlnoVioCustom = false;
        public bool drateroCustom = false;
        public bool talnovex = false;
        public bool beldaroCustom = false;
        public bool goodShopCustom = false;
        public bool aldalixCustom = false;
        public bool coupangCustom = false;
        public bool elnovexCustom = false;
        public bool prodEtcAddCustom = false;

        public bool groupingOrder = false;
        #region "프로덕트 상품 삭제로그 사용여부"
        public bool noProdDeleteLog = false;
        #endregion "프로덕트 상품 삭제로그 사용여부"

        public bool isVendor = false;
        public int AllUserCount = 0;

        public bool detectionCoustom = false;

        #region "단일 계정"
        public bool isSingle = false;
        #endregion "단일 계정"

        public int freeMasterMallsCount = 0;

        #region "AMP Info Start"
        #region "AMP 서버 정보"
        /// <summary>
        /// The work-server defaults come from Program.a when the instance is built. The EMPServer
        /// getter reads them through User into locals, so GetDeafultWSInfo can change what it
        /// connects to without altering these fields.
        /// </summary>
        public string WorkServerIP = Program.a.DefWSHost;
        public int WorkServerPort = Program.a.DefWSPort;
        public string WorkServerHostName { get; set; }
        public string WorkServerLabel { get; set; }
        #endregion "AMP Info End"
        #endregion "AMP Info"

        /// <summary>
        /// string.Format template: {0} database, {1} server, {2} port, {3} user id, {4} password.
        /// Pooling=False makes every open create a new physical connection. Connection Timeout=5
        /// limits connecting to 5 seconds, while default command timeout=600 lets a command run for
        /// up to 10 minutes. SslMode=Preferred uses TLS when the server offers it.
        /// </summary>
        public static string MysqlConStringBase = "Database={0};Server={1};Port={2};Uid={3};Pwd={4};AllowZeroDatetime=True;allow user variables=True;AllowBatch=True;UseCompression=True;Pooling=False;sqlservermode=True;default command timeout=600;Connection Timeout=5;CharSet=utf8;SslMode=Preferred;";


        public Dictionary<string, string> UserMallNickNames { get; set; } //Key = 아이디 , Value = 닉네임
        public List<Dictionary<string, string>> ServerExcelList { get; set; }
        public List<Dictionary<string, string>> ServerPrintList { get; set; }
        public List<Dictionary<string, string>> ServerProdList { get; set; }
        public List<Dictionary<string, string>> FXList { get; set; }

        public List<DHData> DHList = new List<DHData>();
        public List<DHData> HanjinList = new List<DHData>();
        public List<DHData> LogenList = new List<DHData>();

        public int MasterMallsCount = 0;


        #region "EMP 서버 정보"
        /// <summary>
        /// Reads MQGUID from the INI file. When the value is missing, empty or not a string, a new
        /// Guid is written and the key read again, so later reads find the stored value. If that
        /// write fails, the error is swallowed and the second read can return null or empty. A
        /// failure while reading returns "CANNOTMAKEGUID".
        /// </summary>
        public string GUID
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(CommonData.INI.ReadIni("MQGUID", "") as string))
                    {
                        try
                        {
                            CommonData.INI.WriteIni("MQGUID", System.Guid.NewGuid().ToString());
                        }
                        catch { }
                    }
                    return CommonData.INI.ReadIni("MQGUID", "") as string;
                }
                catch
                {
                    return "CANNOTMAKEGUID";
                }
            }
        }

        #endregion

        #region "ESM 2.0 정보"
        public AppData.ProgramDBTypes ProgramDBType;

        #endregion

        #region "AMP 프로그램 정보"
        public string ProgramName { get; set; }
        public bool ProgramMultiLogin;
        #endregion

        #region "프로그램 계정 연동 정보"
        public bool UsingESM2_0 { get; set; }
        #endregion "프로그램 계정 연동 정보"

        #region "ExcelDeliv 연동 정보"
        public static bool UseStockFeature = true;
        #endregion

        //프로그램 전환을 위한 타이머용 핸들
        public static EMP.Ext.FlashWindowHelper FlashWinHelper = new EMP.Ext.FlashWindowHelper();


        public static bool OASEditing = false;
        public static bool CASEditing = false;
        public static bool HASEditing = false;
        public static bool PASEditing = false;
        public static bool ScrapingOpen = false;
        public static bool BarcodeOpen = false;
        public static string SecureDBKey = "SECURE_DB_KEY_PLACEHOLDER";

        public static bool UseDaeHanTongWoon = false;
        public static bool UseHanjin = false;
        public static bool UseLogen = false;
        public static bool UseLotte = false;
        public static bool UseEpost = false;

        public static int DeliveryCount = 0;
        public static string UseDeliverName = "CJ대한통운";


        #region "주문/상품 수정 여부"
        public static bool EditingOrder = false;
        public static bool EditingProd = false;
        #endregion "주문/상품 수정 여부"

        #region "log 저장여부"
        public bool SaveWorkLog = false;
        #endregion "log 저장여부"

        #region "주문재고 사용"
        public bool OrderStock = false;
        public bool OrderStockDupSKU = false;
        #endregion "주문재고 사용"

        #region "table명 변경"
        /// <summary>
        /// Table names used to build SQL. They are static and not readonly, so any code can repoint
        /// a table for the whole process by reassigning one. Several names also appear as literals
        /// in DB_BACKUP_IGNORE_TABLES, for example "shop" and "user_siteid", and that list does not
        /// follow such a reassignment.
        /// </summary>
        public static string TB_Config = "config";
        public static string TB_Order = "order_master";
        public static string TB_PayBack = "order_payback";
        public static string TB_OrderCS = "order_cmt";
        public static string TB_OrderCate = "order_cate";
        public static string TB_ExcelForm = "excel_form";
        public static string TB_ExcelUploadForm = "excel_upload_form";
        public static string TB_PrintForm = "print_form";
        public static string TB_PrintDelivForm = "print_deliv_form";
        public static string TB_OrderReplace = "order_replace";
        public static string TB_PackingForm = "print_packing_form";
        public static string TB_CS = "cs";
        public static string TB_Cs_cmt = "cs_cmt";
        public static string TB_Note = "cell_note";
        public static string TB_SiteID = "user_siteid";
        public static string TB_Skin = "skin";
        public static string TB_UserData = "user_data";
        public static string TB_ProdBarcodePrintForm = "print_form_barcode";

        public static string TB_OrderBrand = "order_brand";
        public static string TB_OrderWprice = "order_wprice";
        public static string TB_OrderWprice1 = "order_wprice1";
        public static string TB_OrderCustom = "order_custom";
        public static string TB_OrderCustom_fortalnovex = "matching_custom";
        public static string TB_Barcode = "barcode";

        public static string TB_OrderInven = "order_master_inven";
        public static string TB_OrderErpCmt = "order_erp_cmt";
        public static string TB_OrderTelCmt = "order_telcmt";

        public static string TB_Beldaro = "order_beldaro";
        public static string TB_BeldaroCS = "order_beldaro_cmt";


        public static string TB_Shop = "shop";
        public static string TB_ShopDetail = "shop_detail";
        public static string TB_ShopDetailMall = "shop_detail_mall";
        public static string TB_ShopDetailMallContent = "shop_detail_mall_content";
        public static string TB_ShopDetailMallCountByID = "shop_detail_mall_count_byid";
        public static string TB_ShopDetailMallSingle = "shop_detail_mall_single";
        public static string TB_ShopDetailMallSingleCountByID = "shop_detail_mall_single_count_byid";

        public static string TB_ShopSlave = "shop_slave";
        public static string TB_ShopCS = "shop_cmt";
        public static string TB_ShopOpt = "shop_opt";
        public static string TB_ShopOptMatch = "shop_opt_match";
        public static string TB_ShopDetailMallOpt = "shop_detail_mall_opt";
        public static string TB_ShopCate = "shop_cate";
        public static string TB_ShopCount = "shop_count";
        public static string TB_ShopTpl = "shop_tpl";
        public static string TB_ShopTplDetail = "shop_tpl_detail";
        public static string TB_ShopTplInfo = "shop_tpl_info";

        public static string TB_ShopOptInven = "shop_opt_inven";
        public static string TB_ShopOptInvenSub = "shop_opt_inven_sub";
        public static string TB_ShopOptInvenCmt = "shop_opt_inven_cmt";
        public static string TB_Gallery = "gallery";
        public static string TB_Calendar = "calendar";

        public static string TB_Message = "user_message";
        public static string TB_MessageRead = "user_message_read";

        public static string TB_Contacts = "contacts";

        public static string TB_ContactsCate = "contacts_cate";


        public static string TB_ContactsMatch = "contacts_cate_match";

        public static string TB_PrivacyLog = "privacy_log";
        public static string TB_DeleteLog = "delete_log";
        public static string TB_Preset = "shop_preset";


        public static string TB_Inventory_seed = "uisl_inven_seed";
        public static string TB_Inventory_seed_cate = "uisl_inven_seed_cate";
        public static string TB_Inventory_seed_cmt = "uisl_inven_seed_cmt";
        public static string TB_Inventory_seed_memo = "uisl_inven_seed_memo";

        public static string TB_Inventory_seed_group = "uisl_inven_seed_group";
        public static string TB_Inventory_seed_group_optcode = "uisl_inven_seed_group_optcode";
        public static string TB_Inventory_seed_group_cmt = "uisl_inven_seed_group_cmt";

        public static string TB_Inventory_seed_freebie = "uisl_inven_seed_freebie";
        public static string TB_Inventory_seed_freebie_codes = "uisl_inven_seed_freebie_codes";
        public static string TB_Inventory_seed_freebie_cmt = "uisl_inven_seed_freebie_cmt";

        public static string TB_Inventory_stock = "inven_instock";
        public static string TB_Inventory_relate = "inven_instock_relate";
        public static string TB_Inventory_warehouse = "inven_warehouse";

        public static string TB_Summary = "weekly_summary";
        public static string TB_UserReplace = "user_replace";

        public static string TB_FunctionCallLog = "function_call_log";
        #region "Qoo10, Ensogo"
        public static string TB_ShopQoo10 = "shop_Qoo10";
        public static string TB_ShopOptQoo10 = "shop_opt_Qoo10";

        public static string TB_ShopEnsogo = "shop_Ensogo";
        public static string TB_ShopOptEnsogo = "shop_opt_Ensogo";

        public static string TB_ShopOptCoupang = "shop_opt_coupang";
        public static string TB_ShopDetailCoupang = "shop_detail_coupang";

        public static string TB_ShopDetailMallCJ = "shop_detail_mall_cj";
        public static string TB_ShopDetailMall11ST = "shop_detail_mall_11ST";
        #endregion

        /// <summary>
        /// These names carry a backtick-quoted schema, so a query reaches that schema whichever
        /// database the connection uses; the plain names above resolve against the connection's
        /// current database. DB_BACKUP_IGNORE_TABLES lists some of these same tables by bare name
        /// only.
        /// </summary>
        public static string TB_FenralixCate = "`_amp_common`.`fenralix_cate`";
        public static string TB_FenralixCateMap = "`_amp_common`.`fenralix_cate_map`";
        public static string TB_ShopMadein = "`_amp_common`.`shop_madein`";
        public static string TB_PcertInfo = "`_amp_common`.`amp_pcertInfo`";
        public static string TB_FenralixSiteCateMap = "`_amp_common`.`fenralix_site_cate`";
        public static string TB_CoupangCateMap = "`_amp_common`.`coupang_cate`";
        public static string TB_esmMatching = "`_amp_common`.`esm_matching`";

        public static string TB_Work = "work";
        public static string TB_WorkLogProd = "work_log_prod";
        public static string TB_WorkLogOrder = "work_log_order";
        public static string TB_WorkLogCS = "work_log_cs";

        public static string TB_ShopSet = "`fenralix`.`shop_group_set_amp`";

        #endregion

        public static string DF_NULLDATACODE = "-null-";

        #region "직접결제 마켓"
        public static string ManualSiteCode = "A999";
        public static string ManualSiteName = "직접입력";
        public static string ManualSiteID = "root";
        #endregion

        #region "통화"
        /// <summary>
        /// 통화 목록
        /// </summary>
        public static Dictionary<String, String> currencyList = new Dictionary<String, String>();
        #endregion

        #region "통화,기호"
        /// <summary>
        /// 국가별 통화 및 기호 리스트
        /// </summary>
        public static Dictionary<String, String> signSmsList = new Dictionary<String, String>();
        #endregion

        #region "공통"
        #region "EMP11"
        /// <summary>
        /// The three service proxies are held statically, and every run of the constructor replaces
        /// all of them with new instances.
        /// </summary>
        [NonSerialized]
        public static kr.co.fenralix.amp.AMPWebService AmpWeb;

        [NonSerialized]
        public static ent.kr.co.fenralix.amp.AMPEntService AmpEnt;

        [NonSerialized]
        public static kr.co.fenralix.deliv.DelivWebService DelivWeb;

        public static bool WorkServiceRestarting = false;
        #endregion

        #region "스토어 접근이 오래걸리는 상황에서 해당 작업을 취소함."
        /// <summary>
        /// Null until assigned, so any caller must test it before invoking.
        /// </summary>
        [NonSerialized]
        public static System.Action GoFromMSN = null;
        #endregion

        #endregion "공통"

        #region "전역변수 선언부"
        public static bool isLoaded = false;
        #endregion

        static System.Diagnostics.Stopwatch stwatch = new System.Diagnostics.Stopwatch();

        #region "쿼리문"

        #region "통합상품 그루핑 Key"
        /// <summary>
        /// This GROUP BY key rounds wdate to the minute, so orders from the same site and recipient
        /// within one minute group together. SelbevoGroupKey2 does the same without customer.
        /// </summary>
        public static string SelbevoGroupKey = "DATE_FORMAT(wdate,'%Y%m%d%H%i')," +
            "site_code,site_id,gname,gzip,gaddress,customer";
        /// <summary>
        /// For both keys, minute buckets follow clock boundaries, not a sliding window. Rows at
        /// 10:15:05 and 10:15:59 format to the same minute value and group together, but rows at
        /// 10:15:59 and 10:16:00 split even though they are one second apart.
        /// </summary>
        public static string SelbevoGroupKey2 = "DATE_FORMAT(wdate,'%Y%m%d%H%i')," +
            "site_code,site_id,gname,gzip,gaddress";

        /// <summary>
        /// This key has no time or site_code column, so rows with the same site_id, gname, gzip,
        /// ocode and misc9 group together however far apart their wdate values are, even across
        /// site codes.
        /// </summary>
        public static string AldalixGroupKey = "site_id,gname,gzip,ocode,misc9";
        #endregion
        #endregion

        public bool EMP_QATeam;
        public bool miscUpdateFlag;
        public static bool isLoadingGetAllMallsFromAPI = false;
        public static bool isMainFormCheckClosing = false;
        public static bool isOpenWSConnMNG = false;
        private static ServiceHost _WCFHost;
        private static SshClient _SSH_CLIENT;
        private static ForwardedPortRemote _ForwardedPort;


        private static bool _IsCheckingWhoIsThat = false;
        public static List<string> CurrentUserMQList = new List<string>();
        internal static readonly string AppDataInfomationFile = "__debug_login_appdata.dat";

        /// <summary>
        /// Runs from the static instance initializer. It sets process-wide ServicePointManager
        /// options first, then creates the empty collections, the web service proxies and
        /// AMPDataSet1, then resolves Version and ProgramName. Any failure is swallowed by the
        /// outer catch, so fields assigned after a failing step keep their defaults. DebugMode,
        /// DevPC and DevDLL are forced to false last, outside the try, whatever happened before.
        /// </summary>
        private AppData()
        {
            try
            {
                // With Expect100Continue off, request bodies are sent without first waiting for a
                // 100-Continue reply, which saves a round trip per POST.
                System.Net.ServicePointManager.Expect100Continue = false;
                // Wrapped on its own so that a runtime throwing NotImplementedException here still
                // applies the remaining settings; any other exception type reaches the outer catch
                // and skips them.
                try { System.Net.ServicePointManager.EnableDnsRoundRobin = true; } catch (NotImplementedException) { } // Mono: not implemented
                // Allows up to 30 concurrent connections per host. DnsRefreshTimeout is 30 * 60 *
                // 1000 = 1,800,000 ms, so resolved addresses are reused for 30 minutes. Turning
                // Nagle off sends small writes immediately instead of batching them.
                System.Net.ServicePointManager.DefaultConnectionLimit = 30;
                System.Net.ServicePointManager.DnsRefreshTimeout = 30 * 60 * 1000;
                System.Net.ServicePointManager.UseNagleAlgorithm = false;

                Malls = new List<DMall>();
                MasterMalls = new List<DMall>();
                UserMallNickNames = new Dictionary<string, string>();

                AmpWeb = new kr.co.fenralix.amp.AMPWebService();
                AmpEnt = new ent.kr.co.fenralix.amp.AMPEntService();
                DelivWeb = new kr.co.fenralix.deliv.DelivWebService();

                ServerExcelList = new List<Dictionary<string, string>>();
                ServerPrintList = new List<Dictionary<string, string>>();
                ServerProdList = new List<Dictionary<string, string>>();

                try
                {
                    Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch (Exception)
                {
                }
                if (string.IsNullOrEmpty(Version))
                {
                    Version = "2.0.0.0";
                }

                // Replaces the static AMPDataSet1 with a fresh, empty data set, so UseOAS reports
                // false until the OASConfig table gets rows.
                AMPDataSet1 = new AMPDataSet();

                try
                {
                    // Yields "EMP_BETA" only when Program.a.ss is exactly "EMP" and the
                    // EMPBetaUpdate INI value converts to true. The && short-circuits, so the INI
                    // is not read for other values of ss, and "EMP" with the flag false gives
                    // "EMP_CLIENT". A value Convert.ToBoolean cannot parse throws, and the catch
                    // falls back to the _CLIENT name.
                    ProgramName = Program.a.ss == "EMP" && Convert.ToBoolean(CommonData.INI.ReadIni("EMPBetaUpdate", false))
                        ? "EMP_BETA"
                        : Program.a.ss + "_CLIENT";
                }
                catch
                {
                    ProgramName = Program.a.ss + "_CLIENT";
                }
            }
            catch
            {
            }

            // These assignments sit outside the try, so all three flags end false even when
            // construction failed part way.
            DebugMode = false;
            DevPC = false;
            DevDLL = false;
        }
    }
}
