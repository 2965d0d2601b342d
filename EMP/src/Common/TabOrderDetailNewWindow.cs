/*
 * Loads one order by its number into the shared dataset `ds` and `row`, then shapes that row and
 * the form around it. The row is either read from the database or, in insert mode, created with
 * defaults. Copy mode turns it into a new order, and values the user lacks rights to see are
 * blanked. Controls are shown or hidden by site code and user flags, and the row is bound to the
 * input panels. Dates and the decoded private number are written into split text boxes whose Tag
 * keeps the loaded value. A ribbon button passes saving to `SaveDo(false)`.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonData;
using System.Xml.Serialization;
using System.Net.Json;
using System.Web.Services;
using CommonLib;
using EMP.Properties;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Newtonsoft.Json;
using C1.C1Pdf;
using C1.Win.C1Command;
using C1.Win.C1InputPanel;
using EMP.Ext;
using Excel = Microsoft.Office.Interop.Excel;
using C1.Win.C1Ribbon;
using NCalc;
using Yogesh.Extensions;

namespace EMP.Common
{
    public partial class TabOrderDetailNewWindow : C1RibbonForm, IPrintable
    {
        /// <summary>
        /// Runs the whole load through `InvokeExt.InvokeAsync` on this form. `code` is the order
        /// number, and it is kept in `CurrentCode` so the retry path can reload the same order.
        /// </summary>
        public void LoadData(String code)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                try
                {
                    LockUI();
                    CurrentCode = code;

                    // Selects every column of the matching order plus `gprivate_no2`:
                    // `gprivate_no` run through DECODE with `AppData.SecureDBKey` and cast to at
                    // most 13 characters. A null code is escaped as an empty string.
                    String strQuery = String.Format("select *,cast(DECODE(gprivate_no,'{2}') as char(13)) as gprivate_no2 from {0} where number='{1}'",
                        AppData.TB_Order, MySqlHelper.EscapeString(CurrentCode ?? ""), AppData.SecureDBKey);

                    ds = m.GetDataSet(strQuery, AppData.TB_Order);
                    // Marks all loaded rows Unchanged, so later change tracking covers only edits
                    // made after this point, including the masking and defaults below.
                    ds.AcceptChanges();

                    // Insert mode appends a fresh row to the same table rather than using a loaded
                    // one, so `row` is always the row the panels get bound to.
                    if (isInsertMode)
                    {
                        row = ds.Tables[0].NewRow();
                        ds.Tables[0].Rows.Add(row);

                        row["number"] = 0;
                        row["site_code"] = AppData.ManualSiteCode;
                        row["site_id"] = AppData.ManualSiteID;
                        row["gzip"] = "000-000";
                        row["customer"] = "";
                        row["pay_method"] = "알수없음";

                        row["wdate"] = new MySqlDateTime(DateTime.Now);
                        row["cdate"] = new MySqlDateTime(DateTime.Now);
                        row["odate"] = new MySqlDateTime(DateTime.Now);
                        // Sets the remittance date to the last second of the current month. For a
                        // 30-day month, `DaysInMonth` returns 30 and the string becomes
                        // `yyyy-MM-30 23:59:59`.
                        row["remit_date"] = new MySqlDateTime($"{DateTime.Now.ToString("yyyy-MM")}-{DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month):D2} 23:59:59");
                    }
                    else
                    {
                        // If no order matched, `Rows[0]` throws, and control jumps to the catch
                        // below, which offers a retry.
                        isInsertMode = false;
                        row = ds.Tables[0].Rows[0];
                    }

                    // Copy works on whatever `row` holds, either the loaded order or a new one,
                    // and sets insert mode. The later currency and pk logic then treat it as new.
                    if (copyMode)
                    {
                        isInsertMode = true;

                        //복사시
                        try
                        {
                            row["number"] = 0;
                            row["site_code"] = AppData.ManualSiteCode;
                            row["site_id"] = AppData.ManualSiteID;
                            row["wdate"] = new MySqlDateTime(DateTime.Now);
                            row["state"] = "신규주문";
                            // Appends `_C` and four upper-cased characters from a random file name
                            // to the order code. For example, `A100` becomes something like
                            // `A100_CX7QK`. Any failure in these assignments is swallowed, and the
                            // copy continues.
                            row["ocode"] = $"{row["ocode"]}_C{Path.GetFileNameWithoutExtension(Path.GetRandomFileName()).Substring(0, 4).ToUpper()}";
                        }
                        catch { }
                    }

                    // For partner-level users, each missing power blanks its own fields in the row
                    // itself before any panel is filled. AE01 hides the site, AE03 hides
                    // `wprice1`, and AE02 hides `price` and `wprice2`.
                    if (AppData.User.AMPUserLevel == "거래처")
                    {
                        if (!AppData.CheckUserPower("AE01", false))
                        {
                            row["site_code"] = "비공개";
                            row["site_id"] = "비공개";
                        }
                        if (!AppData.CheckUserPower("AE03", false))
                        {
                            row["wprice1"] = 0;
                        }
                        if (!AppData.CheckUserPower("AE02", false))
                        {
                            row["price"] = 0;
                            row["wprice2"] = 0;
                        }
                    }
                    // The primary key comes from the row, so it is 0 for a new or copied order.
                    this.pk = Convert.ToInt32(row["number"]);

                    // Only sites C003 and C010 show the QXpress, SKU and label-print fields. For
                    // these sites, a label flag that is empty or "대상아님" is replaced by "X", and
                    // any other value is kept.
                    if ((Convert.ToString(row["site_code"]) == "C003") ||
                        (Convert.ToString(row["site_code"]) == "C010"))
                    {
                        qxpress_lb.Visibility = Visibility.Visible;
                        qxpress.Visibility = Visibility.Visible;

                        sku_code_lb.Visibility = Visibility.Visible;
                        sku_code.Visibility = Visibility.Visible;
                        
                        labelPrintYN_lb.Visibility = Visibility.Visible;
                        labelPrintYN.Visibility = Visibility.Visible;
                        row["labelPrintYN"] = (Convert.ToString(row["labelPrintYN"]) == "대상아님" || string.IsNullOrEmpty(Convert.ToString(row["labelPrintYN"]))) ? "X" : row["labelPrintYN"];
                    }
                    else
                    {
                        // Other sites get a label-print list holding only the "대상아님" option. C005
                        // additionally shows the SKU field.
                        InputOption InputOption0 = new InputOption("대상아님");
                        labelPrintYN.Items.Clear();
                        labelPrintYN.Items.Add(InputOption0);

                        if (Convert.ToString(row["site_code"]) == "C005")
                        {
                            sku_code_lb.Visibility = Visibility.Visible;
                            sku_code.Visibility = Visibility.Visible;
                        }
                    }

                    if (AppData.User.SmartWMS)
                    {
                        //스마트WMS
                        style_number.Visibility = Visibility.Visible;
                        inputLabel6.Visibility = Visibility.Visible;
                    }

                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                    {
                        add_deliv_price.Visibility = Visibility.Visible;
                        add_deliv_price_lbl1.Visibility = Visibility.Visible;
                        add_deliv_price_lbl2.Visibility = Visibility.Visible;
                        add_deliv_price_lbl3.Visibility = Visibility.Visible;

                        leaders_price.Visibility = Visibility.Visible;
                        inputLabel7.Visibility = Visibility.Visible;
                        leaders_price_currency.Visibility = Visibility.Visible;
                    }

                    // 티몬
                    if (AppData.User.aldalixCustom)
                    {
                        // These count and state controls appear only for users with the
                        // `aldalixCustom` flag.
                        lbAldalixCount.Visibility = Visibility.Visible;
                        aldalix_count.Visibility = Visibility.Visible;

                        // 최대 상품 수
                        if (!Convert.ToString(row["count"]).Equals(""))
                        {
                            // The count field caps aldalix_count. An empty count leaves the existing
                            // maximum unchanged.
                            aldalix_count.Maximum = Convert.ToDecimal(row["count"]);
                        }

                        lbAldalixEa.Visibility = Visibility.Visible;
                        lbAldalixState.Visibility = Visibility.Visible;
                        aldalix_state.Visibility = Visibility.Visible;
                    }
                    
                    // The form UI and the first panel are filled only after all row adjustments
                    // above, so they show the masked and normalized values.
                    LoadFormUI(row);

                    AppData.SetInputPanel(InputPanel1, row);

                    // An empty currency falls back to the first list entry.
                    if (string.IsNullOrEmpty(Convert.ToString(row["currency"])))
                    {
                        currency.SelectedIndex = 0;
                    }
                    else
                    {
                        currency.SelectedValue = row["currency"];
                    }

                    // Currency can be changed only on new orders or for site A999. Loaded orders
                    // from other sites keep their stored currency.
                    if (isInsertMode || (Convert.ToString(row["site_code"]) == "A999"))
                    {
                        currency.Enabled = true;
                    }
                    else
                    {
                        currency.Enabled = false;
                    }

                    // This cast is not guarded. A `wdate` that is not a `MySqlDateTime` fails the
                    // whole load and goes to the catch below.
                    wdate.Text = ((MySqlDateTime)row["wdate"]).GetDateTime().ToString("yyyy-MM-dd HH:mm:ss");

                    // Each date is split into a date box and a time box, and Tag holds the same
                    // text as the loaded value. A failed cast or conversion shows `0001-01-01
                    // 00:00:00` instead.
                    try
                    {
                        var dt = ((MySqlDateTime)row["cdate"]).GetDateTime();
                        cdateD.Tag = cdateD.Text = dt.ToString("yyyy-MM-dd");
                        cdateH.Tag = cdateH.Text = dt.ToString("HH:mm:ss");
                    }
                    catch
                    {
                        cdateD.Tag = cdateD.Text = "0001-01-01";
                        cdateH.Tag = cdateH.Text = "00:00:00";
                    }

                    try
                    {
                        var dt = ((MySqlDateTime)row["odate"]).GetDateTime();
                        odateD.Tag = odateD.Text = dt.ToString("yyyy-MM-dd");
                        odateH.Tag = odateH.Text = dt.ToString("HH:mm:ss");

                    }
                    catch
                    {
                        odateD.Tag = odateD.Text = "0001-01-01";
                        odateH.Tag = odateH.Text = "00:00:00";
                    }

                    try
                    {
                        var tdate = (MySqlDateTime)row["remit_date"];
                        // A zero year is caught here directly, so a stored zero remittance date
                        // shows the placeholder without relying on the exception path.
                        if (tdate.Year > 0)
                        {
                            var dt = tdate.GetDateTime();
                            remit_dateD.Tag = remit_dateD.Text = dt.ToString("yyyy-MM-dd");
                            remit_dateH.Tag = remit_dateH.Text = dt.ToString("HH:mm:ss");
                        }
                        else
                        {
                            remit_dateD.Tag = remit_dateD.Text = "0001-01-01";
                            remit_dateH.Tag = remit_dateH.Text = "00:00:00";
                        }
                    }
                    catch
                    {
                        remit_dateD.Tag = remit_dateD.Text = "0001-01-01";
                        remit_dateH.Tag = remit_dateH.Text = "00:00:00";
                    }

                    try
                    {
                        var dt = ((MySqlDateTime)row["ddate"]).GetDateTime();
                        ddateD.Tag = ddateD.Text = dt.ToString("yyyy-MM-dd");
                        ddateH.Tag = ddateH.Text = dt.ToString("HH:mm:ss");

                    }
                    catch
                    {
                        ddateD.Tag = ddateD.Text = "0001-01-01";
                        ddateH.Tag = ddateH.Text = "00:00:00";
                    }
                    
                    // The decoded private number is shown only when the stored value is non-empty.
                    // If it starts with a letter, it is shown as is. If it contains P or is all
                    // digits, it is split after six characters, so `1234567890123` becomes
                    // `123456-7890123`. Otherwise only the first six characters are shown. Values
                    // shorter than six characters throw and go to the catch.
                    if (!string.IsNullOrEmpty(row["gprivate_no"].ToString()))
                    {
                        string tmp_px = row["gprivate_no2"].ToString();
                        if (!tmp_px.Contains("P"))
                        {
                            if (!string.IsNullOrEmpty(Regex.Replace(tmp_px, "[0-9]", "")))
                            {
                                gprivate_no.Text = (char.IsLetter(tmp_px, 0)) ? tmp_px : tmp_px.Substring(0, 6);
                            }
                            else
                            {
                                gprivate_no.Text = (char.IsLetter(tmp_px, 0)) ? tmp_px : tmp_px.Substring(0, 6) + "-" + tmp_px.Substring(6);
                            }
                        }
                        else
                        {
                            gprivate_no.Text = (char.IsLetter(tmp_px, 0)) ? tmp_px : tmp_px.Substring(0, 6) + "-" + tmp_px.Substring(6);
                        }

                        gprivate_no.Tag = gprivate_no.Text;   
                    }

                    // The state icon is looked up from the order's state text.
                    stateImg.Image = IconDefine.Instance.GetIcon("Order", Convert.ToString(row["state"]));

                    // Tag keeps the raw category id, and Text shows its name resolved through `m`.
                    tidNm.Tag = row["tid"];
                    tidNm.Text = OrderProcess.GetMyCateName(m, Convert.ToString(row["tid"]));

                    site_name.Text = AppData.GetSiteName(Convert.ToString(row["site_code"]));

                    AppData.SetInputPanel(InputPanel2, row);

                    AppData.SetInputPanel(InputPanel2_1, row);

                    // The master code is locked by default. It is unlocked only when a master code
                    // exists and the order belongs to the manual site.
                    master_code.ReadOnly = true;
                    master_code.Enabled = false;

                    // The logo is drawn first, then replaced by the product image when a master
                    // code exists.
                    Img_Preview.load_fenralix_logoImage();
                    if (Convert.ToString(row["master_code"]) != "")
                    {
                        Img_Preview.SetProdImageAsync(m2, row["master_code"].ToString(), 1);
                        if (row["site_code"].Equals(AppData.ManualSiteCode))
                        {
                            master_code.ReadOnly = false;
                            master_code.Enabled = true;
                        }
                    }

                    // Both product codes are read-only except on the manual site. `pcode` is
                    // enabled only for the manual site or for a single hard-coded member ID.
                    pcode.ReadOnly = pcode2.ReadOnly = true;
                    pcode.Enabled = AppData.User.MemberID == "sample_user01";
                    if (row["site_code"].Equals(AppData.ManualSiteCode))
                    {
                        pcode.ReadOnly = pcode2.ReadOnly = false;
                        pcode.Enabled = true;
                    }

                    // A non-zero source number marks an order created automatically by a return or
                    // cancellation of another order. `original_pk` keeps that number, and the link
                    // to view the original becomes visible.
                    if (Convert.ToString(row["srcno"]) != "0" && !string.IsNullOrEmpty(Convert.ToString(row["srcno"])))
                    {
                        original_pk = Convert.ToString(row["srcno"]);
                        srcnoText.Text = "▶ 본 주문은 원주문(DB:" + Convert.ToString(row["srcno"]) + ")의 반품 또는 취소처리로 인해 자동등록된 주문입니다.";
                        srcnoText.Visibility = Visibility.Visible;
                        inputLabel50.Visibility = Visibility.Visible;
                        oriOrderView.Visibility = Visibility.Visible;
                    }

                    // `CheckUI` runs with `false` after a successful load. The error path calls it
                    // with its default argument.
                    CheckUI(false);
                }
                catch (Exception ex)
                {
                    // Errors while loading an existing order ask the user to retry or cancel.
                    // Retry calls `LoadData` again with the same code, so repeated failures keep
                    // showing the dialog. Errors in insert mode only reset the cursor.
                    AppData.SetCursorBusy(false);

                    if (!isInsertMode)
                    {
                        if (MessageBox.Show($"{CurrentCode} 주문을 불러오는중 오류가 발생했습니다. (이미 삭제되었을 수 있습니다.)\n\n* 삭제되었거나, 일시적인 오류 입니다.\n* 재시도 클릭시 다시한번 시도하며, 취소 클릭시 다른 주문으로 이동 가능 합니다.", "주문 불러오기 오류", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Retry)
                        {
                            this.LoadData(CurrentCode);
                        }
                        else
                        {
                            CheckUI();
                        }
                    }
                }
                finally
                {
                    AppData.SetCursorBusy(false);
                }
            });
        }
        /// <summary>
        /// The ribbon button saves through `SaveDo`, passing `false`.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.SaveDo(false);
        }
    }
}
