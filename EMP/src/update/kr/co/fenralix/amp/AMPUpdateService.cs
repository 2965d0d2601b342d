namespace EMP.update.kr.co.fenralix.amp {
    
    /// <remarks>
    /// EMP 의 업데이트 서비스 웹 참조: CommonData 의 같은 서비스 프록시를 쓰고, 주소만 이 프로그램의 설정에서 받습니다.
    /// </remarks>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AMPUpdateService : global::CommonData.update.kr.co.fenralix.amp.AMPUpdateService {
        
        public AMPUpdateService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_update_kr_co_fenralix_amp_AMPUpdateService;
        }
    }
}
