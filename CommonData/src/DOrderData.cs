using CommonLib;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Text;

namespace CommonData
{
    /// <summary>
    ///주문정보를 담을 클래스입니다
    /// </summary>
    [Serializable]
    [DataContract]
    public class DOrderData
    {
        [DataMember] public string wid { get; set; } //주문한 Client ID
        [DataMember] public string site_code { get; set; } //사이트코드
        [DataMember] public string site_id { get; set; } //사이트 아이디
        [DataMember] public string tid { get; set; } //구매자 ID(주문자가 아님), 비회원이면 null
        [DataMember] public DateTime wdate { get; set; } //주문일 년-월-일 시:분:초
        [DataMember] public DateTime odate { get; set; } //기입일 년-월-일 시:분:초
        [DataMember] public DateTime cdate { get; set; } //확인일 년-월-일 시:분:초
        [DataMember] public DateTime ddate { get; set; } //발송일 년-월-일 시:분:초
        [DataMember] public DateTime state_date { get; set; } //상태일 년-월-일 시:분:초
        [DataMember] public DateTime deli_date { get; set; } //배송예정일 년-월-일 시:분:초
        [DataMember] public DateTime remit_date { get; set; } //입금일 년-월-일 시:분:초
        [DataMember] public OrderState state { get; set; } //주문 상태(새주문, 입금대기, 입금확인 등등)
        [DataMember] public OrderState state_old { get; set; } //현재 상태의 이전 상태

        [DataMember]
        public string state_msg { get; set; } //상태 메모 (예:자동 - 초기상태로 리셋 등등)

        [DataMember] public string ocode { get; set; } //주문번호
        [DataMember]
        public OrderPayMethod pay_method { get; set; } //결제수단(혼합결제(쿠폰+이머니+학원회원 등..) 00000009904) -> 결제 수단 코드 

        /// <summary>
        /// 상품코드
        /// </summary>
        [DataMember]
        public string pcode { get; set; } //상품코드
        /// <summary>
        /// 본사상품코드1
        /// </summary>
        [DataMember]
        public string pcode2 { get; set; } //본사상품코드
        /// <summary>
        /// 상품명
        /// </summary>
        [DataMember]
        public string pname { get; set; } //표준관리상품명
        /// <summary>
        /// 표준상품명
        /// </summary>
        [DataMember]
        public string pname2 { get; set; } //표준상품명
        /// <summary>
        /// 주문처 상품명 원본
        /// </summary>
        [DataMember]
        public string src_pname { get; set; } //상품명 원본
        /// <summary>
        /// 옵션
        /// </summary>
        [DataMember]
        public string popt { get; set; } //상세옵션
        /// <summary>
        /// 주문처 옵션 원본
        /// </summary>
        [DataMember]
        public string src_popt { get; set; } //상세옵션 원본
        /// <summary>
        /// 추가옵션
        /// </summary>
        [DataMember]
        public string popt_plus { get; set; } //추가옵션
        /// <summary>
        /// 추가옵션 금액
        /// </summary>
        [DataMember]
        public double popt_plus_price { get; set; } //추가옵션 금액
        /// <summary>
        /// 참고사항
        /// </summary>
        [DataMember]
        public string notice_msg { get; set; } //참고사항

        /// <summary>
        /// 도매가1
        /// </summary>
        [DataMember]
        public double wprice1 { get; set; } //도매가1
        /// <summary>
        /// 도매가2
        /// </summary>
        [DataMember]
        public double wprice2 { get; set; } //도매가2
        /// <summary>
        /// 판매 단가 D1
        /// </summary>
        [DataMember]
        public double price { get; set; } //판매가격
        /// <summary>
        /// 판매단가 D2
        /// </summary>
        [DataMember]
        public double price1 { get; set; } //판매가격1 (D2)
        /// <summary>
        /// 수량
        /// </summary>
        [DataMember]
        public double count { get; set; } //수량
        /// <summary>
        /// 배송비조건
        /// </summary>
        [DataMember]
        public OrderDelivMethod deliv_method { get; set; } //배송비 지불 조건(0:무료, 1:착불, 그외:배송금액추가)
        /// <summary>
        /// 배송비
        /// </summary>
        [DataMember]
        public double deliv_price { get; set; } //배송비 금액
        /// <summary>
        /// 주문자고유번호
        /// </summary>
        [DataMember]
        public string oaid { get; set; } //주민등록번호 또는 사업자등록번호
        /// <summary>
        /// 주문자이름
        /// </summary>
        [DataMember]
        public string oname { get; set; } //주문자명 또는 받는분 이름(EDI에서만 사용)
        /// <summary>
        /// 주문자전화
        /// </summary>
        [DataMember]
        public string otel { get; set; } //주문자 전화
        /// <summary>
        /// 주문자핸드폰
        /// </summary>
        [DataMember]
        public string ohtel { get; set; } //주문자 핸드폰
        /// <summary>
        /// 주문자이메일
        /// </summary>
        [DataMember]
        public string oemail { get; set; } //주문자 이메일
        /// <summary>
        /// 받으시는 분 성명
        /// </summary>
        [DataMember]
        public string gname { get; set; } //받는분 성명
        /// <summary>
        /// 받으시는 분 전화번호
        /// </summary>
        [DataMember]
        public string gtel { get; set; } //받는분 전화
        /// <summary>
        /// 받으시는 분 휴대폰
        /// </summary>
        [DataMember]
        public string ghtel { get; set; } //받는분 핸드폰
        /// <summary>
        /// 받으시는 분 우편번호
        /// </summary>
        [DataMember]
        public string gzip { get; set; } //받는분 우편번호
        /// <summary>
        /// 받으시는 분 주소
        /// </summary>
        [DataMember]
        public string gaddress { get; set; } //받는분 주소
        /// <summary>
        /// 배송메세지1
        /// </summary>
        [DataMember]
        public string msg { get; set; } //작업용메모
        /// <summary>
        /// 배송메세지2
        /// </summary>
        [DataMember]
        public string msg2 { get; set; } //외부 사용시스템 메모
        /// <summary>
        /// 배송메세지3
        /// </summary>
        [DataMember]
        public string msg3 { get; set; } //택배사메시지
        /// <summary>
        /// 인터넷 수수료
        /// </summary>
        [DataMember]
        public string fee { get; set; } //인터넷주문수수료
        /// <summary>
        /// 세금 계산서
        /// </summary>
        [DataMember]
        public string tax_doc { get; set; } //세금계산서(1-발행예고, 2-발행확인 -세금계산서 받는 사업자만 솔루션과 연동)
        /// <summary>
        /// 발송자
        /// </summary>
        [DataMember]
        public string sender { get; set; }
        /// <summary>
        /// 송장번호 경동택배 또는 기사님 아이디
        /// </summary>
        [DataMember]
        public string sendno { get; set; } //송장번호 경동택배 또는 기사님 아이디
        /// <summary>
        /// 마스터코드
        /// </summary>
        [DataMember]
        public string master_code { get; set; } //대분류 매니저 승인 코드
        /// <summary>
        /// 유통회수 SDATE
        /// </summary>
        [DataMember]
        public DateTime master_sdate { get; set; } //유통기간시작 년-월-일
        /// <summary>
        /// 유통회수 EDATE
        /// </summary>
        [DataMember]
        public DateTime master_edate { get; set; } //유통기간종료 년-월-일
        /// <summary>
        /// 재고점검
        /// </summary>
        [DataMember]
        public string master_stock_check { get; set; } //재고점검
        /// <summary>
        /// STOREBARCODE
        /// </summary>
        [DataMember]
        public string master_etc1 { get; set; } //바코드
        /// <summary>
        /// 출고엑셀적용
        /// </summary>
        [DataMember]
        public string master_etc2 { get; set; } //보류(대분류에서 처리할 경우 사용되지 않는다)
        /// <summary>
        /// 변경엑셀적용
        /// </summary>
        [DataMember]
        public string master_etc3 { get; set; } //BACK
        /// <summary>
        /// 주문취소여부
        /// </summary>
        [DataMember]
        public OrderCancelFlag cancel_flag { get; set; }//주문취소여부(플래그)
        /// <summary>
        /// 결제제휴
        /// </summary>
        [DataMember]
        public string misc1 { get; set; } //결제제휴
        /// <summary>
        /// 맞춤항목ID
        /// </summary>
        [DataMember]
        public string misc2 { get; set; } //맞춤항목ID
        /// <summary>
        /// 맞춤항목이름
        /// </summary>
        [DataMember]
        public string misc3 { get; set; } //맞춤항목이름
        /// <summary>
        /// MD
        /// </summary>
        [DataMember]
        public string misc4 { get; set; } //MD
        /// <summary>
        /// 광고비
        /// </summary>
        [DataMember]
        public string misc5 { get; set; } //광고비
        /// <summary>
        /// 상품속성
        /// </summary>
        [DataMember]
        public string misc6 { get; set; } //상품속성 (사용가능)
        /// <summary>
        /// 옵션QTY
        /// </summary>
        [DataMember]
        public string misc7 { get; set; } //옵션의 재고수량 (사용가능)
        /// <summary>
        /// DIVIDER
        /// </summary>
        [DataMember]
        public string misc8 { get; set; } //재고 차감율 (사용가능)
        /// <summary>
        /// 일반
        /// </summary>
        [DataMember]
        public string misc9 { get; set; } //옵션코드 D1(필요없는 컬럼인데 몇년전 쇼핑몰제작자 잘못으로 2byte EUC-KR 이라 문자가 깨진다. 2바이트 코드 쓰지마세요.)
        /// <summary>
        /// 일반
        /// </summary>
        [DataMember]
        public string misc10 { get; set; } //택배사 코드(임시컬럼)
        /// <summary>
        /// 도서
        /// </summary>
        [DataMember]
        public short black { get; set; } //도서
        /// <summary>
        /// 도서산간
        /// </summary>
        [DataMember]
        public short outskirts { get; set; } //도서산간
        /// <summary>
        /// 항공
        /// </summary>
        [DataMember]
        public short airpost { get; set; } //항공
        /// <summary>
        /// 백색가전
        /// </summary>
        [DataMember]
        public short white { get; set; } //백색가전
        /// <summary>
        /// 옵션코드스
        /// </summary>
        [DataMember]
        public string match_popt { get; set; } //옵션코드 비교
        /// <summary>
        /// 추가옵션코드
        /// </summary>
        [DataMember]
        public string match_popt_plus { get; set; } //추가옵션 코드 비교
        /// <summary>
        /// 옵션코드검사
        /// </summary>
        [DataMember]
        public short match_popt_ok { get; set; } //옵션코드 검사여부
        /// <summary>
        /// 표준코드
        /// </summary>
        [DataMember]
        public string pcode3 { get; set; } //왼쪽은 코드 오른쪽은 재고사용
        /// <summary>
        /// 유통일자 리포트
        /// </summary>
        [DataMember]
        public string misc11 { get; set; } //재고사용(menu2 유통일자 리포트시)
        /// <summary>
        /// 안전재고
        /// </summary>
        [DataMember]
        public string misc12 { get; set; } //안전재고
        /// <summary>
        /// 부족재고
        /// </summary>
        [DataMember]
        public string misc13 { get; set; } //부족재고
        /// <summary>
        /// restore
        /// </summary>
        [DataMember]
        public string misc14 { get; set; } //복원(menu2 배송예정 채번의 복원여부)
        /// <summary>
        /// 조정재고
        /// </summary>
        [DataMember]
        public string misc15 { get; set; } //조정재고
        /// <summary>
        /// D3
        /// </summary>
        [DataMember]
        public string misc16 { get; set; } //D3
        /// <summary>
        /// sequence
        /// </summary>
        [DataMember]
        public string misc17 { get; set; } //sequence(배송)
        /// <summary>
        /// 현금영수증
        /// </summary>
        [DataMember]
        public string misc18 { get; set; } //현금영수증
        /// <summary>
        /// D4
        /// </summary>
        [DataMember]
        public string misc19 { get; set; } //D4
        /// <summary>
        /// D5
        /// </summary>
        [DataMember]
        public string misc20 { get; set; } //D5

        /// <summary>
        /// 분류
        /// </summary>
        [DataMember]
        public string customer { get; set; } //고객사 주문번호 보조키
        /// <summary>
        /// 옵션금액
        /// </summary>
        [DataMember]
        public double popt_price { get; set; } //옵션금액
        /// <summary>
        /// 보내는이
        /// </summary>
        [DataMember]
        public string msg_card { get; set; } //보내는이

        /// <summary>
        /// 정부통관고유부호
        /// </summary>
        [DataMember]
        public string gprivate_no { get; set; } //정부통관고유부호

        /// <summary>
        /// 보내는사람 영어 이름
        /// </summary>
        [DataMember]
        public string gname_eng { get; set; } //보내는이 영문이름

        /// <summary>
        /// 적립금 적립
        /// </summary>
        [DataMember]
        public string bonus { get; set; } //적립금 적립

        /// <summary>
        /// 쇼핑몰 정보 딕셔너리
        /// </summary>
        [DataMember]
        public Dictionary<string, string> shopInfo { get; set; } //쇼핑몰 정보 (복사번호/마진율/마진액/계열사)
        /// <summary>
        /// 주문 기타정보
        /// </summary>
        [DataMember]
        public List<string> ordinfo { get; set; } //주문 기타정보 (주문상태/클레임코드/클레임타입)
                                                  // 기타 필드 - D3는 구버전이며 wprice로 대체된다
        [DataMember]
        public double wprice { get; set; }
        [DataMember]
        public double add_price1 { get; set; }
        [DataMember]
        public double add_price2 { get; set; }
        [DataMember]
        public double sale_price { get; set; }
        [DataMember]
        public double tax_price { get; set; }

        [DataMember]
        public string qxpress { get; set; }    // 퀵서비스 코드

        [DataMember]
        public string sku_code { get; set; }    //sku_code(qi로부터)

        [DataMember]
        public string invenopt { get; set; }    //재고차감여부

        [DataMember]
        public string currency { get; set; }        //쿠팡통화정보처리

        [DataMember]
        public string leaders_status { get; set; } //F: 판매중(판매가 ≥ 온라인 최저가), T: 가격제한율 초과(판매가 < 온라인 최저가 x 70%), P: 판매자ID 정지, U: 상품 미매칭, W:상품준비중, J:보류/승인
        [DataMember]
        public double leaders_price { get; set; } //최저가 (0=오픈마켓과 쇼핑몰에서는 값을 따로 지정하지 않는다는 뜻)

        [DataMember]
        public Dictionary<string, object> uniq_order_where { get; set; } // 조건형이 포함된 조회 쿼리 딕셔너리
        /// <summary>
        /// This property and order_where carry no DataMember, so the DataContractSerializer leaves
        /// them out and they come back null or default after a round trip.
        /// </summary>
        public OcodeSearchFlag ocode_search_flag { get; set; } // ocode search flag
        public Dictionary<string, string> order_where { get; set; }

        /// <summary>
        /// Lists the enum types that SetDOrderDataField hands to AppUtils.getEnum as text instead
        /// of Convert.ChangeType. An enum property added to the class needs to be listed here too.
        /// </summary>
        public static bool isEnumField(Type PType)
        {
            if (PType == null) return false;
            return PType == typeof(OrderDelivMethod)
                || PType == typeof(OrderCancelFlag)
                || PType == typeof(OcodeSearchFlag)
                || PType == typeof(OrderPayMethod)
                || PType == typeof(OrderState);
        }

        /// <summary>
        /// Writes one value into the property whose name equals title. The lookup is
        /// case-sensitive, and an unknown title is ignored. Every exception is swallowed, so a
        /// value that can't be converted leaves the default from GetNullDOrderData in place. A null
        /// rv throws at ToString and is dropped the same way.
        /// </summary>
        private static void SetDOrderDataField(DOrderData d, string title, object rv)
        {
            try
            {
                var t = d.GetType();
                var Ptype = t.GetProperty(title)?.PropertyType;
                if (Ptype != null)
                {
                    // An empty cell can't be parsed as a number or a date, so it becomes 0 for
                    // double properties and DateTime.MinValue for DateTime ones. Empty text for
                    // string properties stays empty.
                    if (string.IsNullOrEmpty(rv.ToString()))
                    {
                        if (Ptype.ToString().Contains("Double")) rv = 0;
                        if (Ptype.ToString().Contains("DateTime")) rv = DateTime.MinValue;
                    }
                    // OrderDelivMethod fields
                    if (Ptype.ToString().Contains("OrderDelivMethod"))
                    {
                        // Each test below overwrites the one before it, so the last matching
                        // keyword decides the result. "선불 무료" ends as 무료배송, and "착불 퀵" ends as
                        // 퀵배송. Text that matches nothing becomes 기타.
                        object rv_temp = OrderDelivMethod.기타;
                        if (rv.ToString().Contains("선불") || rv.ToString().Contains("선결제"))
                            rv_temp = OrderDelivMethod.선결제;
                        // "0" and "1" must match exactly. A price such as "10" is not read as 1
                        // here, but it falls to 기타 unless a later keyword matches.
                        if (rv.ToString().Equals("0") || rv.ToString().Contains("무료"))
                            rv_temp = OrderDelivMethod.무료배송;
                        if (rv.ToString().Equals("1") || rv.ToString().Contains("착불"))
                            rv_temp = OrderDelivMethod.착불;
                        if (rv.ToString().Contains("조건"))
                            rv_temp = OrderDelivMethod.조건부배송;
                        if (rv.ToString().Contains("퀵"))
                            rv_temp = OrderDelivMethod.퀵배송;
                        if (rv.ToString().Contains("방문"))
                            rv_temp = OrderDelivMethod.방문수령;
                        if (rv.ToString().Contains("우편"))
                            rv_temp = OrderDelivMethod.일반우편;
                        if (rv.ToString().Contains("설치"))
                            rv_temp = OrderDelivMethod.설치배송;
                        rv = rv_temp;
                    }

                    // OrderPayMethod fields
                    if (Ptype.ToString().Contains("OrderPayMethod"))
                    {
                        // The last match wins here as well: text with both "현금" and "카드" becomes
                        // 카드. Anything unmatched becomes 알수없음.
                        object rv_temp = OrderPayMethod.알수없음;
                        if (rv.ToString().Contains("현금")) rv_temp = OrderPayMethod.현금;
                        if (rv.ToString().Contains("카드")) rv_temp = OrderPayMethod.카드;
                        if (rv.ToString().Contains("이머니")) rv_temp = OrderPayMethod.이머니;
                        rv = rv_temp;
                    }

                    // The delivery and payment branches above have already replaced rv with an
                    // enum value. Convert.ToString then gives its member name for getEnum.
                    if (isEnumField(Ptype))
                    {
                        t.GetProperty(title).SetValue(d, AppUtils.getEnum(Ptype, Convert.ToString(rv)), null);
                    }
                    else
                    {
                        // Convert.ChangeType parses numbers and dates with the current culture, so
                        // the same file can read differently on machines with different regional
                        // settings.
                        t.GetProperty(title).SetValue(d, Convert.ChangeType(rv, Ptype), null);
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// DOrderData를 생성하고 디폴트 값을 입력하여 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        public static DOrderData GetNullDOrderData(DShopInfo info)
        {
            // Every reader starts from this object, so any column the source lacks keeps these
            // values.
            DOrderData d = new DOrderData();
            if (info != null)
            {
                d.site_code = info.site_code;
                d.site_id = info.id;
                d.wid = info.worker_id;
            }
            else
            {
                // Without shop info, the record is tagged with this fixed site code and id, and
                // the worker id is left empty.
                d.site_code = "A999";
                d.site_id = "root";
                d.wid = "";
            }
            d.wdate = System.DateTime.Now;
            d.state_date = System.DateTime.Now;
            d.state = OrderState.신규주문;
            d.state_old = OrderState.신규주문;
            d.cancel_flag = OrderCancelFlag.없음;
            // Quantity defaults to 1, so rows without a quantity column count as one item.
            d.count = 1;

            // Delivery defaults to 착불 when the source gives no delivery column.
            d.deliv_method = OrderDelivMethod.착불;

            d.pay_method = OrderPayMethod.알수없음;

            d.popt_price = 0;
            d.popt_plus_price = 0;
            // The misc fields and customer are set to "" rather than null, so callers can
            // concatenate or compare them without null checks.
            d.master_stock_check = "N";

            d.black = 0;
            d.outskirts = 0;
            d.airpost = 0;
            d.white = 0;

            d.customer = "";

            d.misc1 = "";
            d.misc2 = "";
            d.misc3 = "";
            d.misc4 = "";
            d.misc5 = "";
            d.misc6 = "";
            d.misc7 = "";
            d.misc8 = "";
            d.misc9 = "";
            d.misc10 = "";
            d.misc11 = "";
            d.misc12 = "";
            d.misc13 = "";
            d.misc14 = "";
            d.misc15 = "";
            d.misc16 = "";
            d.misc17 = "";
            d.misc18 = "";
            d.misc19 = "";
            d.misc20 = "";

            d.wprice = 0;
            d.add_price1 = 0;
            d.add_price2 = 0;
            d.sale_price = 0;
            d.tax_price = 0;

            // Both query dictionaries start empty rather than null, so callers can add entries
            // without checking first.
            d.uniq_order_where = new Dictionary<string, object>();
            d.ocode_search_flag = OcodeSearchFlag.Equal검색;
            d.invenopt = "";
            d.currency = "";

            d.order_where = new Dictionary<string, string>();
            return d;
        }

        /// <summary>
        /// CSV파일과 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="header">칼럼해석법 딕셔너리</param>
        /// <param name="func">값변환 함수</param>
        /// <param name="filename">파일명</param>
        /// <returns>DOrderData 리스트</returns>
        public static List<DOrderData> FromCSV(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, string filename, Encoding encoding)
        {
            // Reads a tab-separated text file. Rows are treated as title rows until at least
            // cntSkip columns have been matched to fields. Only the rows after that become
            // records.
            using (TextFieldParser stream = new TextFieldParser(filename, encoding))
            {
                stream.SetDelimiters("\t"); // Tab 으로 구분한다
                List<DOrderData> rlist = new List<DOrderData>();

                // If fewer than three titles in the file match header keys, every row stays in
                // title-scanning mode and the result is an empty list.
                int cntSkip = 3;
                Dictionary<int, string> hindex = new Dictionary<int, string>();
                //한업체가 칼럼이름을 마음대로 바꾸어서(이전에는 개똥, 후에는 전라도 똥) 칼럼위치를 기준으로 리스트에서 필드명을 찾아본다.
                while (!stream.EndOfData)
                {
                    // ReadLine returns the raw line and ignores the delimiter setting, so quoted
                    // fields are not unquoted. A tab inside a value shifts every column after it.
                    string[] read = stream.ReadLine().Split('\t');
                    // Title matches can build up over several leading rows, and each row that is
                    // scanned this way is not turned into a record.
                    if (hindex.Count < cntSkip)
                    {
                        //칼럼해석법에 등록된 칼럼 이름을 찾으면 그 칼럼의 번호를 기억해둔다.
                        for (int i = 0; i < read.Length; i++)
                        {
                            // The first title found for a column index is kept. A later row can't
                            // remap that column.
                            if (header.ContainsKey(read[i]) && !hindex.ContainsKey(i))
                                hindex.Add(i, header[read[i]]);
                        }
                    }
                    else
                    {

                        try
                        {
                            DOrderData d = GetNullDOrderData(info);
                            object rv = "";
                            // 해독된 내용을 DOrderData에 입력한다
                            for (int i = 0; i < read.Length; i++)
                            {
                                if (hindex.ContainsKey(i))
                                {
                                    if (func.ContainsKey(hindex[i]))
                                    {
                                        try
                                        {
                                            // The conversion function is looked up by the target
                                            // field name, not by the source title. If it throws,
                                            // the field gets "" and so keeps or resets to the
                                            // empty default.
                                            rv = func[hindex[i]].Invoke(Convert.ToString(read[i]));
                                        }
                                        catch (Exception)
                                        {
                                            rv = "";
                                        }
                                    }
                                    else
                                        rv = Convert.ToString(read[i]);
                                    SetDOrderDataField(d, hindex[i], rv);
                                }
                            }
                            // A row is added even when none of its cells matched, giving a record
                            // with only default values.
                            rlist.Add(d);
                        }
                        catch (Exception e)
                        {
                            // In debug mode a failing row stops the whole import. Otherwise the
                            // row is dropped without notice.
                            if (info.debugMode)
                                throw new Exception(e.Message, e);
                        }
                    }
                }
                return rlist;
            }
        }
        /// <summary>
        /// Keys must be exact property names, because no header mapping or conversion function is
        /// applied. Every record gets the same shopInfo dictionary and ordinfo list instances, so a
        /// change through one record shows in all of them.
        /// </summary>
        public static List<DOrderData> FromPHPXMLData(DShopInfo info, List<Dictionary<string, string>> order, Dictionary<string, string> shopInfo, List<string> ordinfo)
        {
            List<DOrderData> rlist = new List<DOrderData>();
            try
            {
                foreach (var items in order)
                {
                    DOrderData d = GetNullDOrderData(info); // basic 정보를 불러온다
                    foreach (KeyValuePair<string, string> item in items)
                    {
                        try
                        {
                            string rkey = item.Key.ToString();
                            object rv = item.Value;
                            SetDOrderDataField(d, rkey, rv);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    d.shopInfo = shopInfo;
                    d.ordinfo = ordinfo;
                    rlist.Add(d);
                }
                return rlist;
            }
            catch (Exception)
            {
            }
            // Returns null, not a partial list, when the outer loop fails, for example when order
            // is null.
            return null;
        }

        /// <summary>
        /// List와 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="header">칼럼해석법 딕셔너리</param>
        /// <param name="func">값변환 함수</param>
        /// <param name="Rows">주문정보</param>
        /// <returns>DOrderData 리스트</returns>
        public static List<DOrderData> FromList(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, List<string[]> Rows)
        {
            List<DOrderData> rlist = new List<DOrderData>();
            int cntSkip = 5;
            Dictionary<int, string> hindex = new Dictionary<int, string>();
            //한업체가 칼럼이름을 마음대로 바꾸어서(이전에는 개똥, 후에는 전라도 똥) 칼럼위치를 기준으로 리스트에서 필드명을 찾아본다.
            foreach (var item in Rows)
            {
                // Unlike FromCSV there is no else here. Rows scanned for column positions are also
                // converted into records.
                if (hindex.Count < cntSkip)
                {
                    //칼럼해석법에 등록된 칼럼 번호를 찾으면 그 칼럼의 번호를 기억해둔다.
                    for (int i = 0; i < item.Length; i++)
                    {
                        // The position lookup depends only on each row's length, so a longer later
                        // row can still add columns until five are mapped.
                        if (header.ContainsKey(i.ToString()) && !hindex.ContainsKey(i))
                            hindex.Add(i, header[i.ToString()]);
                    }
                }

                try
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    // 해독된 내용을 DOrderData에 입력한다
                    for (int i = 0; i < item.Length; i++)
                    {
                        if (hindex.ContainsKey(i))
                        {
                            if (func.ContainsKey(hindex[i]))
                            {
                                try
                                {
                                    rv = func[hindex[i]].Invoke(Convert.ToString(item[i]));
                                }
                                catch (Exception)
                                {
                                    rv = "";
                                }
                            }
                            else
                                rv = Convert.ToString(item[i]);
                            SetDOrderDataField(d, hindex[i], rv);
                        }
                    }
                    rlist.Add(d);
                }
                catch (Exception e)
                {
                    if (info.debugMode)
                        throw new Exception(e.Message, e);
                }
            }

            return rlist;
        }

        /// <summary>
        /// With TitleType "S", columns are mapped by the DataTable's column names. Any other value
        /// maps by position, as in FromList. The data values are always read from Rows, so Rows
        /// must line up with order's columns.
        /// </summary>
        public static List<DOrderData> FromList(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, List<string[]> Rows, DataTable order, string TitleType)
        {
            List<DOrderData> rlist = new List<DOrderData>();
            int cntSkip = 5;
            Dictionary<int, string> hindex = new Dictionary<int, string>();
            //한업체가 칼럼이름을 마음대로 바꾸어서(이전에는 개똥, 후에는 전라도 똥) 칼럼위치를 기준으로 리스트에서 필드명을 찾아본다.
            foreach (var item in Rows)
            {
                if (hindex.Count < cntSkip)
                {
                    // Equals on a null TitleType throws before any row is read.
                    if(TitleType.Equals("S"))
                    {
                        // The mapping comes from order's columns and is the same for every row.
                        // This loop runs again for each row until five fields are mapped.
                        for (int i = 0; i < order.Columns.Count; i++)
                        {
                            if (header.ContainsKey(order.Columns[i].ToString()) && !hindex.ContainsKey(i))
                                hindex.Add(i, header[order.Columns[i].ToString()]);
                        }
                    }
                    else
                    {
                        //칼럼해석법에 등록된 칼럼 번호를 찾으면 그 칼럼의 번호를 기억해둔다.
                        for (int i = 0; i < item.Length; i++)
                        {
                            if (header.ContainsKey(i.ToString()) && !hindex.ContainsKey(i))
                                hindex.Add(i, header[i.ToString()]);
                        }
                    }
                }

                try
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    // 해독된 내용을 DOrderData에 입력한다
                    for (int i = 0; i < item.Length; i++)
                    {
                        if (hindex.ContainsKey(i))
                        {
                            if (func.ContainsKey(hindex[i]))
                            {
                                try
                                {
                                    rv = func[hindex[i]].Invoke(Convert.ToString(item[i]));
                                }
                                catch (Exception)
                                {
                                    rv = "";
                                }
                            }
                            else
                                rv = Convert.ToString(item[i]);
                            SetDOrderDataField(d, hindex[i], rv);
                        }
                    }
                    rlist.Add(d);
                }
                catch (Exception e)
                {
                    if (info.debugMode)
                        throw new Exception(e.Message, e);
                }
            }

            return rlist;
        }

        /// <summary>
        /// List&lt;Dictionary&lt;string, string>>와 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="data">주문정보</param>
        /// <param name="func">함수목록</param>
        /// <returns>DOrderData 리스트</returns>
        public static List<DOrderData> FromListDictionary(DShopInfo info, List<Dictionary<string, string>> data, Dictionary<string, Func<string, object>> func)
        {
            List<DOrderData> rlist = new List<DOrderData>();
            try
            {
                foreach (var item in data)
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    foreach (KeyValuePair<string, string> data2 in item)
                    {// 딕셔너리에 있는 모든 값을 처리한다
                        try
                        {
                            if (func.ContainsKey(data2.Key))
                            {
                                try
                                {
                                    rv = func[data2.Key].Invoke(Convert.ToString(data2.Value));
                                }
                                catch (Exception)
                                {
                                    rv = "";
                                }
                            }
                            else
                                rv = Convert.ToString(data2.Value);
                            // Each key is written in the dictionary's enumeration order. If two
                            // keys convert into the same field, the last one written stays.
                            SetDOrderDataField(d,data2.Key, rv);
                        }
                        catch (Exception e)
                        {
                            // This rethrow is caught by the outer catch below, so even in debug
                            // mode the caller gets null instead of the exception.
                            if (info.debugMode)
                                throw new Exception(e.Message, e);
                        }
                    }
                    rlist.Add(d);
                }
                return rlist;
            }
            catch (Exception)
            {
                // Any failure that gets out of the loop discards all records built so far and
                // returns null.
                return null;
            }


        }

        /// <summary>
        /// List&lt;Dictionary&lt;string, string>>와 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="header">칼럼해석법 딕셔너리</param>
        /// <param name="data">주문정보</param>
        /// <param name="func">함수목록</param>
        /// <returns>DOrderData 리스트</returns>
        public static List<DOrderData> FromListDictionary2(DShopInfo info, Dictionary<string, string> header, List<Dictionary<string, string>> data, Dictionary<string, Func<string, object>> func)
        {
            List<DOrderData> rlist = new List<DOrderData>();
            try
            {
                foreach (var item in data)
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    foreach (KeyValuePair<string, string> data2 in item)
                    {// 딕셔너리에 있는 모든 값을 처리한다
                        try
                        {
                            // The header lookup is an exact, case-sensitive match on the source
                            // key.
                            if (header.ContainsKey(data2.Key))
                            {
                                if (func.ContainsKey(header[data2.Key]))
                                {
                                    try
                                    {
                                        rv = func[header[data2.Key]].Invoke(Convert.ToString(data2.Value));
                                    }
                                    catch (Exception)
                                    {
                                        rv = "";
                                    }
                                }
                                else
                                    rv = Convert.ToString(data2.Value);
                                SetDOrderDataField(d, header[data2.Key], rv);
                            }
                        }
                        catch (Exception e)
                        {
                            if (info.debugMode)
                                throw new Exception(e.Message, e);
                        }
                    }
                    rlist.Add(d);
                }
                return rlist;
            }
            catch (Exception)
            {
                // Returns null rather than an empty list on failure, including a debug rethrow
                // from the inner catch.
                return null;
            }


        }

        /// <summary>
        /// Excel파일과 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="header">칼럼해석법 딕셔너리</param>
        /// <param name="func">값변환 함수</param>
        /// <param name="filename">파일명</param>
        /// <returns></returns>
        public static List<DOrderData> FromBinary(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, string filename, Encoding encoding)
        {
            // Reads only the first sheet of an Excel file. The encoding parameter is not used by
            // this reader.
            using (OleExcelReader reader = new OleExcelReader()) {
                reader.Filename = filename;
                // With HasHeaders off, the sheet's first row is read as data, so titles in it are
                // scanned just as in FromCSV.
                reader.HasHeaders = false;
                reader.KeepConnectionOpen = false;
                string[] sheets = reader.GetExcelSheetNames();
                // The message asks the user to keep a single sheet, because only sheets[0] is
                // read.
                if (sheets == null) throw new Exception("업로드 하신 파일에서 시트이름을 추출할 수 없습니다.\n첫번째 시트만 남기고 모두 삭제 후 다시 시도하여 주십시오.");
                if (sheets.Length < 1) throw new Exception("업로드 하신 EXCEL파일에 적어도 한개 이상의 Sheet가 있어야 합니다.");
                string s = sheets[0];
                reader.SheetName = new string[] { s };

                using (DataSet ds = reader.GetDataSet()) {
                    // 바이너리파일에서 DataTable파일을 읽어들인다
                    int cntSkip = 3;
                    List<DOrderData> rlist = new List<DOrderData>();
                    Dictionary<int, string> hindex = new Dictionary<int, string>();
                    // The DataSet table is looked up by the same sheet name that was passed to the
                    // reader.
                    foreach (DataRow read in ds.Tables[s].Rows)
                    {
                        object[] read2 = read.ItemArray;
                        if (hindex.Count < cntSkip)
                        {
                            //칼럼해석법에 등록된 칼럼 이름을 찾으면 그 칼럼의 번호를 기억해둔다.
                            for (int i = 0; i < read2.Length; i++)
                            {
                                // Empty Excel cells come back as DBNull, whose ToString is "", so
                                // they match a header key only if "" is registered.
                                if (header.ContainsKey(read2[i].ToString()) && !hindex.ContainsKey(i))
                                    hindex.Add(i, header[read2[i].ToString()]);
                            }
                        }
                        else
                        {

                            try
                            {
                                DOrderData d = GetNullDOrderData(info);
                                object rv = "";
                                // 해독된 내용을 DOrderData에 입력한다
                                for (int i = 0; i < read2.Length; i++)
                                {
                                    if (hindex.ContainsKey(i))
                                    {
                                        if (func.ContainsKey(hindex[i]))
                                        {
                                            try {
                                                rv = func[hindex[i]].Invoke(Convert.ToString(read2[i]));
                                            } catch(Exception)
                                            {
                                                rv = "";
                                            }
                                        }
                                        else
                                            rv = Convert.ToString(read2[i]);
                                        SetDOrderDataField(d, hindex[i], rv);
                                    }
                                }
                                // Rows whose ocode is the empty string, such as blank or subtotal
                                // lines, are left out. A row where ocode was never set keeps its
                                // null value and is still added.
                                if (d.ocode != "")
                                { //주문번호(오코드)가 공백이 아닌 경우에만
                                    rlist.Add(d);
                                }
                            }
                            catch (Exception e)
                            {
                                if (info.debugMode)
                                    throw new Exception(e.Message, e);
                            }
                        }
                    }
                    return rlist;
                }
            }
        }

        /// <summary>
        /// 딕셔너리에서 주문정보를 디코드한다
        /// </summary>
        /// <param name="row">주문정보</param>
        /// <returns>DOrderData</returns>
        public static DOrderData FromDictionary(Dictionary<string, string> row)
        {
            DOrderData d = GetNullDOrderData(null);
            try
            {
                object rv = "";
                foreach (KeyValuePair<string, string> item in row)
                {
                    try
                    {
                        rv = Convert.ToString(item.Value);
                        SetDOrderDataField(d, item.Key, rv);
                    }
                    catch
                    {
                    }
                }
                return d;
            }
            catch (Exception)
            {
                // A failing field is skipped by the inner catch, so this outer path is reached
                // only for failures such as a null row.
                return null;
            }
        }
        /// <summary>
        /// HTML 표 형식의 파일과 함수목록을 이용하여 주문정보를 DOrderData의 리스트에 담아 리턴한다
        /// </summary>
        /// <param name="info">쇼핑몰 정보</param>
        /// <param name="header">칼럼해석법 딕셔너리</param>
        /// <param name="func">값변환 함수</param>
        /// <param name="filename">파일명</param>
        /// <returns>DOrderData 리스트</returns>
        public static List<DOrderData> FromListList(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, string filename, Encoding encoding)
        {

            List<List<String>> rows = new List<List<string>>();
            using (TextFieldParser stream = new TextFieldParser(filename, encoding))
            {
                HtmlParse hp = new HtmlParse();
                rows = hp.ParseToData(stream.ReadToEnd());

            }
            List<DOrderData> rlist = new List<DOrderData>();
            int cntSkip = 5;
            Dictionary<int, string> hindex = new Dictionary<int, string>();
            //한업체가 칼럼이름을 마음대로 바꾸어서(이전에는 개똥, 후에는 전라도 똥) 칼럼위치를 기준으로 리스트에서 필드명을 찾아본다.
            foreach (var item in rows)
            {

                // A row that adds at least one title match is used only for title matching and is
                // not turned into a record.
                if (hindex.Count < cntSkip)
                {
                    int cntBefore = hindex.Count;
                    //칼럼해석법에 등록된 칼럼 이름을 찾으면 그 칼럼의 번호를 기억해둔다.
                    for (int i = 0; i < item.Count; i++)
                    {
                        // Titles must match header keys exactly, including any spacing left in the
                        // parsed cell text.
                        if (item[i] != null && header.ContainsKey(item[i].ToString()) && !hindex.ContainsKey(i))
                            hindex.Add(i, header[item[i].ToString()]);
                    }
                    if (hindex.Count > cntBefore) continue;

                }

                try
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    // 해독된 내용을 DOrderData에 입력한다
                    for (int i = 0; i < item.Count; i++)
                    {
                        if (hindex.ContainsKey(i))
                        {
                            if (func.ContainsKey(hindex[i]))
                            {
                                try
                                {
                                    rv = func[hindex[i]].Invoke(Convert.ToString(item[i]));
                                }
                                catch (Exception)
                                {
                                    rv = "";
                                }
                            }
                            else
                                rv = Convert.ToString(item[i]);
                            SetDOrderDataField(d, hindex[i], rv);
                        }
                    }
                    rlist.Add(d);
                }
                catch (Exception e)
                {
                    if (info.debugMode)
                        throw new Exception(e.Message, e);
                }
            }

            return rlist;
        }

        /// <summary>
        /// Same as FromListList except that titleYN is passed on to HtmlParse.ParseToData, which
        /// decides how the table's title row is returned.
        /// </summary>
        public static List<DOrderData> FromListList2(DShopInfo info, Dictionary<string, string> header, Dictionary<string, Func<string, object>> func, string filename, Encoding encoding, string titleYN)
        {

            List<List<String>> rows = new List<List<string>>();
            using (TextFieldParser stream = new TextFieldParser(filename, encoding))
            {
                HtmlParse hp = new HtmlParse();
                rows = hp.ParseToData(stream.ReadToEnd(), titleYN);
            }
            List<DOrderData> rlist = new List<DOrderData>();
            int cntSkip = 5;
            Dictionary<int, string> hindex = new Dictionary<int, string>();
            //한업체가 칼럼이름을 마음대로 바꾸어서(이전에는 개똥, 후에는 전라도 똥) 칼럼위치를 기준으로 리스트에서 필드명을 찾아본다.
            foreach (var item in rows)
            {
                // A row that adds at least one title match is used only for title matching and is
                // not turned into a record.
                if (hindex.Count < cntSkip)
                {
                    int cntBefore = hindex.Count;
                    //칼럼해석법에 등록된 칼럼 이름을 찾으면 그 칼럼의 번호를 기억해둔다.
                    for (int i = 0; i < item.Count; i++)
                    {
                        if (item[i] != null && header.ContainsKey(item[i].ToString()) && !hindex.ContainsKey(i))
                            hindex.Add(i, header[item[i].ToString()]);
                    }
                    if (hindex.Count > cntBefore) continue;
                }
                try
                {
                    DOrderData d = GetNullDOrderData(info);
                    object rv = "";
                    // 해독된 내용을 DOrderData에 입력한다
                    for (int i = 0; i < item.Count; i++)
                    {
                        if (hindex.ContainsKey(i))
                        {
                            if (func.ContainsKey(hindex[i]))
                            {
                                try
                                {
                                    rv = func[hindex[i]].Invoke(Convert.ToString(item[i]));
                                }
                                catch (Exception)
                                {
                                    rv = "";
                                }
                            }
                            else
                                rv = Convert.ToString(item[i]);
                            SetDOrderDataField(d, hindex[i], rv);
                        }
                    }
                    rlist.Add(d);
                }
                catch (Exception e)
                {
                    if (info.debugMode)
                        throw new Exception(e.Message, e);
                }
            }

            return rlist;
        }
    }
}
