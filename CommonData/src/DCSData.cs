/*
 * Holds one collected inquiry and turns it into column values through AppUtils.ToDictionary. Every
 * string property starts as "", so none is null. The reflection step writes string properties as
 * they are and dates as "yyyy-MM-dd HH:mm:ss". The state enum is written under its member name, so
 * 신규 is stored as the text 신규. ToDictionary then adds wdate_ymd on top.
 */
using System;
using System.Collections.Generic;

namespace CommonData
{
    /// <summary>
    /// 판매처에서 수집한 문의(CS) 한 건. 속성 이름은 cs 테이블의 열 이름이고, ToDictionary 가 그대로 넣을 값을 만든다.
    /// </summary>
    [Serializable]
    public class DCSData
    {
        /// <summary>
        /// wdate and qdate default to the local time at construction, not to the time the inquiry
        /// was saved.
        /// </summary>
        public DateTime wdate { get; set; } = DateTime.Now;
        public CSState state { get; set; } = CSState.신규;
        public string site_code { get; set; } = "";
        public string site_id { get; set; } = "";
        public string tid { get; set; } = "";
        /// <summary>문의 / 상품평 / 긴급공지 / 긴급메세지 / 기타</summary>
        public string type { get; set; } = "문의";
        public string ocode { get; set; } = "";
        public string ocode2 { get; set; } = "";
        public string pcode { get; set; } = "";
        public string pcode2 { get; set; } = "";
        public string orderCode { get; set; } = "";
        public string pname { get; set; } = "";
        public string qid { get; set; } = "";
        public string qname { get; set; } = "";
        public string qtel { get; set; } = "";
        public string qhtel { get; set; } = "";
        public string qemail { get; set; } = "";
        public string qsubject { get; set; } = "";
        public string qcontent { get; set; } = "";
        public DateTime qdate { get; set; } = DateTime.Now;
        public string aid { get; set; } = "";
        public string asubject { get; set; } = "";
        public string acontent { get; set; } = "";
        public string master_code { get; set; } = "";
        public string misc1 { get; set; } = "";
        public string misc2 { get; set; } = "";
        public string misc3 { get; set; } = "";
        public string misc4 { get; set; } = "";
        public string misc5 { get; set; } = "";

        /// <summary>cs 테이블에 넣을 값 (열 이름 → 값, 등록일자 wdate_ymd 포함)</summary>
        public Dictionary<string, string> ToDictionary()
        {
            Dictionary<string, string> d = AppUtils.ToDictionary(this);
            // Set after the reflection pass, so it sits beside wdate as an extra column. It holds
            // the eight-digit year, month and day of wdate with no time part.
            d["wdate_ymd"] = wdate.ToString("yyyyMMdd");
            return d;
        }
    }
}
