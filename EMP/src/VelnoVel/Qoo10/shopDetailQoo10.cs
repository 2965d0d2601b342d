/*
 * Loads one product's Qoo10 row into three input panels and an image picker, and writes those
 * panels back. LoadDataAsync reads the shop_Qoo10 row for a code and keeps each column as text in
 * _oldData. It fills the panels through putInputpanelData, rebuilds the origin selectors, and
 * shows or hides the second and third slot of each field depending on whether that slot holds
 * text. SaveData goes the other way: getInputpanelData flattens the panels into a column-to-value
 * dictionary, the origin values get a pipe-joined form, and the result is either written with
 * m.InsertUpdate or handed to checkChange for comparison. Images are written in a second
 * InsertUpdate. When the image mode differs from the loaded one, old images are removed using
 * _oldData, so that cleanup only runs after LoadDataAsync has loaded an existing row.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CommonLib;
using EMP.Common;
using Yogesh.Extensions;

namespace EMP.VelnoVel.Qoo10
{
    public partial class shopDetail : UserControl
    {
        /// <summary>
        /// 대표상품, 사이트별 상품 정보 불러오기
        /// </summary>
        /// <param name="isInsertMode">상품 신규 등록모드 여부</param>
        public void LoadDataAsync(string code, bool isInsertMode)
        {
            // SaveData reads this flag: when it is true, the per-site detail tab is not saved.
            _isInsertMode = isInsertMode;

            // The UI is switched to the new or edit layout before the delegate below is queued.
            newNEditUI(isInsertMode);

            // Everything below, including the query, runs inside the delegate passed to
            // InvokeAsync with this control as its argument.
            this.InvokeAsync(delegate (shopDetail c)
            {
                try
                {
                    // The code is escaped with MySqlHelper.EscapeString and placed inside a
                    // single-quoted literal. A null code becomes an empty string and so matches no
                    // product row.
                    using (DataTable dt = m.GetDataSet($"select * from shop_Qoo10 where code='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(code ?? "")}'", "shop_Qoo10").Tables["shop_Qoo10"])
                    {
                        // Only exactly one matching row counts as an existing product. Zero rows,
                        // or more than one, go to the new-product branch, which only resets the
                        // image grid and loads the detail tab.
                        if (dt != null && dt.Rows.Count == 1)
                        {
                            // _oldData is rebuilt from the row and holds each column as a string,
                            // with DBNull turned into "". SaveData later reads imgUseMode and img1
                            // to img10 from it.
                            _oldData = new Dictionary<string, string>();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                _oldData.Add(dt.Columns[i].ColumnName, Convert.ToString(dt.Rows[0][i]));
                            }

                            //기본정보 로드
                            putInputpanelData(shopInfoInputPanel, dt.Rows[0]);
                            // The raw stored origin string is kept on madein_type.Tag and passed
                            // to LoadMadeIn with slot 0. SaveData builds this value as pipe-joined
                            // parts, for example "해외|A|B".
                            string madein = Convert.ToString(dt.Rows[0]["madein"]);
                            this.madein_type.Tag = madein;
                            LoadMadeIn(madein, 0);
                            // SaveData prefixes every non-empty originTitle_n with "기타|". Only
                            // slots whose stored value contains that prefix are passed on, so
                            // "기타|X" in originTitle_2 leads to LoadMadeIn("기타|X", 2).
                            for (int i = 1; i <= 3; i++)
                            {
                                if (dt.Rows[0]["originTitle_" + i].ToString().Contains("기타|"))
                                {
                                    LoadMadeIn(dt.Rows[0]["originTitle_" + i].ToString(), i);
                                }
                            }
                            //상품별 상세정보 로드
                            tabProdSlave2.LoadDataAsync(code, "C003", AppData.TB_ShopQoo10);
                            //이미지 로드
                            putInputpanelData(ImgSelectInputPanel, dt.Rows[0]);
                            // The checked image-mode radio decides the image source: direct mode
                            // hands the whole row to selectImages, and the other mode fills the
                            // selection grid column by column.
                            if (inputRadioButtonDirect.Checked)
                            {
                                selectImages.LoadImage(dt.Rows[0]);
                            }
                            else
                            {
                                // Grid column 0 is skipped, and grid column i maps to the row
                                // column "img"+i, so the row needs an img column for every grid
                                // column. Empty values show as "선택안함", which SaveData turns back
                                // into "".
                                for (int i = 1; i < imageSelectGrid.Cols.Count; i++)
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["img" + i])))
                                    {
                                        imageSelectGrid[1, i] = "선택안함";
                                    }
                                    else
                                    {
                                        imageSelectGrid[1, i] = dt.Rows[0]["img" + i];
                                    }
                                }
                            }
                            //추가정보 로드
                            putInputpanelData(addInputPanel, dt.Rows[0]);

                            #region 바이트 체크
                            CheckStringByte(this.prodTitle_1);
                            CheckStringByte(this.prodTitle_2);
                            CheckStringByte(this.prodTitle_3);
                            CheckStringByte(this.shortTitle_1);
                            CheckStringByte(this.shortTitle_2);
                            CheckStringByte(this.shortTitle_3);
                            CheckStringByte(this.modelTitle_1);
                            CheckStringByte(this.modelTitle_2);
                            CheckStringByte(this.modelTitle_3);
                            CheckStringByte(this.simpleExplainTitle_1);
                            CheckStringByte(this.simpleExplainTitle_2);
                            CheckStringByte(this.simpleExplainTitle_3);
                            CheckStringByte(this.materialTitle_1);
                            CheckStringByte(this.materialTitle_2);
                            CheckStringByte(this.materialTitle_3);
                            CheckStringByte(this.giftTitle_1);
                            CheckStringByte(this.giftTitle_2);
                            CheckStringByte(this.giftTitle_3);
                            #endregion

                            // For slots 2 and 3, each plus-button handler is called with null
                            // sender and args as if it were clicked. The test is only against
                            // null, so an empty slot also triggers the call; the loop that follows
                            // hides empty slots again.
                            for (int i = 2; i <= 3; i++)
                            {
                                if (shopInfoInputPanel.Items["prodTitle_" + i].Text != null)
                                {
                                    prodNameBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["shortTitle_" + i].Text != null)
                                {
                                    shortNameBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["originTitle_" + i].Text != null)
                                {
                                    originNameBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["modelTitle_" + i].Text != null)
                                {
                                    modelBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["simpleExplainTitle_" + i].Text != null)
                                {
                                    simpleExplainBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["materialTitle_" + i].Text != null)
                                {
                                    materialBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["giftTitle_" + i].Text != null)
                                {
                                    giftBtnPlusClick(null, null);
                                }
                                if (shopInfoInputPanel.Items["sellPrice_" + i].Text != null || shopInfoInputPanel.Items["sellPrice_" + i].Text.Equals(""))
                                {
                                    sellPriceBtnPlusClick(null, null);
                                }
                            }
                            // A slot is hidden when its text is empty or starts with a space. Its
                            // label, type selector, field, button and byte counter are hidden
                            // together.
                            for (int HiddenIndex = 2; HiddenIndex <= 3; HiddenIndex++)
                            {
                                if ((shopInfoInputPanel.Items["prodTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["prodTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["prodName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["prodNameType_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["prodTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["prodNameBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["titleByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["prodTitleSave_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["shortTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["shortTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["shortName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["shortTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["shortNameBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["shortTitleByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["originTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["originTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["originName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["originTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["originBtn_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["modelTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["modelTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["modelName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["modelTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["modelBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["modelByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["simpleExplainTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["simpleExplainTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["simpleExplainName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["simpleExplainTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["simpleExplainBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["simpleExplainByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["materialTitle_" + HiddenIndex].Text.StartsWith(" "))
                                    || shopInfoInputPanel.Items["materialTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["materialName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["materialTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["materialBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["materialByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                if ((shopInfoInputPanel.Items["giftTitle_" + HiddenIndex].Text.StartsWith(" ")) || shopInfoInputPanel.Items["giftTitle_" + HiddenIndex].Text == "")
                                {
                                    shopInfoInputPanel.Items["giftName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["giftTitle_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["giftBtn_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["giftByteChk_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                                // Price slots are also hidden on "0". For example, sellPrice_3 =
                                // "0" hides the name, price, currency, reference price, second
                                // currency and button of slot 3.
                                if (shopInfoInputPanel.Items["sellPrice_" + HiddenIndex].Text.StartsWith(" ") || shopInfoInputPanel.Items["sellPrice_" + HiddenIndex].Text == ""
                                    || shopInfoInputPanel.Items["sellPrice_" + HiddenIndex].Text.Equals("0"))
                                {
                                    shopInfoInputPanel.Items["sellPriceName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["sellPrice_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["sellCurrency_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["sellReferencePriceName_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["sellReferencePrice_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    shopInfoInputPanel.Items["sellCurrencys_" + HiddenIndex].Visibility = Visibility.Hidden;

                                    shopInfoInputPanel.Items["sellPriceBtn_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                            }
                            //추가정보
                            for (int i = 2; i <= 10; i++)
                            {
                                // For each extra-info row 2 to 10, the first of its three pairs
                                // whose title and description are both non-null sets count to 1
                                // and ends the scan. Each such row calls addBtnPlusClick once, so
                                // there are at most nine calls.
                                int count = 0;
                                for (int j = 1; j <= 3; j++)
                                {
                                    if (addInputPanel.Items["addTitle" + j + "_" + i].Text != null && addInputPanel.Items["addDescription" + j + "_" + i].Text != null)
                                    {
                                        count++;
                                    }
                                    if (count > 0)
                                        break;
                                }
                                if (count != 0)
                                {
                                    addBtnPlusClick(null, null);
                                }

                                count = 0;
                            }
                            for (int HiddenIndex = 2; HiddenIndex <= 10; HiddenIndex++)
                            {
                                // A row is hidden only when all three pairs count as blank. A pair
                                // is blank when its title or description starts with a space, or
                                // when both are empty. Example: pairs ("Size",""), ("",""),
                                // ("","") give count 2, so the row stays visible.
                                int count = 0;
                                for (int z = 1; z <= 3; z++)
                                {
                                    if ((addInputPanel.Items["addTitle" + z + "_" + HiddenIndex].Text.StartsWith(" "))
                                        || (addInputPanel.Items["addDescription" + z + "_" + HiddenIndex].Text.StartsWith(" "))
                                        || (addInputPanel.Items["addTitle" + z + "_" + HiddenIndex].Text == "" &&
                                                    addInputPanel.Items["addDescription" + z + "_" + HiddenIndex].Text == ""))
                                    {
                                        count++;
                                    }
                                }
                                if (count == 3)
                                {
                                    for (int z = 1; z <= 3; z++)
                                    {
                                        addInputPanel.Items["addTitleName" + z + "_" + HiddenIndex].Visibility = Visibility.Hidden;
                                        addInputPanel.Items["addTitle" + z + "_" + HiddenIndex].Visibility = Visibility.Hidden;
                                        addInputPanel.Items["addDescriptionName" + z + "_" + HiddenIndex].Visibility = Visibility.Hidden;
                                        addInputPanel.Items["addDescription" + z + "_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    }
                                    // The line separator and the row's button are hidden together
                                    // with the six label and field items.
                                    addInputPanel.Items["newLine_" + HiddenIndex].Visibility = Visibility.Hidden;
                                    addInputPanel.Items["addDescriptionBtn_" + HiddenIndex].Visibility = Visibility.Hidden;
                                }
                            }

                        }
                        else
                        {
                            //상품 신규 등록(Insert) Mode
                            for (int i = 1; i < imageSelectGrid.Cols.Count; i++)
                            {
                                // A new product starts with every image slot showing "선택안함", so
                                // saving without picking images writes "" for each slot.
                                imageSelectGrid[1, i] = "선택안함";
                            }

                            // The detail tab is loaded with the same code even when no product row
                            // exists.
                            tabProdSlave2.LoadDataAsync(code, "C003", AppData.TB_ShopQoo10);
                        }
                    }
                }
                catch
                { }
            });
        }

        #region 저장

        /// <summary>
        /// 대표 상품정보, 사이트별 상품정보 저장
        /// </summary>
        public void SaveData(int number, string code, bool checkchangeMode, List<string> checkchangeArr = null)
        {
            // Check-change mode writes nothing, so number and code are not validated there. In
            // normal mode a negative number or an empty code throws before any write; number 0 is
            // accepted and replaced further down.
            if (!checkchangeMode)
            {
                if (number < 0 || string.IsNullOrEmpty(code))
                {
                    throw new Exception("저장 필수 데이터 로드 오류! 잠시후 재시도 부탁드립니다.");
                }
            }

            try
            {
                Dictionary<string, string> SaveShopInfo_dic = new Dictionary<string, string>();
                // Both panels go into one dictionary, and getInputpanelData uses Add, so the same
                // item name in both panels would throw. The two default-mode selectors on
                // shopInfoInputPanel are left out.
                getInputpanelData(shopInfoInputPanel, SaveShopInfo_dic, new string[] { "defaultModeModel", "defaultModeGift" });
                getInputpanelData(addInputPanel, SaveShopInfo_dic, null);

                // These keys are added after the panels, so a panel item named "code" or "wdate"
                // would make Add throw. wdate is the local time as text.
                SaveShopInfo_dic.Add("code", code);
                SaveShopInfo_dic.Add("wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // The madein value is built from parts. The type text comes first; "국내" or "해외"
                // add both combo values, and any other type adds originTitle_1. Example: "해외",
                // "A", "B" give "해외|A|B". Empty parts are skipped, so all-empty input gives "".
                List<string> madeinList = new List<string>();
                if (!string.IsNullOrEmpty(madein_type.Text))
                {
                    madeinList.Add(madein_type.Text);
                }
                switch(madein_type.Text)
                {
                    case "국내":
                    case "해외":
                        if (!string.IsNullOrEmpty(Convert.ToString(madein_type1.SelectedValue)))
                        {
                            madeinList.Add(Convert.ToString(madein_type1.SelectedValue));
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(madein_type2.SelectedValue)))
                        {
                            madeinList.Add(Convert.ToString(madein_type2.SelectedValue));
                        }
                        break;
                    default:
                        if (!string.IsNullOrEmpty(originTitle_1.Text))
                        {
                            madeinList.Add(originTitle_1.Text);
                        }
                        break;
                }
                SaveShopInfo_dic.Add("madein", string.Join("|", madeinList.ToArray()));

                StringBuilder builder = new StringBuilder();
                // Every non-empty originTitle_n is rewritten as "기타|" plus its text, for example
                // "X" becomes "기타|X". This is the prefix that LoadDataAsync looks for. The builder
                // is cleared after each slot so values do not add up.
                for (int i = 1; i <= 3; i++)
                {
                    if(!string.IsNullOrEmpty(SaveShopInfo_dic["originTitle_" + i]))
                    {
                        builder.Append("기타|" + SaveShopInfo_dic["originTitle_" + i]);
                        SaveShopInfo_dic["originTitle_" + i] = builder.ToString();
                        builder.Remove(0, builder.Length);
                    }
                }

                if (checkchangeMode)
                {
                    // In check-change mode the dictionary is compared through checkChange instead
                    // of written, and any differences go into checkchangeArr.
                    checkChange(SaveShopInfo_dic, checkchangeArr, checkChangeType.defaultCheck);
                }
                else
                {
                    if (AppData.User.MemberID.Equals("engine"))
                    {
                        m.InsertUpdate(AppData.TB_ShopQoo10, SaveShopInfo_dic);
                    }
                    else
                    {
                        m.InsertUpdate(AppData.TB_ShopQoo10, SaveShopInfo_dic);
                    }

                    // A new row is saved with number 0 and then takes the insert id. The image
                    // file names below use it, so this must happen before images are saved. In
                    // check-change mode number stays as it was passed in.
                    if (number == 0)
                    {
                        number = m.MysqlInsertID();
                    }
                }

                // Image columns are sent in a second dictionary keyed by the same code, separate
                // from the product fields.
                Dictionary<string, string> imgDic = new Dictionary<string, string>();
                imgDic.Add("code", code);

                if (this.inputRadioButtonDefault.Checked)
                {
                    // In default mode, grid column i becomes img i, with "선택안함" stored as "".
                    // imgUseMode is taken from the default radio's Tag.
                    for (int i = 1; i < imageSelectGrid.Cols.Count; i++)
                    {
                        imgDic.Add("img" + i, Convert.ToString(imageSelectGrid[1, i]) == "선택안함" ? "" : Convert.ToString(imageSelectGrid[1, i]));
                    }
                    imgDic.Add("imgUseMode", inputRadioButtonDefault.Tag.ToString());
                }
                else
                {
                    // In direct mode, an entry with a non-empty image_new has its old file removed
                    // and the new one saved under "qoo" + number + imgNum. For example, number 57
                    // with imgNum "3" gives "qoo573". Check-change mode records image_new without
                    // touching files. Entries without a new image keep their img value.
                    foreach (KeyValuePair<string, Dictionary<string, string>> item in selectImages.SetImageData())
                    {
                        if (!string.IsNullOrEmpty(item.Value["image_new"]))
                        {
                            if (!checkchangeMode) ProdProcess.DelImage(item.Value["img"]);
                            imgDic.Add(item.Key, checkchangeMode ? item.Value["image_new"] : ProdProcess.SaveImage(item.Value["image_new"], string.Format("qoo{0}{1}", number, item.Value["imgNum"]), 0));
                        }
                        else
                        {
                            imgDic.Add(item.Key, item.Value["img"]);
                        }
                    }
                    imgDic.Add("imgUseMode", inputRadioButtonDirect.Tag.ToString());
                }

                if (checkchangeMode)
                {
                    checkChange(imgDic, checkchangeArr, checkChangeType.imgCheck);
                }
                else
                {
                    m.InsertUpdate(AppData.TB_ShopQoo10, imgDic);
                }

                if (checkchangeMode)
                {
                    try
                    {
                        // In check-change mode, any detail-tab changes are added to checkchangeArr
                        // under a section heading. Errors here are ignored.
                        string addproddata_change = tabProdSlave2.GetChanges();
                        if (addproddata_change != null)
                        {
                            checkchangeArr.Add(AppData.GetChangedMsg("-사이트별 상품정보-\r\n" + addproddata_change));
                        }
                    }
                    catch { }
                }
                else
                {
                    // In new-product mode the detail tab is not saved here.
                    if (!this._isInsertMode)
                    {
                        tabProdSlave2.SaveData(code);
                    }
                }

                //위저드모드 이미지 바뀌었을 경우 기존 이미지 삭제 로직
                if (!checkchangeMode && this._oldData != null && this._oldData.ContainsKey("imgUseMode") && imgDic.ContainsKey("imgUseMode") && this._oldData["imgUseMode"] != imgDic["imgUseMode"])
                {
                    // This block runs only when the image mode changed since load. For img1 to
                    // img10, an old value that is non-empty and differs from the new one is
                    // deleted from storage if the old mode was "direct". Slots that have no new
                    // value are also set to "" in imgDicnull.
                    string oldimg = "";
                    string newimg = "";
                    // imgDicnull holds the code plus only the slots being cleared. Example: old
                    // mode direct with img2 "a.jpg", new default mode with img2 "": a.jpg is
                    // deleted and img2 is written as "".
                    Dictionary<string, string> imgDicnull = new Dictionary<string, string>();
                    imgDicnull.Add("code", code);
                    for (int i = 1; i <= 10; i++)
                    {
                        // The old row is read for img1 through img10 whatever the grid's column
                        // count, so the loaded row must carry all ten image columns or this lookup
                        // throws and the outer catch fails the save.
                        oldimg = _oldData["img" + i];
                        newimg = imgDic.ContainsKey("img" + i) ? imgDic["img" + i] : "";
                        if (!string.IsNullOrEmpty(oldimg))
                        {
                            if (oldimg != newimg)
                            {
                                if (this._oldData["imgUseMode"] == "direct")
                                {
                                    ProdProcess.DelImage(oldimg);
                                }

                                if (string.IsNullOrEmpty(newimg))
                                {
                                    imgDicnull.Add("img" + i, "");
                                }
                            }
                        }
                    }

                    // This write uses its own connection built from the user's product connection
                    // string, and the using block disposes it.
                    using (var mall = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                    {
                        mall.InsertUpdate(AppData.TB_ShopQoo10, imgDicnull);
                    }
                }
            }
            catch (Exception ex)
            {
                // A write error is passed on, so the save is not reported as done. Check-change
                // mode only compares, and its callers expect no error.
                if (!checkchangeMode) throw new Exception("큐텐 상품정보 저장 중 오류가 발생했습니다.\n" + ex.Message);
            }
        }
        /// <summary>
        /// Turns the panel items into a dictionary keyed by item name, skipping names in
        /// exceptList. Items whose type matches none of the branches add nothing. Since Add is
        /// used, duplicate names across calls into the same dictionary throw.
        /// </summary>
        private void getInputpanelData(C1InputPanel InputPanel, Dictionary<string, string> data, string[] exceptList)
        {
            foreach (InputComponent item in InputPanel.Items)
            {
                bool except_Chk = exceptList == null || !exceptList.Contains(item.Name);
                if (except_Chk)
                {
                    if (item is InputTextBox)
                    {
                        if (!item.Name.Contains("madein_"))
                        {
                            InputTextBox input = (InputTextBox)item;
                            // Text is blanked only when the box is both disabled and hidden.
                            // Hiding alone, as LoadDataAsync does for empty slots, still saves the
                            // box's text.
                            data.Add(input.Name, item.Enabled == false && item.Visibility == Visibility.Hidden ? "" : input.Text);
                        }
                    }
                    else if (item is InputComboBox)
                    {
                        // The three origin selectors are skipped here because SaveData writes them
                        // as the single pipe-joined madein value.
                        if (item.Name != "madein_type" && item.Name != "madein_type1" && item.Name != "madein_type2")
                        {
                            InputComboBox combo = (InputComboBox)item;
                            // The selected value is used; the option's display text is used only
                            // when no value is selected.
                            data.Add(combo.Name, combo.SelectedValue == null ? combo.SelectedOption.Text : combo.SelectedValue.ToString());
                        }
                    }
                    else if (item is InputNumericBox)
                    {
                        InputNumericBox num = (InputNumericBox)item;
                        // Thousands separators are stripped, so "12,300" is stored as "12300".
                        data.Add(num.Name, num.Text.Replace(",", ""));
                    }
                    else if (item is InputCheckBox)
                    {
                        InputCheckBox check = (InputCheckBox)item;
                        // An unchecked checkbox adds no key at all, so its column is left out of
                        // the write rather than cleared.
                        if (check.Checked)
                        {
                            data.Add(check.Name, check.Tag.ToString());
                        }
                    }
                    else if (item is InputRadioButton)
                    {
                        InputRadioButton rdo = (InputRadioButton)item;
                        // Radio buttons are stored under their GroupName with the checked button's
                        // Tag. If more than one in a group is checked, the last one in item order
                        // wins.
                        if (rdo.Checked)
                        {
                            if (data.ContainsKey(rdo.GroupName))
                            {
                                data[rdo.GroupName] = rdo.Tag.ToString();
                            }
                            else
                            {
                                data.Add(rdo.GroupName, rdo.Tag.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills a panel from a row, inside InvokeAsync. Text, combo and numeric items are set only
        /// when the row has a column of the same name. Checkbox and radio items index the row
        /// without that check.
        /// </summary>
        private void putInputpanelData(C1InputPanel InputPanel, DataRow data)
        {
            this.InvokeAsync(delegate (shopDetail c)
            {
                foreach (InputComponent item in InputPanel.Items)
                {
                    if (item is InputTextBox)
                    {
                        if (data.Table.Columns.Contains(item.Name))
                        {
                            InputTextBox input = (InputTextBox)item;
                            input.Text = Convert.ToString(data[input.Name]);
                        }
                    }
                    else if (item is InputComboBox)
                    {
                        if (data.Table.Columns.Contains(item.Name))
                        {
                            InputComboBox combo = (InputComboBox)item;
                            combo.SelectedValue = data[combo.Name];
                        }
                    }
                    else if (item is InputNumericBox)
                    {
                        if (data.Table.Columns.Contains(item.Name))
                        {
                            InputNumericBox num = (InputNumericBox)item;
                            num.Text = Convert.ToString(data[num.Name]);
                        }
                    }
                    else if (item is InputCheckBox)
                    {
                        // Checkboxes are only ever set to checked here, never cleared, so a box
                        // checked before the load stays checked.
                        InputCheckBox check = (InputCheckBox)item;
                        if (data[check.Name] == check.Tag)
                        {
                            check.Checked = true;
                        }
                    }
                    else if (item is InputRadioButton)
                    {
                        InputRadioButton rdo = (InputRadioButton)item;
                        // A radio is checked when the row value stored under its GroupName equals
                        // its Tag. This is the inverse of how getInputpanelData saves radios.
                        if (data[rdo.GroupName].Equals(rdo.Tag))
                        {
                            rdo.Checked = true;
                        }
                    }
                }
            });
        }
        #endregion

        #region 대표정보 이벤트

        /// <summary>
        /// 대표판매가격
        /// </summary>
        private void defaultSellPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Price slot 1 is filled from the default panel's "sprice" only when it is empty or
            // "0". An existing non-zero price is left as it is.
            if (TabProdDetailWindow1 != null)
            {
                if (string.IsNullOrEmpty(sellPrice_1.Text) || sellPrice_1.Text.Equals("0"))
                {
                    sellPrice_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("sprice");
                }
                else if (sellPrice_1.Text != TabProdDetailWindow1.getDefaultInputpanelData("sprice"))
                {
                }
            }
        }
        /// <summary>
        /// 대표재고
        /// </summary>
        private void defaultQuantity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stock is filled from the default panel's "stock" only when it is empty or "0". An
            // existing non-zero value is left as it is.
            if (TabProdDetailWindow1 != null)
            {
                if (string.IsNullOrEmpty(quantity.Text) || quantity.Text.Equals("0"))
                {
                    quantity.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("stock");
                }
                else if (quantity.Text != TabProdDetailWindow1.getDefaultInputpanelData("stock"))
                {
                }
            }
        }
        /// <summary>
        /// 대표 모델(브랜드명)
        /// </summary>
        private void defaultModeModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is cast to InputComboBox, so this handler is meant for that selector.
            // "default" copies the default model name into modelTitle_1, or asks before replacing
            // different text. Any other value asks before clearing modelTitle_1, and choosing No
            // sets the selector back to "default".
            if (TabProdDetailWindow1 != null)
            {
                InputComboBox cb = (InputComboBox)sender;

                if (cb.SelectedValue.ToString() == "default") // 기본정보
                {
                    if (string.IsNullOrEmpty(modelTitle_1.Text))
                    {
                        modelTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("model");
                    }
                    else if (modelTitle_1.Text != TabProdDetailWindow1.getDefaultInputpanelData("model"))
                    {
                        if (MessageBox.Show("기존에 입력된 내용을 삭제 하고 기본에 입력하신 모델명으로 덮어 씌우겠습니까??", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            modelTitle_1.Text = TabProdDetailWindow1 == null ? "" : TabProdDetailWindow1.getDefaultInputpanelData("model");
                        }
                    }
                }
                else // 웹정보(직접입력)
                {
                    if (!string.IsNullOrEmpty(modelTitle_1.Text))
                    {
                        if (MessageBox.Show("직접입력을 선택하시면 기존에 입력된 내용이 삭제 됩니다 직접입력으로 선택 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            modelTitle_1.Text = "";
                        }
                        else
                        {
                            cb.SelectedValue = "default";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
