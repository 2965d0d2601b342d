namespace EMPServerManager.update.kr.co.fenralix.amp {
    
    /// <remarks>
    /// 서버 관리자의 업데이트 서비스 웹 참조: CommonData 의 같은 서비스 프록시를 쓰고, 주소만 이 프로그램의 설정에서 받습니다.
    /// </remarks>
    public class AMPUpdateService : global::CommonData.update.kr.co.fenralix.amp.AMPUpdateService {
        
        public AMPUpdateService() {
            this.Url = global::EMPServerManager.Properties.Settings.Default.EMPServerManager_update_kr_co_fenralix_amp_AMPUpdateService;
        }
    }
}
