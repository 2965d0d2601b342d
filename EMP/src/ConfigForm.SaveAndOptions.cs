/*
 * Records and saves the settings edited on this configuration form, and keeps its dependent
 * controls enabled or disabled to match their checkboxes. Config_Logging compares a saved snapshot
 * of the settings, ampds_backup, with the live AppData.ConfigRow on a worker thread. It builds
 * paired message and category lists and sends them as two delimited strings through
 * AppData.AmpWeb.ConfigCh_log. SaveConfigAll copies text-box values into ConfigRow and stores the
 * ConfigData and OptStockSetData tables as XML. GoReal checks the image-hosting and DB-backup
 * inputs and returns false at the first problem. The worker thread clears ampds_backup when it
 * finishes, so each logging run needs a fresh snapshot before it starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EMP.Common;
using CommonData;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Net.Security;
using System.Net.Sockets;
using Renci.SshNet;
using Newtonsoft.Json;
using C1.Win.C1FlexGrid;
using System.Web;
using MoreLinq;

namespace EMP
{
    partial class ConfigForm : Form, EMP.IGuideOpen
    {
        #region 로그 처리
        /// <summary>
        /// Builds a change log by checking settings one at a time against the first row of the
        /// backup snapshot, then returns at once because the work runs on a new thread. Every
        /// message added to log_msg gets its category ("normal", "prod", "order" or "quick") added
        /// to log_type right after it. The two lists therefore stay the same length, and entries at
        /// the same index belong together.
        /// </summary>
        private void Config_Logging()
        {
            List<String> log_msg = new List<String>();
            List<String> log_type = new List<String>();

            // The lambda captures both lists and this form, so ampds_backup is read on the worker
            // thread. The snapshot has to stay assigned until the thread ends, and the thread
            // clears it itself on its last lines.
            Thread t = new Thread(new ThreadStart(() =>
            {
                try
                {
                    // ConfigData.First() throws if the backup table has no rows, and a null
                    // ampds_backup throws too. Either exception goes to the catch below, which
                    // shows the error, and nothing is sent.
                    if (ampds_backup.ConfigData.First().useAutoDelete != AppData.ConfigRow.useAutoDelete)
                    {
                        log_msg.Add(AppData.ConfigRow.useAutoDelete ? "누적된 작업 자동 삭제 : 활성화" : "누적된 작업 자동 삭제 : 비활성화");
                        log_type.Add("normal");
                    }

                    if (AppData.ConfigRow.useAutoDelete)
                    {
                        // str_log stays empty unless the kept-work count changed; in that case it
                        // holds the new count as text, for example "30".
                        String str_log = "";
                        // The else-if chain below stops at the first of the four delete-type flags
                        // that differs. One difference is enough to log that the extra items
                        // changed, and further differences add nothing.
                        Boolean comWorkflowTabNotOK = false;
                        //1.누적갯수
                        if (ampds_backup.ConfigData.First().delWorkCnt != AppData.ConfigRow.delWorkCnt)
                        {
                            str_log = AppData.ConfigRow.delWorkCnt.ToString();
                        }
                        //2.추가항목
                        if (ampds_backup.ConfigData.First().autoCompleteDel != AppData.ConfigRow.autoCompleteDel)
                        {
                            comWorkflowTabNotOK = true;
                        }
                        else if (ampds_backup.ConfigData.First().autoErrorDel != AppData.ConfigRow.autoErrorDel)
                        {
                            comWorkflowTabNotOK = true;
                        }
                        else if (ampds_backup.ConfigData.First().autoFailDel != AppData.ConfigRow.autoFailDel)
                        {
                            comWorkflowTabNotOK = true;
                        }
                        else if (ampds_backup.ConfigData.First().autoCancelDel != AppData.ConfigRow.autoCancelDel)
                        {
                            comWorkflowTabNotOK = true;
                        }

                        if (str_log != "" || comWorkflowTabNotOK)
                        {
                            // This picks the wording from which parts changed. Only the count
                            // changed to 30 gives "30건 누적". Only a flag changed gives "추가 항목변경".
                            // Both changed gives "30건 누적/추가항목 변경".
                            String log_sub_text = str_log == "" ? "추가 항목변경" : comWorkflowTabNotOK ? str_log + "건 누적/추가항목 변경" : str_log + "건 누적";
                            log_msg.Add("누적된 오래된 작업을 자동으로 삭제(" + log_sub_text + ")");
                            log_type.Add("normal");
                        }
                    }

                    // The block runs when the on/off flag or the position code changed. When the
                    // feature is on, the message names the position. When it is off, a message is
                    // added only if the flag itself changed, so moving the position while the
                    // feature is off logs nothing.
                    if (ampds_backup.ConfigData.First().ProdUseGallery != AppData.ConfigRow.ProdUseGallery || ampds_backup.ConfigData.First().ProdUseGalleryType != AppData.ConfigRow.ProdUseGalleryType)
                    {
                        if (AppData.ConfigRow.ProdUseGallery)
                        {
                            // This maps the stored position codes to display text. A code other
                            // than these three keys makes the indexer throw KeyNotFoundException,
                            // which ends the whole logging run in the catch below.
                            Dictionary<String, String> gallery_type = new Dictionary<String, String>();
                            gallery_type.Add("BOTTOM", "하단");
                            gallery_type.Add("TOP", "상단");
                            gallery_type.Add("BOTH", "상/하단");
                            log_msg.Add("상세설명 " + gallery_type[AppData.ConfigRow.ProdUseGalleryType] + "에 갤러리 소스 자동 삽입 : 활성화");
                            log_type.Add("prod");
                        }
                        else if (ampds_backup.ConfigData.First().ProdUseGallery != AppData.ConfigRow.ProdUseGallery)
                        {
                            log_msg.Add("상세설명 갤러리 소스 자동 삽입 : 비활성화");
                            log_type.Add("prod");
                        }

                        // The type is added together with each message above, so the lists stay
                        // the same length.
                    }

                    if (ampds_backup.ConfigData.First().ProdUseEditImg != AppData.ConfigRow.ProdUseEditImg)
                    {
                        String tmp_str = AppData.ConfigRow.ProdUseEditImg ? "활성화" : "비활성화";
                        log_msg.Add("수정대기에서 판매중으로 변경 시 이미지도 다시 등록하기 (" + tmp_str + ")");
                        log_type.Add("prod");
                    }

                    if (ampds_backup.ConfigData.First().usePNameCutting != AppData.ConfigRow.usePNameCutting)
                    {
                        String tmp_str = AppData.ConfigRow.usePNameCutting ? "활성화" : "비활성화";
                        log_msg.Add("쇼핑몰에서 상품명 길이 제한 초과시, 최대길이로 자동으로 잘라서 전송하기 (" + tmp_str + ")");
                        log_type.Add("prod");
                    }

                    if (ampds_backup.ConfigData.First().ProdEndReadyDays != AppData.ConfigRow.ProdEndReadyDays)
                    {
                        // The days setting is compared as a string, and "0" is logged as not in
                        // use. Any other value logs the old and new day counts, so 3 changed to 5
                        // gives "3일전 -> 5일전".
                        String tmp_str = AppData.ConfigRow.ProdEndReadyDays != "0" ? ampds_backup.ConfigData.First().ProdEndReadyDays + "일전 -> " + AppData.ConfigRow.ProdEndReadyDays + "일전" : "사용안함";
                        log_msg.Add("종료대기 전환 일자 수정 :" + tmp_str);
                        log_type.Add("prod");
                    }

                    if (ampds_backup.ConfigData.First().ProdAllowDelete != AppData.ConfigRow.ProdAllowDelete)
                    {
                        String tmp_str = AppData.ConfigRow.ProdAllowDelete ? "활성화" : "비활성화";
                        log_msg.Add("마스터 상품삭제 허용 수정 :" + tmp_str);
                        log_type.Add("prod");
                    }

                    if (ampds_backup.ConfigData.First().ProdSyncOffAllow != AppData.ConfigRow.ProdSyncOffAllow)
                    {
                        String tmp_str = AppData.ConfigRow.ProdSyncOffAllow ? "활성화" : "비활성화";
                        log_msg.Add("상품매칭 해제 허용 수정 : " + tmp_str);
                        log_type.Add("prod");
                    }

                    //SiteId 로그
                    if (SiteIdEdited)
                    {
                        // These three flags are form fields rather than configuration columns.
                        // They are logged from their current values, with no comparison against
                        // the snapshot.
                        log_msg.Add("쇼핑몰 아이디 수정");
                        log_type.Add("normal");
                    }

                    if (SiteIdRemoved)
                    {
                        log_msg.Add("쇼핑몰 아이디 삭제");
                        log_type.Add("normal");
                    }

                    if (SiteIdOrderChanged)
                    {
                        log_msg.Add("쇼핑몰 아이디 순서 변경");
                        log_type.Add("normal");
                    }

                    //묶음 배송 기준설정
                    Boolean chkOrderGroupKey = false;
                    Boolean chkUseOrderAutoPrice = false;
                    Boolean chkOrderAutoPrice = false;
                    // chk_count counts how many of the three bundled-shipping fields differ. Two
                    // or three changes are merged into one combined message, and a single change
                    // gets its own shorter wording below.
                    Int32 chk_count = 0;
                    if (ampds_backup.ConfigData.First().OrderGroupKey != AppData.ConfigRow.OrderGroupKey)
                    {
                        chkOrderGroupKey = true;
                        chk_count++;
                    }
                    if (ampds_backup.ConfigData.First().useOrderAutoPrice != AppData.ConfigRow.useOrderAutoPrice)
                    {
                        chkUseOrderAutoPrice = true;
                        chk_count++;
                    }
                    if (ampds_backup.ConfigData.First().OrderAutoPrice != AppData.ConfigRow.OrderAutoPrice)
                    {
                        chkOrderAutoPrice = true;
                        chk_count++;
                    }

                    if (chk_count > 1)
                    {
                        String subLogCnt = "";
                        String tmpLog1 = !chkOrderGroupKey ? "" : "묶음기준 변경";
                        String tmpLog2 = !chkUseOrderAutoPrice ? "" : "자동무료배송 처리(" + (AppData.ConfigRow.useOrderAutoPrice ? "활성화" : "비활성화") + ")";
                        String tmpLog3 = !chkOrderAutoPrice ? "" : "자동무료배송 처리(" + AppData.ConfigRow.OrderAutoPrice.ToString() + "원)";

                        subLogCnt = tmpLog1;
                        // Each piece is prefixed with " / " once the text is no longer empty. With
                        // all three changed the result reads "묶음기준 변경 / 자동무료배송 처리(활성화) / 자동무료배송
                        // 처리(50000원)".
                        subLogCnt = subLogCnt + (subLogCnt == "" ? tmpLog2 : (" / " + tmpLog2));
                        subLogCnt = subLogCnt + (subLogCnt == "" ? tmpLog3 : (" / " + tmpLog3));

                        log_msg.Add("묶음 배송 기준설정 수정 : " + subLogCnt);
                        log_type.Add("order");
                    }
                    else if (chk_count == 1)
                    {
                        // When only one field changed, exactly one of these three branches
                        // matches, and it adds one order message.
                        if (chkOrderGroupKey)
                        {
                            log_msg.Add("묶음기준 변경");
                            log_type.Add("order");
                        }
                        else if (chkUseOrderAutoPrice)
                        {
                            String tmpLog2 = AppData.ConfigRow.useOrderAutoPrice ? "활성화" : "비활성화";
                            log_msg.Add("묶음 배송 기준설정 수정 : 자동무료배송 처리 : " + tmpLog2);
                            log_type.Add("order");
                        }
                        else if (chkOrderAutoPrice)
                        {
                            log_msg.Add("묶음 배송 기준설정 수정 : 자동무료배송 처리 :" + AppData.ConfigRow.OrderAutoPrice.ToString() + "원");
                            log_type.Add("order");
                        }
                    }


                    if (ampds_backup.ConfigData.First().OrderDefaultDate != AppData.ConfigRow.OrderDefaultDate)
                    {
                        log_msg.Add("기본 검색일자 수정 : " + AppData.ConfigRow.OrderDefaultDate.ToString() + "일간 자료");
                        log_type.Add("order");
                    }

                    if (ampds_backup.ConfigData.First().OrderDefaultTab != AppData.ConfigRow.OrderDefaultTab)
                    {
                        log_msg.Add("기본표시 주문 상태 수정 : " + AppData.ConfigRow.OrderDefaultTab.ToString());
                        log_type.Add("order");
                    }

                    if (ampds_backup.ConfigData.First().OrderDefaultSender != AppData.ConfigRow.OrderDefaultSender)
                    {
                        // An empty courier value is logged as not set instead of as a blank.
                        String tmp_str = AppData.ConfigRow.OrderDefaultSender.ToString() == "" ? "설정안함" : AppData.ConfigRow.OrderDefaultSender.ToString();
                        log_msg.Add("기본 표시 택배사 수정 : " + tmp_str);
                        log_type.Add("order");
                    }

                    // Each flag below summarises a whole group of order settings. A group adds a
                    // single message however many of its fields changed.
                    Boolean isGetOrderChanged = false;
                    Boolean isInOrderChanged = false;
                    // This else-if chain sets the order-fetch flag at the first differing field,
                    // from the search dates through the delivery-date options and message to the
                    // overlap date.
                    if (ampds_backup.ConfigData.First().OrderSearchDate != AppData.ConfigRow.OrderSearchDate)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderSearchDate2 != AppData.ConfigRow.OrderSearchDate2)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate != AppData.ConfigRow.OrderDelivDate)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate1 != AppData.ConfigRow.OrderDelivDate1)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate2 != AppData.ConfigRow.OrderDelivDate2)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate3 != AppData.ConfigRow.OrderDelivDate3)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate4 != AppData.ConfigRow.OrderDelivDate4)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate1_1 != AppData.ConfigRow.OrderDelivDate1_1)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate2_1 != AppData.ConfigRow.OrderDelivDate2_1)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate3_1 != AppData.ConfigRow.OrderDelivDate3_1)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivDate4_1 != AppData.ConfigRow.OrderDelivDate4_1)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelivMsg != AppData.ConfigRow.OrderDelivMsg)
                    {
                        isGetOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderOverlapdate != AppData.ConfigRow.OrderOverlapdate)
                    {
                        isGetOrderChanged = true;
                    }

                    if (isGetOrderChanged)
                    {
                        log_msg.Add("주문 가져오기 설정 변경");
                        log_type.Add("order");
                    }

                    // The order-export group works the same way, covering the send and shipping
                    // dates and message, the delay option, date and message, and the call option.
                    if (ampds_backup.ConfigData.First().OrderSendDate != AppData.ConfigRow.OrderSendDate)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderShippingDate != AppData.ConfigRow.OrderShippingDate)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderShippingMsg != AppData.ConfigRow.OrderShippingMsg)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().useOrderDelay != AppData.ConfigRow.useOrderDelay)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelayDate != AppData.ConfigRow.OrderDelayDate)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().OrderDelayMsg != AppData.ConfigRow.OrderDelayMsg)
                    {
                        isInOrderChanged = true;
                    }
                    else if (ampds_backup.ConfigData.First().useHappyCall != AppData.ConfigRow.useHappyCall)
                    {
                        isInOrderChanged = true;
                    }

                    if (isInOrderChanged)
                    {
                        log_msg.Add("주문 내보내기 설정 변경");
                        log_type.Add("order");
                    }

                    // Each quick-collection switch is logged on its own under "quick", along with
                    // its new on/off state.
                    if (ampds_backup.ConfigData.First().useQOrder1 != AppData.ConfigRow.useQOrder1)
                    {
                        String tmp_str = AppData.ConfigRow.useQOrder1 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 신규 주문 가져오기 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    if (ampds_backup.ConfigData.First().useQOrder2 != AppData.ConfigRow.useQOrder2)
                    {
                        String tmp_str = AppData.ConfigRow.useQOrder2 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 주문 확인 자동처리 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    if (ampds_backup.ConfigData.First().useQOrder3 != AppData.ConfigRow.useQOrder3)
                    {
                        String tmp_str = AppData.ConfigRow.useQOrder3 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 주문 현재 상태 동기화 하기 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    if (ampds_backup.ConfigData.First().useQCS1 != AppData.ConfigRow.useQCS1)
                    {
                        String tmp_str = AppData.ConfigRow.useQCS1 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 신규 상품 문의 가져오기 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    if (ampds_backup.ConfigData.First().useQCS2 != AppData.ConfigRow.useQCS2)
                    {
                        String tmp_str = AppData.ConfigRow.useQCS2 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 신규 긴급메세지 가져오기 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    if (ampds_backup.ConfigData.First().useQCS3 != AppData.ConfigRow.useQCS3)
                    {
                        String tmp_str = AppData.ConfigRow.useQCS3 ? "활성화" : "비활성화";
                        log_msg.Add("주문 수집 설정 : 신규 상품평 가져오기 (" + tmp_str + ")");
                        log_type.Add("quick");
                    }

                    // Nothing is sent when no setting changed. Both lists are joined with the same
                    // "|^|^|" separator, so the receiver can split each string and pair its parts
                    // by position.
                    if (log_msg.Count > 0)
                    {
                        AppData.AmpWeb.ConfigCh_log(AppData.User.ProgramCode, AppData.User.AMPUserInfo["id"],
                            String.Join("|^|^|", log_type.ToArray()),
                            String.Join("|^|^|", log_msg.ToArray())
                        );
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the block lands here, including an empty or missing
                    // snapshot, an unknown gallery code or a failed send. The message box is
                    // raised from the worker thread.
                    MessageBox.Show("환경설정 로그 저장에 실패하였습니다." + ex.Message);
                }

                // Clearing ampds_backup means a later call finds no snapshot until one is assigned
                // again; without it, that run fails in the catch above and sends nothing.
                log_msg = null;
                log_type = null;
                this.ampds_backup = null;
            }));

            // The apartment state comes from Program.DefState. It must be set before Start,
            // because a thread that has already started rejects the change.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }
        #endregion

        #region 환경설정 저장

        /// <summary>
        /// Stores the form's settings. It first refreshes the site tab, then writes values that
        /// live outside the tables (the double-buffer option in the INI file, sound path,
        /// credentials) and serializes both tables to XML. Credentials and backup details are kept
        /// only while their features are turned on. Otherwise they are blanked, so no old values
        /// stay in the saved XML.
        /// </summary>
        private void SaveConfigAll()
        {
            // abuse2_0 selects which site-tab refresh runs, and both calls pass false.
            if (abuse2_0)
            {
                RefreshSiteTabSync(false);
            }
            else
            {
                RefreshSiteTab(false);
            }

            AppData.User.Malls = AppData.User.Malls;

            // The double-buffer choice goes to the INI file, not into ConfigRow, so it is not part
            // of the XML saved below.
            EMPLicense.INI.WriteIni("DoubleBuffered", useDoubleBuffered.Checked);


            // Backslashes become forward slashes, so "C:\sound\a.wav" is stored as
            // "C:/sound/a.wav".
            AppData.ConfigRow.PopupSoundPath1 = this.PopupSoundPath1.Text.Replace("\\", "/");
            // The ID and password are trimmed when auto login is on and cleared when it is off.
            if (AppData.ConfigRow.ImageHostingAuto)
            {
                AppData.ConfigRow.ImageHostingID = ImageHostingID.Text.Trim();
                AppData.ConfigRow.ImageHostingPass = ImageHostingPass.Text.Trim();
            }
            else
            {
                AppData.ConfigRow.ImageHostingID = "";
                AppData.ConfigRow.ImageHostingPass = "";
            }

            // The backup path and password are kept only for the CLIENT database type with
            // automatic backup on. In every other case both are stored empty.
            if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT && AppData.ConfigRow.UseAutoDBBak)
            {
                AppData.ConfigRow.DBBakFilePath = DBBakFilePath.Text.Trim();
                AppData.ConfigRow.DBBakPass = DBBakPass.Text.Trim();
            }
            else
            {
                AppData.ConfigRow.DBBakFilePath = "";
                AppData.ConfigRow.DBBakPass = "";
            }

            using (StringWriter sw = new StringWriter())
            {
                // The whole ConfigData table is written to an XML string and stored under the key
                // "xml_data".
                ampds.ConfigData.WriteXml(sw);
                String xml_data = sw.ToString();
                AppData.SaveConfigData("xml_data", xml_data);
            }

            using (StringWriter sw2 = new StringWriter())
            {
                // Option-stock settings go to company-level storage under "opt_match_xml",
                // separate from the user config above.
                ampds.OptStockSetData.WriteXml(sw2);
                String opt_match_xml = sw2.ToString();
                AppData.SaveCompanyConfigData("opt_match_xml", opt_match_xml);
            }

            // DateTime.Now.ToString() records when the save finished, formatted in the current
            // culture.
            CommonData.INI.WriteIni("QTConfigCompleted", DateTime.Now.ToString());
        }


        /// <summary>
        /// Checks the inputs needed by enabled features before saving. It shows a message and
        /// returns false at the first failure. Fields of disabled features are not checked at all.
        /// A missing image-hosting ID or password also switches to the product tab.
        /// </summary>
        Boolean GoReal()
        {
            if (AppData.ConfigRow.ImageHostingAuto)
            {
                if (ImageHostingID.Text == "" || ImageHostingPass.Text == "")
                {
                    MessageBox.Show("상세설명 이미지업로드 자동로그인에 체크하셨습니다.\r\n\r\n해당 기능을 사용하시려면 " + Program.a.sp + " 이미지호스팅 아이디와 패스워드를 모두 입력하셔야 합니다.");
                    this.tabControl1.SelectedTab = tabControl1.TabPages["상품관리"];
                    return false;
                }
            }

            // The backup password is trimmed and then checked in order: empty, shorter than 8
            // characters, then rejected by AppData.IsValidPassword. For example "abc1234" has 7
            // characters and stops at the length check. The last two checks show the same message.
            if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT && AppData.ConfigRow.UseAutoDBBak)
            {
                if (DBBakPass.Text.Trim() == "")
                {
                    MessageBox.Show("DB 자동 백업 기능 사용에 체크하셨습니다.\r\n\r\n해당 기능을 사용하시려면 백업 파일의 비밀번호를 입력하셔야 합니다.");
                    return false;
                }
                else if (DBBakPass.Text.Trim().Length < 8)
                {
                    MessageBox.Show("백업 파일의 비밀번호는 최소 8자 이상 영문과 숫자 조합으로 설정하셔야 합니다.");
                    return false;
                }
                else if (!AppData.IsValidPassword(DBBakPass.Text.Trim()))
                {
                    MessageBox.Show("백업 파일의 비밀번호는 최소 8자 이상 영문과 숫자 조합으로 설정하셔야 합니다.");
                    return false;
                }
            }
            return true;
        }
        #endregion

        private void UpdateBT_Click(object sender, EventArgs e)
        {
            // UpdateCheckAndDo returns a version string. A non-empty result is shown in the label
            // and hides the update button, while null or empty leaves both unchanged.
            String ver = AppData.UpdateCheckAndDo("", this, false);
            if (!string.IsNullOrEmpty(ver))
            {
                CheckVersionLabel.Text = ver;
                this.UpdateBT.Visible = false;
            }
        }

        private void usePopup_CheckedChanged(object sender, EventArgs e)
        {
            // panel1 is set again from the sound checkbox here, so the sound panel matches that
            // checkbox whenever the popup option changes.
            this.popup1Panel.Enabled = usePopup.Checked;
            panel1.Enabled = this.usePopupSound1.Checked;
        }

        private void useSetAutoDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The panel and the work-count box both follow the auto-delete checkbox, and the count
            // is the value Config_Logging reports as the kept-work count.
            this.autoDeletePanel.Enabled = this.useAutoDelete.Checked;
            delWorkCnt.Enabled = this.useAutoDelete.Checked;
        }

        private void linkUserManager_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWebInn("adminusers");
        }

        private void usePopupSound1_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Enabled = this.usePopupSound1.Checked;
        }

        private void PopupSoundBT1_Click(object sender, EventArgs e)
        {
            // The dialog opens in the sound folder under the program path. On OK the chosen file
            // path fills the text box, and SaveConfigAll later stores it with forward slashes.
            openFileDialog1.InitialDirectory = AppData.RunningPath + "\\sound";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.PopupSoundPath1.Text = openFileDialog1.FileName;
            }
        }
        private void PopupSoundBT2_Click(object sender, EventArgs e)
        {
            try
            {
                // This previews the file named in the text box. Any exception from a bad path or
                // format is swallowed, so a failed preview shows nothing.
                var player = new System.Media.SoundPlayer();
                player.SoundLocation = PopupSoundPath1.Text;
                player.Play();
                player.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each of the four delivery-date checkboxes enables its own "_1" control. The shared
        /// OrderDelivMsg stays enabled while any of the four is checked, and every handler
        /// recomputes the same OR, so the order the events fire in does not matter.
        /// </summary>
        private void OrderDelivDate1_CheckedChanged(object sender, EventArgs e)
        {
            this.OrderDelivDate1_1.Enabled = this.OrderDelivDate1.Checked;
            this.OrderDelivMsg.Enabled = this.OrderDelivDate1.Checked || this.OrderDelivDate2.Checked || this.OrderDelivDate3.Checked || this.OrderDelivDate4.Checked;
        }

        private void OrderDelivDate2_CheckedChanged(object sender, EventArgs e)
        {
            this.OrderDelivDate2_1.Enabled = this.OrderDelivDate2.Checked;
            this.OrderDelivMsg.Enabled = this.OrderDelivDate1.Checked || this.OrderDelivDate2.Checked || this.OrderDelivDate3.Checked || this.OrderDelivDate4.Checked;
        }

        private void OrderDelivDate3_CheckedChanged(object sender, EventArgs e)
        {
            this.OrderDelivDate3_1.Enabled = this.OrderDelivDate3.Checked;
            this.OrderDelivMsg.Enabled = this.OrderDelivDate1.Checked || this.OrderDelivDate2.Checked || this.OrderDelivDate3.Checked || this.OrderDelivDate4.Checked;
        }

        private void OrderDelivDate4_CheckedChanged(object sender, EventArgs e)
        {
            this.OrderDelivDate4_1.Enabled = this.OrderDelivDate4.Checked;
            this.OrderDelivMsg.Enabled = this.OrderDelivDate1.Checked || this.OrderDelivDate2.Checked || this.OrderDelivDate3.Checked || this.OrderDelivDate4.Checked;
        }

        private void useOrderDelay_CheckedChanged(object sender, EventArgs e)
        {
            // The delay date and delay message are usable only while the delay option is checked.
            this.OrderDelayDate.Enabled = this.useOrderDelay.Checked;
            this.OrderDelayMsg.Enabled = this.useOrderDelay.Checked;
        }

        private void useAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The refresh interval control is enabled only while auto refresh is on.
            this.useAutoRefreshDate.Enabled = this.useAutoRefresh.Checked;
        }


        private void site_grid1_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Edit and Delete are enabled only while at least one site row is selected. Clearing
            // the selection disables both.
            if (this.site_grid1.GetSelectedRowCount() > 0)
            {
                SiteEdit.Enabled = true;
                SiteDel.Enabled = true;
            }
            else
            {
                SiteEdit.Enabled = false;
                SiteDel.Enabled = false;
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox7 controls whether the double-click mode choice can be changed.
            this.ListDBClickMode.Enabled = checkBox7.Checked;
        }

        private void DBServerBT_Click(object sender, EventArgs e)
        {
            try
            { 
                // Accounts on the SERVER database type only get an information message. Other
                // accounts get the DB manager dialog, and the normal tab is reloaded after OK. Any
                // exception is ignored.
                if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                {
                    MessageBox.Show("로그인 하신 계정은 호스팅 서버 DB를 사용하고 계십니다.\r\n별도의 DB서버 설정을 하실 필요가 없습니다."
                            , "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                { 
                    if (AppData.OpenDBMng() == DialogResult.OK)
                    {
                        InitNormalTab();
                    }
                }
            }
            catch
            {
            }
        }

        private void WorkServerBT_Click(object sender, EventArgs e)
        {
            try
            {
                // The work-server dialog is modal. After it closes, both status labels show that a
                // check is in progress, and a new STA thread waits 3 seconds and then reloads the
                // normal tab. Exceptions from the dialog or the thread are ignored.
                using (WSConnectionManager wsm = new WSConnectionManager())
                {
                    wsm.ShowDialog(this);
                    
                    this.WorkServerLabel.Text = "확인중...";
                    this.DBServerLabel.Text = "확인중...";

                    Thread checkthrd = new Thread(new ThreadStart(() =>
                    {
                        try
                        {
                            Thread.Sleep(3000);
                            InitNormalTab();
                        }
                        catch
                        {
                        }
                    }));
                    checkthrd.SetApartmentState(Program.STA);
                    checkthrd.Start();
                    
                }
            }
            catch
            {
            }
        }
    }
}
