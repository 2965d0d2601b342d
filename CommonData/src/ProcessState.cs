using System;

namespace CommonData
{
    /// <summary>
    /// 작업서버(ProcessServer)에 올라간 작업(DProcess)의 상태.
    /// 이름이 그대로 화면(작업 아이콘), work 테이블의 state 값, AppUtils.getEnum 조회에 쓰이므로 이름을 바꾸지 않는다.
    /// 앞 8개는 work.state 컬럼(enum)과 같은 순서.
    /// </summary>
    [Serializable]
    public enum ProcessState
    {
        대기,
        진행중,
        완료,
        취소,
        오류,
        성공,
        부분실패,
        실패,
        변화없음,
        시작중,
        종료중,
        완료중,
        응답요구중,
        취소요청,
        취소중,

        // 엔진(BaseShop)과 작업 진행 단계
        PreProcessing,
        WaitForStart,
        Initializing,
        Making,
        Start,
        Running,
        WaitForConfirm,
        ResultProcess,
        StartWokingComplete,
        StartWokingCancel,
        Complete,
        Error,
        RequestCancelComplete,

        // 상품 수집(스크랩) 단계
        CollectBanner,
        CollectProduct,
        ScrapingMasterProduct,
        ScrapingSlaveProduct,
        AutoTranslate,
        AutoTranslateEnd,
        WriteExcel,

        // MIVOTO 작업 알림
        WAITING,
        ING,
        WORKING,
        PAUSE,
        WARNING,
        CANCEL,
        COMPLETE
    }
}
