/*
 * Loads one product into the detail window and manages the window's locked, enabled and visible
 * state while it loads. LoadDataAsync locks the UI and starts a background refresh of the
 * product's master data. It then reads the joined shop and shop-detail row for CurrentCode and
 * passes that row, or a blank row in insert mode, to each section loader in turn while advancing
 * the progress bar. CheckUI and UnLockUI restore the ribbon and buttons afterwards. Most members
 * marshal their work onto the UI thread through InvokeExt, so they can be called from worker
 * threads.
 */
using C1.Win.C1Command;
using C1.Win.C1InputPanel;
using C1.Win.C1Ribbon;
using CommonData;
using CommonLib;
using EMP.Common.Detail;
using EMP.VelnoVel;
using EMP.VelnoVel.Detail.Panels;
using EMP.VelnoVel.Qoo10;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP.Common
{
    public partial class TabProdDetailWindow : C1RibbonForm, IPrintable, IGuideOpen
    {
        /// <summary>
        /// Converts any value to a string and escapes it for use inside a single-quoted MySQL
        /// literal. A null value becomes an empty string. Every value interpolated into the queries
        /// below goes through this helper.
        /// </summary>
        static string SqlText(object value) {
            return MySqlHelper.EscapeString(Convert.ToString(value) ?? string.Empty);
        }

        /// <summary>
        /// Runs only when the user's global list contains either of two codes. The shop panel and
        /// the option-plus control are created only if they are missing and are reused otherwise.
        /// Two new tab pages are added, one to each docking tab, on every call.
        /// </summary>
        void MakeGlobalTabControls() {
            InvokeExt.InvokeAsync(this, c => {
              
                if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010")) {
                    //qoo10
                    if (Qoo10shopDetail == null) {
                        Qoo10shopDetail = new shopDetail();
                        // The panel shares this window's database helper m.
                        Qoo10shopDetail.m = m;
                    }

                    this.Qoo10shopDetail.AutoScroll = true;
                    // The minimum scroll height of 698 is larger than the panel height of 366, so
                    // the panel scrolls vertically inside its tab.
                    this.Qoo10shopDetail.AutoScrollMinSize = new System.Drawing.Size(1012, 698);
                    this.Qoo10shopDetail.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.Qoo10shopDetail.Location = new System.Drawing.Point(0, 0);
                    this.Qoo10shopDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.Qoo10shopDetail.Name = "Qoo10shopDetail";
                    this.Qoo10shopDetail.Size = new System.Drawing.Size(1012, 366);
                    this.Qoo10shopDetail.TabIndex = 0;

                    C1DockingTabPage dtpMallTab = new C1DockingTabPage();
                    dtpMallTab.Controls.Add(this.Qoo10shopDetail);
                    dtpMallTab.Location = new System.Drawing.Point(1, 24);
                    dtpMallTab.Name = "defaultQoo10Tab";
                    dtpMallTab.Size = new System.Drawing.Size(1012, 366);
                    dtpMallTab.TabIndex = 1;
                    dtpMallTab.Text = "Qoo10(Global)";
                    // The page starts hidden. Both new pages are made tab-visible together at the
                    // end of this block, after each has been added to its docking tab.
                    dtpMallTab.Visible = false;
                    dtpMallTab.TabVisible = false;
                    this.c1DockingTab1.TabPages.Add(dtpMallTab);



                    //고정옵션+
                    // tabProdOptPlus2
                    //
                    if (tabProdOptPlusQoo10 == null) {
                        tabProdOptPlusQoo10 = new TabProdOptPlusGlobalMain();
                    }
                    tabProdOptPlusQoo10.BackColor = System.Drawing.Color.Transparent;
                    tabProdOptPlusQoo10.CurrentCode = null;
                    tabProdOptPlusQoo10.Dock = System.Windows.Forms.DockStyle.Fill;
                    tabProdOptPlusQoo10.ds = null;
                    tabProdOptPlusQoo10.Editing = false;
                    tabProdOptPlusQoo10.Font = new System.Drawing.Font("돋움", 9F);
                    tabProdOptPlusQoo10.Location = new System.Drawing.Point(0, 0);
                    tabProdOptPlusQoo10.Margin = new System.Windows.Forms.Padding(0);
                    tabProdOptPlusQoo10.Name = "tabProdOptPlus2";
                    tabProdOptPlusQoo10.Size = new System.Drawing.Size(1006, 416);
                    tabProdOptPlusQoo10.TabIndex = 0;

                    C1DockingTabPage dtpOpOptPlus = new C1DockingTabPage();
                    dtpOpOptPlus.Controls.Add(this.tabProdOptPlusQoo10);
                    dtpOpOptPlus.Location = new System.Drawing.Point(1, 24);
                    dtpOpOptPlus.Name = "tabProdOptPlusQoo10";
                    dtpOpOptPlus.Size = new System.Drawing.Size(1006, 416);
                    dtpOpOptPlus.TabIndex = 2;
                    dtpOpOptPlus.Text = "Qoo10(Global)";
                    dtpOpOptPlus.TabVisible = false;

                    this.c1DockingTab2.TabPages.Add(dtpOpOptPlus);


                    dtpMallTab.TabVisible = true;
                    dtpOpOptPlus.TabVisible = true;
                }
            });
        }
        /// <summary>
        /// Uses a blocking Invoke, unlike the async helpers, so the label and progress bar are
        /// updated before the caller continues. DoEvents lets the form repaint between load steps.
        /// Any exception from the update is ignored.
        /// </summary>
        private void SetLoadingMsg(string msg, int pi) {
            InvokeExt.Invoke(this, c => {
                try {
                    LoadingLabel.Text = msg;
                    LoadingProgress.Value = pi;
                    Application.DoEvents();
                } catch (Exception) { }
            });
        }
        /// <summary>
        /// Sets the busy cursor, resets the progress bar to 0 and disables the ribbon for the
        /// length of a load. LoadDataAsync pairs this with UnLockUI in its finally block.
        /// </summary>
        void LockUI() {
            InvokeExt.InvokeAsync(this, c => {
                try {
                    AppData.SetCursorBusy(true);
                    ShowMoveButtons();
                    SetLoadingMsg("로딩중...", 0);
                    this.c1Ribbon1.Enabled = false;
                } catch { }
            });

        }
        /// <summary>
        /// The optional AfterUnlock callback runs on the UI thread after the ribbon has been
        /// re-enabled.
        /// </summary>
        void UnLockUI(Action AfterUnlock = null) {
            InvokeExt.InvokeAsync(this, c => {
                try {
                    AppData.SetCursorBusy(false);
                    this.c1Ribbon1.Enabled = true;
                    if (AfterUnlock != null) AfterUnlock();
                } catch { }
            });
        }
        /// <summary>
        /// OnlyMoveMode is used after a failed load. It disables the product tab and the Save, Copy
        /// and Delete buttons, so only Prev/Next navigation stays usable.
        /// </summary>
        void CheckUI(bool OnlyMoveMode) {
            InvokeExt.InvokeAsync(this, c => {
                try {
                    this.c1Ribbon1.Enabled = true;
                    AppData.EditingProd = false;
                    this.defaultProdTab.Enabled = !OnlyMoveMode;
                    if (!OnlyMoveMode) {
                        SaveBT.Enabled = true;
                        // A product in insert mode has no stored record yet, so Copy and Delete
                        // stay disabled and only Save is enabled.
                        if (isInsertMode) {
                            CopyBT.Enabled = false;
                            DeleteBT.Enabled = false;
                        } else {
                            CopyBT.Enabled = true;
                            DeleteBT.Enabled = true;
                        }
                    } else {
                        SaveBT.Enabled = false;
                        CopyBT.Enabled = false;
                        DeleteBT.Enabled = false;
                    }

                    // For one program version, an existing product flagged leadersProduct cannot
                    // be saved or copied. This overrides the button states set above, and a
                    // message is shown each time the check passes.
                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && !isInsertMode && leadersProduct) {
                        SaveBT.Enabled = false;
                        CopyBT.Enabled = false;
                        MessageBox.Show("해당상품은 리더스 상품으로 수정 및 복사가 불가능합니다.");
                    }
                    ShowMoveButtons();
                    SetLoadingMsg("완료", 100);
                } catch (Exception) {
                } finally {
                    // The code box gets focus even when an earlier step threw.
                    try {
                        code.Focus();
                    } catch { }
                }
            });
        }

        /// <summary>
        /// Enables Prev/Next from CurrentCode's position in CodeList. With three codes, index 0
        /// enables only Next and index 2 enables only Prev. If CurrentCode is not in the list,
        /// IndexOf returns -1, which falls through to the last branch and enables both buttons.
        /// </summary>
        void ShowMoveButtons() {
            InvokeExt.InvokeAsync(this, c => {
                if (CodeList.Count > 1) {
                    int pos = CodeList.ToList().IndexOf(CurrentCode);
                    if (pos == 0) {
                        PrevProd.Enabled = false;
                        NextProd.Enabled = true;
                    } else if (pos >= CodeList.Count - 1) {
                        PrevProd.Enabled = true;
                        NextProd.Enabled = false;
                    } else {
                        PrevProd.Enabled = true;
                        NextProd.Enabled = true;
                    }
                } else {
                    PrevProd.Enabled = false;
                    NextProd.Enabled = false;
                }
            });
        }

        /// <summary>
        /// Sets the window title, whether the code can be edited, and the slave section's
        /// visibility, based on insert mode and the user's level.
        /// </summary>
        void LoadFormUI(DataRow row) {
            InvokeExt.InvokeAsync(this, c => {
                // A customer-level user cannot change the customer field and never sees the slave
                // header or tool. The edit branch below checks the level again so it does not show
                // them again.
                if (AppData.User.AMPUserLevel == "거래처") {
                    this.customer.Enabled = false;
                    this.SlaveHeader.Visibility = Visibility.Collapsed;
                    this.slaveTool.Visibility = Visibility.Collapsed;
                }

                if (isInsertMode) {
                    this.Text = "새 상품 추가";
                    this.code.Enabled = true;
                    this.masterCodeChk.Enabled = true;
                    this.ProdCodeCheckBox.Checked = true;
                    this.ProdCodeCheckBox.Text = "자동";
                    this.ProdCodeCheckBox.ToolTipText = "관리상품코드를 자동으로 생성합니다.";
                    this.SlaveHeader.Visibility = Visibility.Collapsed;
                    this.slaveTool.Visibility = Visibility.Collapsed;
                } else {
                    isInsertMode = false;
                    // The title is built as "[code] name" from the loaded row.
                    this.Text = string.Format("[{0}] {1}", row["code"], row["name"]);
                    this.code.Enabled = false;
                    this.masterCodeChk.Enabled = false;
                    this.ProdCodeCheckBox.Checked = false;
                    this.ProdCodeCheckBox.Text = "수정";
                    this.ProdCodeCheckBox.ToolTipText = "체크하시면, 관리상품코드를 수정할 수 있습니다.";

                    if (AppData.User.AMPUserLevel != "거래처") {
                        this.SlaveHeader.Visibility = Visibility.Visible;
                        this.slaveTool.Visibility = Visibility.Visible;
                    }
                }

                // When order stock is off, the SKU and stock fields are hidden together with their
                // labels.
                if (!AppData.User.OrderStock) {
                    this.sku_code.Visibility = this.skuCodeChk.Visibility = this.inputLabel10.Visibility = Visibility.Hidden;
                    this.stock_real.Visibility = this.inputLabel31.Visibility = Visibility.Hidden;
                    this.stock_safe.Visibility = this.inputLabel32.Visibility = Visibility.Hidden;
                }
            });
        }

        /// <summary>
        /// Mirrors slaveTool's visibility onto the bulk-apply buttons. When the tool is not
        /// visible, allbt_name3 is collapsed and the other four buttons are hidden.
        /// </summary>
        private void slaveTool_VisibleChanged(object sender, EventArgs e) {
            InvokeExt.InvokeAsync(this, c => {
                if (this.slaveTool.Visibility == Visibility.Visible) {
                    this.allbt_name3.Visibility = Visibility.Visible;
                    this.allbt_site_sprice.Visibility = Visibility.Visible;
                    this.allbt_site_stock.Visibility = Visibility.Visible;
                    this.allbt_deliv2.Visibility = Visibility.Visible;
                    this.allbt_deliv_fee2.Visibility = Visibility.Visible;
                } else {
                    this.allbt_name3.Visibility = Visibility.Collapsed;
                    this.allbt_site_sprice.Visibility = Visibility.Hidden;
                    this.allbt_site_stock.Visibility = Visibility.Hidden;
                    this.allbt_deliv2.Visibility = Visibility.Hidden;
                    this.allbt_deliv_fee2.Visibility = Visibility.Hidden;
                }
            });
        }

        /// <summary>
        /// Entry point for showing a product. The whole sequence is queued on the UI thread.
        /// Section loaders run in the order of their progress values, 10 through 95.
        /// </summary>
        public void LoadDataAsync(string code) {
            InvokeExt.InvokeAsync(this, c => {
                try {
                    LockUI();
                    CurrentCode = code;
                    // The master-data refresh runs on its own thread and is not awaited, so it
                    // overlaps the reads below.
                    UpdateDetailMallOnceAsync(code);
                    string sql, sql2;
                    //mysql>>>
                    sql = $"select * from {AppData.TB_Shop} as a,{AppData.TB_ShopDetail} as b where a.code=b.code and a.code='{SqlText(CurrentCode)}'";
                    // The joined query matches on code, and the dataset table is named after
                    // TB_Shop.
                    ds = m.GetDataSet(sql, AppData.TB_Shop);
                    // AcceptChanges marks the loaded rows as unchanged, so only later edits count
                    // as modifications.
                    ds.AcceptChanges();

                    // An empty result, as in insert mode, skips this. In edit mode the row read
                    // below then fails, and the user is offered a retry or a move to another
                    // product.
                    if (AppData.User.beldaroCustom && ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["sku_code"].ToString())) {
                        // Looks up the site-specific option row that matches the currently
                        // selected site code, site id and the product's SKU.
                        sql2 = $"select * from {AppData.TB_ShopDetailMallOpt} where site_code = '{SqlText(tabProdSiteId_option.CurSiteIdData.site_code)}' and site_id ='{SqlText(tabProdSiteId_option.CurSiteIdData.site_id)}' and sku_code='{SqlText(ds.Tables[0].Rows[0]["sku_code"])}'";
                        DataSet ds3 = m.GetDataSet(sql2, AppData.TB_ShopDetailMallOpt);
                        if (ds3.Tables[0].Rows.Count != 0) {
                            sql = $"select * from {AppData.TB_Shop} as a,{AppData.TB_ShopDetail} as b where a.code=b.code and a.code='{SqlText(CurrentCode)}'";
                            ds = m.GetDataSet(sql, AppData.TB_Shop);
                            ds.AcceptChanges();

                            // Replaces stock_real in the in-memory row with site_count from the
                            // first matching option row. Because this assignment comes after
                            // AcceptChanges, the row is left marked as modified.
                            ds.Tables[0].Rows[0]["stock_real"] = ds3.Tables[0].Rows[0]["site_count"];
                        }
                    } 

                    DataRow row;
                    //mysql<<<
                    if (isInsertMode) {
                        // Insert mode uses a detached blank row, which is not added to the table.
                        // Its number is set to 0, so pk becomes 0.
                        row = ds.Tables[0].NewRow();
                        row["number"] = 0;
                    } else {
                        isInsertMode = false;
                        row = ds.Tables[0].Rows[0];
                    }

                    LoadFormUI(row);
                    // pk takes the row's number column, so an empty or non-numeric value throws
                    // into the catch block below.
                    pk = Convert.ToInt32(row["number"]);
                    SetLoadingMsg("상품 정보 로딩중", 10);
                    LoadMaster(row);
                    SetLoadingMsg("상품 슬레이브 로딩중", 20);
                    // The slave, category, catalog and certification sections reload by
                    // CurrentCode, while the master, HTML, option and notice loaders read from the
                    // row itself.
                    tabProdSlave1.LoadData(CurrentCode);
                    SetLoadingMsg("상품 상세설명 로딩중", 30);
                    LoadHtmlAsync(row);
                    SetLoadingMsg("상품 카테고리 로딩중", 40);
                    tabProdCate1.LoadDataAsync(CurrentCode, Convert.ToString(row["cate_code"]));
                    if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010")) {
                        //qoo10
                        SetLoadingMsg("큐텐상품 로딩중", 60);
                        Qoo10shopDetail.LoadDataAsync(CurrentCode, isInsertMode);
                    }
                    SetLoadingMsg($"상품 옵션 로딩중", 70);
                    // Options load against the site id currently selected in the site option tab,
                    // which may be null.
                    LoadOptData(row, tabProdSiteId_option.CurSiteIdData);
                    SetLoadingMsg("상품 카달로그 로딩중", 80);
                    tabProdCatalog1.LoadData(CurrentCode);
                    SetLoadingMsg("상품 인증정보 로딩중", 90);
                    tabProdPcertInfo1.LoadData(CurrentCode);
                    SetLoadingMsg("상품정보고시 로딩중", 95);
                    LoadSiilData(row);

                    // Re-enables editing for the loaded product. The finally block then marks the
                    // load complete and unlocks the UI.
                    CheckUI(false);
                } catch (Exception ex) {
                    // Insert mode shows only an error message on failure. The finally block still
                    // unlocks the UI.
                    if (!isInsertMode) {
                        if (MessageBox.Show($"{CurrentCode} 상품을 불러오는중 오류가 발생했습니다. (이미 삭제되었을 수 있습니다.)\n\n* 삭제되었거나, 일시적인 오류 입니다.\n* 재시도 클릭시 다시한번 시도하며, 취소 클릭시 다른 상품으로 이동 가능 합니다.\n* {ex.Message}", "상품 불러오기 오류", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry) {
                            // A retry re-enters the whole load for the same code. This attempt's
                            // finally block still runs its UnLockUI.
                            this.LoadDataAsync(CurrentCode);
                        } else {
                            UnLockUI();
                            // Leaves only navigation usable, so the user can move to another
                            // product.
                            CheckUI(true);
                        }
                    } else {
                        MessageBox.Show($"새 상품 정보를 불러오는중 오류가 발생했습니다.\n\n* {ex.Message}", "상품 불러오기 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } finally {
                    SetLoadingMsg("완료", 100);
                    UnLockUI();
                }
            });
        }


        /// <summary>
        /// Refreshes the product's default shop master on a separate thread that opens its own
        /// connection, so it does not share m with the UI load. An empty code returns at once, and
        /// any exception is discarded.
        /// </summary>
        void UpdateDetailMallOnceAsync(string code) {
            if (string.IsNullOrEmpty(code)) return;
            Thread th = new Thread(() => {
                try {
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd, null)) {
                        ProdProcess.UpdateDefaultShopMaster(m, code, true);
                    }
                } catch { }
            });
            // The apartment state must be set before Start, because it cannot be changed once the
            // thread is running.
            th.SetApartmentState(Program.DefState);
            th.Start();
        }
        #region 옵션로드
        DataTable useOptSlave { get; set; }
        /// <summary>
        /// Loads up to three option sets into tabProdOpt1 from the same row: the basic options, the
        /// global options when either global code is present, and site-specific slave options when
        /// siteIdData is supplied. The option-plus controls load afterwards.
        /// </summary>
        void LoadOptData(DataRow row,SiteIdData siteIdData = null) {
            InvokeExt.InvokeAsync(this, c => {
                // Only the reset of the option tab to its first page is queued on the UI thread.
                // The load calls below run on the caller's thread.
                tabProdOpt1.tabOpt.SelectedIndex = 0;
            });
            tabProdOpt1.CurrentCode = CurrentCode;
            tabProdOpt1.LoadDataAsync(Convert.ToString(row["opt_type"]),Convert.ToString(row["opt_data"]),Convert.ToString(row["opt_type_select"]), TabOPTMode.기본);

            if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010")) {
                //qoo10
                tabProdOpt1.LoadDataAsync(Convert.ToString(row["qoo10_opt_type"]), Convert.ToString(row["qoo10_opt_data"]), Convert.ToString(row["qoo10_opt_type_select"]), TabOPTMode.Qoo10);
            }

            if (siteIdData != null) {
                // Slave mode reuses the basic option columns and adds the selected site id data.
                tabProdOpt1.LoadDataAsync(Convert.ToString(row["opt_type"]),
                                Convert.ToString(row["opt_data"]),
                                Convert.ToString(row["opt_type_select"]),
                                TabOPTMode.optSlave,
                                siteIdData);
            }

            tabProdOptPlus1.LoadData(CurrentCode);
            if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010")) {
                //qoo10
                if (tabProdOptPlusQoo10 == null) {
                    // The control is created here if it is missing, so the LoadData call below
                    // always has a target.
                    tabProdOptPlusQoo10 = new TabProdOptPlusGlobalMain();
                }
                tabProdOptPlusQoo10.LoadData(CurrentCode);
            }
        }
        #endregion
    }
}
