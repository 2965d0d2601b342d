// Stand-in for the maker's EMPRunner.dll (not in the tree): its web reference to the AMP update service.
namespace EMPRunner.update.kr.co.fenralix.amp
{
    /// <summary>
    /// 실행기(EMPRunner)의 업데이트 서비스 참조: AMP 업데이트 서비스 (CheckNewVersion 등)를 그대로 쓴다.
    /// </summary>
    public class AMPUpdateService : CommonData.update.kr.co.fenralix.amp.AMPUpdateService
    {
    }
}
