using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using CommonLib;

namespace EMP.Common
{
    /// <summary>
    /// 주문 상세창의 상태와 화면 잠금/풀기: 열 주문(CurrentCode), 이전/다음으로 넘길 주문들(CodeList),
    /// 새 주문 입력(isInsertMode) / 주문 복사(copyMode) 모드, DB 연결.
    /// </summary>
    public partial class TabOrderDetailNewWindow
    {
        private BeatMysql _m;
        private BeatMysql _m2;

        /// <summary>
        /// 주문 DB
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        /// <summary>
        /// 상품 DB (상품 이미지, 재고)
        /// </summary>
        private BeatMysql m2
        {
            get
            {
                if (_m2 == null) _m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                return _m2;
            }
        }

        private DataSet ds;
        private DataRow row;
        private int pk;
        private string original_pk = "";

        /// <summary>
        /// 지금 보고 있는 주문의 DB번호 (새 주문은 저장 전까지 "")
        /// </summary>
        public string CurrentCode = "";
        public List<string> CodeList = new List<string>();
        public bool isInsertMode = false;
        /// <summary>
        /// 창을 띄우기 전에 true 로 두면 불러온 주문을 새 주문(복사본)으로 연다
        /// </summary>
        public bool copyMode = false;
        private bool mustClosed = false;

        public TabOrderDetailNewWindow(string code, List<string> code_list, bool InsertMode)
        {
            try
            {
                AppData.SetCursorBusy(true);
                this.DoubleBuffered = true;
                InitializeComponent();

                isInsertMode = InsertMode;
                CurrentCode = string.IsNullOrEmpty(code) ? "" : code;
                CodeList = code_list == null ? new List<string>() : code_list;

                // 주문은 창이 보인 뒤에 읽는다: 호출한 쪽이 copyMode 를 정한 뒤이다.
                this.Shown += (s, e) =>
                {
                    InitDelivery();
                    LoadData(CurrentCode);
                };
            }
            catch (Exception)
            {
            }
            finally
            {
                AppData.SetCursorBusy(false);
            }
        }

        /// <summary>
        /// 읽는/저장하는 동안 창을 잠근다
        /// </summary>
        void LockUI()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    AppData.SetCursorBusy(true);
                    ShowMoveButtons();
                    this.c1Ribbon1.Enabled = false;
                }
                catch { }
            });
        }

        /// <summary>
        /// 창을 다시 쓸 수 있게 한다. OnlyMoveMode(주문을 못 읽은 경우)에는 이전/다음/닫기만 쓸 수 있다.
        /// </summary>
        void CheckUI(bool OnlyMoveMode = true)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    this.c1Ribbon1.Enabled = true;
                    AppData.EditingOrder = false;
                    this.panel1.Enabled = !OnlyMoveMode;

                    if (!OnlyMoveMode)
                    {
                        SaveBT.Enabled = true;
                        CopyBT.Enabled = !isInsertMode;
                        DeleteBT.Enabled = !isInsertMode;
                        SMSBT.Enabled = !isInsertMode;
                        PrintBT.Enabled = !isInsertMode;
                    }
                    else
                    {
                        SaveBT.Enabled = false;
                        CopyBT.Enabled = false;
                        DeleteBT.Enabled = false;
                        SMSBT.Enabled = false;
                        PrintBT.Enabled = false;
                    }

                    ShowMoveButtons();
                }
                catch (Exception) { }
                finally
                {
                    AppData.SetCursorBusy(false);
                }
            });
        }

        void ShowMoveButtons()
        {
            this.InvokeAsync(c =>
            {
                if (CodeList.Count > 1)
                {
                    int pos = CodeList.IndexOf(CurrentCode);
                    PrevProd.Enabled = pos > 0;
                    NextProd.Enabled = pos < CodeList.Count - 1;
                }
                else
                {
                    PrevProd.Enabled = false;
                    NextProd.Enabled = false;
                }
            });
        }

        /// <summary>
        /// 거래처 목록을 채운다. 거래처 사용자는 자기 자신으로 고정된다.
        /// </summary>
        void CheckUICustomer()
        {
            try
            {
                customer.DataSource = CommonData.AppUtils.getCustomerData(AppData.User.CustomerData);
                customer.DisplayMember = "cName";
                customer.ValueMember = "cCode";
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    customer.Enabled = false;
                    if (isInsertMode)
                    {
                        customer.SelectedValue = AppData.User.UserID;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 불러온 주문에 맞게 창 제목, 목록(통화/배송사), 입력 가능 여부를 맞춘다
        /// </summary>
        void LoadFormUI(DataRow row)
        {
            this.Invoke(c =>
            {
                try
                {
                    if (isInsertMode)
                    {
                        this.Text = copyMode ? string.Format("주문 복사 - 원주문 [{0}]", original_pk == "" ? CurrentCode : original_pk) : "새 주문 입력";
                        ocode.Enabled = true;
                        OCodeCheckBox.Visibility = Visibility.Visible;
                        OCodeCheckBox.Checked = string.IsNullOrEmpty(Convert.ToString(row["ocode"]));
                    }
                    else
                    {
                        this.Text = string.Format("[{0}] {1} - {2}", row["number"], row["ocode"], row["pname"]);
                        ocode.Enabled = false;
                        OCodeCheckBox.Checked = false;
                        OCodeCheckBox.Visibility = Visibility.Visible;
                    }

                    // 통화 목록: 값은 "코드::기호::종류"
                    if (currency.Items.Count == 0 && AppData.currencyList != null && AppData.currencyList.Count > 0)
                    {
                        var dt = new DataTable("currency");
                        dt.Columns.Add("name", typeof(string));
                        dt.Columns.Add("value", typeof(string));
                        foreach (var kv in AppData.currencyList) dt.Rows.Add(kv.Key, kv.Value);
                        currency.DataSource = dt;
                        currency.DisplayMember = "name";
                        currency.ValueMember = "value";
                    }

                    // 배송사 목록
                    if (sender.Items.Count == 0 && AppData.User.SenderData != null)
                    {
                        sender.Items.Add(new InputOption(""));
                        foreach (var s in AppData.User.SenderData.Values.Distinct().OrderBy(o => o))
                        {
                            sender.Items.Add(new InputOption(s));
                        }
                    }
                    sender.Tag = row["sender"];

                    // 거래처 사용자는 금액/거래처를 바꾸지 못한다
                    if (AppData.User.AMPUserLevel == "거래처")
                    {
                        customer.Enabled = false;
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// "자동" 을 켜면 원 주문번호를 저장할 때 만든다 (새 주문)
        /// </summary>
        private void OCodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isInsertMode)
                {
                    ocode.Enabled = !OCodeCheckBox.Checked;
                    if (OCodeCheckBox.Checked) ocode.Text = "";
                }
                else
                {
                    // 저장된 주문은 체크하면 원 주문번호를 고칠 수 있다
                    ocode.Enabled = OCodeCheckBox.Checked;
                }
            }
            catch { }
        }

        private void TabProdDetailWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppData.EditingOrder = false;
            AppData.SetCursorBusy(false);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (_m != null) _m.Dispose();
                if (_m2 != null) _m2.Dispose();
                if (ds != null) ds.Dispose();
            }
            catch { }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
