using System;

namespace EMPServer
{
    /// <summary>
    /// RabbitMQ 메세지 종류. 보낼 때 BasicProperties.Type 에 이름 그대로 실리고(MQServer.SendMQ, AppData.SendMessage),
    /// 받는 쪽(ChattingControlMQ)은 AppUtils.getEnum 으로 이름을 다시 읽는다.
    /// WS_* 는 작업서버(ProcessServer)가 자기 exchange(WS_{serverId})로 보내는 작업 상태 알림이다.
    /// </summary>
    [Serializable]
    public enum MQType
    {
        // 대화, 알림
        ChattingGrpCS,
        Notice,
        ServerInfo,
        ServerError,
        AdminNotice,
        ShowMessage,
        DialogOnNotice,
        DialogOnWarn,
        DialogOnConfirmQuitNRestart,
        ForceQuitAndRestartUpdate,
        Greeting,
        Medal,
        PlayManager,
        EMP_CS,
        시스템공지,
        WorkCommit,
        WorkNotice,

        // 접속자 확인, 중복 로그인
        WhoIsThat,
        MakeList,
        DuplicationLoginConfirm,
        DuplicationLoginApprove,
        DuplicationLoginDenine,
        DuplicationLoginForceRemoveAndAlert,

        // 다른 사용자 화면에 시키는 일
        DoSetMallCategoryOA,
        DoSetMallCategoryPA,
        DoSetMallCategoryCA,
        DoSetMallCategoryStoreClassify,
        DoSetMallCategorySendPA,
        DoDownloadNowDMall,
        DoChangeProdCategory,
        DoChangeOrderCategory,

        // 작업서버 작업 알림 (헤더 pk = 작업번호)
        WS_StatusChanged,
        WS_StateMsgChanged,
        WS_WorkTimeChanged,
        WS_StartTimeChanged,
        WS_EndTimeChanged,
        WS_PercentChanged,
        WS_NewWorkAdded,
        WS_NewWorkAddedMulti,
        WS_PartStateChanged,
        WS_ProgressChanged,

        // 관리자 모니터링
        Report_Progress,
        Report_Complete
    }
} // EMPServer
