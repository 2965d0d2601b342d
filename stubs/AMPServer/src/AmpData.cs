// Stand-in for the AMP services' own data (accounts, malls, mall IDs, notices, messaging, forms ...): one JSON file
// the server reads at start and writes back after every change, and the sign-in sessions kept in it.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AMPServer
{
    public class AmpData
    {
        readonly string path;
        readonly JObject root;

        public AmpData(string path)
        {
            this.path = path;
            root = JObject.Parse(File.ReadAllText(path, Encoding.UTF8));
        }

        /// <summary>자료를 읽고 쓰는 동안 잡는 잠금.</summary>
        public object Lock { get { return root; } }

        public JObject Obj(string name)
        {
            if (!(root[name] is JObject)) root[name] = new JObject();
            return (JObject)root[name];
        }

        public JArray Arr(string name)
        {
            if (!(root[name] is JArray)) root[name] = new JArray();
            return (JArray)root[name];
        }

        public void Save()
        {
            lock (Lock)
            {
                string tmp = path + ".tmp";
                File.WriteAllText(tmp, root.ToString(Formatting.Indented), new UTF8Encoding(false));
                if (File.Exists(path)) File.Delete(path);
                File.Move(tmp, path);
            }
        }

        /// <summary>목록에 줄을 더하고 저장한다 (number 는 목록의 가장 큰 번호 + 1).</summary>
        public JObject Append(string name, JObject row)
        {
            lock (Lock)
            {
                JArray list = Arr(name);
                row["number"] = list.Select(o => (int?)o["number"] ?? 0).DefaultIfEmpty(0).Max() + 1;
                row["wdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                list.Add(row);
                Save();
                return row;
            }
        }

        #region 로그인

        public JObject FindUser(string memberId, string userId)
        {
            return Arr("users").OfType<JObject>().FirstOrDefault(o => (string)o["member_id"] == memberId && (string)o["id"] == userId);
        }

        /// <summary>아이디/비밀번호가 맞으면 새 인증키를 만들어 세션에 둔다. 틀리면 "".</summary>
        public string SignIn(string memberId, string userId, string password)
        {
            lock (Lock)
            {
                JObject user = FindUser(memberId, userId);
                if (user == null || (string)user["password"] != password || !Obj("members").ContainsKey(memberId))
                {
                    return "";
                }
                byte[] b = new byte[16];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
                string key = string.Concat(b.Select(o => o.ToString("x2")));
                Obj("sessions")[key] = new JObject { { "member_id", memberId }, { "user_id", userId }, { "wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } };
                Save();
                return key;
            }
        }

        /// <summary>인증키의 세션 (없으면 null).</summary>
        public Session GetSession(string key)
        {
            lock (Lock)
            {
                JObject s = key == null ? null : Obj("sessions")[key] as JObject;
                if (s == null) return null;
                JObject user = FindUser((string)s["member_id"], (string)s["user_id"]);
                JObject member = Obj("members")[(string)s["member_id"]] as JObject;
                return user == null || member == null ? null : new Session { Key = key, User = user, Member = member, MemberId = (string)s["member_id"] };
            }
        }

        /// <summary>프로그램 코드로 회원사를 찾는다 (없으면 null).</summary>
        public JProperty MemberByProgram(string programCode)
        {
            return Obj("members").Properties().FirstOrDefault(o => (string)o.Value["program_code"] == programCode);
        }

        #endregion
    }

    public class Session
    {
        public string Key;
        public string MemberId;
        public JObject Member;
        public JObject User;

        public string ProgramCode { get { return (string)Member["program_code"]; } }
        public string UserId { get { return (string)User["id"]; } }
    }
}
