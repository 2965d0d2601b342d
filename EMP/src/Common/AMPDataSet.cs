using System;
using System.Data;

namespace EMP.Common
{
    /// <summary>
    /// 환경설정 데이터셋: config 테이블의 xml 컬럼(xml_data, opt_match_xml, misc1~misc5, cti_config_xml ...)에 WriteXml 로 저장되고
    /// ReadXml 로 읽는 테이블들. 각 테이블은 한 행을 쓴다. 값이 없는(DBNull) 컬럼을 형식 속성으로 읽으면 StrongTypingException.
    /// </summary>
    public partial class AMPDataSet : DataSet
    {
        public ConfigDataDataTable ConfigData { get; private set; }
        public OptStockSetDataDataTable OptStockSetData { get; private set; }
        public OASConfigDataTable OASConfig { get; private set; }
        public CASConfigDataTable CASConfig { get; private set; }
        public PASConfigDataTable PASConfig { get; private set; }
        public HASConfigDataTable HASConfig { get; private set; }
        public Sen_PASConfigDataTable Sen_PASConfig { get; private set; }
        public CTIConfigDataTable CTIConfig { get; private set; }

        public AMPDataSet()
        {
            this.DataSetName = "AMPDataSet";
            this.Tables.Add(this.ConfigData = new ConfigDataDataTable());
            this.Tables.Add(this.OptStockSetData = new OptStockSetDataDataTable());
            this.Tables.Add(this.OASConfig = new OASConfigDataTable());
            this.Tables.Add(this.CASConfig = new CASConfigDataTable());
            this.Tables.Add(this.PASConfig = new PASConfigDataTable());
            this.Tables.Add(this.HASConfig = new HASConfigDataTable());
            this.Tables.Add(this.Sen_PASConfig = new Sen_PASConfigDataTable());
            this.Tables.Add(this.CTIConfig = new CTIConfigDataTable());
        }

        private static void AddColumn(DataTable table, string name, Type type, object defaultValue)
        {
            DataColumn col = table.Columns.Add(name, type);
            if (defaultValue != null)
            {
                col.DefaultValue = defaultValue;
            }
        }

        /// <summary>
        /// 형식 행의 공통 읽기: DBNull 이면 StrongTypingException
        /// </summary>
        public abstract class TypedRow : DataRow
        {
            protected TypedRow(DataRowBuilder rb) : base(rb) { }

            protected T Get<T>(string column)
            {
                object value = this[column];
                if (value == DBNull.Value)
                {
                    throw new StrongTypingException(string.Format("테이블 \'{0}\'에 있는 \'{1}\' 열의 값이 DBNull입니다.", this.Table.TableName, column));
                }
                return (T)value;
            }
        }

        /// <summary>
        /// 사용자별 환경설정 (config.xml_data)
        /// </summary>
        public partial class ConfigDataDataTable : TypedTableBase<ConfigDataRow>
        {
            public ConfigDataDataTable()
            {
                this.TableName = "ConfigData";
                AddColumn(this, "id", typeof(string), "");
                AddColumn(this, "useAutoDelete", typeof(bool), false);
                AddColumn(this, "delWorkCnt", typeof(int), 300);
                AddColumn(this, "autoCompleteDel", typeof(bool), false);
                AddColumn(this, "autoErrorDel", typeof(bool), false);
                AddColumn(this, "autoFailDel", typeof(bool), false);
                AddColumn(this, "autoCancelDel", typeof(bool), false);
                AddColumn(this, "DontUseOpenWorkingWin", typeof(bool), false);
                AddColumn(this, "usePopup1", typeof(bool), false);
                AddColumn(this, "PopupSoundPath1", typeof(string), "");
                AddColumn(this, "usePopupChatting", typeof(bool), false);
                AddColumn(this, "useSaveLastScreen", typeof(bool), false);
                AddColumn(this, "useAutoRefresh", typeof(bool), false);
                AddColumn(this, "useAutoRefreshDate", typeof(bool), false);
                AddColumn(this, "useAutoRefreshProd", typeof(bool), false);
                AddColumn(this, "useNoLog", typeof(bool), false);
                AddColumn(this, "useDBCLOpenDetail", typeof(bool), false);
                AddColumn(this, "DBCLMode", typeof(string), "");
                AddColumn(this, "useDetailFormClose", typeof(bool), false);
                AddColumn(this, "ProdUseGallery", typeof(bool), false);
                AddColumn(this, "ProdUseGalleryType", typeof(string), "BOTTOM");
                AddColumn(this, "ProdUseEditImg", typeof(bool), false);
                AddColumn(this, "usePNameCutting", typeof(bool), false);
                AddColumn(this, "ProdEndReadyDays", typeof(string), "0");
                AddColumn(this, "ProdAllowDelete", typeof(bool), false);
                AddColumn(this, "ProdSyncOffAllow", typeof(bool), false);
                AddColumn(this, "ProdSearchDate", typeof(string), "1");
                AddColumn(this, "ProdSearchDirectDate", typeof(int), 1);
                AddColumn(this, "useOrderAutoPrice", typeof(bool), false);
                AddColumn(this, "OrderAutoPrice", typeof(int), 0);
                AddColumn(this, "OrderGroupKey", typeof(string), "");
                AddColumn(this, "OrderDefaultDate", typeof(string), "");
                AddColumn(this, "OrderDefaultTab", typeof(string), "");
                AddColumn(this, "OrderDefaultSender", typeof(string), "");
                AddColumn(this, "OrderSearchDate", typeof(string), "");
                AddColumn(this, "OrderSearchDate2", typeof(string), "");
                AddColumn(this, "OrderDelivDate", typeof(string), "");
                AddColumn(this, "OrderDelivDate1", typeof(bool), false);
                AddColumn(this, "OrderDelivDate2", typeof(bool), false);
                AddColumn(this, "OrderDelivDate3", typeof(bool), false);
                AddColumn(this, "OrderDelivDate4", typeof(bool), false);
                AddColumn(this, "OrderDelivDate1_1", typeof(string), "");
                AddColumn(this, "OrderDelivDate2_1", typeof(string), "");
                AddColumn(this, "OrderDelivDate3_1", typeof(string), "");
                AddColumn(this, "OrderDelivDate4_1", typeof(string), "");
                AddColumn(this, "OrderDelivMsg", typeof(string), "");
                AddColumn(this, "OrderOverlapdate", typeof(string), "0");
                AddColumn(this, "OrderSendDate", typeof(string), "");
                AddColumn(this, "OrderShippingDate", typeof(string), "");
                AddColumn(this, "OrderShippingMsg", typeof(string), "");
                AddColumn(this, "useOrderDelay", typeof(bool), false);
                AddColumn(this, "OrderDelayDate", typeof(string), "");
                AddColumn(this, "OrderDelayMsg", typeof(string), "");
                AddColumn(this, "useHappyCall", typeof(bool), false);
                AddColumn(this, "useQOrder1", typeof(bool), false);
                AddColumn(this, "useQOrder2", typeof(bool), false);
                AddColumn(this, "useQOrder3", typeof(bool), false);
                AddColumn(this, "useQCS1", typeof(bool), false);
                AddColumn(this, "useQCS2", typeof(bool), false);
                AddColumn(this, "useQCS3", typeof(bool), false);
                AddColumn(this, "ScmBrower", typeof(string), "");
                AddColumn(this, "userSite", typeof(string), "");
                AddColumn(this, "BarcodeScannerDeviceName", typeof(string), "");
                AddColumn(this, "ImageHostingAuto", typeof(bool), false);
                AddColumn(this, "ImageHostingID", typeof(string), "");
                AddColumn(this, "ImageHostingPass", typeof(string), "");
                AddColumn(this, "UseAutoDBBak", typeof(bool), false);
                AddColumn(this, "DBBakFilePath", typeof(string), "");
                AddColumn(this, "DBBakPass", typeof(string), "");
                AddColumn(this, "UseDBBakOrderCnt", typeof(bool), false);
                AddColumn(this, "DBBakOrderCnt", typeof(int), 100000);
                AddColumn(this, "UseDBBakCSCnt", typeof(bool), false);
                AddColumn(this, "DBBakCSCnt", typeof(int), 2000000);
                AddColumn(this, "useWCF", typeof(bool), false);
                AddColumn(this, "WCF_WSDL", typeof(string), "");
                AddColumn(this, "WCF_AUTHKEY", typeof(string), "");
            }

            public ConfigDataRow this[int index]
            {
                get { return (ConfigDataRow)this.Rows[index]; }
            }

            public ConfigDataRow NewConfigDataRow()
            {
                return (ConfigDataRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigDataRow);
            }
        }

        public partial class ConfigDataRow : TypedRow
        {
            internal ConfigDataRow(DataRowBuilder rb) : base(rb) { }
            public string id { get { return Get<string>("id"); } set { this["id"] = value; } }
            public bool useAutoDelete { get { return Get<bool>("useAutoDelete"); } set { this["useAutoDelete"] = value; } }
            public int delWorkCnt { get { return Get<int>("delWorkCnt"); } set { this["delWorkCnt"] = value; } }
            public bool autoCompleteDel { get { return Get<bool>("autoCompleteDel"); } set { this["autoCompleteDel"] = value; } }
            public bool autoErrorDel { get { return Get<bool>("autoErrorDel"); } set { this["autoErrorDel"] = value; } }
            public bool autoFailDel { get { return Get<bool>("autoFailDel"); } set { this["autoFailDel"] = value; } }
            public bool autoCancelDel { get { return Get<bool>("autoCancelDel"); } set { this["autoCancelDel"] = value; } }
            public bool DontUseOpenWorkingWin { get { return Get<bool>("DontUseOpenWorkingWin"); } set { this["DontUseOpenWorkingWin"] = value; } }
            public bool usePopup1 { get { return Get<bool>("usePopup1"); } set { this["usePopup1"] = value; } }
            public string PopupSoundPath1 { get { return Get<string>("PopupSoundPath1"); } set { this["PopupSoundPath1"] = value; } }
            public bool usePopupChatting { get { return Get<bool>("usePopupChatting"); } set { this["usePopupChatting"] = value; } }
            public bool useSaveLastScreen { get { return Get<bool>("useSaveLastScreen"); } set { this["useSaveLastScreen"] = value; } }
            public bool useAutoRefresh { get { return Get<bool>("useAutoRefresh"); } set { this["useAutoRefresh"] = value; } }
            public bool useAutoRefreshDate { get { return Get<bool>("useAutoRefreshDate"); } set { this["useAutoRefreshDate"] = value; } }
            public bool useAutoRefreshProd { get { return Get<bool>("useAutoRefreshProd"); } set { this["useAutoRefreshProd"] = value; } }
            public bool useNoLog { get { return Get<bool>("useNoLog"); } set { this["useNoLog"] = value; } }
            public bool useDBCLOpenDetail { get { return Get<bool>("useDBCLOpenDetail"); } set { this["useDBCLOpenDetail"] = value; } }
            public string DBCLMode { get { return Get<string>("DBCLMode"); } set { this["DBCLMode"] = value; } }
            public bool useDetailFormClose { get { return Get<bool>("useDetailFormClose"); } set { this["useDetailFormClose"] = value; } }
            public bool ProdUseGallery { get { return Get<bool>("ProdUseGallery"); } set { this["ProdUseGallery"] = value; } }
            public string ProdUseGalleryType { get { return Get<string>("ProdUseGalleryType"); } set { this["ProdUseGalleryType"] = value; } }
            public bool ProdUseEditImg { get { return Get<bool>("ProdUseEditImg"); } set { this["ProdUseEditImg"] = value; } }
            public bool usePNameCutting { get { return Get<bool>("usePNameCutting"); } set { this["usePNameCutting"] = value; } }
            public string ProdEndReadyDays { get { return Get<string>("ProdEndReadyDays"); } set { this["ProdEndReadyDays"] = value; } }
            public bool ProdAllowDelete { get { return Get<bool>("ProdAllowDelete"); } set { this["ProdAllowDelete"] = value; } }
            public bool ProdSyncOffAllow { get { return Get<bool>("ProdSyncOffAllow"); } set { this["ProdSyncOffAllow"] = value; } }
            public string ProdSearchDate { get { return Get<string>("ProdSearchDate"); } set { this["ProdSearchDate"] = value; } }
            public int ProdSearchDirectDate { get { return Get<int>("ProdSearchDirectDate"); } set { this["ProdSearchDirectDate"] = value; } }
            public bool useOrderAutoPrice { get { return Get<bool>("useOrderAutoPrice"); } set { this["useOrderAutoPrice"] = value; } }
            public int OrderAutoPrice { get { return Get<int>("OrderAutoPrice"); } set { this["OrderAutoPrice"] = value; } }
            public string OrderGroupKey { get { return Get<string>("OrderGroupKey"); } set { this["OrderGroupKey"] = value; } }
            public string OrderDefaultDate { get { return Get<string>("OrderDefaultDate"); } set { this["OrderDefaultDate"] = value; } }
            public string OrderDefaultTab { get { return Get<string>("OrderDefaultTab"); } set { this["OrderDefaultTab"] = value; } }
            public string OrderDefaultSender { get { return Get<string>("OrderDefaultSender"); } set { this["OrderDefaultSender"] = value; } }
            public string OrderSearchDate { get { return Get<string>("OrderSearchDate"); } set { this["OrderSearchDate"] = value; } }
            public string OrderSearchDate2 { get { return Get<string>("OrderSearchDate2"); } set { this["OrderSearchDate2"] = value; } }
            public string OrderDelivDate { get { return Get<string>("OrderDelivDate"); } set { this["OrderDelivDate"] = value; } }
            public bool OrderDelivDate1 { get { return Get<bool>("OrderDelivDate1"); } set { this["OrderDelivDate1"] = value; } }
            public bool OrderDelivDate2 { get { return Get<bool>("OrderDelivDate2"); } set { this["OrderDelivDate2"] = value; } }
            public bool OrderDelivDate3 { get { return Get<bool>("OrderDelivDate3"); } set { this["OrderDelivDate3"] = value; } }
            public bool OrderDelivDate4 { get { return Get<bool>("OrderDelivDate4"); } set { this["OrderDelivDate4"] = value; } }
            public string OrderDelivDate1_1 { get { return Get<string>("OrderDelivDate1_1"); } set { this["OrderDelivDate1_1"] = value; } }
            public string OrderDelivDate2_1 { get { return Get<string>("OrderDelivDate2_1"); } set { this["OrderDelivDate2_1"] = value; } }
            public string OrderDelivDate3_1 { get { return Get<string>("OrderDelivDate3_1"); } set { this["OrderDelivDate3_1"] = value; } }
            public string OrderDelivDate4_1 { get { return Get<string>("OrderDelivDate4_1"); } set { this["OrderDelivDate4_1"] = value; } }
            public string OrderDelivMsg { get { return Get<string>("OrderDelivMsg"); } set { this["OrderDelivMsg"] = value; } }
            public string OrderOverlapdate { get { return Get<string>("OrderOverlapdate"); } set { this["OrderOverlapdate"] = value; } }
            public string OrderSendDate { get { return Get<string>("OrderSendDate"); } set { this["OrderSendDate"] = value; } }
            public string OrderShippingDate { get { return Get<string>("OrderShippingDate"); } set { this["OrderShippingDate"] = value; } }
            public string OrderShippingMsg { get { return Get<string>("OrderShippingMsg"); } set { this["OrderShippingMsg"] = value; } }
            public bool useOrderDelay { get { return Get<bool>("useOrderDelay"); } set { this["useOrderDelay"] = value; } }
            public string OrderDelayDate { get { return Get<string>("OrderDelayDate"); } set { this["OrderDelayDate"] = value; } }
            public string OrderDelayMsg { get { return Get<string>("OrderDelayMsg"); } set { this["OrderDelayMsg"] = value; } }
            public bool useHappyCall { get { return Get<bool>("useHappyCall"); } set { this["useHappyCall"] = value; } }
            public bool useQOrder1 { get { return Get<bool>("useQOrder1"); } set { this["useQOrder1"] = value; } }
            public bool useQOrder2 { get { return Get<bool>("useQOrder2"); } set { this["useQOrder2"] = value; } }
            public bool useQOrder3 { get { return Get<bool>("useQOrder3"); } set { this["useQOrder3"] = value; } }
            public bool useQCS1 { get { return Get<bool>("useQCS1"); } set { this["useQCS1"] = value; } }
            public bool useQCS2 { get { return Get<bool>("useQCS2"); } set { this["useQCS2"] = value; } }
            public bool useQCS3 { get { return Get<bool>("useQCS3"); } set { this["useQCS3"] = value; } }
            public string ScmBrower { get { return Get<string>("ScmBrower"); } set { this["ScmBrower"] = value; } }
            public string userSite { get { return Get<string>("userSite"); } set { this["userSite"] = value; } }
            public string BarcodeScannerDeviceName { get { return Get<string>("BarcodeScannerDeviceName"); } set { this["BarcodeScannerDeviceName"] = value; } }
            public bool ImageHostingAuto { get { return Get<bool>("ImageHostingAuto"); } set { this["ImageHostingAuto"] = value; } }
            public string ImageHostingID { get { return Get<string>("ImageHostingID"); } set { this["ImageHostingID"] = value; } }
            public string ImageHostingPass { get { return Get<string>("ImageHostingPass"); } set { this["ImageHostingPass"] = value; } }
            public bool UseAutoDBBak { get { return Get<bool>("UseAutoDBBak"); } set { this["UseAutoDBBak"] = value; } }
            public string DBBakFilePath { get { return Get<string>("DBBakFilePath"); } set { this["DBBakFilePath"] = value; } }
            public string DBBakPass { get { return Get<string>("DBBakPass"); } set { this["DBBakPass"] = value; } }
            public bool UseDBBakOrderCnt { get { return Get<bool>("UseDBBakOrderCnt"); } set { this["UseDBBakOrderCnt"] = value; } }
            public int DBBakOrderCnt { get { return Get<int>("DBBakOrderCnt"); } set { this["DBBakOrderCnt"] = value; } }
            public bool UseDBBakCSCnt { get { return Get<bool>("UseDBBakCSCnt"); } set { this["UseDBBakCSCnt"] = value; } }
            public int DBBakCSCnt { get { return Get<int>("DBBakCSCnt"); } set { this["DBBakCSCnt"] = value; } }
            public bool useWCF { get { return Get<bool>("useWCF"); } set { this["useWCF"] = value; } }
            public string WCF_WSDL { get { return Get<string>("WCF_WSDL"); } set { this["WCF_WSDL"] = value; } }
            public string WCF_AUTHKEY { get { return Get<string>("WCF_AUTHKEY"); } set { this["WCF_AUTHKEY"] = value; } }
        }

        /// <summary>
        /// 회사 공통 옵션재고 설정 (config.opt_match_xml)
        /// </summary>
        public partial class OptStockSetDataDataTable : TypedTableBase<OptStockSetDataRow>
        {
            public OptStockSetDataDataTable()
            {
                this.TableName = "OptStockSetData";
                AddColumn(this, "CommonID", typeof(string), "");
                AddColumn(this, "ProdOptStockUse", typeof(string), "");
            }

            public OptStockSetDataRow this[int index]
            {
                get { return (OptStockSetDataRow)this.Rows[index]; }
            }

            public OptStockSetDataRow NewOptStockSetDataRow()
            {
                return (OptStockSetDataRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new OptStockSetDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OptStockSetDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OptStockSetDataRow);
            }
        }

        public partial class OptStockSetDataRow : TypedRow
        {
            internal OptStockSetDataRow(DataRowBuilder rb) : base(rb) { }
            public string CommonID { get { return Get<string>("CommonID"); } set { this["CommonID"] = value; } }
            public string ProdOptStockUse { get { return Get<string>("ProdOptStockUse"); } set { this["ProdOptStockUse"] = value; } }
        }

        /// <summary>
        /// 주문 스케쥴러 (config.misc1)
        /// </summary>
        public partial class OASConfigDataTable : TypedTableBase<OASConfigRow>
        {
            public OASConfigDataTable()
            {
                this.TableName = "OASConfig";
                AddColumn(this, "RunningID", typeof(string), "");
                AddColumn(this, "RunningStartedTime", typeof(DateTime), null);
                AddColumn(this, "Status", typeof(string), "");
                AddColumn(this, "useException1", typeof(bool), false);
                AddColumn(this, "useException1StartTime", typeof(string), "");
                AddColumn(this, "useException1EndTime", typeof(string), "");
                AddColumn(this, "useException2", typeof(bool), false);
                AddColumn(this, "useException2StartTime", typeof(string), "");
                AddColumn(this, "useException2EndTime", typeof(string), "");
                AddColumn(this, "useException3", typeof(bool), false);
                AddColumn(this, "useException3StartTime", typeof(string), "");
                AddColumn(this, "useException3EndTime", typeof(string), "");
                AddColumn(this, "useExceptionByDate", typeof(bool), false);
                AddColumn(this, "useExceptionByDateText", typeof(string), "");
                AddColumn(this, "useNormal", typeof(bool), false);
                AddColumn(this, "useNormalHour", typeof(int), 0);
                AddColumn(this, "useNormalW1", typeof(bool), false);
                AddColumn(this, "useNormalW2", typeof(bool), false);
                AddColumn(this, "useNormalW3", typeof(bool), false);
                AddColumn(this, "useNormalW4", typeof(bool), false);
                AddColumn(this, "useSat", typeof(bool), false);
                AddColumn(this, "useSatHour", typeof(int), 0);
                AddColumn(this, "useSatW1", typeof(bool), false);
                AddColumn(this, "useSatW2", typeof(bool), false);
                AddColumn(this, "useSatW3", typeof(bool), false);
                AddColumn(this, "useSatW4", typeof(bool), false);
                AddColumn(this, "useSun", typeof(bool), false);
                AddColumn(this, "useSunHour", typeof(int), 0);
                AddColumn(this, "useSunW1", typeof(bool), false);
                AddColumn(this, "useSunW2", typeof(bool), false);
                AddColumn(this, "useSunW3", typeof(bool), false);
                AddColumn(this, "useSunW4", typeof(bool), false);
                AddColumn(this, "useFriday", typeof(bool), false);
                AddColumn(this, "useFridayHour", typeof(int), 0);
                AddColumn(this, "useFridayW1", typeof(bool), false);
                AddColumn(this, "useFridayW2", typeof(bool), false);
                AddColumn(this, "useFridayW3", typeof(bool), false);
                AddColumn(this, "useFridayW4", typeof(bool), false);
                AddColumn(this, "useMallLimit", typeof(bool), false);
                AddColumn(this, "useMallLimitCode", typeof(string), "");
                AddColumn(this, "useNotifyEMail", typeof(bool), false);
                AddColumn(this, "useNotifyEmail_Address", typeof(string), "");
                AddColumn(this, "useNotifySMS", typeof(bool), false);
                AddColumn(this, "useNotifySMS_Mobile", typeof(string), "");
                AddColumn(this, "useNotifySMS_Dont", typeof(bool), false);
                AddColumn(this, "useNotifySMS_DontStartTime", typeof(string), "");
                AddColumn(this, "useNotifySMS_DontEndTime", typeof(string), "");
            }

            public OASConfigRow this[int index]
            {
                get { return (OASConfigRow)this.Rows[index]; }
            }

            public OASConfigRow NewOASConfigRow()
            {
                return (OASConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new OASConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OASConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OASConfigRow);
            }
        }

        public partial class OASConfigRow : TypedRow
        {
            internal OASConfigRow(DataRowBuilder rb) : base(rb) { }
            public string RunningID { get { return Get<string>("RunningID"); } set { this["RunningID"] = value; } }
            public DateTime RunningStartedTime { get { return Get<DateTime>("RunningStartedTime"); } set { this["RunningStartedTime"] = value; } }
            public string Status { get { return Get<string>("Status"); } set { this["Status"] = value; } }
            public bool useException1 { get { return Get<bool>("useException1"); } set { this["useException1"] = value; } }
            public string useException1StartTime { get { return Get<string>("useException1StartTime"); } set { this["useException1StartTime"] = value; } }
            public string useException1EndTime { get { return Get<string>("useException1EndTime"); } set { this["useException1EndTime"] = value; } }
            public bool useException2 { get { return Get<bool>("useException2"); } set { this["useException2"] = value; } }
            public string useException2StartTime { get { return Get<string>("useException2StartTime"); } set { this["useException2StartTime"] = value; } }
            public string useException2EndTime { get { return Get<string>("useException2EndTime"); } set { this["useException2EndTime"] = value; } }
            public bool useException3 { get { return Get<bool>("useException3"); } set { this["useException3"] = value; } }
            public string useException3StartTime { get { return Get<string>("useException3StartTime"); } set { this["useException3StartTime"] = value; } }
            public string useException3EndTime { get { return Get<string>("useException3EndTime"); } set { this["useException3EndTime"] = value; } }
            public bool useExceptionByDate { get { return Get<bool>("useExceptionByDate"); } set { this["useExceptionByDate"] = value; } }
            public string useExceptionByDateText { get { return Get<string>("useExceptionByDateText"); } set { this["useExceptionByDateText"] = value; } }
            public bool useNormal { get { return Get<bool>("useNormal"); } set { this["useNormal"] = value; } }
            public int useNormalHour { get { return Get<int>("useNormalHour"); } set { this["useNormalHour"] = value; } }
            public bool useNormalW1 { get { return Get<bool>("useNormalW1"); } set { this["useNormalW1"] = value; } }
            public bool useNormalW2 { get { return Get<bool>("useNormalW2"); } set { this["useNormalW2"] = value; } }
            public bool useNormalW3 { get { return Get<bool>("useNormalW3"); } set { this["useNormalW3"] = value; } }
            public bool useNormalW4 { get { return Get<bool>("useNormalW4"); } set { this["useNormalW4"] = value; } }
            public bool useSat { get { return Get<bool>("useSat"); } set { this["useSat"] = value; } }
            public int useSatHour { get { return Get<int>("useSatHour"); } set { this["useSatHour"] = value; } }
            public bool useSatW1 { get { return Get<bool>("useSatW1"); } set { this["useSatW1"] = value; } }
            public bool useSatW2 { get { return Get<bool>("useSatW2"); } set { this["useSatW2"] = value; } }
            public bool useSatW3 { get { return Get<bool>("useSatW3"); } set { this["useSatW3"] = value; } }
            public bool useSatW4 { get { return Get<bool>("useSatW4"); } set { this["useSatW4"] = value; } }
            public bool useSun { get { return Get<bool>("useSun"); } set { this["useSun"] = value; } }
            public int useSunHour { get { return Get<int>("useSunHour"); } set { this["useSunHour"] = value; } }
            public bool useSunW1 { get { return Get<bool>("useSunW1"); } set { this["useSunW1"] = value; } }
            public bool useSunW2 { get { return Get<bool>("useSunW2"); } set { this["useSunW2"] = value; } }
            public bool useSunW3 { get { return Get<bool>("useSunW3"); } set { this["useSunW3"] = value; } }
            public bool useSunW4 { get { return Get<bool>("useSunW4"); } set { this["useSunW4"] = value; } }
            public bool useFriday { get { return Get<bool>("useFriday"); } set { this["useFriday"] = value; } }
            public int useFridayHour { get { return Get<int>("useFridayHour"); } set { this["useFridayHour"] = value; } }
            public bool useFridayW1 { get { return Get<bool>("useFridayW1"); } set { this["useFridayW1"] = value; } }
            public bool useFridayW2 { get { return Get<bool>("useFridayW2"); } set { this["useFridayW2"] = value; } }
            public bool useFridayW3 { get { return Get<bool>("useFridayW3"); } set { this["useFridayW3"] = value; } }
            public bool useFridayW4 { get { return Get<bool>("useFridayW4"); } set { this["useFridayW4"] = value; } }
            public bool useMallLimit { get { return Get<bool>("useMallLimit"); } set { this["useMallLimit"] = value; } }
            public string useMallLimitCode { get { return Get<string>("useMallLimitCode"); } set { this["useMallLimitCode"] = value; } }
            public bool useNotifyEMail { get { return Get<bool>("useNotifyEMail"); } set { this["useNotifyEMail"] = value; } }
            public string useNotifyEmail_Address { get { return Get<string>("useNotifyEmail_Address"); } set { this["useNotifyEmail_Address"] = value; } }
            public bool useNotifySMS { get { return Get<bool>("useNotifySMS"); } set { this["useNotifySMS"] = value; } }
            public string useNotifySMS_Mobile { get { return Get<string>("useNotifySMS_Mobile"); } set { this["useNotifySMS_Mobile"] = value; } }
            public bool useNotifySMS_Dont { get { return Get<bool>("useNotifySMS_Dont"); } set { this["useNotifySMS_Dont"] = value; } }
            public string useNotifySMS_DontStartTime { get { return Get<string>("useNotifySMS_DontStartTime"); } set { this["useNotifySMS_DontStartTime"] = value; } }
            public string useNotifySMS_DontEndTime { get { return Get<string>("useNotifySMS_DontEndTime"); } set { this["useNotifySMS_DontEndTime"] = value; } }
        }

        /// <summary>
        /// 문의 스케쥴러
        /// </summary>
        public partial class CASConfigDataTable : TypedTableBase<CASConfigRow>
        {
            public CASConfigDataTable()
            {
                this.TableName = "CASConfig";
                AddColumn(this, "RunningID", typeof(string), "");
                AddColumn(this, "RunningStartedTime", typeof(DateTime), null);
                AddColumn(this, "Status", typeof(string), "");
                AddColumn(this, "useException1", typeof(bool), false);
                AddColumn(this, "useException1StartTime", typeof(string), "");
                AddColumn(this, "useException1EndTime", typeof(string), "");
                AddColumn(this, "useException2", typeof(bool), false);
                AddColumn(this, "useException2StartTime", typeof(string), "");
                AddColumn(this, "useException2EndTime", typeof(string), "");
                AddColumn(this, "useException3", typeof(bool), false);
                AddColumn(this, "useException3StartTime", typeof(string), "");
                AddColumn(this, "useException3EndTime", typeof(string), "");
                AddColumn(this, "useExceptionByDate", typeof(bool), false);
                AddColumn(this, "useExceptionByDateText", typeof(string), "");
                AddColumn(this, "useNormal", typeof(bool), false);
                AddColumn(this, "useNormalHour", typeof(int), 0);
                AddColumn(this, "useNormalW1", typeof(bool), false);
                AddColumn(this, "useNormalW2", typeof(bool), false);
                AddColumn(this, "useNormalW3", typeof(bool), false);
                AddColumn(this, "useNormalW4", typeof(bool), false);
                AddColumn(this, "useSat", typeof(bool), false);
                AddColumn(this, "useSatHour", typeof(int), 0);
                AddColumn(this, "useSatW1", typeof(bool), false);
                AddColumn(this, "useSatW2", typeof(bool), false);
                AddColumn(this, "useSatW3", typeof(bool), false);
                AddColumn(this, "useSatW4", typeof(bool), false);
                AddColumn(this, "useSun", typeof(bool), false);
                AddColumn(this, "useSunHour", typeof(int), 0);
                AddColumn(this, "useSunW1", typeof(bool), false);
                AddColumn(this, "useSunW2", typeof(bool), false);
                AddColumn(this, "useSunW3", typeof(bool), false);
                AddColumn(this, "useSunW4", typeof(bool), false);
                AddColumn(this, "useFriday", typeof(bool), false);
                AddColumn(this, "useFridayHour", typeof(int), 0);
                AddColumn(this, "useFridayW1", typeof(bool), false);
                AddColumn(this, "useFridayW2", typeof(bool), false);
                AddColumn(this, "useFridayW3", typeof(bool), false);
                AddColumn(this, "useFridayW4", typeof(bool), false);
                AddColumn(this, "useMallLimit", typeof(bool), false);
                AddColumn(this, "useMallLimitCode", typeof(string), "");
                AddColumn(this, "useNotifyEMail", typeof(bool), false);
                AddColumn(this, "useNotifyEmail_Address", typeof(string), "");
                AddColumn(this, "useNotifySMS", typeof(bool), false);
                AddColumn(this, "useNotifySMS_Mobile", typeof(string), "");
                AddColumn(this, "useNotifySMS_Dont", typeof(bool), false);
                AddColumn(this, "useNotifySMS_DontStartTime", typeof(string), "");
                AddColumn(this, "useNotifySMS_DontEndTime", typeof(string), "");
            }

            public CASConfigRow this[int index]
            {
                get { return (CASConfigRow)this.Rows[index]; }
            }

            public CASConfigRow NewCASConfigRow()
            {
                return (CASConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new CASConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CASConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CASConfigRow);
            }
        }

        public partial class CASConfigRow : TypedRow
        {
            internal CASConfigRow(DataRowBuilder rb) : base(rb) { }
            public string RunningID { get { return Get<string>("RunningID"); } set { this["RunningID"] = value; } }
            public DateTime RunningStartedTime { get { return Get<DateTime>("RunningStartedTime"); } set { this["RunningStartedTime"] = value; } }
            public string Status { get { return Get<string>("Status"); } set { this["Status"] = value; } }
            public bool useException1 { get { return Get<bool>("useException1"); } set { this["useException1"] = value; } }
            public string useException1StartTime { get { return Get<string>("useException1StartTime"); } set { this["useException1StartTime"] = value; } }
            public string useException1EndTime { get { return Get<string>("useException1EndTime"); } set { this["useException1EndTime"] = value; } }
            public bool useException2 { get { return Get<bool>("useException2"); } set { this["useException2"] = value; } }
            public string useException2StartTime { get { return Get<string>("useException2StartTime"); } set { this["useException2StartTime"] = value; } }
            public string useException2EndTime { get { return Get<string>("useException2EndTime"); } set { this["useException2EndTime"] = value; } }
            public bool useException3 { get { return Get<bool>("useException3"); } set { this["useException3"] = value; } }
            public string useException3StartTime { get { return Get<string>("useException3StartTime"); } set { this["useException3StartTime"] = value; } }
            public string useException3EndTime { get { return Get<string>("useException3EndTime"); } set { this["useException3EndTime"] = value; } }
            public bool useExceptionByDate { get { return Get<bool>("useExceptionByDate"); } set { this["useExceptionByDate"] = value; } }
            public string useExceptionByDateText { get { return Get<string>("useExceptionByDateText"); } set { this["useExceptionByDateText"] = value; } }
            public bool useNormal { get { return Get<bool>("useNormal"); } set { this["useNormal"] = value; } }
            public int useNormalHour { get { return Get<int>("useNormalHour"); } set { this["useNormalHour"] = value; } }
            public bool useNormalW1 { get { return Get<bool>("useNormalW1"); } set { this["useNormalW1"] = value; } }
            public bool useNormalW2 { get { return Get<bool>("useNormalW2"); } set { this["useNormalW2"] = value; } }
            public bool useNormalW3 { get { return Get<bool>("useNormalW3"); } set { this["useNormalW3"] = value; } }
            public bool useNormalW4 { get { return Get<bool>("useNormalW4"); } set { this["useNormalW4"] = value; } }
            public bool useSat { get { return Get<bool>("useSat"); } set { this["useSat"] = value; } }
            public int useSatHour { get { return Get<int>("useSatHour"); } set { this["useSatHour"] = value; } }
            public bool useSatW1 { get { return Get<bool>("useSatW1"); } set { this["useSatW1"] = value; } }
            public bool useSatW2 { get { return Get<bool>("useSatW2"); } set { this["useSatW2"] = value; } }
            public bool useSatW3 { get { return Get<bool>("useSatW3"); } set { this["useSatW3"] = value; } }
            public bool useSatW4 { get { return Get<bool>("useSatW4"); } set { this["useSatW4"] = value; } }
            public bool useSun { get { return Get<bool>("useSun"); } set { this["useSun"] = value; } }
            public int useSunHour { get { return Get<int>("useSunHour"); } set { this["useSunHour"] = value; } }
            public bool useSunW1 { get { return Get<bool>("useSunW1"); } set { this["useSunW1"] = value; } }
            public bool useSunW2 { get { return Get<bool>("useSunW2"); } set { this["useSunW2"] = value; } }
            public bool useSunW3 { get { return Get<bool>("useSunW3"); } set { this["useSunW3"] = value; } }
            public bool useSunW4 { get { return Get<bool>("useSunW4"); } set { this["useSunW4"] = value; } }
            public bool useFriday { get { return Get<bool>("useFriday"); } set { this["useFriday"] = value; } }
            public int useFridayHour { get { return Get<int>("useFridayHour"); } set { this["useFridayHour"] = value; } }
            public bool useFridayW1 { get { return Get<bool>("useFridayW1"); } set { this["useFridayW1"] = value; } }
            public bool useFridayW2 { get { return Get<bool>("useFridayW2"); } set { this["useFridayW2"] = value; } }
            public bool useFridayW3 { get { return Get<bool>("useFridayW3"); } set { this["useFridayW3"] = value; } }
            public bool useFridayW4 { get { return Get<bool>("useFridayW4"); } set { this["useFridayW4"] = value; } }
            public bool useMallLimit { get { return Get<bool>("useMallLimit"); } set { this["useMallLimit"] = value; } }
            public string useMallLimitCode { get { return Get<string>("useMallLimitCode"); } set { this["useMallLimitCode"] = value; } }
            public bool useNotifyEMail { get { return Get<bool>("useNotifyEMail"); } set { this["useNotifyEMail"] = value; } }
            public string useNotifyEmail_Address { get { return Get<string>("useNotifyEmail_Address"); } set { this["useNotifyEmail_Address"] = value; } }
            public bool useNotifySMS { get { return Get<bool>("useNotifySMS"); } set { this["useNotifySMS"] = value; } }
            public string useNotifySMS_Mobile { get { return Get<string>("useNotifySMS_Mobile"); } set { this["useNotifySMS_Mobile"] = value; } }
            public bool useNotifySMS_Dont { get { return Get<bool>("useNotifySMS_Dont"); } set { this["useNotifySMS_Dont"] = value; } }
            public string useNotifySMS_DontStartTime { get { return Get<string>("useNotifySMS_DontStartTime"); } set { this["useNotifySMS_DontStartTime"] = value; } }
            public string useNotifySMS_DontEndTime { get { return Get<string>("useNotifySMS_DontEndTime"); } set { this["useNotifySMS_DontEndTime"] = value; } }
        }

        /// <summary>
        /// 상품 스케쥴러
        /// </summary>
        public partial class PASConfigDataTable : TypedTableBase<PASConfigRow>
        {
            public PASConfigDataTable()
            {
                this.TableName = "PASConfig";
                AddColumn(this, "RunningID", typeof(string), "");
                AddColumn(this, "RunningStartedTime", typeof(DateTime), null);
                AddColumn(this, "Status", typeof(string), "");
                AddColumn(this, "useException1", typeof(bool), false);
                AddColumn(this, "useException1StartTime", typeof(string), "");
                AddColumn(this, "useException1EndTime", typeof(string), "");
                AddColumn(this, "useException2", typeof(bool), false);
                AddColumn(this, "useException2StartTime", typeof(string), "");
                AddColumn(this, "useException2EndTime", typeof(string), "");
                AddColumn(this, "useException3", typeof(bool), false);
                AddColumn(this, "useException3StartTime", typeof(string), "");
                AddColumn(this, "useException3EndTime", typeof(string), "");
                AddColumn(this, "useExceptionByDate", typeof(bool), false);
                AddColumn(this, "useExceptionByDateText", typeof(string), "");
                AddColumn(this, "useNormal", typeof(bool), false);
                AddColumn(this, "useNormalHour", typeof(int), 0);
                AddColumn(this, "useNormalW1", typeof(bool), false);
                AddColumn(this, "useNormalW2", typeof(bool), false);
                AddColumn(this, "useNormalW3", typeof(bool), false);
                AddColumn(this, "useNormalW4", typeof(bool), false);
                AddColumn(this, "useNormalW5", typeof(bool), false);
                AddColumn(this, "useSat", typeof(bool), false);
                AddColumn(this, "useSatHour", typeof(int), 0);
                AddColumn(this, "useSatW1", typeof(bool), false);
                AddColumn(this, "useSatW2", typeof(bool), false);
                AddColumn(this, "useSatW3", typeof(bool), false);
                AddColumn(this, "useSatW4", typeof(bool), false);
                AddColumn(this, "useSatW5", typeof(bool), false);
                AddColumn(this, "useSun", typeof(bool), false);
                AddColumn(this, "useSunHour", typeof(int), 0);
                AddColumn(this, "useSunW1", typeof(bool), false);
                AddColumn(this, "useSunW2", typeof(bool), false);
                AddColumn(this, "useSunW3", typeof(bool), false);
                AddColumn(this, "useSunW4", typeof(bool), false);
                AddColumn(this, "useSunW5", typeof(bool), false);
                AddColumn(this, "useFriday", typeof(bool), false);
                AddColumn(this, "useFridayHour", typeof(int), 0);
                AddColumn(this, "useFridayW1", typeof(bool), false);
                AddColumn(this, "useFridayW2", typeof(bool), false);
                AddColumn(this, "useFridayW3", typeof(bool), false);
                AddColumn(this, "useFridayW4", typeof(bool), false);
                AddColumn(this, "useFridayW5", typeof(bool), false);
                AddColumn(this, "useMallLimit", typeof(bool), false);
                AddColumn(this, "useMallLimitCode", typeof(string), "");
                AddColumn(this, "useMaxProdCount", typeof(bool), false);
                AddColumn(this, "useMaxProdCountQty", typeof(int), 0);
                AddColumn(this, "useTidLimit", typeof(bool), false);
                AddColumn(this, "useTidLimitCode", typeof(string), "");
                AddColumn(this, "useNotifyEMail", typeof(bool), false);
                AddColumn(this, "useNotifyEmail_Address", typeof(string), "");
                AddColumn(this, "useNotifySMS", typeof(bool), false);
                AddColumn(this, "useNotifySMS_Mobile", typeof(string), "");
                AddColumn(this, "useNotifySMS_Dont", typeof(bool), false);
                AddColumn(this, "useNotifySMS_DontStartTime", typeof(string), "");
                AddColumn(this, "useNotifySMS_DontEndTime", typeof(string), "");
            }

            public PASConfigRow this[int index]
            {
                get { return (PASConfigRow)this.Rows[index]; }
            }

            public PASConfigRow NewPASConfigRow()
            {
                return (PASConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new PASConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PASConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PASConfigRow);
            }
        }

        public partial class PASConfigRow : TypedRow
        {
            internal PASConfigRow(DataRowBuilder rb) : base(rb) { }
            public string RunningID { get { return Get<string>("RunningID"); } set { this["RunningID"] = value; } }
            public DateTime RunningStartedTime { get { return Get<DateTime>("RunningStartedTime"); } set { this["RunningStartedTime"] = value; } }
            public string Status { get { return Get<string>("Status"); } set { this["Status"] = value; } }
            public bool useException1 { get { return Get<bool>("useException1"); } set { this["useException1"] = value; } }
            public string useException1StartTime { get { return Get<string>("useException1StartTime"); } set { this["useException1StartTime"] = value; } }
            public string useException1EndTime { get { return Get<string>("useException1EndTime"); } set { this["useException1EndTime"] = value; } }
            public bool useException2 { get { return Get<bool>("useException2"); } set { this["useException2"] = value; } }
            public string useException2StartTime { get { return Get<string>("useException2StartTime"); } set { this["useException2StartTime"] = value; } }
            public string useException2EndTime { get { return Get<string>("useException2EndTime"); } set { this["useException2EndTime"] = value; } }
            public bool useException3 { get { return Get<bool>("useException3"); } set { this["useException3"] = value; } }
            public string useException3StartTime { get { return Get<string>("useException3StartTime"); } set { this["useException3StartTime"] = value; } }
            public string useException3EndTime { get { return Get<string>("useException3EndTime"); } set { this["useException3EndTime"] = value; } }
            public bool useExceptionByDate { get { return Get<bool>("useExceptionByDate"); } set { this["useExceptionByDate"] = value; } }
            public string useExceptionByDateText { get { return Get<string>("useExceptionByDateText"); } set { this["useExceptionByDateText"] = value; } }
            public bool useNormal { get { return Get<bool>("useNormal"); } set { this["useNormal"] = value; } }
            public int useNormalHour { get { return Get<int>("useNormalHour"); } set { this["useNormalHour"] = value; } }
            public bool useNormalW1 { get { return Get<bool>("useNormalW1"); } set { this["useNormalW1"] = value; } }
            public bool useNormalW2 { get { return Get<bool>("useNormalW2"); } set { this["useNormalW2"] = value; } }
            public bool useNormalW3 { get { return Get<bool>("useNormalW3"); } set { this["useNormalW3"] = value; } }
            public bool useNormalW4 { get { return Get<bool>("useNormalW4"); } set { this["useNormalW4"] = value; } }
            public bool useNormalW5 { get { return Get<bool>("useNormalW5"); } set { this["useNormalW5"] = value; } }
            public bool useSat { get { return Get<bool>("useSat"); } set { this["useSat"] = value; } }
            public int useSatHour { get { return Get<int>("useSatHour"); } set { this["useSatHour"] = value; } }
            public bool useSatW1 { get { return Get<bool>("useSatW1"); } set { this["useSatW1"] = value; } }
            public bool useSatW2 { get { return Get<bool>("useSatW2"); } set { this["useSatW2"] = value; } }
            public bool useSatW3 { get { return Get<bool>("useSatW3"); } set { this["useSatW3"] = value; } }
            public bool useSatW4 { get { return Get<bool>("useSatW4"); } set { this["useSatW4"] = value; } }
            public bool useSatW5 { get { return Get<bool>("useSatW5"); } set { this["useSatW5"] = value; } }
            public bool useSun { get { return Get<bool>("useSun"); } set { this["useSun"] = value; } }
            public int useSunHour { get { return Get<int>("useSunHour"); } set { this["useSunHour"] = value; } }
            public bool useSunW1 { get { return Get<bool>("useSunW1"); } set { this["useSunW1"] = value; } }
            public bool useSunW2 { get { return Get<bool>("useSunW2"); } set { this["useSunW2"] = value; } }
            public bool useSunW3 { get { return Get<bool>("useSunW3"); } set { this["useSunW3"] = value; } }
            public bool useSunW4 { get { return Get<bool>("useSunW4"); } set { this["useSunW4"] = value; } }
            public bool useSunW5 { get { return Get<bool>("useSunW5"); } set { this["useSunW5"] = value; } }
            public bool useFriday { get { return Get<bool>("useFriday"); } set { this["useFriday"] = value; } }
            public int useFridayHour { get { return Get<int>("useFridayHour"); } set { this["useFridayHour"] = value; } }
            public bool useFridayW1 { get { return Get<bool>("useFridayW1"); } set { this["useFridayW1"] = value; } }
            public bool useFridayW2 { get { return Get<bool>("useFridayW2"); } set { this["useFridayW2"] = value; } }
            public bool useFridayW3 { get { return Get<bool>("useFridayW3"); } set { this["useFridayW3"] = value; } }
            public bool useFridayW4 { get { return Get<bool>("useFridayW4"); } set { this["useFridayW4"] = value; } }
            public bool useFridayW5 { get { return Get<bool>("useFridayW5"); } set { this["useFridayW5"] = value; } }
            public bool useMallLimit { get { return Get<bool>("useMallLimit"); } set { this["useMallLimit"] = value; } }
            public string useMallLimitCode { get { return Get<string>("useMallLimitCode"); } set { this["useMallLimitCode"] = value; } }
            public bool useMaxProdCount { get { return Get<bool>("useMaxProdCount"); } set { this["useMaxProdCount"] = value; } }
            public int useMaxProdCountQty { get { return Get<int>("useMaxProdCountQty"); } set { this["useMaxProdCountQty"] = value; } }
            public bool useTidLimit { get { return Get<bool>("useTidLimit"); } set { this["useTidLimit"] = value; } }
            public string useTidLimitCode { get { return Get<string>("useTidLimitCode"); } set { this["useTidLimitCode"] = value; } }
            public bool useNotifyEMail { get { return Get<bool>("useNotifyEMail"); } set { this["useNotifyEMail"] = value; } }
            public string useNotifyEmail_Address { get { return Get<string>("useNotifyEmail_Address"); } set { this["useNotifyEmail_Address"] = value; } }
            public bool useNotifySMS { get { return Get<bool>("useNotifySMS"); } set { this["useNotifySMS"] = value; } }
            public string useNotifySMS_Mobile { get { return Get<string>("useNotifySMS_Mobile"); } set { this["useNotifySMS_Mobile"] = value; } }
            public bool useNotifySMS_Dont { get { return Get<bool>("useNotifySMS_Dont"); } set { this["useNotifySMS_Dont"] = value; } }
            public string useNotifySMS_DontStartTime { get { return Get<string>("useNotifySMS_DontStartTime"); } set { this["useNotifySMS_DontStartTime"] = value; } }
            public string useNotifySMS_DontEndTime { get { return Get<string>("useNotifySMS_DontEndTime"); } set { this["useNotifySMS_DontEndTime"] = value; } }
        }

        /// <summary>
        /// 벨다로 스케쥴러
        /// </summary>
        public partial class HASConfigDataTable : TypedTableBase<HASConfigRow>
        {
            public HASConfigDataTable()
            {
                this.TableName = "HASConfig";
                AddColumn(this, "RunningID", typeof(string), "");
                AddColumn(this, "RunningStartedTime", typeof(DateTime), null);
                AddColumn(this, "Status", typeof(string), "");
                AddColumn(this, "useException1", typeof(bool), false);
                AddColumn(this, "useException1StartTime", typeof(string), "");
                AddColumn(this, "useException1EndTime", typeof(string), "");
                AddColumn(this, "useException2", typeof(bool), false);
                AddColumn(this, "useException2StartTime", typeof(string), "");
                AddColumn(this, "useException2EndTime", typeof(string), "");
                AddColumn(this, "useException3", typeof(bool), false);
                AddColumn(this, "useException3StartTime", typeof(string), "");
                AddColumn(this, "useException3EndTime", typeof(string), "");
                AddColumn(this, "useExceptionByDate", typeof(bool), false);
                AddColumn(this, "useExceptionByDateText", typeof(string), "");
                AddColumn(this, "useNormal", typeof(bool), false);
                AddColumn(this, "useNormalHour", typeof(int), 0);
                AddColumn(this, "useSat", typeof(bool), false);
                AddColumn(this, "useSatHour", typeof(int), 0);
                AddColumn(this, "useSun", typeof(bool), false);
                AddColumn(this, "useSunHour", typeof(int), 0);
                AddColumn(this, "useFriday", typeof(bool), false);
                AddColumn(this, "useFridayHour", typeof(int), 0);
                AddColumn(this, "useMallLimit", typeof(bool), false);
                AddColumn(this, "useMallLimitCode", typeof(string), "");
            }

            public HASConfigRow this[int index]
            {
                get { return (HASConfigRow)this.Rows[index]; }
            }

            public HASConfigRow NewHASConfigRow()
            {
                return (HASConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new HASConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HASConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HASConfigRow);
            }
        }

        public partial class HASConfigRow : TypedRow
        {
            internal HASConfigRow(DataRowBuilder rb) : base(rb) { }
            public string RunningID { get { return Get<string>("RunningID"); } set { this["RunningID"] = value; } }
            public DateTime RunningStartedTime { get { return Get<DateTime>("RunningStartedTime"); } set { this["RunningStartedTime"] = value; } }
            public string Status { get { return Get<string>("Status"); } set { this["Status"] = value; } }
            public bool useException1 { get { return Get<bool>("useException1"); } set { this["useException1"] = value; } }
            public string useException1StartTime { get { return Get<string>("useException1StartTime"); } set { this["useException1StartTime"] = value; } }
            public string useException1EndTime { get { return Get<string>("useException1EndTime"); } set { this["useException1EndTime"] = value; } }
            public bool useException2 { get { return Get<bool>("useException2"); } set { this["useException2"] = value; } }
            public string useException2StartTime { get { return Get<string>("useException2StartTime"); } set { this["useException2StartTime"] = value; } }
            public string useException2EndTime { get { return Get<string>("useException2EndTime"); } set { this["useException2EndTime"] = value; } }
            public bool useException3 { get { return Get<bool>("useException3"); } set { this["useException3"] = value; } }
            public string useException3StartTime { get { return Get<string>("useException3StartTime"); } set { this["useException3StartTime"] = value; } }
            public string useException3EndTime { get { return Get<string>("useException3EndTime"); } set { this["useException3EndTime"] = value; } }
            public bool useExceptionByDate { get { return Get<bool>("useExceptionByDate"); } set { this["useExceptionByDate"] = value; } }
            public string useExceptionByDateText { get { return Get<string>("useExceptionByDateText"); } set { this["useExceptionByDateText"] = value; } }
            public bool useNormal { get { return Get<bool>("useNormal"); } set { this["useNormal"] = value; } }
            public int useNormalHour { get { return Get<int>("useNormalHour"); } set { this["useNormalHour"] = value; } }
            public bool useSat { get { return Get<bool>("useSat"); } set { this["useSat"] = value; } }
            public int useSatHour { get { return Get<int>("useSatHour"); } set { this["useSatHour"] = value; } }
            public bool useSun { get { return Get<bool>("useSun"); } set { this["useSun"] = value; } }
            public int useSunHour { get { return Get<int>("useSunHour"); } set { this["useSunHour"] = value; } }
            public bool useFriday { get { return Get<bool>("useFriday"); } set { this["useFriday"] = value; } }
            public int useFridayHour { get { return Get<int>("useFridayHour"); } set { this["useFridayHour"] = value; } }
            public bool useMallLimit { get { return Get<bool>("useMallLimit"); } set { this["useMallLimit"] = value; } }
            public string useMallLimitCode { get { return Get<string>("useMallLimitCode"); } set { this["useMallLimitCode"] = value; } }
        }

        /// <summary>
        /// 상품 스케쥴러 (시간대별 작업 W1~W15)
        /// </summary>
        public partial class Sen_PASConfigDataTable : TypedTableBase<Sen_PASConfigRow>
        {
            public Sen_PASConfigDataTable()
            {
                this.TableName = "Sen_PASConfig";
                AddColumn(this, "W1_Time", typeof(string), "");
                AddColumn(this, "W1_Work", typeof(string), "");
                AddColumn(this, "W1_SiteCode", typeof(string), "");
                AddColumn(this, "W1_ClassCode", typeof(string), "");
                AddColumn(this, "W1_ClassText", typeof(string), "");
                AddColumn(this, "W1_MaxCnt", typeof(int), 0);
                AddColumn(this, "W1_Day1", typeof(bool), false);
                AddColumn(this, "W1_Day2", typeof(bool), false);
                AddColumn(this, "W1_Day3", typeof(bool), false);
                AddColumn(this, "W1_Day4", typeof(bool), false);
                AddColumn(this, "W1_Day5", typeof(bool), false);
                AddColumn(this, "W1_Day6", typeof(bool), false);
                AddColumn(this, "W1_Day7", typeof(bool), false);
                AddColumn(this, "W2_Time", typeof(string), "");
                AddColumn(this, "W2_Work", typeof(string), "");
                AddColumn(this, "W2_SiteCode", typeof(string), "");
                AddColumn(this, "W2_ClassCode", typeof(string), "");
                AddColumn(this, "W2_ClassText", typeof(string), "");
                AddColumn(this, "W2_MaxCnt", typeof(int), 0);
                AddColumn(this, "W2_Day1", typeof(bool), false);
                AddColumn(this, "W2_Day2", typeof(bool), false);
                AddColumn(this, "W2_Day3", typeof(bool), false);
                AddColumn(this, "W2_Day4", typeof(bool), false);
                AddColumn(this, "W2_Day5", typeof(bool), false);
                AddColumn(this, "W2_Day6", typeof(bool), false);
                AddColumn(this, "W2_Day7", typeof(bool), false);
                AddColumn(this, "W3_Time", typeof(string), "");
                AddColumn(this, "W3_Work", typeof(string), "");
                AddColumn(this, "W3_SiteCode", typeof(string), "");
                AddColumn(this, "W3_ClassCode", typeof(string), "");
                AddColumn(this, "W3_ClassText", typeof(string), "");
                AddColumn(this, "W3_MaxCnt", typeof(int), 0);
                AddColumn(this, "W3_Day1", typeof(bool), false);
                AddColumn(this, "W3_Day2", typeof(bool), false);
                AddColumn(this, "W3_Day3", typeof(bool), false);
                AddColumn(this, "W3_Day4", typeof(bool), false);
                AddColumn(this, "W3_Day5", typeof(bool), false);
                AddColumn(this, "W3_Day6", typeof(bool), false);
                AddColumn(this, "W3_Day7", typeof(bool), false);
                AddColumn(this, "W4_Time", typeof(string), "");
                AddColumn(this, "W4_Work", typeof(string), "");
                AddColumn(this, "W4_SiteCode", typeof(string), "");
                AddColumn(this, "W4_ClassCode", typeof(string), "");
                AddColumn(this, "W4_ClassText", typeof(string), "");
                AddColumn(this, "W4_MaxCnt", typeof(int), 0);
                AddColumn(this, "W4_Day1", typeof(bool), false);
                AddColumn(this, "W4_Day2", typeof(bool), false);
                AddColumn(this, "W4_Day3", typeof(bool), false);
                AddColumn(this, "W4_Day4", typeof(bool), false);
                AddColumn(this, "W4_Day5", typeof(bool), false);
                AddColumn(this, "W4_Day6", typeof(bool), false);
                AddColumn(this, "W4_Day7", typeof(bool), false);
                AddColumn(this, "W5_Time", typeof(string), "");
                AddColumn(this, "W5_Work", typeof(string), "");
                AddColumn(this, "W5_SiteCode", typeof(string), "");
                AddColumn(this, "W5_ClassCode", typeof(string), "");
                AddColumn(this, "W5_ClassText", typeof(string), "");
                AddColumn(this, "W5_MaxCnt", typeof(int), 0);
                AddColumn(this, "W5_Day1", typeof(bool), false);
                AddColumn(this, "W5_Day2", typeof(bool), false);
                AddColumn(this, "W5_Day3", typeof(bool), false);
                AddColumn(this, "W5_Day4", typeof(bool), false);
                AddColumn(this, "W5_Day5", typeof(bool), false);
                AddColumn(this, "W5_Day6", typeof(bool), false);
                AddColumn(this, "W5_Day7", typeof(bool), false);
                AddColumn(this, "W6_Time", typeof(string), "");
                AddColumn(this, "W6_Work", typeof(string), "");
                AddColumn(this, "W6_SiteCode", typeof(string), "");
                AddColumn(this, "W6_ClassCode", typeof(string), "");
                AddColumn(this, "W6_ClassText", typeof(string), "");
                AddColumn(this, "W6_MaxCnt", typeof(int), 0);
                AddColumn(this, "W6_Day1", typeof(bool), false);
                AddColumn(this, "W6_Day2", typeof(bool), false);
                AddColumn(this, "W6_Day3", typeof(bool), false);
                AddColumn(this, "W6_Day4", typeof(bool), false);
                AddColumn(this, "W6_Day5", typeof(bool), false);
                AddColumn(this, "W6_Day6", typeof(bool), false);
                AddColumn(this, "W6_Day7", typeof(bool), false);
                AddColumn(this, "W7_Time", typeof(string), "");
                AddColumn(this, "W7_Work", typeof(string), "");
                AddColumn(this, "W7_SiteCode", typeof(string), "");
                AddColumn(this, "W7_ClassCode", typeof(string), "");
                AddColumn(this, "W7_ClassText", typeof(string), "");
                AddColumn(this, "W7_MaxCnt", typeof(int), 0);
                AddColumn(this, "W7_Day1", typeof(bool), false);
                AddColumn(this, "W7_Day2", typeof(bool), false);
                AddColumn(this, "W7_Day3", typeof(bool), false);
                AddColumn(this, "W7_Day4", typeof(bool), false);
                AddColumn(this, "W7_Day5", typeof(bool), false);
                AddColumn(this, "W7_Day6", typeof(bool), false);
                AddColumn(this, "W7_Day7", typeof(bool), false);
                AddColumn(this, "W8_Time", typeof(string), "");
                AddColumn(this, "W8_Work", typeof(string), "");
                AddColumn(this, "W8_SiteCode", typeof(string), "");
                AddColumn(this, "W8_ClassCode", typeof(string), "");
                AddColumn(this, "W8_ClassText", typeof(string), "");
                AddColumn(this, "W8_MaxCnt", typeof(int), 0);
                AddColumn(this, "W8_Day1", typeof(bool), false);
                AddColumn(this, "W8_Day2", typeof(bool), false);
                AddColumn(this, "W8_Day3", typeof(bool), false);
                AddColumn(this, "W8_Day4", typeof(bool), false);
                AddColumn(this, "W8_Day5", typeof(bool), false);
                AddColumn(this, "W8_Day6", typeof(bool), false);
                AddColumn(this, "W8_Day7", typeof(bool), false);
                AddColumn(this, "W9_Time", typeof(string), "");
                AddColumn(this, "W9_Work", typeof(string), "");
                AddColumn(this, "W9_SiteCode", typeof(string), "");
                AddColumn(this, "W9_ClassCode", typeof(string), "");
                AddColumn(this, "W9_ClassText", typeof(string), "");
                AddColumn(this, "W9_MaxCnt", typeof(int), 0);
                AddColumn(this, "W9_Day1", typeof(bool), false);
                AddColumn(this, "W9_Day2", typeof(bool), false);
                AddColumn(this, "W9_Day3", typeof(bool), false);
                AddColumn(this, "W9_Day4", typeof(bool), false);
                AddColumn(this, "W9_Day5", typeof(bool), false);
                AddColumn(this, "W9_Day6", typeof(bool), false);
                AddColumn(this, "W9_Day7", typeof(bool), false);
                AddColumn(this, "W10_Time", typeof(string), "");
                AddColumn(this, "W10_Work", typeof(string), "");
                AddColumn(this, "W10_SiteCode", typeof(string), "");
                AddColumn(this, "W10_ClassCode", typeof(string), "");
                AddColumn(this, "W10_ClassText", typeof(string), "");
                AddColumn(this, "W10_MaxCnt", typeof(int), 0);
                AddColumn(this, "W10_Day1", typeof(bool), false);
                AddColumn(this, "W10_Day2", typeof(bool), false);
                AddColumn(this, "W10_Day3", typeof(bool), false);
                AddColumn(this, "W10_Day4", typeof(bool), false);
                AddColumn(this, "W10_Day5", typeof(bool), false);
                AddColumn(this, "W10_Day6", typeof(bool), false);
                AddColumn(this, "W10_Day7", typeof(bool), false);
                AddColumn(this, "W11_Time", typeof(string), "");
                AddColumn(this, "W11_Work", typeof(string), "");
                AddColumn(this, "W11_SiteCode", typeof(string), "");
                AddColumn(this, "W11_ClassCode", typeof(string), "");
                AddColumn(this, "W11_ClassText", typeof(string), "");
                AddColumn(this, "W11_MaxCnt", typeof(int), 0);
                AddColumn(this, "W11_Day1", typeof(bool), false);
                AddColumn(this, "W11_Day2", typeof(bool), false);
                AddColumn(this, "W11_Day3", typeof(bool), false);
                AddColumn(this, "W11_Day4", typeof(bool), false);
                AddColumn(this, "W11_Day5", typeof(bool), false);
                AddColumn(this, "W11_Day6", typeof(bool), false);
                AddColumn(this, "W11_Day7", typeof(bool), false);
                AddColumn(this, "W12_Time", typeof(string), "");
                AddColumn(this, "W12_Work", typeof(string), "");
                AddColumn(this, "W12_SiteCode", typeof(string), "");
                AddColumn(this, "W12_ClassCode", typeof(string), "");
                AddColumn(this, "W12_ClassText", typeof(string), "");
                AddColumn(this, "W12_MaxCnt", typeof(int), 0);
                AddColumn(this, "W12_Day1", typeof(bool), false);
                AddColumn(this, "W12_Day2", typeof(bool), false);
                AddColumn(this, "W12_Day3", typeof(bool), false);
                AddColumn(this, "W12_Day4", typeof(bool), false);
                AddColumn(this, "W12_Day5", typeof(bool), false);
                AddColumn(this, "W12_Day6", typeof(bool), false);
                AddColumn(this, "W12_Day7", typeof(bool), false);
                AddColumn(this, "W13_Time", typeof(string), "");
                AddColumn(this, "W13_Work", typeof(string), "");
                AddColumn(this, "W13_SiteCode", typeof(string), "");
                AddColumn(this, "W13_ClassCode", typeof(string), "");
                AddColumn(this, "W13_ClassText", typeof(string), "");
                AddColumn(this, "W13_MaxCnt", typeof(int), 0);
                AddColumn(this, "W13_Day1", typeof(bool), false);
                AddColumn(this, "W13_Day2", typeof(bool), false);
                AddColumn(this, "W13_Day3", typeof(bool), false);
                AddColumn(this, "W13_Day4", typeof(bool), false);
                AddColumn(this, "W13_Day5", typeof(bool), false);
                AddColumn(this, "W13_Day6", typeof(bool), false);
                AddColumn(this, "W13_Day7", typeof(bool), false);
                AddColumn(this, "W14_Time", typeof(string), "");
                AddColumn(this, "W14_Work", typeof(string), "");
                AddColumn(this, "W14_SiteCode", typeof(string), "");
                AddColumn(this, "W14_ClassCode", typeof(string), "");
                AddColumn(this, "W14_ClassText", typeof(string), "");
                AddColumn(this, "W14_MaxCnt", typeof(int), 0);
                AddColumn(this, "W14_Day1", typeof(bool), false);
                AddColumn(this, "W14_Day2", typeof(bool), false);
                AddColumn(this, "W14_Day3", typeof(bool), false);
                AddColumn(this, "W14_Day4", typeof(bool), false);
                AddColumn(this, "W14_Day5", typeof(bool), false);
                AddColumn(this, "W14_Day6", typeof(bool), false);
                AddColumn(this, "W14_Day7", typeof(bool), false);
                AddColumn(this, "W15_Time", typeof(string), "");
                AddColumn(this, "W15_Work", typeof(string), "");
                AddColumn(this, "W15_SiteCode", typeof(string), "");
                AddColumn(this, "W15_ClassCode", typeof(string), "");
                AddColumn(this, "W15_ClassText", typeof(string), "");
                AddColumn(this, "W15_MaxCnt", typeof(int), 0);
                AddColumn(this, "W15_Day1", typeof(bool), false);
                AddColumn(this, "W15_Day2", typeof(bool), false);
                AddColumn(this, "W15_Day3", typeof(bool), false);
                AddColumn(this, "W15_Day4", typeof(bool), false);
                AddColumn(this, "W15_Day5", typeof(bool), false);
                AddColumn(this, "W15_Day6", typeof(bool), false);
                AddColumn(this, "W15_Day7", typeof(bool), false);
            }

            public Sen_PASConfigRow this[int index]
            {
                get { return (Sen_PASConfigRow)this.Rows[index]; }
            }

            public Sen_PASConfigRow NewSen_PASConfigRow()
            {
                return (Sen_PASConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new Sen_PASConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Sen_PASConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Sen_PASConfigRow);
            }
        }

        public partial class Sen_PASConfigRow : TypedRow
        {
            internal Sen_PASConfigRow(DataRowBuilder rb) : base(rb) { }
            public string W1_Time { get { return Get<string>("W1_Time"); } set { this["W1_Time"] = value; } }
            public string W1_Work { get { return Get<string>("W1_Work"); } set { this["W1_Work"] = value; } }
            public string W1_SiteCode { get { return Get<string>("W1_SiteCode"); } set { this["W1_SiteCode"] = value; } }
            public string W1_ClassCode { get { return Get<string>("W1_ClassCode"); } set { this["W1_ClassCode"] = value; } }
            public string W1_ClassText { get { return Get<string>("W1_ClassText"); } set { this["W1_ClassText"] = value; } }
            public int W1_MaxCnt { get { return Get<int>("W1_MaxCnt"); } set { this["W1_MaxCnt"] = value; } }
            public bool W1_Day1 { get { return Get<bool>("W1_Day1"); } set { this["W1_Day1"] = value; } }
            public bool W1_Day2 { get { return Get<bool>("W1_Day2"); } set { this["W1_Day2"] = value; } }
            public bool W1_Day3 { get { return Get<bool>("W1_Day3"); } set { this["W1_Day3"] = value; } }
            public bool W1_Day4 { get { return Get<bool>("W1_Day4"); } set { this["W1_Day4"] = value; } }
            public bool W1_Day5 { get { return Get<bool>("W1_Day5"); } set { this["W1_Day5"] = value; } }
            public bool W1_Day6 { get { return Get<bool>("W1_Day6"); } set { this["W1_Day6"] = value; } }
            public bool W1_Day7 { get { return Get<bool>("W1_Day7"); } set { this["W1_Day7"] = value; } }
            public string W2_Time { get { return Get<string>("W2_Time"); } set { this["W2_Time"] = value; } }
            public string W2_Work { get { return Get<string>("W2_Work"); } set { this["W2_Work"] = value; } }
            public string W2_SiteCode { get { return Get<string>("W2_SiteCode"); } set { this["W2_SiteCode"] = value; } }
            public string W2_ClassCode { get { return Get<string>("W2_ClassCode"); } set { this["W2_ClassCode"] = value; } }
            public string W2_ClassText { get { return Get<string>("W2_ClassText"); } set { this["W2_ClassText"] = value; } }
            public int W2_MaxCnt { get { return Get<int>("W2_MaxCnt"); } set { this["W2_MaxCnt"] = value; } }
            public bool W2_Day1 { get { return Get<bool>("W2_Day1"); } set { this["W2_Day1"] = value; } }
            public bool W2_Day2 { get { return Get<bool>("W2_Day2"); } set { this["W2_Day2"] = value; } }
            public bool W2_Day3 { get { return Get<bool>("W2_Day3"); } set { this["W2_Day3"] = value; } }
            public bool W2_Day4 { get { return Get<bool>("W2_Day4"); } set { this["W2_Day4"] = value; } }
            public bool W2_Day5 { get { return Get<bool>("W2_Day5"); } set { this["W2_Day5"] = value; } }
            public bool W2_Day6 { get { return Get<bool>("W2_Day6"); } set { this["W2_Day6"] = value; } }
            public bool W2_Day7 { get { return Get<bool>("W2_Day7"); } set { this["W2_Day7"] = value; } }
            public string W3_Time { get { return Get<string>("W3_Time"); } set { this["W3_Time"] = value; } }
            public string W3_Work { get { return Get<string>("W3_Work"); } set { this["W3_Work"] = value; } }
            public string W3_SiteCode { get { return Get<string>("W3_SiteCode"); } set { this["W3_SiteCode"] = value; } }
            public string W3_ClassCode { get { return Get<string>("W3_ClassCode"); } set { this["W3_ClassCode"] = value; } }
            public string W3_ClassText { get { return Get<string>("W3_ClassText"); } set { this["W3_ClassText"] = value; } }
            public int W3_MaxCnt { get { return Get<int>("W3_MaxCnt"); } set { this["W3_MaxCnt"] = value; } }
            public bool W3_Day1 { get { return Get<bool>("W3_Day1"); } set { this["W3_Day1"] = value; } }
            public bool W3_Day2 { get { return Get<bool>("W3_Day2"); } set { this["W3_Day2"] = value; } }
            public bool W3_Day3 { get { return Get<bool>("W3_Day3"); } set { this["W3_Day3"] = value; } }
            public bool W3_Day4 { get { return Get<bool>("W3_Day4"); } set { this["W3_Day4"] = value; } }
            public bool W3_Day5 { get { return Get<bool>("W3_Day5"); } set { this["W3_Day5"] = value; } }
            public bool W3_Day6 { get { return Get<bool>("W3_Day6"); } set { this["W3_Day6"] = value; } }
            public bool W3_Day7 { get { return Get<bool>("W3_Day7"); } set { this["W3_Day7"] = value; } }
            public string W4_Time { get { return Get<string>("W4_Time"); } set { this["W4_Time"] = value; } }
            public string W4_Work { get { return Get<string>("W4_Work"); } set { this["W4_Work"] = value; } }
            public string W4_SiteCode { get { return Get<string>("W4_SiteCode"); } set { this["W4_SiteCode"] = value; } }
            public string W4_ClassCode { get { return Get<string>("W4_ClassCode"); } set { this["W4_ClassCode"] = value; } }
            public string W4_ClassText { get { return Get<string>("W4_ClassText"); } set { this["W4_ClassText"] = value; } }
            public int W4_MaxCnt { get { return Get<int>("W4_MaxCnt"); } set { this["W4_MaxCnt"] = value; } }
            public bool W4_Day1 { get { return Get<bool>("W4_Day1"); } set { this["W4_Day1"] = value; } }
            public bool W4_Day2 { get { return Get<bool>("W4_Day2"); } set { this["W4_Day2"] = value; } }
            public bool W4_Day3 { get { return Get<bool>("W4_Day3"); } set { this["W4_Day3"] = value; } }
            public bool W4_Day4 { get { return Get<bool>("W4_Day4"); } set { this["W4_Day4"] = value; } }
            public bool W4_Day5 { get { return Get<bool>("W4_Day5"); } set { this["W4_Day5"] = value; } }
            public bool W4_Day6 { get { return Get<bool>("W4_Day6"); } set { this["W4_Day6"] = value; } }
            public bool W4_Day7 { get { return Get<bool>("W4_Day7"); } set { this["W4_Day7"] = value; } }
            public string W5_Time { get { return Get<string>("W5_Time"); } set { this["W5_Time"] = value; } }
            public string W5_Work { get { return Get<string>("W5_Work"); } set { this["W5_Work"] = value; } }
            public string W5_SiteCode { get { return Get<string>("W5_SiteCode"); } set { this["W5_SiteCode"] = value; } }
            public string W5_ClassCode { get { return Get<string>("W5_ClassCode"); } set { this["W5_ClassCode"] = value; } }
            public string W5_ClassText { get { return Get<string>("W5_ClassText"); } set { this["W5_ClassText"] = value; } }
            public int W5_MaxCnt { get { return Get<int>("W5_MaxCnt"); } set { this["W5_MaxCnt"] = value; } }
            public bool W5_Day1 { get { return Get<bool>("W5_Day1"); } set { this["W5_Day1"] = value; } }
            public bool W5_Day2 { get { return Get<bool>("W5_Day2"); } set { this["W5_Day2"] = value; } }
            public bool W5_Day3 { get { return Get<bool>("W5_Day3"); } set { this["W5_Day3"] = value; } }
            public bool W5_Day4 { get { return Get<bool>("W5_Day4"); } set { this["W5_Day4"] = value; } }
            public bool W5_Day5 { get { return Get<bool>("W5_Day5"); } set { this["W5_Day5"] = value; } }
            public bool W5_Day6 { get { return Get<bool>("W5_Day6"); } set { this["W5_Day6"] = value; } }
            public bool W5_Day7 { get { return Get<bool>("W5_Day7"); } set { this["W5_Day7"] = value; } }
            public string W6_Time { get { return Get<string>("W6_Time"); } set { this["W6_Time"] = value; } }
            public string W6_Work { get { return Get<string>("W6_Work"); } set { this["W6_Work"] = value; } }
            public string W6_SiteCode { get { return Get<string>("W6_SiteCode"); } set { this["W6_SiteCode"] = value; } }
            public string W6_ClassCode { get { return Get<string>("W6_ClassCode"); } set { this["W6_ClassCode"] = value; } }
            public string W6_ClassText { get { return Get<string>("W6_ClassText"); } set { this["W6_ClassText"] = value; } }
            public int W6_MaxCnt { get { return Get<int>("W6_MaxCnt"); } set { this["W6_MaxCnt"] = value; } }
            public bool W6_Day1 { get { return Get<bool>("W6_Day1"); } set { this["W6_Day1"] = value; } }
            public bool W6_Day2 { get { return Get<bool>("W6_Day2"); } set { this["W6_Day2"] = value; } }
            public bool W6_Day3 { get { return Get<bool>("W6_Day3"); } set { this["W6_Day3"] = value; } }
            public bool W6_Day4 { get { return Get<bool>("W6_Day4"); } set { this["W6_Day4"] = value; } }
            public bool W6_Day5 { get { return Get<bool>("W6_Day5"); } set { this["W6_Day5"] = value; } }
            public bool W6_Day6 { get { return Get<bool>("W6_Day6"); } set { this["W6_Day6"] = value; } }
            public bool W6_Day7 { get { return Get<bool>("W6_Day7"); } set { this["W6_Day7"] = value; } }
            public string W7_Time { get { return Get<string>("W7_Time"); } set { this["W7_Time"] = value; } }
            public string W7_Work { get { return Get<string>("W7_Work"); } set { this["W7_Work"] = value; } }
            public string W7_SiteCode { get { return Get<string>("W7_SiteCode"); } set { this["W7_SiteCode"] = value; } }
            public string W7_ClassCode { get { return Get<string>("W7_ClassCode"); } set { this["W7_ClassCode"] = value; } }
            public string W7_ClassText { get { return Get<string>("W7_ClassText"); } set { this["W7_ClassText"] = value; } }
            public int W7_MaxCnt { get { return Get<int>("W7_MaxCnt"); } set { this["W7_MaxCnt"] = value; } }
            public bool W7_Day1 { get { return Get<bool>("W7_Day1"); } set { this["W7_Day1"] = value; } }
            public bool W7_Day2 { get { return Get<bool>("W7_Day2"); } set { this["W7_Day2"] = value; } }
            public bool W7_Day3 { get { return Get<bool>("W7_Day3"); } set { this["W7_Day3"] = value; } }
            public bool W7_Day4 { get { return Get<bool>("W7_Day4"); } set { this["W7_Day4"] = value; } }
            public bool W7_Day5 { get { return Get<bool>("W7_Day5"); } set { this["W7_Day5"] = value; } }
            public bool W7_Day6 { get { return Get<bool>("W7_Day6"); } set { this["W7_Day6"] = value; } }
            public bool W7_Day7 { get { return Get<bool>("W7_Day7"); } set { this["W7_Day7"] = value; } }
            public string W8_Time { get { return Get<string>("W8_Time"); } set { this["W8_Time"] = value; } }
            public string W8_Work { get { return Get<string>("W8_Work"); } set { this["W8_Work"] = value; } }
            public string W8_SiteCode { get { return Get<string>("W8_SiteCode"); } set { this["W8_SiteCode"] = value; } }
            public string W8_ClassCode { get { return Get<string>("W8_ClassCode"); } set { this["W8_ClassCode"] = value; } }
            public string W8_ClassText { get { return Get<string>("W8_ClassText"); } set { this["W8_ClassText"] = value; } }
            public int W8_MaxCnt { get { return Get<int>("W8_MaxCnt"); } set { this["W8_MaxCnt"] = value; } }
            public bool W8_Day1 { get { return Get<bool>("W8_Day1"); } set { this["W8_Day1"] = value; } }
            public bool W8_Day2 { get { return Get<bool>("W8_Day2"); } set { this["W8_Day2"] = value; } }
            public bool W8_Day3 { get { return Get<bool>("W8_Day3"); } set { this["W8_Day3"] = value; } }
            public bool W8_Day4 { get { return Get<bool>("W8_Day4"); } set { this["W8_Day4"] = value; } }
            public bool W8_Day5 { get { return Get<bool>("W8_Day5"); } set { this["W8_Day5"] = value; } }
            public bool W8_Day6 { get { return Get<bool>("W8_Day6"); } set { this["W8_Day6"] = value; } }
            public bool W8_Day7 { get { return Get<bool>("W8_Day7"); } set { this["W8_Day7"] = value; } }
            public string W9_Time { get { return Get<string>("W9_Time"); } set { this["W9_Time"] = value; } }
            public string W9_Work { get { return Get<string>("W9_Work"); } set { this["W9_Work"] = value; } }
            public string W9_SiteCode { get { return Get<string>("W9_SiteCode"); } set { this["W9_SiteCode"] = value; } }
            public string W9_ClassCode { get { return Get<string>("W9_ClassCode"); } set { this["W9_ClassCode"] = value; } }
            public string W9_ClassText { get { return Get<string>("W9_ClassText"); } set { this["W9_ClassText"] = value; } }
            public int W9_MaxCnt { get { return Get<int>("W9_MaxCnt"); } set { this["W9_MaxCnt"] = value; } }
            public bool W9_Day1 { get { return Get<bool>("W9_Day1"); } set { this["W9_Day1"] = value; } }
            public bool W9_Day2 { get { return Get<bool>("W9_Day2"); } set { this["W9_Day2"] = value; } }
            public bool W9_Day3 { get { return Get<bool>("W9_Day3"); } set { this["W9_Day3"] = value; } }
            public bool W9_Day4 { get { return Get<bool>("W9_Day4"); } set { this["W9_Day4"] = value; } }
            public bool W9_Day5 { get { return Get<bool>("W9_Day5"); } set { this["W9_Day5"] = value; } }
            public bool W9_Day6 { get { return Get<bool>("W9_Day6"); } set { this["W9_Day6"] = value; } }
            public bool W9_Day7 { get { return Get<bool>("W9_Day7"); } set { this["W9_Day7"] = value; } }
            public string W10_Time { get { return Get<string>("W10_Time"); } set { this["W10_Time"] = value; } }
            public string W10_Work { get { return Get<string>("W10_Work"); } set { this["W10_Work"] = value; } }
            public string W10_SiteCode { get { return Get<string>("W10_SiteCode"); } set { this["W10_SiteCode"] = value; } }
            public string W10_ClassCode { get { return Get<string>("W10_ClassCode"); } set { this["W10_ClassCode"] = value; } }
            public string W10_ClassText { get { return Get<string>("W10_ClassText"); } set { this["W10_ClassText"] = value; } }
            public int W10_MaxCnt { get { return Get<int>("W10_MaxCnt"); } set { this["W10_MaxCnt"] = value; } }
            public bool W10_Day1 { get { return Get<bool>("W10_Day1"); } set { this["W10_Day1"] = value; } }
            public bool W10_Day2 { get { return Get<bool>("W10_Day2"); } set { this["W10_Day2"] = value; } }
            public bool W10_Day3 { get { return Get<bool>("W10_Day3"); } set { this["W10_Day3"] = value; } }
            public bool W10_Day4 { get { return Get<bool>("W10_Day4"); } set { this["W10_Day4"] = value; } }
            public bool W10_Day5 { get { return Get<bool>("W10_Day5"); } set { this["W10_Day5"] = value; } }
            public bool W10_Day6 { get { return Get<bool>("W10_Day6"); } set { this["W10_Day6"] = value; } }
            public bool W10_Day7 { get { return Get<bool>("W10_Day7"); } set { this["W10_Day7"] = value; } }
            public string W11_Time { get { return Get<string>("W11_Time"); } set { this["W11_Time"] = value; } }
            public string W11_Work { get { return Get<string>("W11_Work"); } set { this["W11_Work"] = value; } }
            public string W11_SiteCode { get { return Get<string>("W11_SiteCode"); } set { this["W11_SiteCode"] = value; } }
            public string W11_ClassCode { get { return Get<string>("W11_ClassCode"); } set { this["W11_ClassCode"] = value; } }
            public string W11_ClassText { get { return Get<string>("W11_ClassText"); } set { this["W11_ClassText"] = value; } }
            public int W11_MaxCnt { get { return Get<int>("W11_MaxCnt"); } set { this["W11_MaxCnt"] = value; } }
            public bool W11_Day1 { get { return Get<bool>("W11_Day1"); } set { this["W11_Day1"] = value; } }
            public bool W11_Day2 { get { return Get<bool>("W11_Day2"); } set { this["W11_Day2"] = value; } }
            public bool W11_Day3 { get { return Get<bool>("W11_Day3"); } set { this["W11_Day3"] = value; } }
            public bool W11_Day4 { get { return Get<bool>("W11_Day4"); } set { this["W11_Day4"] = value; } }
            public bool W11_Day5 { get { return Get<bool>("W11_Day5"); } set { this["W11_Day5"] = value; } }
            public bool W11_Day6 { get { return Get<bool>("W11_Day6"); } set { this["W11_Day6"] = value; } }
            public bool W11_Day7 { get { return Get<bool>("W11_Day7"); } set { this["W11_Day7"] = value; } }
            public string W12_Time { get { return Get<string>("W12_Time"); } set { this["W12_Time"] = value; } }
            public string W12_Work { get { return Get<string>("W12_Work"); } set { this["W12_Work"] = value; } }
            public string W12_SiteCode { get { return Get<string>("W12_SiteCode"); } set { this["W12_SiteCode"] = value; } }
            public string W12_ClassCode { get { return Get<string>("W12_ClassCode"); } set { this["W12_ClassCode"] = value; } }
            public string W12_ClassText { get { return Get<string>("W12_ClassText"); } set { this["W12_ClassText"] = value; } }
            public int W12_MaxCnt { get { return Get<int>("W12_MaxCnt"); } set { this["W12_MaxCnt"] = value; } }
            public bool W12_Day1 { get { return Get<bool>("W12_Day1"); } set { this["W12_Day1"] = value; } }
            public bool W12_Day2 { get { return Get<bool>("W12_Day2"); } set { this["W12_Day2"] = value; } }
            public bool W12_Day3 { get { return Get<bool>("W12_Day3"); } set { this["W12_Day3"] = value; } }
            public bool W12_Day4 { get { return Get<bool>("W12_Day4"); } set { this["W12_Day4"] = value; } }
            public bool W12_Day5 { get { return Get<bool>("W12_Day5"); } set { this["W12_Day5"] = value; } }
            public bool W12_Day6 { get { return Get<bool>("W12_Day6"); } set { this["W12_Day6"] = value; } }
            public bool W12_Day7 { get { return Get<bool>("W12_Day7"); } set { this["W12_Day7"] = value; } }
            public string W13_Time { get { return Get<string>("W13_Time"); } set { this["W13_Time"] = value; } }
            public string W13_Work { get { return Get<string>("W13_Work"); } set { this["W13_Work"] = value; } }
            public string W13_SiteCode { get { return Get<string>("W13_SiteCode"); } set { this["W13_SiteCode"] = value; } }
            public string W13_ClassCode { get { return Get<string>("W13_ClassCode"); } set { this["W13_ClassCode"] = value; } }
            public string W13_ClassText { get { return Get<string>("W13_ClassText"); } set { this["W13_ClassText"] = value; } }
            public int W13_MaxCnt { get { return Get<int>("W13_MaxCnt"); } set { this["W13_MaxCnt"] = value; } }
            public bool W13_Day1 { get { return Get<bool>("W13_Day1"); } set { this["W13_Day1"] = value; } }
            public bool W13_Day2 { get { return Get<bool>("W13_Day2"); } set { this["W13_Day2"] = value; } }
            public bool W13_Day3 { get { return Get<bool>("W13_Day3"); } set { this["W13_Day3"] = value; } }
            public bool W13_Day4 { get { return Get<bool>("W13_Day4"); } set { this["W13_Day4"] = value; } }
            public bool W13_Day5 { get { return Get<bool>("W13_Day5"); } set { this["W13_Day5"] = value; } }
            public bool W13_Day6 { get { return Get<bool>("W13_Day6"); } set { this["W13_Day6"] = value; } }
            public bool W13_Day7 { get { return Get<bool>("W13_Day7"); } set { this["W13_Day7"] = value; } }
            public string W14_Time { get { return Get<string>("W14_Time"); } set { this["W14_Time"] = value; } }
            public string W14_Work { get { return Get<string>("W14_Work"); } set { this["W14_Work"] = value; } }
            public string W14_SiteCode { get { return Get<string>("W14_SiteCode"); } set { this["W14_SiteCode"] = value; } }
            public string W14_ClassCode { get { return Get<string>("W14_ClassCode"); } set { this["W14_ClassCode"] = value; } }
            public string W14_ClassText { get { return Get<string>("W14_ClassText"); } set { this["W14_ClassText"] = value; } }
            public int W14_MaxCnt { get { return Get<int>("W14_MaxCnt"); } set { this["W14_MaxCnt"] = value; } }
            public bool W14_Day1 { get { return Get<bool>("W14_Day1"); } set { this["W14_Day1"] = value; } }
            public bool W14_Day2 { get { return Get<bool>("W14_Day2"); } set { this["W14_Day2"] = value; } }
            public bool W14_Day3 { get { return Get<bool>("W14_Day3"); } set { this["W14_Day3"] = value; } }
            public bool W14_Day4 { get { return Get<bool>("W14_Day4"); } set { this["W14_Day4"] = value; } }
            public bool W14_Day5 { get { return Get<bool>("W14_Day5"); } set { this["W14_Day5"] = value; } }
            public bool W14_Day6 { get { return Get<bool>("W14_Day6"); } set { this["W14_Day6"] = value; } }
            public bool W14_Day7 { get { return Get<bool>("W14_Day7"); } set { this["W14_Day7"] = value; } }
            public string W15_Time { get { return Get<string>("W15_Time"); } set { this["W15_Time"] = value; } }
            public string W15_Work { get { return Get<string>("W15_Work"); } set { this["W15_Work"] = value; } }
            public string W15_SiteCode { get { return Get<string>("W15_SiteCode"); } set { this["W15_SiteCode"] = value; } }
            public string W15_ClassCode { get { return Get<string>("W15_ClassCode"); } set { this["W15_ClassCode"] = value; } }
            public string W15_ClassText { get { return Get<string>("W15_ClassText"); } set { this["W15_ClassText"] = value; } }
            public int W15_MaxCnt { get { return Get<int>("W15_MaxCnt"); } set { this["W15_MaxCnt"] = value; } }
            public bool W15_Day1 { get { return Get<bool>("W15_Day1"); } set { this["W15_Day1"] = value; } }
            public bool W15_Day2 { get { return Get<bool>("W15_Day2"); } set { this["W15_Day2"] = value; } }
            public bool W15_Day3 { get { return Get<bool>("W15_Day3"); } set { this["W15_Day3"] = value; } }
            public bool W15_Day4 { get { return Get<bool>("W15_Day4"); } set { this["W15_Day4"] = value; } }
            public bool W15_Day5 { get { return Get<bool>("W15_Day5"); } set { this["W15_Day5"] = value; } }
            public bool W15_Day6 { get { return Get<bool>("W15_Day6"); } set { this["W15_Day6"] = value; } }
            public bool W15_Day7 { get { return Get<bool>("W15_Day7"); } set { this["W15_Day7"] = value; } }
        }

        /// <summary>
        /// CTI 설정
        /// </summary>
        public partial class CTIConfigDataTable : TypedTableBase<CTIConfigRow>
        {
            public CTIConfigDataTable()
            {
                this.TableName = "CTIConfig";
                AddColumn(this, "SearchType", typeof(string), "");
                AddColumn(this, "Date", typeof(string), "");
                AddColumn(this, "ConnectType", typeof(string), "");
                AddColumn(this, "ViewType", typeof(string), "");
            }

            public CTIConfigRow this[int index]
            {
                get { return (CTIConfigRow)this.Rows[index]; }
            }

            public CTIConfigRow NewCTIConfigRow()
            {
                return (CTIConfigRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new CTIConfigDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CTIConfigRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CTIConfigRow);
            }
        }

        public partial class CTIConfigRow : TypedRow
        {
            internal CTIConfigRow(DataRowBuilder rb) : base(rb) { }
            public string SearchType { get { return Get<string>("SearchType"); } set { this["SearchType"] = value; } }
            public string Date { get { return Get<string>("Date"); } set { this["Date"] = value; } }
            public string ConnectType { get { return Get<string>("ConnectType"); } set { this["ConnectType"] = value; } }
            public string ViewType { get { return Get<string>("ViewType"); } set { this["ViewType"] = value; } }
        }
    }
}
