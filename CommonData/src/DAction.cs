/*
 * Lists the actions a job can ask the engine to run. Members without an explicit value are
 * numbered in order from zero, so inserting or moving one changes the numbers of every later
 * member; any number kept elsewhere would then name a different action. The aliased names at the
 * end take the number of the member they name. Because of that they parse, compare and switch
 * exactly like that member.
 */
using System;

namespace CommonData
{
    /// <summary>
    /// 작업 하나(DShopInfo.action)가 엔진에 요청하는 동작.
    /// </summary>
    [Serializable]
    public enum DAction
    {
        /// <summary>
        /// None and NONE are separate values, 0 and 1, so a check against one does not match the
        /// other.
        /// </summary>
        None,
        NONE,
        공용,
        로그인,

        // 상품
        상품등록,
        상품수정,
        재등록,
        상품영구품절,
        재고품절,
        재고수정,
        판매재개,
        리더스코드,
        Prod상품등록,
        Prod상품수정,
        Prod상품재등록,
        Prod상품취소,
        Prod상품연장,
        Prod상품동기화,
        Prod상품수집,
        Prod상품수집_리더스,
        Prod일시품절,
        Prod일시품절복구,
        Prod갤러리수집,

        // 주문
        주문수집,
        주문확인,
        결제완료,
        상품준비중,
        발송처리,
        발송지연확인,
        확인요청,
        교환정보반영,
        Order신규주문수집,
        Order신규주문수집_리더스,
        Order주문상태동기화,
        Order주문상태동기화_리더스,
        Order송장전송,
        Order송장전송_리더스,
        Order출고지등록,
        Order출고지등록전송_리더스,
        Order재전송ERP,
        Order재전송WMS,
        Order정산수집,
        Order발주확인,
        Order선지급확인,
        Order선지급전송,
        OrderResult,

        // 고객문의(CS)
        CS문의수집,
        CS문의답변전송,
        CS발송안내수집,
        CS발송안내답변전송,
        CS상품평수집,
        CS상품평답변전송,
        EM2CS,
        GV2CS,
        PV2CS,

        // 사용자 권한 (CheckUserPowerAction)
        INSERT,
        APPEND,
        MODIFY,
        SYNCDATA,
        EXTENDDATA,
        SUSPENDDATA,
        RECOVERDATA,
        CANCELDATA,

        // 상품 작업 진행 단계
        Start,
        StartScrap_Product,
        StartFullAutoScrap,
        QSET_SYNC,

        // EMP 가 작업을 올릴 때 쓰는 이름: 작업서버(ProcessServer.DoAction)와 완료처리(WorkBackGround.DoCompleteWorking)가 읽는 동작과 같은 값
        상품임시등록 = Prod상품등록,
        상품임시수정 = Prod상품수정,
        상품판매취소 = Prod상품취소,
        상품재등록 = Prod상품재등록,
        Sending = Prod상품연장,
        Stoping = Prod일시품절,
        Resoteing = Prod일시품절복구,
        Syncing = Prod상품동기화,
        Galleryding = Prod갤러리수집,
        발송요청 = Order송장전송,
        출고요청 = Order재전송WMS,
        회수요청 = Order재전송ERP,
        교환정보수집 = Order정산수집,
        출고지정보등록교환완료 = Order출고지등록,
        반품문의수집 = CS문의수집,
        배송문의수집 = CS발송안내수집,
        상품문의수집 = CS상품평수집,
        반품문의전송 = CS문의답변전송,
        배송문의전송 = CS발송안내답변전송,
        상품문의전송 = CS상품평답변전송,

        // 엔진이 상품별 결과를 바로 저장할 때 (BaseShop.SetResultToDBPart) 읽는 이름
        Regist = Prod상품등록,
        RegistRe = Prod상품재등록,
        Edit = Prod상품수정,
        Cancel = Prod상품취소,
        SellingExtend = Prod상품연장,
        SellingStop = Prod일시품절,
        SellingRestore = Prod일시품절복구
    }
}
