using EMPServer;

namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// 채팅 서버(MQ)로 알림을 보낸다. ToUsers 를 주면 그 사용자들에게만 (없으면 같은 회원사 전체).
        /// 메인창이 없으면(로그인 전) 보내지 않는다.
        /// </summary>
        public static void SendMessage(MQType type, string message, string LinkTitle = null, string LinkContent = null, params string[] ToUsers)
        {
            try
            {
                if (Program.mf == null || Program.mf.chattingControl1 == null) return;
                Program.mf.chattingControl1.SendMessage(type, message, LinkTitle, LinkContent, ToUsers);
            }
            catch { }
        }
    }
}
