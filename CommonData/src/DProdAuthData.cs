/*
 * Turns product-notice JSON held in a data row into DProdAuthData objects. Each text supplies an
 * infoCode, which GetAuthName maps to a category name, and an infoDetail object whose entries fill
 * authInfo. GetProdAuthData reads siil_data, falling back to a fixed default text, then reads the
 * optional columns siil_data2 to siil_data5. It returns one object per non-empty text, in that
 * order. Any failure along the way reaches the caller as one exception with a Korean message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;


namespace CommonData
{
    [Serializable]
    public class DProdAuthData
    {
        public string authCode { get; set; }
        public string authName { get; set; }
        public Dictionary<string, object> authInfo { get; set; }
        public Dictionary<string, object> MapInfo_val { get; set; }
        public Dictionary<string, object> MapInfo_type { get; set; }
        public Dictionary<string, object> MapInfo_error { get; set; }
        public Dictionary<string, object> MapInfo_title { get; set; }
        public DateTime editDate { get; set; }

        /// <summary>
        /// A new instance has no null string or dictionary members; editDate keeps DateTime's
        /// default until parsing sets it.
        /// </summary>
        public DProdAuthData()
        {
            authCode = "";
            authName = "";
            authInfo = new Dictionary<string, object>();
            MapInfo_val = new Dictionary<string, object>();
            MapInfo_type = new Dictionary<string, object>();
            MapInfo_error = new Dictionary<string, object>();
            MapInfo_title = new Dictionary<string, object>();
        }

        public static List<DProdAuthData> GetProdAuthData(DataRow row, bool autoSet)
        {
            List<DProdAuthData> list = new List<DProdAuthData>();

            DProdAuthData data = new DProdAuthData();

            try
            {
                string strData = row["siil_data"].ToString();

                // autoSet forces the default text even when the row has data of its own.
                if ((String.IsNullOrEmpty(strData) == true) || autoSet == true)
                {
                    // Default text for category 04; its 0404 entry is a JSON array and so becomes
                    // an ArrayList in authInfo.
                    strData = @"{""infoCode"": ""04"", ""infoDetail"": {""0401"": ""종류"", ""0402"": ""소재"", ""0403"": ""치수"", ""0404"": [""제조자"", ""N"", ""수입자""], ""0405"": ""제조국"", ""0406"": ""취급시 주의사항"", ""0407"": ""품질보증기준"", ""0408"": ""070-7777-7777""}}";
                }

                data = GetProdAuthDataOne(data, strData);
                list.Add(data);

                // A missing column or an empty value is skipped, so a row with only siil_data
                // gives a one-element list.
                for (int i = 2; i <= 5; i++)
                {
                    if (row.Table.Columns.Contains("siil_data" + i) == true
                        && String.IsNullOrEmpty(row["siil_data" + i].ToString()) == false)
                    {
                        data = GetProdAuthDataOne(data, row["siil_data" + i].ToString());
                        list.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps every failure, such as a missing siil_data column, bad JSON or an unknown
                // code, in a new exception. The new exception keeps only the original message, not
                // the original exception itself.
                throw new Exception(string.Format(@"상품정보고시용 DB정보 추출 실패 {0}", 
                    (String.IsNullOrEmpty(ex.Message)) ? "- 상품고시정보 확인요망" : " - " + ex.Message));
            }
            return list;
        }

        /// <summary>
        /// Builds a fresh DProdAuthData from one JSON text; the data argument is replaced at once,
        /// so its contents never matter. A missing infoCode or infoDetail, invalid JSON or an
        /// unknown code throws to the caller.
        /// </summary>
        static DProdAuthData GetProdAuthDataOne(DProdAuthData data, string infoData)
        {
            try
            {
                data = new DProdAuthData();

                JObject jObject = JObject.Parse(infoData);

                data.editDate = DateTime.Now;
                data.authCode = jObject["infoCode"].ToString();

                data.authName = GetAuthName(data.authCode);

                data.authInfo = new Dictionary<string, object>();

                // Scalar values are stored as their text, arrays as an ArrayList of each element's
                // text, and nested objects as their JSON text.
                foreach (KeyValuePair<string,JToken> item in JObject.FromObject(jObject["infoDetail"]))
                {
                    if (item.Value is JArray)
                    {
                        data.authInfo.Add(item.Key.ToString(),
                            new System.Collections.ArrayList((item.Value).Select(o => o.ToString()).ToList()));
                    }
                    else
                    {
                        data.authInfo.Add(item.Key.ToString(), item.Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
                data = new DProdAuthData(); 
                throw;
            }

            return data;
        }

        

        /// <summary>
        /// Looks up a category name in a table rebuilt on every call. Keys are exact strings, so
        /// food splits into 20A, 20B and 20C, and "4" does not match "04". An unknown or null code
        /// throws, with the lookup error's message appended.
        /// </summary>
        public static string GetAuthName(string code)
        {
            Dictionary<string, string> codes = new Dictionary<string, string>()
            {
                {"01", "의류"},
                {"02", "구두/신발"},
                {"03", "가방"},
                {"04", "패션잡화(모자/벨트/액세서리)"},
                {"05", "침구류/커튼"},
                {"06", "가구(침대/소파/싱크대/DIY제품)"},
                {"07", "영상가전(TV류)"},
                {"08", "가정용 전기제품(냉장고/세탁기/식기세척기/전자레인지)"},
                {"09", "계절가전(에어컨/온풍기)"},
                {"10", "사무용기기(컴퓨터/노트북/프린터)"},
                {"11", "광학기기(디지털카메라/캠코더)"},
                {"12", "소형전자(MP3/전자사전 등)"},
                {"13", "휴대폰"},
                {"14", "내비게이션"},
                {"15", "자동차용품(자동차부품/기타 자동자용품)"},
                {"16", "의료기기"},
                {"17", "주방용품"},
                {"18", "화장품"},
                {"19", "귀금속/보석/시계류"},
                {"20A", "식품(농산물)"},
                {"20B", "식품(축산물)"},
                {"20C", "식품(수산물)"},
                {"21", "가공식품"},
                {"22", "건강기능식품"},
                {"23", "영유아용품"},
                {"24", "악기"},
                {"25", "스포츠용품"},
                {"26", "서적"},
                {"27", "호텔/펜션 예약"},
                {"28", "여행 상품"},
                {"29", "항공권"},
                {"30", "자동차 대여 서비스(렌터카)"},
                {"31", "물품대여 서비스(정수기/비데/공기청정기 등)"},
                {"32", "물품대여 서비스(서적/유아용품/행사용품 등)"},
                {"33", "디지털 콘텐츠(음원, 게임, 인터넷강의등)"},
                {"34", "상품권/쿠폰"},
                {"35", "기타 재화"},
                {"36", "모바일쿠폰"},
                {"37", "영화/공연"},
                {"38", "기타 용역"},
            };

            try
            {
                return codes[code].ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(@"정상적인 품목코드가 아닙니다. {0}",
                    (String.IsNullOrEmpty(ex.Message)) ? "- 상품고시정보 확인요망" : " - " + ex.Message));
            }
        }
    }
}
