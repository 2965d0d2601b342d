using System;
using System.Collections.Generic;

namespace CommonData
{
    public class ProdInfoDefine
    {
        /// <summary>
        /// Set once by the static constructor and never reassigned; holds only the two tables
        /// filled in the private constructor.
        /// </summary>
        private static readonly ProdInfoDefine instance;

        /// <summary>
        /// Returns the shared instance. The static constructor has already filled both tables
        /// before any caller can get here.
        /// </summary>
        public static ProdInfoDefine Instance {
            get {
                try {
                    return instance;
                }
                catch (Exception) {
                    return null;
                }
            }
        }


        /// <summary>
        /// The runtime runs this once, before the first access to any static member, and holds
        /// other threads until it returns. Callers reaching Instance therefore never see a partly
        /// built object.
        /// </summary>
        static ProdInfoDefine() {
            instance = new ProdInfoDefine();
        }

        /// <summary>
        /// The top-level key is either a category code such as "01" or "20A", or one of the list
        /// keys "InfoList", "certifyList" and "certifySub". Both kinds share this dictionary, so a
        /// new category code must not equal a list key. Under a category, the inner key is an item
        /// code and the value gives the input kind of each field. "text" means free text; "radio="
        /// is followed by the choices, separated by '|'. For example, { "text", "radio=Y|N", "text"
        /// } is a text field, a Y/N choice, then another text field.
        /// </summary>
        private Dictionary<string, Dictionary<string, string[]>> _ProdInfoDefine = new Dictionary<string, Dictionary<string, string[]>>();
        /// <summary>
        /// Titles for the same items, keyed by the same category and item codes. Element i here
        /// labels element i of the matching _ProdInfoDefine entry, so both arrays of an item must
        /// have the same length and order. For example, "0104" pairs 제조자 with "text", 수입품여부 with
        /// "radio=Y|N" and 수입자 with "text". Adding, removing or reordering a field in one table
        /// without the other shifts every later label onto the wrong input. Only category codes
        /// have titles here.
        /// </summary>
        private Dictionary<string, Dictionary<string, String[]>> _ProdInfoDefineTitle = new Dictionary<string, Dictionary<string, String[]>>();

        private ProdInfoDefine() { //제품명 추출 xls에 따름..
            // All table building sits inside one try block. Dictionary.Add throws
            // ArgumentException when a key is already present, and that throw skips every Add
            // after it. One repeated code therefore leaves all later categories, both
            // certification lists and their titles unloaded, while entries added before the throw
            // stay in place. Top-level keys must be unique in each table, and item codes must be
            // unique within each category.
            try {
                Dictionary<string, string[]> t;
                // Holds the top-level key of the block being built. Each block sets it once, so
                // the field-kind and title tables of one category always use the same key.
                string dummy = "";
                // This one array instance is stored under every item that has a single free-text
                // field. GetNames hands out the stored array, so writing into a returned array
                // changes every item that shares it. Callers must treat returned arrays as
                // read-only.
                string[] texts = new string[] { "text" };

                // Category picker. The key and element 0 are the category code, and element 1 is
                // the label shown for it. Every code listed here except "00" has its own block
                // below under the same key.
                dummy = "InfoList";
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Placeholder row meaning "select". No table exists under "00", so GetNames("00")
                // gives an empty dictionary and GetsubTitle("00", any) gives an empty array.
                t.Add("00", new string[] { "00", "선택" });
                t.Add("01", new string[] { "01", "의류" });
                t.Add("02", new string[] { "02", "구두 / 신발" });
                t.Add("03", new string[] { "03", "가방" });
                t.Add("04", new string[] { "04", "패션잡화 (모자 / 벨트 / 액세서리)" });
                t.Add("05", new string[] { "05", "침구류 / 커튼" });
                t.Add("06", new string[] { "06", "가구(침대 / 소파 / 싱크대 / DIY제품)" });
                t.Add("07", new string[] { "07", "영상가전(TV류)" });
                t.Add("08", new string[] { "08", "가정용 전기제품(냉장고 / 세탁기 / 식기세척기 / 전자레인지)" });
                t.Add("09", new string[] { "09", "계절가전(에어컨 / 온풍기)" });
                t.Add("10", new string[] { "10", "사무용기기(컴퓨터 / 노트북 / 프린터)" });
                t.Add("11", new string[] { "11", "광학기기(디지털카메라 / 캠코더)" });
                t.Add("12", new string[] { "12", "소형전자(MP3 / 전자사전 등)" });
                t.Add("13", new string[] { "13", "휴대폰" });
                t.Add("14", new string[] { "14", "내비게이션" });
                t.Add("15", new string[] { "15", "자동차용품 (자동차부품 / 기타 자동차용품)" });
                t.Add("16", new string[] { "16", "의료기기" });
                t.Add("17", new string[] { "17", "주방용품" });
                t.Add("18", new string[] { "18", "화장품" });
                t.Add("19", new string[] { "19", "귀금속 / 보석 / 시계류" });
                t.Add("20A", new string[] { "20A", "식품(농산물)" });
                t.Add("20B", new string[] { "20B", "식품(축산물)" });
                t.Add("20C", new string[] { "20C", "식품(수산물)" });
                t.Add("21", new string[] { "21", "가공식품" });
                t.Add("22", new string[] { "22", "건강기능식품" });
                t.Add("23", new string[] { "23", "영유아용품" });
                t.Add("24", new string[] { "24", "악기" });
                t.Add("25", new string[] { "25", "스포츠용품" });
                t.Add("26", new string[] { "26", "서적" });
                t.Add("27", new string[] { "27", "호텔 / 펜션 예약" });
                t.Add("28", new string[] { "28", "여행 상품" });
                t.Add("29", new string[] { "29", "항공권" });
                t.Add("30", new string[] { "30", "자동차 대여 서비스 (렌터카)" });
                t.Add("31", new string[] { "31", "물품대여 서비스 (정수기, 비데, 공기청정기 등)" });
                t.Add("32", new string[] { "32", "물품대여 서비스 (서적, 유아용품, 행사용품 등)" });
                t.Add("33", new string[] { "33", "디지털 콘텐츠 (음원, 게임, 인터넷강의 등)" });
                t.Add("34", new string[] { "34", "상품권 / 쿠폰" });
                t.Add("35", new string[] { "35", "기타 재화" });
                t.Add("36", new string[] { "36", "모바일쿠폰" });
                t.Add("37", new string[] { "37", "영화/공연" });
                t.Add("38", new string[] { "38", "기타 용역" });

                // Each block adds the field kinds first, then the titles. t is re-pointed at the
                // newly added inner dictionary before each run of Adds; an Add placed before the
                // re-point would land in the previous table. Item codes are the category code plus
                // a two-digit sequence, so "0104" is item 04 of category "01".
                dummy = "01"; //의류
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Material as free text, then a choice between "대상상품" and "대상아님". Choice values
                // are not limited to Y and N.
                t.Add("0101", new string[] { "text", "radio=대상상품|대상아님" });
                t.Add("0102", texts);
                t.Add("0103", texts);
                t.Add("0104", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0105", texts);
                t.Add("0106", new string[] { "text", "text" });
                t.Add("0107", texts);
                t.Add("0108", texts);
                t.Add("0109", texts);

                // From here t points at the title table. Every code added above needs a title
                // entry with the same code and the same number of elements.
                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0101", new string[] { "제품 소재", "기능성여부" });
                t.Add("0102", new string[] { "색상" });
                t.Add("0103", new string[] { "치수" });
                t.Add("0104", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0105", new string[] { "제조국" });
                t.Add("0106", new string[] { "세탁방법", "취급시 주의사항" });
                t.Add("0107", new string[] { "제조연월" });
                t.Add("0108", new string[] { "품질보증기준" });
                t.Add("0109", new string[] { "A/S 책임자와 전화번호" });

                dummy = "02"; //구두 / 신발
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0201", new string[] { "text", "radio=Y|N" });
                t.Add("0202", texts);
                t.Add("0203", new string[] { "text", "text" });
                t.Add("0204", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0205", texts);
                t.Add("0206", texts);
                t.Add("0207", texts);
                t.Add("0208", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0201", new string[] { "제품의 주소재", "운동화여부" });
                t.Add("0202", new string[] { "색상" });
                t.Add("0203", new string[] { "발길이", "굽높이" });
                t.Add("0204", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0205", new string[] { "제조국" });
                t.Add("0206", new string[] { "취급시 주의사항" });
                t.Add("0207", new string[] { "품질보증기준" });
                t.Add("0208", new string[] { "A/S 책임자와 전화번호" });

                dummy = "03"; //가방
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0301", texts);
                t.Add("0302", texts);
                t.Add("0303", texts);
                t.Add("0304", texts);
                t.Add("0305", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0306", texts);
                t.Add("0307", texts);
                t.Add("0308", texts);
                t.Add("0309", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0301", new string[] { "종류" });
                t.Add("0302", new string[] { "소재" });
                t.Add("0303", new string[] { "색상" });
                t.Add("0304", new string[] { "크기" });
                t.Add("0305", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0306", new string[] { "제조국" });
                t.Add("0307", new string[] { "취급시 주의사항" });
                t.Add("0308", new string[] { "품질보증기준" });
                t.Add("0309", new string[] { "A/S 책임자와 전화번호" });

                dummy = "04"; //패션잡화 (모자 / 벨트 / 액세서리)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0401", texts);
                t.Add("0402", texts);
                t.Add("0403", texts);
                t.Add("0404", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0405", texts);
                t.Add("0406", texts);
                t.Add("0407", texts);
                t.Add("0408", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0401", new string[] { "종류" });
                t.Add("0402", new string[] { "소재" });
                t.Add("0403", new string[] { "치수" });
                t.Add("0404", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0405", new string[] { "제조국" });
                t.Add("0406", new string[] { "취급시 주의사항" });
                t.Add("0407", new string[] { "품질보증기준" });
                t.Add("0408", new string[] { "A/S 책임자와 전화번호" });

                dummy = "05"; //침구류 / 커튼
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Three fields: material, a Y/N choice for whether filling is present, then the
                // filling as text. This category has two Y/N items, 0501 and 0505.
                t.Add("0501", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0502", texts);
                t.Add("0503", texts);
                t.Add("0504", texts);
                t.Add("0505", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0506", texts);
                t.Add("0507", new string[] { "text", "text" });
                t.Add("0508", texts);
                t.Add("0509", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0501", new string[] { "제품 소재", "충전재여부", "충전재" });
                t.Add("0502", new string[] { "색상" });
                t.Add("0503", new string[] { "치수" });
                t.Add("0504", new string[] { "제품구성" });
                t.Add("0505", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0506", new string[] { "제조국" });
                t.Add("0507", new string[] { "세탁방법", "취급시 주의사항" });
                t.Add("0508", new string[] { "품질보증기준" });
                t.Add("0509", new string[] { "A/S 책임자와 전화번호" });

                dummy = "06"; //가구(침대 / 소파 / 싱크대 / DIY제품) 
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0601", texts);
                t.Add("0602", new string[] { "text", "text" });
                t.Add("0603", texts);
                t.Add("0604", texts);
                t.Add("0605", texts);
                // Four fields. Two Y/N choices, imported and multiple components, come in a row
                // before the importer text, matching the four titles of 0606.
                t.Add("0606", new string[] { "text", "radio=Y|N", "radio=Y|N", "text" });
                t.Add("0607", texts);
                t.Add("0608", texts);
                t.Add("0609", texts);
                t.Add("0610", texts);
                t.Add("0611", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0601", new string[] { "품명" });
                t.Add("0602", new string[] { "인증유형", "인증번호" });
                t.Add("0603", new string[] { "색상" });
                t.Add("0604", new string[] { "구성품" });
                t.Add("0605", new string[] { "주요 소재" });
                t.Add("0606", new string[] { "제조자", "수입품여부", "복수 구성품여부", "수입자" });
                t.Add("0607", new string[] { "제조국" });
                t.Add("0608", new string[] { "크기" });
                t.Add("0609", new string[] { "배송/설치비용" });
                t.Add("0610", new string[] { "품질보증기준" });
                t.Add("0611", new string[] { "A/S 책임자와 전화번호" });

                dummy = "07"; //영상가전(TV류)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0701", new string[] { "text", "text" });
                t.Add("0702", new string[] { "text", "text" });
                // Energy-rated appliances carry four fields: voltage and power as text, a Y/N
                // choice for whether an efficiency grade applies, then the grade as text.
                // Categories 08, 09 and 10 repeat this layout in their third item.
                t.Add("0703", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("0704", texts);
                t.Add("0705", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0706", texts);
                t.Add("0707", texts);
                t.Add("0708", texts);
                t.Add("0709", texts);
                t.Add("0710", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0701", new string[] { "품명", "모델명" });
                t.Add("0702", new string[] { "인증유형", "인증번호" });
                t.Add("0703", new string[] { "정격전압", "소비전력", "에너지소비효율등급여부", "에너지소비효율등급" });
                t.Add("0704", new string[] { "출시년월" });
                t.Add("0705", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0706", new string[] { "제조국" });
                t.Add("0707", new string[] { "크기" });
                t.Add("0708", new string[] { "화면사양" });
                t.Add("0709", new string[] { "품질보증기준" });
                t.Add("0710", new string[] { "A/S 책임자와 전화번호" });

                dummy = "08"; //가정용 전기제품(냉장고 / 세탁기 / 식기세척기 / 전자레인지)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0801", new string[] { "text", "text" });
                t.Add("0802", new string[] { "text", "text" });
                t.Add("0803", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("0804", texts);
                t.Add("0805", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0806", texts);
                t.Add("0807", new string[] { "text", "text" });
                t.Add("0808", texts);
                t.Add("0809", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0801", new string[] { "품명", "모델명" });
                t.Add("0802", new string[] { "인증유형", "인증번호" });
                t.Add("0803", new string[] { "정격전압", "소비전력", "에너지소비효율등급여부", "에너지소비효율등급" });
                t.Add("0804", new string[] { "제조년월" });
                t.Add("0805", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0806", new string[] { "제조국" });
                t.Add("0807", new string[] { "크기", "용량" });
                t.Add("0808", new string[] { "품질보증기준" });
                t.Add("0809", new string[] { "A/S 책임자와 전화번호" });

                dummy = "09"; //계절가전(에어컨 / 온풍기)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0901", new string[] { "text", "text" });
                t.Add("0902", new string[] { "text", "text" });
                t.Add("0903", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("0904", texts);
                t.Add("0905", new string[] { "text", "radio=Y|N", "text" });
                t.Add("0906", texts);
                t.Add("0907", texts);
                t.Add("0908", texts);
                t.Add("0909", texts);
                t.Add("0910", texts);
                t.Add("0911", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("0901", new string[] { "품명", "모델명" });
                t.Add("0902", new string[] { "인증유형", "인증번호" });
                t.Add("0903", new string[] { "정격전압", "소비전력", "에너지소비효율등급여부", "에너지소비효율등급" });
                t.Add("0904", new string[] { "제조년월" });
                t.Add("0905", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("0906", new string[] { "제조국" });
                t.Add("0907", new string[] { "크기" });
                t.Add("0908", new string[] { "냉난방면적(㎡)" });
                t.Add("0909", new string[] { "추가설치비용" });
                t.Add("0910", new string[] { "품질보증기준" });
                t.Add("0911", new string[] { "A/S 책임자와 전화번호" });

                dummy = "10"; //사무용기기(컴퓨터 / 노트북 / 프린터)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1001", new string[] { "text", "text" });
                t.Add("1002", new string[] { "text", "text" });
                t.Add("1003", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("1004", texts);
                t.Add("1005", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1006", texts);
                // Size, a Y/N choice for notebook, then weight. The choice sits between two text
                // fields, so field position alone does not tell a choice from a text.
                t.Add("1007", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1008", texts);
                t.Add("1009", texts);
                t.Add("1010", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1001", new string[] { "품명", "모델명" });
                t.Add("1002", new string[] { "인증유형", "인증번호" });
                t.Add("1003", new string[] { "정격전압", "소비전력", "에너지소비효율등급여부", "에너지소비효율등급" });
                t.Add("1004", new string[] { "제조년월" });
                t.Add("1005", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1006", new string[] { "제조국" });
                t.Add("1007", new string[] { "크기", "노트북여부", "무게" });
                t.Add("1008", new string[] { "주요 사양" });
                t.Add("1009", new string[] { "품질보증기준" });
                t.Add("1010", new string[] { "A/S 책임자와 전화번호" });

                dummy = "11"; //광학기기(디지털카메라 / 캠코더)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1101", new string[] { "text", "text" });
                t.Add("1102", new string[] { "text", "text" });
                t.Add("1103", texts);
                t.Add("1104", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1105", texts);
                t.Add("1106", new string[] { "text", "text" });
                t.Add("1107", texts);
                t.Add("1108", texts);
                t.Add("1109", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1101", new string[] { "품명", "모델명" });
                t.Add("1102", new string[] { "인증유형", "인증번호" });
                t.Add("1103", new string[] { "제조년월" });
                t.Add("1104", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1105", new string[] { "제조국" });
                t.Add("1106", new string[] { "크기", "무게" });
                t.Add("1107", new string[] { "주요 사양" });
                t.Add("1108", new string[] { "품질보증기준" });
                t.Add("1109", new string[] { "A/S 책임자와 전화번호" });

                dummy = "12"; //소형전자(MP3 / 전자사전 등)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1201", new string[] { "text", "text" });
                t.Add("1202", new string[] { "text", "text" });
                t.Add("1203", new string[] { "text", "text" });
                t.Add("1204", texts);
                t.Add("1205", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1206", texts);
                t.Add("1207", new string[] { "text", "text" });
                t.Add("1208", texts);
                t.Add("1209", texts);
                t.Add("1210", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1201", new string[] { "품명", "모델명" });
                t.Add("1202", new string[] { "인증유형", "인증번호" });
                t.Add("1203", new string[] { "정격전압", "소비전력" });
                t.Add("1204", new string[] { "제조년월" });
                t.Add("1205", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1206", new string[] { "제조국" });
                t.Add("1207", new string[] { "크기", "무게" });
                t.Add("1208", new string[] { "주요 사양" });
                t.Add("1209", new string[] { "품질보증기준" });
                t.Add("1210", new string[] { "A/S 책임자와 전화번호" });

                dummy = "13"; //휴대폰
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1301", new string[] { "text", "text" });
                t.Add("1302", new string[] { "text", "text" });
                t.Add("1303", texts);
                t.Add("1304", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1305", texts);
                t.Add("1306", new string[] { "text", "text" });
                t.Add("1307", texts);
                t.Add("1308", texts);
                t.Add("1309", texts);
                t.Add("1310", texts);
                t.Add("1311", texts);
                t.Add("1312", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1301", new string[] { "품명", "모델명" });
                t.Add("1302", new string[] { "인증유형", "인증번호" });
                t.Add("1303", new string[] { "제조년월" });
                t.Add("1304", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1305", new string[] { "제조국" });
                t.Add("1306", new string[] { "크기", "무게" });
                t.Add("1307", new string[] { "이동통신사" });
                t.Add("1308", new string[] { "가입절차" });
                t.Add("1309", new string[] { "소비자의 추가적인 부담사항" });
                t.Add("1310", new string[] { "주요 사양" });
                t.Add("1311", new string[] { "품질보증기준" });
                t.Add("1312", new string[] { "A/S 책임자와 전화번호" });

                dummy = "14"; //내비게이션
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1401", new string[] { "text", "text" });
                t.Add("1402", new string[] { "text", "text" });
                t.Add("1403", new string[] { "text", "text" });
                t.Add("1404", texts);
                t.Add("1405", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1406", texts);
                t.Add("1407", new string[] { "text", "text" });
                t.Add("1408", texts);
                t.Add("1409", new string[] { "text", "text" });
                t.Add("1410", texts);
                t.Add("1411", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1401", new string[] { "품명", "모델명" });
                t.Add("1402", new string[] { "인증유형", "인증번호" });
                t.Add("1403", new string[] { "정격전압", "소비전력" });
                t.Add("1404", new string[] { "제조년월" });
                t.Add("1405", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1406", new string[] { "제조국" });
                t.Add("1407", new string[] { "크기", "무게" });
                t.Add("1408", new string[] { "주요 사양" });
                t.Add("1409", new string[] { "맵 업데이트 비용", "무상기간" });
                t.Add("1410", new string[] { "품질보증기준" });
                t.Add("1411", new string[] { "A/S 책임자와 전화번호" });

                dummy = "15"; //자동차용품 (자동차부품 / 기타 자동차용품)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1501", new string[] { "text", "text" });
                t.Add("1502", texts);
                t.Add("1503", new string[] { "text", "text" });
                t.Add("1504", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1505", texts);
                t.Add("1506", texts);
                t.Add("1507", texts);
                t.Add("1508", texts);
                t.Add("1509", texts);
                t.Add("1510", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1501", new string[] { "품명", "모델명" });
                t.Add("1502", new string[] { "제조연월" });
                t.Add("1503", new string[] { "인증유형", "인증번호" });
                t.Add("1504", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1505", new string[] { "제조국" });
                t.Add("1506", new string[] { "크기" });
                t.Add("1507", new string[] { "적용차종" });
                t.Add("1508", new string[] { "품질보증기준" });
                t.Add("1509", new string[] { "A/S 책임자와 전화번호" });
                t.Add("1510", new string[] { "제품사용으로 인한 위험 및 유의사항" });

                dummy = "16"; //의료기기
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1601", new string[] { "text", "text" });
                // This item starts with a choice rather than text. Its third field offers "유" or
                // "무", so a consumer of these strings must read the choice list instead of
                // assuming Y/N.
                t.Add("1602", new string[] { "radio=Y|N", "text", "radio=유|무" });
                t.Add("1603", new string[] { "text", "text" });
                // Choice first, then voltage and power as text. The title order at 1604 follows
                // the same sequence.
                t.Add("1604", new string[] { "radio=Y|N", "text", "text" });
                t.Add("1605", texts);
                t.Add("1606", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1607", texts);
                t.Add("1608", new string[] { "text", "text" });
                t.Add("1609", texts);
                t.Add("1610", texts);
                t.Add("1611", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1601", new string[] { "품명", "모델명" });
                t.Add("1602", new string[] { "의료기기여부", "허가번호", "광고사전심의필" });
                t.Add("1603", new string[] { "인증유형", "인증번호" });
                t.Add("1604", new string[] { "전기용품여부", "정격전압", "소비전력" });
                t.Add("1605", new string[] { "제조연월" });
                t.Add("1606", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1607", new string[] { "제조국" });
                t.Add("1608", new string[] { "사용목적", "사용방법" });
                t.Add("1609", new string[] { "취급시 주의사항" });
                t.Add("1610", new string[] { "품질보증기준" });
                t.Add("1611", new string[] { "A/S 책임자와 전화번호" });

                dummy = "17"; //주방용품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1701", new string[] { "text", "text" });
                t.Add("1702", texts);
                t.Add("1703", texts);
                t.Add("1704", texts);
                t.Add("1705", texts);
                t.Add("1706", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1707", texts);
                // The only field is a choice, and its first option repeats the import-declaration
                // wording named in the title at 1708.
                t.Add("1708", new string[] { "radio=식품위생법에 따른 수입신고를 필함|대상아님" });
                t.Add("1709", texts);
                t.Add("1710", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1701", new string[] { "품명", "모델명" });
                t.Add("1702", new string[] { "재질" });
                t.Add("1703", new string[] { "구성품" });
                t.Add("1704", new string[] { "크기" });
                t.Add("1705", new string[] { "제조연월" });
                t.Add("1706", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1707", new string[] { "제조국" });
                t.Add("1708", new string[] { "식품위생법에 따른 수입 기구·용기의 경우 “식품위생법에 따른 수입신고를 필함”의 문구" });
                t.Add("1709", new string[] { "품질보증기준" });
                t.Add("1710", new string[] { "A/S 책임자와 전화번호" });

                dummy = "18"; //화장품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("1801", texts);
                t.Add("1802", texts);
                t.Add("1803", texts);
                t.Add("1804", texts);
                // Two text fields for the maker and the seller. Unlike most goods categories,
                // cosmetics have no imported Y/N item.
                t.Add("1805", new string[] { "text", "text" });
                t.Add("1806", texts);
                t.Add("1807", new string[] { "text", "radio=Y|N" });
                // Choice first, then the functional content as text. Both belong to one item code,
                // 1808.
                t.Add("1808", new string[] { "radio=식품의약품안전처 심사 필|대상아님", "text" });
                t.Add("1809", texts);
                t.Add("1810", texts);
                t.Add("1811", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1801", new string[] { "용량 또는 중량" });
                t.Add("1802", new string[] { "주요사양" });
                t.Add("1803", new string[] { "사용기한 또는 개봉 후 사용기간" });
                t.Add("1804", new string[] { "사용방법" });
                t.Add("1805", new string[] { "제조자", "제조판매업자" });
                t.Add("1806", new string[] { "제조국" });
                t.Add("1807", new string[] { "모든성분", "유기농화장품여부" });
                t.Add("1808", new string[] { "기능성 화장품의 경우 화장품법에 따른 식품의약품안전처 심사 필 유무", "기능성내용" });
                t.Add("1809", new string[] { "사용할 때 주의사항" });
                t.Add("1810", new string[] { "품질보증기준" });
                t.Add("1811", new string[] { "소비자상담관련 전화번호" });

                dummy = "19"; //귀금속 / 보석 / 시계류
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Three text fields: material, purity, and band material (for watches). The title
                // array at 1901 has the same three entries.
                t.Add("1901", new string[] { "text", "text", "text" });
                t.Add("1902", texts);
                t.Add("1903", new string[] { "text", "radio=Y|N", "text" });
                t.Add("1904", texts);
                t.Add("1905", texts);
                t.Add("1906", texts);
                t.Add("1907", new string[] { "text", "text" });
                // A single choice whose options are the full phrases "보증서 제공유" and "보증서 제공무", not
                // Y/N.
                t.Add("1908", new string[] { "radio=보증서 제공유|보증서 제공무" });
                t.Add("1909", texts);
                t.Add("1910", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("1901", new string[] { "소재", "순도", "밴드재질 (시계의 경우)" });
                t.Add("1902", new string[] { "중량" });
                t.Add("1903", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("1904", new string[] { "제조국" });
                t.Add("1905", new string[] { "치수" });
                t.Add("1906", new string[] { "착용 시 주의사항" });
                t.Add("1907", new string[] { "귀금속, 보석류 - 등급", "시계 - 기능,방수" });
                t.Add("1908", new string[] { "보증서 제공유무" });
                t.Add("1909", new string[] { "품질보증기준" });
                t.Add("1910", new string[] { "A/S 책임자와 전화번호" });

                dummy = "20A"; //식품(농산물)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Food categories use a letter in the category code, so item codes here are five
                // characters ("20A01"). Code length cannot be used to split category from item.
                t.Add("20A01", new string[] { "text", "text", "text" });
                t.Add("20A02", new string[] { "text", "radio=Y|N", "text" });
                t.Add("20A03", texts);
                t.Add("20A04", new string[] { "text", "text" });
                t.Add("20A05", new string[] { "radio=대상상품|대상아님", "radio=대상상품|대상아님" });
                // Item numbers in the food categories are not contiguous: 20A has no 06 or 07, 20B
                // has no 05 or 07, 20C has no 05 or 06. Enumerate the dictionary keys rather than
                // building codes by counting from 01.
                t.Add("20A08", new string[] { "radio=식품위생법에 따른 수입신고를 필함|대상아님" });
                t.Add("20A09", texts);
                t.Add("20A10", texts);
                t.Add("20A11", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("20A01", new string[] { "용량(중량)", "크기", "수량" });
                t.Add("20A02", new string[] { "생산자", "수입품여부", "수입자" });
                t.Add("20A03", new string[] { "농수산물의 원산지 표시에 관한 법률에 따른 원산지" });
                t.Add("20A04", new string[] { "제조연월일(포장일 또는 생산연도)", "유통기한 또는 품질유지기한" });
                t.Add("20A05", new string[] { "유전자변형농산물", "지리적표시" });
                t.Add("20A08", new string[] { "수입식품에 해당하는 경우 “식품위생법에 따른 수입신고를 필함”의 문구" });
                t.Add("20A09", new string[] { "상품구성" });
                t.Add("20A10", new string[] { "보관방법 또는 취급방법" });
                t.Add("20A11", new string[] { "소비자상담 관련 전화번호" });

                dummy = "20B"; //식품(축산물)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("20B01", new string[] { "text", "text", "text" });
                t.Add("20B02", new string[] { "text", "radio=Y|N", "text" });
                t.Add("20B03", texts);
                t.Add("20B04", new string[] { "text", "text" });
                // Grade as text, then a "유"/"무" choice for the beef traceability mark.
                t.Add("20B06", new string[] { "text", "radio=유|무" });
                t.Add("20B08", new string[] { "radio=식품위생법에 따른 수입신고를 필함|대상아님" });
                t.Add("20B09", texts);
                t.Add("20B10", texts);
                t.Add("20B11", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("20B01", new string[] { "용량(중량)", "크기", "수량" });
                t.Add("20B02", new string[] { "생산자", "수입품여부", "수입자" });
                t.Add("20B03", new string[] { "농수산물의 원산지 표시에 관한 법률에 따른 원산지" });
                t.Add("20B04", new string[] { "제조연월일(포장일 또는 생산연도)", "유통기한 또는 품질유지기한" });
                t.Add("20B06", new string[] { "축산법에 따른 등급 표시", "쇠고기의 경우 이력관리에 따른 표시" });
                t.Add("20B08", new string[] { "수입식품에 해당하는 경우 “식품위생법에 따른 수입신고를 필함”의 문구" });
                t.Add("20B09", new string[] { "상품구성" });
                t.Add("20B10", new string[] { "보관방법 또는 취급방법" });
                t.Add("20B11", new string[] { "소비자상담 관련 전화번호" });

                dummy = "20C"; //식품(수산물)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("20C01", new string[] { "text", "text", "text" });
                t.Add("20C02", new string[] { "text", "radio=Y|N", "text" });
                t.Add("20C03", texts);
                t.Add("20C04", new string[] { "text", "text" });
                t.Add("20C07", new string[] { "radio=대상상품|대상아님", "radio=대상상품|대상아님" });
                t.Add("20C08", new string[] { "radio=식품위생법에 따른 수입신고를 필함|대상아님" });
                t.Add("20C09", texts);
                t.Add("20C10", texts);
                t.Add("20C11", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("20C01", new string[] { "용량(중량)", "크기", "수량" });
                t.Add("20C02", new string[] { "생산자", "수입품여부", "수입자" });
                t.Add("20C03", new string[] { "농수산물의 원산지 표시에 관한 법률에 따른 원산지" });
                t.Add("20C04", new string[] { "제조연월일(포장일 또는 생산연도)", "유통기한 또는 품질유지기한" });
                t.Add("20C07", new string[] { "유전자변형농산물", "지리적표시" });
                t.Add("20C08", new string[] { "수입식품에 해당하는 경우 “식품위생법에 따른 수입신고를 필함”의 문구" });
                t.Add("20C09", new string[] { "상품구성" });
                t.Add("20C10", new string[] { "보관방법 또는 취급방법" });
                t.Add("20C11", new string[] { "소비자상담 관련 전화번호" });

                dummy = "21"; //가공식품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2101", texts);
                // Four fields. The Y/N import choice comes third, after producer and location, and
                // the last text holds importer and country of manufacture together.
                t.Add("2102", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("2103", new string[] { "text", "text" });
                t.Add("2104", new string[] { "text", "text" });
                t.Add("2105", new string[] { "text", "text", "text" });
                t.Add("2106", texts);
                t.Add("2107", new string[] { "radio=유전자변형식품임|대상아님" });
                t.Add("2108", new string[] { "radio=사전심의필|대상아님" });
                t.Add("2109", new string[] { "radio=식품위생법에 따른 수입신고를 필함|대상아님" });
                t.Add("2110", texts);
                // Choice first, then the side-effect description as text. Item 2214 repeats this
                // two-field layout.
                t.Add("2111", new string[] { "radio=Y|N", "text" });

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2101", new string[] { "식품의 유형" });
                t.Add("2102", new string[] { "생산자", "소재지", "수입품여부", "수입자 및 제조국" });
                t.Add("2103", new string[] { "제조연월일", "유통기한 또는 품질유지기한" });
                t.Add("2104", new string[] { "포장단위별 용량(중량)", "포장단위별 수량" });
                t.Add("2105", new string[] { "원재료명", "함량", "원산지" });
                t.Add("2106", new string[] { "영양성분" });
                t.Add("2107", new string[] { "유전자변형식품여부" });
                t.Add("2108", new string[] { "영유아식 또는 체중조절식품 등에 해당하는 경우 표시광고 사전심의필여부" });
                t.Add("2109", new string[] { "수입식품에 해당하는 경우 “식품위생법에 따른 수입신고를 필함”의 문구" });
                t.Add("2110", new string[] { "소비자상담 관련 전화번호" });
                t.Add("2111", new string[] { "가능성여부", "부작용 발생 가능성" });

                dummy = "22"; //건강기능식품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2201", texts);
                t.Add("2202", new string[] { "text", "text", "radio=Y|N", "text" });
                t.Add("2203", new string[] { "text", "text" });
                t.Add("2204", new string[] { "text", "text" });
                t.Add("2205", new string[] { "text", "text", "text" });
                t.Add("2206", texts);
                t.Add("2207", texts);
                t.Add("2208", texts);
                t.Add("2209", texts);
                // Single-choice items. Each first option is the exact statement to display, and
                // "대상아님" is the opt-out; 2211 and 2212 follow the same pattern.
                t.Add("2210", new string[] { "radio=유전자변형건강기능식품임|대상아님" });
                t.Add("2211", new string[] { "radio=사전심의필|대상아님" });
                t.Add("2212", new string[] { "radio=수입신고필|대상아님" });
                t.Add("2213", texts);
                t.Add("2214", new string[] { "radio=Y|N", "text" });

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2201", new string[] { "식품의 유형" });
                t.Add("2202", new string[] { "생산자", "소재지", "수입품여부", "수입자" });
                t.Add("2203", new string[] { "제조연월일", "유통기한 또는 품질유지기한" });
                t.Add("2204", new string[] { "포장단위별 용량(중량)", "포장단위별 수량" });
                t.Add("2205", new string[] { "원재료명", "함량", "원산지" });
                t.Add("2206", new string[] { "영양정보" });
                t.Add("2207", new string[] { "기능정보" });
                t.Add("2208", new string[] { "섭취량, 섭취방법 및 섭취 시 주의사항" });
                t.Add("2209", new string[] { "질병의 예방 및 치료를 위한 의약품이 아니라는 내용의 표현" });
                t.Add("2210", new string[] { "유전자변형건강기능식품여부" });
                t.Add("2211", new string[] { "표시광고 사전심의필" });
                t.Add("2212", new string[] { "수입식품에 해당하는 경우 “건강기능식품에 관한 법률에 따른 수입신고를 필함”의 문구" });
                t.Add("2213", new string[] { "소비자상담 관련 전화번호" });
                t.Add("2214", new string[] { "가능성여부", "부작용 발생 가능성" });

                dummy = "23"; //영유아용품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2301", new string[] { "text", "text" });
                t.Add("2302", new string[] { "text", "text" });
                t.Add("2303", new string[] { "text", "text" });
                t.Add("2304", texts);
                t.Add("2305", texts);
                t.Add("2306", texts);
                t.Add("2307", texts);
                t.Add("2308", new string[] { "text", "radio=Y|N", "text" });
                t.Add("2309", texts);
                t.Add("2310", texts);
                t.Add("2311", texts);
                t.Add("2312", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2301", new string[] { "품명", "모델명" });
                t.Add("2302", new string[] { "인증유형", "인증번호" });
                t.Add("2303", new string[] { "크기", "중량" });
                t.Add("2304", new string[] { "색상" });
                t.Add("2305", new string[] { "재질" });
                t.Add("2306", new string[] { "사용연령 및 체중범위" });
                t.Add("2307", new string[] { "출시년월" });
                t.Add("2308", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("2309", new string[] { "제조국" });
                t.Add("2310", new string[] { "취급방법 및 취급시 주의사항, 안전표시" });
                t.Add("2311", new string[] { "품질보증기준" });
                t.Add("2312", new string[] { "A/S 책임자와 전화번호" });

                dummy = "24"; //악기 
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2401", new string[] { "text", "text" });
                t.Add("2402", texts);
                t.Add("2403", texts);
                t.Add("2404", texts);
                t.Add("2405", texts);
                t.Add("2406", texts);
                t.Add("2407", new string[] { "text", "radio=Y|N", "text" });
                t.Add("2408", texts);
                t.Add("2409", texts);
                t.Add("2410", texts);
                t.Add("2411", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2401", new string[] { "품명", "모델명" });
                t.Add("2402", new string[] { "크기" });
                t.Add("2403", new string[] { "색상" });
                t.Add("2404", new string[] { "재질" });
                t.Add("2405", new string[] { "제품 구성" });
                t.Add("2406", new string[] { "출시년월" });
                t.Add("2407", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("2408", new string[] { "제조국" });
                t.Add("2409", new string[] { "상품별 세부 사양" });
                t.Add("2410", new string[] { "품질보증기준" });
                t.Add("2411", new string[] { "A/S 책임자와 전화번호" });

                dummy = "25"; //스포츠용품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2501", new string[] { "text", "text" });
                t.Add("2502", new string[] { "text", "text" });
                t.Add("2503", texts);
                t.Add("2504", texts);
                t.Add("2505", texts);
                t.Add("2506", texts);
                t.Add("2507", new string[] { "text", "radio=Y|N", "text" });
                t.Add("2508", texts);
                t.Add("2509", texts);
                t.Add("2510", texts);
                t.Add("2511", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2501", new string[] { "품명", "모델명" });
                t.Add("2502", new string[] { "크기", "중량" });
                t.Add("2503", new string[] { "색상" });
                t.Add("2504", new string[] { "재질" });
                t.Add("2505", new string[] { "제품 구성" });
                t.Add("2506", new string[] { "출시년월" });
                t.Add("2507", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("2508", new string[] { "제조국" });
                t.Add("2509", new string[] { "상품별 세부 사양" });
                t.Add("2510", new string[] { "품질보증기준" });
                t.Add("2511", new string[] { "A/S 책임자와 전화번호" });

                dummy = "26"; //서적
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2601", texts);
                t.Add("2602", new string[] { "text", "text" });
                // Size and e-book capacity as two text fields under one item code, 2603.
                t.Add("2603", new string[] { "text", "text" });
                t.Add("2604", texts);
                t.Add("2605", texts);
                t.Add("2606", texts);
                t.Add("2607", texts);
                t.Add("2608", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2601", new string[] { "도서명" });
                t.Add("2602", new string[] { "저자", "출판사" });
                t.Add("2603", new string[] { "크기", "전자책용량" });
                t.Add("2604", new string[] { "쪽수" });
                t.Add("2605", new string[] { "제품 구성" });
                t.Add("2606", new string[] { "출간일" });
                t.Add("2607", new string[] { "목차 또는 책소개" });
                t.Add("2608", new string[] { "ISBN" });

                dummy = "27"; //호텔 / 펜션 예약
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2701", texts);
                t.Add("2702", texts);
                t.Add("2703", new string[] { "text", "text" });
                t.Add("2704", new string[] { "text", "text" });
                t.Add("2705", new string[] { "text", "text" });
                t.Add("2706", texts);
                t.Add("2707", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2701", new string[] { "국가 또는 지역명" });
                t.Add("2702", new string[] { "숙소형태" });
                t.Add("2703", new string[] { "등급", "객실타입" });
                t.Add("2704", new string[] { "사용가능 인원", "인원 추가 시 비용" });
                t.Add("2705", new string[] { "부대시설", "제공 서비스" });
                t.Add("2706", new string[] { "취소 규정" });
                t.Add("2707", new string[] { "예약담당 연락처" });

                dummy = "28"; //여행 상품
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("2801", texts);
                t.Add("2802", texts);
                t.Add("2803", new string[] { "text", "text" });
                t.Add("2804", new string[] { "text", "text" });
                t.Add("2805", texts);
                t.Add("2806", texts);
                t.Add("2807", texts);
                t.Add("2808", texts);
                t.Add("2809", texts);
                t.Add("2810", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2801", new string[] { "여행사" });
                t.Add("2802", new string[] { "이용항공편" });
                t.Add("2803", new string[] { "여행기간", "일정" });
                t.Add("2804", new string[] { "총 예정 인원", "출발 가능 인원" });
                t.Add("2805", new string[] { "숙박정보" });
                t.Add("2806", new string[] { "포함 내역" });
                t.Add("2807", new string[] { "추가 경비 항목과 금액" });
                t.Add("2808", new string[] { "취소 규정" });
                t.Add("2809", new string[] { "해외여행의 경우 외교통상부가 지정하는 여행경보단계" });
                t.Add("2810", new string[] { "예약담당 연락처" });

                dummy = "29"; //항공권
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                // Fare conditions as text, then a choice between round trip and one way.
                t.Add("2901", new string[] { "text", "radio=왕복|편도" });
                t.Add("2902", texts);
                t.Add("2903", texts);
                t.Add("2904", texts);
                t.Add("2905", texts);
                t.Add("2906", texts);
                t.Add("2907", texts);
                t.Add("2908", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("2901", new string[] { "요금조건", "왕복·편도 여부" });
                t.Add("2902", new string[] { "유효기간" });
                t.Add("2903", new string[] { "제한사항" });
                t.Add("2904", new string[] { "티켓수령방법" });
                t.Add("2905", new string[] { "좌석종류" });
                t.Add("2906", new string[] { "가격에 포함되지 않은 내역 및 금액" });
                t.Add("2907", new string[] { "취소 규정" });
                t.Add("2908", new string[] { "예약담당 연락처" });

                dummy = "30"; //자동차 대여 서비스 (렌터카)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3001", texts);
                t.Add("3002", texts);
                t.Add("3003", texts);
                t.Add("3004", texts);
                t.Add("3005", texts);
                t.Add("3006", texts);
                t.Add("3007", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3001", new string[] { "차종" });
                t.Add("3002", new string[] { "소유권 이전 조건" });
                t.Add("3003", new string[] { "추가 선택 시 비용" });
                t.Add("3004", new string[] { "차량 반환 시 연료대금 정산 방법" });
                t.Add("3005", new string[] { "차량의 고장·훼손 시 소비자 책임" });
                t.Add("3006", new string[] { "예약 취소 또는 중도 해약 시 환불 기준" });
                t.Add("3007", new string[] { "소비자상담 관련 전화번호" });

                dummy = "31"; //물품대여 서비스 (정수기, 비데, 공기청정기 등)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3101", new string[] { "text", "text" });
                t.Add("3102", texts);
                t.Add("3103", texts);
                t.Add("3104", texts);
                t.Add("3105", texts);
                t.Add("3106", texts);
                t.Add("3107", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3101", new string[] { "품명", "모델명" });
                t.Add("3102", new string[] { "소유권 이전 조건" });
                t.Add("3103", new string[] { "유지보수 조건" });
                t.Add("3104", new string[] { "상품의 고장·분실·훼손 시 소비자 책임" });
                t.Add("3105", new string[] { "중도 해약 시 환불 기준" });
                t.Add("3106", new string[] { "제품 사양" });
                t.Add("3107", new string[] { "소비자상담 관련 전화번호" });

                dummy = "32"; //물품대여 서비스 (서적, 유아용품, 행사용품 등)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3201", new string[] { "text", "text" });
                t.Add("3202", texts);
                t.Add("3203", texts);
                t.Add("3204", texts);
                t.Add("3205", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3201", new string[] { "품명", "모델명" });
                t.Add("3202", new string[] { "소유권 이전 조건" });
                t.Add("3203", new string[] { "상품의 고장·분실·훼손 시 소비자 책임" });
                t.Add("3204", new string[] { "중도 해약 시 환불 기준" });
                t.Add("3205", new string[] { "소비자상담 관련 전화번호" });

                dummy = "33"; //디지털 콘텐츠 (음원, 게임, 인터넷강의 등)
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3301", texts);
                t.Add("3302", new string[] { "text", "text" });
                t.Add("3303", texts);
                t.Add("3304", texts);
                t.Add("3305", texts);
                t.Add("3306", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3301", new string[] { "제작자 또는 공급자" });
                t.Add("3302", new string[] { "이용조건", "이용기간" });
                t.Add("3303", new string[] { "상품 제공 방식" });
                t.Add("3304", new string[] { "최소 시스템 사양, 필수 소프트웨어" });
                t.Add("3305", new string[] { "청약철회 또는 계약의 해제·해지에 따른 효과" });
                t.Add("3306", new string[] { "소비자상담 관련 전화번호" });

                dummy = "34"; //상품권 / 쿠폰
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3401", texts);
                // Four text fields: validity start, validity end, number of days from purchase,
                // and usage terms, matching the four titles of 3402.
                t.Add("3402", new string[] { "text", "text", "text", "text" });
                t.Add("3403", texts);
                t.Add("3404", texts);
                t.Add("3405", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3401", new string[] { "발행자" });
                t.Add("3402", new string[] { "유효기간(시작일)", "유효기간(종료일)", "구매일로 부터 몇일", "이용조건" });
                t.Add("3403", new string[] { "이용 가능 매장" });
                t.Add("3404", new string[] { "잔액 환급 조건" });
                t.Add("3405", new string[] { "소비자상담 관련 전화번호" });

                dummy = "35"; //기타 재화
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3501", new string[] { "text", "text" });
                t.Add("3502", texts);
                t.Add("3503", texts);
                t.Add("3504", new string[] { "text", "radio=Y|N", "text" });
                t.Add("3505", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3501", new string[] { "품명", "모델명" });
                t.Add("3502", new string[] { "법에 의한 인증·허가 등을 받았음을 확인할 수 있는 경우 그에 대한 사항" });
                t.Add("3503", new string[] { "제조국 또는 원산지" });
                t.Add("3504", new string[] { "제조자", "수입품여부", "수입자" });
                t.Add("3505", new string[] { "A/S 책임자와 전화번호 또는 소비자상담 관련 전화번호" });

                dummy = "36"; //모바일쿠폰
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3601", texts);
                t.Add("3602", new string[] { "text", "text" });
                t.Add("3603", texts);
                t.Add("3604", texts);
                t.Add("3605", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3601", new string[] { "발행자" });
                t.Add("3602", new string[] { "유효기간", "이용조건" });
                t.Add("3603", new string[] { "이용 가능 매장" });
                t.Add("3604", new string[] { "환불조건 및 방법" });
                t.Add("3605", new string[] { "소비자상담 관련 전화번호" });

                dummy = "37"; //영화/공연
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3701", texts);
                t.Add("3702", texts);
                t.Add("3703", texts);
                t.Add("3704", texts);
                t.Add("3705", texts);
                t.Add("3706", texts);
                t.Add("3707", texts);
                t.Add("3708", texts);


                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3701", new string[] { "주최 또는 기획" });
                t.Add("3702", new string[] { "주연" });
                t.Add("3703", new string[] { "관람등급" });
                t.Add("3704", new string[] { "상영·공연시간" });
                t.Add("3705", new string[] { "상영·공연장소" });
                t.Add("3706", new string[] { "예매 취소 조건" });
                t.Add("3707", new string[] { "취소·환불방법" });
                t.Add("3708", new string[] { "소비자상담 관련 전화번호" });


                dummy = "38"; //기타 용역
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("3801", texts);
                t.Add("3802", texts);
                t.Add("3803", texts);
                t.Add("3804", texts);
                t.Add("3805", texts);
                t.Add("3806", texts);

                _ProdInfoDefineTitle.Add(dummy, new Dictionary<string, String[]>());
                t = _ProdInfoDefineTitle[dummy];
                t.Add("3801", new string[] { "서비스 제공 사업자" });
                t.Add("3802", new string[] { "법에 의한 인증·허가 확인사항" });
                t.Add("3803", new string[] { "이용조건" });
                t.Add("3804", new string[] { "취소·중도해약·해지 조건 및 환불기준" });
                t.Add("3805", new string[] { "취소·환불방법" });
                t.Add("3806", new string[] { "소비자상담 관련 전화번호" });

                // The key is the row position as a decimal string, "0" to "43", and both elements
                // hold the same certification name. "0" is the not-applicable row. Because the
                // keys are strings, an ordinal sort puts "10" before "2"; parse them to integers
                // when numeric order matters.
                dummy = "certifyList";
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("0", new string[] { "해당없음", "해당없음" });
                t.Add("1", new string[] { "국가통합인증(KC마크)", "국가통합인증(KC마크)" });
                t.Add("2", new string[] { "공산품 안전인증(KPS)", "공산품 안전인증(KPS)" });
                t.Add("3", new string[] { "전기용품안전인증(KCC)", "전기용품안전인증(KCC)" });
                t.Add("4", new string[] { "공산품 자율안전확인(KPS)", "공산품 자율안전확인(KPS)" });
                t.Add("5", new string[] { "전기용품자율안전확인(KCC)", "전기용품자율안전확인(KCC)" });
                t.Add("6", new string[] { "방송통신기기 인증(MIC)", "방송통신기기 인증(MIC)" });
                t.Add("7", new string[] { "친환경인증-유기농산물", "친환경인증-유기농산물" });
                t.Add("8", new string[] { "친환경인증-무농약농산물", "친환경인증-무농약농산물" });
                t.Add("9", new string[] { "친환경인증-저농약농산물", "친환경인증-저농약농산물" });
                t.Add("10", new string[] { "우수농산물(GAP인증))", "우수농산물(GAP인증))" });
                t.Add("11", new string[] { "친환경인증-유기축산물인증", "친환경인증-유기축산물인증" });
                t.Add("12", new string[] { "친환경인증-무항생제축산물인증", "친환경인증-무항생제축산물인증" });
                t.Add("13", new string[] { "도축증명서", "도축증명서" });
                t.Add("14", new string[] { "HACCP(위해요소중점관리우수축산물)", "HACCP(위해요소중점관리우수축산물)" });
                t.Add("15", new string[] { "농산물이력추적", "농산물이력추적" });
                t.Add("16", new string[] { "친환경수산물", "친환경수산물" });
                t.Add("17", new string[] { "수산물 품질인증", "수산물 품질인증" });
                t.Add("18", new string[] { "수산특산물 품질인증", "수산특산물 품질인증" });
                t.Add("19", new string[] { "가공식품 표준화인증 (KS)", "가공식품 표준화인증 (KS)" });
                t.Add("20", new string[] { "유기가공식품인증", "유기가공식품인증" });
                t.Add("21", new string[] { "등급판정확인서", "등급판정확인서" });
                t.Add("22", new string[] { "우수건강식품제조기준(GMP)인증", "우수건강식품제조기준(GMP)인증" });
                t.Add("23", new string[] { "건강기능식품인증", "건강기능식품인증" });
                t.Add("24", new string[] { "의료기기 광고사전심의", "의료기기 광고사전심의" });
                t.Add("25", new string[] { "건강기능식품 광고사전심의", "건강기능식품 광고사전심의" });
                t.Add("26", new string[] { "원산지증명", "원산지증명" });
                t.Add("27", new string[] { "해외안전인증서류", "해외안전인증서류" });
                t.Add("28", new string[] { "수입신고필증", "수입신고필증" });
                t.Add("29", new string[] { "형식승인", "형식승인" });
                t.Add("30", new string[] { "형식검정 / 형식등록", "형식검정 / 형식등록" });
                t.Add("31", new string[] { "전자파적합등록", "전자파적합등록" });
                t.Add("32", new string[] { "공산품 어린이 보호포장(KPS)", "공산품 어린이 보호포장(KPS)" });
                t.Add("33", new string[] { "전통식품품질 인증", "전통식품품질 인증" });
                t.Add("34", new string[] { "생활용품 공급자적합성", "생활용품 공급자적합성" });
                t.Add("35", new string[] { "전기용품 공급자적합성", "전기용품 공급자적합성" });
                t.Add("36", new string[] { "방송통신기기 적합등록", "방송통신기기 적합등록" });
                t.Add("37", new string[] { "방송통신기기 잠정인증", "방송통신기기 잠정인증" });
                t.Add("38", new string[] { "수산전통식품품질인증", "수산전통식품품질인증" });
                t.Add("39", new string[] { "친환경수산가공품품질인증", "친환경수산가공품품질인증" });
                t.Add("40", new string[] { "어린이제품 안전인증", "어린이제품 안전인증" });
                t.Add("41", new string[] { "어린이제품 안전확인", "어린이제품 안전확인" });
                t.Add("42", new string[] { "어린이제품 공급자적합성확인", "어린이제품 공급자적합성확인" });
                t.Add("43", new string[] { "위해우려제품 자가검사번호", "위해우려제품 자가검사번호" });

                // Keyed by certification name, and each value lists one or more issuing bodies.
                // Lookups compare the whole string exactly. A name taken from certifyList finds an
                // entry here only if it is spelled identically, spaces and brackets included;
                // otherwise GetNames returns an empty array.
                dummy = "certifySub";
                _ProdInfoDefine.Add(dummy, new Dictionary<string, string[]>());
                t = _ProdInfoDefine[dummy];
                t.Add("해당없음", new string[] { "해당없음" });  //안적어도 됨..   문서 따로 없음..
                t.Add("국가통합인증(KC마크)", new string[] { "" });
                t.Add("해외안전인증서류", new string[] { "해당인증기관" });  //안적어도 됨..   문서 따로 없음..
                t.Add("공산품 어린이 보호포장(KPS)", new string[] { "기술표준원" });
                t.Add("공산품 안전인증(KPS)", new string[] { "기술표준원" });
                // This certification has three issuing bodies. Callers must not assume a single
                // element per certification.
                t.Add("공산품 자율안전확인(KPS)", new string[] { "기술표준원", "한국화학융합시험연구원", "한국의류시험연구원" });
                t.Add("전기용품자율안전확인(KCC)", new string[] { "한국산업기술시험원" });
                t.Add("전기용품안전인증(KCC)", new string[] { "한국산업기술시험원" });
                t.Add("의료기기 광고사전심의", new string[] { "의료기기광고 사전심의위원회" });
                t.Add("방송통신기기 인증(MIC)", new string[] { "전파연구소" });
                t.Add("수입신고필증", new string[] { "관세청" });
                t.Add("원산지증명", new string[] { "해당인증기관" });
                t.Add("우수농산물(GAP인증))", new string[] { "국립농산물품질관리원" });
                t.Add("친환경인증-유기농산물", new string[] { "국립농산물품질관리원" });
                t.Add("친환경인증-저농약농산물", new string[] { "국립농산물품질관리원" });
                t.Add("친환경인증-무농약농산물", new string[] { "국립농산물품질관리원" });
                t.Add("친환경인증-무항생제축산물인증", new string[] { "국립농산물품질관리원" });
                t.Add("친환경인증-유기축산물인증", new string[] { "국립농산물품질관리원" });
                t.Add("전통식품품질 인증", new string[] { "국립농산물품질관리원" });
                t.Add("유기가공식품인증", new string[] { "한국농립수산정보센터" });
                t.Add("농산물이력추적", new string[] { "한국농립수산정보센터" });
                t.Add("HACCP(위해요소중점관리우수축산물)", new string[] { "축산물HACCP기준원" });
                t.Add("등급판정확인서", new string[] { "축산물등급판정소" });
                t.Add("우수건강식품제조기준(GMP)인증", new string[] { "식품의약품안전청" });
                t.Add("도축증명서", new string[] { "해당인증기관" });  //안적어도 됨..   문서 따로 없음..
                t.Add("건강기능식품 광고사전심의", new string[] { "한국건강기능식품협회" });


            } catch (Exception e) {
                // Catching here lets the static constructor complete. An exception escaping it
                // would make every later use of the class fail with TypeInitializationException.
                // All keys above are non-null literals, so a duplicate key is the only way Add can
                // throw here.
                Console.WriteLine("ProdInfoDefine.XXX 에서 t.Add(키명,이름) 에서 키명이 겹친게 있나 확인바람");
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Returns the field kinds of one item. Under "certifySub" it returns the issuing bodies,
        /// and under "InfoList" or "certifyList" the two-element row. An unknown or null key on
        /// either level is caught and becomes a new empty array, so callers can loop over the
        /// result without checks. They cannot tell a missing code from an item with no fields,
        /// though. On success the stored array itself is returned, not a copy.
        /// </summary>
        public string[] GetNames(string info_code, string sub_code) {
            try {
                return _ProdInfoDefine[info_code][sub_code];
            }
            catch (Exception) {
                return new string[] { };
            }
        }

        /// <summary>
        /// Returns the stored inner dictionary itself, so adding to or removing from it changes the
        /// table for every later caller. Dictionary allows concurrent readers only while nothing
        /// writes to it. Its contract also promises no enumeration order, so sort the keys when
        /// items must appear in code order. An unknown or null key yields a fresh empty dictionary
        /// on each call, and changes made to that one go nowhere.
        /// </summary>
        public Dictionary<string, string[]> GetNames(string info_code) {
            try {
                return _ProdInfoDefine[info_code];
            }
            catch (Exception) {
                return new Dictionary<string, string[]>();
            }
        }



        public string[] GetsubTitle(string info_code, string sub_code) {
            try {
                return _ProdInfoDefineTitle[info_code][sub_code];
            }
            catch (Exception) {
                return new String[] { };
            }
        }
    }
}
