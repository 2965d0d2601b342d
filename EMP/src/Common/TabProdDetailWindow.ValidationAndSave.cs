/*
 * Validates the product detail form and saves it as one product record, then pushes follow-up
 * changes to stock, per-site content and per-site images. The three Check methods report a failed
 * rule by throwing an Exception whose message is the user-facing text, and through the ref
 * parameter they hand back an action that switches to the offending tab and focuses the field.
 * SaveMasterData copies the form controls into a DProdData, saves it with ProdProcess.SaveProdOne,
 * and then runs the later steps, each behind its own flags. Copy, delete and previous/next ribbon
 * handlers all work from CurrentCode, and the previous/next handlers also use CodeList.
 */
using CommonData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using C1.Win.C1InputPanel;
using System.Windows.Forms;
using C1.Win.C1Command;
using CommonLib;
using C1.Win.C1BarCode;
using System.Runtime.InteropServices;
using System.Web;
using Yogesh.ExcelXml;
using System.Xml.Linq;

using Yogesh.Extensions;
using Yogesh;
using EMPFTPClient;

namespace EMP.Common
{
    /// <summary>
    /// Class TabProdDetailWindow
    /// </summary>
    public partial class TabProdDetailWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable, IGuideOpen
    {
        /// <summary>
        /// Rejects an SKU code that already exists, but only when order-stock mode is on and
        /// duplicate SKUs are not allowed; otherwise it returns without touching the field.
        /// </summary>
        private void CheckSKUCodeVars(ref System.Action OnErrorAction)
        {
            if (AppData.User.OrderStock && AppData.User.OrderStockDupSKU == false)
            {
                // Trimming writes back to the control, so the value checked here is also the value
                // that SaveMasterData later saves.
                sku_code.Text = sku_code.Text.Trim();
                if (isInsertMode)
                {
                    if (!string.IsNullOrEmpty(sku_code.Text) && AppData.findSkuCode(m, sku_code.Text) > 0)
                    {
                        OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; sku_code.Focus(); });
                        throw new Exception(string.Format("[X] (사용불가) [ {0} ] 코드는 이미 존재하는 SKU 코드 입니다.", sku_code.Text));
                    }
                }
                else
                {

                    // In edit mode the lookup runs only when the text differs from the string form
                    // of sku_code.Tag, so a product whose SKU equals that value is not rejected as
                    // a duplicate of its own row.
                    if (!string.IsNullOrEmpty(sku_code.Text) && Convert.ToString(sku_code.Tag) != sku_code.Text) 
                    {
                        if (AppData.findSkuCode(m, sku_code.Text) > 0)
                        {
                            OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; sku_code.Focus(); });
                            throw new Exception(string.Format("[X] (사용불가) [ {0} ] 코드는 이미 존재하는 SKU 코드 입니다.", sku_code.Text));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Settles the product code before saving. In insert mode it either generates a code or
        /// checks that the typed one is free, and it sets CurrentCode. In edit mode it applies a
        /// code change through ProdProcess.EditProdCodeChk.
        /// </summary>
        private void CheckProdCodeVars(ref System.Action OnErrorAction)
        {
            code.Text = code.Text.Trim();

            if (isInsertMode)
            {
                // When the checkbox is ticked, any typed code is overwritten by the generated one,
                // and a generation failure is turned into a generic message with focus sent to the
                // code field.
                if (ProdCodeCheckBox.Checked)
                {
                    try
                    {
                        code.Text = ProdProcess.GetAutoProdCode(m, "AM", 1);
                    }
                    catch (Exception)
                    {
                        OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; code.Focus(); });
                        throw new Exception("상품코드 자동생성에 실패하였습니다.");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(code.Text) && AppData.findMasterCode(m, code.Text) > 0)
                    {
                        OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; code.Focus(); });
                        throw new Exception(string.Format("[X] (사용불가) [ {0} ] 코드는 이미 존재하는 상품 코드 입니다.", code.Text));
                    }
                }

                // This runs after either branch, so an empty generated code or an empty typed code
                // both end here. The duplicate lookup above skips empty text, so the code field
                // can still be empty at this point.
                if (string.IsNullOrEmpty(code.Text.Trim()))
                {
                    OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; code.Focus(); });
                    throw new Exception("관리상품코드는 필수값 입니다.");
                }

                // CurrentCode is set only once the code has passed these checks, and the copy and
                // delete handlers below treat an empty CurrentCode as an unsaved product.
                CurrentCode = code.Text;
            }
            else
            {
                // A code change in edit mode is applied only when the checkbox is ticked and the
                // text differs from CurrentCode; if the checkbox is unticked, an edited code is
                // not sent to EditProdCodeChk here.
                if (ProdCodeCheckBox.Checked && this.CurrentCode != code.Text)
                {
                    if (string.IsNullOrEmpty(code.Text.Trim()))
                    {
                        OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; code.Focus(); });
                        throw new Exception("관리상품코드는 필수값 입니다.");
                    }

                    try
                    {
                        ProdProcess.EditProdCodeChk(m, this.CurrentCode, code.Text);
                    }
                    catch (System.Exception ex)
                    {
                        // On failure the field is put back to CurrentCode before the message is
                        // rethrown, so the form shows the code that is still stored.
                        code.Text = this.CurrentCode;
                        throw new Exception("상품 코드 수정 중 오류 발생(" + ex.Message + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Checks the required fields and cross-field rules in a fixed order and stops at the first
        /// failure, so the user sees one message at a time and the focus action matches that
        /// message.
        /// </summary>
        private void CheckVars(ref System.Action OnErrorAction)
        {
            if (string.IsNullOrEmpty(name.Text))
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; name.Focus(); });
                throw new Exception("상품명은 필수값 입니다.");
            }

            // The delivery rules work as a pair: any option other than "무료" needs a non-zero fee,
            // and "무료" allows only a zero fee.
            if (((C1.Win.C1InputPanel.InputComponent)deliv).Text != "무료")
            {
                if (deliv_fee.Value.Equals(0))
                {
                    OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; deliv_fee.Focus(); });
                    throw new Exception("배송비선택이 착불 또는 선결제 일경우 배송비금액은 1원 이상 입력해야 합니다.");
                }
            }

            if (((C1.Win.C1InputPanel.InputComponent)deliv).Text == "무료")
            {
                if (!deliv_fee.Value.Equals(0))
                {
                    OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; deliv_fee.Focus(); });
                    throw new Exception("배송비선택이 무료 인 경우, 배송비금액은 0원만 설정 가능합니다.");
                }
            }

            // The main image counts as present when img1's ImageFileName converts to a non-empty
            // string; a null file name converts to an empty string and fails the check.
            if (string.IsNullOrEmpty(Convert.ToString(imgTab.img1.ImageFileName)))
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; imgTab.img1.Focus(); });
                throw new Exception("대표이미지는 필수값 입니다.");
            }

            if (string.IsNullOrEmpty(sprice.Text))
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; sprice.Focus(); });
                throw new Exception("판매가는 필수값 입니다.");
            }

          

            if (string.IsNullOrEmpty(stock.Text))
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; stock.Focus(); });
                throw new Exception("판매수량은 필수값 입니다.");
            }


            // Leaders price is required only when the program version equals "EMP LEADERS"
            // exactly.
            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
            {
                if (string.IsNullOrEmpty(leaders_price.Text))
                {
                    OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; leaders_price.Focus(); });
                    throw new Exception("리더스 가격은 필수값 입니다.");
                }
            }


            // The editor's tab-changing handler is called with null arguments before content is
            // read, so whatever that handler does to the content list happens before the check
            // below.
            fckEditorControl1.tabContent_SelectedIndexChanging(null, null);

            // && binds tighter than ||, so this fails when the list is empty or when its first
            // entry is empty. For example, a list of six entries with an empty first entry fails,
            // and a list whose first entry is "x" passes.
            if (fckEditorControl1.content.Count > 0 && string.IsNullOrEmpty(fckEditorControl1.content[0])
                || fckEditorControl1.content.Count == 0)
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 4; fckEditorControl1.tabContent.SelectedIndex = 0; });
                throw new Exception("상세설명(필수)은 필수값 입니다.");
            }

            // Certification rules apply only when use_cert() returns "A" and the matching option
            // is selected. use_cert is read once here and reused by the kc_content check below.
            var use_cert = tabProdPcertInfo1.use_cert();
            if (tabProdPcertInfo1.pcert_type1.SelectedOption != null && use_cert == "A")
            {
                // A certificate number is required for row 1 unless the type is "생활용품 공급자적합성" or
                // the exemption text contains "면제대상".
                if (((C1.Win.C1InputPanel.InputComponent)tabProdPcertInfo1.pcert_type1).BoundValue.Equals("생활용품 공급자적합성") == false)
                {
                    OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 6; tabProdPcertInfo1.Focus(); });
                    
                    if (Convert.ToString(((C1.Win.C1InputPanel.InputComponent)tabProdPcertInfo1.kc_content1).BoundValue).Contains("면제대상") == false)
                    {
                        if (string.IsNullOrEmpty(tabProdPcertInfo1.pcert_no1.Text))
                        {
                            throw new Exception("인증유형 선택시 인증번호는 필수값입니다.");
                        }
                    }
                }

                // Rows 2 to 10 are checked only if their certCompLabel{i} item exists in the
                // panel. For example, with labels 2 and 3 present, the type and number of rows 2
                // and 3 must both be filled, and rows 4 to 10 are ignored.
                for (int i = 2; i <= 10; i++)
                {
                    if (tabProdPcertInfo1.c1InputPanel2.Items.Count > 0 && tabProdPcertInfo1.c1InputPanel2.Items.Contains(string.Format("certCompLabel{0}", i)))
                    {
                        if (string.IsNullOrEmpty(tabProdPcertInfo1.c1InputPanel2.Items[string.Format("pcert_type{0}", i)].Text)
                            || string.IsNullOrEmpty(tabProdPcertInfo1.c1InputPanel2.Items[string.Format("pcert_no{0}", i)].Text))
                        {
                            throw new Exception("인증유형 하고 인증번호는 필수항목 입니다.");
                        }
                    }
                }
            }
            // Each extra kc_content{i} item that exists must be non-empty. This check does not
            // depend on the certificate-type branch above.
            if (tabProdPcertInfo1.kc_content1.SelectedOption != null && use_cert == "A")
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 6; tabProdPcertInfo1.Focus(); });
                for (int i = 2; i <= 10; i++)
                {
                    if (tabProdPcertInfo1.c1InputPanel2.Items.Count > 0 && tabProdPcertInfo1.c1InputPanel2.Items.Contains(string.Format("kc_content{0}", i)))
                    {
                        if (string.IsNullOrEmpty(tabProdPcertInfo1.c1InputPanel2.Items[string.Format("kc_content{0}", i)].Text))
                        {
                            throw new Exception("면제항목은 필수항목 입니다.");
                        }
                    }
                }
            }

            // 홑따옴표(') 체크
            if (code.Text.Trim().Contains("'"))
            {
                OnErrorAction = new System.Action(() => { DetailTabs.SelectedIndex = 0; code.Focus(); });
                throw new Exception("상품코드에 사용불가능한 문자가 포함되어있습니다.\r\n\r\n사용불가능한 문자 : ' (홑따옴표)");
            }

           // Called as the last step, so the siil tab handler runs only after every check above
           // has passed.
           tabProdInfo1.tabSiilData_SelectedIndexChanging(null, null);
        }

        /// <summary>
        /// Deletes the product with the third argument set to true and discards any exception, so a
        /// caller gets no sign of whether the delete succeeded.
        /// </summary>
        private void DeleteProd(string CurrentCode)
        {
   
            try
            {
                ProdProcess.DeleteProd(m, CurrentCode, true);
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Builds a DProdData from the form and saves it, then runs up to three follow-up steps:
        /// syncing real stock, saving per-site detail content, and saving per-site images. The code
        /// must already be settled, for example by CheckProdCodeVars.
        /// </summary>
        private void SaveMasterData(string code)
        {
            DProdData prod = new DProdData();
            // Only new products get wdate. For edits it is left unset, while wid is always set to
            // the current user.
            if (isInsertMode)
            {
                prod.wdate = DateTime.Now;
            }
            prod.wid = AppData.User.UserID;

            prod.number = pk;
            prod.code = code;

            // SKU and the real and safety stock figures are copied only in order-stock mode;
            // otherwise those properties keep their defaults.
            if (AppData.User.OrderStock)
            {
                prod.sku_code = sku_code.Text;

                prod.stock_real = stock_real.Value;
                prod.stock_safe = stock_safe.Value;
            }

            prod.name = name.Text;
            prod.name2 = name2.Text;
            prod.name_short = name_short.Text;
            prod.bonus = bonus.Text;
            prod.model = model.Text;
            prod.brand = brand.Text;
            prod.maker = maker.Text;

            prod.customer = Convert.ToString(customer.SelectedValue);

            prod.imgtag = imgtag.Text;
            prod.sic = sic.Text;
            prod.sic_type = sic_type.SelectedOption != null ? sic_type.SelectedOption.Name : "";
            if (AppData.User.prodEtcAddCustom)
            {
                prod.etc = etc.Text;
            }

            // Only the exact text "면세" maps to "N"; an empty value or any other value maps to "Y".
            if (!string.IsNullOrEmpty(tax.Text))
            {
                if (Convert.ToString(tax.Text) == "면세")
                {
                    prod.tax = "N";
                }
                else
                {
                    prod.tax = "Y";
                }
            }
            else
            {
                prod.tax = "Y";
            }
            prod.sprice = sprice.Value;
            prod.stock = stock.Value;
            prod.nprice = nprice.Value;
            prod.wprice1 = wprice1.Value;
            prod.wprice2 = wprice2.Value;

            // A "무료" option forces a zero fee whatever the fee field holds, and an empty option is
            // saved as "착불".
            prod.deliv_fee = deliv.Text == "무료" ? 0 : deliv_fee.Value;
            prod.deliv = string.IsNullOrEmpty(deliv.Text) ? "착불" : deliv.Text;

            // Origin is joined with "|". For example, type "국내" with combo values "X" and "Y"
            // gives "국내|X|Y". Any other type with free text "Z" gives "<type>|Z". Empty parts are
            // left out, so no empty segments appear.
            List<string> madeinList = new List<string>();
            if (!string.IsNullOrEmpty(madein_type.Text))
            {
                madeinList.Add(madein_type.Text);
            }
               

            var madein_text_val = madein_type.Text;

            if (madein_text_val == "국내" || madein_text_val == "해외")
            {
                if (!string.IsNullOrEmpty(Convert.ToString(madein_type1.SelectedValue)))
                {
                    madeinList.Add(Convert.ToString(madein_type1.SelectedValue));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(madein_type2.SelectedValue)))
                {
                    madeinList.Add(Convert.ToString(madein_type2.SelectedValue));
                }
            }
            else
            {
                if(!string.IsNullOrEmpty(madein_text.Text))
                {
                    madeinList.Add(madein_text.Text);
                }
                    
            }
            prod.madein = string.Join("|", madeinList.ToArray());

            prod.made_date = made_date.Value;

            prod.expr_date = expr_date.Value;
            // The selected index is stored as text, so the third item is saved as "2" and no
            // selection is saved as "-1".
            prod.expr_month = expr_month.SelectedIndex.ToString();

            prod.opt_type = tabProdOpt1.selectOptType(TabOPTMode.기본);

            // The Qoo10 option fields are filled only when globalList contains "C003" or "C010";
            // otherwise they keep their defaults.
            if(AppData.User.globalList.Contains("C003") 
                || AppData.User.globalList.Contains("C010"))
            {
                prod.qoo10_opt_type = tabProdOpt1.selectOptType(TabOPTMode.Qoo10);
            }

            prod.opt_type_select = tabProdOpt1.opt_type_select(TabOPTMode.기본);

            if (AppData.User.globalList.Contains("C003") 
                || AppData.User.globalList.Contains("C010"))
            {
                prod.qoo10_opt_type_select = tabProdOpt1.opt_type_select(TabOPTMode.Qoo10);
            }

            // Option data is blanked when the base option type is empty or "NONE", so stale rows
            // from the option tab are not saved with a product that has no options.
            prod.opt_data = string.IsNullOrEmpty(prod.opt_type) || prod.opt_type == "NONE" ? "" : tabProdOpt1.selectOptData(TabOPTMode.기본);

            if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010"))
            {
                prod.qoo10_opt_data = tabProdOpt1.selectOptData(TabOPTMode.Qoo10);
            }

            prod.use_addopt = false;

            prod.keyword1 = keyword1.Text;
            prod.keyword2 = keyword2.Text;
            prod.keyword3 = keyword3.Text;
            prod.keyword4 = keyword4.Text;
            prod.keyword5 = keyword5.Text;

            // An entry equal to the literal string "null" falls back to the matching contentOrg
            // entry. Indexes 0 to 5 are read, so both lists must hold at least six entries.
            prod.content = fckEditorControl1.content[0].Equals("null") ? fckEditorControl1.contentOrg[0] : fckEditorControl1.content[0];
            prod.content2 = fckEditorControl1.content[1].Equals("null") ? fckEditorControl1.contentOrg[1] : fckEditorControl1.content[1];
            prod.content3 = fckEditorControl1.content[2].Equals("null") ? fckEditorControl1.contentOrg[2] : fckEditorControl1.content[2];
            prod.eng_content = fckEditorControl1.content[3].Equals("null") ? fckEditorControl1.contentOrg[3] : fckEditorControl1.content[3];
            prod.china_content = fckEditorControl1.content[4].Equals("null") ? fckEditorControl1.contentOrg[4] : fckEditorControl1.content[4];
            prod.japan_content = fckEditorControl1.content[5].Equals("null") ? fckEditorControl1.contentOrg[5] : fckEditorControl1.content[5];

			EMPLicense.INI.WriteIni("FckUsed", fckEditorControl1.fckUsed);

            // Catalog and model identifiers are taken from the Tag of each control, not from the
            // visible text.
            prod.catalog_id = Convert.ToString(tabProdCatalog1.esm_id.Tag);
            prod.catalog_etc = Convert.ToString(tabProdCatalog1.esm_etc.Tag);
            prod.model_id = Convert.ToString(tabProdCatalog1.shopn_id.Tag);
            prod.model_etc = Convert.ToString(tabProdCatalog1.shopn_etc.Tag);
			prod.tmall_catalog_id = Convert.ToString(tabProdCatalog1.tmall_id.Tag);
			prod.tmall_catalog_etc = Convert.ToString(tabProdCatalog1.tmall_etc.Tag);
			prod.inpark_catalog_id = Convert.ToString(tabProdCatalog1.inpark_id.Tag);
			prod.inpark_catalog_etc = Convert.ToString(tabProdCatalog1.inpark_etc.Tag);
            if (!string.IsNullOrEmpty(tidNm.Text))
            {
                // tid is set from the Tag only when tidNm shows text; otherwise prod.tid keeps its
                // default.
                prod.tid = Convert.ToString(tidNm.Tag);
            }

            prod.use_cert = tabProdPcertInfo1.use_cert();
            prod.cert = tabProdPcertInfo1.SaveData();

            prod.siil_data = tabProdInfo1.siilData[0];
            prod.siil_data2 = tabProdInfo1.siilData[1];
            prod.siil_data3 = tabProdInfo1.siilData[2];
            prod.siil_data4 = tabProdInfo1.siilData[3];
            prod.siil_data5 = tabProdInfo1.siilData[4];
            // use_siil_data is true exactly when the first siil entry is non-empty; the other four
            // entries do not affect it.
            prod.use_siil_data = (string.IsNullOrEmpty(prod.siil_data) ? 0 : 1) > 0;

            // The image tab and the default-info helper write their own fields into prod before it
            // is saved.
            imgTab.SetImageData(prod);

            PlusDefaultInfo.saveData(prod);

            //외국어 품명 모음
            for (int i = 1; i < languageInName.Items.Count; i++)
            {
                // Rows start at index 1 and run up to the item count of languageInName. If two
                // rows pick the same language, the later row's name is the one kept.
                if (!string.IsNullOrEmpty(((BeatTextBoxHost)c1InputPanel1.Items["name_" + i]).Text))
                {
                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInName_" + i]).SelectedValue.Equals("eng"))
                    {
                        prod.eng_name = ((BeatTextBoxHost)c1InputPanel1.Items["name_" + i]).Text;
                    }
                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInName_" + i]).SelectedValue.Equals("jap"))
                    {
                        prod.japan_name = ((BeatTextBoxHost)c1InputPanel1.Items["name_" + i]).Text;
                    }
                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInName_" + i]).SelectedValue.Equals("chi"))
                    {
                        prod.china_name = ((BeatTextBoxHost)c1InputPanel1.Items["name_" + i]).Text;
                    }
                }
            }

            //외국어 키워드 모음
            for (int i = 1; i < languageInName.Items.Count; i++)
            {
                // A language row counts only when its first keyword is filled. All five keywords
                // are then joined with commas, empty ones included, so "a", "b" and three blanks
                // give "a,b,,,".
                if (!string.IsNullOrEmpty(((BeatTextBoxHost)c1InputPanel1.Items["keyword1_" + i]).Text))
                {
                    List<string> keywordList = new List<string>();
                    for (int k = 1; k <= 5; k++)
                    {
                        keywordList.Add(((BeatTextBoxHost)c1InputPanel1.Items["keyword" + k + "_" + i]).Text);
                    }

                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInKeyword_" + i]).SelectedValue.Equals("eng"))
                    {
                        prod.eng_keyword = string.Join(",", keywordList.ToArray());
                    }
                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInKeyword_" + i]).SelectedValue.Equals("jap"))
                    {
                        prod.japan_keyword = string.Join(",", keywordList.ToArray());
                    }
                    if (((C1.Win.C1InputPanel.InputComboBox)c1InputPanel1.Items["languageInKeyword_" + i]).SelectedValue.Equals("chi"))
                    {
                        prod.china_keyword = string.Join(",", keywordList.ToArray());
                    }
                    keywordList = null;
                }
            }


            // Only the beldaroCustom setting passes the site-id option data to the save; all other
            // saves pass null.
            if(AppData.User.beldaroCustom)
            {
                
                ProdProcess.SaveProdOne(m, prod, true, "", tabProdSiteId_option.CurSiteIdData);
            }
            else
            {
                ProdProcess.SaveProdOne(m, prod, true, "", null);
            }

            // Real stock is synced only for edits of an SKU product with option type "NONE", and
            // only when the value differs from stock_real.Tag. For example, Tag 5 and a new value
            // of 8 sends "8" for that SKU.
            if (isInsertMode == false && AppData.User.OrderStock)
            {
                if (!string.IsNullOrEmpty(prod.sku_code))
                {
                    if (prod.opt_type.Equals("NONE")) //옵션 타입이 NONE 일경우만 Sync 
                    {
                        if (prod.stock_real != Convert.ToDecimal(stock_real.Tag)) //sku 재고번호가 다르면 변경 되었다고 판단
                        {
                            OrderStockProcess.StockRealSync(m, prod.sku_code, Convert.ToString(prod.stock_real));
                        }
                    }
                }
            }

                

            // update is shared by both lambdas below, and each site entry resets it before
            // deciding whether to write.
            var update = false;

            if (AppData.CheckEAS("m0020"))
            {
                // Entries first pass a != test against the original dictionary value. Then each of
                // the six texts is compared after removing "\r" and trimming, so "abc\r\n" against
                // "abc" counts as unchanged and nothing is written.
                fckEditorControl1.contentSlave.Where(o => o.Value != fckEditorControl1.contentSlaveOrg[o.Key]).ToList().ForEach(o =>
                    {
                        update = false;
                        for (int i = 0; i < o.Value.Length; i++)
                        {
                            if (o.Value[i].Replace("\r", "").Trim() != fckEditorControl1.contentSlaveOrg[o.Key][i].Replace("\r", "").Trim())
                            {
                                update = true;
                            }
                        }

                        if (update)
                        {
                            // Keys have the form "site_code/site_id", and the two parts become the
                            // row keys for the InsertUpdate call.
                            var site = o.Key.Split('/');

                            Dictionary<string, string> msCont = new Dictionary<string, string>();
                            msCont["code"] = prod.code;
                            msCont["site_code"] = site[0];
                            msCont["site_id"] = site[1];

                            msCont["content"] = o.Value[0];
                            msCont["content2"] = o.Value[1];
                            msCont["content3"] = o.Value[2];
                            msCont["eng_content"] = o.Value[3];
                            msCont["china_content"] = o.Value[4];
                            msCont["japan_content"] = o.Value[5];

                            m.InsertUpdate(AppData.TB_ShopDetailMallContent, msCont);
                        }
                    }
                );
            }




            // Per-site images are processed only when B851 is set and contentImgs is not null.
            // Each site runs in its own try block, so an error skips that site's remaining steps
            // and the loop moves on to the next site.
            if (B851 && contentImgs != null)
            {
                contentImgs.ToList().ForEach(o =>
                    {
                        try
                        {
                            update = false;

                            Dictionary<string, string> ci = new Dictionary<string, string>();
                            o.Value.SetImageData(ci);

                            string newImg = "";
                            string filePath = "";
                            // The site folder uses the site code plus a CRC32 string of the
                            // site_id in UTF-8, which keeps the raw id out of the path.
                            string sitePath = $"{o.Value.site_code}/{CommonData.AppUtils.GetCrc32String(o.Value.site_id, System.Text.Encoding.UTF8)}";
                            filePath = $"/img/{AppData.User.ProgramCode}_shop/";

                            var img = "";
                            var img_new = "";

                            for (int i = 1; i <= 10; i++)
                            {
                                img = $"img{i}";
                                img_new = $"img{i}_new";

                                // A slot is replaced only when its img{i}_new value is non-empty.
                                // The old file is deleted first when one exists.
                                if (ci.ContainsKey(img_new) && !string.IsNullOrEmpty(ci[img_new]))
                                {
                                    if (!string.IsNullOrEmpty(ci["img" + i]))
                                    {
                                        ProdProcess.DelImage(ci["img" + i]);
                                    }

                                    // The saved name joins the product number and the slot number,
                                    // so product 12, slot 3 gives "123". The filePath prefix is
                                    // then removed so that only the site-relative path is stored.
                                    newImg = ProdProcess.SaveImage(ci[img_new], $"{prod.number}{i}", filePath + sitePath, 0, false);
                                    newImg = newImg.Replace(filePath, "");

                                    if (ci["img" + i] != newImg)
                                    {
                                        ci["img" + i] = newImg;
                                        update = true;
                                    }
                                }
                            }

                            // A row is written only if at least one slot's stored path actually
                            // changed, and the write includes all ten img columns.
                            if (update == true)
                            {
                                Dictionary<string, string> msCont = new Dictionary<string, string>();
                                msCont["code"] = prod.code;
                                msCont["site_code"] = o.Value.site_code;
                                msCont["site_id"] = o.Value.site_id;

                                for (int i = 1; i <= 10; i++)
                                {
                                    msCont[$"img{i}"] = ci[$"img{i}"];
                                }

                                m.InsertUpdate(AppData.TB_ShopDetailMallContent, msCont);
                            }
                        }
                        catch { }




                    }
                );
            }
        }

        /// <summary>
        /// Copies the saved product into a new product and offers to open the copy. The copy is
        /// blocked until the product has a CurrentCode and the user's payment-type check passes.
        /// </summary>
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurrentCode))
            {
                System.Windows.Forms.MessageBox.Show("저장 후 복사하실 수 있습니다.");
                return;
            }
            
            if (!Program.mf.CheckUserPayType())
            {
                return;
            }

            if (AppData.DoConfirm("본 상품의 모든 내용을 복사하여, 새로운 상품으로 등록하시겠습니까?"))
            {
                string tempCode;
                tempCode = ProdProcess.CopyProd(m, CurrentCode);
               // The returned text "복사코드" is treated as a failure to generate a new code, and an
               // empty return is treated as a general failure; any other value is loaded as the
               // new product's code.
               if(tempCode == "복사코드")
                {
                    MessageBox.Show("복사코드 생성에 실패하였습니다. 마스터코드를 변경하여 다시 한번 복사 시도해주십시오.");
                    return;
                }
                if (!string.IsNullOrEmpty(tempCode))
                {
                    if (AppData.DoConfirm("상품이 성공적으로 복사 되었습니다.\n복사한 상품 상세정보로 이동하시겠습니까?"))
                    {
                        LoadDataAsync(tempCode);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("복사에 실패하였습니다.\n\n잠시후 다시 시도하여 주십시오.\n계속적인 오류 발생 시 1:1 문의를 이용하여 주십시오.");
                }
                
            }
        }

        /// <summary>
        /// Deletes the product after a power check and a confirmation, then closes the form on
        /// success.
        /// </summary>
        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurrentCode))
            {
                System.Windows.Forms.MessageBox.Show("저장되지 않은 상품입니다. 삭제 작업이 취소되었습니다.");
                return;
            }

            if (!AppData.CheckUserPower("AP05", true))
            {
                return;
            }

            if (AppData.DoConfirmSetDefault("본 상품의 모든 내용을 삭제하시겠습니까?\n\n* 실제 DB에서 데이터를 완전 삭제하므로, 복구가 불가능 합니다.\n* 상품 정보 및 메모, 노트, 옵션, 이미지 등 연관된 모든 정보가 삭제 됩니다."
        , false))
            {
                try
                {
                    // An empty message means success. Any other message is rethrown so that the
                    // catch block below shows it, together with errors thrown by DeleteProd
                    // itself.
                    var msg = ProdProcess.DeleteProd(m, CurrentCode);
                    if (string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show("상품이 성공적으로 삭제 되었습니다.\n창을 닫습니다.", "삭제 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        throw new Exception(msg);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }

        /// <summary>
        /// Loads the previous code in CodeList. Nothing happens at the first entry, or when
        /// CurrentCode is not in the list, because IndexOf then returns -1.
        /// </summary>
        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            var idx = CodeList.IndexOf(CurrentCode);
            if (idx > 0)
            {
                LoadDataAsync(CodeList[idx - 1]);
            }
        }

        /// <summary>
        /// Loads the next code in CodeList. If CurrentCode is missing, IndexOf gives -1, so a
        /// non-empty list loads CodeList[0]; at the last entry nothing happens.
        /// </summary>
        private void ribbonButton5_Click(object sender, EventArgs e)
        {
            var idx = CodeList.IndexOf(CurrentCode);
            if (idx < CodeList.Count - 1)
            {
                LoadDataAsync(CodeList[idx + 1]);
            }
        }
    }
}
