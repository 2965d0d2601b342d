/*
 * Builds the user's sales-site lists from the web service and provides helpers for pre-work
 * notices and for opening web pages. GetAllMallsFromAPI parses the site list under
 * MallsChangeLock. It sorts each supported row into A999Malls, erpMalls or MasterMalls, then
 * derives the visible Malls from saved order and hidden-site data, and numbers them through
 * SiteIdRid. GetNoticeBeforeWorkingAsync fills User.NoticeBeforeWorking on a separate thread, and
 * CheckNoticeBeforeWorking reads it later to show each updated notice once per site. The OpenWeb
 * and OpenWebInn methods build internal URLs with GetInnerWebpageURL and start a browser process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using EMPLicense;
using Newtonsoft.Json;


namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// 유저 판매처정보 로드
        /// </summary>
        public static void GetAllMallsFromAPI()
        {
            // A call made while a load is running returns at once without waiting, so the caller
            // sees the lists in whatever state the running load has reached.
            if (isLoadingGetAllMallsFromAPI)
            {
                return;
            }
            else
            {
                isLoadingGetAllMallsFromAPI = true;

                try
                {
                    // SupportedMalls must be filled before parsing, because rows whose lcode is
                    // not in it are skipped entirely below.
                    LoadSupportedMalls();
                    // Used only for the free-period tests: its date digits followed by "000000"
                    // give a 14-digit number that is compared against the stored start and end
                    // values.
                    DateTime nowTime = GetKoreaStandardTime(false);

                    // Code that takes the same lock waits until the whole rebuild, including any
                    // retries, has finished.
                    lock (AppData.MallsChangeLock)
                    {
                        // Up to three attempts. Every collection and counter is cleared at the
                        // start of each attempt, so a retry after a partial failure does not add
                        // duplicates. A successful pass leaves through the break at the end of the
                        // try.
                        for (int x = 0; x < 3; x++)
                        {
                            // 리소스 초기화(리로드시)
                            User.globalList.Clear();
                            User.usingMalls.Clear();
                            User.Malls.Clear();
                            User.MasterMalls.Clear();
                            User.A999Malls.Clear();
                            User.UserMallNickNames.Clear();
                            User.erpMalls.Clear();
                            User.beldaroMalls.Clear();
                            User.MasterMallsCount = 0;
                            User.freeMasterMallsCount = 0;

                            string sResult = "";
                            try
                            {
                                bool warnning = false;
                                bool isSingleCheck = false;
                                // The service returns a JSON array with one object per registered
                                // site account. Each object is read by field name, so a missing
                                // field throws and the whole attempt is retried.
                                var parser = new System.Net.Json.JsonTextParser();
                                var result = (System.Net.Json.JsonArrayCollection)parser.Parse(AmpWeb.GetSiteIDList2014(AppData.User.AMPKey, AppData.User.ProgramCode));

                                // One decryptor is created per attempt and shared by every
                                // DecPassword call for the rows.
                                var aes = new DALROZA.DALROZA();
                                foreach (System.Net.Json.JsonObjectCollection row in result)
                                {
                                    // Reset for each row, so a version warning found on one master
                                    // site is not carried over to the next one.
                                    warnning = false;

                                    string code = Convert.ToString(row["lcode"].GetValue());
                                    // Rows with codes this program does not support are left out
                                    // of every list and counter.
                                    if (AppData.User.SupportedMalls.ContainsKey(code))
                                    {
                                        string id = Convert.ToString(row["id"].GetValue());
                                        // An empty myname falls back to the account id, so every
                                        // stored site has a non-empty nickname whenever it has an
                                        // id.
                                        string nickname = Convert.ToString(row["myname"].GetValue()) != "" ? Convert.ToString(row["myname"].GetValue()) : id;

                                        // With several LEADERS rows, the last one read wins. The
                                        // reset at the top of the loop does not clear LeadersID.
                                        if (Convert.ToString(row["cate"].GetValue()) == "LEADERS")
                                        {
                                            AppData.User.LeadersID = id;
                                        }


                                        // singleMallYn is set to false on each row until one row
                                        // has single_yn "1". After that it stays true for the rest
                                        // of the parse. If no supported row exists, it keeps its
                                        // previous value. ERP and A999 rows take part too, because
                                        // this test runs before those branches.
                                        if (!isSingleCheck)
                                        {
                                            if (Convert.ToString(row["single_yn"].GetValue()) == "1")
                                            {
                                                singleMallYn = true;
                                                isSingleCheck = true;
                                            }
                                            else
                                            {
                                                singleMallYn = false;
                                            }
                                        }

                                        // A999 rows go only into A999Malls. They are not counted,
                                        // not added to MasterMalls and get no nickname entry,
                                        // because of the continue.
                                        if (code == "A999")
                                        {
                                            AppData.User.A999Malls.Add(new CommonData.DMall()
                                            {
                                                PK = Convert.ToInt32(row["number"].GetValue()),
                                                Code = code,
                                                DLLCode = Convert.ToString(row["amp_dll_code"].GetValue()),
                                                Name = Convert.ToString(row["name"].GetValue()),
                                                Cate = Convert.ToString(row["cate"].GetValue()),
                                                NickName = nickname,
                                                ID = Convert.ToString(row["id"].GetValue()),
                                                ID2 = id,
                                                Password = DecPassword(aes, row),
                                                Etc1 = Convert.ToString(row["etc1"].GetValue()),
                                                Etc2 = Convert.ToString(row["etc2"].GetValue()),
                                                Etc3 = Convert.ToString(row["etc3"].GetValue()),
                                                GlobalYN = Convert.ToString(row["global_yn"].GetValue()),

                                                AutoOrder = Convert.ToString(row["amp_autoOrder"].GetValue()),
                                                AutoOrderHalf = Convert.ToString(row["amp_autoOrderHalf"].GetValue()),
                                                AutoProd = Convert.ToString(row["amp_autoProd"].GetValue()),
                                                AutoGetProd = Convert.ToString(row["amp_autoGetProd"].GetValue()),
                                                AutoCs = Convert.ToString(row["amp_autoCs"].GetValue()),
                                                AutoGallery = Convert.ToString(row["amp_autoGallery"].GetValue()),
                                                AutoCate = Convert.ToString(row["amp_autoCate"].GetValue()),
                                                AutoPay = Convert.ToString(row["amp_autoPay"].GetValue()),
                                                AutoPayHalf = Convert.ToString(row["amp_autoPayHalf"].GetValue()),
                                                AutoPayRemit = Convert.ToString(row["amp_autoPayRemit"].GetValue()),
                                                StateRegist = Convert.ToString(row["amp_state_regist"].GetValue()),
                                                StateEdit = Convert.ToString(row["amp_state_edit"].GetValue()),
                                                StateRegistre = Convert.ToString(row["amp_state_registre"].GetValue()),
                                                StateExtent = Convert.ToString(row["amp_state_extent"].GetValue()),
                                                StateRestore = Convert.ToString(row["amp_state_restore"].GetValue()),
                                                CopyStateRefund = Convert.ToString(row["amp_copy_state_refund"].GetValue()),
                                                CopyStateCancel = Convert.ToString(row["amp_copy_state_cancel"].GetValue()),
                                                CopyStateExchange = Convert.ToString(row["amp_copy_state_exchange"].GetValue()),
                                                Currency = Convert.ToString(row["Currency"].GetValue()),
                                                SiteIdRid = 99,
                                                isErp = false,
                                                isLeaders = false,
                                                SingleYN = Convert.ToString(row["single_yn"].GetValue())
                                            });

                                            continue;
                                        }
                                        else
                                        {
                                            // Category decides the branch: ERP rows go to
                                            // erpMalls, and every other non-A999 row becomes a
                                            // master site.
                                            bool isErp = Convert.ToString(row["cate"].GetValue()) == "ERP";
                                            bool isLeaders = Convert.ToString(row["cate"].GetValue()) == "LEADERS";
                                            if (isErp)
                                            {
                                                // ERP rows are dropped unless either UseErp or
                                                // SmartWMS is on. When kept, they get FreeSite "0"
                                                // and skip the counters and the nickname map.
                                                if (!User.UseErp && !User.SmartWMS)
                                                {
                                                    continue;
                                                }
                                                User.erpMalls.Add(new CommonData.DMall()
                                                {
                                                    PK = Convert.ToInt32(row["number"].GetValue()),
                                                    Code = code,
                                                    DLLCode = Convert.ToString(row["amp_dll_code"].GetValue()),
                                                    Name = Convert.ToString(row["name"].GetValue()),
                                                    Cate = Convert.ToString(row["cate"].GetValue()),
                                                    NickName = nickname,
                                                    ID = Convert.ToString(row["id"].GetValue()),
                                                    ID2 = id,
                                                    Password = DecPassword(aes, row),
                                                    Etc1 = Convert.ToString(row["etc1"].GetValue()),
                                                    Etc2 = Convert.ToString(row["etc2"].GetValue()),
                                                    Etc3 = Convert.ToString(row["etc3"].GetValue()),
                                                    GlobalYN = Convert.ToString(row["global_yn"].GetValue()),

                                                    AutoOrder = Convert.ToString(row["amp_autoOrder"].GetValue()),
                                                    AutoOrderHalf = Convert.ToString(row["amp_autoOrderHalf"].GetValue()),
                                                    AutoProd = Convert.ToString(row["amp_autoProd"].GetValue()),
                                                    AutoGetProd = Convert.ToString(row["amp_autoGetProd"].GetValue()),
                                                    AutoCs = Convert.ToString(row["amp_autoCs"].GetValue()),
                                                    AutoGallery = Convert.ToString(row["amp_autoGallery"].GetValue()),
                                                    AutoCate = Convert.ToString(row["amp_autoCate"].GetValue()),
                                                    AutoPay = Convert.ToString(row["amp_autoPay"].GetValue()),
                                                    AutoPayHalf = Convert.ToString(row["amp_autoPayHalf"].GetValue()),
                                                    AutoPayRemit = Convert.ToString(row["amp_autoPayRemit"].GetValue()),
                                                    StateRegist = Convert.ToString(row["amp_state_regist"].GetValue()),
                                                    StateEdit = Convert.ToString(row["amp_state_edit"].GetValue()),
                                                    StateRegistre = Convert.ToString(row["amp_state_registre"].GetValue()),
                                                    StateExtent = Convert.ToString(row["amp_state_extent"].GetValue()),
                                                    StateRestore = Convert.ToString(row["amp_state_restore"].GetValue()),
                                                    CopyStateRefund = Convert.ToString(row["amp_copy_state_refund"].GetValue()),
                                                    CopyStateCancel = Convert.ToString(row["amp_copy_state_cancel"].GetValue()),
                                                    CopyStateExchange = Convert.ToString(row["amp_copy_state_exchange"].GetValue()),
                                                    FreeSite = "0",
                                                    Currency = Convert.ToString(row["Currency"].GetValue()),
                                                    SiteIdRid = 99,
                                                    isErp = isErp,
                                                    isLeaders = isLeaders,
                                                    SingleYN = Convert.ToString(row["single_yn"].GetValue())
                                                });
                                                continue;
                                            }
                                            else
                                            {
                                                // Counts a site as free when the version is not "EMP
                                                // A" and any of these hold: type "무료" with today
                                                // inside the free_sdate to free_edate range; a
                                                // non-empty free_id_edate at or after today; type
                                                // "무료" with amp_regist "0"; or type "종료". Because &&
                                                // binds tighter than ||, a "베타" site whose wdate
                                                // plus free_day has not passed counts as free
                                                // regardless of version. For example, an end value
                                                // at 235959 on the current day is still at least
                                                // today's 000000 value, so it counts.
                                                if (AppData.User.ProgramVersion != "EMP A" && !isErp && ((Convert.ToString(row["amp_free_type"].GetValue()) == "무료" && Convert.ToInt64(row["free_sdate"].GetValue()) <= Convert.ToInt64(nowTime.ToString("yyyyMMdd") + "000000") && Convert.ToInt64(row["free_edate"].GetValue()) >= Convert.ToInt64(nowTime.ToString("yyyyMMdd") + "000000")) || (!string.IsNullOrEmpty(row["free_id_edate"].GetValue().ToString()) && Convert.ToInt64(row["free_id_edate"].GetValue()) >= Convert.ToInt64(nowTime.ToString("yyyyMMdd") + "000000")) || (Convert.ToString(row["amp_free_type"].GetValue()) == "무료" && Convert.ToString(row["amp_regist"].GetValue()) == "0") || (Convert.ToString(row["amp_free_type"].GetValue()) == "종료")) || (Convert.ToString(row["amp_free_type"].GetValue()) == "베타" && Convert.ToDateTime(row["wdate"].GetValue()).AddDays(Convert.ToInt32(row["free_day"].GetValue())) >= nowTime))
                                                {
                                                    AppData.User.freeMasterMallsCount++;
                                                }
                                                else
                                                {
                                                    // A paid site whose free_ver text does not contain
                                                    // the current ProgramVersion is marked with FreeSite
                                                    // "1" through the warning flag set here.
                                                    AppData.User.MasterMallsCount++;
                                                    if (!Convert.ToString(row["free_ver"].GetValue()).Contains(AppData.User.ProgramVersion))
                                                    {
                                                        warnning = true;
                                                    }
                                                }

                                                AppData.User.MasterMalls.Add(new CommonData.DMall()
                                                {
                                                    PK = Convert.ToInt32(row["number"].GetValue()),
                                                    Code = code,
                                                    DLLCode = Convert.ToString(row["amp_dll_code"].GetValue()),
                                                    Name = Convert.ToString(row["name"].GetValue()),
                                                    Cate = Convert.ToString(row["cate"].GetValue()),
                                                    NickName = nickname,
                                                    ID = Convert.ToString(row["id"].GetValue()),
                                                    ID2 = id,
                                                    Password = DecPassword(aes, row),
                                                    Etc1 = Convert.ToString(row["etc1"].GetValue()),
                                                    Etc2 = Convert.ToString(row["etc2"].GetValue()),
                                                    Etc3 = Convert.ToString(row["etc3"].GetValue()),
                                                    Etc4 = Convert.ToString(row["etc4"].GetValue()),
                                                    Etc5 = Convert.ToString(row["etc5"].GetValue()),
                                                    Etc6 = Convert.ToString(row["etc6"].GetValue()),
                                                    service_mode = Convert.ToString(row["service_mode"].GetValue()),
                                                    GlobalYN = Convert.ToString(row["global_yn"].GetValue()),

                                                    AutoOrder = Convert.ToString(row["amp_autoOrder"].GetValue()),
                                                    AutoOrderHalf = Convert.ToString(row["amp_autoOrderHalf"].GetValue()),
                                                    AutoProd = Convert.ToString(row["amp_autoProd"].GetValue()),
                                                    AutoGetProd = Convert.ToString(row["amp_autoGetProd"].GetValue()),
                                                    AutoCs = Convert.ToString(row["amp_autoCs"].GetValue()),
                                                    AutoGallery = Convert.ToString(row["amp_autoGallery"].GetValue()),
                                                    AutoCate = Convert.ToString(row["amp_autoCate"].GetValue()),
                                                    AutoPay = Convert.ToString(row["amp_autoPay"].GetValue()),
                                                    AutoPayHalf = Convert.ToString(row["amp_autoPayHalf"].GetValue()),
                                                    AutoPayRemit = Convert.ToString(row["amp_autoPayRemit"].GetValue()),
                                                    StateRegist = Convert.ToString(row["amp_state_regist"].GetValue()),
                                                    StateEdit = Convert.ToString(row["amp_state_edit"].GetValue()),
                                                    StateRegistre = Convert.ToString(row["amp_state_registre"].GetValue()),
                                                    StateExtent = Convert.ToString(row["amp_state_extent"].GetValue()),
                                                    StateRestore = Convert.ToString(row["amp_state_restore"].GetValue()),
                                                    CopyStateRefund = Convert.ToString(row["amp_copy_state_refund"].GetValue()),
                                                    CopyStateCancel = Convert.ToString(row["amp_copy_state_cancel"].GetValue()),
                                                    CopyStateExchange = Convert.ToString(row["amp_copy_state_exchange"].GetValue()),
                                                    FreeSite = warnning == true ? "1" : "0",
                                                    Currency = Convert.ToString(row["Currency"].GetValue()),
                                                    SiteIdRid = 99,
                                                    isErp = isErp,
                                                    isLeaders = isLeaders,
                                                    SingleYN = Convert.ToString(row["single_yn"].GetValue())
                                                });
                                            }

                                            // Any master site with one of these codes turns
                                            // UsingESM2_0 on. Nothing in this method sets it back
                                            // to false.
                                            switch (code)
                                            {
                                                case "A522":
                                                case "A523":
                                                case "A113":
                                                    AppData.User.UsingESM2_0 = true;
                                                    break;
                                            }

                                            try
                                            {
                                                // The key is code and id joined by an underscore.
                                                // When Add throws, as it does on a repeated key, the
                                                // error is ignored, so the first nickname stored for
                                                // that key is kept.
                                                AppData.User.UserMallNickNames.Add(string.Format("{0}_{1}", code, id), nickname);
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                aes = null;

                                // The hidden-site data is fetched only after all rows are parsed,
                                // because the filtering below needs the complete MasterMalls list.
                                sResult = AmpWeb.GetUserHiddenMalls(AppData.User.ProgramCode, AppData.User.UserID);
                                using (var HiddenMallTable = AppUtils.JsonDecodePHP2DataTable(sResult, "HiddenMallTable"))
                                {
                                    try
                                    {
                                        // The two-column key lets Rows.Contains look up a (code,
                                        // id) pair. If either column is missing, setting the key
                                        // fails quietly and no key is set.
                                        HiddenMallTable.PrimaryKey = new DataColumn[] {
                                        HiddenMallTable.Columns["site_code"],
                                        HiddenMallTable.Columns["site_id"] };
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // Each master site is identified by "code|id". These strings
                                    // join the saved configuration, the server list and the
                                    // hidden-site table together.
                                    var lstSiteFromServer = AppData.User.MasterMalls.Select(o => string.Format("{0}|{1}", o.Code, o.ID)).ToList();
                                    // With no saved configuration, the server order is used.
                                    // Otherwise the comma-separated saved list supplies the order.
                                    if (string.IsNullOrEmpty(AppData.ConfigRow.userSite))
                                    {
                                        AppData.User.usingMalls = lstSiteFromServer;
                                    }
                                    else
                                    {
                                        AppData.User.usingMalls = AppData.ConfigRow.userSite.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                    }

                                    // Intersect keeps saved entries still on the server, in saved
                                    // order and without repeats. The next line appends server
                                    // sites missing from the saved list. Example: saved
                                    // "A001|x,A006|y" with server A006|y and A113|z gives A006|y
                                    // then A113|z.
                                    AppData.User.usingMalls = AppData.User.usingMalls.Intersect(lstSiteFromServer).ToList();
                                    lstSiteFromServer.Except(AppData.User.usingMalls).ToList().ForEach(o => AppData.User.usingMalls.Add(o));

                                    lstSiteFromServer = null;

                                    // 개별사이트 조회
                                    string code = "", id = "";
                                    // code and id are declared outside the lambda and reused by
                                    // each iteration. The First calls find a match because every
                                    // usingMalls entry was built from MasterMalls.
                                    AppData.User.usingMalls.ForEach(site =>
                                    {
                                        code = site.Split('|')[0];
                                        id = site.Split('|')[1];
                                        // When the user has the SV01 power and the table has rows,
                                        // only sites listed in the table are added to Malls. In
                                        // every other case all sites in usingMalls are added.
                                        if (AppData.CheckUserPower("SV01", false) && HiddenMallTable.Rows.Count > 0)
                                        {
                                            if (HiddenMallTable.Rows.Contains(new object[] { code, id }))
                                            {
                                                AppData.User.Malls.Add(AppData.User.MasterMalls.Where(o => o.Code.Equals(code) && o.ID.Equals(id)).First());
                                            }
                                        }
                                        else
                                        {
                                            AppData.User.Malls.Add(AppData.User.MasterMalls.Where(o => o.Code.Equals(code) && o.ID.Equals(id)).First());
                                        }
                                    });

                                    // site_id_rid is one running counter across all groups, so
                                    // numbers are unique and start at 1. They are written back
                                    // through MasterMalls by IndexOf.
                                    int site_id_rid = 0;
                                    int ix = 0;

                                    // The second OrderBy replaces the first as the primary key.
                                    // Because LINQ ordering is stable, SingleYN remains only the
                                    // tie-break within each GlobalYN value. GroupBy then keeps
                                    // groups in order of first appearance.
                                    if (User.isSingle == true)
                                    {
                                        /*site_code 별로 site_id_rid 넘버부여*/
                                        User.Malls.OrderBy(o => o.SingleYN).OrderBy(o => o.GlobalYN).ToList().GroupBy(o => o.Code).ToList()
                                        .ForEach(o =>
                                        {
                                            // A code is added to globalList only when the first
                                            // site of its group has GlobalYN "1".
                                            if (o.First().GlobalYN == "1")
                                            {
                                                User.globalList.Add(o.Key);
                                            }
                                            o.ToList().ForEach(o2 =>
                                            {
                                                site_id_rid = site_id_rid + 1;
                                                ix = AppData.User.MasterMalls.IndexOf(o2);
                                                if (ix >= 0)
                                                {
                                                    AppData.User.MasterMalls[ix].SiteIdRid = site_id_rid;
                                                }
                                            });
                                        });

                                        // 싱글몰만
                                        var singleSiteIdRid = User.Malls.Where(o => o.SingleYN.ToString() == "1").OrderBy(o => o.PK).Select(o => o.SiteIdRid.ToString()).ToArray();
                                        // Reverses the numbers held by single sites. The numbers
                                        // are collected in ascending PK order and handed out in
                                        // descending PK order. For example, PK 5 holding 2 and PK
                                        // 9 holding 4 become PK 9 with 2 and PK 5 with 4. The
                                        // array is built before reassignment, so the old values
                                        // are read first.
                                        int singleSiteIdRidIdx = 0;
                                        User.Malls.Where(o => o.SingleYN.ToString() == "1").OrderByDescending(o => o.PK).ToList().ForEach(o =>
                                        {
                                            ix = AppData.User.MasterMalls.IndexOf(o);
                                            if (ix >= 0)
                                            {
                                                AppData.User.MasterMalls[ix].SiteIdRid = Convert.ToInt32(singleSiteIdRid[singleSiteIdRidIdx]);
                                            }
                                            singleSiteIdRidIdx++;
                                        });
                                    }
                                    else
                                    {
                                        /*site_code 별로 site_id_rid 넘버부여*/
                                        User.Malls.OrderBy(o => o.GlobalYN).ToList().GroupBy(o => o.Code).ToList()
                                        .ForEach(o =>
                                        {
                                            if (o.First().GlobalYN == "1")
                                            {
                                                User.globalList.Add(o.Key);
                                            }
                                            o.ToList().ForEach(o2 =>
                                            {
                                                site_id_rid = site_id_rid + 1;
                                                ix = AppData.User.MasterMalls.IndexOf(o2);
                                                if (ix >= 0)
                                                {
                                                    AppData.User.MasterMalls[ix].SiteIdRid = site_id_rid;
                                                }
                                            });
                                        });
                                    }
                                }

                                // When the flag is off, beldaroMalls stays empty from the reset at
                                // the top of the loop.
                                if (User.beldaroCustom)
                                {
                                    string[] codes = new string[] { "A001", "A006", "A112", "A077" };
                                    // Under beldaroCustom, beldaroMalls holds the visible Malls
                                    // whose code is one of these four.
                                    User.beldaroMalls = User.Malls.Cast<DMall>().Where(o =>
                                    {
                                        return codes.Contains(o.Code);
                                    }).ToList();
                                }

                                // A fully successful pass stops the retries. Reaching this line
                                // means every list above was rebuilt in this attempt.
                                break;
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message.Contains("이 구현은 Windows 플랫폼의 FIPS 유효성을 검사한 암호화 알고리즘의 일부가 아닙니다"))
                                {
                                    RegistryKey os = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy", true);
                                    if (os.GetValue("Enabled").ToString() != "0")
                                    {
                                        os.SetValue("Enabled", 0);
                                        throw new Exception("일시적인 접속오류. EMP 를 재실행해 주십시오!");
                                    }
                                }

                                // Any other failure waits one second before the next attempt.
                                // After the third failure the loop ends, and the lists stay as
                                // that attempt left them. An exception thrown inside this catch
                                // leaves the loop at once.
                                Thread.Sleep(1000);
                            }
                        }
                    }

                    AppData.User.Malls = AppData.User.Malls;
                }
                finally
                {
                    //판매처 읽기가 끝났음..
                    isLoadingGetAllMallsFromAPI = false;
                    // Set even when every attempt failed or an exception escaped, so it marks that
                    // loading has ended, not that it succeeded.
                    AppData.IsMallsLoadingCompleted = true;
                }
            }
        }

        /// <summary>
        /// 작업전 확인사항 조회
        /// </summary>
        /// <param name="site_code"></param>
        public static void GetNoticeBeforeWorkingAsync(string site_code)
        {
            // Returns before the fetch finishes. Until the thread completes,
            // CheckNoticeBeforeWorking reads the previous dictionary, and a failed fetch leaves
            // that previous value in place. The thread is not marked as background.
            Thread thread = new Thread(() =>
            {
                try
                {
                    var result = AppData.AmpWeb.GetNoticeBeforeWorking(AppData.User.AMPKey, AppData.User.ProgramCode, site_code);
                    /*{ 	"rs": true, "code": "응답코드",
                      "result" : { 
                      	"any_code": { 
                      		"title"    : "안녕하십니까",
                      		"content"  : "내용",
                      		"sdate"    : "2015-11-23 11:29:35",
                      		"redate"   : "2015-11-23 11:29:35",
                      		"lcode"    : "A006"
                      	}, 	{ 후략...	} }, "msg": "메세지" }*/
                    User.NoticeBeforeWorking = AppUtils.JsonDecodePHP3(result);
                }
                catch { }
            });

            // The apartment state must be set before Start, otherwise the call throws.
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// 작업전 확인사항 체크
        /// </summary>
        /// <param name="site_code"></param>
        /// <param name="action"></param>
        /// <param name="WorkLabel"></param>
        /// <returns></returns>
        public static bool CheckNoticeBeforeWorking(string site_code, DAction action, string WorkLabel)
        {
            // Every path, including the empty catch, returns true, so this never blocks the work.
            // Its effect is to show an updated notice once and record that it was shown.
            try
            {
                if (User.NoticeBeforeWorking.Count == 0)
                {
                    return true;
                }
                if (!User.NoticeBeforeWorking.ContainsKey(site_code))
                {
                    return true;
                }
                // An all-zero sdate counts as no notice.
                if (User.NoticeBeforeWorking[site_code]["sdate"] == "0000-00-00 00:00:00")
                {
                    return true;
                }
                // Notices older than five days are not shown. For example, a notice posted at
                // 10:00 is still shown five days later at 09:59 but not at 10:01.
                if (System.DateTime.Now > Convert.ToDateTime(User.NoticeBeforeWorking[site_code]["sdate"]).AddDays(5))
                {
                    return true;
                }
                if (User.beldaroCustom && action == DAction.상품수정)
                {
                    return true;
                }
                // The key joins member, user, notice time and site with "-". A new sdate for the
                // same site produces a new key, so the notice is shown again.
                var CheckValue = string.Format("{0}-{1}-{2}-{3}", User.MemberID, User.UserID, User.NoticeBeforeWorking[site_code]["sdate"], site_code);
                if (EMPLicense.INI.CheckStringsIni("WNchk", CheckValue))
                {
                    return true;
                }

                var sitename = GetSiteName(site_code);

                // A confirmation message is shown first. The notice form is queued after it.
                DoConfirmOnlyOK(string.Format("<b>'{0}'</b> 사이트의 <font color=red>작업 전 주의사항 내용</font>이 업데이트 되었습니다. <br><br>해당 사이트 작업 전 필수 로 확인하시기 바랍니다.", sitename.Trim()), "작업전 주의사항 안내", "WorkNotice20160825", true);

                bool Program_chk = true;

                // The form work is queued to the main form's thread. A new form is shown only when
                // no open form has the same Name as the new one.
                Program.mf.InvokeAsync<mainForm>(c =>
                {
                    var f = new BeforeWorkNoticeForm(site_code);

                    foreach (var tr_form in Application.OpenForms)
                    {
                        if (((Form)tr_form).Name == f.Name)
                        {
                            Program_chk = false;
                        }
                    }

                    if (Program_chk)
                    {
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.Owner = Program.mf;
                        f.Show();
                    }
                    else
                    {
                        f.Activate();
                    }
                });

                // The INI record is written right after queuing the form, without waiting for the
                // user to read it.
                List<string> readini = new List<string>();
                List<string> intini = EMPLicense.INI.ReadStringsIni("WNchk", "");
                if (!intini.Contains(CheckValue))
                {
                    // Earlier entries for the same site are dropped, keeping one entry per site.
                    // The site is read from the last "-" segment, which works even though the
                    // sdate contains dashes itself.
                    foreach (string tname in intini)
                    {
                        if (tname.Split('-').Last() != site_code)
                        {
                            readini.Add(tname);
                        }
                    }
                    readini.Add(CheckValue);
                    EMPLicense.INI.WriteIni("WNchk", string.Join("|", readini.ToArray()));
                }
                intini = null;
                readini = null;
            }
            catch
            {
            }


            return true;
        }

        /// <summary>
        /// Decrypts the row's "pw" field with the shared decryptor. A missing field or a failed
        /// decryption gives an empty password, so one bad row does not fail the whole parse.
        /// </summary>
        private static string DecPassword(DALROZA.DALROZA aes, System.Net.Json.JsonObjectCollection row)
        {
            try
            {
                return aes.DecryptString(Convert.ToString(row["pw"].GetValue()));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 툴팁 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="toolTip1"></param>
        public static void ShowTooltip(Object sender, ToolTip toolTip1, IWin32Window window)
        {
            // Any exception, such as a sender that is not a Control, is ignored.
            try
            {
                toolTip1.SetToolTip((Control)sender, toolTip1.GetToolTip((Control)sender));
            }
            catch { }
        }

        /// <summary>
        /// 인터넷 웹브라우저로 URL 연결
        /// </summary>
        public static void OpenWeb(string url)
        {
            try
            {
                // Tries Internet Explorer with the URL as its argument first. If that process
                // cannot be started, the URL is passed to Process.Start, which opens it through
                // the shell. Dispose releases only the Process object, not the browser it started.
                Process pro = new Process();
                pro.StartInfo.FileName = "iexplore.exe";
                pro.StartInfo.Arguments = url;
                pro.Start();
                pro.Dispose();
            }
            catch
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// 내부 웹서비스 호출
        /// </summary>
        /// <param name="code"></param>
        public static void OpenWebInn(string code)
        {
            try
            {
                // When the main form exists, a code starting with "http" is opened as given.
                // Otherwise, and always when there is no main form, the internal URL is built from
                // the code.
                if (Program.mf != null)
                {
                    OpenWeb((code.StartsWith("http") ? code : GetInnerWebpageURL(code)));
                }
                else
                {
                    OpenWeb(GetInnerWebpageURL(code));
                }
            }
            catch { }
        }

        /// <summary>
        /// 내부 웹서비스 호출
        /// </summary>
        /// <param name="action"></param>
        public static void OpenWebInn(string code, Dictionary<string, string> param)
        {
            try
            {
                List<string> arr = new List<string>();
                // Pairs are joined as key=value with "&" in dictionary order. For example, a=1 and
                // b=2 give "a=1&b=2", which becomes the last path segment of the URL.
                param.ToList().ForEach(o =>
                {
                    arr.Add(o.Key + "=" + o.Value);
                });

                var p = string.Join("&", arr.ToArray());

                if (Program.mf != null)
                {
                    OpenWeb(GetInnerWebpageURL(code, p));
                }
                else
                {
                    OpenWeb(GetInnerWebpageURL(code, p));
                }
            }
            catch { }
        }

        /// <summary>
        /// 내부 웹서비스 호출
        /// </summary>
        /// <param name="action"></param>
        public static void OpenWebInn(string code, bool newwin)
        {
            try
            {
                // With newwin true, the URL is always built from the code, even for an "http"
                // code. With newwin false, the one-argument overload handles it.
                if (newwin)
                    OpenWeb(GetInnerWebpageURL(code));
                else
                    OpenWebInn(code);
            }
            catch { }
        }

        /// <summary>
        /// 내부 웹서비스 URL
        /// </summary>
        /// <param name="code"></param>
        public static string GetInnerWebpageURL(string code)
        {
            // Built by plain concatenation with no separator after buWeb. For example, code
            // "notice" gives buWeb + "notice/" + AMPKey + "/" + ServiceType.
            return Program.a.buWeb + code + "/" + AppData.User.AMPKey + "/" + AppData.User.ServiceType;
        }

        /// <summary>
        /// 내부 웹서비스 URL
        /// </summary>
        /// <param name="code"></param>
        public static string GetInnerWebpageURL(string code, string param)
        {
            // Same as the one-argument form, with "/" and the query text added at the end.
            return Program.a.buWeb + code + "/" + AppData.User.AMPKey + "/" + AppData.User.ServiceType + "/" + param;
        }
    }
}
