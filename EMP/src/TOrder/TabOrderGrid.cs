/*
 * Holds the state and lifecycle code of a Windows Forms user control that shows orders in a
 * BeatGrid inside a C1 docking tab, with toolbar and context-menu controls declared as fields. A
 * BeatMysql helper is built lazily, on the first read of m after the control has a parent, and is
 * then cached. The owning TabOrder is found the same way by walking three levels up the parent
 * chain, and it too is cached once found. Assigning CurSiteIdDataList calls RefreshGrid straight
 * away. Dispose releases the designer container, then the helper, CountDataSet and the two combo
 * boxes, and ignores any exception before calling the base Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using Newtonsoft.Json;

namespace EMP.TOrder
{
    public partial class TabOrderGrid : System.Windows.Forms.UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        public bool Loaded;

        /// <summary>
        /// Backing cache for m; it stays null until a read succeeds while the control has a parent.
        /// </summary>
        private CommonLib.BeatMysql _m = null;
        /// <summary>
        /// Returns the cached helper, or builds one from AppData.User.UserConn with
        /// AppData.ShowServerError as the error callback. Before the control is parented it returns
        /// null without caching, so a later read tries again. If the constructor throws, the read
        /// also yields null, nothing is cached, and the next read retries.
        /// </summary>
        public BeatMysql m
        {
            get
            {
                try
                {
                    // Because a parent is required, a control that is never placed in a container
                    // never builds a helper.
                    if (_m == null && this.Parent != null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Created in the constructor and disposed in Dispose, so it is non-null for the control's
        /// working lifetime.
        /// </summary>
        public DataSet CountDataSet;
        public bool isNewWindowMode = false;
        public bool saving = false;
        /// <summary>
        /// Static, so one value is shared by every TabOrderGrid instance rather than kept per grid.
        /// </summary>
        public static int real_deleted_order_count = 0;

        private int NowPage;
        private int PageLimit;
        public int TotalData;
        public int TotalDataQoo10;
        private int TotalPage;
        /// <summary>
        /// Starts as an empty dictionary, so entries can be added without a null check.
        /// </summary>
        public Dictionary<string, string> isNewWindowWhere = new Dictionary<string, string>();
        private int CurrentPK;
        private Row CurrentRow;

        private DMall _Mall;
        /// <summary>
        /// Plain wrapper over _Mall with no side effects, unlike CurSiteIdDataList, whose setter
        /// refreshes the grid.
        /// </summary>
        public DMall Mall
        {
            get
            {
                return _Mall;
            }
            set
            {
                _Mall = value;
            }
        }

        private ComboBox SenderComboBox;
        private ComboBox CustomerComboBox;
        private List<SiteIdData> _CurSiteIdDataList;
        public List<SiteIdData> CurSiteIdDataList
        {
            get
            {
                return _CurSiteIdDataList;
            }
            // Each assignment triggers a refresh, even when the new value is null or the same list
            // that was already set.
            set
            {
                _CurSiteIdDataList = value;
                // Called with an empty string after the field is updated, so RefreshGrid already
                // sees the new list.
                this.RefreshGrid("");
            }
        }

        TabOrder _ParentTabOrder = null;
        /// <summary>
        /// Looks three Parent levels up and casts the result with 'as'. If any level is null, the
        /// NullReferenceException is swallowed. If the ancestor is not a TabOrder, the cast gives
        /// null. Either way null is returned and nothing is cached, so the next read walks the
        /// chain again. Once a TabOrder is found, later reads return it even if the control is
        /// moved.
        /// </summary>
        public TabOrder ParentTabOrder
        {
            get
            {
                if (_ParentTabOrder == null)
                {
                    try
                    {
                        _ParentTabOrder = (this.Parent.Parent.Parent as TabOrder);
                    }
                    catch
                    {
                    }
                }
                return _ParentTabOrder;
            }
        }

        public bool isSearchDoing = false;

        private bool reviewSenderInfoRegeist = true;

        /// <summary>
        /// Order matters here. DoubleBuffered is set first, and a failure to read
        /// Program.UseDoubleBuffered is ignored, which leaves the default. InitializeComponent then
        /// creates the designer fields. InitBy and the grid setting come after it because both
        /// dereference those fields.
        /// </summary>
        public TabOrderGrid()
        {
            try
            {
                this.DoubleBuffered = Program.UseDoubleBuffered;
            }
            catch
            {

            }
            // Must run before InitBy and the grid line below; otherwise tabMaster and grid would
            // still be null when they are used.
            InitializeComponent();
            this.CountDataSet = new System.Data.DataSet();
            this.InitBy();
            this.grid.TrimEnd = false;
        }


        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check. Handlers
        /// added later run after this no-op.
        /// </summary>
        public event EventHandler OnAfterRefresh = (a, b) => { };
        Dictionary<string, string> DicWh = new Dictionary<string, string>();

        double xxxxx = 0;

        /// <summary>
        /// Copies the back and fore colors from Program.t onto the control, then copies the
        /// control's new back color onto tabMaster. If any step throws, the rest are skipped, and
        /// whatever colors were already set are kept.
        /// </summary>
        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
                // Reads this.BackColor, which the line above just assigned, so the tab matches the
                // control.
                this.tabMaster.BackColor = this.BackColor;
            }
            catch { }
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true and it exists. The try
        /// block runs whatever the flag is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                // Goes through the m property, so the value disposed is whatever that getter
                // returns at this point; the null-conditional skips a null result.
                this.m?.Dispose();

                // These run in sequence inside one try, so an exception from an earlier Dispose
                // skips the ones after it.
                this.CountDataSet?.Dispose();
                this.SenderComboBox?.Dispose();
                this.CustomerComboBox?.Dispose();
            }
            catch
            {
            }
            // Always reached, because the try above swallows every exception.
            base.Dispose(disposing);
        }

        #region Variable

        /// <summary>
        /// Designer container released by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btSave;
        private System.Windows.Forms.ToolStripButton btExcelDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ProductURLView;
        private System.Windows.Forms.ToolStripMenuItem OrderDetailViewBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem CopyOrderBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem OrderTrackingBT;
        private System.Windows.Forms.ToolStripMenuItem OrderSMSBT;
        private System.Windows.Forms.ToolStripMenuItem StateChangeMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 블랙리스트관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 상품명변경toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 도서산간지역관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.TextBox NewWindowPKs;
        public System.Windows.Forms.ToolStrip toolStrip2;
        public C1.Win.C1Command.C1DockingTabPage tab1;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton btPrint;
        private System.Windows.Forms.ToolStripButton btExcelUp;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private BeatGrid grid;
        private System.Windows.Forms.ToolStripMenuItem OrderCustomerCh;
        private System.Windows.Forms.ToolStripMenuItem 브랜드단어toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem 화이트리스트관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem exchangeOrderBT;
        private System.Windows.Forms.ToolStripMenuItem toExchangeOrderBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem 공급가매칭toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SmartRuleAddBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton btSMS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem WpriceRuleAddBT;
        private System.Windows.Forms.ToolStripMenuItem WhiteRuleAddBT;
        private System.Windows.Forms.ToolStripMenuItem BlackRuleAddBT;
        private System.Windows.Forms.ToolStripMenuItem OutskirtsRuleAddBT;
        private System.Windows.Forms.ToolStripMenuItem 바코드조회ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenNewMulti;
        private System.Windows.Forms.ToolStripMenuItem SenderMultiBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem SenderMultiAll;
        private System.Windows.Forms.ToolStripMenuItem SenderMultiLast;
        private System.Windows.Forms.ToolStripMenuItem DelivMethodBT;
        private System.Windows.Forms.ToolStripMenuItem 무료배송ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 선결제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 착불ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem 기타ToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripMenuItem 조건부배송ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 방문수령ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 퀵배송ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 일반배송ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem IntantSendBT;
        private System.Windows.Forms.ToolStripMenuItem WpriceRuleAddBT2;
        private System.Windows.Forms.ToolStripMenuItem OpenOrderCS;
        private System.Windows.Forms.ToolStripMenuItem CopyOrderEditBT;
        private System.Windows.Forms.ToolStripMenuItem 커스텀정리toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OrderRemitDateCh;
        private System.Windows.Forms.ToolStripMenuItem OrderDelivDateCh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem stockMatchBT;
        private System.Windows.Forms.ToolStripMenuItem BTOrderMatchList;
        private System.Windows.Forms.ToolStripMenuItem qxpress라벨출력관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem erpStateBT1;
        private System.Windows.Forms.ToolStripMenuItem erpStateBT2;
        private System.Windows.Forms.ToolStripMenuItem OpenOrderTelCS;
        private System.Windows.Forms.ToolStripMenuItem wmsStatusBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem OrderSplitOnlyCT;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem btDH;
        private System.Windows.Forms.ToolStripMenuItem btHanjin;
        private System.Windows.Forms.ToolStripMenuItem btHLC;
        private System.Windows.Forms.ToolStripMenuItem btLogen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton btDH2;
        private System.Windows.Forms.ToolStripButton btHanjin2;
        private System.Windows.Forms.ToolStripButton btHLC2;
        private System.Windows.Forms.ToolStripButton btLogen2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton btnAldalixPrint;
        private System.Windows.Forms.ToolStripButton btnAldalixReceive;
        private System.Windows.Forms.ToolStripMenuItem 커스텀정리2toolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btGrouping;
        private System.Windows.Forms.ToolStripMenuItem rePrintDeliv;
        private System.Windows.Forms.ToolStripButton btTalk;
        private System.Windows.Forms.ToolStripMenuItem OrderATalkBT;
        private System.Windows.Forms.ToolStripButton btEpost2;
        private System.Windows.Forms.ToolStripMenuItem btEpost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem OrderOutShippingDateCh;
        private System.Windows.Forms.ToolStripMenuItem 주문마스터매칭ToolStripMenuItem;


        #endregion


        #region Instance

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _RunningSetDataCounter = false;

        #endregion
    }
}
