/*
 * Loads a product's master fields, its HTML content tabs and its spec data from a DataRow into the
 * detail window, handles the per-site selection trees for content and options, and runs the full
 * save sequence. Most UI work is queued through InvokeAsync rather than done inline. Per-site
 * content is shared through useContentTB, the fckEditorControl1 dictionaries keyed by fullcode,
 * and the B851 image panels in contentImgs. The same keys are used when loading and when switching
 * sites. SaveDo runs the validation checks, then saves master, category, slave, option and add-on
 * data in that order, logs the changes on a background thread, and finally closes or reloads the
 * window. If a save fails in insert mode, the new product is deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using CommonData;
using FCKEditor;
using MoreLinq.Extensions;
using Yogesh.Extensions;
using C1.Win.C1Ribbon;
using C1.Win.C1InputPanel;
using C1.Win.C1FlexGrid.Util;
using System.Linq;
using System.Reflection.Emit;

namespace EMP.Common
{
    public partial class TabProdDetailWindow : C1RibbonForm, IPrintable, IGuideOpen
    {
        private void LoadMaster(DataRow row)
        {
            AppData.SetInputPanel(c1InputPanel2, row);
            AppData.SetInputPanel(c1InputPanel1, row);

            // Both input panels are filled before this check runs. For an existing product with an
            // empty name, the panels already show the row, but the exception stops the rest of the
            // load.
            if (!_isInsertMode && string.IsNullOrEmpty(AppUtils.getString(row["name"], "")))
            {
                throw new Exception("상품명은 필수입니다.");
            }

            // Reads the whole category table ordered by parent then rid, and keys it by number so
            // rows can be found by primary key. An empty table leaves myCateRows null. Any error
            // while setting the key is swallowed, which also leaves it null.
            using (DataSet rst = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate))
            {
                DataRowCollection myCateRows = null;
                try
                {
                    rst.Tables[0].PrimaryKey = new DataColumn[] { rst.Tables[0].Columns["number"] };
                    myCateRows = rst.Tables[0].Rows.Count > 0 ? rst.Tables[0].Rows : null;
                }
                catch { }

                // The queued lambda captures cateRows, a separate local. Clearing myCateRows
                // afterwards does not change what the queued name lookup receives.
                DataRowCollection cateRows = myCateRows;
                this.InvokeAsync(c =>
                {
                    tidNm.Tag = row["tid"];
                    tidNm.Text = ProdProcess.GetMyCateName(Convert.ToString(row["tid"]), cateRows, null);
                });
                myCateRows = null;
            }

            this.InvokeAsync(c =>
            {
                string madein = Convert.ToString(row["madein"]);
                // The raw madein value is kept in Tag and also passed to LoadMadeIn, which fills
                // the origin controls.
                madein_type.Tag = madein;
                this.LoadMadeIn(madein);

                string tax = Convert.ToString(row["tax"]);
                // An empty tax value is stored as "Y". The label shows the tax-free text only for
                // "N", so both an empty value and "Y" display as taxable.
                this.tax.Tag = (tax == "" ? "Y" : tax);

                if (tax == "N")
                {
                    this.tax.Text = "면세";
                }
                else
                {
                    this.tax.Text = "과세";
                }

                string deliv = Convert.ToString(row["deliv"]);
                // An empty deliv becomes "무료" in both Tag and Text, and an empty fee Tag becomes
                // "0".
                this.deliv.Tag = string.IsNullOrEmpty(deliv) ? "무료" : deliv;
                this.deliv.Text = string.IsNullOrEmpty(deliv) ? "무료" : deliv;

                string deli_fee = Convert.ToString(row["deliv_fee"]);
                deliv_fee.Tag = string.IsNullOrEmpty(deli_fee) ? "0" : deli_fee;

                // The fee text is forced to "0" only when delivery is free and the stored fee is
                // empty. Otherwise the text keeps whatever the input panel set.
                if (this.deliv.Text == "무료" && string.IsNullOrEmpty(deli_fee))
                {
                    deliv_fee.Text = "0";
                }

                // The stored number is used both as the Tag and as the list index, so a stored 3
                // selects the fourth entry.
                expr_month.Tag = AppUtils.getInt(row["expr_month"].ToString());
                this.expr_month.SelectedIndex = AppUtils.getInt(row["expr_month"].ToString());

                this.imgtag.Tag = Convert.ToString(row["imgtag"]);
                this.imgtag.Text = Convert.ToString(row["imgtag"]);

                // The four leaders controls are visible only under the EMP LEADERS program version
                // and when leaders_ownerYN equals "READERS". In every other case they are hidden.
                // An empty leaders_price is shown as 0.
                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    this.leaders_state.Tag = Convert.ToString(row["leaders_state"]);
                    this.leaders_state.Text = Convert.ToString(row["leaders_state"]);
                    leaders_price.Value = !string.IsNullOrEmpty(row["leaders_price"].ToString()) ? Convert.ToInt32(row["leaders_price"]) : 0;

                    leadersProduct = row["leaders_ownerYN"].ToString().Equals("READERS") ? true : false;

                    if (leadersProduct)
                    {
                        leaders_lb1.Visibility = Visibility.Visible;
                        leaders_state.Visibility = Visibility.Visible;
                        leaders_lb2.Visibility = Visibility.Visible;
                        leaders_price.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        leaders_lb1.Visibility = Visibility.Hidden;
                        leaders_state.Visibility = Visibility.Hidden;
                        leaders_lb2.Visibility = Visibility.Hidden;
                        leaders_price.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    leaders_lb1.Visibility = Visibility.Hidden;
                    leaders_state.Visibility = Visibility.Hidden;
                    leaders_lb2.Visibility = Visibility.Hidden;
                    leaders_price.Visibility = Visibility.Hidden;
                }
                // This only ever shows the etc controls. When the setting is off, their visibility
                // is left as it already was.
                if (AppData.User.prodEtcAddCustom)
                {
                    etc.Visibility = Visibility.Visible;
                    etcLabel.Visibility = Visibility.Visible;
                }
            });

            // Runs the byte-length checks for the main name fields once the panels hold the row's
            // values.
            CheckStringByte("name");
            CheckStringByte("name2");
            CheckStringByte("bonus");
            CheckStringByte("name_short");

            // The image tab and the customer selection are loaded from the same row, with the
            // image tab told whether this is an insert.
            imgTab.LoadImageAll(row, isInsertMode);
            SetCustomer(Convert.ToString(row["customer"]));

            this.InvokeAsync(c =>
            {
                // Each non-empty foreign-name column opens its display slot (1 English, 2
                // Japanese, 3 Chinese), sets that slot's language and text, then runs the byte
                // check on it.
                if (!string.IsNullOrEmpty(Convert.ToString(row["eng_name"])))
                {
                    this.setDisplayName(1, true);
                    this.languageInName_1.SelectedValue = "eng";
                    name_1.Text = Convert.ToString(row["eng_name"]);
                    CheckStringByte("name_1");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row["japan_name"])))
                {
                    this.setDisplayName(2, true);
                    this.languageInName_2.SelectedValue = "jap";
                    name_2.Text = Convert.ToString(row["japan_name"]);
                    CheckStringByte("name_2");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row["china_name"])))
                {
                    this.setDisplayName(3, true);
                    this.languageInName_3.SelectedValue = "chi";
                    name_3.Text = Convert.ToString(row["china_name"]);
                    CheckStringByte("name_3");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row["eng_keyword"])))
                {
                    this.setDisplayKeyword(1, true);
                    this.languageInKeyword_1.SelectedValue = "eng";
                    // Keywords are split on commas into up to five boxes. With fewer than five
                    // parts, the first missing index throws and the empty catch ends the filling.
                    // For example, "a,b" fills boxes 1 and 2 and leaves boxes 3 to 5 as they were.
                    string[] k1 = Convert.ToString(row["eng_keyword"]).Split(',');
                    if (k1.Length != 0)
                    {
                        try
                        {
                            keyword1_1.Tag = k1[0];
                            keyword1_1.Text = k1[0];
                            keyword2_1.Tag = k1[1];
                            keyword2_1.Text = k1[1];
                            keyword3_1.Tag = k1[2];
                            keyword3_1.Text = k1[2];
                            keyword4_1.Tag = k1[3];
                            keyword4_1.Text = k1[3];
                            keyword5_1.Tag = k1[4];
                            keyword5_1.Text = k1[4];
                        }
                        catch { }
                    }
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row["japan_keyword"])))
                {
                    this.setDisplayKeyword(2, true);
                    this.languageInKeyword_2.SelectedValue = "jap";
                    // The whole Japanese keyword string is written to the first box, then replaced
                    // by the first comma part in the block below.
                    this.keyword1_2.Text = Convert.ToString(row["japan_keyword"]);

                    string[] k2 = Convert.ToString(row["japan_keyword"]).Split(',');
                    if (k2.Length != 0)
                    {
                        try
                        {
                            keyword1_2.Tag = k2[0];
                            keyword1_2.Text = k2[0];
                            keyword2_2.Tag = k2[1];
                            keyword2_2.Text = k2[1];
                            keyword3_2.Tag = k2[2];
                            keyword3_2.Text = k2[2];
                            keyword4_2.Tag = k2[3];
                            keyword4_2.Text = k2[3];
                            keyword5_2.Tag = k2[4];
                            keyword5_2.Text = k2[4];
                        }
                        catch { }
                    }
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row["china_keyword"])))
                {
                    this.setDisplayKeyword(3, true);
                    this.languageInKeyword_3.SelectedValue = "chi";
                    string[] k3 = Convert.ToString(row["china_keyword"]).Split(',');
                    if (k3.Length != 0)
                    {
                        try
                        {
                            keyword1_3.Tag = k3[0];
                            keyword1_3.Text = k3[0];
                            keyword2_3.Tag = k3[1];
                            keyword2_3.Text = k3[1];
                            keyword3_3.Tag = k3[2];
                            keyword3_3.Text = k3[2];
                            keyword4_3.Tag = k3[3];
                            keyword4_3.Text = k3[3];
                            keyword5_3.Tag = k3[4];
                            keyword5_3.Text = k3[4];
                        }
                        catch { }
                    }
                }

                // sic and sic_type are read only when the row's table has those columns; otherwise
                // both are set to empty.
                sic.Text = row.Table.Columns.Contains("sic") ? Convert.ToString(row["sic"]) : "";
                sic_type.SelectedValue = row.Table.Columns.Contains("sic_type") ? row["sic_type"] : "";
                // UPC-A DB 저장중 UPC코드에서 끝자리 체크여부 확인
                if (isInsertMode.Equals(true))
                    if (this.sic_type.Text.Equals("UPC 코드"))
                        sicChk.Visibility = Visibility.Visible;
            });

            // This runs outside the queued UI work, directly on the calling thread.
            PlusDefaultInfo.LoadData(row);
        }

        /// <summary>
        /// Per-site content rows with fullcode as the primary key. It is set only when the
        /// mall-detail option or B851 is on, and it is read by the site tree handler and the editor
        /// control.
        /// </summary>
        private DataTable useContentTB { get; set; }

        /// <summary>
        /// Resets the editor's content buffers and refills them from the row. Index 0 is content, 1
        /// and 2 are content2 and content3, and 3 to 5 are English, Chinese and Japanese. Each
        /// value is also copied into a parallel original list. Per-site arrays in contentSlave use
        /// the same six-slot order. All errors, both inside the queued call and around it, are
        /// swallowed.
        /// </summary>
        private void LoadHtmlAsync(DataRow row)
        {
            try
            {
                this.InvokeAsync(c =>
                {
                    try
                {
                    fckEditorControl1.tabContent.SelectedIndex = 0;
                    fckEditorControl1.contentSlave = new Dictionary<string, string[]>();
                    fckEditorControl1.contentSlaveOrg = new Dictionary<string, string[]>();
                    fckEditorControl1.content = new List<string>();
                    fckEditorControl1.contentOrg = new List<string>();
                  
                    fckEditorControl1.content.Add(Convert.ToString(row["content"]));
                    fckEditorControl1.contentOrg.Add(Convert.ToString(row["content"]));
                    // n runs 2 and 3, adding content2 and content3 as indexes 1 and 2.
                    for (int n = 2; n <= 3; n++)
                    {
                        fckEditorControl1.content.Add(Convert.ToString(row[string.Format("content{0}", n)]));
                        fckEditorControl1.contentOrg.Add(Convert.ToString(row[string.Format("content{0}", n)]));
                    }
                    fckEditorControl1.content.Add(Convert.ToString(row["eng_content"]));
                    fckEditorControl1.contentOrg.Add(Convert.ToString(row["eng_content"]));
                    fckEditorControl1.content.Add(Convert.ToString(row["china_content"]));
                    fckEditorControl1.contentOrg.Add(Convert.ToString(row["china_content"]));
                    fckEditorControl1.content.Add(Convert.ToString(row["japan_content"]));
                    fckEditorControl1.contentOrg.Add(Convert.ToString(row["japan_content"]));
                
                    // Per-site content is loaded only when the m0020 option is enabled or B851 is
                    // on.
                    if (AppData.CheckEAS("m0020") || this.B851) //상품상세정보 몰별상세 사용(m0020)
                    {
                        useContentTB = ProdProcess.GetProdContentData(m, CurrentCode);
                        // This return exits the queued lambda, so setContent(0) and set2 are not
                        // called when no per-site data comes back.
                        if (useContentTB == null) return;
                        useContentTB.PrimaryKey = new DataColumn[] { useContentTB.Columns["fullcode"] };
                        // The cnt column is added when missing, because every row gets a 0 or 1
                        // below that SetCount later reads.
                        if (!useContentTB.Columns.Contains("cnt"))
                        {
                            useContentTB.Columns.Add(new DataColumn("cnt", typeof(int)));
                        }

                        useContentTB.AsEnumerable().ToList().ForEach(o =>
                        {
                            string[] contents = new string[] { o["content"].ToString(), o["content2"].ToString(), o["content3"].ToString(),
                                    o["eng_content"].ToString(), o["china_content"].ToString(), o["japan_content"].ToString() };
                            string[] contents2 = new string[] { o["img1"].ToString(), o["img2"].ToString(), o["img3"].ToString(), o["img4"].ToString(), o["img5"].ToString(),
                                                                o["img6"].ToString(), o["img7"].ToString(), o["img8"].ToString(), o["img9"].ToString(), o["img10"].ToString()};
                            // Add throws on a repeated fullcode. That exception jumps to the catch
                            // below, skipping setContent for the whole load.
                            fckEditorControl1.contentSlave.Add(Convert.ToString(o["fullcode"]), contents);
                            // The original copy is cloned so that edits to the working array do
                            // not change the saved original.
                            fckEditorControl1.contentSlaveOrg.Add(Convert.ToString(o["fullcode"]), (string[])contents.Clone());
                            // B851 rows refill an existing image panel with the same key, and
                            // their cnt depends on the ten image fields instead of the text. For
                            // example, a row with only img3 set gets cnt 1, while a row with only
                            // text gets 0.
                            if (o["site_code"].Equals("B851") && this.B851)
                            {
                                if (contentImgs != null && contentImgs.ContainsKey(Convert.ToString(o["fullcode"])))
                                {
                                    contentImgs[Convert.ToString(o["fullcode"])].LoadImage(o);
                                }
                                o["cnt"] = contents2.All(p => string.IsNullOrEmpty(p) == true) ? 0 : 1;
                            }
                            else
                            {
                                // For every other row, cnt is 1 when any of the six content fields
                                // is non-empty.
                                o["cnt"] = contents.All(p => string.IsNullOrEmpty(p) == true) ? 0 : 1;
                            }
                        });

                        fckEditorControl1.useContentTB = useContentTB;

                        tabProdSiteId1.SetCount(useContentTB, "fullcode", "fullcode");

                      
                    }

                    fckEditorControl1.setContent(0);
                    fckEditorControl1.set2();
                }
                catch { }
                });
            }
            catch { }
        }

        /// <summary>
        /// On a site change, calls the editor's tab-changing handler with null arguments, returns
        /// to the first content tab, and passes the selected site to the editor. SiteId nodes
        /// switch the editor to Slave content and look up the mall row by site_code. Any other mode
        /// uses Content with no mall row. Errors are swallowed.
        /// </summary>
        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            if (tabProdSiteId1.CurSiteIdData == null) return;
            this.InvokeAsync(c =>
            {
                try
                {
                fckEditorControl1.tabContent_SelectedIndexChanging(null, null);
                fckEditorControl1.tabContent.SelectedIndex = 0;
                fckEditorControl1.CurSiteIdData = tabProdSiteId1.CurSiteIdData;

                if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.SiteId)
                {
                    fckEditorControl1._contentType = TypeOfContentField.Slave;
                    fckEditorControl1.mallData = AppData.MallTable.Rows.Find(tabProdSiteId1.CurSiteIdData.site_code);



                    if (tabProdSiteId1.CurSiteIdData.site_code == "B851" && this.B851)
                    {
                        // The key has the form "site_code/site_id" and is used both to look up the
                        // row in useContentTB by fullcode and as the contentImgs key.
                        string site_cols = string.Format("{0}/{1}", tabProdSiteId1.CurSiteIdData.site_code, tabProdSiteId1.CurSiteIdData.site_id);
                        if (contentImgs == null) contentImgs = new Dictionary<string, TabProdContentImages>();

                        // An image panel is created and loaded once per site key and then reused
                        // on later selections.
                        if (!contentImgs.ContainsKey(site_cols))
                        {
                            TabProdContentImages contentImage = new TabProdContentImages();
                            contentImage.Dock = DockStyle.Fill;
                            contentImage.site_code = tabProdSiteId1.CurSiteIdData.site_code;
                            contentImage.site_id = tabProdSiteId1.CurSiteIdData.site_id;
                            contentImage.Name = "contentImg";
                            contentImgs[site_cols] = contentImage;

                            contentImage.LoadImage(useContentTB.Rows.Find(site_cols));
                        }

                        // The previous panel is removed by its "contentImg" name before the
                        // current one is added, so at most one image panel sits in the tab.
                        fckEditorControl1.tab_content1.Controls.RemoveByKey("contentImg");
                        fckEditorControl1.tab_content1.Controls.Add(contentImgs[site_cols]);
                    }
                    else
                    {
                        // Non-B851 sites get no image panel.
                        fckEditorControl1.tab_content1.Controls.RemoveByKey("contentImg");
                    }
                }
                else
                {
                    fckEditorControl1._contentType = TypeOfContentField.Content;
                    fckEditorControl1.mallData = null;
                }

                // Refreshes the per-site counts and redraws the editor for the currently selected
                // tab.
                tabProdSiteId1.SetCount(useContentTB, "fullcode", "fullcode");
                fckEditorControl1.setContent(fckEditorControl1.tabContent.SelectedIndex);
                fckEditorControl1.set2();                
                }
                catch { }
            });
        }

        /// <summary>
        /// Cancels the move when the target is a Mall node, or when the editor's document text
        /// reads "false". The event args are cast to RangeEventArgs to set Cancel. Errors are
        /// swallowed.
        /// </summary>
        private void tabProdSiteId1_SelectionChanging(object sender, EventArgs e)
        {
            if (tabProdSiteId1.CurSiteIdData == null) return;
            {
                try
                {
                if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.Mall)
                {
                    MessageBox.Show("가장 위의 '기본(공통)상세설명' 및 '쇼핑몰의 ID'만 선택이 가능합니다.", "선택 불가 항목");
                    (e as RangeEventArgs).Cancel = true;
                }
                else if (fckEditorControl1.retrunDocumentText().Equals("false"))
                {
                    MessageBox.Show("페이지 로딩이 완료되지 않았습니다.");
                    (e as RangeEventArgs).Cancel = true;
                }               
                }
                catch { }
            }
        }

        /// <summary>
        /// Applies the same two cancel rules to the option site tree, with a message naming the
        /// whole-site node.
        /// </summary>
        private void tabProdSiteId_option_SelectionChanging(object sender, EventArgs e)
        {
            if (tabProdSiteId_option.CurSiteIdData == null) return;
            {
                try
                {
                if (tabProdSiteId_option.CurSiteIdData.mode == SiteIdMode.Mall)
                {
                    MessageBox.Show("가장 위의 '전체사이트' 및 '쇼핑몰의 ID'만 선택이 가능합니다.", "선택 불가 항목");
                    (e as RangeEventArgs).Cancel = true;
                }
                else if (fckEditorControl1.retrunDocumentText().Equals("false"))
                {
                    MessageBox.Show("페이지 로딩이 완료되지 않았습니다.");
                    (e as RangeEventArgs).Cancel = true;
                }
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the option view for the chosen node. In insert mode a blank row with number 0
        /// is used; otherwise the first loaded row is used. Prod nodes load options with no site,
        /// SiteId nodes load them for that site, and other modes change nothing. Both cases then
        /// reload data using the row's code.
        /// </summary>
        private void tabProdSiteId_option_SelectionChanged(object sender, EventArgs e)
        {
            if (tabProdSiteId_option.CurSiteIdData == null) return;
            this.InvokeAsync(c =>
            {
                try
                {
                DataRow row;
                if (isInsertMode)
                {
                    row = ds.Tables[0].NewRow();
                    row["number"] = 0;
                }
                else
                {
                    isInsertMode = false;
                    row = ds.Tables[0].Rows[0];
                }

                if (tabProdSiteId_option.CurSiteIdData.mode == SiteIdMode.Prod)
                {
                    LoadOptData(row, null);
                    LoadDataAsync(row["code"].ToString());
                }
                else if (tabProdSiteId_option.CurSiteIdData.mode == SiteIdMode.SiteId)
                {
                    LoadOptData(row, tabProdSiteId_option.CurSiteIdData);
                    LoadDataAsync(row["code"].ToString());
                }
                }
                catch { }
            });
        }

        private void tabProdSiteId1_AfterDataChange(object sender, EventArgs e)
        {
            try
            {
                // After the tree data changes, row 1 of the grid is styled blue. Errors are
                // ignored.
                BeatGridUtils.SetCellStyleToRow(tabProdSiteId1.beatTreeView1.flex, 1, "Blue", true);
            }
            catch { }
        }

        private void tabProdSiteId_option_AfterDataChange(object sender, EventArgs e)
        {
            try
            {
                BeatGridUtils.SetCellStyleToRow(tabProdSiteId_option.beatTreeView1.flex, 1, "Blue", true);
            }
            catch { }
        }

        /// <summary>
        /// Fills five spec-data slots: siil_data, then siil_data2 to siil_data5, since n runs 2 to
        /// 5. Each slot is also copied into an original list, and slot 0 is then shown for the
        /// current code.
        /// </summary>
        private void LoadSiilData(DataRow row)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                tabProdInfo1.tabSiilData.SelectedIndex = 0;
                tabProdInfo1.siilData = new List<string>();
                tabProdInfo1.siilDataOrg = new List<string>();
                tabProdInfo1.siilData.Add(Convert.ToString(row["siil_data"]));
                tabProdInfo1.siilDataOrg.Add(Convert.ToString(row["siil_data"]));
                for (int n = 2; n < 6; n++)
                {
                    tabProdInfo1.siilData.Add(Convert.ToString(row[string.Format("siil_data{0}", n)]));
                    tabProdInfo1.siilDataOrg.Add(Convert.ToString(row[string.Format("siil_data{0}", n)]));
                }

                tabProdInfo1.setSiilData(0, CurrentCode, false);
                }
                catch { }
            });
        }
        
        /// <summary>
        /// The ribbon save button saves and keeps the window open, unless the config says to close
        /// after saving.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.SaveDo(false);
        }

        /// <summary>
        /// The whole save runs inside one queued UI call. For an existing product, it stops early
        /// when the editing check fails; that return comes before the try, so the finally block
        /// does not run for it. EditingProd is set for the duration of the save and cleared in the
        /// finally block.
        /// </summary>
        private void SaveDo(bool Closing)
        {
            this.InvokeAsync(c =>
            {
                AppData.SetCursorBusy(true);
            if (!isInsertMode && !AppData.CheckEditingProd())
            {
                return;
            }
            AppData.EditingProd = true;
            // The check methods may fill LockAct. It is handed to UnLockUI only on failure, and a
            // successful save passes null.
            Action LockAct = null;

            try
            {
                try
                {
                    // Moves focus to the ribbon before the checks run. Any failure to take focus
                    // is ignored.
                    c1Ribbon1.Focus();
                }
                catch { }


                LockUI();
                SetLoadingMsg("검사중...", 10);

                // Each check either returns or throws. A throw skips all saving and goes to the
                // catch below.
                CheckVars(ref LockAct);

                CheckProdCodeVars(ref LockAct);

                CheckSKUCodeVars(ref LockAct);

                // For the 거래처 user level, the apply-all buttons for name3, site price, site stock,
                // deliv2 and deliv_fee2 are fired before the change list is built.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    ClickAllBT(this.allbt_name3, EventArgs.Empty);
                    ClickAllBT(this.allbt_site_sprice, EventArgs.Empty);
                    ClickAllBT(this.allbt_site_stock, EventArgs.Empty);

                    ClickAllBT(this.allbt_deliv2, EventArgs.Empty);
                    ClickAllBT(this.allbt_deliv_fee2, EventArgs.Empty);
                }

                SetLoadingMsg("변경사항 확인중...", 10);
                // The change list is taken before any save call, so it is built from the form
                // state as it is before data is written.
                string[] changed = GetChangedList();

                SetLoadingMsg("기본 정보 저장중...", 20);
                SaveMasterData(CurrentCode);

                ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { CurrentCode }, isInsertMode);

                SetLoadingMsg("카테고리 정보 저장중...", 30);
                tabProdCate1.SaveData(CurrentCode, "master");

                SetLoadingMsg("슬레이브 정보 저장중...", 40);
                tabProdSlave1.SaveData(CurrentCode);

                SetLoadingMsg("옵션 정보 저장중...", 70);

                // Options are saved per site only when the option tree is on a SiteId node;
                // otherwise they are saved at product level.
                if (tabProdSiteId_option.CurSiteIdData.mode == SiteIdMode.SiteId)
                {
                    tabProdOpt1.SaveData(CurrentCode, tabProdSiteId_option.CurSiteIdData);
                }
                else
                {
                    tabProdOpt1.SaveData(CurrentCode);
                }

                tabProdOpt1.singleOptSaveData(changed, CurrentCode);

                tabProdOptPlus1.SaveData(CurrentCode);
                tabProdOptPlus1.SetHasProdOptPlus(CurrentCode);

                //큐텐 개별 저장
                if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010"))
                {
                    Qoo10shopDetail.SaveData(pk, CurrentCode, false);
                    tabProdOptPlusQoo10.SaveData(CurrentCode);
                }

                if (isInsertMode)
                {
                    // The insert log is written on its own thread, and the save does not wait for
                    // it.
                    Thread t = new Thread(new ThreadStart(() =>
                    {
                        string changedMsg = "1건씩 추가로 상품 등록";
                        ProdProcess.AddProdLog(m, CurrentCode, changedMsg, false);
                    }));
                    t.SetApartmentState(Program.DefState);
                    t.Start();
                }
                else
                {
                    // The master code is renamed only when the checkbox is ticked and the text
                    // differs. On failure the text is restored and a wrapped exception goes to the
                    // outer catch. On success CurrentCode takes the new code, so the later state
                    // change and log use it.
                    if (ProdCodeCheckBox.Checked && CurrentCode != code.Text)
                    {
                        try
                        {
                            ProdProcess.updateMasterCode(m, CurrentCode, code.Text);
                        }
                        catch(Exception e)
                        {
                            code.Text = CurrentCode;
                            throw new Exception("상품 마스터 코드 수정중 오류 발생(" + e.Message + ")");
                        }

                        CurrentCode = code.Text;
                    }

                    if (changed.Length != 0) // 변경사항이 있으면
                    {
                        bool yn = false;
                        // The waiting-for-update prompt appears only when at least one slave
                        // listing is in 판매중 or 재고품절대기 state, in the main slave tab or,
                        // for the C003/C010 markets, in the Qoo10 detail.
                        if (tabProdSlave1.HasProdState(ProdState.판매중, ProdState.재고품절대기)) //상태가 판매중인 슬레이브가 하나라도 있는지
                        {
                            yn = true; //있으면 true
                        }
                        if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010"))
                        {
                            if (Qoo10shopDetail.tabProdSlave().HasProdState(ProdState.판매중, ProdState.재고품절대기)) //상태가 판매중인 슬레이브가 하나라도 있는지
                            {
                                yn = true; //있으면 true
                            }
                        }
                        if (yn && AppData.DoConfirm(string.Format("모든 판매중인 슬레이브 상품을 [수정대기] 상태로 변경하시겠습니까?\r\n\r\n[예] : 정보 수정과 함께 [수정대기] 로 상태 자동 변경함\r\n" +
                                                                                "[아니오] : 정보만 수정하고 상태는 변경하지 않음")))
                        {
                            // Only listings currently in 판매중 or 재고품절대기 are moved to
                            // 수정대기. Listings in any other state keep their state.
                            ProdProcess.ChangeState(m, CurrentCode, ProdState.수정대기, "상품 상세정보창에서 내용변경", new ProdState[] { ProdState.판매중, ProdState.재고품절대기 });
                        }

                        // Change entries are joined with CRLF. For example, two entries "a" and
                        // "b" are logged as "a\r\nb".
                        Thread t = new Thread(new ThreadStart(() =>
                        {
                            string changedMsg = string.Join("\r\n", changed);
                            ProdProcess.AddProdLog(m, CurrentCode, changedMsg, false);
                        }));
                        t.SetApartmentState(Program.DefState);
                        t.Start();

                        WorkBackGround.UpdateSoldOutReadyProdAsync();
                    }
                }

                // Returns to the first detail tab and clears the catalog tab's tracked changes
                // before unlocking.
                DetailTabs.SelectedIndex = 0;
                tabProdCatalog1.ResetChanges();

                SetLoadingMsg("완료", 100);
                this.CheckUI(false);
                this.UnLockUI(null);

                MessageBox.Show("성공적으로 저장되었습니다.", "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing, or the close-after-save setting, sets mustClosed and closes the form.
                // Otherwise an insert is switched to edit mode before reloading, so the reload
                // treats the product as existing.
                if (!Closing)
                {
                    if (AppData.ConfigRow.useDetailFormClose)
                    {
                        mustClosed = true;
                        this.Close();
                    }
                    else
                    {
                        if (isInsertMode)
                        {
                            AppData.SetCursorBusy(false);
                            isInsertMode = false;
                        }
                            LoadDataAsync(CurrentCode);
                    }
                }
                else
                {
                    mustClosed = true;
                    this.Close();
                }
            }
            catch (Exception x)
            {
                // In insert mode a failed save deletes the product under CurrentCode, then the
                // user sees the message and the UI is unlocked with LockAct.
                if (isInsertMode)
                {
                    DeleteProd(CurrentCode);
                }

                AppData.SetCursorBusy(false);

                MessageBox.Show("저장 중 오류가 발생했습니다.\n\n" + x.Message, "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.CheckUI(false);
                    this.UnLockUI(LockAct);
                }
                finally
                {
                    // Clears the editing flag and the busy cursor whether the save succeeded or
                    // failed.
                    AppData.EditingProd = false;
                AppData.SetCursorBusy(false);
                }
            });
        }
    }
}
