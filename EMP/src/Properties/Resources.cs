// EMP.Properties.Resources: the images the forms and grids read (buttons, state icons, backgrounds).
// The first commit ships no .resx holding the pictures, so every image is a blank (transparent) placeholder
// made in code, sized like its name says (..._48 -> 48px, ...32 -> 32px, else 16px).
using System.Drawing;

namespace EMP.Properties
{
    /// <summary>
    /// Every member here is static, and only Blank makes bitmaps. Nothing is cached, so nothing is
    /// shared between callers.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// new Bitmap(size, size) uses 32bpp ARGB with every pixel zero, which is fully
        /// transparent. At 4 bytes a pixel, a 16px image takes 1024 bytes.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// count blank 16px images for an ImageList whose ImageStream the first commit does not hold
        /// </summary>
        internal static Image[] BlankImages(int count)
        {
            // A count of 0 gives an empty array, and a negative count makes the array allocation
            // throw OverflowException. Each slot gets its own bitmap.
            Image[] images = new Image[count];
            for (int i = 0; i < count; i++) images[i] = Blank(16);
            return images;
        }

        /// <summary>
        /// the 0/1 state icons of an ImageList whose ImageStream the first commit does not hold (the grids' toggles):
        /// a key ending in 1 gets a plain filled dot, one ending in 0 a ring, so a toggle's state shows
        /// </summary>
        internal static void DrawStateMarks(System.Windows.Forms.ImageList list)
        {
            // Count does not change during the loop, because entries are replaced and never added
            // or removed.
            for (int i = 0; i < list.Images.Count; i++)
            {
                string key = list.Images.Keys[i];
                // Keys ending in anything else, such as "on" or "", keep their image unchanged.
                if (!key.EndsWith("0") && !key.EndsWith("1")) continue;
                // The mark is drawn at 16px whatever the list's ImageSize is; the ImageList stores
                // images at its own size, so a list of another size holds the mark rescaled.
                Bitmap b = Blank(16);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // A 10px circle at offset 3 spans pixels 3 to 12 and leaves 3 px free on each
                    // side of the 16px square, so it sits centered. AntiAlias softens its edge.
                    if (key.EndsWith("1")) g.FillEllipse(Brushes.DimGray, 3, 3, 10, 10);
                    else g.DrawEllipse(Pens.Silver, 3, 3, 10, 10);
                }
                // The key read before the replacement is set again afterwards, so lookups by the
                // same name still find this entry.
                list.Images[i] = b;
                list.Images.SetKeyName(i, key);
            }
        }

        /// <summary>
        /// Each property is a getter that calls Blank on every read, so two controls reading the
        /// same name get two separate bitmaps. A reference comparison between two reads is never
        /// equal, and each bitmap holds its own GDI+ handle until it is disposed.
        /// </summary>
        internal static Bitmap A001 { get { return Blank(16); } }
        internal static Bitmap A006 { get { return Blank(16); } }
        internal static Bitmap A027 { get { return Blank(16); } }
        internal static Bitmap A077 { get { return Blank(16); } }
        internal static Bitmap A112 { get { return Blank(16); } }
        internal static Bitmap CTI환경설정 { get { return Blank(16); } }
        internal static Bitmap DB백업 { get { return Blank(16); } }
        internal static Bitmap DB복구 { get { return Blank(16); } }
        internal static Bitmap DB최적화 { get { return Blank(16); } }
        internal static Bitmap ERP_보내기 { get { return Blank(16); } }
        internal static Bitmap FAQ { get { return Blank(16); } }
        internal static Bitmap SCM접속 { get { return Blank(16); } }
        internal static Bitmap SMS { get { return Blank(16); } }
        internal static Bitmap SMS발송 { get { return Blank(16); } }
        internal static Bitmap SMS보내기 { get { return Blank(16); } }
        internal static Bitmap _11문의 { get { return Blank(16); } }
        internal static Bitmap bg_카테고리배경 { get { return Blank(16); } }
        internal static Bitmap cross_octagon { get { return Blank(16); } }
        internal static Bitmap ld130 { get { return Blank(16); } }
        internal static Bitmap loading { get { return Blank(16); } }
        internal static Bitmap qxpress라벨출력관리 { get { return Blank(16); } }
        internal static Bitmap refresh { get { return Blank(16); } }
        internal static Bitmap server { get { return Blank(16); } }
        internal static Bitmap treeBTc { get { return Blank(16); } }
        internal static Bitmap treeBTe { get { return Blank(16); } }
        internal static Bitmap 가져오기 { get { return Blank(16); } }
        internal static Bitmap 같은위치에추가 { get { return Blank(16); } }
        internal static Bitmap 개인정보파기 { get { return Blank(16); } }
        internal static Bitmap 개인정보폐기 { get { return Blank(16); } }
        internal static Bitmap 개인정보폐기_m { get { return Blank(16); } }
        internal static Bitmap 갤러리갱신_16 { get { return Blank(16); } }
        internal static Bitmap 갤러리설정_16 { get { return Blank(16); } }
        internal static Bitmap 건별입력 { get { return Blank(16); } }
        /// <summary>
        /// Names ending in _down or _over get the default 16px, the same as any name with no size
        /// suffix.
        /// </summary>
        internal static Bitmap 검색버튼_down { get { return Blank(16); } }
        internal static Bitmap 검색버튼_over { get { return Blank(16); } }
        internal static Bitmap 검색시작 { get { return Blank(16); } }
        internal static Bitmap 결제관리 { get { return Blank(16); } }
        internal static Bitmap 고객별통계 { get { return Blank(16); } }
        internal static Bitmap 교육1 { get { return Blank(16); } }
        internal static Bitmap 교환마감 { get { return Blank(16); } }
        /// <summary>
        /// A _top name gets the same 16px image as the name without the suffix.
        /// </summary>
        internal static Bitmap 교환마감_top { get { return Blank(16); } }
        internal static Bitmap 교환요청 { get { return Blank(16); } }
        internal static Bitmap 교환요청_top { get { return Blank(16); } }
        internal static Bitmap 글꼴 { get { return Blank(16); } }
        internal static Bitmap 글꼴색 { get { return Blank(16); } }
        internal static Bitmap 내보내기 { get { return Blank(16); } }
        internal static Bitmap 네모 { get { return Blank(16); } }
        internal static Bitmap 다음상품 { get { return Blank(16); } }
        internal static Bitmap 답변완료 { get { return Blank(16); } }
        internal static Bitmap 답변완료_top { get { return Blank(16); } }
        internal static Bitmap 대기 { get { return Blank(16); } }
        internal static Bitmap 대기_top { get { return Blank(16); } }
        internal static Bitmap 대한통운 { get { return Blank(16); } }
        /// <summary>
        /// The 48px images take 48 * 48 * 4 = 9216 bytes a read, nine times a 16px one.
        /// </summary>
        internal static Bitmap 대한통운_48 { get { return Blank(48); } }
        internal static Bitmap 도서산간_on { get { return Blank(16); } }
        internal static Bitmap 도움말1 { get { return Blank(16); } }
        internal static Bitmap 도움말mini { get { return Blank(16); } }
        internal static Bitmap 동영상가이드 { get { return Blank(16); } }
        internal static Bitmap 로그최적화 { get { return Blank(16); } }
        internal static Bitmap 로젠 { get { return Blank(16); } }
        internal static Bitmap 로젠_48 { get { return Blank(48); } }
        internal static Bitmap 롯데 { get { return Blank(16); } }
        internal static Bitmap 롯데_48 { get { return Blank(48); } }
        internal static Bitmap 리더스상품 { get { return Blank(16); } }
        internal static Bitmap 리더스주문 { get { return Blank(16); } }
        internal static Bitmap 리스트_QE { get { return Blank(16); } }
        internal static Bitmap 마이페이지 { get { return Blank(16); } }
        internal static Bitmap 매칭 { get { return Blank(16); } }
        internal static Bitmap 매칭_백그라운드 { get { return Blank(16); } }
        internal static Bitmap 매칭규칙관리 { get { return Blank(16); } }
        internal static Bitmap 매칭규칙추가 { get { return Blank(16); } }
        internal static Bitmap 머리말꼬리말 { get { return Blank(16); } }
        internal static Bitmap 메모관리 { get { return Blank(16); } }
        internal static Bitmap 문의보류 { get { return Blank(16); } }
        internal static Bitmap 문의보류_top { get { return Blank(16); } }
        internal static Bitmap 바코드 { get { return Blank(16); } }
        internal static Bitmap 바코드라벨인쇄 { get { return Blank(16); } }
        internal static Bitmap 반품마감 { get { return Blank(16); } }
        internal static Bitmap 반품마감_top { get { return Blank(16); } }
        internal static Bitmap 반품요청 { get { return Blank(16); } }
        internal static Bitmap 반품요청_top { get { return Blank(16); } }
        internal static Bitmap 배송중 { get { return Blank(16); } }
        internal static Bitmap 배송중_top { get { return Blank(16); } }
        internal static Bitmap 배송처변경 { get { return Blank(16); } }
        internal static Bitmap 배송추적하기 { get { return Blank(16); } }
        internal static Bitmap 보류 { get { return Blank(16); } }
        internal static Bitmap 보류_top { get { return Blank(16); } }
        internal static Bitmap 복사 { get { return Blank(16); } }
        internal static Bitmap 복사mini { get { return Blank(16); } }
        internal static Bitmap 브랜드 { get { return Blank(16); } }
        internal static Bitmap 블랙_on { get { return Blank(16); } }
        internal static Bitmap 사용자권한설정 { get { return Blank(16); } }
        internal static Bitmap 삭제 { get { return Blank(16); } }
        internal static Bitmap 삭제_48 { get { return Blank(48); } }
        internal static Bitmap 상세검색 { get { return Blank(16); } }
        internal static Bitmap 상세검색_ON { get { return Blank(16); } }
        internal static Bitmap 상세보기 { get { return Blank(16); } }
        internal static Bitmap 상태변경 { get { return Blank(16); } }
        internal static Bitmap 상품별통계 { get { return Blank(16); } }
        internal static Bitmap 상품수정 { get { return Blank(16); } }
        internal static Bitmap 상품추가 { get { return Blank(16); } }
        internal static Bitmap 새로고침 { get { return Blank(16); } }
        internal static Bitmap 새로고침1 { get { return Blank(16); } }
        internal static Bitmap 서버재시작 { get { return Blank(16); } }
        internal static Bitmap 세트관리 { get { return Blank(16); } }
        internal static Bitmap 송장입력 { get { return Blank(16); } }
        internal static Bitmap 송장입력_top { get { return Blank(16); } }
        internal static Bitmap 송장재출력 { get { return Blank(16); } }
        internal static Bitmap 송장출력 { get { return Blank(16); } }
        internal static Bitmap 송장출력_top { get { return Blank(16); } }
        internal static Bitmap 수정2 { get { return Blank(16); } }
        internal static Bitmap 수정대기 { get { return Blank(16); } }
        internal static Bitmap 수정대기_top { get { return Blank(16); } }
        internal static Bitmap 수취확인 { get { return Blank(16); } }
        internal static Bitmap 수취확인_top { get { return Blank(16); } }
        internal static Bitmap 스마트일괄정리_백그라운드 { get { return Blank(16); } }
        /// <summary>
        /// This name ends in 16, so it follows the default size and matches its 48px sibling below
        /// only in name.
        /// </summary>
        internal static Bitmap 스케쥴러16 { get { return Blank(16); } }
        internal static Bitmap 스케쥴러48 { get { return Blank(48); } }
        internal static Bitmap 승인대기 { get { return Blank(16); } }
        internal static Bitmap 승인대기_top { get { return Blank(16); } }
        internal static Bitmap 시작중 { get { return Blank(16); } }
        internal static Bitmap 신규_top { get { return Blank(16); } }
        internal static Bitmap 신규문의 { get { return Blank(16); } }
        internal static Bitmap 신규주문 { get { return Blank(16); } }
        internal static Bitmap 신규주문_top { get { return Blank(16); } }
        internal static Bitmap 실패 { get { return Blank(16); } }
        internal static Bitmap 실패_top { get { return Blank(16); } }
        internal static Bitmap 엑셀 { get { return Blank(16); } }
        internal static Bitmap 엑셀다운로드 { get { return Blank(16); } }
        internal static Bitmap 오류 { get { return Blank(16); } }
        internal static Bitmap 오류_top { get { return Blank(16); } }
        internal static Bitmap 옵션매칭 { get { return Blank(16); } }
        internal static Bitmap 완료 { get { return Blank(16); } }
        internal static Bitmap 완료_top { get { return Blank(16); } }
        internal static Bitmap 완료중 { get { return Blank(16); } }
        /// <summary>
        /// Neither _l nor _s changes the size; both of these read as 16px.
        /// </summary>
        internal static Bitmap 우체국_l { get { return Blank(16); } }
        internal static Bitmap 우체국_s { get { return Blank(16); } }
        internal static Bitmap 우편번호 { get { return Blank(16); } }
        internal static Bitmap 월별통계 { get { return Blank(16); } }
        internal static Bitmap 유선상담관리 { get { return Blank(16); } }
        internal static Bitmap 음소거 { get { return Blank(16); } }
        internal static Bitmap 응답요구중 { get { return Blank(16); } }
        internal static Bitmap 이미지업로드 { get { return Blank(16); } }
        internal static Bitmap 이용가이드 { get { return Blank(16); } }
        internal static Bitmap 이전상품 { get { return Blank(16); } }
        internal static Bitmap 인쇄 { get { return Blank(16); } }
        internal static Bitmap 인쇄_48 { get { return Blank(48); } }
        internal static Bitmap 인쇄하기_백그라운드 { get { return Blank(16); } }
        internal static Bitmap 일괄답변 { get { return Blank(16); } }
        internal static Bitmap 일별통계 { get { return Blank(16); } }
        internal static Bitmap 일시품절 { get { return Blank(16); } }
        internal static Bitmap 일시품절_top { get { return Blank(16); } }
        internal static Bitmap 일정관리 { get { return Blank(16); } }
        internal static Bitmap 일정보류1 { get { return Blank(16); } }
        internal static Bitmap 입력 { get { return Blank(16); } }
        internal static Bitmap 자동주문설정 { get { return Blank(16); } }
        internal static Bitmap 작업삭제1 { get { return Blank(16); } }
        internal static Bitmap 작업전_공지사항1 { get { return Blank(16); } }
        internal static Bitmap 작업취소 { get { return Blank(16); } }
        internal static Bitmap 작업취소1 { get { return Blank(16); } }
        internal static Bitmap 작업취소_top { get { return Blank(16); } }
        internal static Bitmap 작업취소mini { get { return Blank(16); } }
        internal static Bitmap 재고매칭규칙 { get { return Blank(16); } }
        internal static Bitmap 재고품절대기 { get { return Blank(16); } }
        internal static Bitmap 재고품절대기_top { get { return Blank(16); } }
        internal static Bitmap 저장 { get { return Blank(16); } }
        internal static Bitmap 저장_48 { get { return Blank(48); } }
        internal static Bitmap 전송완료 { get { return Blank(16); } }
        internal static Bitmap 전송완료_top { get { return Blank(16); } }
        internal static Bitmap 전체보기_top { get { return Blank(16); } }
        internal static Bitmap 전체보기_top2 { get { return Blank(16); } }
        internal static Bitmap 전체선택 { get { return Blank(16); } }
        internal static Bitmap 전화연결 { get { return Blank(16); } }
        internal static Bitmap 전화하기버튼_down { get { return Blank(16); } }
        internal static Bitmap 전화하기버튼_over { get { return Blank(16); } }
        internal static Bitmap 접속자수 { get { return Blank(16); } }
        internal static Bitmap 정규교육 { get { return Blank(16); } }
        internal static Bitmap 정산완료 { get { return Blank(16); } }
        internal static Bitmap 정산완료_top { get { return Blank(16); } }
        internal static Bitmap 종료대기 { get { return Blank(16); } }
        internal static Bitmap 종료대기_top { get { return Blank(16); } }
        internal static Bitmap 종료버튼_down { get { return Blank(16); } }
        internal static Bitmap 종료버튼_over { get { return Blank(16); } }
        internal static Bitmap 종료중 { get { return Blank(16); } }
        internal static Bitmap 종이비행기16 { get { return Blank(16); } }
        /// <summary>
        /// The only 32px image: 32 * 32 * 4 = 4096 bytes a read, four times a 16px one.
        /// </summary>
        internal static Bitmap 종이비행기32 { get { return Blank(32); } }
        internal static Bitmap 종이비행기접기 { get { return Blank(16); } }
        internal static Bitmap 주문CS { get { return Blank(16); } }
        internal static Bitmap 주문CS상담관리 { get { return Blank(16); } }
        internal static Bitmap 주문내역 { get { return Blank(16); } }
        internal static Bitmap 주문상세정보보기 { get { return Blank(16); } }
        internal static Bitmap 주문엑셀일괄등록 { get { return Blank(16); } }
        internal static Bitmap 주문재고매칭 { get { return Blank(16); } }
        internal static Bitmap 주문편집복사 { get { return Blank(16); } }
        internal static Bitmap 주문확인 { get { return Blank(16); } }
        internal static Bitmap 주문확인_top { get { return Blank(16); } }
        internal static Bitmap 중요_on { get { return Blank(16); } }
        internal static Bitmap 지원쇼핑몰 { get { return Blank(16); } }
        internal static Bitmap 진행중 { get { return Blank(16); } }
        internal static Bitmap 진행중_top { get { return Blank(16); } }
        internal static Bitmap 진행중작업 { get { return Blank(16); } }
        internal static Bitmap 창닫기 { get { return Blank(16); } }
        internal static Bitmap 창지우기 { get { return Blank(16); } }
        internal static Bitmap 채팅 { get { return Blank(16); } }
        internal static Bitmap 추가_한줄추가 { get { return Blank(16); } }
        internal static Bitmap 추가기능 { get { return Blank(16); } }
        internal static Bitmap 출고 { get { return Blank(16); } }
        internal static Bitmap 출고_top { get { return Blank(16); } }
        internal static Bitmap 취소 { get { return Blank(16); } }
        internal static Bitmap 취소_top { get { return Blank(16); } }
        internal static Bitmap 취소대기 { get { return Blank(16); } }
        internal static Bitmap 취소대기_top { get { return Blank(16); } }
        internal static Bitmap 취소마감 { get { return Blank(16); } }
        internal static Bitmap 취소마감_top { get { return Blank(16); } }
        internal static Bitmap 취소요청 { get { return Blank(16); } }
        internal static Bitmap 취소중 { get { return Blank(16); } }
        internal static Bitmap 카운팅 { get { return Blank(16); } }
        internal static Bitmap 카카오톡 { get { return Blank(16); } }
        internal static Bitmap 코드생성 { get { return Blank(16); } }
        internal static Bitmap 퀵검색 { get { return Blank(16); } }
        internal static Bitmap 퀵작업실행 { get { return Blank(16); } }
        internal static Bitmap 클레임별통계 { get { return Blank(16); } }
        internal static Bitmap 택배사연동 { get { return Blank(16); } }
        internal static Bitmap 택배사연동_48 { get { return Blank(48); } }
        internal static Bitmap 텍스트_고객별통계 { get { return Blank(16); } }
        internal static Bitmap 텍스트_상품별통계 { get { return Blank(16); } }
        internal static Bitmap 텍스트_월별통계 { get { return Blank(16); } }
        internal static Bitmap 텍스트_일별통계 { get { return Blank(16); } }
        internal static Bitmap 텍스트_클레임통계 { get { return Blank(16); } }
        internal static Bitmap 텍스트_판매처별통계 { get { return Blank(16); } }
        internal static Bitmap 템플릿 { get { return Blank(16); } }
        internal static Bitmap 템플릿_백그라운드 { get { return Blank(16); } }
        internal static Bitmap 통화연결 { get { return Blank(16); } }
        internal static Bitmap 판매가매니저 { get { return Blank(16); } }
        internal static Bitmap 판매대기 { get { return Blank(16); } }
        internal static Bitmap 판매대기_top { get { return Blank(16); } }
        internal static Bitmap 판매제외 { get { return Blank(16); } }
        internal static Bitmap 판매제외_top { get { return Blank(16); } }
        internal static Bitmap 판매종료 { get { return Blank(16); } }
        internal static Bitmap 판매종료_top { get { return Blank(16); } }
        internal static Bitmap 판매중 { get { return Blank(16); } }
        internal static Bitmap 판매중_top { get { return Blank(16); } }
        internal static Bitmap 판매처별통계 { get { return Blank(16); } }
        internal static Bitmap 판매취소 { get { return Blank(16); } }
        internal static Bitmap 판매취소_top { get { return Blank(16); } }
        internal static Bitmap 하위에추가 { get { return Blank(16); } }
        internal static Bitmap 한진 { get { return Blank(16); } }
        /// <summary>
        /// A _48 name is sized 48 no matter what precedes the suffix.
        /// </summary>
        internal static Bitmap 한진_48 { get { return Blank(48); } }
        internal static Bitmap 해외_on { get { return Blank(16); } }
        internal static Bitmap 헤드폰 { get { return Blank(16); } }
        internal static Bitmap 현대로지스틱스 { get { return Blank(16); } }
        internal static Bitmap 현황순서1 { get { return Blank(16); } }
        internal static Bitmap 현황순서2 { get { return Blank(16); } }
        internal static Bitmap 현황순서3 { get { return Blank(16); } }
        internal static Bitmap 현황순서4 { get { return Blank(16); } }
        internal static Bitmap 홈 { get { return Blank(16); } }
        internal static Bitmap 화살표_라이트 { get { return Blank(16); } }
        internal static Bitmap 화살표_레프트 { get { return Blank(16); } }
        internal static Bitmap 화살표_아래 { get { return Blank(16); } }
        internal static Bitmap 화살표_위 { get { return Blank(16); } }
        internal static Bitmap 화이트_on { get { return Blank(16); } }
        internal static Bitmap 확인완료 { get { return Blank(16); } }
        internal static Bitmap 확인완료_top { get { return Blank(16); } }
        internal static Bitmap 환경설정 { get { return Blank(16); } }
    }
}
