/*
 * Maps a product's notice data (authInfo, keyed by notice item code) onto a shop site's field
 * names and back, and writes the results of registration and edit jobs to the database.
 * MappingAuthInfo walks the site's field map in set_match_str and fills d.MapInfo_val,
 * MapInfo_type and MapInfo_title. MappingAuthInfoNoneSupportSite does the same job for sites
 * without a map, and MappingAuthInfoReverse rebuilds the notice JSON from site values, with
 * GetAuthInfoRadioText turning answers into radio options. SetResultToDBPart passes a finished
 * work result to a handler chosen by the first queued action. The register and edit handlers write
 * logs, counts and slave rows, then mark the result as saved so it is not written twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Util;
using System.Windows.Forms;
using System.Xml.XPath;

using CommonData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        #region " DB Related Part "

        /// <summary>
        /// setrow carries per-set options: title_use_YN, ref_use_YN and title_group. When
        /// new_authCode is given, it chooses the field map instead of d.authCode. Results go into
        /// d's three MapInfo dictionaries. Add throws on any site field name that is already
        /// present, and the catch at the end turns that into the matching failure.
        /// </summary>
        public void MappingAuthInfo(DProdAuthData d, DShopInfo info, DataRow row, DataRow setrow, string new_authCode)
        {
            var subrow = false;
            var subrowt = false;
            var sub_title = "";
            // An empty option counts as "Y". Only "N" writes bare values, and anything else writes
            // "title:value", for example "원산지:국산".
            var title_YN = string.IsNullOrEmpty(G(setrow, "title_use_YN")) ? "Y" : G(setrow, "title_use_YN");

            // When ref_use_YN is "Y" and title_group is not empty, d.authCode is replaced by the
            // group code before the map lookup below, and subrowt sends every field to the
            // "[상세설명참조]" branch. An error while reading setrow is ignored, and both flags then
            // stay false.
            try
            {
                if (G(setrow, "ref_use_YN").Equals("Y"))
                {
                    subrow = true;

                    if (!string.IsNullOrEmpty(G(setrow, "title_group")))
                    {
                        d.authCode = G(setrow, "title_group");

                        if (subrow)
                            subrowt = true;
                    }
                }
                else
                    subrow = false;
            }
            catch { }

            var authInfo = d.authInfo;
            Dictionary<string, object> arrAuthMap = new Dictionary<string, object>();

            // When no map exists for d.authCode and authData holds more than one entry, arrAuthMap
            // becomes null and nothing is mapped, without an error.
            if (string.IsNullOrEmpty(new_authCode))
            {
                if (set_match_str.ContainsKey(d.authCode))
                {
                    arrAuthMap = set_match_str[d.authCode];
                }
                else
                {
                    if (authData.Count > 1)
                    {
                        arrAuthMap = null;
                    }
                    else
                    {
                        arrAuthMap = set_match_str[d.authCode];
                    }
                }
            }
            else
            {
                arrAuthMap = set_match_str[new_authCode];
            }

            try
            {
                if (arrAuthMap != null)
                {
                    ArrayList vArr = null;
                    // For each notice item code, its sub-field definitions, in the same positions
                    // as its values and sub-titles. A definition holding "radio=" marks a radio
                    // field, and "radio=Y|N" marks a yes/no field.
                    var shop_ii_list = ProdInfoDefine.Instance.GetNames(d.authCode);
                    Dictionary<string, List<string>> enter_join = new Dictionary<string, List<string>>();
                    string vKey;
                    List<string> sum_key_title;
                    List<string> sum_key_val;

                    foreach (var o in arrAuthMap)
                    {
                        // Both lists start empty for each site field. Their " / " joins become
                        // MapInfo_val and MapInfo_title at the end of the non-group branch.
                        sum_key_val = new List<string>();
                        sum_key_title = new List<string>();
                        // vKey is the site field name from the map. It may list several names
                        // separated by commas, and each of them receives the same joined text at
                        // the end.
                        vKey = o.Value.ToString();

                        // In group mode every site field gets "[상세설명참조]" as its value, and
                        // MapInfo_type records which sub-titles are referred to. MapInfo_title is
                        // not written in this branch.
                        if (subrowt)
                        {
                            if (o.Key.Contains("_"))
                            {
                                if (o.Key.Contains(",") == true)
                                {
                                    // Key form "code_i,j,...": the part before '_' names the
                                    // notice item, the numbers after it index that item's
                                    // sub-titles. Each index must parse as an int and fall within
                                    // the sub-title list, or the outer catch rethrows it as a
                                    // matching failure.
                                    string[] h = o.Key.Split('_');
                                    // Example: "4883_0,2", with sub-titles T0, T1 and T2, stores
                                    // "T0:[상세설명참조]/T2:[상세설명참조]" in MapInfo_type.
                                    string[] h2 = h[1].Split(',');

                                    List<string> realKey = new List<string>();
                                    foreach (var h3 in h2)
                                    {
                                        sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, h[0])[Convert.ToInt32(h3)];
                                        realKey.Add(string.Format("{0}:[상세설명참조]", sub_title));
                                    }

                                    ((Dictionary<string, object>)d.MapInfo_val).Add(vKey, "[상세설명참조]");
                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Join("/", realKey.ToArray()));
                                }
                                else
                                {
                                    string[] h = o.Key.Split('_');

                                    // A single index, such as "4883_1", refers to one sub-title of
                                    // the item.
                                    sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, h[0])[Convert.ToInt32(h[1])];

                                    ((Dictionary<string, object>)d.MapInfo_val).Add(vKey, "[상세설명참조]");
                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:[상세설명참조]", sub_title));
                                }
                            }
                            else
                            {
                                if (o.Key.Contains(","))
                                {
                                    // Several item codes with no index take the first sub-title of
                                    // each. Example: "A,B" gives "titleA/titleB:[상세설명참조]".
                                    var arr = o.Key.Split(',');
                                    List<string> realKey = new List<string>();
                                    foreach (var p in arr)
                                    {
                                        sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, p)[0];
                                        realKey.Add(sub_title);
                                    }
                                    ((Dictionary<string, object>)d.MapInfo_val).Add(vKey, "[상세설명참조]");
                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:[상세설명참조]", string.Join("/", realKey.ToArray())));
                                }
                                else
                                {
                                    sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, o.Key)[0];

                                    ((Dictionary<string, object>)d.MapInfo_val).Add(vKey, "[상세설명참조]");
                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:[상세설명참조]", sub_title));
                                }
                            }
                        }
                        else
                        {
                            // Without a shared title group, each site field gets the notice's own
                            // values. "ref" keys and "NULL" keys carry fixed text, and the key
                            // itself is stored in MapInfo_type as "EtcKey:<key>".
                            if (o.Key.Contains("ref"))
                            {
                                sum_key_val.Add("하단 세부 입력사항 참조");
                                ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("EtcKey:{0}", o.Key));
                            }
                            else if (o.Key.Contains("NULL"))
                            {
                                sum_key_val.Add("해당 없음");
                                ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("EtcKey:{0}", o.Key));
                            }
                            else if (!o.Key.Contains("_")) // 11307_6,11308_10 케이스
                            {
                                // A key with no '_' takes every sub-item of each listed notice
                                // item. Example: "11307,11308" joins both items' values into one
                                // site field.
                                o.Key.Split(new String[] { "," }, StringSplitOptions.None).ToList().ForEach(o_val =>
                                {
                                    var enter_join_chk = false;
                                    enter_join.Clear();

                                    // A string value becomes a one-entry list so that index 0
                                    // works the same way for strings and lists. An item missing
                                    // from authInfo gives one empty value.
                                    if (authInfo.ContainsKey(o_val))
                                        vArr = authInfo[o_val].GetType().ToString().Contains("String") ? new ArrayList() { authInfo[o_val].ToString() } : (ArrayList)authInfo[o_val];
                                    else
                                        vArr = new ArrayList() { "" };

                                    int subArrCount = 0;
                                    // subArrCount indexes the definitions, the sub-titles and the
                                    // values together. A sub-title list shorter than the
                                    // definitions throws, and the outer catch turns that into the
                                    // matching failure.
                                    foreach (var v in shop_ii_list[o_val].ToList())
                                    {
                                        sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, o_val).ToList()[subArrCount];
                                        sum_key_title.Add(sub_title);

                                        // Blank values add nothing to the joined text. The
                                        // sub-title is still added, so titles and values can
                                        // differ in count.
                                        if (vArr.Count > subArrCount && !string.IsNullOrEmpty(vArr[subArrCount].ToString().Trim()))
                                        {
                                            // Yes/no radio values and the ingredient, content and
                                            // origin fields are left out of the plain join. The
                                            // three ingredient fields are joined row by row
                                            // further down.
                                            if (!v.Contains("radio=Y|N")
                                                && !(sub_title.Equals("원재료명") || sub_title.Equals("함량") || sub_title.Equals("원산지"))
                                                )
                                            {
                                                sum_key_val.Add(title_YN.Equals("N") ? vArr[subArrCount].ToString() : string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                            }

                                            if (sub_title.Equals("원재료명") || sub_title.Equals("함량") || sub_title.Equals("원산지"))
                                            {
                                                // The ingredient lists are cleared for each item in
                                                // a comma key, so each item is joined on its own.
                                                enter_join.Add(sub_title, new List<string>());

                                                // Multi-line values are split on CRLF and empty
                                                // lines are dropped, so each ingredient, content or
                                                // origin line becomes one entry.
                                                vArr[subArrCount].ToString().Split(new String[] { "\r\n" }, StringSplitOptions.None).ToList().ForEach(dt_val => {
                                                    if (!String.IsNullOrEmpty(dt_val))
                                                    {
                                                        enter_join[sub_title].Add(title_YN.Equals("N") ? dt_val.Trim() : string.Format("{0}:{1}", sub_title, dt_val.Trim()));
                                                        enter_join_chk = true;
                                                    }
                                                });
                                            }

                                            // Radio answers, certification type and date-like
                                            // fields are also collected into MapInfo_type. When a
                                            // key gets more than one, they are joined with " / "
                                            // and the newest comes first.
                                            if (v.Contains("radio=")
                                                || sub_title.Equals("인증유형")
                                                || sub_title.Equals("제조연월")
                                                || sub_title.Equals("출시년월")
                                                || sub_title.Equals("출간일")
                                                || sub_title.Contains("유효기간")
                                                )
                                            {
                                                // The existing text comes first in the joined
                                                // result. Example: "인증유형:A" followed by "제조연월:B"
                                                // gives "인증유형:A / 제조연월:B".
                                                if (!((Dictionary<string, object>)d.MapInfo_type).ContainsKey(vKey))
                                                {
                                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                                }
                                                else
                                                {
                                                    ((Dictionary<string, object>)d.MapInfo_type)[vKey] = string.Format("{2} / {0}:{1}", sub_title, vArr[subArrCount], Convert.ToString(((Dictionary<string, object>)d.MapInfo_type)[vKey]));
                                                }
                                            }

                                            // "Not applicable" or "see detail" as the
                                            // certification type means the remaining sub-fields of
                                            // this item are skipped.
                                            if (sub_title.Equals("인증유형"))
                                            {
                                                if (vArr[subArrCount].ToString().Equals("해당없음"))
                                                {
                                                    // Leaving the loop also skips adding the later
                                                    // sub-titles to sum_key_title.
                                                    break;
                                                }
                                                else if (vArr[subArrCount].ToString().Equals("[상세설명참조]"))
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        subArrCount++;
                                    }

                                    // Each ingredient line is paired with the content and origin
                                    // line at the same position. When those lists are shorter, the
                                    // last line fills in, and IndexOf picks the first match for
                                    // repeated names. Example: ingredients "A","B" with origin "X"
                                    // gives "A|X" and "B|X".
                                    if (enter_join_chk)
                                    {
                                        if (!enter_join.ContainsKey("원재료명"))
                                        {
                                            // With content or origin lines but no ingredient list,
                                            // one empty ingredient is used so the content and
                                            // origin lines still come out once.
                                            enter_join.Add("원재료명", new List<string>());
                                            enter_join["원재료명"].Add("");
                                        }

                                        foreach (var main_value in enter_join["원재료명"])
                                        {
                                            var newEnterJoin = new List<string>();
                                            newEnterJoin.Add(main_value);

                                            if (enter_join.ContainsKey("함량"))
                                            {
                                                try
                                                {
                                                    // Example: with no ingredient list and content lines
                                                    // "10%" and "20%", the single empty ingredient has
                                                    // IndexOf 0, so one row "|10%" results and "20%" is
                                                    // not used.
                                                    newEnterJoin.Add(enter_join["함량"][enter_join["원재료명"].IndexOf(main_value)]);
                                                }
                                                catch
                                                {
                                                    newEnterJoin.Add(enter_join["함량"].Last());
                                                }
                                            }

                                            if (enter_join.ContainsKey("원산지"))
                                            {
                                                try
                                                {
                                                    newEnterJoin.Add(enter_join["원산지"][enter_join["원재료명"].IndexOf(main_value)]);
                                                }
                                                catch
                                                {
                                                    newEnterJoin.Add(enter_join["원산지"].Last());
                                                }
                                            }

                                            // One "|"-joined row is added for each ingredient
                                            // line, after the plain values already collected for
                                            // this item.
                                            sum_key_val.Add(string.Join("|", newEnterJoin.ToArray()));
                                        }
                                    }
                                });
                            }
                            else   // 11307_6 케이스
                            {
                                // Key form "code_index" names a single sub-field of one notice
                                // item, for example "11307_6".
                                var arrData = o.Key.Split('_');
                                // key is the notice item code, and arrData[1] holds the sub-field
                                // index or indexes.
                                string key = arrData[0];

                                if (authInfo.ContainsKey(key))
                                    vArr = authInfo[key].GetType().ToString().Contains("String") ? new ArrayList() { authInfo[key].ToString() } : (ArrayList)authInfo[key];
                                else
                                    vArr = new ArrayList() { "" };

                                int subArrCount = 0;
                                // With several indexes, such as "4883_0,1,2", only those
                                // sub-fields are joined, in the order they are listed.
                                if (arrData[1].Contains(","))     // 4883_0,1,2
                                {
                                    var authCode_arr = arrData[1].Split(',');

                                    sum_key_val = new List<string>();
                                    foreach (var subCode in authCode_arr)
                                    {
                                        // An index that is not a number, or that lies past the
                                        // sub-title list, throws, and the outer catch reports it
                                        // as the matching failure.
                                        subArrCount = Convert.ToInt16(subCode);
                                        sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, key).ToList()[subArrCount];

                                        sum_key_title.Add(sub_title);
                                        // Unlike the comma-key branch, the value is not trimmed
                                        // before the empty check, so a value of spaces is still
                                        // written.
                                        if (vArr.Count > subArrCount && !string.IsNullOrEmpty(vArr[subArrCount].ToString()))
                                        {
                                            if (!shop_ii_list[key][subArrCount].Contains("radio=Y|N"))
                                            {
                                                sum_key_val.Add(title_YN.Equals("N") ? vArr[subArrCount].ToString() : string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                            }

                                            if (shop_ii_list[key][subArrCount].Contains("radio=")
                                                || sub_title.Equals("인증유형")
                                                || sub_title.Equals("제조연월")
                                                || sub_title.Equals("출시년월")
                                                || sub_title.Equals("출간일")
                                                || sub_title.Contains("유효기간")
                                                )
                                            {
                                                if (!((Dictionary<string, object>)d.MapInfo_type).ContainsKey(vKey))
                                                {
                                                    ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                                }
                                                else
                                                {
                                                    ((Dictionary<string, object>)d.MapInfo_type)[vKey] = string.Format("{2} / {0}:{1}", sub_title, vArr[subArrCount], Convert.ToString(((Dictionary<string, object>)d.MapInfo_type)[vKey]));
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    subArrCount = Convert.ToInt16(arrData[1]);
                                    sub_title = ProdInfoDefine.Instance.GetsubTitle(d.authCode, key).ToList()[subArrCount];

                                    sum_key_title.Add(sub_title);

                                    // A lone string value sits at index 0, so it is used directly.
                                    if (subArrCount == 0 && vArr.Count == 1)
                                    {
                                        if ((shop_ii_list[key][subArrCount].Contains("radio=Y|N") == false))
                                        {
                                            sum_key_val.Add(title_YN.Equals("N") ? vArr[subArrCount].ToString() : string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                        }

                                        if (shop_ii_list[key][subArrCount].Contains("radio=")
                                            || sub_title.Equals("인증유형")
                                            || sub_title.Equals("제조연월")
                                            || sub_title.Equals("출시년월")
                                            || sub_title.Equals("출간일")
                                            || sub_title.Contains("유효기간")
                                            )
                                        {
                                            if (!((Dictionary<string, object>)d.MapInfo_type).ContainsKey(vKey))
                                            {
                                                ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                            }
                                            else
                                            {
                                                ((Dictionary<string, object>)d.MapInfo_type)[vKey] = string.Format("{2} / {0}:{1}", sub_title, vArr[subArrCount], Convert.ToString(((Dictionary<string, object>)d.MapInfo_type)[vKey]));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // If the index is beyond the site's current sub-title
                                        // list, it throws, and the message asks for the mapping to
                                        // be set again.
                                        try
                                        {
                                            // A value list shorter than the index adds nothing and
                                            // does not throw. Only exceptions inside this block,
                                            // such as a definition list too short for the index,
                                            // become the reset message.
                                            if (vArr.Count > subArrCount)
                                            {
                                                if ((shop_ii_list[key][subArrCount].Contains("radio=Y|N") == false))
                                                {
                                                    sum_key_val.Add(title_YN.Equals("N") ? vArr[subArrCount].ToString() : string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                                }

                                                if (shop_ii_list[key][subArrCount].Contains("radio=")
                                                    || sub_title.Equals("인증유형")
                                                    || sub_title.Equals("제조연월")
                                                    || sub_title.Equals("출시년월")
                                                    || sub_title.Equals("출간일")
                                                    || sub_title.Contains("유효기간")
                                                    )
                                                {
                                                    if (!((Dictionary<string, object>)d.MapInfo_type).ContainsKey(vKey))
                                                    {
                                                        ((Dictionary<string, object>)d.MapInfo_type).Add(vKey, string.Format("{0}:{1}", sub_title, vArr[subArrCount]));
                                                    }
                                                    else
                                                    {
                                                        ((Dictionary<string, object>)d.MapInfo_type)[vKey] = string.Format("{2} / {0}:{1}", sub_title, vArr[subArrCount], Convert.ToString(((Dictionary<string, object>)d.MapInfo_type)[vKey]));
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            throw new Exception("상품정보고시가 변경되었습니다. 재설정 해주시기 바랍니다.");
                                        }
                                    }
                                }
                            }

                            // Description에 고시정보로 들어간값 뒷단에서 불러 쓸수 있게 추가
                            foreach (var key in vKey.Contains(",") ? vKey.Split(',') : new string[] { vKey })
                            {
                                ((Dictionary<string, object>)d.MapInfo_val).Add(key, string.Join(" / ", sum_key_val.ToArray()));
                                ((Dictionary<string, object>)d.MapInfo_title).Add(key, string.Join(" / ", sum_key_title.ToArray()));
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The message names info.site_name and adds the inner message after "- " when
                // there is one. Both explicit messages above end up nested inside this one.
                throw new Exception(string.Format("상품정보고시 {0} 사이트 품목상세정보 매칭 실패 {1} ", info.site_name, string.IsNullOrEmpty(ex.Message) ? "" : "- " + ex.Message));
            }
        }

        /// <summary>
        /// Chooses between the two options of a radio definition "first|second". For code 2901, the
        /// second option is used only when the value contains "왕복|N". For other codes, any negative
        /// word or "N" picks the second option. Example: v "없음" with org "Y|N" returns "N". An org
        /// without '|' throws on arr[1].
        /// </summary>
        public string GetAuthInfoRadioText(string k, string v, string org)
        {
            // Example: org "있음|없음" with v "대상아님" returns "없음". The pattern is not anchored, so any
            // value containing a capital N or "무" anywhere selects the second option.
            string[] arr = org.Split('|');

            if (k == "2901")
                v = (v.Contains("왕복|N")) ? arr[1] : arr[0];
            else
                v = (System.Text.RegularExpressions.Regex.IsMatch(v, "(아님|제외|없음|안함|N|대상아님|제공무|무)")) ? arr[1] : arr[0];

            arr = null;

            return v;
        }

        /// <summary>
        /// Used for sites with no field mapping. Every notice item except list_num is written under
        /// its own titles.
        /// </summary>
        public void MappingAuthInfoNoneSupportSite(DProdAuthData d)
        {
            // d.authInfo must be a Dictionary<string, object>. Each item adds one MapInfo_val
            // entry, and a title key that repeats throws on Add.
            foreach (var o in (Dictionary<string, object>)d.authInfo)
            {
                var vstr = "";
                var vkey = "";

                if (o.Key.ToString() != "list_num")
                {
                    // The check uses the type's name. Values that are not lists are written under
                    // the item's first sub-title.
                    if (o.Value.GetType().ToString().Contains("ArrayList"))
                    {
                        var t = ProdInfoDefine.Instance.GetsubTitle(d.authCode, o.Key).ToList();

                        // When certification type is "해당없음", the whole item becomes that single
                        // value, keyed by all of its titles.
                        if (t.Contains("인증유형") && ((ArrayList)o.Value)[t.IndexOf("인증유형")].ToString().Equals("해당없음"))
                        {
                            // Example: sub-titles "인증유형" and "인증번호" give the key "인증유형 / 인증번호"
                            // with value "해당없음". This key uses " / ", while the branch below joins
                            // titles with "/".
                            vkey = string.Join(" / ", t.ToArray());
                            vstr = "해당없음";
                        }
                        else
                        {
                            var count = 0;
                            foreach (var tt in t)
                            {
                                var arr_auth = (ArrayList)o.Value;
                                if (count == 0)
                                {
                                    // The first entry is read without a bounds check, so an empty
                                    // list throws. Later entries that are missing become empty,
                                    // which keeps value and title positions aligned.
                                    vstr = arr_auth[count].ToString();
                                    vkey = tt.ToString();
                                }
                                else
                                {
                                    String tmp = "";

                                    if (arr_auth.Count > count)
                                    {
                                        tmp = arr_auth[count].ToString();
                                    }

                                    // Example: sub-titles T0, T1 and T2 with values "a" and "b"
                                    // give the key "T0/T1/T2" and the value "a / b / ".
                                    vstr = vstr + " / " + tmp;
                                    vkey = vkey + "/" + tt.ToString();
                                }

                                count++;
                            }
                        }
                    }
                    else
                    {
                        vstr = o.Value.ToString();
                        vkey = ProdInfoDefine.Instance.GetsubTitle(d.authCode, o.Key).ToList()[0];
                    }

                    ((Dictionary<string, object>)d.MapInfo_val).Add(vkey, vstr);
                }
            }
        }

        /// <summary>
        /// Rebuilds the notice JSON {infoCode, infoDetail} from a site's field values. Each site
        /// field name is looked up back to its notice key through set_match_str[code].
        /// </summary>
        public string MappingAuthInfoReverse(string code, Dictionary<string, object> arr)
        {
            // arr maps site field names to the values read from the site. The result is the notice
            // JSON text, and failures are rethrown with the site name.
            string result = "";
            try
            {
                Dictionary<String, Dictionary<String, String>> array_site_value = new Dictionary<String, Dictionary<String, String>>();

                arr.ToList().ForEach(o =>
                {
                    // A site field with no mapping, or a duplicate sub-index, is skipped without
                    // notice because of the empty catch.
                    try
                    {
                        Dictionary<String, String> doublekey = new Dictionary<string, string>();

                        // The map value must equal the field name as a whole, so a map value
                        // listing several site fields, such as "a,b", never matches a single name.
                        // An unknown code also throws here and skips the field.
                        var key = set_match_str[code].Where(o2 => o2.Value.ToString().Equals(o.Key)).Select(o2 => o2.Key).First();
                        var val = o.Value.ToString();

                        // Example: the map key "4883_0,1" with site value v stores "0"=v and "1"=v
                        // under item "4883".
                        if (key.Contains("_"))
                        {
                            var key2 = key.Split('_')[0];
                            if (array_site_value.ContainsKey(key2))
                            {
                                key.Split('_')[1].Split(',').ToList().ForEach(p =>
                                {
                                    // A repeated index throws and stops this field's remaining
                                    // indexes. Indexes added before it stay stored.
                                    array_site_value[key2].Add(p, val);
                                });
                            }
                            else
                            {
                                key.Split('_')[1].Split(',').ToList().ForEach(p =>
                                {
                                    doublekey.Add(p, val);
                                });

                                array_site_value.Add(key2, doublekey);
                            }
                        }
                        else
                        {
                            // Keys without '_' get index "0". A second site field mapping to the
                            // same item throws on Add and is dropped.
                            doublekey.Add("0", val);

                            array_site_value.Add(key, doublekey);
                        }
                    }
                    catch { }
                });

                Newtonsoft.Json.Linq.JObject ret_arr = new Newtonsoft.Json.Linq.JObject();
                // The output follows the item order given by GetNames(code), not the order of arr.
                ProdInfoDefine.Instance.GetNames(code).Cast<KeyValuePair<string, string[]>>().ToList().ForEach(o =>
                {
                    var key = o.Key;
                    var valList = o.Value;
                    // Multi-field items are written as arrays only when the site supplied them, so
                    // absent multi-field items are left out of the output. Single-field items are
                    // always written, using "" when absent.
                    if (valList.Length > 1)
                    {
                        if (array_site_value.ContainsKey(key))
                        {
                            if (array_site_value[key].Count < 2)
                            {
                                // A single stored value holding '†' is split into positional
                                // sub-values. Example: "a†b" becomes "0"="a" and "1"="b". This
                                // check reads the first entry's text, while the split reads entry
                                // "0".
                                if (array_site_value[key].First().ToString().Contains("†"))
                                {
                                    var parts = array_site_value[key]["0"].Split('†');
                                    for (var i = 0; i < parts.Length; i++)
                                    {
                                        array_site_value[key][i.ToString()] = parts[i];
                                    }
                                }
                            }

                            // 다중 아이템 
                            var re = new Newtonsoft.Json.Linq.JArray();
                            // Position i of the array is filled from sub-value i. Positions the
                            // site did not supply become "".
                            for (var i = 0; i < valList.Length; i++)
                            {
                                // Radio fields with no value default to "N", which selects the
                                // second option.
                                if (valList[i].Contains("radio"))
                                {
                                    if (array_site_value[key].ContainsKey(i.ToString()))
                                    {
                                        // The item code is passed as k, and the definition without
                                        // "radio=" as org. Example: "radio=Y|N" with the value
                                        // "없음" gives "N".
                                        re.Add(GetAuthInfoRadioText(key, array_site_value.ContainsKey(key) ? array_site_value[key][i.ToString()] : "N",
                                            valList[i].Replace("radio=", "")));
                                    }
                                    else
                                    {
                                        // Passing "N" selects the second option, except for code
                                        // 2901: "N" does not contain "왕복|N", so that code gets the
                                        // first option.
                                        re.Add(GetAuthInfoRadioText(key, "N", valList[i].Replace("radio=", "")));
                                    }
                                }
                                else
                                {
                                    re.Add(array_site_value[key].ContainsKey(i.ToString())
                                        ? array_site_value[key][i.ToString()]
                                        : "");
                                }
                            }

                            ret_arr.Add(key, re);
                        }
                    }
                    else
                    {
                        // An item stored only under indexes other than "0" throws here. The outer
                        // catch then fails the whole method with the site message.
                        ret_arr.Add(key, array_site_value.ContainsKey(key) ? array_site_value[key]["0"] : "");
                    }
                });

                Newtonsoft.Json.Linq.JObject ret = new Newtonsoft.Json.Linq.JObject();
                // Example: {"infoCode": "4883", "infoDetail": {"4883": ["a", "b"], "11307": ""}},
                // where multi-field items are arrays and single-field items are strings.
                ret["infoCode"] = code;
                ret["infoDetail"] = ret_arr;
                result = ret.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("상품정보고시 {0} 사이트 품목상세정보 매칭 실패 {1} ", info.site_name, string.IsNullOrEmpty(ex.Message) ? "" : "- " + ex.Message));
            }

            return result;
        }

        /// <summary>
        /// Sends a finished work result to the handler for its action, writing to database m with
        /// the site settings in info. An empty action list, an action without a handler, or any
        /// handler exception leaves the database unchanged, with no error raised.
        /// </summary>
        private void SetResultToDBPart(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            try
            {
                //처리랑 실패의 경우만 DB 처리됨
                if (dp.state != DProdWorkingCompleteState.Complete && dp.state != DProdWorkingCompleteState.PartailFail) return;

                // Only the first queued action decides which handler runs. Any failure in a
                // handler is swallowed.
                switch (info.action[0])
                {
                    case DAction.Regist:        ProcRegistDo(m, dp, info); break;
                    case DAction.Edit:          ProcEditDo(m, dp, info); break;
                    case DAction.Cancel:        ProcCancelDo(m, dp, info); break;
                    case DAction.RegistRe:      ProcRegistReDo(m, dp, info); break;
                    case DAction.SellingExtend: ProcExtentDo(m, dp, info); break;
                    case DAction.SellingStop:   ProcStopDo(m, dp, info); break;
                    case DAction.SellingRestore:ProcRestoreDo(m, dp, info); break;
                }
            }
            catch { }
        }

        #region " Regist "
        public void ProcRegistDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            // The isSavedToDB guard keeps a result that is processed again from writing logs or
            // counts twice.
            if (dp.isSavedToDB) return;

            // On success the slave row is saved first, then the product log, then a count of 1
            // under "등록".
            if (dp.state == DProdWorkingCompleteState.Complete)
            {
                // For site C001 the message is moved into misc2 and cleared, so it is left out of
                // the log text.
                if (dp.site_code == "C001")
                {
                    Dictionary<String, String> arr = new Dictionary<String, String>();
                    arr["misc2"] = dp.msg.Trim();

                    dp.msg = "";

                    // Only the row whose code equals dp.code is updated, and the code is escaped
                    // before it goes into the condition.
                    m.Update(this.TB_Shop, arr, string.Format("code='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(dp.code ?? "")), false, 1, 500);
                }

                // For C001, dp.msg was cleared above, so the message ends with an empty tail.
                string msg = string.Format("[완료] {0} 상품등록(ID:{1}/세트:{2}) : 성공 (상품코드:{3}) {4}",
                info.site_name, dp.site_id, dp.setName, dp.slave_reg_code, dp.msg);

                ProcRegistDoSave(m, dp, info, msg);
                AddProdLog(m, dp.code, msg, info.worker_id);
                AddProdCount(m, dp, "등록", 1, info.worker_id);
            }
            else
            {
                // A partial failure stores the slave row only when toState names a ProdState.
                // Otherwise only the failure log is written. dp.toState must not be null, because
                // Trim runs on it.
                if (dp != null && !string.IsNullOrEmpty(dp.toState.Trim()) && Enum.GetNames(typeof(ProdState)).Contains(dp.toState))
                {
                    string msg = string.Format("[부분실패] {0} 상품등록(ID:{1}/세트:{2}) : 부분실패 (상품코드:{3}) {4}",
                    info.site_name, dp.site_id, dp.setName, dp.slave_reg_code, dp.msg);

                    ProcRegistDoSave(m, dp, info, msg);
                }

                // The failure log is written for every state other than Complete. A partial
                // failure whose row was saved therefore gets both the partial-failure row message
                // and this failure log.
                AddProdLog(m, dp.code,
                    string.Format("[실패] {0} 상품등록(ID:{1}/세트:{2}) : {3}",
                    info.site_name, dp.site_id, dp.setName, dp.msg), info.worker_id);
            }

            // The result is marked as saved in both branches, even when a partial failure stored
            // no row.
            dp.isSavedToDB = true;
        }

        /// <summary>
        /// Builds one slave row for the product on this site account, with reg_count "1", and saves
        /// it through InsertUpdate. The mall detail for the same code, site and id is refreshed
        /// after that.
        /// </summary>
        void ProcRegistDoSave(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info, string msg)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();

            d["code"] = dp.code;
            d["site_code"] = dp.site_code;
            d["reg_id"] = dp.site_id;
            d["reg_code"] = dp.slave_reg_code;
            d["reg_code_sub"] = dp.slave_reg_code_sub;
            d["wdate"] = AppUtils.Date(null, dp.slave_wdate);
            d["reg_edate"] = AppUtils.Date(null, dp.slave_edate);

            // 인터파크 14AM락 풀림때문에 추가함.
            if (dp != null && !string.IsNullOrEmpty(dp.toState.Trim()))
                d["state"] = dp.toState.Trim();
            else
                d["state"] = info.StateRegist == "0" ? ProdState.Approve.ToString() : ProdState.Registed.ToString();

            // "__FUNC__" values are given to InsertUpdate as expressions, not text. state_old
            // copies the previous state and state_date is set to NOW().
            d["state_old"] = "__FUNC__state";
            d["state_date"] = "__FUNC__NOW()";

            d["type"] = dp.reg_type;
            d["wid"] = info.worker_id;
            d["msg"] = msg;

            d["reg_fee"] = Convert.ToString(dp.reg_fee);
            d["reg_sell_term"] = Convert.ToString(dp.reg_sell_term);
            d["reg_count"] = "1";
            // set_data is escaped here, before InsertUpdate receives it.
            d["set_data"] = MySql.Data.MySqlClient.MySqlHelper.EscapeString(string.Format("setName={0}\n{1}", dp.setName, dp.setdata));

            m.InsertUpdate(this.TB_ShopSlave, d);

            d = null;

            // This runs after the slave row is written, so the mall detail is refreshed from the
            // new row.
            UpdateSlaveToMallDetail(m, dp.site_code, dp.site_id, dp.code, null);
        }
        #endregion

        #region " Update "
        public void ProcEditDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            // On success the edit log is written, the state changes together with the extra SET
            // clauses, and a count of 1 is added under "수정". Any other state only writes a failure
            // log.
            if (dp.state == DProdWorkingCompleteState.Complete)
            {
                // The site code is normalised before the end-date check. Example: "Z112-2" becomes
                // "A112".
                string site_code = dp.site_code.Split('-')[0].Replace("Z", "A");

                // Format index 4 is the set name, placed after the id.
                var msg = string.Format("[완료] {0} 상품수정(ID:{1}/세트:{4}) : 성공 (상품코드:{2}) {3}", new object[] { info.site_name, dp.site_id, dp.slave_reg_code, dp.msg, dp.setName });
                List<string> d = new List<string>();

                //(아이코우) 등록기간은 상품번호가 바뀔수 있으므로 상품종료일이 변경된 경우 처리한다.
                if (site_code == "A112" || site_code == "C002")
                {
                    // The end date is updated only for these two normalised site codes. Other
                    // sites keep their stored reg_edate.
                    d.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));
                }

                //20181108 세트명 수정이력과 실제 등록된 세트명이 불일치하는 문제 수정
                //(세트명 두번 들어가는 부분 체크필요함, 상품수정시 이력 저장은 안하는게 맞는 것 같음)
                dp.setdata = dp.setdata.Replace("\r", "").Replace("setName=기존세트\n", "");
                // Example: setdata "a=1" with setName "S" becomes "setName=S\na=1". A setdata that
                // still holds some "setName=" line after the replacement above is kept as it is.
                if (!dp.setdata.Contains("setName=")) dp.setdata = string.Format("setName={0}\n{1}", dp.setName, dp.setdata);
                // Each clause is a complete "column='value'" text, so values are escaped here
                // before they are put into it.
                d.Add(string.Format("set_data='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(dp.setdata)));

                // 요청내용이 있을 때만 업데이트 20180824
                if (!string.IsNullOrEmpty(dp.reg_type)) d.Add(string.Format("type='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(dp.reg_type)));
                // An empty sub code leaves the stored reg_code_sub as it was, and the same holds
                // for type above.
                if (!string.IsNullOrEmpty(dp.slave_reg_code_sub)) d.Add(string.Format("reg_code_sub='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(dp.slave_reg_code_sub)));

                // The log is written before the state change, so a failing ChangeState still
                // leaves the success log in place.
                AddProdLog(m, dp.code, msg, info.worker_id);

                // The extra SET clauses go through ChangeState with the new state. StateEdit "0"
                // means Approve.
                ChangeState(m, dp.site_code, dp.site_id, dp.code, info.StateEdit == "0" ? ProdState.Approve : ProdState.Registed,
                    "상품 자동 수정", null, d.ToArray(), info.site_name, info.worker_id);

                AddProdCount(m, dp, "수정", 1, info.worker_id);
            }
            else
            {
                AddProdLog(m, dp.code,
                    string.Format("[실패] {0} 상품수정(ID:{1}/세트:{4}) : 실패 (상품코드:{2}) {3}", new object[] { info.site_name, dp.site_id, dp.slave_reg_code, dp.msg, dp.setName }), info.worker_id);
            }

            // The result is marked as saved after either branch, so running this again for the
            // same result writes nothing.
            dp.isSavedToDB = true;
        }
        #endregion

        #endregion
    }
}
